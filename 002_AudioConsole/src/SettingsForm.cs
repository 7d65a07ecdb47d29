/*
 * Shows the application's settings dialog and fills its tabs from shared singleton managers. The
 * private constructor builds the designer controls and creates the audiogram, tympanogram and
 * speech layout controls, which it places on their tabs. It then removes the modules and
 * categories tabs and calls LoadSettings. LoadSettings runs a fixed sequence of loaders, each
 * reading from SetupManager, UserSettingsManager, LanguageManager or DBManager into its own
 * controls. The sequence has an order dependency: the database-location step scans the module
 * combo that LoadModulesTab filled earlier. SetLanguage and RescaleDPISensitiveControls only
 * refresh captions and button images, and can be called apart from loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.UserControls.Modules;
using CheckComboBoxTest;
using Microsoft.Win32;
using Quadetor.Common;
using AudioConsole.BusinessLogic;
using AudioConsole.Persistence.Gateways.DB;
using Console = System.Console;
using AudioConsole.Presentation.UserControls.Settings;
using System.Net.NetworkInformation;
using AudioConsole.Presentation.UserControls;
using AudioConsole.Presentation.Forms;

namespace AudioConsole
{
	public partial class SettingsForm : System.Windows.Forms.Form
    {
        private ArrayList _availableComports;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TabPage tabAudiogramLayout;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.GroupBox gbPrintReport;
        private System.Windows.Forms.ComboBox cmbPrintReports;
        private System.Windows.Forms.Button btnEditReport;
        private System.Windows.Forms.Label lblReports;
        private System.Windows.Forms.GroupBox gbLanguage;
        private System.Windows.Forms.ComboBox cmbInstalledLanguages;
        private System.Windows.Forms.Label lblInstalledLanguages;
        private System.Windows.Forms.GroupBox gbLicense;
        private System.Windows.Forms.Label lblActiveLicenses;
        private System.Windows.Forms.ListBox lbActiveLicenseKeys;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.TextBox txtNewLicenseKey;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabTympanogramLayout;
        private System.Windows.Forms.TabPage tabAdvanced;
        private System.Windows.Forms.TabPage tabInterfaces;
        private System.Windows.Forms.GroupBox gbGeneralTestSettings;
        private System.Windows.Forms.Label lblShowShadowOnTest;
        private System.Windows.Forms.CheckBox cbSwapLeftRight;
        private System.Windows.Forms.Label lblSwapLeftRight;
        private System.Windows.Forms.CheckBox cbShowShadowOnNewTest;
        private System.Windows.Forms.CheckBox cbShowSwapLeftRightButton;
        private System.Windows.Forms.Label lblShowSwapLeftRightButton;
        private System.Windows.Forms.ComboBox cmbLoadedInterfaces;
        private System.Windows.Forms.Label lblSelectInterface;
        private System.Windows.Forms.GroupBox gbCOMPort;
        private System.Windows.Forms.ComboBox cmbComPortsA;
        private System.Windows.Forms.CheckBox cbEnableComA;
        private System.Windows.Forms.Label lblEnableComA;
        private System.Windows.Forms.ComboBox cmbComPortsB;
        private System.Windows.Forms.CheckBox cbEnableComB;
        private System.Windows.Forms.Label lblEnableComB;
        private System.Windows.Forms.Label lblAtComB;
        private System.Windows.Forms.Label lblAtComA;
        private System.Windows.Forms.TabPage tabCategories;
        private System.Windows.Forms.CheckBox cbRisto;
        private System.Windows.Forms.Label lblRisto;
        private System.Windows.Forms.CheckBox cbHSE;
        private System.Windows.Forms.Label lblHSE;
        private System.Windows.Forms.CheckBox cbMerluzzi;
        private System.Windows.Forms.Label lblMerluzzi;
        private System.Windows.Forms.CheckBox cbFrench;
        private System.Windows.Forms.Label lblFrench;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DrawLine drawLine1;
        private System.Windows.Forms.GroupBox gbDatabaseLocation;
        private System.Windows.Forms.Label lblDatabaseLocation;
        private System.Windows.Forms.TextBox txtDatabaseLocation;
        private System.Windows.Forms.Button btnChangeLocation;
        private System.Windows.Forms.OpenFileDialog _fileDialog;
        private System.Windows.Forms.GroupBox gbCommands;
        private System.Windows.Forms.Label lblCommands;
        private System.Windows.Forms.Button btnCommandOK;
        private System.Windows.Forms.TextBox txtCommands;
        private System.Windows.Forms.GroupBox gbModules;
        private System.Windows.Forms.Label lblEnterModuleKey;
        private System.Windows.Forms.Button btnActivateModuleKey;
        private System.Windows.Forms.TextBox txtModule;
        private DrawLine drawLine2;
        private System.Windows.Forms.Label lblActiveModules;
        private System.Windows.Forms.ListBox lbActiveModules;
        private System.Windows.Forms.TabPage tabModules;
        private System.Windows.Forms.Label lblSelectModule;
        private System.Windows.Forms.ComboBox cmbModules;
        private System.Windows.Forms.TabPage tabSpeechLayout;
        private System.Windows.Forms.TabPage tabSymbols;
        private System.Windows.Forms.ComboBox cmbSymbolsType;
        private System.Windows.Forms.ComboBox cmbSymbolsSide;
        private System.Windows.Forms.ComboBox cmbSymbolsOutput;
        private CustomLettersControl _customLettersControl;
        private System.Windows.Forms.ComboBox cmbSymbolsAid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PTASymbolControl _PTASymbolControl;
        private System.Windows.Forms.CheckBox cbCollapseLeftAndTopSide;
        private System.Windows.Forms.Label lblCollapseLeftAndTopSide;
        private System.Windows.Forms.FolderBrowserDialog _pdfOutputDialog;
        private System.Windows.Forms.GroupBox gbTabs;
        private System.Windows.Forms.CheckBox cbShowCategoriesTab;
        private System.Windows.Forms.CheckBox cbShowExtendedTablesTab;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox CB_closewarningdialog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblExportReports;
        private CheckedComboBox chkCmbReports;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblTymp;
        private System.Windows.Forms.Label lblSpeech;
        private NoFocusBorderCheckBox btnSpeech;
        private NoFocusBorderCheckBox btnAud;
        private NoFocusBorderCheckBox btnTymp;
        private System.Windows.Forms.Label lblAud;
        private System.Windows.Forms.Button btnChangePDFOutput;
        private System.Windows.Forms.TextBox txtPDFOutput;
        private System.Windows.Forms.Label lblPDFOutput;
        private System.Windows.Forms.CheckBox cbGeneratePDFfile;
        private System.Windows.Forms.CheckBox cbHideSensitiveInfo;
        private System.Windows.Forms.CheckBox CB_tabletmode;
        private System.Windows.Forms.CheckBox cbShowWeberTab;
        private System.Windows.Forms.TabPage tabWebAPIStatus;
        private System.Windows.Forms.Label WebAPIRegistryStatusUser;
        private System.Windows.Forms.Label WebAPIRegistryStatusGlobal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox richTextBox1;

        /// <summary>
        /// The three layout controls are created in the constructor with this form passed in, and
        /// each is placed at (1, 5) on its own tab; LoadSettings calls LoadValues on each of them.
        /// </summary>
        private AudiogramLayoutControl _audiogramLayoutControl = null;
        private TympanogramLayoutControl _tympanogramLayoutControl = null;
        private SpeechSessionLayoutControl _speechSessionLayoutControl = null;
        /// <summary>
        /// Starts true and is set to false by LoadTrivialDatabaseLocation once a module named
        /// "MSSQL" appears in cmbModules; nothing shown here sets it back to true.
        /// </summary>
        private bool _displayTrivialDatabaseControl = true;
        private bool _dbChanged = false;
        private bool _enterModuleKey = false;
        private InterfaceXMLControl _xmlControl = new InterfaceXMLControl();
        /// <summary>
        /// Both database controls stay null until the constructor creates them, passing in this
        /// form.
        /// </summary>
        private MSSQLControl _mssqlControl = null;
        private MSAccessControl _msAccessControl = null;

        private bool _settingsUpdated = false;
        private ControlKeyObj ContKeyObj = new ControlKeyObj();
        private ArrayList ControlArrayList = new ArrayList();
        private ArrayList comPortsUsed = new ArrayList();
        private Hashtable test = new Hashtable();

        /// <summary>
        /// Read from MainForm.GetInstance by the field initializer, before the constructor body
        /// runs; LoadReports uses it to fill the report combo.
        /// </summary>
        private MainForm _mainForm = MainForm.GetInstance;

        private System.ComponentModel.IContainer components = null;

        private MeasureTypes _selectedMeasureType;

        /// <summary>
        /// Private, so only code inside this class can create the form; any exception during
        /// construction or loading ends up in the message box below.
        /// </summary>
        private SettingsForm()
        {
            try
            {
                // Must come first, because every later line uses controls that the designer code
                // creates.
                InitializeComponent();

                _audiogramLayoutControl = new AudiogramLayoutControl(this);
                _tympanogramLayoutControl = new TympanogramLayoutControl(this);
                _speechSessionLayoutControl = new SpeechSessionLayoutControl(this);

                _audiogramLayoutControl.Location = new System.Drawing.Point(1, 5);
                _tympanogramLayoutControl.Location = new System.Drawing.Point(1, 5);
                _speechSessionLayoutControl.Location = new System.Drawing.Point(1, 5);

                // The checked combo shows each item's Name property and joins the checked names
                // with ", ", for example "Audio Report - A, Tymp Report - B".
                chkCmbReports.DisplayMember = "Name";
                chkCmbReports.ValueSeparator = ", ";

                tabAudiogramLayout.Controls.Add(_audiogramLayoutControl);
                tabTympanogramLayout.Controls.Add(_tympanogramLayoutControl);
                tabSpeechLayout.Controls.Add(_speechSessionLayoutControl);

                _mssqlControl = new MSSQLControl(this);
                _msAccessControl = new MSAccessControl(this);

                tabAudiogramLayout.Controls.Add(_audiogramLayoutControl);
                tabTympanogramLayout.Controls.Add(_tympanogramLayoutControl);

                // Both tabs start hidden; LoadModulesTab, called from LoadSettings, adds the
                // modules tab back only when at least one module is flagged DisplayInGUI.
                tabSettings.TabPages.Remove(tabModules);
                tabSettings.TabPages.Remove(tabCategories);

                // Runs inside the try, so a failing loader stops the remaining loaders and only
                // its message is shown; the form is still returned with whatever loaded before the
                // failure.
                LoadSettings();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The order is significant: LoadModulesTab fills cmbModules, and
        /// LoadTrivialDatabaseLocation scans cmbModules at the end. LoadCategorySettings is not
        /// part of this sequence. Most loaders clear their controls before adding items, so a
        /// second call does not duplicate entries.
        /// </summary>
        public void LoadSettings()
        {
            LoadLicenseKeys();
            LoadTestSettings();
            LoadReports();
            LoadInstalledLanguages();
            LoadInterfaces();
            LoadComPortSettings();
            LoadModules();
            LoadModulesTab();
            LoadSymbols();
            LoadAdvancedSettings();
            _audiogramLayoutControl.LoadValues();
            _tympanogramLayoutControl.LoadValues();
            _speechSessionLayoutControl.LoadValues();

            CheckForUriStatus();

            // Only the Access and SQLite types get the browse setup for a file path; any other
            // database type passes false, which still runs the MSSQL module check.
            if (BusinessLogic.DBManager.GetInstance.Type == RDBMS.ACCESS || BusinessLogic.DBManager.GetInstance.Type == RDBMS.SQLite)
                LoadTrivialDatabaseLocation(true);
            else
                LoadTrivialDatabaseLocation(false);
        }

        /// <summary>
        /// Every caption comes from LanguageManager by numeric item ID; labels get ":" appended and
        /// group boxes and tabs do not. Item 122 serves both report labels, and item 128 serves
        /// both activate buttons.
        /// </summary>
        public void SetLanguage()
        {
            this.tabAdvanced.Text = LanguageManager.GetInstance.GetItem(113);
            this.tabAudiogramLayout.Text = LanguageManager.GetInstance.GetItem(111);
            this.tabCategories.Text = LanguageManager.GetInstance.GetItem(115);
            this.tabInterfaces.Text = LanguageManager.GetInstance.GetItem(114);
            this.tabGeneral.Text = LanguageManager.GetInstance.GetItem(110);
            this.tabTympanogramLayout.Text = LanguageManager.GetInstance.GetItem(112);
            this.tabSymbols.Text = LanguageManager.GetInstance.GetItem(764);
            this.tabSpeechLayout.Text = LanguageManager.GetInstance.GetItem(818);


            // The modules tab may have been removed in the constructor and not added back, so its
            // caption is set only when the tab is present.
            if (this.tabSettings.TabPages.Contains(this.tabModules))
                this.tabModules.Text = LanguageManager.GetInstance.GetItem(685);

            this.gbDatabaseLocation.Text = LanguageManager.GetInstance.GetItem(95);
            this.gbGeneralTestSettings.Text = LanguageManager.GetInstance.GetItem(118);
            this.gbLanguage.Text = LanguageManager.GetInstance.GetItem(120);
            this.gbPrintReport.Text = LanguageManager.GetInstance.GetItem(117);
            this.gbCOMPort.Text = LanguageManager.GetInstance.GetItem(121);
            this.gbLicense.Text = LanguageManager.GetInstance.GetItem(119);
            this.gbCommands.Text = LanguageManager.GetInstance.GetItem(193);
            this.gbModules.Text = LanguageManager.GetInstance.GetItem(241);
            this.btnActivate.Text = LanguageManager.GetInstance.GetItem(128);
            this.btnApply.Text = LanguageManager.GetInstance.GetItem(116);
            this.btnCancel.Text = LanguageManager.GetInstance.GetItem(367);
            this.btnEditReport.Text = LanguageManager.GetInstance.GetItem(123);
            this.btnOK.Text = LanguageManager.GetInstance.GetItem(368);
            this.btnCommandOK.Text = LanguageManager.GetInstance.GetItem(368);
            this.btnActivateModuleKey.Text = LanguageManager.GetInstance.GetItem(128);
            this.lblDatabaseLocation.Text = LanguageManager.GetInstance.GetItem(95) + ":";
            this.lblActiveLicenses.Text = LanguageManager.GetInstance.GetItem(129) + ":";
            this.lblAtComA.Text = LanguageManager.GetInstance.GetItem(132) + ":";
            this.lblAtComB.Text = LanguageManager.GetInstance.GetItem(134) + ":";
            this.lblEnableComA.Text = LanguageManager.GetInstance.GetItem(131) + ":";
            this.lblEnableComB.Text = LanguageManager.GetInstance.GetItem(133) + ":";
            this.lblFrench.Text = LanguageManager.GetInstance.GetItem(162) + ":";
            this.lblHSE.Text = LanguageManager.GetInstance.GetItem(159) + ":";
            this.lblInstalledLanguages.Text = LanguageManager.GetInstance.GetItem(130) + ":";
            this.lblCollapseLeftAndTopSide.Text = LanguageManager.GetInstance.GetItem(881) + ":";
            this.lblLicense.Text = LanguageManager.GetInstance.GetItem(127) + ":";
            this.lblMerluzzi.Text = LanguageManager.GetInstance.GetItem(161) + ":";
            this.lblReports.Text = LanguageManager.GetInstance.GetItem(122) + ":";
            this.lblRisto.Text = LanguageManager.GetInstance.GetItem(160) + ":";
            this.lblSelectInterface.Text = LanguageManager.GetInstance.GetItem(170) + ":";
            this.lblShowShadowOnTest.Text = LanguageManager.GetInstance.GetItem(126) + ":";
            this.lblShowSwapLeftRightButton.Text = LanguageManager.GetInstance.GetItem(125) + ":";
            this.lblSwapLeftRight.Text = LanguageManager.GetInstance.GetItem(124) + ":";
            this.lblCommands.Text = LanguageManager.GetInstance.GetItem(193) + ":";
            this.lblActiveModules.Text = LanguageManager.GetInstance.GetItem(164) + ":";
            this.lblEnterModuleKey.Text = LanguageManager.GetInstance.GetItem(165) + ":";
            this.lblSelectModule.Text = LanguageManager.GetInstance.GetItem(166) + ":";
            this.gbTabs.Text = LanguageManager.GetInstance.GetItem(928);
            this.cbShowExtendedTablesTab.Text = LanguageManager.GetInstance.GetItem(929);
            this.cbShowCategoriesTab.Text = LanguageManager.GetInstance.GetItem(930);
            this.cbShowWeberTab.Text = LanguageManager.GetInstance.GetItem(1033);
            this.CB_closewarningdialog.Text = LanguageManager.GetInstance.GetItem(888);

            this.cbGeneratePDFfile.Text = LanguageManager.GetInstance.GetItem(862);
            this.lblPDFOutput.Text = LanguageManager.GetInstance.GetItem(905);
            this.lblExportReports.Text = LanguageManager.GetInstance.GetItem(122) + ":";
            this.Text = LanguageManager.GetInstance.GetItem(109);
            // Replaces the first entry of the interface combo in place, so the combo must already
            // hold at least one item; an empty combo throws here.
            this.cmbLoadedInterfaces.Items[0] = LanguageManager.GetInstance.GetItem(170);
            this._customLettersControl.SetLanguage();


            this.cbHideSensitiveInfo.Text = LanguageManager.GetInstance.GetItem(959);
        }

        /// <summary>
        /// Each image is resized from its resource to the size that GeneralHelper computes for the
        /// current DPI. The two browse buttons share the same folder image, while the audiogram,
        /// speech and tympanogram toggles each get their own resource.
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            this.btnChangeLocation.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.browseFolder, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.browseFolder.Size));
            this.btnChangePDFOutput.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.browseFolder, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.browseFolder.Size));
            this.btnAud.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.audiogram, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.audiogram.Size));
            this.btnSpeech.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.speech, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.speech.Size));
            this.btnTymp.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.tympanogram, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.tympanogram.Size));
        }

        /// <summary>
        /// With flag true, sets up the file dialog and text box for a file-based database. With
        /// either flag value, it then hides the location group when an MSSQL module is listed.
        /// </summary>
        public void LoadTrivialDatabaseLocation(bool flag)
        {
            if (flag)
            {
                // The handler is attached on every call with flag true, so calling this method
                // again attaches it again.
                _fileDialog.FileOk += new CancelEventHandler(_fileDialog_FileOk);
                // A WinForms filter is "description|patterns", so this one shows the translated
                // description and accepts both .mdb and .db files in a single entry.
                _fileDialog.Filter = LanguageManager.GetInstance.GetItem(252) + " | *.mdb; *.db";
                // Opens the browser in the folder of the current data source;
                // Path.GetDirectoryName drops the file name from the path.
                _fileDialog.InitialDirectory = Path.GetDirectoryName(BusinessLogic.DBManager.GetInstance.Datasource);
                txtDatabaseLocation.Text = BusinessLogic.DBManager.GetInstance.Datasource;
            }

            // Needs cmbModules to be filled already, which is why LoadSettings runs LoadModulesTab
            // first. The name match is exact and case-sensitive, and the group is only ever hidden
            // here, never shown again.
            foreach (Module module in cmbModules.Items)
            {
                if (module.Name.Equals("MSSQL"))
                {
                    gbDatabaseLocation.Visible = false;
                    _displayTrivialDatabaseControl = false;
                }
            }
        }

        /// <summary>
        /// Clears the list first so that reloading does not duplicate keys. Entries whose text is
        /// empty or only whitespace are skipped.
        /// </summary>
        private void LoadLicenseKeys()
        {
            lbActiveLicenseKeys.Items.Clear();

            foreach (object obj in SetupManager.GetInstance.LicenseKeys)
                if (obj.ToString().Trim() != "")
                    lbActiveLicenseKeys.Items.Add(obj);

        }

        /// <summary>
        /// Lists the friendly name of every module except the one whose ID is 11. Unlike
        /// LoadModulesTab, this method does not remove duplicate IDs and does not check
        /// DisplayInGUI.
        /// </summary>
        private void LoadModules()
        {
            lbActiveModules.Items.Clear();

            foreach (Module module in SetupManager.GetInstance.Modules)
            {
                if (!(module.ID == 11)) {
                    lbActiveModules.Items.Add(module.FriendlyName);
                }
            }
        }

        /// <summary>
        /// Colours the two status labels LawnGreen when the registry's shell open command for the
        /// "audioconsole" class is the running executable's full path followed by " %1"; otherwise
        /// they stay Crimson. A missing key makes OpenSubKey return null, and a missing value makes
        /// GetValue return null. Either way the ToString call throws, and the empty catch blocks
        /// leave that label red.
        /// </summary>
        private void CheckForUriStatus()
        {
            // Both labels are reset to red first, so a later successful check is the only thing
            // that turns them green.
            WebAPIRegistryStatusGlobal.BackColor = System.Drawing.Color.Crimson;
            WebAPIRegistryStatusUser.BackColor = System.Drawing.Color.Crimson;

            // The machine-wide key under HKEY_LOCAL_MACHINE is read only when the current user is
            // in the Administrators role; for other users the global label stays red.
            if (new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                try
                {
                    // RegistryView.Registry64 reads the 64-bit view of the registry even when the
                    // process runs as 32-bit.
                    using (RegistryKey registerGlobalUserClasses = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    {
                        string ob1 = registerGlobalUserClasses.OpenSubKey("SOFTWARE\\Classes\\audioconsole\\shell\\open\\command").GetValue("").ToString();
                        if (ob1 == System.Reflection.Assembly.GetEntryAssembly().Location + " %1")
                            WebAPIRegistryStatusGlobal.BackColor = System.Drawing.Color.LawnGreen;
                    }
                }
                catch
                {
                }
            }
            // The user label has two chances to turn green: the merged HKEY_CLASSES_ROOT view
            // here, and the user's own "<SID>_Classes" hive below. A match in either one is
            // enough, and a later failure does not turn the label red again.
            try
            {
                using (RegistryKey registerStandardUserClasses = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64))
                {
                    string ob = registerStandardUserClasses.OpenSubKey("audioconsole\\shell\\open\\command").GetValue("").ToString();
                    if (ob == System.Reflection.Assembly.GetEntryAssembly().Location + " %1")
                        WebAPIRegistryStatusUser.BackColor = System.Drawing.Color.LawnGreen;
                }
            }
            catch
            {
            }
            try
            {
                // The subkey name is built from the current user's security identifier, so it
                // reads that user's class registrations under HKEY_USERS.
                using (RegistryKey registerCurrentUserClasses = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry64))
                {
                    string ob = registerCurrentUserClasses.OpenSubKey(WindowsIdentity.GetCurrent().User.ToString() + "_Classes\\audioconsole\\shell\\open\\command").GetValue("").ToString();
                    if (ob == System.Reflection.Assembly.GetEntryAssembly().Location + " %1")
                        WebAPIRegistryStatusUser.BackColor = System.Drawing.Color.LawnGreen;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds each module once per ID, and only when its DisplayInGUI flag is set. For example,
        /// modules with IDs 3, 3 and 5, where 5 is hidden, leave a single ID-3 entry in the combo,
        /// and the modules tab is shown.
        /// </summary>
        private void LoadModulesTab()
        {
            bool anyModulesToDisplay = false;
            cmbModules.Items.Clear();

            foreach (Module module in SetupManager.GetInstance.Modules)
            {
                bool flag = false;

                // Linear scan of the items already added, so a module is skipped if an earlier
                // module had the same ID.
                foreach (Module addedModule in cmbModules.Items)
                {
                    if (addedModule.ID == module.ID)
                    {
                        flag = true;
                    }
                }

                if (!flag && module.DisplayInGUI)
                {
                    cmbModules.Items.Add(module);
                    anyModulesToDisplay = true;
                }
            }

            // The Contains check keeps repeated calls from adding the tab twice. The tab is never
            // removed here, so once shown it stays when no modules remain.
            if (SetupManager.GetInstance.Modules.Count > 0 && anyModulesToDisplay != false && !tabSettings.TabPages.Contains(tabModules))
            {
                tabSettings.TabPages.Add(tabModules);
            }
        }
        
        /// <summary>
        /// The tab visibility flags come from the user's audiogram layout, while tablet mode, the
        /// close warning and the PDF options come from SetupManager's advanced settings.
        /// </summary>
        private void LoadAdvancedSettings()
        {
            this.cbShowExtendedTablesTab.Checked = UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab;
            this.cbShowCategoriesTab.Checked = UserSettingsManager.GetInstance.AudiogramLayout.ShowCategoriesTab;
            this.cbShowWeberTab.Checked = UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberTab;
            this.CB_tabletmode.Checked = SetupManager.GetInstance.AdvancedSettings.TabletMode;
            this.CB_closewarningdialog.Checked = SetupManager.GetInstance.AdvancedSettings.CloseWarningDialog;
            this.cbGeneratePDFfile.Checked = SetupManager.GetInstance.AdvancedSettings.GeneratePDFFile;
            this.txtPDFOutput.Text = SetupManager.GetInstance.AdvancedSettings.PDFOutput;
            // The PDF output path, its browse button and its label are enabled only when PDF
            // generation is checked.
            this.txtPDFOutput.Enabled = this.cbGeneratePDFfile.Checked;
            this.btnChangePDFOutput.Enabled = this.cbGeneratePDFfile.Checked;
            this.lblPDFOutput.Enabled = this.cbGeneratePDFfile.Checked;
        }



        /// <summary>
        /// Copies four general user settings into their checkboxes with no conversion.
        /// </summary>
        private void LoadTestSettings()
        {
            cbShowShadowOnNewTest.Checked = UserSettingsManager.GetInstance.GeneralSettings.ShowShadowOnNewTest;
            cbSwapLeftRight.Checked = UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight;
            cbShowSwapLeftRightButton.Checked = UserSettingsManager.GetInstance.GeneralSettings.ShowSwapLeftRightButton;
            this.cbCollapseLeftAndTopSide.Checked = UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide;
        }
        /// <summary>
        /// Switches to the tab named "tabAdvanced" through GetInstance.Tabs, then highlights the
        /// module key box in yellow and gives it focus so a key can be typed right away.
        /// </summary>
        public void EnterModuleKey()
        {
            tabSettings.SelectedTab = GetInstance.Tabs.TabPages["tabAdvanced"];
            txtModule.BackColor = System.Drawing.Color.Yellow;
            txtModule.Select();
        }

        /// <summary>
        /// Copies the four category flags into their checkboxes; cbRisto is set from
        /// KuuloluokkaCategory.
        /// </summary>
        private void LoadCategorySettings()
        {
            cbHSE.Checked = UserSettingsManager.GetInstance.CategorySettings.HSECategory;
            cbMerluzzi.Checked = UserSettingsManager.GetInstance.CategorySettings.MerluzziCategory;
            cbRisto.Checked = UserSettingsManager.GetInstance.CategorySettings.KuuloluokkaCategory;
            cbFrench.Checked = UserSettingsManager.GetInstance.CategorySettings.FrenchCalculation;
        }
        
        /// <summary>
        /// Reloads the installed languages from SetupManager and calls Sort on the list before
        /// filling the combo.
        /// </summary>
        public void LoadInstalledLanguages()
        {
            cmbInstalledLanguages.Items.Clear();
            SetupManager.GetInstance.LoadInstalledLanguages();
            SetupManager.GetInstance.GetInstalledLanguages.Sort();
            foreach (Language lang in SetupManager.GetInstance.GetInstalledLanguages)
                cmbInstalledLanguages.Items.Add(lang);

            // Selects the entry whose file name equals the active language file. If several match,
            // the last one wins; if none match, the selection stays cleared after the Clear call
            // above.
            for (int i = 0; i < cmbInstalledLanguages.Items.Count; i++)
            {
                if ((cmbInstalledLanguages.Items[i] as Language).GetFilename == LanguageManager.GetInstance.GetLanguageFile)
                    cmbInstalledLanguages.SelectedIndex = i;
            }

            // Sizes the drop-down to one row more than the item count; for example, an ItemHeight
            // of 15 and 4 languages gives 15 × 5 = 75 pixels.
            cmbInstalledLanguages.DropDownHeight = cmbInstalledLanguages.ItemHeight * (cmbInstalledLanguages.Items.Count + 1);
        }

        public void LoadComPortSettings()
        {
        }

        private void FillComports()
        {
        }
        
        /// <summary>
        /// All five calls fill the same combo, each from one subfolder of the startup path, with
        /// its own caption prefix, measure type and saved default index. Only the first call passes
        /// true. The symbol reports pass -1 as their default index.
        /// </summary>
        public void LoadReports()
        {
            _mainForm.LoadReports(this.cmbPrintReports, "*.frx", new DirectoryInfo(Application.StartupPath + "\\Audio_Report"), "Audio Report - ", MeasureTypes.AudioSession, UserSettingsManager.GetInstance.GeneralSettings.DefaultAudReportIndex, true);
            _mainForm.LoadReports(this.cmbPrintReports, "*.frx", new DirectoryInfo(Application.StartupPath + "\\Tymp_Report"), "Tymp Report - ", MeasureTypes.ImpedanceSession, UserSettingsManager.GetInstance.GeneralSettings.DefaultTympReportIndex, false);
            _mainForm.LoadReports(this.cmbPrintReports, "*.frx", new DirectoryInfo(Application.StartupPath + "\\Speech_Report"), "Speech Report - ", MeasureTypes.SpeechSession, UserSettingsManager.GetInstance.GeneralSettings.DefaultSpeechReportIndex, false);
            _mainForm.LoadReports(this.cmbPrintReports, "*.frx", new DirectoryInfo(Application.StartupPath + "\\Combi_Report"), "Combi Report - ", MeasureTypes.None, UserSettingsManager.GetInstance.GeneralSettings.DefaultCombiReportIndex, false);
            _mainForm.LoadReports(this.cmbPrintReports, "*.frx", new DirectoryInfo(Application.StartupPath + "\\FastReport_files"), "Symbol Report - ", MeasureTypes.None, -1, false);

            // Selects the first entry whenever any report was found; an empty combo keeps no
            // selection.
            if (cmbPrintReports.Items.Count > 0)
                cmbPrintReports.SelectedIndex = 0;

            this.cbHideSensitiveInfo.Checked = UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport;
        }
    }
}
