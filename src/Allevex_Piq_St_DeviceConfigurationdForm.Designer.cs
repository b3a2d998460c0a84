namespace BelvoTec
{
    partial class Allevex_Piq_St_DeviceConfigurationdForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Allevex_Piq_St_DeviceConfigurationdForm));
            this.button_SendToDevice = new System.Windows.Forms.Button();
            this.button_FirmwareData_Cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.textBox_PulsesPerRevolution = new System.Windows.Forms.TextBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.comboBox_Phasing = new ComboBox_ImageAndText();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.comboBox_ZGating = new ComboBox_ImageAndText();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.comboBox_ZIndex = new ComboBox_ImageAndText();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.comboBox_ZPolarity = new ComboBox_ImageAndText();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.comboBox_OutputVoltage = new ComboBox_ImageAndText();
            this.button_PresetZIndesLocation = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_SendToDevice
            // 
            this.button_SendToDevice.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button_SendToDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_SendToDevice.Location = new System.Drawing.Point(631, 416);
            this.button_SendToDevice.Name = "button_SendToDevice";
            this.button_SendToDevice.Size = new System.Drawing.Size(296, 45);
            this.button_SendToDevice.TabIndex = 189;
            this.button_SendToDevice.Text = "SEND TO DEVICE";
            this.toolTip1.SetToolTip(this.button_SendToDevice, "Sends the configuration to the device which stores it into non volatile memory.\r\nNote that changes made to the device configuration become active immediately.");
            this.button_SendToDevice.UseVisualStyleBackColor = true;
            this.button_SendToDevice.Click += new System.EventHandler(this.button_SendConfigurationToDevice_Click);
            // 
            // button_FirmwareData_Cancel
            // 
            this.button_FirmwareData_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_FirmwareData_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_FirmwareData_Cancel.Location = new System.Drawing.Point(15, 416);
            this.button_FirmwareData_Cancel.Name = "button_FirmwareData_Cancel";
            this.button_FirmwareData_Cancel.Size = new System.Drawing.Size(296, 45);
            this.button_FirmwareData_Cancel.TabIndex = 188;
            this.button_FirmwareData_Cancel.Text = "CANCEL";
            this.button_FirmwareData_Cancel.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(220, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(670, 48);
            this.label2.TabIndex = 14;
            this.label2.Text = "Changing the device configuration may impact the performance of your system.\r\nPlease refer to the software manual for more details.";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.groupBox2.Location = new System.Drawing.Point(15, 331);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(911, 71);
            this.groupBox2.TabIndex = 190;
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Yellow;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(193, 41);
            this.label1.TabIndex = 15;
            this.label1.Text = "WARNING";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.textBox_PulsesPerRevolution);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox10.Location = new System.Drawing.Point(14, 12);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(450, 58);
            this.groupBox10.TabIndex = 191;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Pulses Per Revolution (PPR)";
            // 
            // textBox_PulsesPerRevolution
            // 
            this.textBox_PulsesPerRevolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_PulsesPerRevolution.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_PulsesPerRevolution.Location = new System.Drawing.Point(8, 21);
            this.textBox_PulsesPerRevolution.Name = "textBox_PulsesPerRevolution";
            this.textBox_PulsesPerRevolution.Size = new System.Drawing.Size(434, 29);
            this.textBox_PulsesPerRevolution.TabIndex = 0;
            this.textBox_PulsesPerRevolution.Text = "10000";
            this.textBox_PulsesPerRevolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_PulsesPerRevolution, "Sets any PPR between 1 and 20000.");
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.comboBox_Phasing);
            this.groupBox26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox26.Location = new System.Drawing.Point(14, 173);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(450, 148);
            this.groupBox26.TabIndex = 228;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Phasing (from clamp end)";
            // 
            // comboBox_Phasing
            // 
            this.comboBox_Phasing.BackColor = System.Drawing.SystemColors.Control;
            this.comboBox_Phasing.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Phasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phasing.Font = new System.Drawing.Font("Microsoft Sans Serif", 74.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Phasing.FormattingEnabled = true;
            this.comboBox_Phasing.IntegralHeight = false;
            this.comboBox_Phasing.Location = new System.Drawing.Point(8, 17);
            this.comboBox_Phasing.Name = "comboBox_Phasing";
            this.comboBox_Phasing.Size = new System.Drawing.Size(434, 121);
            this.comboBox_Phasing.TabIndex = 226;
            this.toolTip1.SetToolTip(this.comboBox_Phasing, "Sets Phasing to either A leading B or B leading A.");
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.comboBox_ZGating);
            this.groupBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox25.Location = new System.Drawing.Point(477, 127);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(450, 88);
            this.groupBox25.TabIndex = 227;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Z-Gating";
            // 
            // comboBox_ZGating
            // 
            this.comboBox_ZGating.BackColor = System.Drawing.SystemColors.Control;
            this.comboBox_ZGating.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ZGating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ZGating.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ZGating.FormattingEnabled = true;
            this.comboBox_ZGating.IntegralHeight = false;
            this.comboBox_ZGating.Location = new System.Drawing.Point(8, 16);
            this.comboBox_ZGating.Name = "comboBox_ZGating";
            this.comboBox_ZGating.Size = new System.Drawing.Size(434, 63);
            this.comboBox_ZGating.TabIndex = 226;
            this.toolTip1.SetToolTip(this.comboBox_ZGating, "Sets the Z-Index rise and fall relative to the AB pulses.");
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.comboBox_ZIndex);
            this.groupBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox24.Location = new System.Drawing.Point(477, 12);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(450, 107);
            this.groupBox24.TabIndex = 226;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Z-Index Length";
            // 
            // comboBox_ZIndex
            // 
            this.comboBox_ZIndex.BackColor = System.Drawing.SystemColors.Control;
            this.comboBox_ZIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ZIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ZIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ZIndex.FormattingEnabled = true;
            this.comboBox_ZIndex.IntegralHeight = false;
            this.comboBox_ZIndex.Location = new System.Drawing.Point(8, 17);
            this.comboBox_ZIndex.Name = "comboBox_ZIndex";
            this.comboBox_ZIndex.Size = new System.Drawing.Size(434, 81);
            this.comboBox_ZIndex.TabIndex = 226;
            this.toolTip1.SetToolTip(this.comboBox_ZIndex, "Sets the Z-Index length to either 90, 180 or 360 electrical degrees.");
            this.comboBox_ZIndex.SelectionChangeCommitted += new System.EventHandler(this.comboBox_ZIndex_SelectionChangeCommitted);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.comboBox_ZPolarity);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox9.Location = new System.Drawing.Point(14, 80);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(450, 80);
            this.groupBox9.TabIndex = 225;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Z-Polarity";
            // 
            // comboBox_ZPolarity
            // 
            this.comboBox_ZPolarity.BackColor = System.Drawing.SystemColors.Control;
            this.comboBox_ZPolarity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ZPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ZPolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ZPolarity.FormattingEnabled = true;
            this.comboBox_ZPolarity.IntegralHeight = false;
            this.comboBox_ZPolarity.Location = new System.Drawing.Point(8, 17);
            this.comboBox_ZPolarity.Name = "comboBox_ZPolarity";
            this.comboBox_ZPolarity.Size = new System.Drawing.Size(434, 54);
            this.comboBox_ZPolarity.TabIndex = 225;
            this.toolTip1.SetToolTip(this.comboBox_ZPolarity, "Sets Z-Index Polarity to either low or high.");
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.comboBox_OutputVoltage);
            this.groupBox27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox27.Location = new System.Drawing.Point(477, 221);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(450, 100);
            this.groupBox27.TabIndex = 229;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Output Voltage";
            // 
            // comboBox_OutputVoltage
            // 
            this.comboBox_OutputVoltage.BackColor = System.Drawing.SystemColors.Control;
            this.comboBox_OutputVoltage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_OutputVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OutputVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 44.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_OutputVoltage.FormattingEnabled = true;
            this.comboBox_OutputVoltage.IntegralHeight = false;
            this.comboBox_OutputVoltage.Location = new System.Drawing.Point(8, 16);
            this.comboBox_OutputVoltage.Name = "comboBox_OutputVoltage";
            this.comboBox_OutputVoltage.Size = new System.Drawing.Size(434, 75);
            this.comboBox_OutputVoltage.TabIndex = 226;
            this.toolTip1.SetToolTip(this.comboBox_OutputVoltage, "Sets the Output Voltage to TTL (Transistor Transistor Logic) or HTL (High Transistor Logic).\r\nTTL output voltage is 5V.\r\nHTL output voltage is 5V-26V (output voltage equals encoder input voltage).");
            // 
            // button_PresetZIndesLocation
            // 
            this.button_PresetZIndesLocation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button_PresetZIndesLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_PresetZIndesLocation.Location = new System.Drawing.Point(323, 416);
            this.button_PresetZIndesLocation.Name = "button_PresetZIndesLocation";
            this.button_PresetZIndesLocation.Size = new System.Drawing.Size(296, 45);
            this.button_PresetZIndesLocation.TabIndex = 230;
            this.button_PresetZIndesLocation.Text = "PRESET Z-INDEX LOCATION";
            this.toolTip1.SetToolTip(this.button_PresetZIndesLocation, "Presets Z-Index location to current mechanical position.");
            this.button_PresetZIndesLocation.UseVisualStyleBackColor = true;
            this.button_PresetZIndesLocation.Click += new System.EventHandler(this.button_PresetZIndesLocation_Click);
            // 
            // Allevex_Piq_St_DeviceConfigurationdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_FirmwareData_Cancel;
            this.ClientSize = new System.Drawing.Size(942, 477);
            this.Controls.Add(this.button_PresetZIndesLocation);
            this.Controls.Add(this.groupBox27);
            this.Controls.Add(this.groupBox26);
            this.Controls.Add(this.groupBox25);
            this.Controls.Add(this.groupBox24);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.button_SendToDevice);
            this.Controls.Add(this.button_FirmwareData_Cancel);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Allevex_Piq_St_DeviceConfigurationdForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PulseIQ™ Service Tool - Device Configuration";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button_SendToDevice;
        private System.Windows.Forms.Button button_FirmwareData_Cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox textBox_PulsesPerRevolution;
        private System.Windows.Forms.GroupBox groupBox26;
        private ComboBox_ImageAndText comboBox_Phasing;
        private System.Windows.Forms.GroupBox groupBox25;
        private ComboBox_ImageAndText comboBox_ZGating;
        private System.Windows.Forms.GroupBox groupBox24;
        private ComboBox_ImageAndText comboBox_ZIndex;
        private System.Windows.Forms.GroupBox groupBox9;
        private ComboBox_ImageAndText comboBox_ZPolarity;
        private System.Windows.Forms.GroupBox groupBox27;
        private ComboBox_ImageAndText comboBox_OutputVoltage;
        private System.Windows.Forms.Button button_PresetZIndesLocation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
