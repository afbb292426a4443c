/*
 * Checks what the settings window shows right after construction, and how the checksum-file
 * checkbox drives the output controls. Start writes a settings file with relative input and output
 * names and one CRC-32 checksum, switches the working folder to it and builds the window. Tests
 * look up controls by name, so renaming a control in the form breaks them. Each window is disposed
 * by its using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ChecksumMateNamespace
{
    /// <summary>
    /// The window reads ChecksumMate.xml from the working folder, so each test moves there first.
    /// </summary>
    public class ViewTests
    {
        private static ChecksumMateView Start(string createFile)
        {
            string folder = TestFiles.NewFolder();
            // The input and output files themselves are not created; the window only shows their
            // names.
            TestFiles.Write(folder, "ChecksumMate.xml",
                "<ChecksumMate>\n" +
                "  <Info project=\"Demo\" />\n" +
                "  <InputFile format=\"hex\" file=\"in.hex\" />\n" +
                "  <OutputFile format=\"s19\" file=\"out.s19\" />\n" +
                "  <AddressRange start=\"1000\" end=\"10FF\" />\n" +
                "  <AddressRange start=\"12000\" end=\"1201F\" />\n" +
                "  <ChecksumRange start=\"1000\" end=\"10FB\" />\n" +
                "  <Checksum type=\"crc32\" byte=\"4\" fillbyte=\"A5\" address=\"10FC\" createfile=\"" + createFile + "\" />\n" +
                "</ChecksumMate>\n");
            // The working folder is process-wide and stays changed after the test.
            Directory.SetCurrentDirectory(folder);
            return new ChecksumMateView();
        }

        private static Control Find(Form view, string name)
        {
            // Searches nested containers too and takes the first match; a missing name throws.
            return view.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartShowsTheSettingsFile()
        {
            using (ChecksumMateView view = Start("yes"))
            {
                Assert.Equal("Demo", Find(view, "labelProject").Text);
                // Address ranges are listed as start ~ end, each written as 0x plus six hex
                // digits.
                Assert.Equal(new object[] { "0x001000 ~ 0x0010FF", "0x012000 ~ 0x01201F" }, ((ListBox)Find(view, "listBoxAddressRange")).Items.Cast<object>());
                Assert.Equal(new object[] { "0x001000 ~ 0x0010FB" }, ((ListBox)Find(view, "listBoxChecksumRange")).Items.Cast<object>());
                Assert.Equal("Crc32", Find(view, "labelChecksumType").Text);
                Assert.Equal("4", Find(view, "labelChecksumByte").Text);
                Assert.Equal("0xA5", Find(view, "labelFillByte").Text);
                // HEX input is little-endian and S19 output big-endian, the same orders
                // GenerateTests uses for sums and written checksums.
                Assert.Equal("Input File = Little,   Output File = Big", Find(view, "labelEndian").Text);
                Assert.Equal("0x0010FC", Find(view, "labelChecksumAddr").Text);
                Assert.Equal("in.hex", Find(view, "textBoxInputFile").Text);
                Assert.Equal("out.s19", Find(view, "textBoxOutputFile").Text);
                // With createfile="yes" the box is checked, and the output file box and its browse
                // button are enabled.
                Assert.True(((CheckBox)Find(view, "checkBoxCreateChecksumFile")).Checked);
                Assert.True(Find(view, "textBoxOutputFile").Enabled);
                Assert.True(Find(view, "buttonOutputFileBrowse").Enabled);
            }
        }

        [Fact]
        public void CreateChecksumFileBoxEnablesTheOutputControls()
        {
            using (ChecksumMateView view = Start("no"))
            {
                CheckBox box = (CheckBox)Find(view, "checkBoxCreateChecksumFile");
                Assert.False(box.Checked);
                Assert.False(Find(view, "textBoxOutputFile").Enabled);
                Assert.False(Find(view, "buttonOutputFileBrowse").Enabled);

                // Setting Checked in code raises CheckedChanged just as a click does, so the
                // output controls must follow in both directions.
                box.Checked = true;
                Assert.True(Find(view, "textBoxOutputFile").Enabled);
                Assert.True(Find(view, "buttonOutputFileBrowse").Enabled);

                box.Checked = false;
                Assert.False(Find(view, "textBoxOutputFile").Enabled);
                Assert.False(Find(view, "buttonOutputFileBrowse").Enabled);
            }
        }
    }
}
