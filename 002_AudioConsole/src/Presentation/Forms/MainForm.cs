/*
 * Main window of the audio console. Its constructor prepares the device window, builds the
 * controls, fills the report list and manuals menu, and hooks power-mode events. Depending on XML
 * settings, it also starts live-command polling or makes the window transparent. Language, patient
 * and operator state come from singleton managers. SetLanguage and UpdateSize both rebuild the
 * title from the current patient and use the safe name format when the report setting hides
 * sensitive info. On system suspend the form stops running audio streams and resets the
 * communication buttons of the test panels.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Collections;

using Microsoft.Win32;

using Himsa.Noah.Modules;
using Patient = AudioConsole.BusinessLogic.Concepts.Patient;

using ATlib;

using AudioConsole;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using AudioConsole.Persistence.Gateways.Interface;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways;
using AudioConsole.Interfaces;


using global::BusinessLogic.StreamingEngines;
using global::BusinessLogic.AudioStreaming;
using Quadetor.Common;
using Quadetor;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms.VisualStyles;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Lifetime;
using System.ComponentModel;

namespace AudioConsole.Presentation.Forms
{
    public partial class MainForm : Form, IMultiLanguage, Himsa.Noah.Modules.ICallbackHandler
    {
        public const int ModuleId = 1;
        public const int ManufacturerId = 142;
        public const int ManufactureModuleId = 9306113;

        private const int RF_DISABLE_SERIAL_CHECK = 41251;
        private const int RF_OK = 41264;
        private const int RF_GENERAL_1 = 41252;
        private const int RF_GENERAL_2 = 41253;
        /// <summary>
        /// These gateways are fetched from the persistence singleton during field initialization,
        /// which runs before the constructor body, so the persistence manager must already be
        /// usable when the form is created.
        /// </summary>
        AudioConsole.Interfaces.IAudioSessionDBGateway _audiogramGateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
        AudioConsole.Interfaces.ITympanogramDBGateway _tympanogramGateway = PersistenceManager.GetInstance.GetTympanogramDBGateway();

        private ModuleAPI _moduleAPI;
        private Himsa.Noah.Modules.Action _currentAction;
        private ArrayList _ActionRefList;

        private string _gdtType;

        WebManager WM = new WebManager();

        private MenuStrip _menu;
        private System.Windows.Forms.ToolStripMenuItem miFiles;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miTools;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private ToolStripMenuItem miPrint;
        private ToolStripMenuItem miPatientDatabase;
        private ToolStripMenuItem miSetup;
        private ToolStrip _toolMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbHelp;

        /// <summary>
        /// Set in the constructor to the primary screen's full bounds rather than its working area.
        /// </summary>
        public Size maxSize;

        //new settings for a new GUI
        public bool NewGuiLook = true;
        /// <summary>
        /// Holds controls registered through AddControl. ClearControls removes them from the form
        /// but leaves them in this list, so entries keep accumulating across calls.
        /// </summary>
        ArrayList controlsLoaded = new ArrayList();
        private bool _manageAudShown = false;
        /// <summary>
        /// Created eagerly together with the form rather than on first use.
        /// </summary>
        private ManageAudiograms _manageAudiogramsForm = new ManageAudiograms();
        private ToolStripComboBox tsbOperator;
        private ToolStripLabel lblOperator;
        private ToolStripMenuItem miManuals;
        private ToolStripComboBox tsbReports;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbPrintPreview;
        private ToolStripButton tsbSetup;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbPdfExport;
        private System.Windows.Forms.SaveFileDialog _fileDialog;
        private System.Windows.Forms.ToolStripMenuItem miPrintPreview;

        /// <summary>
        /// Win32 SendMessage import. Msg is marshaled as an unsigned 32-bit value, and the window
        /// procedure's result comes back as an int.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int SendMessage(IntPtr hwnd, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] int Msg, IntPtr wParam, IntPtr lParam);
        private ToolStripButton tsmHandleOperators;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmManageAudiograms;
        private ToolStripMenuItem miManageOperators;
        private ToolStripButton tsmCreateNewOperator;
        private ToolStripLabel tslPrintReport;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbManageAudiogram;
        private ToolStripMenuItem test2ToolStripMenuItem;
        private ToolStripMenuItem tsmiRemoteSupport;
        private TableLayoutPanel tableLayoutPanel1;
        private LeftControl _leftControl;
        private RightControl _rightControl;
        private ToolTip ttLeftRight;
        private NoFocusBorderButton btnLeftRight;
        private NoFocusBorderButton btnStopTest;
        private ToolTip ttStopTest;

        private ToolStripButton tsbCombiReports;
        private ToolStripMenuItem miWhatsNew;

        public string GdtType
        {
            get { return _gdtType; }
            set { _gdtType = value; }
        }

        private System.Windows.Forms.Timer liveCommandPoller;

        private bool _pollForLiveCommands = false;

        /// <summary>
        /// The setter only acts on a false-to-true change: it stores the flag, tells the command
        /// handler to poll and starts the timer. Assigning false, or true a second time, does
        /// nothing, so polling cannot be switched off through this property.
        /// </summary>
        public bool PollForLiveCommands
        {
            get { return _pollForLiveCommands; }
            set
            {
                if (_pollForLiveCommands != true && value == true)
                {
                    _pollForLiveCommands = value;
                    AudioConsole.BusinessLogic.CommandXmlHandler.GetInstance.SetPollForLiveCommands(_pollForLiveCommands);
                    // Needs the timer created by InitializeComponent; setting the property to true
                    // before that throws a NullReferenceException.
                    liveCommandPoller.Enabled = true;
                }
            }
        }
        public bool DataEncryption = false;
        private bool _connectedToNoah = true;
        private bool _acceptToDisconnect = false;
        private bool _allowPatientSwitch = false;
        private Himsa.Noah.Modules.Action _audiogramAction = null;
        private Himsa.Noah.Modules.Action _tympanogramActionLeft = null;
        private Himsa.Noah.Modules.Action _tympanogramActionRight = null;
        private IContainer components = null;

        /// <summary>
        /// Private, so the form is reached through the static GetInstance property.
        /// </summary>
        private MainForm()
        {
            BusinessLogic.LogManager.GetInstance.AppendLineToLog("AudioConsole MainForm loading...");
            try
            {
                // The device window looks for the audiometer when its Load runs, so it is made in
                // the program's (dual-channel) mode and shown once before any panel asks for it.
                Quadetor.Presentation.USBForm.RunMode = Quadetor.Presentation.RunMode.AUDIOCONSOLE;
                USBManager.GetInstance.ConnectedDevice = Quadetor.Presentation.USBForm.GetInstance;
                // Show followed immediately by Hide makes the window create its handle and run
                // Load once while staying invisible.
                Quadetor.Presentation.USBForm.GetInstance.Show();
                Quadetor.Presentation.USBForm.GetInstance.Hide();

                // This must come before the steps below: they use controls it creates, including
                // liveCommandPoller, which PollForLiveCommands enables.
                InitializeComponent();

                LoadManuals();

                _leftControl.MainForm = this;
                ExpandLeftSide();
                maxSize = new System.Drawing.Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                // The minimum window size is fixed at 1024 by 600 pixels whatever the screen size.
                this.MinimumSize = new System.Drawing.Size(1024, 600);

                // Starts with audiogram reports; LoadReports(type) later refills the same combo
                // box for other measure types.
                LoadReports(MeasureTypes.AudioSession);

                //remove mouse over/down color
                btnLeftRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                btnLeftRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;

                // Subscribes to system power changes so that streaming is stopped on suspend.
                SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

                // Polling starts only when the parameter is ON; any other value leaves the timer
                // disabled.
                if (Persistence.Gateways.Interface.XMLParameters.GetInstance.LiveCommands == Persistence.Gateways.Interface.XMLParameter.ON)
                {
                    PollForLiveCommands = true;
                }

                // In silent screen mode the window is made fully transparent instead of hidden, so
                // it keeps existing and running.
                if (Persistence.Gateways.Interface.XMLParameters.GetInstance.ScreenMode == Persistence.Gateways.Interface.XMLParameter.SILENT)
                    Opacity = 0;
            }
            catch (Exception ex)
            {
                // Any startup failure is shown in a message box and then swallowed, so the form is
                // still constructed even if later setup steps were skipped.
                MessageBox.Show(ex.ToString());
            }
        }

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Resume is ignored; only Suspend triggers any work.
            switch (e.Mode)
            {
                case PowerModes.Resume:
                    break;
                case PowerModes.Suspend:
                    StreamingEngine swo = this.RightControl.OperationControlContainer.StreamingEngineOprToPatientNew;
                    StreamingEngine swp = this.RightControl.OperationControlContainer.StreamingEnginePatientToOprNew;
                    SoundDeviceController sdc = this.RightControl.OperationControlContainer.SoundDeviceController1;
                    // Each engine is stopped only if it exists and is running, so a suspend with
                    // no active stream just resets the buttons.
                    if (swo != null && swo.Running) { swo.Stop(); }
                    if (swp != null && swp.Running) { swp.Stop(); }
                    // The reset runs on every suspend, for the pure-tone panel, the speech panel
                    // and both QuickSIN controls, so their buttons match the stopped streams.
                    this.RightControl.OperationControlContainer.GetPuretoneControlPanel.CommunicationControl1.InitButtons();
                    this.RightControl.OperationControlContainer.GetSpeechControlPanel.CommunicationControl1.InitButtons();
                    this.RightControl.OperationControlContainer.GetQuickSINControlPanel.QuickSINStartControl.CommunicationControl1.InitButtons();
                    this.RightControl.OperationControlContainer.GetQuickSINControlPanel.QuickSINTestControl.CommunicationControl1.InitButtons();
                    break;
            }
        }

        public static MainForm GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Reapplies every menu and toolbar caption from the language manager by item number and
        /// rebuilds the title. It then reloads manuals and operators, so calling it also moves the
        /// operator selection back to the saved default when that default is in range.
        /// </summary>
        public void SetLanguage()
        {
            miTools.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(1);
            miFiles.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(0);
            miAbout.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(4);
            miHelp.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(2);
            miExit.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(3);
            miWhatsNew.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(1048);
            miPrint.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(9);
            miPrintPreview.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(8);
            miManageOperators.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(10);
            tsmCreateNewOperator.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(16);
            miManuals.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(11);
            miSetup.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(109);
            miPatientDatabase.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(49);

            tsbPdfExport.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(13);
            tsbPrint.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(9);
            tsbPrintPreview.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(8);
            tsbReports.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(122);
            tsbSetup.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(109);
            tsmHandleOperators.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(10);
            tsmManageAudiograms.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(266);
            // Labels get a colon appended after the translated text.
            tslPrintReport.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(117) + ":";
            tsbManageAudiogram.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(266);
            tsmiRemoteSupport.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(705);
            tsbCombiReports.Text = BusinessLogic.LanguageManager.GetInstance.GetItem(896);

            // Without a patient the title is the plain program name. With a patient, the safe
            // formatter is used when sensitive info is hidden in reports, and the full formatter
            // otherwise.
            if (AudioConsole.BusinessLogic.SessionManager.GetInstance.CurrentPatient != null)
                if (BusinessLogic.UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport)
                {
                    this.Text = Patient.GetFormatted_SAFE_PatientNameStringForFormTitle(AudioConsole.BusinessLogic.SessionManager.GetInstance.CurrentPatient);
                }
                else
                {
                    this.Text = Patient.GetFormattedPatientNameStringForFormTitle(AudioConsole.BusinessLogic.SessionManager.GetInstance.CurrentPatient);
                }
            else
                this.Text = "AudioConsole";

            ttLeftRight.SetToolTip(btnLeftRight, BusinessLogic.LanguageManager.GetInstance.GetItem(880));
            ttStopTest.SetToolTip(btnStopTest, BusinessLogic.LanguageManager.GetInstance.GetItem(204));

            lblOperator.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(227) + ":";

            // The manual table is reloaded before the menu is rebuilt, so the menu uses the fresh
            // table.
            AudioConsole.BusinessLogic.SetupManager.GetInstance.LoadUserManuals();
            LoadManuals();
            LoadOperators();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void ClearControls()
        {
            // Removes each recorded control from the form; the list itself is not cleared.
            foreach (Control c in controlsLoaded)
                this.Controls.Remove(c);
        }

        /// <summary>
        /// Only records the control; placing it on the form is left to the caller.
        /// </summary>
        public void AddControl(Control control)
        {
            controlsLoaded.Add(control);
        }

        /// <summary>
        /// Reloads operators from the database into the session and the combo box. Example with
        /// three operators: DefaultOperatorIndex 1 makes index 1 current, marks it Default and
        /// selects it. DefaultOperatorIndex 5 is ignored; the existing CurrentOperatorIndex is kept
        /// if it is 0 to 2, otherwise index 0 is chosen. With no operators the combo stays empty
        /// and the session index is left unchanged.
        /// </summary>
        public void LoadOperators()
        {
            BusinessLogic.SessionManager.GetInstance.Operators = BusinessLogic.PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperatorsInObjectArray();
            tsbOperator.Items.Clear();
            tsbOperator.Items.AddRange(BusinessLogic.SessionManager.GetInstance.Operators);
            if (tsbOperator.Items.Count > 0)
            {
                if ((BusinessLogic.UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex >= 0) && (BusinessLogic.UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex < this.tsbOperator.Items.Count))
                {
                    BusinessLogic.SessionManager.GetInstance.CurrentOperatorIndex = BusinessLogic.UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex;
                    ((AudioConsole.BusinessLogic.Concepts.Operator)BusinessLogic.SessionManager.GetInstance.Operators[BusinessLogic.SessionManager.GetInstance.CurrentOperatorIndex]).Default = true;
                }
                if ((BusinessLogic.SessionManager.GetInstance.CurrentOperatorIndex > -1) && (BusinessLogic.SessionManager.GetInstance.CurrentOperatorIndex < this.tsbOperator.Items.Count))
                    tsbOperator.SelectedIndex = BusinessLogic.SessionManager.GetInstance.CurrentOperatorIndex;
                else
                {
                    tsbOperator.SelectedIndex = 0;
                    BusinessLogic.SessionManager.GetInstance.CurrentOperatorIndex = 0;
                }
            }
        }

        /// <summary>
        /// Refreshes the title the same way SetLanguage does, then calls the size-change handler
        /// directly so layout is recomputed without an actual resize.
        /// </summary>
        public void UpdateSize()
        {

            if (AudioConsole.BusinessLogic.SessionManager.GetInstance.CurrentPatient != null)
                if (BusinessLogic.UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport)
                {
                    this.Text = Patient.GetFormatted_SAFE_PatientNameStringForFormTitle(AudioConsole.BusinessLogic.SessionManager.GetInstance.CurrentPatient);
                }
                else
                {
                    this.Text = Patient.GetFormattedPatientNameStringForFormTitle(AudioConsole.BusinessLogic.SessionManager.GetInstance.CurrentPatient);
                }
            else
                this.Text = "AudioConsole";

            MainForm_SizeChanged(this, new EventArgs());
        }

        /// <summary>
        /// Disables the menu strip and the tool strip together; EnableMenus re-enables both.
        /// </summary>
        public void DisableMenus()
        {
            _menu.Enabled = false;
            _toolMenu.Enabled = false;
        }

        public void EnableMenus()
        {
            _menu.Enabled = true;
            _toolMenu.Enabled = true;
        }

        public void CollapseMenuAndToolStrip()
        {
            _toolMenu.Visible = false;
            _menu.Visible = false;
        }

        /// <summary>
        /// With NewGuiLook on, only the tool strip is shown again and the menu strip stays hidden;
        /// the old look shows both.
        /// </summary>
        public void ExpandMenuAndToolStrip()
        {
            if (NewGuiLook)
            {
                _toolMenu.Visible = true;
            }
            else
            {
                _toolMenu.Visible = true;
                _menu.Visible = true;
            }
        }

        /// <summary>
        /// Picks the report folder under the startup path and the saved default index for the
        /// measure type, then fills the toolbar combo with that folder's .frx files. Any exception,
        /// such as a missing folder, is swallowed after the overload has already cleared the combo,
        /// leaving it empty.
        /// </summary>
        public void LoadReports(MeasureTypes type)
        {
            try
            {
                int defaultReportIndex = 0;
                string reportPath = "";

                if (type == MeasureTypes.AudioSession)
                {
                    reportPath = System.Windows.Forms.Application.StartupPath + "\\Audio_Report";
                    defaultReportIndex = UserSettingsManager.GetInstance.GeneralSettings.DefaultAudReportIndex;
                }
                else if (type == MeasureTypes.ImpedanceSession)
                {
                    reportPath = System.Windows.Forms.Application.StartupPath + "\\Tymp_Report";
                    defaultReportIndex = UserSettingsManager.GetInstance.GeneralSettings.DefaultTympReportIndex;
                }
                else if (type == MeasureTypes.SpeechSession)
                {
                    reportPath = System.Windows.Forms.Application.StartupPath + "\\Speech_Report";
                    defaultReportIndex = UserSettingsManager.GetInstance.GeneralSettings.DefaultSpeechReportIndex;
                }

                DirectoryInfo dirInfo = new DirectoryInfo(reportPath);

                LoadReports(tsbReports.ComboBox, "*.frx", dirInfo, "", type, defaultReportIndex, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds one item per matching file. The Tag holds the full path and ItemObject holds the
        /// measure type, so a selection carries both the file to load and its type. Passing false
        /// for clearItems lets callers append several folders into one combo.
        /// </summary>
        public void LoadReports(ComboBox comboBox, string searchPattern, DirectoryInfo dirInfo, string specialText, MeasureTypes type, int defaultReportIndex, bool clearItems)
        {
            if (clearItems)
                comboBox.Items.Clear();

            foreach (FileInfo info in dirInfo.GetFiles(searchPattern))
            {
                ComboBoxExItem item = new ComboBoxExItem();
                // Drops the last four characters, the ".frx" extension, from the name. Example:
                // "Tymp.frx" with an empty prefix becomes "Tymp".
                item.Text = specialText + info.Name.Substring(0, info.Name.Length - 4);
                item.Tag = info.FullName;
                item.ItemObject = type;
                // Skips only the report whose display text equals this string exactly; with a
                // non-empty specialText prefix the text no longer matches and the report is added.
                if(item.Text!= "03_Lärm")
                comboBox.Items.Add(item);
            }

            // Selects the saved default if it is below the item count, otherwise the first item.
            // Example: with 4 reports and a default of 6, index 0 is selected. A default of -1
            // leaves nothing selected, and on an empty combo setting index 0 throws
            // ArgumentOutOfRangeException.
            if (comboBox.Items.Count > defaultReportIndex)
                comboBox.SelectedIndex = defaultReportIndex;
            else
                comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the manuals submenu from the setup manager's table, one item per key, each with
        /// a DPI-scaled PDF icon and sharing manuals_Click. Hashtable enumeration order is
        /// unspecified, so the order of the items is not fixed.
        /// </summary>
        public void LoadManuals()
        {
            Hashtable ht = AudioConsole.BusinessLogic.SetupManager.GetInstance.GetUserManuals;
            IEnumerator ienum = ht.GetEnumerator();
            miManuals.DropDownItems.Clear();
            ToolStripMenuItem tsmi;

            foreach (object obj in ht)
            {
                DictionaryEntry de = (DictionaryEntry)obj;
                tsmi = new ToolStripMenuItem(de.Key.ToString());
                tsmi.Click += new EventHandler(this.manuals_Click);
                tsmi.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.pdfexport, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.pdfexport.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                miManuals.DropDownItems.Add(tsmi);
            }
        }
    }
}
