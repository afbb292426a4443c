/*
 * Builds the main window from the settings loaded into a ChecksumMate instance and passes user
 * actions back to it. The constructor reads ChecksumMate.xml once, then copies these values into
 * the controls: project name, address and checksum ranges, checksum type and size, fill byte, file
 * formats, checksum address and file paths. The browse buttons write the chosen path to the text
 * box and to the shared checksumMate field. Generate calls CalculateChecksum and then GetChecksum,
 * and calls WriteBinaryFile only when the checkbox is ticked.
 */
using System;
using System.Windows.Forms;

namespace ChecksumMateNamespace
{
    public partial class ChecksumMateView : Form
    {
        /// <summary>
        /// The single ChecksumMate instance this form uses; every handler reads or changes its
        /// fields, so a path picked in one handler is seen by the next.
        /// </summary>
        private ChecksumMate checksumMate = new ChecksumMate();

        public ChecksumMateView()
        {
            InitializeComponent();

            // The relative path resolves against the process's current directory. This load must
            // come before the lines below, which read the fields it fills.
            checksumMate.ReadXmlFile("ChecksumMate.xml");

            labelProject.Text = checksumMate.infoProject;

            // Start and end lists are read with the same index, so the end list needs at least as
            // many items as the start list. Each item is unboxed as UInt64, so any other boxed
            // type throws InvalidCastException.
            for (int rangeCount = 0; rangeCount < checksumMate.addressRangeStartList.Count; rangeCount++)
            {
                // X6 pads to at least six hex digits: 0x1000 shows as 0x001000, while 0x1234567
                // keeps all seven digits.
                string startAddr = "0x" + ((UInt64)checksumMate.addressRangeStartList[rangeCount]).ToString("X6");
                string endAddr = "0x" + ((UInt64)checksumMate.addressRangeEndList[rangeCount]).ToString("X6");
                listBoxAddressRange.Items.Add(startAddr + " ~ " + endAddr);
            }

            for (int rangeCount = 0; rangeCount < checksumMate.checksumRangeStartList.Count; rangeCount++)
            {
                string startAddr = "0x" + ((UInt64)checksumMate.checksumRangeStartList[rangeCount]).ToString("X6");
                string endAddr = "0x" + ((UInt64)checksumMate.checksumRangeEndList[rangeCount]).ToString("X6");
                listBoxChecksumRange.Items.Add(startAddr + " ~ " + endAddr);
            }

            labelChecksumType.Text = checksumMate.checksumType.ToString();
            labelChecksumByte.Text = checksumMate.checksumByte.ToString();
            labelFillByte.Text = "0x" + checksumMate.checksumFillByte.ToString("X2");

            string endian = "";
            // Hex is labelled little endian and S19 big endian; any other format adds no text, so
            // the label can show one side or be empty.
            if (checksumMate.inputFileFormat == FileFormat.Hex)
            {
                endian = "Input File = Little,   ";
            }
            else if (checksumMate.inputFileFormat == FileFormat.S19)
            {
                endian = "Input File = Big,   ";
            }
            if (checksumMate.outputFileFormat == FileFormat.Hex)
            {
                endian += "Output File = Little";
            }
            else if (checksumMate.outputFileFormat == FileFormat.S19)
            {
                endian += "Output File = Big";
            }
            labelEndian.Text = endian;

            labelChecksumAddr.Text = "0x" + checksumMate.checksumAddress.ToString("X6");
            textBoxInputFile.Text = checksumMate.inputFileFile.ToString();
            checkBoxCreateChecksumFile.Checked = checksumMate.checksumCreateFile;
            textBoxOutputFile.Text = checksumMate.outputFileFile.ToString();

            // Set explicitly because the checkbox starts unchecked. Assigning false above raises
            // no CheckedChanged event, so the handler would not disable the output controls.
            if (checkBoxCreateChecksumFile.Checked)
            {
                textBoxOutputFile.Enabled = true;
                buttonOutputFileBrowse.Enabled = true;
            }
            else
            {
                textBoxOutputFile.Enabled = false;
                buttonOutputFileBrowse.Enabled = false;
            }
        }

        private void buttonInputFileBrowse_Click(object sender, EventArgs e)
        {
            string title = "";
            string filter = "";
            if (checksumMate.inputFileFormat == FileFormat.Hex)
            {
                title = "Browse HEX File";
                filter = "All file (*.*)|*.*|HEX file (*.hex)|*.hex";
            }
            else if (checksumMate.inputFileFormat == FileFormat.S19)
            {
                title = "Browse S19 File";
                filter = "All file (*.*)|*.*|S19 file (*.s19)|*.s19";
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = title;
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = filter;
            // FilterIndex is one-based, so 2 preselects the HEX or S19 entry rather than All
            // files.
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxInputFile.Text = openFileDialog.FileName;
                // Only an OK result changes the path; cancelling keeps the previous one in both
                // places.
                checksumMate.inputFileFile = openFileDialog.FileName;
            }
            openFileDialog.Dispose();
        }

        private void buttonOutputFileBrowse_Click(object sender, EventArgs e)
        {
            string title = "";
            string filter = "";
            if (checksumMate.outputFileFormat == FileFormat.Hex)
            {
                title = "Browse HEX File";
                filter = "All file (*.*)|*.*|HEX file (*.hex)|*.hex";
            }
            else if (checksumMate.outputFileFormat == FileFormat.S19)
            {
                title = "Browse S19 File";
                filter = "All file (*.*)|*.*|S19 file (*.s19)|*.s19";
            }

            // A save dialog, so a file that does not exist yet can be picked.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = title;
            saveFileDialog.InitialDirectory = "c:\\";
            saveFileDialog.Filter = filter;
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxOutputFile.Text = saveFileDialog.FileName;
                checksumMate.outputFileFile = saveFileDialog.FileName;
            }
            saveFileDialog.Dispose();
        }

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            // The checksum is computed first and then read back. It is shown as hex without a
            // prefix because label10 already ends in 0x.
            checksumMate.CalculateChecksum();
            textBoxChecksum.Text = checksumMate.GetChecksum().ToString("X2");

            // The checkbox state decides whether the output file is written, so unticking it after
            // loading skips the write.
            if (checkBoxCreateChecksumFile.Checked)
            {
                checksumMate.WriteBinaryFile();
            }

            MessageBox.Show("Generation completed !");
        }

        private void checkBoxCreateChecksumFile_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the output path box and its browse button usable only while an output file
            // will be written.
            if (checkBoxCreateChecksumFile.Checked)
            {
                textBoxOutputFile.Enabled = true;
                buttonOutputFileBrowse.Enabled = true;
            }
            else
            {
                textBoxOutputFile.Enabled = false;
                buttonOutputFileBrowse.Enabled = false;
            }
        }
    }
}
