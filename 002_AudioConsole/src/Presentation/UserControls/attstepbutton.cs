/*
 * A small black owner-drawn button that shows an attenuator step size in dB next to a white
 * staircase glyph. Each click cycles the value 5→1→2→5, or 5→1→2→3→5 while the main form's
 * right-hand tab control shows the dual-speech tab. Every assignment to AttStepValue raises
 * StepValueChanged and repaints at once. Four flags add one-pixel dark edges along the chosen
 * sides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.Presentation.Forms;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public class attStepButton : UserControl
    {

        /// <summary>
        /// The border setters do not repaint, so a change appears on the next paint.
        /// </summary>
        public bool Border_Left
        {
            set
            {
                _Border_Left = value;
            }
            get
            {
                return _Border_Left;
            }
        }


        public bool Border_Right
        {
            set
            {
                _Border_Right = value;
            }
            get
            {
                return _Border_Right;
            }
        }


        public bool Border_Top
        {
            set
            {
                _Border_Top = value;
            }
            get
            {
                return _Border_Top;
            }
        }


        public bool Border_Bottom
        {
            set
            {
                _Border_Bottom = value;
            }
            get
            {
                return _Border_Bottom;
            }
        }


        /// <summary>
        /// The event fires on every set, even when the value is unchanged, and Refresh then
        /// repaints synchronously. Any int is accepted, but the click cycle only handles 1, 2, 3
        /// and 5, so any other value stops the cycling.
        /// </summary>
        public int AttStepValue
        {
            set
            {
                _AttStepValue = value;
                if (StepValueChangedEvent != null)
                    StepValueChangedEvent(this, EventArgs.Empty);
                this.Refresh();
            }
            get
            {
                return _AttStepValue;
            }
        }

        /// <summary>
        /// Explicit add and remove accessors backed by the private delegate field below.
        /// </summary>
        public event EventHandler StepValueChanged
        {
            add
            {
                StepValueChangedEvent += value;
            }
            remove
            {
                StepValueChangedEvent -= value;
            }
        }
        private EventHandler StepValueChangedEvent;

        /// <summary>
        /// Defaults to 5, so the first click moves to 1.
        /// </summary>
        private int _AttStepValue = 5;
        private bool _Border_Left = false;
        private bool _Border_Right = false;
        private bool _Border_Top = false;
        private bool _Border_Bottom = false;
        private System.ComponentModel.IContainer components = null;

        public attStepButton()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);

            Pen blackPen = new Pen(Brushes.White, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            SolidBrush sb = new SolidBrush(Color.White);

            int verticalOffset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
            // Centres an 18-unit-wide glyph area; for example, with a width of 74 and a corrected
            // value of 18, the offset is (74-18)/2 = 28.
            int horizontalOffset = (this.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(18)) / 2;
            try
            {

                Pen p = new Pen(Color.FromArgb(38, 38, 38), GeneralHelper.GetInstance.GetDPICorrectedVal(1));

                // Right and bottom edges are drawn one corrected pixel in from the client size so
                // they stay visible.
                if (_Border_Left)
                    e.Graphics.DrawLine(p, 0, 0, 0, this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                if (_Border_Right)
                    e.Graphics.DrawLine(p, this.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(1), 0, this.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(1), this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                if (_Border_Top)
                    e.Graphics.DrawLine(p, 0, 0, this.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(1), 0);
                if (_Border_Bottom)
                    e.Graphics.DrawLine(p, 0, this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(1), this.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(1), this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(1));


                //white steps
                e.Graphics.DrawLine(blackPen, horizontalOffset - GeneralHelper.GetInstance.GetDPICorrectedVal(2), verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(6), horizontalOffset - GeneralHelper.GetInstance.GetDPICorrectedVal(2), verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(4));
                // The five segments alternate vertical and horizontal, climbing 2 units right and
                // 2 up per step from (h-2, v+6) to (h+2, v).
                e.Graphics.DrawLine(blackPen, horizontalOffset - GeneralHelper.GetInstance.GetDPICorrectedVal(2), verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(4), horizontalOffset, verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(4));
                e.Graphics.DrawLine(blackPen, horizontalOffset, verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(4), horizontalOffset, verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                e.Graphics.DrawLine(blackPen, horizontalOffset, verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(2), horizontalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(2), verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                e.Graphics.DrawLine(blackPen, horizontalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(2), verticalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(2), horizontalOffset + GeneralHelper.GetInstance.GetDPICorrectedVal(2), verticalOffset);

                // The label is drawn at a fixed left position of 12, independent of the glyph
                // centring, for example "5dB".
                e.Graphics.DrawString(AttStepValue.ToString() + "dB", new Font("Arial", 7f), sb, GeneralHelper.GetInstance.GetDPICorrectedVal(12), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            }
            catch (Exception ex)
            {
                // Drawing errors are reported in a message box rather than propagated out of
                // OnPaint.
                MessageBox.Show(ex.Message);
            }

        }

        private void attStepButton_Click(object sender, EventArgs e)
        {

            switch (AttStepValue)
            {
                case 1: AttStepValue = 2; break;
                case 2:
                    // Step 3 appears in the cycle only when the MainForm singleton's right control
                    // has its dual-speech tab selected.
                    if (AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.SelectedTab == AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabDualSpeech) AttStepValue = 3;
                    else AttStepValue = 5; break;
                case 3: AttStepValue = 5; break;
                case 5: AttStepValue = 1; break;
            }

        }

        private void attStepButton_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a black 74×33 surface and wires the Click handler that drives the step cycle.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // attStepButton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Name = "attStepButton";
            this.Size = new Size(74, 33);
            this.Load += new EventHandler(attStepButton_Load);
            this.Click += new EventHandler(attStepButton_Click);
            this.ResumeLayout(false);
        }
    }
}
