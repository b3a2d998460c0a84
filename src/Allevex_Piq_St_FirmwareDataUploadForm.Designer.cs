namespace BelvoTec
{
    partial class Allevex_Piq_St_FirmwareDataUploadForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_FirmwareData_Upload = new System.Windows.Forms.Button();
            this.button_FirmwareData_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_FirmwareFile = new System.Windows.Forms.TextBox();
            this.button_FirmwareData_Browse = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_FirmwareData_Upload
            // 
            this.button_FirmwareData_Upload.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_FirmwareData_Upload.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_FirmwareData_Upload.Location = new System.Drawing.Point(631, 84);
            this.button_FirmwareData_Upload.Name = "button_FirmwareData_Upload";
            this.button_FirmwareData_Upload.Size = new System.Drawing.Size(296, 45);
            this.button_FirmwareData_Upload.TabIndex = 2;
            this.button_FirmwareData_Upload.Text = "UPLOAD";
            this.toolTip1.SetToolTip(this.button_FirmwareData_Upload, "Uploads the selected firmware file to the device.");
            this.button_FirmwareData_Upload.UseVisualStyleBackColor = true;
            this.button_FirmwareData_Upload.Click += new System.EventHandler(this.button_FirmwareData_Upload_Click);
            // 
            // button_FirmwareData_Cancel
            // 
            this.button_FirmwareData_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_FirmwareData_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_FirmwareData_Cancel.Location = new System.Drawing.Point(15, 84);
            this.button_FirmwareData_Cancel.Name = "button_FirmwareData_Cancel";
            this.button_FirmwareData_Cancel.Size = new System.Drawing.Size(296, 45);
            this.button_FirmwareData_Cancel.TabIndex = 1;
            this.button_FirmwareData_Cancel.Text = "CANCEL";
            this.button_FirmwareData_Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_FirmwareFile);
            this.groupBox1.Controls.Add(this.button_FirmwareData_Browse);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(14, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(913, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Firmware File";
            // 
            // textBox_FirmwareFile
            // 
            this.textBox_FirmwareFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_FirmwareFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_FirmwareFile.Location = new System.Drawing.Point(8, 21);
            this.textBox_FirmwareFile.Name = "textBox_FirmwareFile";
            this.textBox_FirmwareFile.Size = new System.Drawing.Size(785, 29);
            this.textBox_FirmwareFile.TabIndex = 0;
            this.toolTip1.SetToolTip(this.textBox_FirmwareFile, "Path of the firmware file to upload to the device.");
            // 
            // button_FirmwareData_Browse
            // 
            this.button_FirmwareData_Browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_FirmwareData_Browse.Location = new System.Drawing.Point(799, 20);
            this.button_FirmwareData_Browse.Name = "button_FirmwareData_Browse";
            this.button_FirmwareData_Browse.Size = new System.Drawing.Size(106, 31);
            this.button_FirmwareData_Browse.TabIndex = 1;
            this.button_FirmwareData_Browse.Text = "BROWSE";
            this.toolTip1.SetToolTip(this.button_FirmwareData_Browse, "Selects the firmware file.");
            this.button_FirmwareData_Browse.UseVisualStyleBackColor = true;
            this.button_FirmwareData_Browse.Click += new System.EventHandler(this.button_FirmwareData_Browse_Click);
            // 
            // Allevex_Piq_St_FirmwareDataUploadForm
            // 
            this.AcceptButton = this.button_FirmwareData_Upload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_FirmwareData_Cancel;
            this.ClientSize = new System.Drawing.Size(942, 145);
            this.Controls.Add(this.button_FirmwareData_Upload);
            this.Controls.Add(this.button_FirmwareData_Cancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Allevex_Piq_St_FirmwareDataUploadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PulseIQ™ Service Tool - Firmware Upload";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button_FirmwareData_Upload;
        private System.Windows.Forms.Button button_FirmwareData_Cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_FirmwareFile;
        private System.Windows.Forms.Button button_FirmwareData_Browse;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
