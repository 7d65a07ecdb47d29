/*
 * Shows a toggle checkbox as a flat black button with white text. Setting Keyword turns its
 * checked background dark green and makes OnPaint draw an underline near the bottom edge with
 * LineBrush. NextLeftPos gives the x coordinate just past the right edge, so the next button can
 * be placed beside it.
 */
using Quadetor.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    class QuickSINButton : CheckBox
    {
        private bool _keyword;
        public bool Keyword
        {
            get { return _keyword; }
            set
            {
                // Only the checked background depends on Keyword; the unchecked look stays black
                // either way.
                _keyword = value;
                if (_keyword)
                    FlatAppearance.CheckedBackColor = Color.DarkGreen;
                else
                    FlatAppearance.CheckedBackColor = Color.Black;
            }
        }
        /// <summary>
        /// For example, Left 10 and Width 40 give 50.
        /// </summary>
        public int NextLeftPos => this.Left + this.Width;
        private Brush _lineBrush;
        public Brush LineBrush { get => _lineBrush; set => _lineBrush = value; }
        public QuickSINButton()
        {
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            BackColor = Color.Black;
            ForeColor = Color.White;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = Color.White;
            FlatAppearance.MouseOverBackColor = Color.Black;
            FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            AutoSize = true;
            UseVisualStyleBackColor = false;
            Location = new Point(0, 0);
            LineBrush = System.Drawing.Brushes.White;
        }

        /// <summary>
        /// The empty bodies skip the base handlers, so this control raises no MouseHover or
        /// MouseEnter events.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
        }
        protected override void OnMouseEnter(EventArgs eventargs)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            try
            {
                // The line runs from 4 units in to Width minus 6, at 3 units above the bottom and
                // 1 unit thick, with each value scaled by GetDPICorrectedVal.
                if (Keyword)
                    e.Graphics.DrawLine(new Pen(LineBrush, GeneralHelper.GetInstance.GetDPICorrectedVal(1)), GeneralHelper.GetInstance.GetDPICorrectedVal(4), Height - GeneralHelper.GetInstance.GetDPICorrectedVal(3), Width - GeneralHelper.GetInstance.GetDPICorrectedVal(6), Height - GeneralHelper.GetInstance.GetDPICorrectedVal(3));
                e.Dispose();
            }
            catch (Exception ex)
            {
                // Painting errors appear in a message box instead of being thrown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
