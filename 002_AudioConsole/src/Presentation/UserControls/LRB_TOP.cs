/*
 * Paints a header strip at most 22 pixels high. The background colour follows the ear index, a
 * caption sits on the left or right, and a lime marker block can be added. All drawing happens in
 * OnPaint from the private fields. The property setters only store values, so a caller that
 * changes them must invalidate or refresh the control itself. The EnabledChanged handler swaps the
 * caption brush between white and dark gray and repaints at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using AudioConsole.BusinessLogic;
using ATlib;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public class LRB_TOP : UserControl
    {
        #region DECLARATIONS
        /// <summary>
        /// Chooses which edge the caption is drawn against; the response marker goes to the
        /// opposite side.
        /// </summary>
        public enum TextAlign { Leftside, Rightside }

        private String _text = "";
        private TextAlign _TextLoaction = TextAlign.Leftside;
        private bool _PatientResponseIndicator = false;
        private bool _ToneIndicator = false;
        /// <summary>
        /// Defaults to 0, so a new control paints the blue fill until a caller sets another value.
        /// </summary>
        private int _EarIndex;
        private String _ResponseTxtStr = "Response";
        private String _ToneTxtStr = "Tone";
        private Brush ForeTextColor = Brushes.White;
        private IContainer components = null;
        #endregion

        #region CONSTRUCTOR
        public LRB_TOP()
        {
            InitializeComponent();
        }
        #endregion

        #region PROPERTIES
        public String ResponseTxtStr
        {
            get { return _ResponseTxtStr; }
            set { _ResponseTxtStr = value; }
        }

        public String ToneTxtStr
        {
            get { return _ToneTxtStr; }
            set { _ToneTxtStr = value; }
        }

        public bool PatientResponseIndicator
        {
            get { return _PatientResponseIndicator; }
            set { _PatientResponseIndicator = value; }
        }

        public bool ToneIndicator
        {
            get { return _ToneIndicator; }
            set { _ToneIndicator = value; }
        }

        public TextAlign TextLoaction
        {
            get { return _TextLoaction; }
            set { _TextLoaction = value; }
        }

        public int EarIndex
        {
            get { return _EarIndex; }
            set { _EarIndex = value; }
        }

        public String TextString
        {
            get { return _text; }
            set { _text = value; }
        }
        #endregion

        /// <summary>
        /// Draws three layers, each over the last: the ear fill, the caption, then the response
        /// marker. Base OnPaint is not called, so handlers of the Paint event are not raised from
        /// here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle cf = new Rectangle(0,0, this.Width , this.Height );

            SolidBrush pbR = new SolidBrush(Color.FromArgb(177, 0, 0));
            SolidBrush pbL = new SolidBrush(Color.FromArgb(0, 0, 170));
            SolidBrush pbB = new SolidBrush(UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor);
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush pbRespIndBrush = new SolidBrush(Color.Lime);
            Font f = SpecialFont.GetInstance.Font_Oswald_regular_11;

            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // Index 0 fills blue, 1 dark red, and 2 the binaural colour from user settings. Any
            // other value skips the fill and leaves the background as OnPaintBackground drew it.
            switch (EarIndex)
            {
                case 0: g.FillRectangle(pbL, cf); break;
                case 1: g.FillRectangle(pbR, cf); break;
                case 2: g.FillRectangle(pbB, cf); break;
            }

            if (_TextLoaction == TextAlign.Leftside)
                g.DrawString(_text, f, ForeTextColor, GeneralHelper.GetInstance.GetDPICorrectedVal(5), 0);

            // The caption is measured so that its right end sits the corrected 5-pixel margin in
            // from the control's right edge.
            if (_TextLoaction == TextAlign.Rightside)
            {
                SizeF txtSiz = new SizeF(); // toMeasure text
                txtSiz = g.MeasureString(_text, f);
                g.DrawString(_text, f, ForeTextColor, this.Width - (txtSiz.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(5)), 0);
            }

            // The marker's width comes from the measured response string, although that string
            // itself is not drawn.
            SizeF txtSizeB = new SizeF(); // to measure text
            txtSizeB = g.MeasureString(ResponseTxtStr, f);

            if (_PatientResponseIndicator)
            {
                int x;
                // Example, assuming GetDPICorrectedVal returns its input: a width of 177 and a
                // measured response width of 60.7 give x = 177 - (60 + 50) = 67 after truncation,
                // and the block is 68.7 wide. With the caption on the right, x is fixed at 50.
                if (_TextLoaction == TextAlign.Leftside)
                    x = this.Width - ((int)txtSizeB.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(50));
                else x = GeneralHelper.GetInstance.GetDPICorrectedVal(50);
                g.FillRectangle(pbRespIndBrush, x, 0, txtSizeB.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(8), this.Height);
            }
        }

        /// <summary>
        /// Refresh repaints at once, so the new caption colour shows without waiting for the next
        /// paint cycle.
        /// </summary>
        private void LRB_TOP_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.ForeTextColor = Brushes.White;
                this.Refresh();
            }
            else
            {
                this.ForeTextColor = Brushes.DarkGray;
                this.Refresh();
            }
        } 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// DoubleBuffered avoids flicker from the layered fills, and MaximumSize caps the strip at
        /// 22 pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(1024, 22);
            this.Name = "LRB_TOP";
            this.Size = new System.Drawing.Size(177, 22);
            this.EnabledChanged += new System.EventHandler(this.LRB_TOP_EnabledChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
