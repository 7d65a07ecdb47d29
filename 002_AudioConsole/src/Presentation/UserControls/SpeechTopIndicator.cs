/*
 * Shows a header strip made of two LRB_TOP halves labelled with the left and right side texts,
 * with a swap button centred on the boundary between them. SwapLeftRight decides which half
 * carries which ear index and label. PatientResponse uses that same swap state together with
 * LeftRightIndex to light the response indicator on exactly one half, or on neither. Clicking the
 * button only raises OnSwapLeftRight, so a subscriber has to set SwapLeftRight for the halves to
 * change. SetLanguage re-reads the side labels for the current swap state.
 */
using System;
using System.Windows.Forms;

using AudioConsole.Presentation.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public class SpeechTopIndicator : UserControl, Interfaces.IMultiLanguage
    {
        /// <summary>
        /// Raised by the swap button with empty EventArgs, so it says nothing about which state
        /// should follow.
        /// </summary>
        public event EventHandler OnSwapLeftRight;

        private LRB_TOP lrB_TOP1;
        private LRB_TOP lrB_TOP2;
        private Button button1;

        /// <summary>
        /// Lets a Refresh call be marshalled onto the thread that owns the given LRB_TOP.
        /// </summary>
        private delegate void Refresh_lrB_TOP_Delegate(LRB_TOP _LRB_TOP);

        /// <summary>
        /// From another thread, Invoke reruns this same method on the owning thread and waits for
        /// it; the early return keeps the refresh from running twice.
        /// </summary>
        private void SafeCall_lrB_TOP_Refresh(LRB_TOP _LRB_TOP)
        {
            //In der Regel entliegt der Usercontrol einem anderem Thread, daher muss beim einem schreibenden Zugriff also auch dem Refresh() und Visible immer ein Threadwechsel vollzogen werden.
            if (_LRB_TOP.InvokeRequired)
            {
                _LRB_TOP.Invoke(new Refresh_lrB_TOP_Delegate(SafeCall_lrB_TOP_Refresh), new object[] { _LRB_TOP });
                return;
            }
            else
            {
                _LRB_TOP.Refresh();
            }
        }

        /// <summary>
        /// False means lrB_TOP1 is the left side (EarIndex 0) and lrB_TOP2 the right;
        /// PatientResponse and SetLanguage both read it.
        /// </summary>
        private bool _swapLeftRight = false;
        private bool _PatientResponse = false;
        /// <summary>
        /// Assigning it does not repaint anything; it only takes effect at the next PatientResponse
        /// assignment.
        /// </summary>
        private int _LeftRightIndex = 0;

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SpeechTopIndicator()
        {
            InitializeComponent();
        }

        private void SpeechTopIndicator_Load(object sender, EventArgs e)
        {
            // Scales the button height for DPI from 22, the strip's designed height.
            button1.Height = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(22);
        }

        private void SpeechTopIndicator_Resize(object sender, EventArgs e)
        {
            // Each half gets the integer half of the width, so with an odd width such as 669 both
            // are 334 wide and the last pixel column stays uncovered.
            lrB_TOP1.Width = this.Width / 2;
            lrB_TOP2.Width = this.Width / 2;
            lrB_TOP1.Left = 0;
            lrB_TOP2.Left = lrB_TOP1.Width;
            lrB_TOP1.Refresh();
            lrB_TOP2.Refresh();

            button1.Top = 0;
            // Centres the button on the boundary and shifts it left by the DPI-corrected value of
            // 8; at width 669 with a 45-wide button this is 334 - 22 - that offset.
            button1.Left = lrB_TOP1.Width - button1.Width / 2 - Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(8);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The null check skips the raise when nothing is subscribed.
            if (OnSwapLeftRight != null)
                OnSwapLeftRight(this, new EventArgs());
        }

        /// <summary>
        /// Bereitgestellt ist hier 0 (links), bzw. 1 (rechts), wenn hiernach eine Zuordnung zur Seite vorgenommen werden soll
        /// </summary>
        public int LeftRightIndex
        {
            get { return _LeftRightIndex; }
            set { _LeftRightIndex = value; }
        }

        public bool PatientResponse
        {
            get { return _PatientResponse; }
            set
            {
                _PatientResponse = value;
                // When unswapped, index 1 lights lrB_TOP2; when swapped, index 0 lights lrB_TOP2.
                // Every other case, including indices other than 0 and 1, lights lrB_TOP1.
                // Example: swapped with index 1 means the right ear, which then sits in lrB_TOP1.
                if (_PatientResponse)
                {
                    if (!_swapLeftRight)
                    {
                        if (LeftRightIndex == 1)
                        {
                            lrB_TOP2.PatientResponseIndicator = true;
                            lrB_TOP1.PatientResponseIndicator = false;
                        }
                        else
                        {
                            lrB_TOP1.PatientResponseIndicator = true;
                            lrB_TOP2.PatientResponseIndicator = false;
                        }
                    }
                    else
                    {
                        if (LeftRightIndex == 0)
                        {
                            lrB_TOP2.PatientResponseIndicator = true;
                            lrB_TOP1.PatientResponseIndicator = false;
                        }
                        else
                        {
                            lrB_TOP1.PatientResponseIndicator = true;
                            lrB_TOP2.PatientResponseIndicator = false;
                        }
                    }
                    // The repaints go through SafeCall_lrB_TOP_Refresh so this setter can be
                    // called from another thread; the indicator flags above are set directly.
                    SafeCall_lrB_TOP_Refresh(lrB_TOP1);
                    SafeCall_lrB_TOP_Refresh(lrB_TOP2);

                }
                else
                {
                    // False clears both halves regardless of the swap state or the index.
                    lrB_TOP1.PatientResponseIndicator = false;
                    lrB_TOP2.PatientResponseIndicator = false;

                    SafeCall_lrB_TOP_Refresh(lrB_TOP1);
                    SafeCall_lrB_TOP_Refresh(lrB_TOP2);
                }
            }
        }

        public bool SwapLeftRight
        {
            get { return _swapLeftRight; }
            set
            {
                _swapLeftRight = value;
                // Unswapped, lrB_TOP1 gets item 304 with EarIndex 0 and lrB_TOP2 gets item 305
                // with EarIndex 1; swapped exchanges both. An indicator that is already lit stays
                // on its half until PatientResponse is assigned again.
                if (!_swapLeftRight)
                {
                    lrB_TOP1.EarIndex = 0;
                    lrB_TOP2.EarIndex = 1;
                    lrB_TOP1.TextString = BusinessLogic.LanguageManager.GetInstance.GetItem(304); //"Links");
                    lrB_TOP2.TextString = BusinessLogic.LanguageManager.GetInstance.GetItem(305); //"Rechts");
                    lrB_TOP1.Refresh();
                    lrB_TOP2.Refresh();
                }
                else
                {
                    lrB_TOP1.EarIndex = 1;
                    lrB_TOP2.EarIndex = 0;
                    lrB_TOP1.TextString = BusinessLogic.LanguageManager.GetInstance.GetItem(305); //"Rechts");
                    lrB_TOP2.TextString = BusinessLogic.LanguageManager.GetInstance.GetItem(304); //"Links");
                    lrB_TOP1.Refresh();
                    lrB_TOP2.Refresh();
                }
            }
        }

        /// <summary>
        /// Gives the host direct access to the swap button.
        /// </summary>
        public Button Button1
        {
            get { return button1; }
        }

        public void SetLanguage()
        {
            // Uses the same text mapping as SwapLeftRight, but leaves EarIndex untouched and
            // forces no repaint.
            if (_swapLeftRight)
            {
                lrB_TOP1.TextString = BusinessLogic.LanguageManager.GetInstance.GetItem(305);
                lrB_TOP2.TextString = BusinessLogic.LanguageManager.GetInstance.GetItem(304);
            }
            else
            {
                lrB_TOP1.TextString = BusinessLogic.LanguageManager.GetInstance.GetItem(304);
                lrB_TOP2.TextString = BusinessLogic.LanguageManager.GetInstance.GetItem(305);
            }
        }

        #region Windows Form-Designer generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, while base disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.lrB_TOP2 = new LRB_TOP();
            this.lrB_TOP1 = new LRB_TOP();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::AudioConsole.Properties.Resources.Icon_swap_LR;
            this.button1.Location = new System.Drawing.Point(304, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(45, 14);
            this.button1.TabIndex = 2;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lrB_TOP2
            // 
            this.lrB_TOP2.EarIndex = 1;
            this.lrB_TOP2.Location = new System.Drawing.Point(330, 0);
            this.lrB_TOP2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lrB_TOP2.MaximumSize = new System.Drawing.Size(1024, 22);
            this.lrB_TOP2.Name = "lrB_TOP2";
            this.lrB_TOP2.PatientResponseIndicator = false;
            this.lrB_TOP2.ResponseTxtStr = "Response";
            this.lrB_TOP2.Size = new System.Drawing.Size(293, 22);
            this.lrB_TOP2.TabIndex = 1;
            this.lrB_TOP2.TextLoaction = LRB_TOP.TextAlign.Rightside;
            this.lrB_TOP2.TextString = "Right";
            this.lrB_TOP2.ToneIndicator = false;
            this.lrB_TOP2.ToneTxtStr = "Tone";
            // 
            // lrB_TOP1
            // 
            this.lrB_TOP1.EarIndex = 0;
            this.lrB_TOP1.Location = new System.Drawing.Point(0, 0);
            this.lrB_TOP1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lrB_TOP1.MaximumSize = new System.Drawing.Size(1024, 22);
            this.lrB_TOP1.Name = "lrB_TOP1";
            this.lrB_TOP1.PatientResponseIndicator = false;
            this.lrB_TOP1.ResponseTxtStr = "Response";
            this.lrB_TOP1.Size = new System.Drawing.Size(324, 22);
            this.lrB_TOP1.TabIndex = 0;
            this.lrB_TOP1.TextLoaction = LRB_TOP.TextAlign.Leftside;
            this.lrB_TOP1.TextString = "Left";
            this.lrB_TOP1.ToneIndicator = false;
            this.lrB_TOP1.ToneTxtStr = "Tone";
            // 
            // SpeechTopIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lrB_TOP2);
            this.Controls.Add(this.lrB_TOP1);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(2000, 22);
            this.Name = "SpeechTopIndicator";
            this.Size = new System.Drawing.Size(669, 22);
            this.Load += new System.EventHandler(this.SpeechTopIndicator_Load);
            this.Resize += new System.EventHandler(this.SpeechTopIndicator_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
