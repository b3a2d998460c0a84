/*
 * A picture box that paints its own content: an image at native size at the top left with a text
 * label to its right, or a centered dash when the control is disabled or either value is null. Set
 * stores both values and invalidates only when one changed, so repeated identical calls cause no
 * repaint. OnPaint does not call the base method, so the inherited image drawing and the Paint
 * event are skipped.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing;
using System.Windows.Forms;

namespace BelvoTec
{
    /// <summary>
    /// Implements a picture box which can display images and text.
    /// </summary>
    public class PictureBox_ImageAndText : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PictureBox_ImageAndText()
        {
        }

        /// <summary>
        /// Public fields, so assigning them directly skips the Invalidate that Set performs.
        /// </summary>
        public Image _Image;
        public String _Text;

        const Int32 _MarginWidth = 4;
        const Int32 _MarginHeight = 4;

        public System.Drawing.Font _Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
        public Color _BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);

        /// <summary>
        /// Sets the image and text and requests re-paint of data.
        /// </summary>
        public void Set(Image image, String text)
        {
            // The image is compared by reference and the text by value, so the same Image object
            // with altered pixels does not trigger a repaint.
            if ((this._Image != image) || (this._Text != text))
            {
                this._Image = image;
                this._Text = text;

                Invalidate();
            }
        }

        #region Drawing functionality.
        /// <summary>
        /// Draw the image and text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush br = new SolidBrush(_BackColor))
            {
                // Only the clip rectangle, the part being repainted, is cleared.
                e.Graphics.FillRectangle(br, e.ClipRectangle);
            }

            // A disabled control shows the dash even when both image and text are set.
            if ((true == this.Enabled) && (null != this._Image) && (null != this._Text))
            {
                RectangleF imageRect = new RectangleF(ClientRectangle.X + _MarginWidth, ClientRectangle.Y + _MarginHeight, this._Image.Width, this._Image.Height);

                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;

                e.Graphics.DrawImage(this._Image, imageRect);

                // Same layout as the combo box items; with a 200 px wide client and a 32 px image,
                // text runs from 44 to 196.
                imageRect = new RectangleF(imageRect.Right + _MarginWidth * 2, imageRect.Y, ClientRectangle.Width - imageRect.Right - _MarginWidth * 3, imageRect.Height);
                using (StringFormat fmt = new StringFormat())
                {
                    fmt.Alignment = StringAlignment.Near;
                    fmt.LineAlignment = StringAlignment.Center;

                    e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

                    e.Graphics.DrawString(this._Text, _Font, System.Drawing.Brushes.DarkSlateGray, imageRect, fmt);
                }
            }
            else
            {
                using (StringFormat fmt = new StringFormat())
                {
                    fmt.Alignment = StringAlignment.Center;
                    fmt.LineAlignment = StringAlignment.Center;

                    e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

                    // The dash is centered in the whole client area, not in the text area.
                    e.Graphics.DrawString("-", _Font, System.Drawing.Brushes.DarkSlateGray, ClientRectangle, fmt);
                }
            }
        }
        #endregion
    }
}
