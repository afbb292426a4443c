/*
 * Checks the calculation rules and the record writers in isolation. Calculate sets ChecksumMate's
 * fields directly, skipping the settings file, and runs only CalculateChecksum. The last test
 * drives DataBuffer and the HEX and S19 writers and readers without ChecksumMate at all. Reference
 * values come from TestFiles.Words and a known CRC-32 check value, so a failure points at a rule
 * rather than at settings parsing or output writing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace ChecksumMateNamespace
{
    /// <summary>
    /// The rules Generate rests on: word sums, CRC-32 and the record checksums of both formats.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// This sets one address range, 0x1000..0x101F, with the checksum range running from its
        /// base to end. The fill byte 0xFF only matters for addresses the input leaves empty, and
        /// nothing is written besides the input file.
        /// </summary>
        private static ChecksumMate Calculate(string format, string input, UInt64 end, ChecksumType type, byte width)
        {
            ChecksumMate checksumMate = new ChecksumMate();
            checksumMate.addressRangeStartList.Add((UInt64)0x1000);
            checksumMate.addressRangeEndList.Add((UInt64)0x101F);
            checksumMate.checksumRangeStartList.Add((UInt64)0x1000);
            checksumMate.checksumRangeEndList.Add(end);
            checksumMate.inputFileFormat = format == "hex" ? FileFormat.Hex : FileFormat.S19;
            checksumMate.inputFileFile = TestFiles.Write(TestFiles.NewFolder(), "in." + format, input);
            checksumMate.checksumType = type;
            checksumMate.checksumByte = width;
            checksumMate.checksumFillByte = 0xFF;
            checksumMate.CalculateChecksum();
            return checksumMate;
        }

        [Theory]
        [InlineData(1, "hex")]
        [InlineData(2, "hex")]
        [InlineData(4, "hex")]
        [InlineData(8, "hex")]
        [InlineData(1, "s19")]
        [InlineData(2, "s19")]
        [InlineData(4, "s19")]
        [InlineData(8, "s19")]
        public void AdditiveWordsFollowTheInputByteOrderAndAreCutToTheWidth(int width, string format)
        {
            // Values start at 0xC0 and rise by 3, wrapping past 0xFF, so at width 1 the byte sum
            // exceeds 0xFF and the mask is exercised.
            byte[] data = Enumerable.Range(0, 0x20).Select(i => (byte)(0xC0 + i * 3)).ToArray();
            string input = format == "hex" ? TestFiles.Hex(0x1000, data) + TestFiles.HexEnd : TestFiles.S19(0x1000, data);

            ChecksumMate checksumMate = Calculate(format, input, 0x101F, ChecksumType.Normal, (byte)width);

            Dictionary<uint, byte> image = Enumerable.Range(0, 0x20).ToDictionary(i => 0x1000 + (uint)i, i => data[i]);
            // Width 8 needs its own case. C# takes a 64-bit shift count modulo 64, so (1UL << 64)
            // - 1 would give 0 rather than all ones. Width 2, for example, gives 0xFFFF.
            UInt64 mask = width == 8 ? UInt64.MaxValue : (1UL << (8 * width)) - 1;
            // 0x20 bytes make 32, 16, 8 or 4 words for widths 1, 2, 4 and 8. HEX input is read
            // little-endian and S19 big-endian.
            Assert.Equal(TestFiles.Words(image, 0x1000, 0x101F, width, format == "hex") & mask, checksumMate.GetChecksum());
        }

        [Fact]
        public void Crc32IsTheStandardOne()
        {
            // The nine ASCII bytes of "123456789" at 0x1000..0x1008 are the usual CRC-32 check
            // input.
            string input = TestFiles.Hex(0x1000, Encoding.ASCII.GetBytes("123456789")) + TestFiles.HexEnd;

            // End 0x1008 keeps the fill bytes after the string out of the CRC.
            ChecksumMate checksumMate = Calculate("hex", input, 0x1008, ChecksumType.Crc32, 4);

            // 0xCBF43926 is the well-known check value of the standard CRC-32 for that input.
            Assert.Equal(0xCBF43926UL, checksumMate.GetChecksum());
        }

        [Theory]
        [InlineData("hex")]
        [InlineData("s19")]
        public void WrittenRecordChecksumsAreValidAndReadBack(string format)
        {
            // The first range ends at 0xFFFF and the second begins at 0x10000, so the writers must
            // cross a 64 KiB boundary. 0x20 plus 0x40 bytes gives the 0x60 compared below.
            ArrayList starts = new ArrayList { (UInt64)0xFFE0, (UInt64)0x10000 };
            ArrayList ends = new ArrayList { (UInt64)0xFFFF, (UInt64)0x1003F };
            DataBuffer buffer = new DataBuffer();
            buffer.Init(starts, ends, 0);
            // address * 13 cut to a byte gives neighbouring addresses different values.
            for (uint address = 0xFFE0; address <= 0x1003F; address++)
                buffer.SetData(address, (byte)(address * 13));
            string file = Path.Combine(TestFiles.NewFolder(), "out." + format);
            DataBuffer back = new DataBuffer();
            back.Init(starts, ends, 0);

            if (format == "hex")
            {
                new HexFileWriter().Write(file, buffer, 32);
                // In a HEX record all bytes after the colon, checksum included, sum to 0 modulo
                // 256. This is checked on every line, the end record too.
                Assert.All(File.ReadAllLines(file), line => Assert.Equal(0, TestFiles.Bytes(line.Substring(1)).Sum(b => b) & 0xFF));
                // The second range needs an extended linear address record for upper half 0001.
                Assert.Contains(":020000040001F9", File.ReadAllLines(file));
                new HexFileReader().Read(file, back);
            }
            else
            {
                new S19FileWriter().Write(file, buffer, 4, 32);
                // An S-record checksum is the ones' complement of the count, address and data
                // bytes, so the byte sum including it is 0xFF.
                Assert.All(File.ReadAllLines(file), line => Assert.Equal(0xFF, TestFiles.Bytes(line.Substring(2)).Sum(b => b) & 0xFF));
                new S19FileReader().Read(file, back);
            }

            // Compares all 0x60 bytes of both ranges after they are read back through the
            // program's own reader.
            for (UInt64 index = 0; index < 0x60; index++)
                Assert.Equal(buffer.GetData(index), back.GetData(index));
            byte[] bytes = new byte[0x30];
            // Asking for 0x30 bytes at 0x10020 returns 0x20, the count left before the range ends
            // at 0x1003F, and only those are checked.
            Assert.Equal(0x20UL, back.GetData(0x10020, 0x30, bytes));
            Assert.Equal(Enumerable.Range(0x10020, 0x20).Select(a => (byte)(a * 13)), bytes.Take(0x20));
        }
    }
}
