using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// The help window of the new look (tsbHelp; the menu strip is hidden there): the user
    /// manuals, "What's new" and "About", the same jobs as the Help menu.
    /// </summary>
    public partial class Help_and_About : Form
    {
        public Help_and_About()
        {
            InitializeComponent();
            Text = LanguageManager.GetInstance.GetItem(2);
            lblManuals.Text = LanguageManager.GetInstance.GetItem(11) + ":";
            btnWhatsNew.Text = LanguageManager.GetInstance.GetItem(1048);
            btnAbout.Text = LanguageManager.GetInstance.GetItem(4);
            LoadManuals();
        }

        private void LoadManuals()
        {
            lstManuals.Items.Clear();
            Hashtable manuals = SetupManager.GetInstance.GetUserManuals;
            foreach (DictionaryEntry de in manuals)
                lstManuals.Items.Add(de.Key.ToString());
        }

        private void lstManuals_DoubleClick(object sender, EventArgs e)
        {
            if (lstManuals.SelectedItem == null)
                return;
            Process.Start(new ProcessStartInfo(SetupManager.GetInstance.GetUserManuals[lstManuals.SelectedItem.ToString()].ToString()));
        }

        private void btnWhatsNew_Click(object sender, EventArgs e)
        {
            using (ChangelogForm form = new ChangelogForm())
            {
                form.ShowDialog(this);
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            (new SplashForm(SplashScreenRunModes.DisplayAbout) { StartPosition = FormStartPosition.CenterParent }).ShowDialog(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
