/*
 * Parses Motorola S-record text line by line and stores each data byte by address, either into one
 * DataBuffer or into every buffer of a list. S1, S2 and S3 records carry 2, 3 or 4 address bytes;
 * S0 headers and every other record type are skipped. The two Read overloads parse identically and
 * differ only in where each byte goes.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Globalization;


namespace ChecksumMateNamespace
{
    class S19FileReader
    {
        /// <summary>
        /// S19File
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dataBuffer"></param>
        public void Read(string file, DataBuffer dataBuffer)
        {
            StreamReader s19ReadFile = new StreamReader(file, Encoding.UTF8);

            string s19ReadLine = "";
            while ((s19ReadLine = s19ReadFile.ReadLine()) != null)
            {
                // Lines shorter than a record type, such as an empty trailing line, are skipped.
                if (s19ReadLine.Length < 2)
                {
                    continue;
                }
                string lineHeader = s19ReadLine.Substring(0, 2);
                byte addrByte;
                // S0 header records hold no data to store.
                if (lineHeader == "S0")
                {
                    continue;
                }
                else if (lineHeader == "S1")
                {
                    addrByte = 2;
                }
                else if (lineHeader == "S2")
                {
                    addrByte = 3;
                }
                else if (lineHeader == "S3")
                {
                    addrByte = 4;
                }
                else
                {
                    continue;
                }

                string lengthString = s19ReadLine.Substring(2, 2);
                // The count field covers the address, data and checksum bytes. A line starting
                // S113 with a 2-byte address therefore has 0x13 - 2 - 1 = 16 data bytes, and the
                // trailing checksum pair is not read.
                int length = int.Parse(lengthString, NumberStyles.AllowHexSpecifier);
                string addressString = s19ReadLine.Substring(4, addrByte*2);
                int dataLength = length - addrByte - 1;
                // A line shorter than its count field claims throws ArgumentOutOfRangeException,
                // and non-hex digits make Parse throw FormatException.
                string dataString = s19ReadLine.Substring(4 + addrByte*2, dataLength*2);

                // Addresses reach up to 0xFFFFFFFF for S3 records. SetData widens them to UInt64,
                // and bytes outside the buffer's ranges are dropped there.
                UInt32 addr = UInt32.Parse(addressString, NumberStyles.AllowHexSpecifier);
                for (int i = 0; i < dataLength; i++)
                {
                    UInt32 currentAddr = addr + (UInt32)i;
                    byte data = (byte)int.Parse(dataString.Substring(i*2, 2), NumberStyles.AllowHexSpecifier);
                    dataBuffer.SetData(currentAddr, data);
                }
            }

            s19ReadFile.Close();
        }

        /// <summary>
        /// S19File
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dataBufferList"></param>
        public void Read(string file, ArrayList dataBufferList)
        {
            StreamReader s19ReadFile = new StreamReader(file, Encoding.UTF8);

            string s19ReadLine = "";
            while ((s19ReadLine = s19ReadFile.ReadLine()) != null)
            {
                if (s19ReadLine.Length < 2)
                {
                    continue;
                }
                string lineHeader = s19ReadLine.Substring(0, 2);
                byte addrByte;
                if (lineHeader == "S0")
                {
                    continue;
                }
                else if (lineHeader == "S1")
                {
                    addrByte = 2;
                }
                else if (lineHeader == "S2")
                {
                    addrByte = 3;
                }
                else if (lineHeader == "S3")
                {
                    addrByte = 4;
                }
                else
                {
                    continue;
                }

                string lengthString = s19ReadLine.Substring(2, 2);
                int length = int.Parse(lengthString, NumberStyles.AllowHexSpecifier);
                string addressString = s19ReadLine.Substring(4, addrByte * 2);
                int dataLength = length - addrByte - 1;
                string dataString = s19ReadLine.Substring(4 + addrByte * 2, dataLength * 2);

                UInt32 addr = UInt32.Parse(addressString, NumberStyles.AllowHexSpecifier);
                for (int i = 0; i < dataLength; i++)
                {
                    UInt32 currentAddr = addr + (UInt32)i;
                    byte data = (byte)int.Parse(dataString.Substring(i*2, 2), NumberStyles.AllowHexSpecifier);
                    // The same byte goes to every buffer, and each buffer keeps it only if one of
                    // its own ranges holds the address.
                    for (int fileCount = 0; fileCount < dataBufferList.Count; fileCount++)
                    {
                        DataBuffer dataBuffer = (DataBuffer)dataBufferList[fileCount];
                        dataBuffer.SetData(currentAddr, data);
                    }
                }
            }

            s19ReadFile.Close();
        }

    }
}
