using System;
using System.IO;
using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// "What's new" (Help menu): shows the change log installed beside the program
    /// (Changelog.txt), headed by the running version.
    /// </summary>
    public partial class ChangelogForm : Form
    {
        public const string ChangelogFileName = "Changelog.txt";

        public ChangelogForm()
        {
            InitializeComponent();
            Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(1048);
            txtChangelog.Text = ReadChangelog(Path.Combine(Application.StartupPath, ChangelogFileName));
        }

        public static string ReadChangelog(string path)
        {
            string text = "AudioConsole " + Application.ProductVersion + Environment.NewLine + Environment.NewLine;
            if (File.Exists(path))
                text += File.ReadAllText(path);
            return text;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
