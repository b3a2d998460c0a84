// Stand-in for the maker's toolbox library (Allevex_CsToolBox): the about box.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Allevex_CsToolBox
{
    public class Allevex_Ctb_AboutBox : Form
    {
        /// <summary>
        /// A modal dialog listing the seven values as caption/value pairs, one per row, with an
        /// OK button below that also answers Enter and Escape.
        /// </summary>
        public Allevex_Ctb_AboutBox(string productName, string partNumber, string moduleName, string moduleVersion, string moduleDate, string moduleCopyright, string moduleAuthor)
        {
            string[,] rows =
            {
                { "Product:",     productName },
                { "Part Number:", partNumber },
                { "Module:",      moduleName },
                { "Version:",     moduleVersion },
                { "Date:",        moduleDate },
                { "Copyright:",   moduleCopyright },
                { "Author:",      moduleAuthor },
            };

            this.SuspendLayout();

            Font captionFont = new Font(this.Font, FontStyle.Bold);
            Int32 captionWidth = 0;
            for (Int32 i = 0; i < rows.GetLength(0); i++)
            {
                captionWidth = Math.Max(captionWidth, TextRenderer.MeasureText(rows[i, 0], captionFont).Width);
            }

            const Int32 margin = 12, rowHeight = 22;
            Int32 valueLeft = margin + captionWidth + 8;
            Int32 width = 300;
            for (Int32 i = 0; i < rows.GetLength(0); i++)
            {
                Int32 top = margin + i * rowHeight;
                Label caption = new Label { AutoSize = true, Font = captionFont, Text = rows[i, 0], Location = new Point(margin, top) };
                Label value = new Label { AutoSize = true, UseMnemonic = false, Text = rows[i, 1] ?? "", Location = new Point(valueLeft, top) };
                this.Controls.Add(caption);
                this.Controls.Add(value);
                width = Math.Max(width, valueLeft + value.PreferredWidth + margin);
            }

            Int32 buttonTop = margin + rows.GetLength(0) * rowHeight + 8;
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(75, 23) };
            okButton.Location = new Point(width - margin - okButton.Width, buttonTop);
            this.Controls.Add(okButton);

            this.AcceptButton = okButton;
            this.CancelButton = okButton;
            this.ClientSize = new Size(width, buttonTop + okButton.Height + margin);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + moduleName;

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
