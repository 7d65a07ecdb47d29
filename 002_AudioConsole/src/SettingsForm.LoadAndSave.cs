/*
 * Fills the settings form's selector lists and writes the edited values back into the shared setup
 * and user settings singletons. SaveChanges is the main path: it refreshes language text on this
 * form and the main window, copies checkbox, text and combo values into the advanced, general,
 * interface, layout and COM port settings, storing each group through its Update call, then
 * refreshes the main window's layout. When the database location has changed it clears the current
 * patient and session and shows a dialog whose button restarts the application. The report
 * auto-generation list belongs to the measure type in _selectedMeasureType and moves between that
 * list and chkCmbReports through the two report methods.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Quadetor;
using Quadetor.Common;
using AudioConsole.Presentation.UserControls;
using AudioConsole.Presentation.UserControls.Settings;
using AudioConsole.Presentation.UserControls.Modules;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic;
using AudioConsole.Presentation.Forms;
using Application = System.Windows.Forms.Application;
using Label = System.Windows.Forms.Label;

namespace AudioConsole
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Rebuilds the report checklist from the main window's report combo box, checking each
        /// name that appears in the auto-generate list for the current measure type.
        /// </summary>
        public void LoadCheckedListBoxReports()
        {
            // Clearing first keeps item positions equal to the loop index, which SetItemChecked
            // below relies on.
            chkCmbReports.Items.Clear();
            for (int i = 0; i < MainForm.GetInstance.ReportCombobox.Items.Count; i++)
            {
                string reportName = MainForm.GetInstance.ReportCombobox.Items[i].ToString();
                bool selected = SetupManager.GetInstance.AdvancedSettings.GetReportsToAutoGenerateByType(_selectedMeasureType).Contains(reportName);
                // The loop index is stored with each item and used as its position, so the third
                // report (i = 2) is added at index 2 and checked at index 2.
                chkCmbReports.Items.Add(new CheckComboBoxTest.CCBoxItem(reportName, i));
                chkCmbReports.SetItemChecked(i, selected);
            }
        }

        /// <summary>
        /// Replaces the stored list in place: the collection returned for _selectedMeasureType is
        /// emptied and then gets the Name of every checked item, so afterwards it holds exactly the
        /// checked names in list order; with nothing checked it ends up empty.
        /// </summary>
        public void UpdateReportsToAutoGenerate()
        {
            SetupManager.GetInstance.AdvancedSettings.GetReportsToAutoGenerateByType(_selectedMeasureType).Clear();
            foreach (CheckComboBoxTest.CCBoxItem item in chkCmbReports.CheckedItems)
            {
                SetupManager.GetInstance.AdvancedSettings.GetReportsToAutoGenerateByType(_selectedMeasureType).Add(item.Name);
            }
        }

        #region Class methods

        /// <summary>
        /// Lists the installed interfaces by name, with the "TXT" entry left out. When any are
        /// installed, a language item is added first at index 0, which is why SaveChanges only
        /// writes interface settings when SelectedIndex is above 0.
        /// </summary>
        private void LoadInterfaces()
        {
            cmbLoadedInterfaces.Items.Clear();
            if (SetupManager.GetInstance.GetInstalledInterfaces.Count > 0)
                cmbLoadedInterfaces.Items.Add(LanguageManager.GetInstance.GetItem(170));
            foreach (string name in SetupManager.GetInstance.GetInstalledInterfaces)
                if (name != "TXT")
                    cmbLoadedInterfaces.Items.Add(name);
        }

        /// <summary>
        /// Resets the four symbol filter combo boxes to their fixed choices and selects the first
        /// entry of each, so none is left without a selection.
        /// </summary>
        public void LoadSymbols()
        {
            cmbSymbolsOutput.Items.Clear();
            cmbSymbolsOutput.Items.Add("AC");
            cmbSymbolsOutput.Items.Add("BC");
            cmbSymbolsOutput.Items.Add("FF");
            cmbSymbolsOutput.Items.Add("IP");
            cmbSymbolsOutput.SelectedIndex = 0;
            cmbSymbolsSide.Items.Clear();
            cmbSymbolsSide.Items.Add("Left");
            cmbSymbolsSide.Items.Add("Right");
            cmbSymbolsSide.Items.Add("Binaural");
            cmbSymbolsSide.SelectedIndex = 0;
            cmbSymbolsType.Items.Clear();
            cmbSymbolsType.Items.Add("HL");
            cmbSymbolsType.Items.Add("MCL");
            cmbSymbolsType.Items.Add("UCL");
            cmbSymbolsType.Items.Add("WR1");
            cmbSymbolsType.Items.Add("WR2");
            cmbSymbolsType.Items.Add("PL1");
            cmbSymbolsType.Items.Add("PL2");
            cmbSymbolsType.Items.Add("Weber");
            cmbSymbolsType.SelectedIndex = 0;
            cmbSymbolsAid.Items.Clear();
            cmbSymbolsAid.Items.Add("Unaided");
            cmbSymbolsAid.Items.Add("Aided");
            cmbSymbolsAid.SelectedIndex = 0;
        }

        /// <summary>
        /// Any exception stops the save at the failing step and is only written to the console, so
        /// settings stored before that step stay changed and the later steps do not run.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                SetupManager.GetInstance.UpdateInstalledLanguages();
                MainForm.GetInstance.LoadManuals();
                MainForm.GetInstance.SetLanguage();
                this.SetLanguage();
                _audiogramLayoutControl.SetLanguage();
                _tympanogramLayoutControl.SetLanguage();
                _speechSessionLayoutControl.SetLanguage();
                _xmlControl.SetLanguage();
                _mssqlControl.SetLanguage();
                _msAccessControl.SetLanguage();
                _PTASymbolControl.SetLanguage();
                // Reapplies the symbol combo selections after the language refresh above.
                HandleSymbolsCombosSelectedIndexChanged();
                
                MainForm.GetInstance.LeftControl.SetLanguage();
                MainForm.GetInstance.LeftControl.InstrumentManagerControl.SetLanguage();

                MainForm.GetInstance.RightControl.AudiogramDisplayControlWeber.SetLanguage();
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.SetLanguage();
                MainForm.GetInstance.RightControl.AudiogramTableControl.SetLanguage();
                MainForm.GetInstance.RightControl.TympanogramDisplayControl.SetLanguage();
                MainForm.GetInstance.RightControl.SetLanguage();
                MainForm.GetInstance.RightControl.OperationControlContainer.SetLanguage();
                MainForm.GetInstance.RightControl.MainSpeechGraphics.SetLanguage();
                MainForm.GetInstance.RightControl.SpeechTableControl.SetLanguage();
                MainForm.GetInstance.ManageAudiogramForm.SetLanguage();
                SetupManager.GetInstance.LoadPatientDatabaseFields();

                // A tablet mode change is stored right away and only takes effect after a restart,
                // as the message says.
                if (SetupManager.GetInstance.AdvancedSettings.TabletMode != CB_tabletmode.Checked)
                {
                    SetupManager.GetInstance.AdvancedSettings.TabletMode = CB_tabletmode.Checked;
                    SetupManager.GetInstance.UpdateAdvancedSettings();
                    MessageBox.Show("You must restart AudioConsole for the tablet mode changes to take effect.");
                }


                if (SetupManager.GetInstance.AdvancedSettings.CloseWarningDialog != CB_closewarningdialog.Checked)
                    SetupManager.GetInstance.AdvancedSettings.CloseWarningDialog = CB_closewarningdialog.Checked;

                // When either the PDF flag or the output path differs, both values are copied
                // together.
                if (SetupManager.GetInstance.AdvancedSettings.GeneratePDFFile != cbGeneratePDFfile.Checked || SetupManager.GetInstance.AdvancedSettings.PDFOutput != txtPDFOutput.Text)
                {
                    SetupManager.GetInstance.AdvancedSettings.GeneratePDFFile = cbGeneratePDFfile.Checked;
                    SetupManager.GetInstance.AdvancedSettings.PDFOutput = txtPDFOutput.Text;
                }

                // Stores the advanced settings whether or not anything changed above.
                SetupManager.GetInstance.UpdateAdvancedSettings();

                UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight = cbSwapLeftRight.Checked;
                UserSettingsManager.GetInstance.GeneralSettings.ShowSwapLeftRightButton = cbShowSwapLeftRightButton.Checked;
                UserSettingsManager.GetInstance.GeneralSettings.ShowShadowOnNewTest = cbShowShadowOnNewTest.Checked;
                UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide = cbCollapseLeftAndTopSide.Checked;
                UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport = cbHideSensitiveInfo.Checked;

                UserSettingsManager.GetInstance.UpdateGeneralSettings();

                // Runs only for a real interface entry, not the placeholder at index 0 that
                // LoadInterfaces adds. Every field is copied from the shared _xmlControl into the
                // settings object found by the selected name.
                if (cmbLoadedInterfaces.Text != "" && cmbLoadedInterfaces.SelectedIndex > 0)
                {
                    ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).InputFilename = _xmlControl.InputFilename;
                    ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).OutputFilename = _xmlControl.OutputFilename;
                    ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).RemoveInputFile = _xmlControl.RemoveInputFile;
                    ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).ActivateInterface = _xmlControl.ActivateInterface;
                    ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).GeneratePDF = _xmlControl.GeneratePdfFile;
                    ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).PdfFilepath = _xmlControl.PDFFilename;

                    // "GDT" entries are cast to GDTInterfaceSettings for their raw data options;
                    // other names only get the generic fields.
                    if (cmbLoadedInterfaces.Text == "GDT")
                    {
                        ((GDTInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).StoreDataInLocalDB = _xmlControl.StoreMeasurementLocal;
                        ((GDTInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).GenerateRawData = _xmlControl.GenerateRawData;
                        ((GDTInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).Format1RawData = _xmlControl.Format1RawData;
                        ((GDTInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).Format2RawData = _xmlControl.Format2RawData;
                        ((GDTInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).BGbauRawData = _xmlControl.BGbauFormat;
                    }

                    if (cmbLoadedInterfaces.Text == "XML2/XML3")
                        ((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[cmbLoadedInterfaces.Text]).StoreDataInLocalDB = _xmlControl.StoreMeasurementLocal;

                    SetupManager.GetInstance.UpdateInterfaces();
                }

                _PTASymbolControl.Save();

                UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab = cbShowExtendedTablesTab.Checked;
                UserSettingsManager.GetInstance.AudiogramLayout.ShowCategoriesTab = cbShowCategoriesTab.Checked;
                UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberTab = cbShowWeberTab.Checked;

                _audiogramLayoutControl.SaveChanges();
                _tympanogramLayoutControl.SaveChanges();
                _speechSessionLayoutControl.SaveChanges();

                // Speech material is reloaded only when a device is ready and reports the speech
                // audiometry feature, and never for an ATM4 device.
                if (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && InstrumentManager.GetInstance.Feature.SpeechAudiometri)
                {
                    if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        SetupManager.GetInstance.HandleSpeechMaterial();

                        // The order matters: speech settings are loaded for the connected card
                        // first, and the material load then reads the CardID and CardVersion that
                        // this call just set.
                        UserSettingsManager.GetInstance.LoadSpeechSettings(USBManager.GetInstance.ConnectedDevice.SpeechCardID);
                        SpeechMaterialManager.GetInstance.LoadSpeechMaterial(UserSettingsManager.GetInstance.SpeechSettings.CardID, UserSettingsManager.GetInstance.SpeechSettings.CardVersion);
                        UserSettingsManager.GetInstance.LoadQuickSINSettings();
                        InstrumentManager.GetInstance.SetupInstrumentFeatures("D1", InstrumentManager.GetInstance.Feature);
                    }
                }

                // With one tab the test tab gets a language-item title; with more than one,
                // categories are refreshed only in FinishedMode.
                if (MainForm.GetInstance.RightControl.TabControl.TabCount == 1)
                    MainForm.GetInstance.RightControl.TestTab = LanguageManager.GetInstance.GetItem(220);
                if (MainForm.GetInstance.RightControl.TabControl.TabCount > 1 && SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode)
                {
                    MainForm.GetInstance.RightControl.UpdateCategories();
                }

                // The enable flags are stored even when no port is selected in the combo boxes
                // below.
                SetupManager.GetInstance.ComPortSettings.ComAEnabled = cbEnableComA.Checked;
                SetupManager.GetInstance.ComPortSettings.ComBEnabled = cbEnableComB.Checked;
                MainForm.GetInstance.UpdateSize();

                // The port number is the text after the first three characters: for an item
                // "COM12" the length 5 becomes 2 and Substring(3, 2) gives "12". When the port is
                // disabled the previously stored number is kept.
                if (cmbComPortsA.SelectedItem != null && cmbComPortsA.SelectedItem.ToString() != "")
                {
                    int comPortALen = cmbComPortsA.SelectedItem.ToString().Length;
                    if (comPortALen > 3)
                        comPortALen = comPortALen - 3;
                    SetupManager.GetInstance.ComPortSettings.ComAPort = cbEnableComA.Checked ? GeneralHelper.GetInstance.ConvertFromStringToInt(cmbComPortsA.SelectedItem.ToString().Substring(3, comPortALen)) : SetupManager.GetInstance.ComPortSettings.ComAPort;
                    SetupManager.GetInstance.ComPortSettings.ComAEnabled = cbEnableComA.Checked;
                }

                if (cmbComPortsB.SelectedItem != null && cmbComPortsB.SelectedItem.ToString() != "")
                {
                    int comPortBLen = cmbComPortsB.SelectedItem.ToString().Length;
                    if (comPortBLen > 3)
                        comPortBLen = comPortBLen - 3;
                    SetupManager.GetInstance.ComPortSettings.ComBPort = cbEnableComB.Checked ? GeneralHelper.GetInstance.ConvertFromStringToInt(cmbComPortsB.SelectedItem.ToString().Substring(3, comPortBLen)) : SetupManager.GetInstance.ComPortSettings.ComBPort;
                    SetupManager.GetInstance.ComPortSettings.ComBEnabled = cbEnableComB.Checked;
                }

                // The COM settings are stored before InitComport so the instrument control opens
                // the ports with the new values.
                SetupManager.GetInstance.UpdateComPortSettings();
                MainForm.GetInstance.LeftControl.InstrumentManagerControl.InitComport();

                // _dbChanged can also already be true from the DBChanged property; here it is set
                // when the visible location box differs from the current data source.
                if (gbDatabaseLocation.Visible && txtDatabaseLocation.Text != DBManager.GetInstance.Datasource)
                    _dbChanged = true;

                if (_dbChanged)
                {
                    // The data source is written only when the simple database control is shown;
                    // the reset and restart prompt below run either way.
                    if (_displayTrivialDatabaseControl)
                        DBManager.GetInstance.Datasource = txtDatabaseLocation.Text;

                    MainForm.GetInstance.LeftControl.ClearControl();
                    MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(false);
                    MainForm.GetInstance.RightControl.DisableRightControl();
                    // Drops the current session object and patient so nothing from the old
                    // database stays loaded.
                    SessionManager.GetInstance.A1 = null;
                    SessionManager.GetInstance.CurrentPatient = null;

                    SetupManager.GetInstance.UpdateDatabaseInfo();

                    FlexibleMessageBox box = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                    box.HeaderText = LanguageManager.GetInstance.GetItem(194);
                    box.MessageText = LanguageManager.GetInstance.GetItem(195);
                    // The dialog's button handler restarts the application, so the layout refresh
                    // after this block only matters until the user presses it.
                    box.BtnOneClicked += restartBox_BtnOneClicked;
                    box.ShowDialog();
                }

                MainForm.GetInstance.RightControl.OperationControlContainer.HandleCustomization();
                MainForm.GetInstance.RightControl.HandleTabPages();
                MainForm.GetInstance.RightControl.RefreshLayoutButtons();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString() + "From SettingsForm.cs SaveChanges()");
            }
        }

        /// <summary>
        /// Runs the main window's close operations before Application.Restart starts a new
        /// instance, then ExitThread ends this instance's message loop.
        /// </summary>
        private void restartBox_BtnOneClicked(object sender, EventArgs e)
        {
            MainForm.GetInstance.PerformCloseOperations();
            Application.Restart();
            Application.ExitThread();
        }


        #endregion

        #region Class methods

        /// <summary>
        /// Removes every control from the interface and module tabs and puts back only their
        /// selector label and combo box, so the next chosen interface or module starts from an
        /// empty tab.
        /// </summary>
        private void ClearForm()
        {
            tabInterfaces.Controls.Clear();
            tabInterfaces.Controls.Add(lblSelectInterface);
            tabInterfaces.Controls.Add(cmbLoadedInterfaces);

            tabModules.Controls.Clear();
            tabModules.Controls.Add(lblSelectModule);
            tabModules.Controls.Add(cmbModules);
        }

        /// <summary>
        /// Enables the Apply button; paired with SetBtnApplyDisabled so other controls can flag or
        /// clear unsaved changes.
        /// </summary>
        public void SetBtnApplyEnabled()
        {
            btnApply.Enabled = true;
        }

        public void SetBtnApplyDisabled()
        {
            btnApply.Enabled = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the static _instance field that other controls use to reach this form.
        /// </summary>
        public static SettingsForm GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Plain accessor for _settingsUpdated; nothing in this part of the form reads it.
        /// </summary>
        public bool SettingsUpdated
        {
            get { return _settingsUpdated; }
            set { _settingsUpdated = value; }
        }

        /// <summary>
        /// Lets other code mark the database as changed, which makes SaveChanges clear the patient
        /// and show the restart dialog even when the location box is unchanged.
        /// </summary>
        public bool DBChanged
        {
            get { return _dbChanged; }
            set { _dbChanged = value; }
        }

        /// <summary>
        /// Reads and writes the Apply button's Enabled state directly, the same state the two
        /// methods above set.
        /// </summary>
        public bool BtnApplyEnabled
        {
            get { return btnApply.Enabled; }
            set { btnApply.Enabled = value; }
        }

        /// <summary>
        /// When true, SaveChanges copies txtDatabaseLocation into DBManager's data source on a
        /// database change.
        /// </summary>
        public bool DisplayTrivialDatabaseControl
        {
            set { _displayTrivialDatabaseControl = value; }
            get { return _displayTrivialDatabaseControl; }
        }

        /// <summary>
        /// Adds the class style flag to the window parameters the base form creates, so it is in
        /// place when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle += 0x20000; // CP_NOCLOSE_BUTTON
                return cp;
            }
        }

        /// <summary>
        /// Exposes the settings tab control so other code can select or inspect its pages.
        /// </summary>
        public System.Windows.Forms.TabControl Tabs
        {
            get { return tabSettings; }
        }

        public bool EnterModuleKeyProp
        {
            get { return _enterModuleKey; }
            set { _enterModuleKey = value; }
        }

        /// <summary>
        /// The four symbol combo box properties return the fields filled by LoadSymbols.
        /// </summary>
        public System.Windows.Forms.ComboBox CmbSymbolsType
        {
            get { return cmbSymbolsType; }
            set { cmbSymbolsType = value; }
        }

        public System.Windows.Forms.ComboBox CmbSymbolsSide
        {
            get { return cmbSymbolsSide; }
            set { cmbSymbolsSide = value; }
        }

        public System.Windows.Forms.ComboBox CmbSymbolsOutput
        {
            get { return cmbSymbolsOutput; }
            set { cmbSymbolsOutput = value; }
        }

        public System.Windows.Forms.ComboBox CmbSymbolsAid
        {
            get { return cmbSymbolsAid; }
            set { cmbSymbolsAid = value; }
        }
        #endregion
    }
}
