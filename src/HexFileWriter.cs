/*
 * Writes a DataBuffer out as Intel HEX text, overwriting the target file. It walks the buffer's
 * ranges in order, keeping an address cursor and an array index that advance together by
 * byteCount. Whenever the upper 16 address bits change it emits an extended linear address record,
 * and between those it writes data records, ending with the end-of-file record.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;


namespace ChecksumMateNamespace
{
    class HexFileWriter
    {
        public void Write(string file, DataBuffer dataBuffer, byte byteCount)
        {
            StreamWriter hexWriteFile = new StreamWriter(file, false, Encoding.ASCII);

            ArrayList startAddrList = dataBuffer.GetStartAddr();
            ArrayList endAddrList = dataBuffer.GetEndAddr();
            ArrayList sizeList = dataBuffer.GetSize();

            UInt64 totalSize = 0;
            int dataBufferIndex = 0;
            // The buffer must hold at least one range. Each range size is expected to be a
            // multiple of byteCount so that the cursor reaches end + 1 exactly.
            UInt64 currentAddr = (UInt64)startAddrList[dataBufferIndex];
            for (int totalSizeCount = 0; totalSizeCount < startAddrList.Count; totalSizeCount++)
            {
                totalSize += (UInt64)sizeList[totalSizeCount];
            }

            string hexWriteLine = "";
            //Hex 行結束碼
            byte recordChecksum;
            UInt64 upperAddress = 0;
            //Hex 資料根據totalSize寫入
            for (UInt64 totalSizeCount = 0; totalSizeCount < totalSize; )
            {
                // upperAddress starts at 0, so a first range below 0x10000 gets no type 04 record.
                // When one is written, this pass does not advance, so the next pass writes the
                // data record for the same address.
                if ((currentAddr / 0x10000) != upperAddress)
                {
                    //增加HighAdress變數==========================================================
                    upperAddress = currentAddr / 0x10000;
                    hexWriteLine = ":02000004" + upperAddress.ToString("X4");
                    // 0x06 is the record's count byte 0x02 plus its type byte 0x04.
                    recordChecksum = 0x06;
                    recordChecksum += (byte)((upperAddress & 0xff00) >> 8);
                    recordChecksum += (byte)(upperAddress & 0xff);
                    // Two's complement of the byte sum; for upperAddress 0x0001 the sum is
                    // 0x02+0x04+0x01 = 0x07, giving checksum 0xF9.
                    recordChecksum = (byte)(0x100 - recordChecksum);
                    hexWriteLine += recordChecksum.ToString("X2");
                }
                else
                {
                    // Byte count, low 16 address bits, type 00, data, then checksum. For 16 bytes
                    // at 0x1230 the sum starts at 0x10 + 0x12 + 0x30 = 0x52 before the data is
                    // added.
                    hexWriteLine = (":") + byteCount.ToString("X2") + (currentAddr & 0xffff).ToString("X4") + "00";
                    recordChecksum = 0x0;
                    recordChecksum += byteCount;
                    recordChecksum += (byte)((currentAddr & 0xff00) >> 8);
                    recordChecksum += (byte)(currentAddr & 0xff);
                    for (byte i = 0; i < byteCount; i++)
                    {
                        byte data = dataBuffer.GetData(totalSizeCount + i);
                        hexWriteLine += data.ToString("X2");
                        recordChecksum += data;
                    }
                    recordChecksum = (byte)(0x100 - recordChecksum);
                    hexWriteLine += recordChecksum.ToString("X2");

                    totalSizeCount += byteCount;
                    currentAddr += byteCount;

                    if (currentAddr == ((UInt64)endAddrList[dataBufferIndex] + 1))
                    {
                        dataBufferIndex++;
                        if (dataBufferIndex >= startAddrList.Count)
                        {
                            // Written here because the break skips the write below.
                            hexWriteFile.WriteLine(hexWriteLine);
                            break;
                        }
                        currentAddr = (UInt64)startAddrList[dataBufferIndex];
                    }
                }

                hexWriteFile.WriteLine(hexWriteLine);
            }

            // End-of-file record
            hexWriteFile.WriteLine(":00000001FF");
            hexWriteFile.Close();
        }

        public void Test()
        {
        }

    }
}
