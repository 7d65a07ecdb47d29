/*
 * Borderless, topmost popup with two 0 to 100 sliders that mirror and set the input volumes of two
 * streaming engines: operator to patient and patient to operator. Each time the popup becomes
 * visible, it loads both engines' current levels into the sliders. After that, every slider change
 * is written straight to its engine. The engines are looked up through MainForm on every access,
 * and a null engine is skipped in both directions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// The popup above the intercom's settings button: the levels of talk forward (operator
    /// microphone to patient) and talk back (patient microphone to operator), set on the
    /// streaming engines of the operation control container. Tag holds the settings button.
    /// </summary>
    public class communicateSettings : Form
    {
        private Label lblTalkForward;
        private TrackBar tbTalkForward;
        private Label lblTalkBack;
        private TrackBar tbTalkBack;

        public communicateSettings()
        {
            lblTalkForward = new Label();
            tbTalkForward = new TrackBar();
            lblTalkBack = new Label();
            tbTalkBack = new TrackBar();
            SuspendLayout();
            lblTalkForward.Location = new Point(8, 8);
            lblTalkForward.Size = new Size(184, 16);
            lblTalkForward.Text = "Talk forward";
            tbTalkForward.Location = new Point(4, 26);
            tbTalkForward.Size = new Size(192, 45);
            tbTalkForward.Maximum = 100;
            tbTalkForward.TickFrequency = 10;
            tbTalkForward.ValueChanged += new EventHandler(tbTalkForward_ValueChanged);
            lblTalkBack.Location = new Point(8, 72);
            lblTalkBack.Size = new Size(184, 16);
            lblTalkBack.Text = "Talk back";
            tbTalkBack.Location = new Point(4, 90);
            tbTalkBack.Size = new Size(192, 45);
            tbTalkBack.Maximum = 100;
            tbTalkBack.TickFrequency = 10;
            tbTalkBack.ValueChanged += new EventHandler(tbTalkBack_ValueChanged);
            ClientSize = new Size(200, 138);
            Controls.Add(lblTalkForward);
            Controls.Add(tbTalkForward);
            Controls.Add(lblTalkBack);
            Controls.Add(tbTalkBack);
            FormBorderStyle = FormBorderStyle.None;
            Name = "communicateSettings";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            VisibleChanged += new EventHandler(communicateSettings_VisibleChanged);
            ResumeLayout(false);
        }

        private static OperationControlContainer Ocont
        {
            // Read fresh on each use rather than cached, so an engine replaced in the container is
            // the one the popup reads and sets. MainForm must already exist.
            get { return MainForm.GetInstance.RightControl.OperationControlContainer; }
        }

        /// <summary>
        /// The sliders show the engines' current levels each time the popup opens.
        /// </summary>
        private void communicateSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the popup leaves both sliders and engines as they are.
            if (!Visible) return;
            if (Ocont.StreamingEngineOprToPatientNew != null)
                tbTalkForward.Value = (int)Math.Max(0, Math.Min(100, Ocont.StreamingEngineOprToPatientNew.InputVolume));
            if (Ocont.StreamingEnginePatientToOprNew != null)
                tbTalkBack.Value = (int)Math.Max(0, Math.Min(100, Ocont.StreamingEnginePatientToOprNew.InputVolume));
        }

        private void tbTalkForward_ValueChanged(object sender, EventArgs e)
        {
            // Without an engine, a slider move changes only the slider.
            if (Ocont.StreamingEngineOprToPatientNew != null)
                Ocont.StreamingEngineOprToPatientNew.InputVolume = tbTalkForward.Value;
        }

        private void tbTalkBack_ValueChanged(object sender, EventArgs e)
        {
            if (Ocont.StreamingEnginePatientToOprNew != null)
                Ocont.StreamingEnginePatientToOprNew.InputVolume = tbTalkBack.Value;
        }
    }
}
