/*
 * An owner-drawn combo box that paints each entry as an optional image from an ImageList followed
 * by its text, with both positions shifted by pixel offsets. ComboBoxExItem holds the text, an
 * image index, a tag and an attached object. OnDrawItem casts each entry to ComboBoxExItem. When
 * that cast fails, the index is out of range, or an entry has an image index but no ImageList is
 * set, the exception is caught and plain text is drawn instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public class ComboBoxEx : System.Windows.Forms.ComboBox
    {
        private System.Windows.Forms.ImageList imageList = null;

        private int x_offset = 0;
        private int y_offset = 0;
        private int y_pic_offset = 0;
        private int x_pic_offset = 0;
        private int rowIndex = 0;
        private DataGridView dataGridView = null;
        private bool valueChanged = false;

        public ComboBoxEx()
            : base()
        {
            // OwnerDrawFixed makes every entry share one height and routes all entry drawing
            // through OnDrawItem below.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Fills a red rectangle the size of the control, whose origin comes from the
            // DPI-corrected value of -3.
            e.Graphics.FillRectangle(Brushes.Red, new Rectangle(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(-3), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(-3), this.Width, this.Height));
        }

        protected override void OnDrawItem(DrawItemEventArgs ea)
        {
            // Background and focus rectangle are painted first so the image and text land on top
            // of the selection highlight.
            ea.DrawBackground();
            ea.DrawFocusRectangle();

            ComboBoxExItem item;
            Rectangle bounds = ea.Bounds;

            try
            {
                // A plain string entry makes this cast throw, and index -1 makes the indexer
                // throw; both cases continue in the catch block.
                item = (ComboBoxExItem)this.Items[ea.Index];

                // -1 is the "no image" value that the one-argument constructor supplies.
                if (item.ImageIndex != -1)
                {
                    System.Drawing.Size imageSize = imageList.ImageSize;

                    imageList.Draw(ea.Graphics,
                                      (x_pic_offset + bounds.Left),
                                      (bounds.Top + y_pic_offset),
                                      item.ImageIndex);
                    // Text starts after the image width plus x_offset. With bounds.Left 0, a
                    // 16-pixel-wide image and x_offset 4, the text starts at x = 20, independent
                    // of x_pic_offset.
                    ea.Graphics.DrawString(item.Text, ea.Font,
                                 new SolidBrush(ea.ForeColor),
                                 bounds.Left + imageSize.Width + x_offset, bounds.Top + y_offset);
                }
                else
                {
                    ea.Graphics.DrawString(item.Text, ea.Font,
                             new SolidBrush(ea.ForeColor),
                             bounds.Left + x_offset, bounds.Top + y_offset);
                }
            }
            catch
            {
                // Index -1, or an index past the entries (Mono asks for one when painting the
                // closed drop-down), means no entry is being drawn, so the control's own Text is
                // shown instead.
                if (ea.Index != -1 && ea.Index < this.Items.Count)
                {
                    ea.Graphics.DrawString(this.Items[ea.Index].ToString(), ea.Font,
                                 new SolidBrush(ea.ForeColor),
                                 bounds.Left + x_offset, bounds.Top + y_offset);
                }
                else
                {
                    ea.Graphics.DrawString(this.Text, ea.Font,
                                 new SolidBrush(ea.ForeColor),
                                 bounds.Left + x_offset, bounds.Top + y_offset);
                }
            }

            // Called after the custom drawing so that DrawItem subscribers still receive the
            // event.
            base.OnDrawItem(ea);
        }

        /// <summary>
        /// ImageIndex values on items index into this list. Its ImageSize width sets how far text
        /// is pushed right for items that have an image.
        /// </summary>
        public System.Windows.Forms.ImageList ImageList
        {
            get
            {
                return imageList;
            }
            set
            {
                imageList = value;
            }
        }
        /// <summary>
        /// All four offsets are pixels added to each entry's bounds. X_offset and Y_offset move the
        /// text, while the pic offsets move only the image.
        /// </summary>
        public int Y_offset
        {
            get
            {
                return y_offset;
            }
            set
            {
                y_offset = value;
            }
        }
        public int X_offset
        {
            get
            {
                return x_offset;
            }
            set
            {
                x_offset = value;
            }
        }
        public int Y_pic_offset
        {
            get
            {
                return y_pic_offset;
            }
            set
            {
                y_pic_offset = value;
            }
        }
        public int X_pic_offset
        {
            get
            {
                return x_pic_offset;
            }
            set
            {
                x_pic_offset = value;
            }
        }
    }

    public class ComboBoxExItem
    {
        private string _text;
        private int _imageIndex;
        private string _tag;
        private object _object;

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }
            set
            {
                _imageIndex = value;
            }
        }

        /// <summary>
        /// Chains to the one-argument constructor, giving empty text and image index -1.
        /// </summary>
        public ComboBoxExItem() : this("") { }
        public ComboBoxExItem(string text) : this(text, -1) { }
        public ComboBoxExItem(string text, int imageIndex)
        {
            _text = text;
            _imageIndex = imageIndex;
        }

        /// <summary>
        /// Assigns its fields directly instead of chaining, so it sets the tag as well as the text
        /// and image index.
        /// </summary>
        public ComboBoxExItem(string text, int imageIndex, string tag)
        {
            _text = text;
            _imageIndex = imageIndex;
            _tag = tag;
        }

        public ComboBoxExItem(string text, int imageIndex, string tag, object myObject)
        {
            _text = text;
            _imageIndex = imageIndex;
            _tag = tag;
            _object = myObject;
        }

        /// <summary>
        /// Returning the text lets the fallback drawing and the combo box's own display show the
        /// item's label.
        /// </summary>
        public override string ToString()
        {
            return _text;
        }

        public string Tag
        {
            set
            {
                _tag = value;
            }
            get
            {
                return _tag;
            }
        }

        /// <summary>
        /// Holds any object the caller attaches. The control never reads it while drawing.
        /// </summary>
        public object ItemObject
        {
            set
            {
                _object = value;
            }
            get
            {
                return _object;
            }
        }
    }
}
