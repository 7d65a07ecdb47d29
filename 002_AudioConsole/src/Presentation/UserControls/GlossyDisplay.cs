/*
 * Draws a black, optionally round-cornered display panel that shows a main value string with a
 * unit, plus optional small captions and a warning icon. Property setters store text and flags in
 * fields, and most of them call Refresh so the panel repaints at once. OnPaint reads those fields
 * and picks a layout by DisplayMode: mode 0 draws the main text, mode 1 adds two small counts at
 * the bottom in lime and red, and mode 2 draws framed small text. The Load handler computes the
 * horizontal offset TextPostLeft and swaps in the fonts, so the drawing positions depend on the
 * Width the control has at load time. EnabledChanged switches the foreground between white and
 * dark gray.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Quadetor.Common;
namespace AudioConsole.Presentation.UserControls
{
    public partial class GlossyDisplay : System.Windows.Forms.UserControl
    {
        SizeF _TextSize;
        int _DisplayMode;
        /// <summary>
        /// The setter clamps the value to 0..2, so 5 becomes 2 and -1 becomes 0. It does not
        /// repaint; the new mode shows on the next paint.
        /// </summary>
        public int DisplayMode
        {
            get { return _DisplayMode; }

            set
            {
                _DisplayMode = value;
                if (_DisplayMode < 0) _DisplayMode = 0;
                if (_DisplayMode > 2)
                {
                    _DisplayMode = 2;
                }
            }
        }

        /// <summary>
        /// Scratch positions that OnPaint recomputes for each string before drawing it; they carry
        /// no meaning between paints.
        /// </summary>
        float _text_x_pos = 0.0F;
        float _text_y_pos = 0.0F;
        /// <summary>
        /// These Arial defaults are replaced in GlossyDisplay_Load before the first paint.
        /// </summary>
        Font _myFont = new Font("Arial", 20.15F, System.Drawing.FontStyle.Bold);
        Font _myUnitFont = new Font("Arial", 10.15F, System.Drawing.FontStyle.Bold);
        Font _SmallFont = new Font("Arial", 8.75F, System.Drawing.FontStyle.Regular);
        Font _VerrySmallFont = new Font("Arial", 7F, System.Drawing.FontStyle.Regular);
        bool _UseRoundedCorners = true;
        /// <summary>
        /// Cleared after the region is first built in OnPaint, so the region is created at most
        /// once.
        /// </summary>
        private bool CallRoundedCornersOnlyOnce = true;
        private bool NewGuiLook = true;
        /// <summary>
        /// A one-pixel bitmap filled with the background color; OnPaint stamps it onto two spots
        /// along the top edge.
        /// </summary>
        private Bitmap SinglePixel = new Bitmap(GeneralHelper.GetInstance.GetDPICorrectedVal(1), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
        /// <summary>
        /// Left edge of the value block, computed once in GlossyDisplay_Load. The warning icon,
        /// unit and highlight text are all placed relative to it.
        /// </summary>
        private int TextPostLeft = 0;
        /// <summary>
        /// Read and written only through PenColor and NormalStyle.
        /// </summary>
        Pen p = new Pen(Color.Aqua);
        [Category("Appearance"), Description("The text associated with the control")]
        string _BtnText = "Gloss";
        string _UnitText = "";
        /// <summary>
        /// Placeholder counts shown in mode 1 until Text_RightAnswer and Text_WrongAnswer are set.
        /// </summary>
        string _Text_RightNumberOfWords = "66";
        string _Text_WrongNumberOfWords = "88";
        /// <summary>
        /// An empty string means OnPaint skips this caption; the same holds for _Text_Top_SMALL.
        /// </summary>
        string _Text_HL_SPL = "";
        string _Text_Top_SMALL = "";
        Color _Text_Top_Samll_Color = System.Drawing.Color.Orange;
        bool _ShowWarning = false;
        public GlossyDisplay()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the pixel takes the designer's Black background.
            SinglePixel.SetPixel(0, 0, base.BackColor);
        }
        public bool ShowWarning
        {
            get
            {
                return _ShowWarning;
            }
            set
            {
                _ShowWarning = value;
                // Refresh repaints synchronously, so the icon appears or disappears before the
                // setter returns.
                this.Refresh();
            }
        }
        public PictureBox IntervalTimerIcon
        {
            get
            {
                return TimerIcon;
            }
            // The setter only replaces the field reference; the PictureBox the designer added to
            // Controls stays in place.
            set
            {
                TimerIcon = value;
            }
        }
        public Color PenColor
        {
            get
            {
                return p.Color;
            }
            set
            {
                p.Color = value;
            }
        }
        public Color Text_Top_Samll_Color
        {
            get
            {
                return _Text_Top_Samll_Color;
            }
            set
            {
                _Text_Top_Samll_Color = value;
            }
        }
        /// <summary>
        /// This setter and the one for Text_Top_Samll_Color do not repaint; the change shows on the
        /// next paint caused elsewhere.
        /// </summary>
        public string Text_Top_SMALL
        {
            get
            {
                return _Text_Top_SMALL;
            }
            set
            {
                _Text_Top_SMALL = value;
            }
        }
        public string Text_HL_SPL
        {
            get
            {
                return _Text_HL_SPL;
            }
            set
            {
                _Text_HL_SPL = value;
                this.Refresh();
            }
        }
        public bool UseRoundedCorners
        {
            get
            {
                return _UseRoundedCorners;
            }
            set
            {
                _UseRoundedCorners = value;
            }
        }
        public string TextString
        {
            get
            {
                return _BtnText;
            }
            set
            {
                _BtnText = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// No Refresh here, so set the unit before TextString if both change, and the TextString
        /// repaint will draw both.
        /// </summary>
        public string TextString_Unit
        {
            get
            {
                return _UnitText;
            }
            set
            {
                _UnitText = value;
            }
        }
        public string Text_WrongAnswer
        {
            get
            {
                return _Text_WrongNumberOfWords;
            }
            set
            {
                _Text_WrongNumberOfWords = value;
                this.Refresh();
            }
        }
        public string Text_RightAnswer
        {
            get
            {
                return _Text_RightNumberOfWords;
            }
            set
            {
                _Text_RightNumberOfWords = value;
                this.Refresh();
            }
        }
        public Font FontGlossy
        {
            get
            {
                return _myFont;
            }
            set
            {
                _myFont = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// Forwards to the base property; GlossyDisplay_EnabledChanged writes it to grey out the
        /// text.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }
        #region Private Methods
        /// <summary>
        /// Invalidate queues a repaint instead of painting at once as the setters' Refresh calls
        /// do.
        /// </summary>
        protected void NormalStyle()
        {
            p.Color = Color.Aqua;
            this.BackColor = Color.Black;
            this.Invalidate();
        }
        #endregion
        PictureBox TimerIcon;

        /// <summary>
        /// Returns a GDI region handle that OnPaint wraps with Region.FromHrgn on Windows.
        /// </summary>
        [DllImport("Gdi32.dll")]
        static extern IntPtr CreateRoundRectRgn(
            int leftRect, // x-coordinate of upper-left corner
            int topRect, // y-coordinate of upper-left corner
            int rightRect, // x-coordinate of lower-right corner
            int bottomRect, // y-coordinate of lower-right corner
            int wEllipse, // width of ellipse
            int hEllipse // height of ellipse
        );
        /// <summary>
        /// Paints the layers in order: region, warning icon, the text for the current mode, the
        /// old-look highlight, corner pixels, highlight caption, and top caption. Later layers draw
        /// over earlier ones. Any exception is shown in a message box, and the rest of that paint
        /// is skipped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Refilled on every paint so that a BackColor change, as in NormalStyle, also
                // reaches the corner pixels.
                SinglePixel.SetPixel(0, 0, base.BackColor);
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                if (_UseRoundedCorners && CallRoundedCornersOnlyOnce)
                {
                    // The region is built only on the first paint with rounded corners on, so
                    // later size changes or turning UseRoundedCorners off keep the first shape.
                    // Width and height get one extra pixel because CreateRoundRectRgn leaves out
                    // the right and bottom edges; the 5 by 5 ellipse rounds the corners.
                    // Where there is no gdi32 (Mono on Linux) the same rounded rectangle is a GDI+ path.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        this.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(1), this.Height + GeneralHelper.GetInstance.GetDPICorrectedVal(1), GeneralHelper.GetInstance.GetDPICorrectedVal(5), GeneralHelper.GetInstance.GetDPICorrectedVal(5)));
                    else
                        this.Region = CustomPbar.GlossyButton.RoundRectRegion(this.Width, this.Height, GeneralHelper.GetInstance.GetDPICorrectedVal(5));
                    CallRoundedCornersOnlyOnce = false;
                }

                // A vertical gradient of light gray that fades from alpha 150 to 20; it is filled
                // only when NewGuiLook is false.
                LinearGradientBrush HighlightBrush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(5)), Color.FromArgb(150, System.Drawing.Color.LightGray), Color.FromArgb(20, System.Drawing.Color.LightGray), LinearGradientMode.Vertical);

                // Drawn before the text, so any text reaching this spot is painted over the icon.
                // Its 23 by 20 box starts 66 to the right of TextPostLeft.
                if (_ShowWarning) e.Graphics.DrawImage(Properties.Resources.cautionOrange, TextPostLeft + GeneralHelper.GetInstance.GetDPICorrectedVal(66), GeneralHelper.GetInstance.GetDPICorrectedVal(4),GeneralHelper.GetInstance.GetDPICorrectedVal(23), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                // Modes 0 and 1 share the main-value drawing; mode 1 only adds the counts below.
                if (DisplayMode == 0 || DisplayMode == 1)
                {
                    if (NewGuiLook)
                    {
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Near;
                        // Far alignment right-aligns the value in a 72-wide box, so its right edge
                        // stays near TextPostLeft + 72 whatever the digit count. The negative top
                        // pulls the large font's line spacing up to the top edge.
                        Rectangle rect = new Rectangle(TextPostLeft, GeneralHelper.GetInstance.GetDPICorrectedVal(-6), GeneralHelper.GetInstance.GetDPICorrectedVal(72), GeneralHelper.GetInstance.GetDPICorrectedVal(45));
                        _TextSize = e.Graphics.MeasureString(_BtnText, _myFont);
                        _text_x_pos = (this.Width / 2 - _TextSize.Width / 2.0F);
                        _text_y_pos = (this.Height / 2 - _TextSize.Height / 2.0F) - GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                        e.Graphics.DrawString(_BtnText, _myFont, new SolidBrush(base.ForeColor), rect, format);

                        StringFormat format2 = new StringFormat();
                        format2.Alignment = StringAlignment.Near;
                        format2.LineAlignment = StringAlignment.Near;
                        // The unit box starts at TextPostLeft + 66, just under the warning-icon
                        // and highlight-caption spot at the same x.
                        Rectangle rect2 = new Rectangle(TextPostLeft + GeneralHelper.GetInstance.GetDPICorrectedVal(66), GeneralHelper.GetInstance.GetDPICorrectedVal(23),GeneralHelper.GetInstance.GetDPICorrectedVal(18), GeneralHelper.GetInstance.GetDPICorrectedVal(25));

                        e.Graphics.DrawString(_UnitText, _myUnitFont, new SolidBrush(base.ForeColor), rect2, format2);
                    }
                    else
                    {
                        _TextSize = e.Graphics.MeasureString(_BtnText, _myFont);
                        _text_x_pos = (this.Width / 2 - _TextSize.Width / 2.0F);
                        _text_y_pos = (this.Height / 2 - _TextSize.Height / 2.0F) - GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                        e.Graphics.DrawString(_BtnText, _myFont, new SolidBrush(base.ForeColor), _text_x_pos, _text_y_pos);
                    }
                    
                    
                }
                if (DisplayMode == 1)
                {
                    //Draw Small labels
                    int X1 = (int)(this.Width / 2 - e.Graphics.MeasureString(Text_RightAnswer, _SmallFont).Width) / 2;
                    e.Graphics.DrawString(Text_RightAnswer, _SmallFont, Brushes.Lime, X1, this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(20));

                    // The same centering for the right half, shifted by Width / 2: (92 - 14) / 2 +
                    // 92 gives x 131. Both counts sit 20 above the bottom, at y 52 for a height of
                    // 72.
                    int X2 = (int)((this.Width / 2 - e.Graphics.MeasureString(Text_WrongAnswer, _SmallFont).Width) / 2F) + (this.Width / 2);
                    e.Graphics.DrawString(Text_WrongAnswer, _SmallFont, Brushes.Red, X2, this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                }

                // Mode 2 frames the rectangle with a 2-pixel purple pen and centers the main text
                // in the small font inside it, leaving 10 pixels of height below.
                if(DisplayMode == 2)
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    Rectangle rect = new Rectangle(0, 1, this.Width, this.Height-10);

                    e.Graphics.DrawRectangle(new Pen(Brushes.Purple, 2), rect);
                    
                    e.Graphics.DrawString(_BtnText, this._SmallFont, new SolidBrush(base.ForeColor), rect, format);
                }
               
                // Anti-aliasing is turned off so the highlight fill and the single corner pixels
                // land on exact pixels.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                if (!NewGuiLook)
                {
                    e.Graphics.FillRectangle(HighlightBrush, GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(2), this.Width-GeneralHelper.GetInstance.GetDPICorrectedVal(6), (this.Height / 2)-GeneralHelper.GetInstance.GetDPICorrectedVal(5));
                }

                // Writes the background color at (2,2) and (Width-5,2), clearing whatever was
                // drawn there.
                e.Graphics.DrawImageUnscaled(SinglePixel, GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                e.Graphics.DrawImageUnscaled(SinglePixel, this.Width- GeneralHelper.GetInstance.GetDPICorrectedVal(5), GeneralHelper.GetInstance.GetDPICorrectedVal(2));

                //Draw HL Small named text
                if (_Text_HL_SPL != "")
                {
                    // In mode 2 the caption sits 10 left of center and 8 below mid-height. In the
                    // new look it goes in a 25 by 25 box at TextPostLeft + 66, y 5, the column the
                    // warning icon and unit also use.
                    _TextSize = e.Graphics.MeasureString(_Text_HL_SPL, _SmallFont);
                    _text_x_pos = (this.Width / 2 - _TextSize.Width / 2.0F);
                    if (DisplayMode == 2)
                    {
                        e.Graphics.DrawString(_Text_HL_SPL, _SmallFont, new SolidBrush(base.ForeColor), _text_x_pos - GeneralHelper.GetInstance.GetDPICorrectedVal(10), (this.Height / 2 + GeneralHelper.GetInstance.GetDPICorrectedVal(8)));
                    }
                    else
                    {
                        if (NewGuiLook)
                        {
                            StringFormat format = new StringFormat();
                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Near;
                            Rectangle rect = new Rectangle(TextPostLeft + GeneralHelper.GetInstance.GetDPICorrectedVal(66), GeneralHelper.GetInstance.GetDPICorrectedVal(5), GeneralHelper.GetInstance.GetDPICorrectedVal(25), GeneralHelper.GetInstance.GetDPICorrectedVal(25));
                            e.Graphics.DrawString(_Text_HL_SPL, _myUnitFont, new SolidBrush(base.ForeColor), rect, format);
                        }
                        else
                        {
                            e.Graphics.DrawString(_Text_HL_SPL, _SmallFont, new SolidBrush(base.ForeColor), _text_x_pos, (this.Height / 2 + GeneralHelper.GetInstance.GetDPICorrectedVal(8)));
                        }
                    }
                }
                //Dra top name //Current Input Name
                if(_Text_Top_SMALL != "")
                {
                    // In the new look this caption is drawn at the bottom left, x 3 and 18 above
                    // the bottom, in its own color. The old look centers it near the top at y 3.
                    _TextSize = e.Graphics.MeasureString(_Text_Top_SMALL, _VerrySmallFont);
                    _text_x_pos = (this.Width / 2 - _TextSize.Width / 2.0F);

                    if (NewGuiLook)
                    {
                        e.Graphics.DrawString(_Text_Top_SMALL, _VerrySmallFont, new SolidBrush(_Text_Top_Samll_Color), 3, this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(18));
                    }
                    else
                    {
                        e.Graphics.DrawString(_Text_Top_SMALL, _VerrySmallFont, new SolidBrush(_Text_Top_Samll_Color), _text_x_pos, GeneralHelper.GetInstance.GetDPICorrectedVal(3));
                    }
                }
                

                e.Dispose();
            }
            catch (Exception err)
            {
                // Shows only the exception message; the control stays on screen with whatever was
                // drawn before the failure.
                MessageBox.Show(err.Message);
            }

        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // Neither TextPostLeft nor the region is recomputed here, so a resize after load keeps
            // the earlier layout offset.
            base.OnSizeChanged(e);
        }

        private void GlossyDisplay_Load(object sender, EventArgs e)
        {
            // Centers an 87-wide block using integer division. For Width 185, and if 87 is
            // returned unchanged, (185 - 87) / 2 gives 49.
            TextPostLeft = (this.Width-GeneralHelper.GetInstance.GetDPICorrectedVal(87))/2;
            if (NewGuiLook)
            {
                // The new look takes its fonts from ATlib.SpecialFont. _SmallFont is replaced too,
                // so the mode 1 counts and mode 2 text use the regular 10 font.
                _myFont = ATlib.SpecialFont.GetInstance.Font_Oswald_Bold_28;
                _myUnitFont = ATlib.SpecialFont.GetInstance.Font_Oswald_regular_10;
                _SmallFont = ATlib.SpecialFont.GetInstance.Font_Oswald_regular_10;
            }
            else
            {
                _myFont = new Font("Arial", 20.15F, System.Drawing.FontStyle.Bold);
                _myUnitFont = new Font("Arial", 10.15F, System.Drawing.FontStyle.Bold);
            }
           
        }

        private void GlossyDisplay_EnabledChanged(object sender, EventArgs e)
        {
            // The base Enabled is read after the change, so the color matches the new state: white
            // when enabled, dark gray when disabled.
            if (base.Enabled)
            {
                ForeColor = System.Drawing.Color.White;
            }
            else
            {
                ForeColor = System.Drawing.Color.DarkGray;
            }
        }
    }
}
