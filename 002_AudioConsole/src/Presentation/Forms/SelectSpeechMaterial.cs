/*
 * A borderless, always-on-top popup that hosts a speech word list control for choosing speech
 * material. On the first show, Load builds that control, a drawn close button and scaled
 * positions. OK pushes the choice either to an associated AssociateSpeechMaterial control or to
 * the main form's single and dual speech panels, then raises the current session's change events.
 * Both OK and close only hide the form, so one instance can be shown again.
 * ShowDualChannelMaterial can be set before or after Load, because the value is kept in a field
 * and also passed to the control once it exists.
 */
using Quadetor.Common;
using System.Drawing;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.Forms
{
    public class SelectSpeechMaterial : Form, IMultiLanguage
    {
        private Button Closebutton;
        private SpeechWordsControl speechWordsControl1;
        private Button OKbutton;
        private Button button1;
        private IContainer components = null;

        /// <summary>
        /// Optional target for the selection; when null, OK updates the main form's speech panels
        /// instead.
        /// </summary>
        private UserControls.AssociateSpeechMaterial _associateSpeechMaterial = null;

        /// <summary>
        /// Held here because the setter may run before Load creates speechWordsControl1; Load
        /// copies it onto the new control.
        /// </summary>
        bool _showDualChannelMaterial = false;
        public SpeechWordsControl SpeechWordsControl1
        {
            get
            {
                return speechWordsControl1;
            }
            set
            {
                speechWordsControl1 = value;
            }
        }

        /// <summary>
        /// Reused canvas for the close button's cross, sized from a DPI-corrected 11 pixels;
        /// OnPaint draws into it.
        /// </summary>
        Bitmap CloseCrossBitmap = new Bitmap(GeneralHelper.GetInstance.GetDPICorrectedVal(11), GeneralHelper.GetInstance.GetDPICorrectedVal(11));


        public SelectSpeechMaterial()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000;     // CS_DROPSHADOW
                return cp;
            }
        }




        /// <summary>
        /// Draws a one-pixel border a step darker than BackColor, because FormBorderStyle is None.
        /// It then paints an X (two diagonals from 0 to 10 scaled pixels) into CloseCrossBitmap and
        /// assigns it to the close button. Closebutton is null until Load runs, so paints before
        /// then skip the assignment.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, GeneralHelper.GetInstance.GetDarkerColor(BackColor, 32), ButtonBorderStyle.Solid);
            SolidBrush blackbrush = new SolidBrush(GeneralHelper.GetInstance.GetDarkerColor(BackColor, 128));

            Graphics gr2 = Graphics.FromImage(CloseCrossBitmap);
            Pen p = new Pen(blackbrush, GeneralHelper.GetInstance.GetDPICorrectedVal(2));
            gr2.DrawLine(p, 0, 0,
                GeneralHelper.GetInstance.GetDPICorrectedVal(10),
                GeneralHelper.GetInstance.GetDPICorrectedVal(10));

            gr2.DrawLine(p,
                GeneralHelper.GetInstance.GetDPICorrectedVal(10), 0, 0,
                GeneralHelper.GetInstance.GetDPICorrectedVal(10));
            gr2.Dispose();

            if (Closebutton != null)
                Closebutton.Image = CloseCrossBitmap;
        }

        /// <summary>
        /// Load runs once per instance, and hiding does not repeat it. The speech control's first
        /// position is replaced further down by the final (16, 20).
        /// </summary>
        private void SelectSpeechMartriale_Load(object sender, EventArgs e)
        {
            Text = LanguageManager.GetInstance.GetItem(763) + " " + LanguageManager.GetInstance.GetItem(778);

            speechWordsControl1 = new UserControls.SpeechWordsControl();
            speechWordsControl1.ShowDualChannelMaterial = _showDualChannelMaterial;
            speechWordsControl1.GruppeIndex = 0;
            speechWordsControl1.Location = new System.Drawing.Point(
                GeneralHelper.GetInstance.GetDPICorrectedVal(8),
                GeneralHelper.GetInstance.GetDPICorrectedVal(8));
            speechWordsControl1.Name = "speechWordsControl1";
            speechWordsControl1.Size = new System.Drawing.Size(GeneralHelper.GetInstance.GetDPICorrectedVal(300), GeneralHelper.GetInstance.GetDPICorrectedVal(250));
            speechWordsControl1.TabIndex = 9;
            speechWordsControl1.TestTypeIndex = 0;
            this.Controls.Add(speechWordsControl1);

            speechWordsControl1.InitControl();
            speechWordsControl1.Update_UserControl();


            // The close button is placed from the right edge (Width minus 19 scaled pixels), so it
            // depends on the form's width at load time.
            Closebutton = new Button();
            Closebutton.FlatAppearance.BorderSize = 0;
            Closebutton.FlatAppearance.MouseOverBackColor = GeneralHelper.GetInstance.GetDarkerColor(BackColor, 32);
            Closebutton.FlatStyle = FlatStyle.Flat;
            Closebutton.Location = new Point(
                Width - GeneralHelper.GetInstance.GetDPICorrectedVal(19),
                GeneralHelper.GetInstance.GetDPICorrectedVal(3));
            Closebutton.Name = "Closebutton";
            Closebutton.Size = new Size(
                GeneralHelper.GetInstance.GetDPICorrectedVal(16),
                GeneralHelper.GetInstance.GetDPICorrectedVal(16));
            Closebutton.TabIndex = 13;
            Closebutton.UseVisualStyleBackColor = true;
            Closebutton.Click += new EventHandler(Closebutton_Click);

            // The form's Tag is copied here, so Closebutton_Click can test the button's Tag and
            // then cast the form's Tag, since both refer to the same object.
            Closebutton.Tag = Tag;
            Controls.Add(Closebutton);


            speechWordsControl1.Location = new Point(
                GeneralHelper.GetInstance.GetDPICorrectedVal(16),
                GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            // Designer coordinates such as (124, 232) are passed through the DPI correction so the
            // OK button keeps its place relative to the scaled speech control.
            OKbutton.Location = new Point(
                GeneralHelper.GetInstance.GetDPICorrectedVal(OKbutton.Location.X),
                GeneralHelper.GetInstance.GetDPICorrectedVal(OKbutton.Location.Y));
        }

        /// <summary>
        /// Hides the form instead of closing it and clears the browse toggle of the associated
        /// control. If a CheckBox was passed in as Tag, it is unchecked too.
        /// </summary>
        void Closebutton_Click(object sender, EventArgs e)
        {
            if (AssociateSpeechMaterial != null)
                AssociateSpeechMaterial.ButtonBrowse.CheckState = CheckState.Unchecked;

            this.Visible = false;


            if (Closebutton.Tag is CheckBox)
                ((CheckBox)Tag).Checked = false;
        }

        /// <summary>
        /// Commits the control's state before anyone is notified. Then exactly one target is
        /// refreshed, either the association or both main-form speech panels. Session events fire
        /// only when A1 exists, and the form hides through the close path.
        /// </summary>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            speechWordsControl1.Update_UserControl();

            if (AssociateSpeechMaterial != null)
            {
                AssociateSpeechMaterial.ChangeCurrentAssociation();

                AssociateSpeechMaterial.ButtonBrowse.CheckState = CheckState.Unchecked;
            }
            else
            {
                MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.UpdateWordListControl2();
                MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.UpdateWordListControl2();
            }

            if (SessionManager.GetInstance.A1 != null)
            {
                SessionManager.GetInstance.A1.RaiseOnChangedEvent();
                SessionManager.GetInstance.A1.RaiseOnAudioSessionLayoutChangedEvent();
            }

            Closebutton_Click(this, System.EventArgs.Empty);
        }

        public void SetLanguage()
        {

        }

        public UserControls.AssociateSpeechMaterial AssociateSpeechMaterial
        {
            get { return _associateSpeechMaterial; }
            set { _associateSpeechMaterial = value; }
        }

        /// <summary>
        /// Forwards the value right away once the control exists; otherwise Load applies it.
        /// </summary>
        public bool ShowDualChannelMaterial
        {
            get { return _showDualChannelMaterial; }
            set
            {
                _showDualChannelMaterial = value;
                if (speechWordsControl1 != null)
                    speechWordsControl1.ShowDualChannelMaterial = _showDualChannelMaterial;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(Width.ToString() + " " + Height.ToString());
            Close();
        }

        /// <summary>
        /// Releases only the designer container; the controls added to Controls are disposed by the
        /// base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OKbutton = new Button();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // OKbutton
            // 
            this.OKbutton.Location = new Point(124, 232);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new Size(83, 28);
            this.OKbutton.TabIndex = 0;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new EventHandler(this.OKbutton_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(-2, -1);
            this.button1.Name = "button1";
            this.button1.Size = new Size(18, 18);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // SelectSpeechMaterial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.ButtonFace;
            this.ClientSize = new Size(330, 259);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.OKbutton);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSpeechMaterial";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SelectSpeechMartriale";
            this.TopMost = true;
            this.TransparencyKey = Color.FromArgb(255, 192, 192);
            this.Load += new EventHandler(this.SelectSpeechMartriale_Load);
            this.ResumeLayout(false);
        }
    }
}
