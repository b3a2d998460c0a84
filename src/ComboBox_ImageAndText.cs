/*
 * Owner-drawn combo box whose items each pair an image, a label and a numeric value. AddItem
 * appends items and Reset clears them, and GetReferenceValue maps a list index back to the stored
 * value. OnMeasureItem sizes each row from the image and the label measured in _Font, and
 * OnDrawItem paints the background, image, label and a selection frame using the same margins.
 */
using System;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing;
using System.Windows.Forms;

namespace BelvoTec
{
    public class ComboBox_ImageAndText : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// A value type, so each item is boxed in Items and must be unboxed with this exact type.
        /// </summary>
        struct TextAndImageStruct
        {
            public Image _Image;
            public String _Text;
            public UInt32 _Value;

            public TextAndImageStruct(Image image, String text, UInt32 value)
            {
                this._Image = image;
                this._Text = text;
                this._Value = value;
            }
        }

        public ComboBox_ImageAndText()
        {
        }

        /// <summary>
        /// Pixel gaps around the image and between the image and the label.
        /// </summary>
        const Int32 _MarginWidth = 4;
        const Int32 _MarginHeight = 4;

        public System.Drawing.Font _Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
        public Color _BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);

        public void Reset ()
        {
            Items.Clear();
        }

        public void AddItem(Image image, String text, UInt32 value)
        {
            Items.Add(new TextAndImageStruct(image, text, value));
        }

        public UInt32 GetReferenceValue (Int32 index)
        {
            // Returns 0 for an out-of-range index such as -1 when nothing is selected, so that
            // case looks the same as an item stored with value 0.
            UInt32 value = 0;

            if ((index >= 0) && (index < this.Items.Count))
            {
                value = ((TextAndImageStruct)Items[index])._Value;
            }

            return value;
        }

        #region Draw events
        /// <summary>
        /// WinForms raises this only when DrawMode is OwnerDrawVariable.
        /// </summary>
        protected override void OnMeasureItem(System.Windows.Forms.MeasureItemEventArgs e)
        {
            if ((e.Index >= 0) && (e.Index < this.Items.Count))
            {
                TextAndImageStruct textAndImage = (TextAndImageStruct)Items[e.Index];

                SizeF textSize = e.Graphics.MeasureString(textAndImage._Text, this._Font);

                // Row height is two margins, the taller of image and text, and half a margin
                // (integer 2); a 32 px image with 22.1 px text gives 8 + 32 + 2 = 42.
                e.ItemHeight = (Int32)(_MarginHeight * 2 + Math.Max(textAndImage._Image.Height, textSize.Height) + _MarginHeight / 2);
                // For example, a 32 px wide image and 120.4 px of text give 16 + 32 + 120.4,
                // truncated to 168.
                e.ItemWidth = (Int32)(_MarginWidth * 4 + textAndImage._Image.Width + textSize.Width);
            }
        }

        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            using (SolidBrush br = new SolidBrush(_BackColor))
            {
                // Filled on every call, including index -1, which the combo uses for an empty edit
                // area.
                e.Graphics.FillRectangle(br, e.Bounds);
            }

            if ((e.Index >= 0) && (e.Index < this.Items.Count))
            {
                TextAndImageStruct textAndImage = (TextAndImageStruct)Items[e.Index];

                // The image is drawn at its native size, inset by one margin from the top left of
                // the item.
                RectangleF imageRect = new RectangleF(e.Bounds.X + _MarginWidth, e.Bounds.Y + _MarginHeight, textAndImage._Image.Width, textAndImage._Image.Height);

                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;

                e.Graphics.DrawImage(textAndImage._Image, imageRect);

                // The text box starts two margins right of the image and has the image's height;
                // with bounds X 0, width 200 and a 32 px image, Right is 36, so text runs from 44
                // for 152 px and ends at 196.
                imageRect = new RectangleF(imageRect.Right + _MarginWidth * 2, imageRect.Y, e.Bounds.Width - imageRect.Right - _MarginWidth * 3, imageRect.Height);

                using (StringFormat fmt = new StringFormat())
                {
                    fmt.Alignment = StringAlignment.Near;
                    fmt.LineAlignment = StringAlignment.Center;

                    e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

                    e.Graphics.DrawString(textAndImage._Text, _Font, System.Drawing.Brushes.DarkSlateGray, imageRect, fmt);
                }

                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    using (Pen pen = new Pen(Color.FromKnownColor(KnownColor.Highlight), 3))
                    {
                        // A 3 px frame inset by 3 px marks the selected row inside its bounds.
                        e.Graphics.DrawRectangle(pen, e.Bounds.Left + 3, e.Bounds.Top + 3, e.Bounds.Width - 7, e.Bounds.Height - 7);
                    }
                }
            }
            else
            {
                using (StringFormat fmt = new StringFormat())
                {
                    // With no valid item, a centered dash fills the row instead.
                    fmt.Alignment = StringAlignment.Center;
                    fmt.LineAlignment = StringAlignment.Center;

                    e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

                    e.Graphics.DrawString("-", _Font, System.Drawing.Brushes.DarkSlateGray, e.Bounds, fmt);
                }
            }
        }
        #endregion
    }
}
