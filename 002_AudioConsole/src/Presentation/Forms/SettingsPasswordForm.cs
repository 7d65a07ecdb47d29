using System;
using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Carries the blocked settings form to the handler of SettingsPasswordForm.AccessSettings,
    /// which closes the password form and shows Data.
    /// </summary>
    public class SettingsAccessEventArgs : EventArgs
    {
        public SettingsAccessEventArgs(Form data)
        {
            Data = data;
        }

        public Form Data { get; private set; }
    }

    /// <summary>
    /// Stands before a settings form that AdvancedSettings.BlockAudioConsoleSettings or
    /// BlockAudiometerSettings has blocked. AccessSettings is raised only for an accepted
    /// password. The program holds no settings password anywhere, so no entry is accepted and
    /// the blocked form stays closed; the entry only tells so.
    /// </summary>
    public partial class SettingsPasswordForm : Form
    {
        public delegate void AccessSettingsHandler(object sender, SettingsAccessEventArgs e);

        public event AccessSettingsHandler AccessSettings;

        private readonly Form _target;

        public SettingsPasswordForm(Form target)
        {
            InitializeComponent();
            _target = target;
            Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(927);
            lblInfo.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(926);
        }

        /// <summary>No password is known to the program, so none passes.</summary>
        private bool IsPasswordAccepted(string password)
        {
            return false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsPasswordAccepted(txtPassword.Text))
            {
                if (AccessSettings != null)
                    AccessSettings(this, new SettingsAccessEventArgs(_target));
            }
            else
            {
                txtPassword.Clear();
                lblInfo.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(926);
                txtPassword.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
