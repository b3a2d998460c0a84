/*
 * Shows a license agreement read from a file in a read-only rich text box and lets the user accept
 * or decline it. ACCEPT carries DialogResult.OK and DECLINE carries DialogResult.Cancel, which is
 * also bound to Escape through CancelButton, so a modal caller reads the choice from the dialog
 * result.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace BelvoTec
{
    public class Allevex_Piq_St_SoftwareLicenseAgreementForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Form constructor.
        /// </summary>
        /// <param name="softwareLicenseAgreementFile">Path of the software license agreement file to display.</param>
        public Allevex_Piq_St_SoftwareLicenseAgreementForm(String softwareLicenseAgreementFile)
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it replaces the default text the
            // designer code assigns; LoadFile with only a path expects RTF content and throws if
            // the file is missing or not RTF.
            this.richTextBox_SoftwareLicenseAgreement.LoadFile(softwareLicenseAgreementFile);

            this.ShowInTaskbar = false;
        }

        #region Event implementation
        /// <summary>
        /// Empty because the OK result comes from the button's DialogResult property, not from code
        /// here.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Windows Forms designer support code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private GroupBox groupBox10;
        private ToolTip toolTip1;
        private RichTextBox richTextBox_SoftwareLicenseAgreement;

        /// <summary>
        /// This method cleans up acquired ressources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && false == (this.components == null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The method which initializes the controls on the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Allevex_Piq_St_SoftwareLicenseAgreementForm));
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.richTextBox_SoftwareLicenseAgreement = new System.Windows.Forms.RichTextBox();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_ok.Location = new System.Drawing.Point(481, 470);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(447, 45);
            this.button_ok.TabIndex = 189;
            this.button_ok.Text = "ACCEPT";
            this.toolTip1.SetToolTip(this.button_ok, "Accepts the software license agreement and opens the service tool.\r\nThe agreement is not shown again at the next start.");
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.button_cancel.Location = new System.Drawing.Point(15, 470);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(447, 45);
            this.button_cancel.TabIndex = 188;
            this.button_cancel.Text = "DECLINE";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.richTextBox_SoftwareLicenseAgreement);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox10.Location = new System.Drawing.Point(14, 12);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(913, 447);
            this.groupBox10.TabIndex = 191;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "SOFTWARE LICENSE AGREEMENT";
            // 
            // richTextBox_SoftwareLicenseAgreement
            // 
            this.richTextBox_SoftwareLicenseAgreement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_SoftwareLicenseAgreement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_SoftwareLicenseAgreement.Location = new System.Drawing.Point(11, 20);
            this.richTextBox_SoftwareLicenseAgreement.Name = "richTextBox_SoftwareLicenseAgreement";
            this.richTextBox_SoftwareLicenseAgreement.ReadOnly = true;
            this.richTextBox_SoftwareLicenseAgreement.Size = new System.Drawing.Size(890, 414);
            this.richTextBox_SoftwareLicenseAgreement.TabIndex = 0;
            this.richTextBox_SoftwareLicenseAgreement.Text = resources.GetString("richTextBox_SoftwareLicenseAgreement.Text");
            // 
            // Allevex_Piq_St_SoftwareLicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(942, 533);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Allevex_Piq_St_SoftwareLicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PulseIQ™ Service Tool - Software License Agreement";
            this.groupBox10.ResumeLayout(false);
            this.ResumeLayout(false);

        }
     #endregion
    }
}
