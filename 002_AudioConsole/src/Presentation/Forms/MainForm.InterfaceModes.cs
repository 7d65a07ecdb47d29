/*
 * Starts the main form in one of several interface modes, where another program hands over a
 * patient and a request in an input file and the form either starts a new measurement or shows a
 * stored one. The GDT, generic and XML2 handlers share an outline: log the mode, hide the extended
 * tables tab, disable functions and operator controls, choose the current operator, read the
 * patient, then put SessionManager into TestMode or FinishedMode and load the matching view. GDT
 * input is read through GDTInterfaceGateway and dispatched on the type found in the file, XML and
 * WEBAPI input goes through the persistence interface gateway, and XML2 input is read from the
 * object array SessionManager.XML2InterfaceData. Shared state lives in the singletons
 * SessionManager (patient, operator, A1, T1, program state), UserSettingsManager and SetupManager.
 * CollapseLeftSide shrinks the left column of the layout so that only a small button remains
 * there.
 */
namespace AudioConsole.Presentation.Forms
{
    #region

    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;

    using AudioConsole.BusinessLogic;
    using AudioConsole.BusinessLogic.Concepts;
    using AudioConsole.Interfaces;
    using AudioConsole.Persistence.Gateways.DB.Access;
    using AudioConsole.Persistence.Gateways.Interface;
    using AudioConsole.Presentation.UserControls;

    using AudioConsole.Presentation.UserControls.ExpandableDataGridView;
    using AudioConsole.Properties;
    using Quadetor.Common;
    using global::Himsa.Noah.Modules;
    using Patient = AudioConsole.BusinessLogic.Concepts.Patient;

    #endregion

