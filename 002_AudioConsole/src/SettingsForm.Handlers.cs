using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole
{
    /// <summary>
    /// The singleton instance and the handlers that SettingsForm.Designer wires.
    /// </summary>
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Made on the first use of GetInstance; the constructor reads MainForm.GetInstance, so
        /// the main window exists first. While the constructor runs GetInstance is still null,
        /// which the change handlers of the pages check.
        /// </summary>
        private static SettingsForm _instance = new SettingsForm();

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            _PTASymbolControl.ParentForm = this;
            SetLanguage();
            _audiogramLayoutControl.SetLanguage();
            _tympanogramLayoutControl.SetLanguage();
            _speechSessionLayoutControl.SetLanguage();
            RescaleDPISensitiveControls();
            HandleSymbolsCombosSelectedIndexChanged();
            cbGeneratePDFfile_CheckedChanged(cbGeneratePDFfile, EventArgs.Empty);
            btnApply.Enabled = false;
        }

        private void SettingsForm_Shown(object sender, EventArgs e)
        {
            if (_enterModuleKey)
                EnterModuleKey();
        }

        /// <summary>The change handler of the general and advanced check boxes.</summary>
        private void SetButtonApplyEnabled(object sender, EventArgs e)
        {
            SetBtnApplyEnabled();
        }

        private void tabSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabSettings.SelectedTab == tabWebAPIStatus)
                CheckForUriStatus();
        }

        #region Database location

        private void btnChangeLocation_Click(object sender, EventArgs e)
        {
            _fileDialog.FileName = txtDatabaseLocation.Text;
            _fileDialog.ShowDialog(this);
        }

        /// <summary>The chosen file goes into the location box; SaveChanges takes it from there.</summary>
        private void _fileDialog_FileOk(object sender, CancelEventArgs e)
        {
            txtDatabaseLocation.Text = _fileDialog.FileName;
        }

        #endregion

        #region COM ports

        /// <summary>
        /// Fills both COM combos with the serial ports of this machine and keeps the selections
        /// that are still available (the stored ports when nothing is selected yet).
        /// </summary>
        private void InitComCollections()
        {
            _availableComports = new ArrayList(SerialPort.GetPortNames());
            FillComCombo(cmbComPortsA, "COM" + SetupManager.GetInstance.ComPortSettings.ComAPort);
            FillComCombo(cmbComPortsB, "COM" + SetupManager.GetInstance.ComPortSettings.ComBPort);
        }

        private void FillComCombo(ComboBox combo, string storedPort)
        {
            string selected = combo.SelectedItem != null ? combo.SelectedItem.ToString() : storedPort;
            combo.Items.Clear();
            foreach (string port in _availableComports)
                combo.Items.Add(port);
            if (combo.Items.Contains(selected))
                combo.SelectedItem = selected;
        }

        private void GenerateDropDownList(object sender, EventArgs e)
        {
            InitComCollections();
        }

        private void HandleSelectedTextChangedComA(object sender, EventArgs e)
        {
            SetBtnApplyEnabled();
        }

        private void HandleSelectedTextChangedComB(object sender, EventArgs e)
        {
            SetBtnApplyEnabled();
        }

        #endregion

        private void cmbInstalledLanguages_DropDown(object sender, EventArgs e)
        {
            SetBtnApplyEnabled();
        }

        #region Symbols

        /// <summary>
        /// Shows the symbols of the chosen output, side and curve type in the symbol page. The
        /// symbol names read e.g. "AC_L_UNAID_HL_..."; unaided and aided symbols both show.
        /// </summary>
        public void HandleSymbolsCombosSelectedIndexChanged()
        {
            if (cmbSymbolsOutput.SelectedItem == null || cmbSymbolsSide.SelectedItem == null || cmbSymbolsType.SelectedItem == null)
                return;
            string output = cmbSymbolsOutput.SelectedItem.ToString() + "_";
            string side = "_" + cmbSymbolsSide.SelectedItem.ToString().Substring(0, 1) + "_";
            string type = "_" + cmbSymbolsType.SelectedItem.ToString().ToUpperInvariant();
            _PTASymbolControl.Initialize(new string[] { output, side, type });
        }

        private void cmbSymbolsOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleSymbolsCombosSelectedIndexChanged();
        }

        private void cmbSymbolsSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleSymbolsCombosSelectedIndexChanged();
        }

        private void cmbSymbolsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleSymbolsCombosSelectedIndexChanged();
        }

        private void cmbAid_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleSymbolsCombosSelectedIndexChanged();
        }

        #endregion

        #region Modules

        /// <summary>Shows the page of the chosen database module under the module combo.</summary>
        private void cmbModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearForm();
            Module module = cmbModules.SelectedItem as Module;
            if (module == null)
                return;

            Control page = null;
            if (module.Name.Equals("MSSQL"))
                page = _mssqlControl;
            else if (module.Name.IndexOf("ACCESS", StringComparison.OrdinalIgnoreCase) != -1)
                page = _msAccessControl;

            if (page != null)
            {
                page.Location = new Point(lblSelectModule.Left, cmbModules.Bottom + 10);
                tabModules.Controls.Add(page);
            }
        }

        /// <summary>
        /// Stores an entered module key with the others. A module key is checked where its module
        /// is used (ModuleKeyEncryption.CheckModuleKey), not here.
        /// </summary>
        private void btnActivateModuleKey_Click(object sender, EventArgs e)
        {
            string key = txtModule.Text.Trim().ToUpperInvariant();
            if (key.Length == 0)
                return;
            if (!SetupManager.GetInstance.ModuleKeys.Contains(key))
            {
                SetupManager.GetInstance.ModuleKeys.Add(key);
                SetupManager.GetInstance.SaveConfigFile();
            }
            txtModule.Text = "";
            txtModule.BackColor = SystemColors.Window;
            _enterModuleKey = false;
        }

        #endregion

        #region Commands

        /// <summary>
        /// The service command box. The program names no service command anywhere, so an entry
        /// runs nothing; the box is only cleared.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            txtCommands.Text = "";
        }

        private void txtCommands_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                button1_Click(sender, EventArgs.Empty);
            }
        }

        #endregion

        #region WebAPI status

        /// <summary>"Send WAPI input to clipboard": the raw input the program was started with.</summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            string input = SessionManager.GetInstance.FullInputWAPIstring ?? "";
            if (input.Length > 0)
                Clipboard.SetText(input);
            richTextBox1.Text = input;
        }

        /// <summary>The hidden corner panel shows or hides the raw WEBAPI input.</summary>
        private void panel2_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = SessionManager.GetInstance.FullInputWAPIstring ?? "";
            richTextBox1.Visible = !richTextBox1.Visible;
        }

        #endregion
    }
}
