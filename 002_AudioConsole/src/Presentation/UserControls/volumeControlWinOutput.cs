/*
 * A horizontal volume slider that keeps a percentage from 0 to 100 and a 16-bit value from 0 to
 * 65535 derived from it. Clicks, and drags with the left button held, pass the pointer's X through
 * the Volprocent setter, which clamps it, derives the value and the marker position, raises
 * OnValChange and repaints. OnPaint draws the track and the marker and writes both numbers into
 * the labels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Quadetor;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public partial class volumeControlWinOutput : UserControl
    {

        private int _Volprocent = 0;
        private uint _volValue = 0;
        /// <summary>
        /// Marker X in device pixels: the percentage scaled for DPI, so the marker lines up with
        /// the DPI-neutral pointer X that set it.
        /// </summary>
        public int Vol_position = 0;

        /// <summary>
        /// Read-only: the value can change only through Volprocent, which keeps it in step with the
        /// percentage.
        /// </summary>
        public uint VolValue { get { return _volValue; } }
        public int Volprocent
        {
            get
            {
                return _Volprocent;
            }
            set
            {
                _Volprocent = value;
                if (_Volprocent < 0) _Volprocent = 0;
                if (_Volprocent > 100) _Volprocent = 100;
                // Each percent is worth 655.35, so 100 gives 65535, the top of the 16-bit range,
                // and 0 gives 0.
                float conv = 655.35f;
                float tmp = 0;
                if (_Volprocent > 0)
                {
                    tmp = (_Volprocent * conv);
                }

                // The product is never negative or above 65535, because the percentage is clamped
                // first, so the cast to uint cannot wrap.
                _volValue = (uint)Math.Round(tmp);
                Vol_position = GeneralHelper.GetInstance.GetDPICorrectedVal(_Volprocent);
                // Handlers run before the repaint and can read VolValue already updated; the event
                // fires on every assignment, even when the value is unchanged.
                if (OnValChange != null) OnValChange(this, EventArgs.Empty);
                this.Refresh();
            }
        }

		public event EventHandler OnValChange;
		public volumeControlWinOutput()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Draws a track that widens from the left edge to a flat right end at DPI-corrected 105,
		/// filled with a darker shade of BackColor, then a rounded black bar at Vol_position with a
		/// thin white line over it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

            int offset = GeneralHelper.GetInstance.GetDPICorrectedVal(2);
            int middle = GeneralHelper.GetInstance.GetDPICorrectedVal(9);
            GraphicsPath p = new GraphicsPath();

            Point i5 = new Point(0, middle - offset);
            Point i6 = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(33), middle - offset - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            Point i7 = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(70), middle - offset - GeneralHelper.GetInstance.GetDPICorrectedVal(3));
            Point i8 = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(105), middle - offset - GeneralHelper.GetInstance.GetDPICorrectedVal(5));
            Point i9 = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(105), middle + offset + GeneralHelper.GetInstance.GetDPICorrectedVal(5));
            Point i10 = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(70), middle + offset + GeneralHelper.GetInstance.GetDPICorrectedVal(3));
            Point i11 = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(33), middle + offset + GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            Point i12 = new Point(0, middle + offset);

            p.AddBezier(i5, i6, i7, i8);
            p.AddLine(i8, i9);
            p.AddBezier(i9, i10, i11, i12);

            LinearGradientBrush brushline = new LinearGradientBrush(new Rectangle(0, 0, Width, GeneralHelper.GetInstance.GetDPICorrectedVal(22)),
                                                        Color.Red, Color.DarkRed, LinearGradientMode.Vertical);
            LinearGradientBrush brushlineblue = new LinearGradientBrush(new Rectangle(0, 0, Width, GeneralHelper.GetInstance.GetDPICorrectedVal(22)),
                                                        Color.Blue, Color.Black, LinearGradientMode.Vertical);

            Color darkBackColor = GeneralHelper.GetInstance.GetDarkerColor(BackColor, 32);
            SolidBrush darkbackColorBrush = new SolidBrush(darkBackColor);

            p.CloseFigure();

            Pen p1 = new Pen(Brushes.Black, (float)GeneralHelper.GetInstance.GetDPICorrectedVal(5));
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.FillPath(darkbackColorBrush, p);
            p1.StartCap = LineCap.Round;
            p1.EndCap = LineCap.Round;
            // The bar sits two DPI-corrected pixels right of Vol_position; the white line runs one
            // pixel shorter at each end, so black shows around it.
            g.DrawLine(p1, Vol_position + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(3), Vol_position + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(15));
            g.DrawLine(Pens.White, Vol_position + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(4), Vol_position + GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(14));

            g.Dispose();
            // The labels are set while painting, so they show the values from the last repaint.
            label1.Text = Volprocent.ToString() + "%";
            label2.Text = _volValue.ToString();
            
        }
		private void volumeControl255_MouseMove(object sender, MouseEventArgs e)
		{
			// Only left-button drags change the value, and the setter clamps the DPI-neutral X, so
			// dragging past either end pins the value at 0 or 100.
			if (e.Button == MouseButtons.Left)
			{
                Volprocent = GeneralHelper.GetInstance.GetDPINeutralVal(e.X);
			}
		}

		private void volumeControl255_MouseClick(object sender, MouseEventArgs e)
		{
            // A click with any button jumps straight to the pointer's position.
            Volprocent = GeneralHelper.GetInstance.GetDPINeutralVal(e.X);
		}
	}
}
