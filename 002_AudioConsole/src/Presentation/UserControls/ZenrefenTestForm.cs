using System.Drawing;
using System.Windows.Forms;

using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// The patient's window of the ZENREFEN test, shown on the second screen when one is
    /// registered: one ZENREFEN screen of pictures, on which the patient picks a word.
    /// </summary>
    public class ZenrefenTestForm : Form
    {
        private ZenrefenHostControl zenrefenHostControl;

        public ZenrefenTestForm()
        {
            zenrefenHostControl = new ZenrefenHostControl();
            SuspendLayout();
            zenrefenHostControl.Dock = DockStyle.Fill;
            zenrefenHostControl.Name = "zenrefenHostControl";
            BackColor = SystemColors.Window;
            ClientSize = new Size(1008, 729);
            Controls.Add(zenrefenHostControl);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ZenrefenTestForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "ZENREFEN";
            WindowState = FormWindowState.Normal;
            ResumeLayout(false);
        }

        public ZenrefenHostControl ZenrefenHostControl
        {
            get { return zenrefenHostControl; }
        }

        public ZenrefenScreenControl ZenrefenScreenControl
        {
            get { return zenrefenHostControl.ZenrefenScreenControl; }
        }
    }
}
