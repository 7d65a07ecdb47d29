using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls.ExpandableDataGridView;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>Which buttons the left side shows (SetButtonLayout, first argument).</summary>
    public enum PatientViewButtonLayout { NoButtons = 0, ViewPatientsOnly = 1 }

    /// <summary>
    /// The session state of the left side (SetButtonLayout, second argument): Started takes new
    /// tests, EndExitet (an interface session ended or run from outside) takes none.
    /// </summary>
    public enum PresentControlStatusMode { Started = 1, EndExitet = 2 }

    /// <summary>Ear chosen by the XML3 live commands "left" and "right".</summary>
    public enum Side { Left, Right }

    /// <summary>
    /// The left half of the main window: the selected patient, the buttons that start a new
    /// audiogram or tympanogram, the patient's measurements (newest first, speech results as
    /// children of their audiogram) and the connected instruments. Selecting a measurement shows
    /// it on the right side; stopping a test stores it (the database in stand-alone mode, Noah in
    /// NOAH mode; the other interfaces export when the program closes).
    /// </summary>
    public partial class LeftControl : UserControl, IMultiLanguage
    {
        private const int DATETIME_COL = 1;
        private const int MEASURE_TYPE_COL = 2;
        private const int ID_COL = 3;
        private const int DATETIME_SORT_COL = 4;

        private Patient _patient;
        private Measure _previousMeasure;
        private PatientViewButtonLayout _buttonLayout = PatientViewButtonLayout.ViewPatientsOnly;
        private PresentControlStatusMode _statusMode = PresentControlStatusMode.Started;
        private bool _startStopEnabled = true;
        private bool _screenSaverEnabled = true;

        public LeftControl()
        {
            InitializeComponent();
            ClearControl();
        }

        #region Properties

        /// <summary>The main window; MainForm sets it right after its designer code.</summary>
        public MainForm MainForm { get; set; }

        public TreeGridView PatientMeasures
        {
            get { return tgvMeasures; }
        }

        /// <summary>The measurement shown before the current one (RightControl compares against it).</summary>
        public Measure PreviousMeasure
        {
            get { return _previousMeasure; }
            set { _previousMeasure = value; }
        }

        public InstrumentManagerControl InstrumentManagerControl
        {
            get { return _instrumentManagerControl; }
        }

        /// <summary>The stop button of the running test, which lies over the main window.</summary>
        public Button StopButton
        {
            get { return Main.StopButton; }
        }

        public bool ScreenSaverEnabled
        {
            get { return _screenSaverEnabled; }
        }

        private MainForm Main
        {
            get { return MainForm ?? MainForm.GetInstance; }
        }

        private bool TestRunning
        {
            get
            {
                return SessionManager.GetInstance.ProgramState == ProgramState.TestMode ||
                       SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode;
            }
        }

        #endregion

        #region Patient

        public Patient GetPatientData()
        {
            return _patient;
        }

        /// <summary>
        /// Shows the patient and lists the patient's measurements. refresh is true when the same
        /// patient is only brought up to date (the measurement on the right stays); false starts
        /// with a newly chosen patient.
        /// </summary>
        public void SetPatientData(Patient patient, bool refresh)
        {
            _patient = patient;
            if (!refresh)
                _previousMeasure = null;

            if (patient == null)
            {
                lblNameValue.Text = "";
                lblIDValue.Text = "";
                lblBirthDateValue.Text = "";
                lblAgeValue.Text = "";
            }
            else
            {
                lblNameValue.Text = UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport
                    ? Patient.GetFormatted_SAFE_PatientNameStringForFormTitle(patient)
                    : Patient.GetFormattedPatientNameStringForFormTitle(patient);
                lblIDValue.Text = patient.ID;
                lblBirthDateValue.Text = patient.BirthDate == DateTime.MinValue ? "" : patient.BirthDate.ToShortDateString();
                lblAgeValue.Text = patient.BirthDate == DateTime.MinValue ? "" : patient.CalculateAge().ToString();
                Main.RightControl.EnableRightControl();
            }

            LoadTreeGridView();
            UpdateButtons();
        }

        /// <summary>Empties the left side: no patient, no measurements, no new test.</summary>
        public void ClearControl()
        {
            _patient = null;
            _previousMeasure = null;
            lblNameValue.Text = "";
            lblIDValue.Text = "";
            lblBirthDateValue.Text = "";
            lblAgeValue.Text = "";
            tgvMeasures.Nodes.Clear();
            UpdateButtons();
        }

        #endregion

        #region Measurement list

        /// <summary>
        /// Lists the measurements of the patient: read from the database (which also fills
        /// SessionManager.Measures), or in NOAH mode the Measures the Noah session filled.
        /// </summary>
        public void LoadTreeGridView()
        {
            tgvMeasures.Nodes.Clear();

            if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH)
            {
                if (_patient == null)
                    return;
                PersistenceManager.GetInstance.GetPatientDBGateway().GetMeasuresToList(_patient.RecID);
            }

            foreach (object[] dr in SessionManager.GetInstance.Measures)
                AddNodeToTreeView(dr);

            tgvMeasures.ClearSelection();
        }

        /// <summary>
        /// One row per measurement (dr as GetMeasuresToList fills it: 0 ID, 1 date, 8 type
        /// "1" audiogram / "2" tympanogram, 9 date ticks); an audiogram with speech results gets a
        /// child row of type 3.
        /// </summary>
        private void AddNodeToTreeView(object[] dr)
        {
            string type = dr[8].ToString();
            TreeGridNode node = tgvMeasures.Nodes.Add("", dr[1].ToString(), type, dr[0].ToString(), dr[9].ToString());
            node.ImageIndex = type == "2" ? 2 : 0;

            if (type == "1")
            {
                AudioSession audiogram = SessionManager.GetInstance.PatientAudiograms[dr[0].ToString()] as AudioSession;
                if (audiogram != null && audiogram.HasSpeechDataProp)
                {
                    TreeGridNode child = node.Nodes.Add("", dr[1].ToString(), 3, dr[0].ToString(), dr[9].ToString());
                    child.ImageIndex = 1;
                }
            }
        }

        private TreeGridNode GetSelectedNode()
        {
            foreach (TreeGridNode node in tgvMeasures.Nodes)
            {
                if (node.Selected)
                    return node;
                if (node.HasChildren)
                    foreach (TreeGridNode child in node.Nodes)
                        if (child.Selected)
                            return child;
            }
            return null;
        }

        /// <summary>The selected row as a Measure (ID, date, type), or null.</summary>
        public Measure GetSelectedMeasure()
        {
            TreeGridNode node = GetSelectedNode();
            if (node == null)
                return null;
            try
            {
                MeasureTypes type = MeasureTypes.None;
                switch (Convert.ToInt16(node.Cells[MEASURE_TYPE_COL].Value.ToString()))
                {
                    case 1: type = MeasureTypes.AudioSession; break;
                    case 2: type = MeasureTypes.ImpedanceSession; break;
                    case 3: type = MeasureTypes.SpeechSession; break;
                }
                bool isShadow = node.DefaultCellStyle.BackColor == Color.LightGray;
                return new Measure(GeneralHelper.GetInstance.ConvertFromStringToInt(node.Cells[ID_COL].Value.ToString()),
                                   DateTime.Parse(node.Cells[DATETIME_COL].Value.ToString()), isShadow, type);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Shows the selected measurement on the right side, with the reports of its type. While a
        /// test runs the selection only moves the list.
        /// </summary>
        public void SelectAndDisplayMeasure()
        {
            if (TestRunning)
                return;

            Measure m = GetSelectedMeasure();
            if (m == null)
                return;

            switch (m.Type)
            {
                case MeasureTypes.AudioSession:
                case MeasureTypes.SpeechSession:
                    // A start that only lists the patient's measures (GDT 6311, XML3 READ) has not read them.
                    if (!SessionManager.GetInstance.PatientAudiograms.ContainsKey(m.ID.ToString()) && SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH)
                        ReloadPatientAudiograms();
                    AudioSession audiogram = SessionManager.GetInstance.PatientAudiograms[m.ID.ToString()] as AudioSession;
                    if (audiogram == null)
                        return;
                    // A stored measure is mapped without its patient (Measure.MapMetaData); the
                    // list holds the current patient's measures.
                    audiogram.Patient = SessionManager.GetInstance.CurrentPatient;
                    SessionManager.GetInstance.A1 = audiogram;
                    SessionManager.GetInstance.DisplayMeasureType = m.Type;
                    Main.RightControl.LoadAudiogram(audiogram);
                    if (m.Type == MeasureTypes.SpeechSession)
                        Main.RightControl.LoadSpeechSession(audiogram);
                    break;
                case MeasureTypes.ImpedanceSession:
                    if (!SessionManager.GetInstance.PatientTympanograms.ContainsKey(m.ID.ToString()) && SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH)
                        foreach (DataRow row in PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(_patient.RecID).Rows)
                            SessionManager.GetInstance.PatientTympanograms[row["ID"].ToString()] = PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(row);
                    Tympanogram tympanogram = SessionManager.GetInstance.PatientTympanograms[m.ID.ToString()] as Tympanogram;
                    if (tympanogram == null)
                        return;
                    tympanogram.Patient = SessionManager.GetInstance.CurrentPatient;
                    SessionManager.GetInstance.T1 = tympanogram;
                    SessionManager.GetInstance.DisplayMeasureType = MeasureTypes.ImpedanceSession;
                    Main.RightControl.LoadTympanogram(tympanogram);
                    break;
                default:
                    return;
            }

            Main.LoadReports(m.Type == MeasureTypes.SpeechSession ? MeasureTypes.SpeechSession : m.Type);
            _previousMeasure = m;
            Main.UpdateSize();
        }

        /// <summary>Selects the measure's row (its ID and type; a speech result in its expanded audiogram), or none when it is not listed.</summary>
        public void SelectMeasure(Measure m)
        {
            tgvMeasures.ClearSelection();
            foreach (TreeGridNode node in tgvMeasures.Nodes)
                if (node.Cells[ID_COL].Value.ToString() == m.ID.ToString() && (node.Cells[MEASURE_TYPE_COL].Value.ToString() == "2") == (m.Type == MeasureTypes.ImpedanceSession))
                {
                    if (m.Type == MeasureTypes.SpeechSession && node.HasChildren && node.Expand())
                        node.Nodes[0].Selected = true;
                    else
                        node.Selected = true;
                    return;
                }
        }

        /// <summary>Sorts the list by a column; order 2 is descending. The date column sorts by time.</summary>
        public void SortList(int column, int order)
        {
            if (column == DATETIME_COL)
                column = DATETIME_SORT_COL;
            if (column < 0 || column >= tgvMeasures.Columns.Count)
                return;
            tgvMeasures.Sort(tgvMeasures.Columns[column], order == 2 ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        #endregion

        #region Tests

        /// <summary>
        /// Starts a new test of the given type for the current patient. A resumed test keeps its
        /// measurement; otherwise RightControl.StartTest makes a new one.
        /// </summary>
        public void HandleStartTest(MeasureTypes type)
        {
            if (SessionManager.GetInstance.CurrentPatient == null)
                SessionManager.GetInstance.CurrentPatient = _patient;
            if (SessionManager.GetInstance.CurrentPatient == null)
                return;

            if (SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode)
                SessionManager.GetInstance.ProgramState = ProgramState.TestMode;

            SessionManager.GetInstance.StartNewTestType = type;
            SessionManager.GetInstance.DisplayMeasureType = type;

            if (type == MeasureTypes.ImpedanceSession && SessionManager.GetInstance.ProgramState == ProgramState.TestMode)
            {
                SessionManager.GetInstance.T1 = new Tympanogram();
                _previousMeasure = null; // LoadTympanogram then selects the tab anew, and the panel connects to the new tympanogram
            }

            tgvMeasures.ClearSelection();
            // A tympanogram's tabs are built by LoadTympanogram below; built here for the audiogram they
            // would start the pure-tone panel, which a tympanometer has not.
            // A device the operation panels have not taken up yet (the start runs) would be started
            // on unset panels: its take-up starts the test again.
            if (type != MeasureTypes.ImpedanceSession && (Main.RightControl.OperationControlContainer.DeviceTakenUp || !USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady))
                Main.RightControl.EnableRightControl();
            Main.RightControl.StartTest(type);
            // The new session's pure-tone panel starts at the set-up's start ear, frequency and level.
            if (type == MeasureTypes.AudioSession && InstrumentManager.GetInstance.Feature.PureToneAudiometri)
            {
                if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                    Main.RightControl.OperationControlContainer.GetPuretone200ControlPanel.InitForEachSession();
                else
                {
                    Main.RightControl.OperationControlContainer.GetPuretoneControlPanel.InitializedForThisSession = false;
                    Main.RightControl.OperationControlContainer.GetPuretoneControlPanel.InitForEachSession();
                }
            }
            // The new session's speech panels are set up again when their tabs are chosen.
            if (type == MeasureTypes.AudioSession)
            {
                Main.RightControl.OperationControlContainer.GetSpeechControlPanel.InitializedForThisSession = false;
                Main.RightControl.OperationControlContainer.GetDualSpeechControlPanel.InitializedForThisSession = false;
            }
            if (type == MeasureTypes.ImpedanceSession)
                Main.RightControl.LoadTympanogram(SessionManager.GetInstance.T1);
            Main.LoadReports(type);

            UpdateButtons();
            Main.UpdateSize();
        }

        /// <summary>Starts the next test of SessionManager.StartNewTestType.</summary>
        public void StartNewTest()
        {
            SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
            HandleStartTest(SessionManager.GetInstance.StartNewTestType == MeasureTypes.None
                ? MeasureTypes.AudioSession
                : SessionManager.GetInstance.StartNewTestType);
        }

        /// <summary>
        /// Ends the running test of the given type and stores its measurement: in stand-alone
        /// mode the audiogram goes into the database (the tympanogram through the tympanogram panel), in
        /// NOAH mode into the Noah session.
        /// </summary>
        public void HandleStopTest(MeasureTypes type)
        {
            Measure measure = SessionManager.GetInstance.GetMeasureObject(type);

            switch (SetupManager.GetInstance.ProgramInterface)
            {
                case ProgramInterfaces.DEFAULT:
                    if (type != MeasureTypes.ImpedanceSession)
                        SaveAudioSession();
                    else if (SessionManager.GetInstance.T1 != null && SessionManager.GetInstance.T1.HasData)
                        Main.RightControl.OperationControlContainer.GetTympControlpanel.button3_Click(this, EventArgs.Empty);
                    break;
                case ProgramInterfaces.NOAH:
                    if (measure != null)
                    {
                        // Its Data is written as the database gateways write it: encoded first. A
                        // session that cannot be encoded (the error is shown) is not saved.
                        if (measure is AudioSession)
                            try { ((AudioSession)measure).EncodeData(); } catch (Exception) { break; }
                        if (SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
                            Main.UpdateNoahMeasurement(measure);
                        else
                            Main.SaveMeasurementInNoah(measure);
                    }
                    break;
            }
            // The automatic PDF (Settings > Advanced) of the starts whose close writes none.
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH)
                Main.ExportPDFFromInterface();

            SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT)
                LoadTreeGridView();
            UpdateButtons();
        }

        /// <summary>Stops the running test (the stop button and the live command "stop").</summary>
        public void StopTest()
        {
            if (TestRunning)
                HandleStopTest(SessionManager.GetInstance.DisplayMeasureType);
            else
                UpdateButtons();
        }

        /// <summary>Ends the running test without storing it (the device went away).</summary>
        public void HandleCancelTest()
        {
            SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
            UpdateButtons();
        }

        /// <summary>Stores the session audiogram, new or resumed, and reloads the patient's audiograms.</summary>
        private bool SaveAudioSession()
        {
            AudioSession a1 = SessionManager.GetInstance.A1;
            if (a1 == null || !(a1.HasData() || a1.HasDualSpeechData() || a1.HasZenrefenData()) || _patient == null)
                return false;

            IAudioSessionDBGateway gateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
            if (SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode && a1.ID > 0)
                gateway.UpdateAudioSession(a1);
            else
                gateway.CreateAudioSession(a1);

            ReloadPatientAudiograms();
            return true;
        }

        /// <summary>Reads the patient's stored audiograms again into SessionManager.PatientAudiograms.</summary>
        public void ReloadPatientAudiograms()
        {
            IAudioSessionDBGateway gateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
            SessionManager.GetInstance.PatientAudiograms.Clear();
            foreach (DataRow row in gateway.GetPatientAudioSessions(_patient.RecID).Rows)
                SessionManager.GetInstance.PatientAudiograms.Add(row["ID"].ToString(), gateway.MapDataRowToAudioSessionObject(row));
        }

        public void Call_btnNewAudioSession()
        {
            btnNewAudioSession_Click(this, EventArgs.Empty);
        }

        public void Call_btnNewImpedanceSession()
        {
            btnNewImpedanceSession_Click(this, EventArgs.Empty);
        }

        /// <summary>The live command "play": starts a test when none runs.</summary>
        public void PlayMeasure_Click(object sender, EventArgs e)
        {
            if (!TestRunning)
                StartNewTest();
        }

        /// <summary>The live command "stop".</summary>
        public void StopMeasure_Click(object sender, EventArgs e)
        {
            StopTest();
        }

        /// <summary>The save button and the live command "save": stores the running test and ends it.</summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            StopTest();
        }

        /// <summary>The live commands "left"/"right": the ear of the pure-tone panel.</summary>
        public void SelectEar(Side side)
        {
            if (side == Side.Left)
                Main.RightControl.PureToneControlPanel.KeyPress_Left(UserSettingsManager.GetInstance.ControlKeys["Left"].ToString());
            else
                Main.RightControl.PureToneControlPanel.KeyPress_Right(UserSettingsManager.GetInstance.ControlKeys["Right"].ToString());
        }

        #endregion

        #region Buttons and layout

        public void SetButtonLayout(int layout, int status)
        {
            SetButtonLayout((PatientViewButtonLayout)layout, (PresentControlStatusMode)status);
        }

        public void SetButtonLayout(PatientViewButtonLayout layout, PresentControlStatusMode status)
        {
            _buttonLayout = layout;
            _statusMode = status;
            UpdateButtons();
        }

        /// <summary>
        /// Starting and stopping tests may be switched off from outside (no device yet, an
        /// automatic test running); this also covers the stop button of the main window.
        /// </summary>
        public void EnableDisableStartStopTestButton(bool flag)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(EnableDisableStartStopTestButton), flag);
                return;
            }
            _startStopEnabled = flag;
            Main.EnableDisableStartStopTestButton(flag);
            UpdateButtons();
        }

        /// <summary>Offers only the tests that the connected instruments can run.</summary>
        public void HandleValidInstruments()
        {
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            bool showButtons = _buttonLayout != PatientViewButtonLayout.NoButtons;
            btnPatientDatabase.Visible = showButtons && SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT;
            btnNewAudioSession.Visible = showButtons;
            btnNewImpedanceSession.Visible = showButtons;

            bool canStart = _patient != null && !TestRunning && _statusMode == PresentControlStatusMode.Started;
            InstrumentManager im = InstrumentManager.GetInstance;
            btnNewAudioSession.Enabled = canStart && (im.Feature.PureToneAudiometri || im.Feature.USB200Controlpanel || im.Feature.SpeechAudiometri);
            btnNewImpedanceSession.Enabled = canStart && (im.Feature.TympControlpanel || im.D2.Feature.TympControlpanel);
            btnSave.Visible = TestRunning && showButtons;
            btnPatientDatabase.Enabled = !TestRunning;
            tgvMeasures.Enabled = !TestRunning;
        }

        public void HandleNoah()
        {
            btnPatientDatabase.Visible = false;
            lblInterface.Text = "Noah";
            lblInterface.Visible = true;
        }

        /// <summary>Names the interface the program was started for.</summary>
        public void SetInterfaceText()
        {
            lblInterface.Text = SetupManager.GetInstance.ProgramInterface.ToString();
            lblInterface.Visible = true;
        }

        /// <summary>A test in an interface mode switches the screen saver of the left side off.</summary>
        public void EnableDisableScreenSaver(bool flag)
        {
            _screenSaverEnabled = flag;
        }

        public void UpdateControlSize()
        {
            gbPatient.Width = ClientSize.Width - gbPatient.Left * 2;
            PerformLayout();
        }

        public void SetLanguage()
        {
            gbPatient.Text = LanguageManager.GetInstance.GetItem(49);
            lblID.Text = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_ID) + ":";
            lblBirthDate.Text = LanguageManager.GetInstance.GetItem((long)LangKeys.FIELD_BIRTHDATE) + ":";
            lblAge.Text = LanguageManager.GetInstance.GetItem((long)LangKeys.MESSAGE_AGE) + ":";
            if (tgvMeasures.Columns.Count > 2)
            {
                tgvMeasures.Columns[DATETIME_COL].HeaderText = LanguageManager.GetInstance.GetItem(209);
                tgvMeasures.Columns[0].HeaderText = LanguageManager.GetInstance.GetItem(208);
            }
        }

        #endregion

        #region Events

        private void LeftControl_Load(object sender, EventArgs e)
        {
            ilMeasurements.Images.Clear();
            ilMeasurements.ImageSize = GeneralHelper.GetInstance.GetDPICorrectedSize(25, 20);
            ilMeasurements.Images.Add(Properties.Resources.Icon_AU_cross_circle_100x80);
            ilMeasurements.Images.Add(Properties.Resources.Icon_Speech_100x80);
            ilMeasurements.Images.Add(Properties.Resources.Icon_TY_100x80);
            tgvMeasures.ImageList = ilMeasurements;
            SetLanguage();
            UpdateControlSize();
        }

        private void btnPatientDatabase_Click(object sender, EventArgs e)
        {
            new AudioConsole.BusinessLogic.Commands.StartPatientDatabaseCommand(Main).Execute();
        }

        private void btnNewAudioSession_Click(object sender, EventArgs e)
        {
            if (TestRunning)
                StopTest();
            SessionManager.GetInstance.NewImpedanceSessionButtonPressed = false;
            SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
            HandleStartTest(MeasureTypes.AudioSession);
        }

        private void btnNewImpedanceSession_Click(object sender, EventArgs e)
        {
            if (TestRunning)
                StopTest();
            SessionManager.GetInstance.NewImpedanceSessionButtonPressed = true;
            SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
            HandleStartTest(MeasureTypes.ImpedanceSession);
        }

        private void tgvMeasures_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Mono raises CellClick before the grid selects the clicked row: select it here, so
            // the first click shows that measure (and not the one selected before).
            tgvMeasures.ClearSelection();
            tgvMeasures.Rows[e.RowIndex].Selected = true;
            SelectAndDisplayMeasure();
        }

        #endregion
    }
}
