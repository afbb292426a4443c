/*
 * Builds input files as text for the program to read, and parses output files with its own simple
 * code, so tests compare the program against a second implementation of the same formats. Hex and
 * S19 emit records with correct record checksums. ReadImage turns HEX or S-record text into an
 * address-to-byte dictionary. Words and Crc32 compute the reference checksums over such a
 * dictionary or byte sequence. Each test gets its own folder from NewFolder, and Write puts its
 * files inside it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ChecksumMateNamespace
{
    /// <summary>
    /// Writes the files a test needs into a new temporary folder, and reads a written image back
    /// with its own parsing, not the program's readers.
    /// </summary>
    static class TestFiles
    {
        public static string NewFolder()
        {
            // A GUID without hyphens makes each call a new, empty folder, so tests do not share
            // files.
            string folder = Path.Combine(Path.GetTempPath(), "ChecksumMateTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Write(string folder, string name, string text)
        {
            string file = Path.Combine(folder, name);
            // Replaces any existing file and returns the full path for use in settings and
            // assertions.
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Intel HEX records for data at address: one 04 record, then 16-byte data records.
        /// </summary>
        public static string Hex(uint address, byte[] data)
        {
            StringBuilder text = new StringBuilder();
            // The 04 record carries the upper 16 bits of address. All data must stay within that
            // 64 KiB segment, since no further 04 record is emitted. For 0x011000 the record reads
            // :020000040001F9.
            text.AppendLine(HexRecord(new List<byte> { 2, 0, 0, 4, (byte)(address >> 24), (byte)(address >> 16) }));
            for (int i = 0; i < data.Length; i += 16)
            {
                uint recordAddress = address + (uint)i;
                // Count is 16 except for a shorter last record, and only the low 16 bits of the
                // address go in. For example, 0x30 bytes at 0x011000 give records at 1000, 1010
                // and 1020.
                List<byte> record = new List<byte> { (byte)Math.Min(16, data.Length - i), (byte)(recordAddress >> 8), (byte)recordAddress, 0 };
                record.AddRange(data.Skip(i).Take(16));
                text.AppendLine(HexRecord(record));
            }
            return text.ToString();
        }

        /// <summary>
        /// End-of-file record: count 0, address 0, type 01, checksum FF.
        /// </summary>
        public const string HexEnd = ":00000001FF\n";

        /// <summary>
        /// S3 records for data at address, 16 data bytes each.
        /// </summary>
        public static string S19(uint address, byte[] data)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < data.Length; i += 16)
            {
                uint recordAddress = address + (uint)i;
                // The count byte covers the four address bytes and the checksum as well as the
                // data, so a full record has count 16 + 5 = 0x15.
                List<byte> record = new List<byte> { (byte)(Math.Min(16, data.Length - i) + 5), (byte)(recordAddress >> 24), (byte)(recordAddress >> 16), (byte)(recordAddress >> 8), (byte)recordAddress };
                record.AddRange(data.Skip(i).Take(16));
                // The checksum is the ones' complement of the byte sum, as S-records require.
                text.AppendLine("S3" + Hexits(record) + ((byte)~record.Sum(b => b)).ToString("X2"));
            }
            return text.ToString();
        }

        private static string HexRecord(List<byte> record)
        {
            // The checksum is the two's complement of the byte sum, so all record bytes plus the
            // checksum add to 0 modulo 256.
            return ":" + Hexits(record) + ((byte)-record.Sum(b => b)).ToString("X2");
        }

        private static string Hexits(IEnumerable<byte> bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        public static byte[] Bytes(string hexits)
        {
            // Reads pairs of hex digits, and integer division drops an odd trailing digit.
            return Enumerable.Range(0, hexits.Length / 2).Select(i => Convert.ToByte(hexits.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>
        /// Address to byte for every data record of a HEX (00 and 04 records) or S1/S2/S3 file.
        /// </summary>
        public static Dictionary<uint, byte> ReadImage(string file)
        {
            Dictionary<uint, byte> image = new Dictionary<uint, byte>();
            uint upper = 0;
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.StartsWith(":"))
                {
                    // Layout: count, address high, address low, type, data, checksum.
                    byte[] record = Bytes(line.Substring(1));
                    if (record[3] == 4)
                        upper = (uint)(record[4] << 24 | record[5] << 16);
                    // Only type 00 adds bytes, count of them, at the base plus the 16-bit address.
                    // Record checksums are not checked.
                    for (int i = 0; record[3] == 0 && i < record[0]; i++)
                        image[upper + (uint)(record[1] << 8 | record[2]) + (uint)i] = record[4 + i];
                }
                else if (line[1] <= '3')
                {
                    byte[] record = Bytes(line.Substring(2));
                    // S1 has 2 address bytes, S2 has 3 and S3 has 4, which is the digit plus one.
                    int addressBytes = line[1] - '0' + 1;
                    uint address = 0;
                    for (int i = 1; i <= addressBytes; i++)
                        address = address << 8 | record[i];
                    // Data runs from after the address to before the final checksum byte. The
                    // count byte is not used; the line length decides.
                    for (int i = 1 + addressBytes; i < record.Length - 1; i++)
                        image[address++] = record[i];
                }
            }
            return image;
        }

        /// <summary>
        /// Sum of the words of width bytes from start through end, unmasked.
        /// </summary>
        public static UInt64 Words(Dictionary<uint, byte> image, uint start, uint end, int width, bool littleEndian)
        {
            UInt64 sum = 0;
            // end must close a whole word. With start 0x1000, end 0x101F and width 4, words start
            // at 0x1000 through 0x101C. A shorter tail would read past end and fail on any missing
            // address.
            for (uint address = start; address <= end; address += (uint)width)
            {
                UInt64 word = 0;
                for (int i = 0; i < width; i++)
                    word = word << 8 | image[littleEndian ? address + (uint)(width - 1 - i) : address + (uint)i];
                sum += word;
            }
            return sum;
        }

        /// <summary>
        /// Bitwise reflected CRC-32 (polynomial EDB88320, seed and final XOR FFFFFFFF).
        /// </summary>
        public static UInt32 Crc32(IEnumerable<byte> bytes)
        {
            UInt32 crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                // In this reflected form each byte enters at the low end and its 8 bits shift out
                // to the right, XORing in the polynomial whenever a 1 leaves.
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return crc ^ 0xFFFFFFFF;
        }
    }
}
