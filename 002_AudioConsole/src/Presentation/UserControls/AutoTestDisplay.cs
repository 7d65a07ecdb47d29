/*
 * Draws a one-row status strip for an automatic test: the current frequency with an "Hz" label,
 * the level with a "dB" label, a colored ear box for left or right, and optional tone and response
 * markers. Each public setter stores its value and calls Refresh, so the strip repaints as soon as
 * anything changes. The fonts are taken in the Load handler. OnPaint lays out every box left to
 * right from DPI-corrected sizes and then resets the control's width to fit them.
 */
using ATlib;

using AudioConsole.BusinessLogic;
using AudioConsole.Properties;

using Quadetor.Common;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class AutoTestDisplay : UserControl
    {
        private Font F1;
        private Font F2;
        private Font F3;

        /// <summary>
        /// Static, so all instances share these colors and the brushes made from them.
        /// </summary>
        private static Color LeftEarColor = Color.FromArgb(192, 225, 255);
        private static Color RightEarColor = Color.FromArgb(255, 192,192);

        private static Brush LeftEarColor_Brush = new SolidBrush(LeftEarColor);
        private static Brush RightEarColor_Brush = new SolidBrush(RightEarColor);

        private bool _ToneIndicator;
        private bool _ResponseIndicator;
        private int _dBlevel = 20;
        private string _Frequency = "1.5k"; 
        private int _Ear_LR_index = 0;

        public AutoTestDisplay()
        {
            InitializeComponent();
        }
        public int dBlevel 
        { 
            get { return _dBlevel; }
            set 
            { 
                _dBlevel = value;
                Refresh();
            }
        }
        public string Frequency_str 
        { 
            get { return _Frequency; }
            set 
            { 
                _Frequency = value;
                Refresh();
            }
        }
        public bool ToneIndicator { get => _ToneIndicator; set { _ToneIndicator = value; Refresh(); } }
        /// <summary>
        /// 0 selects the left ear; every other value is drawn as the right ear.
        /// </summary>
        public int Ear_LR_index { get => _Ear_LR_index; set { _Ear_LR_index = value; Refresh(); } }
        public bool ResponseIndicator { get => _ResponseIndicator; set { _ResponseIndicator = value; Refresh(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Far/Far puts each number against the right and bottom edges of its box. sfRight
            // (Near/Far) puts the unit label at the left and bottom of its box, so number and unit
            // end up side by side.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            sf.LineAlignment = StringAlignment.Far;

            StringFormat sfRight = new StringFormat();
            sfRight.Alignment = StringAlignment.Near;
            sfRight.LineAlignment = StringAlignment.Far;

            int BoxWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(80);
            int BoxHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(34);

            int HzTextWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(30);
            int HzTextHeigth = GeneralHelper.GetInstance.GetDPICorrectedVal(30);

            int EarlrWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(43);
            int EarlrHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(30);

            Rectangle r1 = new Rectangle(0, 0, BoxWidth, BoxHeight);
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            e.Graphics.DrawString(_Frequency, F1, Brushes.White, r1, sf);

            // The unit box starts 5 corrected units before the number box ends, which pulls "Hz"
            // close to the digits. If the corrected values equal their inputs, r1 spans 0–80, r1a
            // starts at 75, r2 at 110 and r2a at 185.
            Rectangle r1a = new Rectangle(BoxWidth - GeneralHelper.GetInstance.GetDPICorrectedVal(5), 0, HzTextWidth, HzTextHeigth);
            e.Graphics.DrawString("Hz", F2, Brushes.White, r1a, sfRight);

            Rectangle r2 = new Rectangle(BoxWidth + HzTextWidth, 0, BoxWidth, BoxHeight);
            e.Graphics.DrawString(_dBlevel.ToString(), F1, Brushes.White, r2, sf);

            Rectangle r2a = new Rectangle(BoxWidth + HzTextWidth + BoxWidth - GeneralHelper.GetInstance.GetDPICorrectedVal(5), 0, HzTextWidth, HzTextHeigth);
            e.Graphics.DrawString("dB", F2, Brushes.White, r2a, sfRight);

            // The ear box follows the two number/unit pairs and starts at 80+30+80+30 = 220 with
            // uncorrected sizes. The icon is shrunk by 4 units so that, with its offset, it fits
            // inside the box.
            Rectangle r3 = new Rectangle(BoxWidth +HzTextWidth + BoxWidth + HzTextWidth, 0, EarlrWidth, EarlrHeight);
            Size r3Size = new Size(r3.Size.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(4),r3.Size.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(4));

            if (_Ear_LR_index == 0)
            {
                e.Graphics.FillRectangle(LeftEarColor_Brush, r3);
                e.Graphics.DrawImage(GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Ear_Left, r3Size, true), r3.X + GeneralHelper.GetInstance.GetDPICorrectedVal(6), r3.Y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                // Writes the first character of language item 304 as the ear letter. The item must
                // be non-empty, or Substring throws.
                e.Graphics.DrawString(LanguageManager.GetInstance.GetItem(304).Substring(0, 1), F3, Brushes.Black, (float)(r3.X + GeneralHelper.GetInstance.GetDPICorrectedVal(24)), (float)0);
            }
            else
            {
                e.Graphics.FillRectangle(RightEarColor_Brush, r3);
                e.Graphics.DrawImage(GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Ear_Left, r3Size, true), r3.X + GeneralHelper.GetInstance.GetDPICorrectedVal(6), r3.Y + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                e.Graphics.DrawString(LanguageManager.GetInstance.GetItem(305).Substring(0, 1), F3, Brushes.Black, (float)(r3.X + GeneralHelper.GetInstance.GetDPICorrectedVal(24)), (float)0);
            }

            if (_ToneIndicator)
            {
                // Placed 1 unit after the ear box, at 264 with uncorrected sizes.
                Rectangle r4 = new Rectangle(BoxWidth + HzTextWidth + BoxWidth + HzTextWidth + EarlrWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(1), 0, HzTextWidth, HzTextHeigth);

                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255,255,125)), r4);
                e.Graphics.DrawImage(GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Speaker, r4.Size, true), r4.X, r4.Y);
            }
            if (_ResponseIndicator)
            {
                // Leaves room for the tone marker even when it is hidden, so the response marker
                // keeps a fixed position: 295 with uncorrected sizes.
                Rectangle r5 = new Rectangle(BoxWidth + HzTextWidth + BoxWidth + HzTextWidth + HzTextWidth + EarlrWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(2), 0, HzTextWidth, HzTextHeigth);

                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0,255,0)), r5);
                e.Graphics.DrawImage(GeneralHelper.GetInstance.ResizeImage(Resources.Quadetor_AXX_Response_Mainunit, r5.Size, true), r5.X, r5.Y);
            }

            // The width is recomputed on every paint from the summed sizes, 324 with uncorrected
            // sizes. It replaces the designer width of 981 with the laid-out width.
            this.Width = BoxWidth + HzTextWidth + BoxWidth + HzTextWidth + HzTextWidth + EarlrWidth + HzTextWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(1);

        }

        private void AutoTestDisplay_Load(object sender, EventArgs e)
        {
            // The fonts are assigned here and not in the constructor, so the drawing calls in
            // OnPaint use whatever was set when Load ran.
            F1 = SpecialFont.GetInstance.Font_Oswald_Bold_20;
            F2 = SpecialFont.GetInstance.Font_Oswald_regular_12;
            F3 = SpecialFont.GetInstance.Font_Oswald_Bold_14;
        }

        private void AutoTestDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            // Writes the width that OnPaint last set to the debug output.
            System.Diagnostics.Debug.WriteLine(this.Width.ToString());
        }
    }
}
