namespace ChecksumMateNamespace
{
    public partial class ChecksumMateView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxCreateChecksumFile;
        private System.Windows.Forms.Button buttonInputFileBrowse;
        private System.Windows.Forms.TextBox textBoxInputFile;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxChecksum;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.Label labelProject;
        private System.Windows.Forms.ListBox listBoxChecksumRange;
        private System.Windows.Forms.Label labelChecksumType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelEndian;
        private System.Windows.Forms.Label labelFillByte;
        private System.Windows.Forms.Label labelChecksumByte;
        private System.Windows.Forms.Label labelChecksumAddr;
        private System.Windows.Forms.TextBox textBoxOutputFile;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonOutputFileBrowse;
        private System.Windows.Forms.ListBox listBoxAddressRange;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxAddressRange = new System.Windows.Forms.ListBox();
            this.labelChecksumType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelEndian = new System.Windows.Forms.Label();
            this.labelFillByte = new System.Windows.Forms.Label();
            this.labelChecksumByte = new System.Windows.Forms.Label();
            this.labelChecksumAddr = new System.Windows.Forms.Label();
            this.listBoxChecksumRange = new System.Windows.Forms.ListBox();
            this.labelProject = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonOutputFileBrowse = new System.Windows.Forms.Button();
            this.textBoxOutputFile = new System.Windows.Forms.TextBox();
            this.checkBoxCreateChecksumFile = new System.Windows.Forms.CheckBox();
            this.buttonInputFileBrowse = new System.Windows.Forms.Button();
            this.textBoxInputFile = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxChecksum = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Address Range :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "Checksum Range :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 297);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "Checksum Address :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxAddressRange);
            this.groupBox1.Controls.Add(this.labelChecksumType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.labelEndian);
            this.groupBox1.Controls.Add(this.labelFillByte);
            this.groupBox1.Controls.Add(this.labelChecksumByte);
            this.groupBox1.Controls.Add(this.labelChecksumAddr);
            this.groupBox1.Controls.Add(this.listBoxChecksumRange);
            this.groupBox1.Controls.Add(this.labelProject);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(499, 327);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "   Info   ";
            // 
            // listBoxAddressRange
            // 
            this.listBoxAddressRange.FormattingEnabled = true;
            this.listBoxAddressRange.ItemHeight = 12;
            this.listBoxAddressRange.Location = new System.Drawing.Point(203, 51);
            this.listBoxAddressRange.Name = "listBoxAddressRange";
            this.listBoxAddressRange.Size = new System.Drawing.Size(270, 52);
            this.listBoxAddressRange.TabIndex = 12;
            // 
            // labelChecksumType
            // 
            this.labelChecksumType.AutoSize = true;
            this.labelChecksumType.Location = new System.Drawing.Point(207, 172);
            this.labelChecksumType.Name = "labelChecksumType";
            this.labelChecksumType.Size = new System.Drawing.Size(11, 12);
            this.labelChecksumType.TabIndex = 11;
            this.labelChecksumType.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "Checksum Type :";
            // 
            // labelEndian
            // 
            this.labelEndian.AutoSize = true;
            this.labelEndian.Location = new System.Drawing.Point(207, 265);
            this.labelEndian.Name = "labelEndian";
            this.labelEndian.Size = new System.Drawing.Size(11, 12);
            this.labelEndian.TabIndex = 9;
            this.labelEndian.Text = "-";
            // 
            // labelFillByte
            // 
            this.labelFillByte.AutoSize = true;
            this.labelFillByte.Location = new System.Drawing.Point(207, 233);
            this.labelFillByte.Name = "labelFillByte";
            this.labelFillByte.Size = new System.Drawing.Size(11, 12);
            this.labelFillByte.TabIndex = 9;
            this.labelFillByte.Text = "-";
            // 
            // labelChecksumByte
            // 
            this.labelChecksumByte.AutoSize = true;
            this.labelChecksumByte.Location = new System.Drawing.Point(207, 204);
            this.labelChecksumByte.Name = "labelChecksumByte";
            this.labelChecksumByte.Size = new System.Drawing.Size(11, 12);
            this.labelChecksumByte.TabIndex = 9;
            this.labelChecksumByte.Text = "-";
            // 
            // labelChecksumAddr
            // 
            this.labelChecksumAddr.AutoSize = true;
            this.labelChecksumAddr.Location = new System.Drawing.Point(207, 297);
            this.labelChecksumAddr.Name = "labelChecksumAddr";
            this.labelChecksumAddr.Size = new System.Drawing.Size(11, 12);
            this.labelChecksumAddr.TabIndex = 9;
            this.labelChecksumAddr.Text = "-";
            // 
            // listBoxChecksumRange
            // 
            this.listBoxChecksumRange.FormattingEnabled = true;
            this.listBoxChecksumRange.ItemHeight = 12;
            this.listBoxChecksumRange.Location = new System.Drawing.Point(203, 108);
            this.listBoxChecksumRange.Name = "listBoxChecksumRange";
            this.listBoxChecksumRange.Size = new System.Drawing.Size(270, 52);
            this.listBoxChecksumRange.TabIndex = 7;
            // 
            // labelProject
            // 
            this.labelProject.AutoSize = true;
            this.labelProject.Location = new System.Drawing.Point(207, 27);
            this.labelProject.Name = "labelProject";
            this.labelProject.Size = new System.Drawing.Size(11, 12);
            this.labelProject.TabIndex = 6;
            this.labelProject.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 265);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "Endian :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 233);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "Fill Byte :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 204);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "Checksum Byte :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Project :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonOutputFileBrowse);
            this.groupBox2.Controls.Add(this.textBoxOutputFile);
            this.groupBox2.Controls.Add(this.checkBoxCreateChecksumFile);
            this.groupBox2.Controls.Add(this.buttonInputFileBrowse);
            this.groupBox2.Controls.Add(this.textBoxInputFile);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(12, 351);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(499, 146);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "   File   ";
            // 
            // buttonOutputFileBrowse
            // 
            this.buttonOutputFileBrowse.Location = new System.Drawing.Point(371, 107);
            this.buttonOutputFileBrowse.Name = "buttonOutputFileBrowse";
            this.buttonOutputFileBrowse.Size = new System.Drawing.Size(102, 21);
            this.buttonOutputFileBrowse.TabIndex = 11;
            this.buttonOutputFileBrowse.Text = "Browse...";
            this.buttonOutputFileBrowse.UseVisualStyleBackColor = true;
            this.buttonOutputFileBrowse.Click += new System.EventHandler(this.buttonOutputFileBrowse_Click);
            // 
            // textBoxOutputFile
            // 
            this.textBoxOutputFile.Location = new System.Drawing.Point(148, 107);
            this.textBoxOutputFile.Name = "textBoxOutputFile";
            this.textBoxOutputFile.Size = new System.Drawing.Size(203, 21);
            this.textBoxOutputFile.TabIndex = 10;
            // 
            // checkBoxCreateChecksumFile
            // 
            this.checkBoxCreateChecksumFile.AutoSize = true;
            this.checkBoxCreateChecksumFile.Location = new System.Drawing.Point(29, 76);
            this.checkBoxCreateChecksumFile.Name = "checkBoxCreateChecksumFile";
            this.checkBoxCreateChecksumFile.Size = new System.Drawing.Size(150, 16);
            this.checkBoxCreateChecksumFile.TabIndex = 9;
            this.checkBoxCreateChecksumFile.Text = "Create Checksum File";
            this.checkBoxCreateChecksumFile.UseVisualStyleBackColor = true;
            this.checkBoxCreateChecksumFile.CheckedChanged += new System.EventHandler(this.checkBoxCreateChecksumFile_CheckedChanged);
            // 
            // buttonInputFileBrowse
            // 
            this.buttonInputFileBrowse.Location = new System.Drawing.Point(371, 29);
            this.buttonInputFileBrowse.Name = "buttonInputFileBrowse";
            this.buttonInputFileBrowse.Size = new System.Drawing.Size(102, 21);
            this.buttonInputFileBrowse.TabIndex = 8;
            this.buttonInputFileBrowse.Text = "Browse...";
            this.buttonInputFileBrowse.UseVisualStyleBackColor = true;
            this.buttonInputFileBrowse.Click += new System.EventHandler(this.buttonInputFileBrowse_Click);
            // 
            // textBoxInputFile
            // 
            this.textBoxInputFile.Location = new System.Drawing.Point(148, 29);
            this.textBoxInputFile.Name = "textBoxInputFile";
            this.textBoxInputFile.Size = new System.Drawing.Size(203, 21);
            this.textBoxInputFile.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 112);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "Output File :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(27, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "Input File :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxChecksum);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(12, 510);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(499, 81);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "   Result   ";
            // 
            // textBoxChecksum
            // 
            this.textBoxChecksum.Location = new System.Drawing.Point(148, 29);
            this.textBoxChecksum.Name = "textBoxChecksum";
            this.textBoxChecksum.Size = new System.Drawing.Size(203, 21);
            this.textBoxChecksum.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(27, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "Checksum :        0x";
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(160, 607);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(203, 53);
            this.buttonGenerate.TabIndex = 4;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // ChecksumMateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(523, 677);
            this.Controls.Add(this.buttonGenerate);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ChecksumMateView";
            this.Text = "ChecksumMateView V1.5.0";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
