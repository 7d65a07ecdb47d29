/*
 * A user control that shows a flat button over a ComboBoxEx and uses the button as the visible
 * face of the combo. Clicking the button opens the combo's drop-down. Picking an item draws that
 * item's image, plus a small black triangle, onto the button and then raises
 * OnSelectedIndexChanged. Resize keeps the button and the combo's item height matched to the
 * control, and Load swaps the flat border for a painted one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Quadetor.Common;
using System.Drawing.Drawing2D;

namespace AudioConsole.Presentation.UserControls
{
    public partial class GlossyDrobDown: UserControl
    {
        /// <summary>
        /// Raised only after the button image has been redrawn for a selection of zero or above.
        /// </summary>
        public event EventHandler OnSelectedIndexChanged;

        public bool MouseClickEnabled
        {
            get
            {
                return _MouseClickEnabled;
            }
            set
            {
                _MouseClickEnabled = value;
            }
        }

        /// <summary>
        /// When false, clicks do not open the list and DrawTriangleToImage omits the triangle.
        /// </summary>
        private bool _MouseClickEnabled = true;


        public GlossyDrobDown()
        {
            InitializeComponent();
        }

        public ComboBoxEx ComboBoxEx
        {
            get
            {
                return comboBoxEx1;
            }
            set
            {
                comboBoxEx1 = value;
            }
        }

        public Button button
        {
            get
            {
                return button1;
            }
            set
            {
                button1 = value;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return comboBoxEx1.SelectedIndex;
            }
            set
            {
                comboBoxEx1.SelectedIndex = value;
            }
        }



        private void button1_Click(object sender, EventArgs e)
        {
            if (MouseClickEnabled)
            {
                comboBoxEx1.DroppedDown = true;
            }
        }

        /// <summary>
        /// Builds a new bitmap 8 corrected pixels smaller than the button each way, draws the image
        /// centred in the space left of the triangle area, then adds the triangle. For an 81x28
        /// button, if GetDPICorrectedVal returns its argument, a 24-pixel-wide image lands at x =
        /// (73 - 14 - 24) / 2 = 17.
        /// </summary>
        private Image DrawTriangleToImage(Image _img1)
        {
            Image img_n = new Bitmap(button1.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(8), button1.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(8));

            // Draw triangle
            var gr = Graphics.FromImage(img_n);

            int half_tri_w = GeneralHelper.GetInstance.GetDPICorrectedVal(14);
            int x_img = (img_n.Width - half_tri_w - _img1.Width) / 2;

            // Clamped so an image wider than the free space starts at the left edge instead of off
            // it.
            if (x_img < 0) x_img = 0;

            gr.DrawImageUnscaled(_img1, x_img, 0, _img1.Width, _img1.Height);

            if (MouseClickEnabled)
            {
                System.Drawing.Drawing2D.GraphicsPath _p = new System.Drawing.Drawing2D.GraphicsPath();

                // Define polygon
                int x1 = img_n.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(14);
                int y1 = img_n.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(7);

                int y0 = _img1.Height/2 - GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                int y2 = _img1.Height/2 + GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                int x2 = GeneralHelper.GetInstance.GetDPICorrectedVal(3);

                // The triangle's corners are (x1, y0), (x1 + x2, y2) and (y1, y0), so y1 is used
                // here as an x coordinate.
                _p.AddLine(x1, y0, x1 + x2, y2);
                _p.AddLine(x1 + x2, y2, y1, y0);
                _p.AddLine(y1, y0, x1, y0);

                // Close figure and fill figure
                _p.CloseFigure();
                gr.FillPath(System.Drawing.Brushes.Black, _p);
            }


            // Dispose graphics
            gr.Dispose();

            return img_n;
        }

        public void SetButtonPicture(int _index)
        {
            // Unlike a combo selection, this does not check the index against the list and does
            // not raise OnSelectedIndexChanged.
            this.button1.Image = DrawTriangleToImage(comboBoxEx1.ImageList.Images[_index]);
        }

        private void comboBoxEx1_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the image and the event are left
            // unchanged.
            if (comboBoxEx1.SelectedIndex < 0) return;

            // Сверяет список комбо бокса с картинкой (необходимо для добавления текста в элемент)
            Image _img1 = comboBoxEx1.ImageList.Images[(comboBoxEx1.Items[comboBoxEx1.SelectedIndex] as ComboBoxExItem).ImageIndex];

            button1.Image = DrawTriangleToImage(_img1);

            // Clearing the text leaves only the drawn image on the button face.
            button1.Text = "";

            if (OnSelectedIndexChanged != null) OnSelectedIndexChanged(this, EventArgs.Empty);
        }

        private void GlossyDrobDown_Resize(object sender, EventArgs e)
        {
            button1.Size = this.Size;
            comboBoxEx1.DrawMode = DrawMode.OwnerDrawVariable;
            // This keeps each drop-down row as tall as the control.
            comboBoxEx1.ItemHeight = this.Size.Height;
        }

        private void GlossyDrobDown_Load(object sender, EventArgs e)
        {
            button1.FlatAppearance.BorderSize = 0;
            // The border is hooked on Load to stand in for the flat border, whose width was just
            // set to 0.
            button1.Paint += new PaintEventHandler(this.button1_Paint);
        }

        private void button1_Paint(object sender, PaintEventArgs e)
        {
            Button _button = sender as Button;

            using (Pen p = new Pen(SystemColors.ControlDark, 1))
            {
                // One is subtracted because a 1-pixel pen draws the rectangle one pixel wider and
                // taller than its size, which would push the right and bottom edges off the
                // button.
                Rectangle rect = new Rectangle(0, 0, _button.Width - 1, _button.Height - 1);
                e.Graphics.DrawRectangle(p, rect);
            }
        }
    }
}
