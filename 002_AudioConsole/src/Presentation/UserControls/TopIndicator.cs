/*
 * Shows a one-row header with two ear panels side by side, a swap button between them, and four
 * coloured badges that light up for tone and patient response. Resize splits the width into two
 * equal halves and calls PlacerIndikatore to place the badges. SwapLeftRight swaps which ear each
 * half shows and moves the badges with it. Toneindicator and ResponseIndicator show or hide badges
 * by Binaural and LeftRightIndex. Clicking the button only raises OnSwapLeftRight, so the owner
 * must set SwapLeftRight itself. SetLanguage reloads the texts and repaints the badges, and it
 * should run after the boxes have their final size.
 */
using System.Windows.Forms;
using System;
using AudioConsole.Properties;
using System.Drawing;
using System.Drawing.Drawing2D;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public partial class TopIndicator : UserControl
    {
        public TopIndicator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only by the Toneindicator setter, so changing it has no effect until Toneindicator
        /// is set again.
        /// </summary>
        private bool _binaural;
        private string _TextRight = "Right";
        private string _TextLeft = "Leftt";
        private string _TextTone = "Tone";
        private string _TextPatientResponse = "Response";
        /// <summary>
        /// Ear that is tested: 1 drives pictureBox1/pictureBox2, and any other value drives
        /// pictureBox3/pictureBox4.
        /// </summary>
        private int _LeftRightIndex = 0;
        
        public bool Binaural
        {
            set { _binaural = value; }
            get { return _binaural; }
        }

        /// <summary>
        /// Reapplies SwapLeftRight so the two panels pick up the new Left/Right text without
        /// changing the current swap state. Badges 1 and 4 are green Response badges and badges 2
        /// and 3 are yellow Tone badges.
        /// </summary>
        public void SetLanguage()
        {
            _TextRight = BusinessLogic.LanguageManager.GetInstance.GetItem(305);
            _TextLeft = BusinessLogic.LanguageManager.GetInstance.GetItem(304);
            _TextPatientResponse = BusinessLogic.LanguageManager.GetInstance.GetItem(316);
            _TextTone = BusinessLogic.LanguageManager.GetInstance.GetItem(302);
            SwapLeftRight = _swapLeftRight;
            DrawGradiantIndicator(ref pictureBox1, Color.FromArgb(0, 255, 0), Color.DarkGreen, _TextPatientResponse, Color.Black);
            DrawGradiantIndicator(ref pictureBox2, Color.FromArgb(255, 255, 125), Color.Olive, _TextTone, Color.Black);
            DrawGradiantIndicator(ref pictureBox3, Color.FromArgb(255, 255, 125), Color.Olive, _TextTone, Color.Black);
            DrawGradiantIndicator(ref pictureBox4, Color.FromArgb(0, 255, 0), Color.DarkGreen, _TextPatientResponse, Color.Black);
        }

        // Methods
        private void DrawGradiantIndicator(ref PictureBox pictureBox, Color color1, Color color2, string TxtString, Color FontColor)
        {
            Bitmap b_output = new Bitmap(pictureBox.Width, pictureBox.Height);
            Graphics graphics = Graphics.FromImage(b_output);
            new LinearGradientBrush(new Rectangle(0, 0, pictureBox.Width, pictureBox.Height), color1, color2, LinearGradientMode.Vertical);
            graphics.FillRectangle(new SolidBrush(color1), 0, 0, pictureBox.Width, pictureBox.Height);

            if (TxtString != "")
            {
                Font TextFont = ATlib.SpecialFont.GetInstance.Font_Oswald_regular_10;
                SizeF size = graphics.MeasureString(TxtString, TextFont);
                SolidBrush brush = new SolidBrush(FontColor);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                Rectangle rect = new Rectangle(0, 0, pictureBox.Width, pictureBox.Height);
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                graphics.DrawString(TxtString, TextFont, brush, rect, format);
            }

            try
            {
                 pictureBox.Image = b_output;                
            }
            catch (Exception ex)
            {
            }
            graphics.Dispose();
        }

        private delegate void VisiblePictureBoxDelegate(PictureBox _picbox);
        /// <summary>
        /// If called off the UI thread, Invoke runs this same method on the control's thread and
        /// waits for it, so the second pass takes the else branch. The three Safe* helpers all use
        /// this pattern, so the indicator setters can be called from worker threads.
        /// </summary>
        private void SafeCallPictureBoxVisibleTrue(PictureBox _picbox)
        {
            if (_picbox.InvokeRequired) {
                _picbox.Invoke(new VisiblePictureBoxDelegate(SafeCallPictureBoxVisibleTrue),
                    new object[] { _picbox });
            } else {
                _picbox.Visible = true;
            }
        }
        private void SafeCallPictureBoxVisibleFalse(PictureBox _picbox)
        {
            if (_picbox.InvokeRequired) {
                _picbox.Invoke(new VisiblePictureBoxDelegate(SafeCallPictureBoxVisibleFalse),
                    new object[] { _picbox });
            } else {
                _picbox.Visible = false;
            }
        }

        private delegate void RefreshPictureBoxDelegate(UserControl _picbox);
        private void SafeCallUserControlRefresh(UserControl _picbox)
        {
            if (_picbox.InvokeRequired) {
                _picbox.Invoke(new RefreshPictureBoxDelegate(SafeCallUserControlRefresh),
                    new object[] { _picbox });
            } else {
                _picbox.Refresh();
            }
        }

        /// <summary>
        /// Sets the button height in DPI-corrected units to match the 22-pixel design height.
        /// </summary>
        private void TopIndicator_Load(object sender, EventArgs e)
        {
            button1.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(22);
        }

        private void TopIndicator_Resize(object sender, EventArgs e)
        {
           // Makes the swap icon again at DPI-corrected size each time the control is resized.
           Size VectorSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(39), GeneralHelper.GetInstance.GetDPICorrectedVal(16));
           button1.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_swap_LR, VectorSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            lrB_TOP1.Top = 0;
            lrB_TOP2.Top = 0;
            // Integer halves: at width 669 each panel is 334 wide and the second starts at 334,
            // which leaves the last pixel column empty.
            lrB_TOP1.Width = this.Width / 2;
            lrB_TOP2.Width = this.Width / 2;
            lrB_TOP1.Left = 0;
            lrB_TOP2.Left = lrB_TOP1.Width;
            lrB_TOP1.Height = this.Height;
            lrB_TOP2.Height = this.Height;
            SafeCallUserControlRefresh(lrB_TOP1);
            SafeCallUserControlRefresh(lrB_TOP2);

            // The button sits 5 DPI-corrected pixels left of the centre, across the seam between
            // the panels. It and the badges were added to Controls before the panels, so they draw
            // in front of them.
            button1.Left = (this.Width / 2) - (GeneralHelper.GetInstance.GetDPICorrectedVal(5));

            pictureBox1.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(110);
            pictureBox1.Height = this.Height;

            pictureBox2.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(110);
            pictureBox2.Height = this.Height;

            pictureBox3.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(110);
            pictureBox3.Height = this.Height;

            pictureBox4.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(110);
            pictureBox4.Height = this.Height;

            // The badge positions depend on the panel widths set just above, so this call must
            // come after them.
            PlacerIndikatore();            
        }

        /// <summary>
        /// Centres one pair of badges in each half. Badges 1 and 2 always go in the half whose
        /// panel has EarIndex 1, and badges 3 and 4 in the EarIndex 0 half. Example with 110-wide
        /// boxes and 334-wide halves: the left pair starts at (334-220)/2 = 57 and the right pair
        /// at 57+334 = 391.
        /// </summary>
        private void PlacerIndikatore()
        {
            pictureBox1.Top = 0;

            pictureBox2.Top = 0;

            pictureBox3.Top = 0;

            pictureBox4.Top = 0;

            if (_swapLeftRight)
            {
                pictureBox1.Left = ((lrB_TOP1.Width - (pictureBox1.Width + pictureBox2.Width) )/ 2);
                pictureBox3.Left = ((lrB_TOP2.Width - (pictureBox3.Width + pictureBox4.Width )) / 2) + lrB_TOP1.Width;
            }
            else
            {
                // All four boxes get the same width in Resize, so summing pictureBox1 and
                // pictureBox2 here gives the same offset as summing pictureBox3 and pictureBox4.
                pictureBox3.Left = ((lrB_TOP1.Width - (pictureBox1.Width + pictureBox2.Width)) / 2);
                pictureBox1.Left = ((lrB_TOP2.Width - (pictureBox3.Width + pictureBox4.Width)) / 2) + lrB_TOP1.Width;
            }

            // The second badge of each pair follows the first with a 1-pixel DPI-corrected gap.
            pictureBox2.Left = pictureBox1.Left + pictureBox1.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(1);
            pictureBox4.Left = pictureBox3.Left + pictureBox3.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(1);


        }

        public bool Toneindicator
        {
            get
            {
                return _Toneindicator;
            }
            set
            {
                _Toneindicator = value;

                // Binaural shows both tone badges together. Otherwise only the badge of the ear
                // given by LeftRightIndex is shown, and the other one is hidden.
                if (Binaural)
                {
                    if (_Toneindicator)
                    {
                        SafeCallPictureBoxVisibleTrue(pictureBox2);
                        SafeCallPictureBoxVisibleTrue(pictureBox3);
                    }
                    else
                    {
                        SafeCallPictureBoxVisibleFalse(pictureBox2);
                        SafeCallPictureBoxVisibleFalse(pictureBox3);
                    }
                }
                else
                {
                    // A LeftRightIndex other than 0 or 1 matches neither branch and leaves both
                    // tone badges as they were.
                    if (_LeftRightIndex == 1)
                    {
                        if (_Toneindicator)
                        {
                            SafeCallPictureBoxVisibleTrue(pictureBox2);
                            SafeCallPictureBoxVisibleFalse(pictureBox3);
                        }
                        else
                        {
                            SafeCallPictureBoxVisibleFalse(pictureBox2);
                            SafeCallPictureBoxVisibleFalse(pictureBox3);
                        }
                    }

                    if (_LeftRightIndex == 0)
                    {
                        if (_Toneindicator)
                        {
                            SafeCallPictureBoxVisibleTrue(pictureBox3);
                            SafeCallPictureBoxVisibleFalse(pictureBox2);
                        }
                        else
                        {
                            SafeCallPictureBoxVisibleFalse(pictureBox3);
                            SafeCallPictureBoxVisibleFalse(pictureBox2);
                        }
                    }
                }
            }
        }

        private bool _Toneindicator;
        
        public bool ShowSwapButton
        {
            get
            {
                return _ShowSwapButton;
            }
            set
            {
                _ShowSwapButton = value;
                // The stored value is kept either way, but the button is shown only when the dual
                // audiogram layout is on.
                if (BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram) button1.Visible = _ShowSwapButton;
                else
                    button1.Visible = false;
            }
        }

        private bool _ShowSwapButton;

        public bool ResponseIndicator
        {
            get
            {
                return _ResponseIndicator;
            }
            set
            {
                // Turning the indicator on shows only the selected ear's badge and does not hide
                // the other one. Turning it off hides both. Binaural is not checked here.
                _ResponseIndicator = value;

                if (_LeftRightIndex == 1)
                {
                    if (_ResponseIndicator)
                    {
                        SafeCallPictureBoxVisibleTrue(pictureBox1);
                    }
                    else
                    {
                        SafeCallPictureBoxVisibleFalse(pictureBox1);
                        SafeCallPictureBoxVisibleFalse(pictureBox4);
                    }
                }
                else
                {
                    if (_ResponseIndicator)
                    {
                        SafeCallPictureBoxVisibleTrue(pictureBox4);
                    }
                    else
                    {
                        SafeCallPictureBoxVisibleFalse(pictureBox4);
                        SafeCallPictureBoxVisibleFalse(pictureBox1);
                    }
                }
            }
        }

        private bool _ResponseIndicator;

        public int LeftRightIndex
        {
            get
            {
                return _LeftRightIndex;
            }
            // Only stores the value. Badge visibility changes the next time Toneindicator or
            // ResponseIndicator is set.
            set
            {
                _LeftRightIndex = value;
            }
        }

        /// <summary>
        /// Does not change SwapLeftRight; a subscriber has to do that.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (OnSwapLeftRight != null) OnSwapLeftRight(this, new EventArgs());
        }

        public event EventHandler OnSwapLeftRight;

        /// <summary>
        /// False puts ear 0 with the Left text in the left half. True puts ear 1 with the Right
        /// text there. The panels are repainted and the badges moved so each pair stays with its
        /// ear.
        /// </summary>
        public bool SwapLeftRight
        {
            get
            {
                return _swapLeftRight;
            }
            set
            {
                _swapLeftRight = value;
                if (!_swapLeftRight)
                {
                    lrB_TOP1.EarIndex = 0;
                    lrB_TOP2.EarIndex = 1;

                    lrB_TOP1.TextString = _TextLeft;
                    lrB_TOP2.TextString = _TextRight;
                    SafeCallUserControlRefresh(lrB_TOP1);
                    SafeCallUserControlRefresh(lrB_TOP2);
                }
                else
                {
                    lrB_TOP1.EarIndex = 1;
                    lrB_TOP2.EarIndex = 0;

                    lrB_TOP1.TextString = _TextRight;
                    lrB_TOP2.TextString = _TextLeft;
                    SafeCallUserControlRefresh(lrB_TOP1);
                    SafeCallUserControlRefresh(lrB_TOP2);
                }

                PlacerIndikatore();
            }
        }

        private bool _swapLeftRight = false;
    }
}
