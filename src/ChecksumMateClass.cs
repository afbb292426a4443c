/*
 * Drives one checksum job from configuration to output file. ReadXmlFile fills the public fields.
 * CalculateChecksum then sets up the DataBuffer, loads the input image, applies byte patches and
 * folds every checksum range into the private checksum. WriteBinaryFile stores that value in the
 * buffer and writes the output image. The calls must come in that order, because WriteBinaryFile
 * uses the buffer and checksum that CalculateChecksum leaves behind.
 */
using System;
using System.Collections;

namespace ChecksumMateNamespace
{
    public enum FileFormat { Hex, S19 };

    class ChecksumMate
    {
        /// <summary>
        /// Entries at the same index in a start and end list form one inclusive range; the XML
        /// reader adds to both lists together, which keeps them aligned.
        /// </summary>
        public ArrayList addressRangeStartList = new ArrayList();
        public ArrayList addressRangeEndList = new ArrayList();
        
        public ArrayList checksumRangeStartList = new ArrayList();
        public ArrayList checksumRangeEndList = new ArrayList();

        /// <summary>
        /// Each address pairs with the comma-separated string of hexadecimal bytes at the same
        /// index in changeDataDataList.
        /// </summary>
        public ArrayList changeDataAddressList = new ArrayList();
        public ArrayList changeDataDataList = new ArrayList();
        
        public string infoProject;

        public FileFormat inputFileFormat;
        public string inputFileFile;

        public FileFormat outputFileFormat;
        public string outputFileFile;

        public ChecksumType checksumType;
        /// <summary>
        /// Width of the checksum in bytes; it sets both the word width of the additive sum and how
        /// many bytes WriteBinaryFile stores at checksumAddress.
        /// </summary>
        public byte checksumByte;
        public byte checksumFillByte;
        public UInt64 checksumAddress;
        public bool checksumCreateFile;

        private ChecksumMateXmlReader xmlReader = new ChecksumMateXmlReader();
        private ChecksumCalculator checksumCalculator = new ChecksumCalculator();
        /// <summary>
        /// Running value shared by all checksum ranges; set only by CalculateChecksum and read by
        /// GetChecksum and WriteBinaryFile.
        /// </summary>
        private UInt64 checksum;
        private DataBuffer dataBuffer = new DataBuffer();
        private HexFileReader hexFileReader = new HexFileReader();
        private HexFileWriter hexFileWriter = new HexFileWriter();
        private S19FileReader s19FileReader = new S19FileReader();
        private S19FileWriter s19FileWriter = new S19FileWriter();

        private char[] delimiter = new char[] { ',' };
        private string[] tokens;

        public int ReadXmlFile(string file)
        {
            
            xmlReader.Read(file, this);

            return (0);
        }
        public int CalculateChecksum()
        {
            // The buffer is set up with the configured address ranges and fill byte before the
            // input file is read into it.
            dataBuffer.Init(this.addressRangeStartList, this.addressRangeEndList, this.checksumFillByte);

            if (this.inputFileFormat == FileFormat.Hex)
                this.hexFileReader.Read(this.inputFileFile, this.dataBuffer);
            else if (this.inputFileFormat == FileFormat.S19)
                this.s19FileReader.Read(this.inputFileFile, this.dataBuffer);

            UInt64 changeDataAddr;
            string changeDataData;
            // Patches are applied after loading, so they override the file's bytes, and before the
            // checksum, so the result covers them. With address 0x100 and data AA,BB, 0xAA goes to
            // 0x100 and 0xBB to 0x101; a token that is not a hex byte makes Byte.Parse throw.
            for (int i = 0; i < this.changeDataAddressList.Count; i++)
            {
                changeDataAddr = (UInt64)this.changeDataAddressList[i];
                changeDataData = (string)this.changeDataDataList[i];
                this.tokens = changeDataData.Split(this.delimiter, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < this.tokens.Length; j++)
                {
                    this.dataBuffer.SetData(changeDataAddr, Byte.Parse(this.tokens[j], System.Globalization.NumberStyles.AllowHexSpecifier));
                    changeDataAddr++;
                }
            }

            // Byte order follows the input format, not the output format: Hex is little-endian and
            // S19 big-endian.
            Endian endian = Endian.Little;
            if (this.inputFileFormat == FileFormat.Hex)
                endian = Endian.Little;
            else if (this.inputFileFormat == FileFormat.S19)
                endian = Endian.Big;

            this.checksumCalculator.Init(this.checksumByte, endian, this.checksumType);

            // The seed is set here because the calculator only adds into the value it is handed.
            if (this.checksumType == ChecksumType.Normal)
                this.checksum = 0;
            else if (this.checksumType == ChecksumType.Crc32)
                this.checksum = 0xffffffff;

            for (int i = 0; i < this.checksumRangeStartList.Count; i++)
            {
                this.checksumCalculator.CalculateChecksum(this.dataBuffer, (UInt64)this.checksumRangeStartList[i], (UInt64)this.checksumRangeEndList[i], ref this.checksum);
            }

            // Keeps only the low checksumByte bytes, so a 1-byte sum of 0x1F3 becomes 0xF3; the
            // 8-byte mask keeps every bit. The CRC result is inverted instead.
            if (this.checksumType == ChecksumType.Normal)
            {
                if (this.checksumByte == 1)
                    this.checksum &= 0xff;
                else if (this.checksumByte == 2)
                    this.checksum &= 0xffff;
                else if (this.checksumByte == 4)
                    this.checksum &= 0xffffffff;
                else if (this.checksumByte == 8)
                    this.checksum &= 0xffffffffffffffff;
            }
            else if (this.checksumType == ChecksumType.Crc32)
            {
                this.checksum ^= 0xffffffff;
            }

            return (0);
        }

        public UInt64 GetChecksum()
        {
            return checksum;
        }

        public int WriteBinaryFile()
        {
            // The checksum's byte order is again chosen by the input format. For Hex the least
            // significant byte goes first, so a 2-byte 0x1234 puts 0x34 at checksumAddress and
            // 0x12 after it. For S19, i counts down and address checksumAddress + checksumByte - i
            // - 1 gets the byte shifted by i*8, which places 0x12 first and 0x34 second.
            if (this.inputFileFormat == FileFormat.Hex)
            {
                for (int i = 0; i < this.checksumByte; i++)
                {
                    this.dataBuffer.SetData(this.checksumAddress + (UInt64)i, (byte)((this.checksum >> (i * 8)) & 0xff));
                }
            }
            else if (this.inputFileFormat == FileFormat.S19)
            {
                for (int i = this.checksumByte - 1; i >= 0; i--)
                {
                    this.dataBuffer.SetData(this.checksumAddress + (UInt64)this.checksumByte - (UInt64)i - 1, (byte)((this.checksum >> (i * 8)) & 0xff));
                }
            }

            if (this.outputFileFormat == FileFormat.Hex)
            {
                this.hexFileWriter.Write(this.outputFileFile, this.dataBuffer, 32);
            }
            else if (this.outputFileFormat == FileFormat.S19)
            {
                this.s19FileWriter.Write(this.outputFileFile, this.dataBuffer, 4, 32);
            }

            return (0);
        }


        /// <summary>
        /// Reads a fixed configuration path, runs the calculation and prints the checksum as
        /// upper-case hex padded to at least eight digits.
        /// </summary>
        public void Test()
        {
            this.ReadXmlFile(@"D:\ChecksumMate.xml");
            
            this.CalculateChecksum();

            Console.WriteLine(this.GetChecksum().ToString("X8"));

        }
    }

}
