/*
 * A horizontal volume slider that keeps a percentage from 0 to 100 and a level from 0 to 255
 * derived from it. Clicks, and drags with the left button held, pass the pointer's X through the
 * Volprocent setter, which clamps it, derives the level and the marker position, raises
 * OnValChange and repaints. OnPaint draws the track and the marker and copies both values into the
 * labels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Quadetor;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public partial class volumeControl255 : UserControl
	{
		private int _Volprocent = 0;
		private int _VolByte = 0;
		/// <summary>
		/// Marker X in device pixels: the percentage scaled for DPI, so one DPI-neutral pixel of
		/// track stands for one percent.
		/// </summary>
		public int Vol_position = 0;
        
        /// <summary>
        /// Setting this only stores the value clamped to 0..255; Volprocent, the marker and the
        /// labels stay as they are, and no OnValChange is raised.
        /// </summary>
        public int VolByte
        {
            get

            {
                return _VolByte;
            }

            set
            {
                _VolByte = value;
                if (_VolByte > 255) _VolByte = 255;
                if (_VolByte < 0) _VolByte = 0;
            }
        }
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
				float conv = 1.35f;
                float tmp = 0;
				// Zero maps to level 0, and any other percentage maps linearly into 121..255: 1
				// gives 121.35, which rounds to 121, and 100 gives 135 + 120 = 255.
				if(_Volprocent > 0)tmp = (_Volprocent*conv)+120;
				// 50 gives about 187.5, which rounds to 188.
				_VolByte = (int)Math.Round(tmp);
                Vol_position = GeneralHelper.GetInstance.GetDPICorrectedVal(_Volprocent);
				// Handlers run before the repaint and already see the new percentage and level;
				// the event fires on every assignment, even when the value is unchanged.
				if(OnValChange != null)OnValChange(this,EventArgs.Empty);
				this.Refresh();
			}
		}
		public event EventHandler OnValChange;
		public volumeControl255()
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
            // The bar sits two DPI-corrected pixels right of Vol_position; the white line is one
            // pixel shorter at each end, so black shows around it.
            g.DrawLine(p1, 
                Vol_position + GeneralHelper.GetInstance.GetDPICorrectedVal(2), 
                GeneralHelper.GetInstance.GetDPICorrectedVal(3), 
                Vol_position + GeneralHelper.GetInstance.GetDPICorrectedVal(2), 
                GeneralHelper.GetInstance.GetDPICorrectedVal(15));
            g.DrawLine(Pens.White, 
                Vol_position + GeneralHelper.GetInstance.GetDPICorrectedVal(2), 
                GeneralHelper.GetInstance.GetDPICorrectedVal(4), 
                Vol_position + GeneralHelper.GetInstance.GetDPICorrectedVal(2), 
                GeneralHelper.GetInstance.GetDPICorrectedVal(14));

            g.Dispose();
            label1.Text = Volprocent.ToString() + "%";
            label2.Text = VolByte.ToString();
        }
        private void volumeControl255_MouseMove(object sender, MouseEventArgs e)
		{
			// Only left-button drags change the value, and the setter clamps the DPI-neutral X, so
			// dragging past either end pins the value at 0 or 100.
			if (e.Button == MouseButtons.Left) Volprocent = GeneralHelper.GetInstance.GetDPINeutralVal(e.X); 
		}

		private void volumeControl255_MouseClick(object sender, MouseEventArgs e)
		{
            // A click with any button jumps straight to the pointer's position.
            Volprocent = GeneralHelper.GetInstance.GetDPINeutralVal(e.X);
		}
	}
}
