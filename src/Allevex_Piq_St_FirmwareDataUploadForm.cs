using System;
using System.IO;
using System.Windows.Forms;

namespace BelvoTec
{
    #region CLASS Allevex_Piq_St_FirmwareDataUploadForm ==========================================

    public partial class Allevex_Piq_St_FirmwareDataUploadForm : Form
    {
        /// <summary>
        /// The firmware file path. It holds the path the dialog opened with and takes the text
        /// box's path when UPLOAD is pressed; the caller reads it after ShowDialog returns OK.
        /// </summary>
        public String _FirmwareFile;

        #region Methods ==============================================================
        #region Constructor -------------------------------------------------------
        public Allevex_Piq_St_FirmwareDataUploadForm( String firmwareFile )
        {
            InitializeComponent();

            _FirmwareFile = firmwareFile;
            textBox_FirmwareFile.Text = firmwareFile;

            // Keeps this modal service dialog from adding its own taskbar button.
            this.ShowInTaskbar = false;
        }
        #endregion
        #region Event Handling ----------------------------------------------------
        /// <summary>
        /// Lets the user pick the firmware file. The dialog starts in the folder of the file in the
        /// text box when that file exists, and a chosen file replaces the text box's path.
        /// </summary>
        private void button_FirmwareData_Browse_Click( Object sender, EventArgs e )
        {
            String currentFile = textBox_FirmwareFile.Text;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = File.Exists(currentFile) ? Path.GetDirectoryName(currentFile) : "";
                openFileDialog.FileName = File.Exists(currentFile) ? Path.GetFileName(currentFile) : "";
                openFileDialog.Filter = "PulseIQ™ Firmware File (*.bin;*.hex)|*.bin;*.hex|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_FirmwareFile.Text = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes right after this handler; the
        /// path is stored first so the caller reads the one shown in the text box.
        /// </summary>
        private void button_FirmwareData_Upload_Click( Object sender, EventArgs e )
        {
            _FirmwareFile = textBox_FirmwareFile.Text;
        }
        #endregion
        #endregion

    }
    #endregion CLASS Allevex_Piq_St_FirmwareDataUploadForm =======================================
}