    /// <summary>
    /// The main form.
    /// </summary>
    public partial class MainForm : Form, IMultiLanguage, ICallbackHandler
    {
        /// <summary>
        /// Checks that the GDT input file exists, prepares the form and operator, then dispatches
        /// on the type read from the file. Types 6301 and 6302 start a new audiogram or tympanogram
        /// test, 6311 finds and shows a stored measurement whose date and time equal those in the
        /// file, and any other type only shows a message.
        /// </summary>
        private void HandleGDTinterface()
        {
            LogManager.GetInstance.AppendLineToLog("Running in GDT interface mode.");

            // Must run before the operator choice below, which indexes SessionManager.Operators.
            LoadOperators();

            UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab = false;

            // The GDT entry of InterfaceSettings supplies the InputFilename read by every gateway
            // call below; StoreDataInLocalDB is read from the same entry later.
            var settings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;

            // Without the GDT input file nothing is loaded: the form is disposed and the start ends.
            if (!File.Exists(settings.InputFilename))
            {
                MessageBox.Show("Error: GDT Input file was not found. Aborting.");
                Dispose();
            }
            else
            {
                // Limits the left panel to viewing patients; the generic handler uses NoButtons
                // instead.
                this.LeftControl.SetButtonLayout(PatientViewButtonLayout.ViewPatientsOnly, PresentControlStatusMode.EndExitet);
                this.DisableFunctionsInInterfaceMode();

                this.ToggleOperatorControlsVisibility(false);

                // RightControl's own interface setup runs in GDT mode too, not only in XML2 mode.
                this.RightControl.HandleXML2Interface();

                // When the user setting asks for it, the left side collapses and the stop button
                // is hidden, and UpdateSize reflows the layout after both changes.
                if (UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide)
                {
                    this.CollapseLeftSide();
                    this.StopButton.Visible = false;
                    this.UpdateSize();
                }

                // A non-negative DefaultOperatorIndex picks from the loaded Operators list, and
                // the as cast yields null if that entry is not an Operator; a negative index, e.g.
                // -1, fetches operator "999" from the database instead.
                if (UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex >= 0)
                {
                    SessionManager.GetInstance.CurrentOperatorIndex = UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex;
                    SessionManager.GetInstance.CurrentOperator = SessionManager.GetInstance.Operators[SessionManager.GetInstance.CurrentOperatorIndex] as Operator;
                }
                else
                {
                    SessionManager.GetInstance.CurrentOperator = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");
                    // GetOperator must return an object here, because its Name is replaced by an
                    // empty Name right away.
                    SessionManager.GetInstance.CurrentOperator.Name = new Name();
                }

                var gdtGateway = new GDTInterfaceGateway();
                Patient patient = null;
                // The type is kept in the _gdtType field, so it remains available after this
                // method returns; the default case also uses it in its message.
                _gdtType = gdtGateway.GetGdtType(settings.InputFilename);

                switch (_gdtType)
                {
                    // Both of these types share one branch that starts a new measurement for the
                    // patient in the file.
                    case "6301":
                    case "6302":
                        {
                            patient = gdtGateway.GetPatient(settings.InputFilename);
                            SessionManager.GetInstance.CurrentPatient = patient;

                            // With StoreDataInLocalDB set, the patient from the file is written to
                            // the local database and read back by its ID, so both patient and
                            // CurrentPatient become the database object whose RecID is used to
                            // load sessions below; otherwise the file's patient object is used as
                            // it is.
                            if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["GDT"]).StoreDataInLocalDB)
                            {
                                gdtGateway.CreatePatientInLocalDatabase(patient);
                                SessionManager.GetInstance.CurrentPatient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(patient.ID);
                                patient = SessionManager.GetInstance.CurrentPatient;
                            }

                            this.LeftControl.SetPatientData(patient, false);
                            this.Text = Patient.GetFormattedPatientNameStringForFormTitle(patient);

                            // New-test defaults: the audiogram view, no current audiogram in A1,
                            // and TestMode; the tympanogram path below switches DisplayMeasureType
                            // to ImpedanceSession.
                            SessionManager.GetInstance.DisplayMeasureType = MeasureTypes.AudioSession;
                            SessionManager.GetInstance.A1 = null;
                            SessionManager.GetInstance.ProgramState = ProgramState.TestMode;

                            this.RightControl.TabControl.Enabled = true;
                            this.RightControl.PureToneControlPanel.Tone = false;

                            // The input file decides whether a tympanogram (impedance) test or an
                            // audiogram test starts.
                            if (!gdtGateway.IsReceiverTymp(settings.InputFilename))
                            {
                                // Cleared first so that no entries of an earlier patient remain;
                                // each stored session of this patient is then added under its row
                                // ID as text.
                                SessionManager.GetInstance.PatientAudiograms.Clear();
                                foreach (DataRow row in PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(patient.RecID).Rows)
                                {
                                    AudioSession audioSession = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(row);
                                    SessionManager.GetInstance.PatientAudiograms.Add(row["ID"].ToString(), audioSession);
                                }

                                // Order matters here: the tree is built from the refilled list,
                                // the test is started, the graphics engine is initialised, and the
                                // instrument is then given A1 as it stands after StartTest.
                                this.LeftControl.LoadTreeGridView();
                                this.RightControl.StartTest(MeasureTypes.AudioSession);
                                this.RightControl.AudiogramDisplayControl.InitAudioGraphicsEngine(true);
                                InstrumentManager.GetInstance.SetAudiogram0(SessionManager.GetInstance.A1);
                            }
                            else
                            {
                                // The license flag is already true when
                                // StartTest(ImpedanceSession) runs.
                                InstrumentManager.GetInstance.TSMxxxLicenseOk = true;
                                this.RightControl.StartTest(MeasureTypes.ImpedanceSession);
                                this.LoadReports(MeasureTypes.ImpedanceSession);

                                SessionManager.GetInstance.DisplayMeasureType = MeasureTypes.ImpedanceSession;
                                // T1 must exist after StartTest, since its fields are written
                                // here: the operator name is cleared, the current operator is
                                // attached and the age is computed from CurrentPatient.
                                SessionManager.GetInstance.T1.OperatorName = "";
                                SessionManager.GetInstance.T1.Operator = SessionManager.GetInstance.CurrentOperator;
                                SessionManager.GetInstance.T1.PatientAge = SessionManager.GetInstance.CurrentPatient.CalculateAge();
                                this.RightControl.LoadTympanogram(SessionManager.GetInstance.T1);

                                // The control panel is switched only after the tympanogram has
                                // been loaded.
                                RightControl.OperationControlContainer.ChangeControlPanel();
                            }
                        }

                        break;

                    // Shows an earlier measurement of the patient whose stored date and time equal
                    // the timestamp in the input file; nothing is created in the database here.
                    case "6311":
                        {
                            patient = gdtGateway.GetPatient(settings.InputFilename);
                            // Keeps the file's patient, so the error message can still name it
                            // after CurrentPatient is replaced by a database lookup that may
                            // return null.
                            Patient requestedPatient = patient;
                            SessionManager.GetInstance.CurrentPatient = patient;
                            this.Text = Patient.GetFormattedPatientNameStringForFormTitle(patient);

                            // In both paths CurrentPatient ends up as the database patient with
                            // the file's ID; they differ only in whether the left panel receives
                            // that database patient with true or the file's patient with false.
                            if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["GDT"]).StoreDataInLocalDB)
                            {
                                SessionManager.GetInstance.CurrentPatient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(patient.ID);
                                patient = SessionManager.GetInstance.CurrentPatient;
                                this.LeftControl.SetPatientData(patient, true);
                            }
                            else
                            {
                                this.LeftControl.SetPatientData(patient, false);
                                SessionManager.GetInstance.CurrentPatient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(patient.ID);
                            }

