/*
 * Shows the session's operators for picking one and writes the pick into SessionManager, which
 * then holds both the current operator and its index. Only one instance is kept at a time; its
 * constructor sets the texts and fills the list at once. The create and manage buttons open
 * ManageOperatorsForm modally, with this form as owner. OK or a double click stores the selected
 * entry and closes the form with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// The operator screen of a stand-alone start (MainForm_Shown, when
    /// SetupManager.ShowOperatorScreen is set): pick the operator of this session, or create
    /// and manage operators first (ManageOperatorsForm calls LoadOperators back).
    /// </summary>
    public partial class StartForm : Form, IMultiLanguage
    {
        private static StartForm _instance;

        public static StartForm GetInstance
        {
            get
            {
                // A disposed form cannot be shown again, so a disposed instance is replaced by a
                // new one, whose constructor reloads the texts and the operators.
                if (_instance == null || _instance.IsDisposed)
                    _instance = new StartForm();
                return _instance;
            }
        }

        private StartForm()
        {
            InitializeComponent();
            SetLanguage();
            LoadOperators();
        }

        public void SetLanguage()
        {
            // The title stays fixed; it is not taken from LanguageManager like the other texts.
            Text = "AudioConsole";
            lblSelectOperator.Text = LanguageManager.GetInstance.GetItem(227) + ":";
            btnCreateOperator.Text = LanguageManager.GetInstance.GetItem(16);
            btnManageOperators.Text = LanguageManager.GetInstance.GetItem(10);
            btnCancel.Text = LanguageManager.GetInstance.GetItem(367);
        }

        /// <summary>Lists the operators of the session, the current one selected.</summary>
        public void LoadOperators()
        {
            // Clearing first lets ManageOperatorsForm call this again without listing any operator
            // twice.
            lstOperators.Items.Clear();
            if (SessionManager.GetInstance.Operators != null)
                lstOperators.Items.AddRange(SessionManager.GetInstance.Operators);

            // The stored index is used only while it fits the new list. Example: with three
            // operators and a stored index of 5, the first entry is selected instead; with no
            // operators nothing is selected.
            if (SessionManager.GetInstance.CurrentOperatorIndex >= 0 && SessionManager.GetInstance.CurrentOperatorIndex < lstOperators.Items.Count)
                lstOperators.SelectedIndex = SessionManager.GetInstance.CurrentOperatorIndex;
            else if (lstOperators.Items.Count > 0)
                lstOperators.SelectedIndex = 0;
            // OK stays disabled while nothing is selected, as with an empty list.
            btnOK.Enabled = lstOperators.SelectedIndex >= 0;
        }

        private void SelectOperator()
        {
            // Covers a double click on an empty list, where SelectedIndex is -1.
            if (lstOperators.SelectedIndex < 0)
                return;
            // Index and operator are written together, so both refer to the same list entry.
            SessionManager.GetInstance.CurrentOperatorIndex = lstOperators.SelectedIndex;
            SessionManager.GetInstance.CurrentOperator = (Operator)lstOperators.SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Closes without a choice; the main window then goes on without an operator.</summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectOperator();
        }

        private void lstOperators_DoubleClick(object sender, EventArgs e)
        {
            SelectOperator();
        }

        private void lstOperators_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lstOperators.SelectedIndex >= 0;
        }

        private void btnCreateOperator_Click(object sender, EventArgs e)
        {
            new ManageOperatorsForm(this, "CREATE").ShowDialog(this);
        }

        private void btnManageOperators_Click(object sender, EventArgs e)
        {
            new ManageOperatorsForm(this, "MANAGE").ShowDialog(this);
        }
    }
}
