/*
 * Parses Intel HEX text, one record per line, and stores each data byte in a DataBuffer at its
 * full address. Byte count, 16-bit address, record type and data are cut from fixed columns, and
 * the record checksum is not checked. Type 04 records set the upper address half used by later
 * data records, and other record types are ignored. The second Read overload decodes the same way
 * but writes each byte into every buffer in a list.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;

namespace ChecksumMateNamespace
{
    class HexFileReader
    {
        public void Read(string file, DataBuffer dataBuffer)
        {
            // upperAddress starts as 0, so data records before any type 04 record use just their
            // 16-bit address.
            StreamReader readFile = new StreamReader(file, Encoding.UTF8);
            string line;
            string upperAddress = "0";

            while ((line = readFile.ReadLine()) != null)
            {
                string byteCount = line.Substring(1, 2);
                int iByteCount = int.Parse(byteCount, System.Globalization.NumberStyles.AllowHexSpecifier);
                // Any record with a byte count of 00, such as the end-of-file record, stops
                // reading at once, and any lines after it are ignored.
                if (byteCount == "00") break;

                string lowerAddress = line.Substring(3, 4);
                string recordType = line.Substring(7, 2);
                string recordData = line.Substring(9, iByteCount * 2);

                if (recordType == "00")
                {
                    // The full address is built by joining the hex digit strings: upper 0800 and
                    // lower 1234 parse as 0x08001234.
                    UInt32 address = UInt32.Parse(upperAddress + lowerAddress, System.Globalization.NumberStyles.AllowHexSpecifier);
                    
                    // A record whose full address is exactly 0xA0000000 is stored starting at
                    // 0x80000000 instead; every other record keeps its own address.
                    if (address == 0xA0000000)
                    {
                        for (int i = 0; i < iByteCount; i++)
                        {
                            UInt32 curAddress = 0x80000000 + (UInt32)i;
                            int iData = int.Parse(recordData.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                            dataBuffer.SetData(curAddress, (byte)iData);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < iByteCount; i++)
                        {
                            UInt32 curAddress = address + (UInt32)i;
                            int iData = int.Parse(recordData.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                            dataBuffer.SetData(curAddress, (byte)iData);
                        }
                    }
                }
                else if (recordType == "04")
                {
                    // The data of a type 04 record is its upper address half as four hex digits.
                    upperAddress = recordData;
                }
            }

            readFile.Close();
        }
        /// <summary>
        /// Same parse as the single-buffer overload but without the address remapping, so each byte
        /// reaches every DataBuffer in the list at its own address.
        /// </summary>
        public void Read(string file, ArrayList dataBufferList)
        {
            StreamReader readFile = new StreamReader(file, Encoding.UTF8);
            string line;
            string upperAddress = "0";

            while ((line = readFile.ReadLine()) != null)
            {
                string byteCount = line.Substring(1, 2);
                int iByteCount = int.Parse(byteCount, System.Globalization.NumberStyles.AllowHexSpecifier);
                if (byteCount == "00") break;

                string lowerAddress = line.Substring(3, 4);
                string recordType = line.Substring(7, 2);
                string recordData = line.Substring(9, iByteCount * 2);

                if (recordType == "00")
                {
                    UInt32 address = UInt32.Parse(upperAddress + lowerAddress, System.Globalization.NumberStyles.AllowHexSpecifier);

                    for (int i = 0; i < iByteCount; i++)
                    {
                        UInt32 curAddress = address + (UInt32)i;
                        int iData = int.Parse(recordData.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                        for (int j = 0; j < dataBufferList.Count; j++)
                        {
                            ((DataBuffer)dataBufferList[j]).SetData(curAddress, (byte)iData);
                        }

                    }
                }
                else if (recordType == "04")
                {
                    upperAddress = recordData;
                }
            }

            readFile.Close();
        }

        public void Test()
        {
        }
    }
}
