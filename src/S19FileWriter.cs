/*
 * Writes a DataBuffer out as Motorola S-records, overwriting the target file. addrByte 2, 3 or 4
 * picks S1, S2 or S3 records with 4, 6 or 8 address digits, and each record holds byteCount bytes.
 * The address cursor and the array index advance together across the buffer's ranges in order, and
 * a matching termination record ends the file.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;


namespace ChecksumMateNamespace
{
    class S19FileWriter
    {
        public void Write(string file, DataBuffer dataBuffer, byte addrByte, byte byteCount)
        {
            StreamWriter s19WriteFile = new StreamWriter(file, false, Encoding.ASCII);

            ArrayList startAddrList = dataBuffer.GetStartAddr();
            ArrayList endAddrList = dataBuffer.GetEndAddr();
            ArrayList sizeList = dataBuffer.GetSize();

            UInt64 totalSize = 0;
            int dataBufferIndex = 0;
            UInt64 currentAddr = (UInt64)startAddrList[dataBufferIndex];
            for (int totalSizeCount = 0; totalSizeCount < startAddrList.Count; totalSizeCount++)
            {
                totalSize += (UInt64)sizeList[totalSizeCount];
            }

            string s19WriteLine = "";
            byte recordChecksum;
            //S19 資料根據totalSize寫入
            for (UInt64 totalSizeCount = 0; totalSizeCount < totalSize;)
            {
                if (addrByte == 2)
                {
                    // The count field is byteCount + addrByte + 1, covering address, data and
                    // checksum: 16 bytes with a 2-byte address give 0x13.
                    s19WriteLine = "S" + (addrByte - 1).ToString() + (byteCount + addrByte + 1).ToString("X2") + currentAddr.ToString("X4");
                }
                else if (addrByte == 3)
                {
                    s19WriteLine = "S" + (addrByte - 1).ToString() + (byteCount + addrByte + 1).ToString("X2") + currentAddr.ToString("X6");
                }
                else if (addrByte == 4)
                {
                    s19WriteLine = "S" + (addrByte - 1).ToString() + (byteCount + addrByte + 1).ToString("X2") + currentAddr.ToString("X8");
                }

                // The checksum is the low byte of the sum of the count, address and data bytes.
                // Address bytes are added low byte first, which gives the same sum.
                recordChecksum = (byte)(byteCount + addrByte + 1);
                for (byte i = 0; i < addrByte; i++)
                {
                    recordChecksum += (byte)((currentAddr >> (i * 8)) & 0xff);
                }
                for (byte i = 0; i < byteCount; i++)
                {
                    byte data = dataBuffer.GetData(totalSizeCount + i);
                    s19WriteLine += data.ToString("X2");
                    recordChecksum += data;
                }
                // XOR with 0xFF is the one's complement. Count 0x13 and address 0x1000 sum to
                // 0x23, so with all data zero the checksum is 0xDC.
                recordChecksum ^= 0xff;
                s19WriteLine += recordChecksum.ToString("X2");

                s19WriteFile.WriteLine(s19WriteLine);

                totalSizeCount += byteCount;
                currentAddr += byteCount;

                // Each range must end on a byteCount boundary for the cursor to equal end + 1 and
                // jump to the next range.
                if (currentAddr == ((UInt64)endAddrList[dataBufferIndex] + 1))
                {
                    dataBufferIndex++;
                    if (dataBufferIndex >= startAddrList.Count)
                    {
                        break;
                    }
                    currentAddr = (UInt64)startAddrList[dataBufferIndex];
                }
            }

            // Termination record (S9, S8 or S7 after S1, S2 or S3 records) with start address 0
            s19WriteFile.WriteLine("S" + (11 - addrByte).ToString() + (addrByte + 1).ToString("X2") + new string('0', addrByte * 2) + ((byte)~(addrByte + 1)).ToString("X2"));
            s19WriteFile.Close();
        }

        public void Test()
        {
        }
    }
}
