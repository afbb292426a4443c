/*
 * Holds the bytes of one or more inclusive address ranges in a single array, laid end to end in
 * list order, with each byte preset to the fill byte. Init must be called first to size the array.
 * SetData then places bytes by address, and the writers read them back by array index while
 * walking the same range lists that the getters return.
 */
using System;
using System.Collections;

namespace ChecksumMateNamespace
{
    class DataBuffer
    {
        /// <summary>
        /// 檔案起始位址清單
        /// </summary>
        private ArrayList startAddrList = new ArrayList();
        /// <summary>
        /// 檔案結束位址清單
        /// </summary>
        private ArrayList endAddrList = new ArrayList();
        /// <summary>
        /// 資料位址大小清單
        /// </summary>
        private ArrayList sizeList = new ArrayList();
        /// <summary>
        /// 總資料
        /// </summary>
        private byte[] data;
        /// <summary>
        /// 總資料大小
        /// </summary>
        private UInt64 totalSize;
        /// <summary>
        /// 填補位元
        /// </summary>
        private byte fillByte;

        /// <summary>
        /// Keeps the caller's list objects, not copies, so the getters return those same lists.
        /// Each range needs end &gt;= start and items boxed as UInt64. A range from 0x1000 to
        /// 0x10FF gives size 0x100, and two such ranges give a 0x200-byte array.
        /// </summary>
        public void Init(ArrayList startAddrList, ArrayList endAddrList, byte fillByte)
        {
            this.startAddrList = startAddrList;
            this.endAddrList = endAddrList;
            this.fillByte = fillByte;

            totalSize = 0;
            for (int count = 0; count < this.startAddrList.Count; count++)
            {
                sizeList.Add(((UInt64)this.endAddrList[count] - (UInt64)this.startAddrList[count]) + 1);
                totalSize += ((UInt64)this.endAddrList[count] - (UInt64)this.startAddrList[count]) + 1;
            }              

            //依總資料大小配置空間給Data
            data = new byte[totalSize];
            //初始化Data
            for (UInt64 dataCount = 0; dataCount < totalSize; dataCount++)
            {
                // Addresses that no record supplies keep this fill value, so written files show
                // the fill byte there.
                data[dataCount] = fillByte;
            }
        }

        /// <summary>
        ///  設定Data
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="value"></param>
        public void SetData(UInt64 dataAddr, byte value)
        {
            // startIndex is the array offset of the current range, the sum of all earlier sizes.
            // With ranges 0x1000-0x10FF and 0x2000-0x207F, address 0x2010 lands at 0x100 + 0x10 =
            // index 0x110.
            UInt64 startIndex = 0;
            for (int fileCount = 0; fileCount < this.startAddrList.Count; fileCount++)
            {
                /// 更換至另一個record
                if (fileCount > 0)
                {
                    startIndex += (UInt64)this.sizeList[fileCount - 1];
                }
                /// 位址範圍判斷
                if (((UInt64)this.startAddrList[fileCount] <= dataAddr) && (dataAddr <= (UInt64)this.endAddrList[fileCount]))
                {
                    data[startIndex + (dataAddr - (UInt64)this.startAddrList[fileCount])] = value;
                }
            }
        }

        /// <summary>
        ///  取得Data，回傳實際取得資料長度
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="size"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public UInt64 GetData(UInt64 dataAddr, UInt64 size, byte[] data)
        {
            UInt64 currentAddr = 0;
            UInt64 startIndex = 0;
            // Reads from the range that holds dataAddr and returns the count of bytes copied before
            // the first address past its end, or 0 when no range holds dataAddr.
            for (int fileCount = 0; fileCount < this.startAddrList.Count; fileCount++)
            {
                /// 更換至另一個record
                if (fileCount > 0)
                {
                    startIndex += (UInt64)this.sizeList[fileCount - 1];
                }
                // For a range ending at 0x10FF, a 16-byte request from 0x10F8 copies 8 bytes and
                // returns 8. The caller's array must hold at least size bytes.
                if ((dataAddr < (UInt64)this.startAddrList[fileCount]) || ((UInt64)this.endAddrList[fileCount] < dataAddr))
                {
                    continue;
                }
                /// record內尋找資料
                for (UInt64 bytesCount = 0; bytesCount < size; bytesCount++)
                {
                    currentAddr = (dataAddr + bytesCount);
                    /// 位址範圍內設定值
                    if (((UInt64)this.startAddrList[fileCount] <= currentAddr) && (currentAddr <= (UInt64)this.endAddrList[fileCount]))
                    {
                        data[bytesCount] = this.data[startIndex + (currentAddr - (UInt64)this.startAddrList[fileCount])];
                    }
                    /// 超過位址範圍回傳錯誤
                    else
                    {
                        return bytesCount;
                    }
                }

                return size;
            }

            return 0;
        }

        /// <summary>
        ///  取得一個Byte的Data值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public byte GetData(UInt64 index)
        {
            // Index is a position in the concatenated array, not an address; it runs from 0 to the
            // total of all range sizes minus one.
            return data[index];
        }

        /// <summary>
        ///  取得起始位址
        /// </summary>
        /// <returns></returns>
        public ArrayList GetStartAddr()
        {
            // Returns the stored list itself, so changes a caller makes to it show up here too.
            return this.startAddrList;
        }

        /// <summary>
        ///  取得結束位址
        /// </summary>
        /// <returns></returns>
        public ArrayList GetEndAddr()
        {
            return this.endAddrList;
        }

        /// <summary>
        ///  取得資料大小
        /// </summary>
        /// <returns></returns>
        public ArrayList GetSize()
        {
            return this.sizeList;
        }

        public void Test()
        {
        }

        public void Print()
        {

        }

    }
}
