/*
 * Drives the full path from settings to output file. Each test writes an input image and a
 * settings file into a new folder, and ChecksumMate reads the settings, calculates the checksum
 * and writes the output. The test then rebuilds the expected image byte by byte in a dictionary.
 * That image is compared with the reported checksum and with the output file as parsed by
 * TestFiles.ReadImage. The expected image is built in the order the settings imply: fill every
 * address range, lay the input data over it, apply the patch, sum, and only then add the checksum
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ChecksumMateNamespace
{
    /// <summary>
    /// Runs the calls that Generate makes, from a settings file, on an input written by the test.
    /// </summary>
    public class GenerateTests
    {
        private static byte[] Data(int length, int seed)
        {
            // Bytes follow i * 7 + seed cut to a byte, so with seed 1 they run 01, 08, 0F and so
            // on, and different seeds keep the blocks apart.
            return Enumerable.Range(0, length).Select(i => (byte)(i * 7 + seed)).ToArray();
        }

        /// <summary>
        /// The output always uses the same format as the input and lands at
        /// folder/out.&lt;format&gt;. body supplies the range, patch and checksum elements between
        /// the fixed header and the closing tag.
        /// </summary>
        private static ChecksumMate Generate(string folder, string format, string input, string body)
        {
            string inputFile = TestFiles.Write(folder, "in." + format, input);
            string settings = TestFiles.Write(folder, "ChecksumMate.xml",
                "<ChecksumMate>\n" +
                "  <Info project=\"Test\" />\n" +
                "  <InputFile format=\"" + format + "\" file=\"" + inputFile + "\" />\n" +
                "  <OutputFile format=\"" + format + "\" file=\"" + Path.Combine(folder, "out." + format) + "\" />\n" +
                body +
                "</ChecksumMate>\n");

            // The checksum can only be asserted after CalculateChecksum, and the output file only
            // exists after WriteBinaryFile.
            ChecksumMate checksumMate = new ChecksumMate();
            checksumMate.ReadXmlFile(settings);
            checksumMate.CalculateChecksum();
            checksumMate.WriteBinaryFile();
            return checksumMate;
        }

        /// <summary>
        /// End is inclusive, so 0x011000..0x01103F sets 0x40 bytes.
        /// </summary>
        private static void Fill(Dictionary<uint, byte> image, uint start, uint end, byte fill)
        {
            for (uint address = start; address <= end; address++)
                image[address] = fill;
        }

        /// <summary>
        /// Later calls overwrite earlier ones, which is how data over fill and the patch over data
        /// are modelled.
        /// </summary>
        private static void Put(Dictionary<uint, byte> image, uint address, byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
                image[address + (uint)i] = data[i];
        }

        /// <summary>
        /// Byte i goes to address + i. With lowByteFirst it takes bits i*8 upward, otherwise the
        /// top byte comes first, so 0x11223344 at width 4 gives 44 33 22 11 or 11 22 33 44.
        /// </summary>
        private static void PutChecksum(Dictionary<uint, byte> image, uint address, UInt64 checksum, int width, bool lowByteFirst)
        {
            for (int i = 0; i < width; i++)
                image[address + (uint)i] = (byte)(checksum >> ((lowByteFirst ? i : width - 1 - i) * 8));
        }

        [Theory]
        [InlineData("hex")]
        [InlineData("s19")]
        public void GenerateFillsPatchesSumsAndWrites(string format)
        {
            // HEX files are treated as little-endian and S19 as big-endian, both for the word sum
            // and for the written checksum.
            bool hex = format == "hex";
            string folder = TestFiles.NewFolder();
            // 0x30 bytes leave 0x011030..0x01103F of the first range to the fill byte. 0x1C bytes
            // end at 0x02001B, the last checksummed address, and the four bytes after it hold the
            // checksum.
            byte[] first = Data(0x30, 1);
            byte[] second = Data(0x1C, 3);
            // The two blocks lie in different 64 KiB segments, so the HEX input carries one 04
            // record per block.
            string input = hex
                ? TestFiles.Hex(0x011000, first) + TestFiles.Hex(0x020000, second) + TestFiles.HexEnd
                : TestFiles.S19(0x011000, first) + "\n" + TestFiles.S19(0x020000, second) + "\n";

            ChecksumMate checksumMate = Generate(folder, format, input,
                "  <AddressRange start=\"11000\" end=\"1103F\" />\n" +
                "  <AddressRange start=\"20000\" end=\"2001F\" />\n" +
                "  <ChecksumRange start=\"11000\" end=\"1103F\" />\n" +
                "  <ChecksumRange start=\"20000\" end=\"2001B\" />\n" +
                "  <ChangeData address=\"11004\" data=\"AA,BB\" />\n" +
                "  <Checksum type=\"normal\" byte=\"4\" fillbyte=\"5A\" address=\"2001C\" createfile=\"yes\" />\n");

            Dictionary<uint, byte> expected = new Dictionary<uint, byte>();
            Fill(expected, 0x011000, 0x01103F, 0x5A);
            Fill(expected, 0x020000, 0x02001F, 0x5A);
            // Data goes over the fill, then the ChangeData patch goes over the data, putting AA at
            // 0x011004 and BB at 0x011005.
            Put(expected, 0x011000, first);
            Put(expected, 0x020000, second);
            Put(expected, 0x011004, new byte[] { 0xAA, 0xBB });
            // This is 16 words from the first range plus 7 from the second, patched bytes
            // included. They are summed unmasked and cut to 32 bits for byte="4".
            UInt64 sum = (TestFiles.Words(expected, 0x011000, 0x01103F, 4, hex) + TestFiles.Words(expected, 0x020000, 0x02001B, 4, hex)) & 0xFFFFFFFF;
            Assert.Equal(sum, checksumMate.GetChecksum());

            string output = Path.Combine(folder, "out." + format);
            Dictionary<uint, byte> written = TestFiles.ReadImage(output);
            // These spot checks cover a patched byte and a filled gap byte.
            Assert.Equal(0xAA, written[0x011004]);
            Assert.Equal(0x5A, written[0x011030]);
            // The checksum sits at 0x02001C in the file's byte order. The full comparison then
            // also shows that nothing outside the two address ranges was written.
            PutChecksum(expected, 0x02001C, sum, 4, hex);
            Assert.Equal(expected, written);
            string[] lines = File.ReadAllLines(output);
            // The file must end with its format's end record: the HEX end-of-file record or an S7
            // record with address 0.
            Assert.Equal(hex ? ":00000001FF" : "S70500000000FA", lines.Last());
            if (hex)
            {
                // These are extended linear address records for upper halves 0001 and 0002, one
                // per segment.
                Assert.Contains(":020000040001F9", lines);
                Assert.Contains(":020000040002F8", lines);
            }
        }

        [Fact]
        public void Crc32OverTheThirdAddressRange()
        {
            string folder = TestFiles.NewFolder();
            // Three S3 blocks with no end record. Only the third block, 0x3C bytes at 0x3000, lies
            // in the checksum range.
            string input = TestFiles.S19(0x1000, Data(0x40, 1)) + TestFiles.S19(0x2000, Data(0x40, 2)) + TestFiles.S19(0x3000, Data(0x3C, 3));

            ChecksumMate checksumMate = Generate(folder, "s19", input,
                "  <AddressRange start=\"1000\" end=\"103F\" />\n" +
                "  <AddressRange start=\"2000\" end=\"203F\" />\n" +
                "  <AddressRange start=\"3000\" end=\"303F\" />\n" +
                "  <ChecksumRange start=\"3000\" end=\"303B\" />\n" +
                "  <Checksum type=\"crc32\" byte=\"4\" fillbyte=\"00\" address=\"303C\" createfile=\"yes\" />\n");

            // Only 0x3000..0x303B is covered, so the reference CRC runs over the third block alone
            // and the other two ranges must not affect it.
            UInt32 crc = TestFiles.Crc32(Data(0x3C, 3));
            Assert.Equal((UInt64)crc, checksumMate.GetChecksum());
            Dictionary<uint, byte> written = TestFiles.ReadImage(Path.Combine(folder, "out.s19"));
            // S19 output stores the CRC big-endian, with the most significant byte at 0x303C.
            Assert.Equal(new byte[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }, Enumerable.Range(0x303C, 4).Select(a => written[(uint)a]).ToArray());
        }
    }
}