                            // Null means no local patient has this ID: only a message is shown,
                            // but the FinishedMode state further below is still set.
                            if (SessionManager.GetInstance.CurrentPatient == null)
                            {
                                MessageBox.Show("The patient(" + requestedPatient.Name + ") with id: " + requestedPatient.ID + " was not found in the local database", "GDT Error");
                            }
                            else
                            {
                                int patientRecId = SessionManager.GetInstance.CurrentPatient.RecID;
                                bool handled = false;
                                // The six timestamp parts from the file are compared as text with
                                // the date and time columns of each stored row.
                                GDTDateTime testTimeStamp = gdtGateway.GetTestDateTime(settings.InputFilename);

                                if (!gdtGateway.IsReceiverTymp(settings.InputFilename))
                                {
                                    DataTable patientAudioSessions = PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(patientRecId);
                                    foreach (DataRow row in patientAudioSessions.Rows)
                                    {
                                        // Each part is matched as text, so a column whose text is
                                        // "09" does not match an hour of 9; only the first row
                                        // matching all six parts is used.
                                        if (row["dateYear"].ToString() == testTimeStamp.year.ToString() &&
                                            row["dateMonth"].ToString() == testTimeStamp.month.ToString() &&
                                            row["dateDay"].ToString() == testTimeStamp.day.ToString() &&
                                            row["timeHour"].ToString() == testTimeStamp.hour.ToString() &&
                                            row["timeMinute"].ToString() == testTimeStamp.minute.ToString() &&
                                            row["timeSecond"].ToString() == testTimeStamp.second.ToString())
                                        {
                                            IAudioSessionDBGateway audioSessionGateway = PersistenceManager.GetInstance.GetAudioSessionDBGateway();
                                            AudioSession aSession = AccessAudioSessionGateway.GetInstance.MapDataRowToAudioSessionObject(row);
                                            SessionManager.GetInstance.A1 = audioSessionGateway.MapDataRowToAudioSessionObject(row);

                                            SessionManager.GetInstance.A1 = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(row);

                                            // When the mapping yields null, the loop moves on to
                                            // the next row instead of stopping.
                                            if (SessionManager.GetInstance.A1 != null)
                                            {
                                                // With a local database the matching node in the
                                                // left tree is selected and displayed through
                                                // LeftControl; otherwise the audiogram is loaded
                                                // straight into the right control.
                                                if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["GDT"]).StoreDataInLocalDB)
                                                {
                                                    this.LeftControl.PatientMeasures.ClearSelection();
                                                    foreach (var node in this.LeftControl.PatientMeasures.Nodes)
                                                    {
                                                        var x = node as TreeGridNode;
                                                        // Column 1 of each node is parsed as a DateTime, and
                                                        // DateTime.Parse throws FormatException if its text
                                                        // is not a date; both sides are compared through
                                                        // ToString in the same current culture.
                                                        var dt = DateTime.Parse(x.Cells[1].Value.ToString());
                                                        if (dt.ToString() == SessionManager.GetInstance.A1.DateAndTime.ToString())
                                                        {
                                                            x.Selected = true;
                                                            // Stops at the first matching node, so at most one
                                                            // node is selected.
                                                            break;
                                                        }
                                                    }
                                                    // Runs whether or not a node matched, after the
                                                    // selection was cleared above.
                                                    this.LeftControl.SelectAndDisplayMeasure();
                                                }
                                                else
                                                {
                                                    RightControl.LoadAudiogram(SessionManager.GetInstance.A1);
                                                }

                                                GetInstance.LoadReports(MeasureTypes.AudioSession);
                                                // handled suppresses the not-found messages below,
                                                // and the break ends the row search at the first
                                                // match.
                                                handled = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Mirrors the audiogram search, using the patient's stored
                                    // tympanograms and filling T1 instead of A1.
                                    DataTable patientTymps = PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(patientRecId);
                                    foreach (DataRow row in patientTymps.Rows)
                                    {
                                        if (row["dateYear"].ToString() == testTimeStamp.year.ToString() &&
                                            row["dateMonth"].ToString() == testTimeStamp.month.ToString() &&
                                            row["dateDay"].ToString() == testTimeStamp.day.ToString() &&
                                            row["timeHour"].ToString() == testTimeStamp.hour.ToString() &&
                                            row["timeMinute"].ToString() == testTimeStamp.minute.ToString() &&
                                            row["timeSecond"].ToString() == testTimeStamp.second.ToString())
                                        {
                                            SessionManager.GetInstance.T1 =
                                                PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(row);

                                            if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["GDT"]).StoreDataInLocalDB)
                                            {
                                                if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["GDT"]).StoreDataInLocalDB)
                                                {
                                                    this.LeftControl.PatientMeasures.ClearSelection();
                                                    foreach (var node in this.LeftControl.PatientMeasures.Nodes)
                                                    {
                                                        var x = node as TreeGridNode;
                                                        var dt = DateTime.Parse(x.Cells[1].Value.ToString());
                                                        if (dt.ToString() == SessionManager.GetInstance.T1.DateAndTime.ToString())
                                                        {
                                                            x.Selected = true;
                                                            break;
                                                        }
                                                    }
                                                    this.LeftControl.SelectAndDisplayMeasure();
                                                }
                                            }
                                            else
                                            {
                                                RightControl.LoadTympanogram(SessionManager.GetInstance.T1);
                                            }

                                            GetInstance.LoadReports(MeasureTypes.ImpedanceSession);
                                            handled = true;
                                            break;
                                        }
                                    }
                                }

                                // Reached when no row matched, or when no search ran because the
                                // local patient was not found earlier.
                                if (!handled)
                                {
                                    // The timestamp counts as supplied only when all six parts are
                                    // non-zero; if any part is 0, the else branch treats date and
                                    // time as missing.
                                    if (testTimeStamp.day != 0 && testTimeStamp.month != 0 && testTimeStamp.year != 0 &&
                                        testTimeStamp.hour != 0 && testTimeStamp.minute != 0 && testTimeStamp.second != 0)
                                    {
                                        MessageBox.Show(
                                            "AudioConsole could not find any measurements made the: " + testTimeStamp.year +
                                            "-" + testTimeStamp.month + "-" + testTimeStamp.day + "  Time: " + testTimeStamp.hour +
                                            ":" + testTimeStamp.minute + ":" + testTimeStamp.second);
                                    }
                                    else
                                    {
                                        // Without a supplied time, local database mode expands the
                                        // left side instead of showing a message; without a local
                                        // database a message is shown.
                                        if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["GDT"]).StoreDataInLocalDB)
                                        {
                                            this.ExpandLeftSide();
                                        }
                                        else
                                        {
                                            MessageBox.Show(
                                                "AudioConsole could not open the measurement because date and time have not been supplied.");
                                        }
                                    }
                                }
                            }

                            // The state is FinishedMode whether or not a measurement was found, so
                            // a 6311 request never leaves the form in test mode; an audiometer that
                            // is there or arrives starts no test over the shown one.
                            SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
                            GetInstance.RightControl.OperationControlContainer.DisconnectOnDeviceArrivedEvent();
                        }

                        break;
                    // Any other GDT type loads no patient and only reports that it is not
                    // supported.
                    default:
                        MessageBox.Show("The AudioConsole GDT interface has no support for the '" + _gdtType + "' command");
                        break;
                }
            }

            // Runs after every branch above, including the one for a missing input file.
            this.UpdateSize();
        }


        /// <summary>
        /// Serves the XML and WEBAPI interfaces; type is both the key into InterfaceSettings and
        /// the value tested against "WEBAPI" and "XML". After patient, operator and, for these two
        /// types, the shadow audiogram and DataEncryption are read through the interface gateway,
        /// the input file may be deleted, and the form either shows the shadow audiogram in
        /// FinishedMode or starts a new audiogram test. Without a patient the form shows an error
        /// and is disposed.
        /// </summary>
        private void HandleGenericInterface(string type)
        {
            LogManager.GetInstance.AppendLineToLog("Running in generic interface mode(" + type + ").");

            // Only becomes true for WEBAPI when the AudiogramView value is "1"; XML input always
            // takes the new-test path.
            bool shadow = false;
            this.LeftControl.SetButtonLayout(PatientViewButtonLayout.NoButtons, PresentControlStatusMode.EndExitet);
            this.CollapseLeftSide();
            this.DisableFunctionsInInterfaceMode();
            this.ToggleOperatorControlsVisibility(false);

            this.RightControl.HandleXML2Interface();

            UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab = false;

            // Unlike the GDT and XML2 handlers, the default index is used only when it is
            // non-negative and the Operators entry at the current index is null; in every other
            // case operator "999" is fetched and its name replaced by an empty Name.
            if (UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex >= 0 && SessionManager.GetInstance.Operators[SessionManager.GetInstance.CurrentOperatorIndex] == null)
            {
                SessionManager.GetInstance.CurrentOperatorIndex = UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex;
                SessionManager.GetInstance.CurrentOperator = SessionManager.GetInstance.Operators[SessionManager.GetInstance.CurrentOperatorIndex] as Operator;
            }
            else
            {
                SessionManager.GetInstance.CurrentOperator = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");
                SessionManager.GetInstance.CurrentOperator.Name = new Name();
            }

            var inputFilename = SetupManager.GetInstance.GetInterfaceInputFilename();
            if (type == "WEBAPI")
            {
                // How many WebString entries are required depends on WebApiVersion: more than 11
                // for version 1 and more than 13 for version 2; a shorter string, or any other
                // version, reads no shadow audiogram here.
                if ((WEBAPIInterfaceGateway.WebApiVersion == 1 && Program.WebString.Length > 11) ||
                    (WEBAPIInterfaceGateway.WebApiVersion == 2 && Program.WebString.Length > 13))
                {
                    // The index is the position of "AudiogramView" in Tags, or 1 when the tag is
                    // absent; e.g. with the tag at position 4, WebString[4] is tested. "0" reads
                    // the shadow audiogram without setting shadow, "1" reads it and sets shadow,
                    // and any other value reads nothing.
                    if (Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "AudiogramView") == -1 ? 1 : Array.IndexOf(WEBAPIInterfaceGateway.Tags, "AudiogramView")] == "0")
                    {
                        PersistenceManager.GetInstance.GetInterfaceGateway().GetShadowAudiogram(inputFilename);
                    }
                    else if (Program.WebString[Array.IndexOf(WEBAPIInterfaceGateway.Tags, "AudiogramView") == -1 ? 1 : Array.IndexOf(WEBAPIInterfaceGateway.Tags, "AudiogramView")] == "1")
                    {
                        PersistenceManager.GetInstance.GetInterfaceGateway().GetShadowAudiogram(inputFilename);
                        shadow = true;
                    }
                }
                // DataEncryption is read for every WEBAPI call, whether or not the length check
                // above passed.
                DataEncryption = PersistenceManager.GetInstance.GetInterfaceGateway().GetDataEncryption(inputFilename);
            }

            var patient = PersistenceManager.GetInstance.GetInterfaceGateway().GetPatient(inputFilename);
            var _operator = PersistenceManager.GetInstance.GetInterfaceGateway().GetOperator(inputFilename);

            // For XML the shadow audiogram and DataEncryption are always read, but shadow stays
            // false.
            if (type == "XML")
            {
                PersistenceManager.GetInstance.GetInterfaceGateway().GetShadowAudiogram(inputFilename);
                DataEncryption = PersistenceManager.GetInstance.GetInterfaceGateway().GetDataEncryption(inputFilename);
            }

            if (patient != null)
            {
                // With HideSensitiveInfoInReport set, the title is built by the _SAFE_ variant of
                // the name formatter.
                if (UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport)
                {
                    this.Text = Patient.GetFormatted_SAFE_PatientNameStringForFormTitle(patient);
                }
                else
                {
                    this.Text = Patient.GetFormattedPatientNameStringForFormTitle(patient);
                }

                // Deletion happens only after the patient has been read; the path comes from this
                // type's InputFilename setting, not from GetInterfaceInputFilename, and any
                // exception from File.Delete propagates to the caller.
                try
                {
                    if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[type]).RemoveInputFile)
                        File.Delete(((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings[type]).InputFilename);
                }
                catch (Exception)
                {
                    throw;
                }

                // The shadow path shows a stored audiogram: FinishedMode is set and the
                // device-arrival handler is disconnected before anything loads, so no test is
                // started by an audiometer.
                if (shadow)
                {
                    SessionManager.GetInstance.CurrentPatient = patient;
                    SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
                    GetInstance.RightControl.OperationControlContainer.DisconnectOnDeviceArrivedEvent();

                    this.LeftControl.SetPatientData(SessionManager.GetInstance.CurrentPatient, true);

                    SessionManager.GetInstance.DisplayMeasureType = MeasureTypes.AudioSession;
                    this.LeftControl.SetButtonLayout(PatientViewButtonLayout.NoButtons, PresentControlStatusMode.Started);
                    // Loads whatever SessionManager.A1 holds at this point; this method itself
                    // never assigns A1 on this path.
                    this.RightControl.LoadAudiogram(SessionManager.GetInstance.A1);
                    this.LeftControl.SetPatientData(SessionManager.GetInstance.CurrentPatient, false);
                    this.RightControl.DisableDataTab();

                    // Mouse clicks and the cursor are turned off on the displayed audiogram.
                    this.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;
                    this.RightControl.AudiogramDisplayControl.ShowCursor = false;
                }
                else
                {
                    // The new-test path clears A1, sets TestMode and StartNewTestType before
                    // HandleStartTest runs, then initialises the graphics engine.
                    SessionManager.GetInstance.DisplayMeasureType = MeasureTypes.AudioSession;
                    SessionManager.GetInstance.CurrentPatient = patient;
                    SessionManager.GetInstance.A1 = null;
                    SessionManager.GetInstance.ProgramState = ProgramState.TestMode;
                    SessionManager.GetInstance.StartNewTestType = MeasureTypes.AudioSession;

                    this.RightControl.TabControl.Enabled = true;

                    this.LeftControl.HandleStartTest(MeasureTypes.AudioSession);

                    this.RightControl.AudiogramDisplayControl.InitAudioGraphicsEngine(true);

                    if (UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide)
                    {
                        this.CollapseLeftSide();
                        this.StopButton.Visible = false;
                        this.UpdateSize();
                    }
                }
            }
            else
            {
                // The error text depends on the configured interface: WEBAPI reports incomplete
                // patient data, every other interface a missing input file.
                if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.WEBAPI)
                {
                    MessageBox.Show("Error: Incomplete patient data. Aborting.");
                }
                else
                {
                    MessageBox.Show("Error: Input file was not found. Aborting.");
                }
                Dispose();
            }
            UpdateSize();
        }


        /// <summary>
        /// Shows or hides all four operator items together; every handler in this part of the form
        /// passes false.
        /// </summary>
        private void ToggleOperatorControlsVisibility(bool visible)
        {
            tsbOperator.Visible = visible;
            lblOperator.Visible = visible;
            tsmHandleOperators.Visible = visible;
            tsmCreateNewOperator.Visible = visible;
        }


        /// <summary>
        /// Reads the XML2 input through IInterfaceGateway2 and, when GetData returns true, uses the
        /// array in SessionManager.XML2InterfaceData: slot 0 is the action, 1 the measure type, 2
        /// the patient, 3 the audiogram, 4 the shadow audiogram, 7 the tympanogram and 8 the shadow
        /// tympanogram. When GetData fails, A1 and T1 are cleared, language item 660 is shown, the
        /// interface is reset to DEFAULT and the application exits.
        /// </summary>
        private void HandleXML2Interface()
        {
            // Local alias for the SessionManager singleton; both forms are used in this method.
            SessionManager _sessionManager = SessionManager.GetInstance;

            LogManager.GetInstance.AppendLineToLog("Running in XML2 interface mode.");

            UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab = false;

            this.DisableFunctionsInInterfaceMode();

            if (UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex >= 0)
            {
                SessionManager.GetInstance.CurrentOperatorIndex = UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex;
                SessionManager.GetInstance.CurrentOperator = SessionManager.GetInstance.Operators[SessionManager.GetInstance.CurrentOperatorIndex] as Operator;
            }
            else
            {
                _sessionManager.CurrentOperator = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");
                _sessionManager.CurrentOperator.Name = new Name();
            }

            IInterfaceGateway2 gateway = PersistenceManager.GetInstance.GetInterfaceGateway2();
            if (gateway.GetData(SetupManager.GetInstance.GetInterfaceInputFilename()))
            {
                object[] xml = _sessionManager.XML2InterfaceData;

                this.LeftControl.SetPatientData(xml[2] as Patient, false);
                // CurrentPatient is read back from LeftControl after it receives slot 2, rather
                // than taken from slot 2 directly.
                _sessionManager.CurrentPatient = GetInstance.LeftControl.GetPatientData();

                _sessionManager.A1 = null;
                this.Text = Patient.GetFormattedPatientNameStringForFormTitle(_sessionManager.CurrentPatient);

                if (UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide)
                {
                    this.CollapseLeftSide();
                    this.StopButton.Visible = false;
                    this.UpdateSize();
                }

                this.ToggleOperatorControlsVisibility(false);

                // The action is trimmed and upper-cased, and any text containing "CREATE", e.g.
                // "create" or "RECREATE", gives TestMode; every other action gives FinishedMode
                // and disconnects the device-arrival handler.
                string action = xml[0].ToString().Trim().ToUpperInvariant();
                if (action.IndexOf("CREATE") != -1)
                {
                    _sessionManager.ProgramState = ProgramState.TestMode;
                    this.LeftControl.SetButtonLayout(PatientViewButtonLayout.NoButtons, PresentControlStatusMode.Started);
                }
                else
                {
                    _sessionManager.ProgramState = ProgramState.FinishedMode;
                    this.LeftControl.SetButtonLayout(PatientViewButtonLayout.NoButtons, PresentControlStatusMode.EndExitet);
                    GetInstance.RightControl.OperationControlContainer.DisconnectOnDeviceArrivedEvent();
                }

                // Compared exactly after trimming and upper-casing, so "tympanogram " matches; any
                // other value loads no measurement, but the calls at the end of this block still
                // run.
                var type = xml[1].ToString().Trim().ToUpperInvariant();
                if (type == "TYMPANOGRAM")
                {
                    this.LoadReports(MeasureTypes.ImpedanceSession);

                    // Slot 8 is optional; when present it is shown as the shadow tympanogram.
                    if (xml[8] != null)
                    {
                        this.RightControl.TympanogramDisplayControl.SetShadowTympanogram(xml[8] as Tympanogram);
                        this.RightControl.TympanogramDisplayControl.ShadowTympanogramVisible_0 = true;
                    }

                    // FinishedMode shows the tympanogram from slot 7 with the data tab disabled,
                    // while TestMode fills the existing T1, which must not be null, with operator
                    // and patient age.
                    if (_sessionManager.ProgramState == ProgramState.FinishedMode)
                    {
                        _sessionManager.DisplayMeasureType = MeasureTypes.ImpedanceSession;
                        _sessionManager.T1 = xml[7] as Tympanogram;
                        this.RightControl.LoadTympanogram(_sessionManager.T1);
                        this.RightControl.DisableDataTab();
                    }
                    else if (_sessionManager.ProgramState == ProgramState.TestMode)
                    {
                        _sessionManager.DisplayMeasureType = MeasureTypes.ImpedanceSession;
                        _sessionManager.T1.OperatorName = "";
                        _sessionManager.T1.Operator = _sessionManager.CurrentOperator;
                        _sessionManager.T1.PatientAge = _sessionManager.CurrentPatient.CalculateAge();
                        this.RightControl.LoadTympanogram(_sessionManager.T1);
                    }

                    RightControl.OperationControlContainer.ChangeControlPanel();
                }
                else if (type.ToUpperInvariant() == "AUDIOGRAM")
                {
                    this.LoadReports(MeasureTypes.AudioSession);

                    if (_sessionManager.ProgramState == ProgramState.FinishedMode)
                    {
                        tsbOperator.SelectedText = "";
                        _sessionManager.DisplayMeasureType = MeasureTypes.AudioSession;
                        // The audiogram from slot 3 is shown with its data tab disabled and mouse
                        // clicks and cursor turned off.
                        _sessionManager.A1 = xml[3] as AudioSession;


                        this.RightControl.LoadAudiogram(_sessionManager.A1);
                        this.RightControl.DisableDataTab();

                        this.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;
                        this.RightControl.AudiogramDisplayControl.ShowCursor = false;

                        RightControl.OperationControlContainer.ChangeControlPanel();
                    }
                    else if (_sessionManager.ProgramState == ProgramState.TestMode)
                    {
                        // Test start order: screen saver off, test started, menus enabled, USB
                        // connection started and audio session event hooked, after which A1 must
                        // exist for its age to be set.
                        _sessionManager.CurrentOperator.Name = new Name();

                        this.LeftControl.EnableDisableScreenSaver(false);
                        this.RightControl.StartTest(MeasureTypes.AudioSession);
                        this.EnableMenus();
                        GetInstance.RightControl.OperationControlContainer.GetPuretoneControlPanel.StartUsbCon();
                        GetInstance.RightControl.AudiogramDisplayControl.Hook_On_AudioSession_Event();
                        // Slot 2 must hold a Patient, or the as cast yields null before
                        // CalculateAge is called.
                        _sessionManager.A1.PatientAge = (xml[2] as Patient).CalculateAge();
                        _sessionManager.A1.PatientAge = (xml[2] as Patient).CalculateAge();
                        // Slot 3 is set to the A1 started here, replacing whatever the input
                        // supplied in that slot.
                        _sessionManager.XML2InterfaceData[3] = _sessionManager.A1;
                    }

                    // Slot 4 is optional; in either program state it is kept in SA1 and shown as
                    // the shadow audiogram.
                    if (xml[4] != null)
                    {
                        _sessionManager.SA1 = xml[4] as AudioSession;

                        this.RightControl.AudiogramDisplayControl.SetShadowAudiogram0(xml[4] as AudioSession);
                        this.RightControl.AudiogramDisplayControl.ShadowAudiogramVisible_0 = true;
                    }
                }
                // Runs after either measure type, and also when the type matched neither branch.
                this.RightControl.HandleXML2Interface();
                this.LeftControl.SetInterfaceText();
            }
            else
            {
                _sessionManager.T1 = null;
                _sessionManager.A1 = null;

                MessageBox.Show(LanguageManager.GetInstance.GetItem(660));
                SetupManager.GetInstance.ProgramInterface = ProgramInterfaces.DEFAULT;

                // Exits after the interface has been reset to DEFAULT; UpdateSize below still runs
                // in this method.
                Application.Exit();
            }
            this.UpdateSize();
        }

        /// <summary>
        /// Shrinks the left column so that only a small button stays in view. Button size (13 by
        /// 38), button offset (5) and column width (5) all go through GetDPICorrectedVal, and the
        /// button is placed 5 units right of the tab control's left edge.
        /// </summary>
        public void CollapseLeftSide()
        {
            Size size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(13), GeneralHelper.GetInstance.GetDPICorrectedVal(38));
            btnLeftRight.Size = size;
            btnLeftRight.Location = new Point(RightControl.TabControl.Location.X + GeneralHelper.GetInstance.GetDPICorrectedVal(5), btnLeftRight.Location.Y);

            // The trapezoid icon is resized to exactly the button size with bicubic interpolation,
            // so its picture fits the shrunken button.
            btnLeftRight.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Right_TrapezButton,
                                                                            size,
                                                                            true,
                                                                            InterpolationMode.HighQualityBicubic);


            // The width counts as pixels only if this column's SizeType is Absolute; with any
            // other size type the value is read as a percentage or ignored.
            tableLayoutPanel1.ColumnStyles[0].Width = (float)GeneralHelper.GetInstance.GetDPICorrectedVal(5);
        }
    }
}
