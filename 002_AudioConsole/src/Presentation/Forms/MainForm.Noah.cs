/*
 * Runs the program as a module inside the Noah host. It connects through ModuleAPI, maps the
 * host's current client into a Patient, and turns the host's stored actions into audio sessions
 * and paired left/right tympanograms kept in SessionManager's collections, which the left panel
 * then lists. HandleNOAH drives this in a fixed order: connect, patient, measures, tree grid,
 * selection, operator, optional print preview. Edited measures go back either by rewriting the
 * matching action's data or by adding new actions to the current session. The form also answers
 * the host's disconnect and patient-switch prompts, and runs commands polled from
 * CommandXmlHandler on the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Xml;
using System.Timers;
using System.Xml.Serialization;
using System.Linq;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.Noah;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.UserControls;
using Himsa.Noah.Modules;
using Patient = AudioConsole.BusinessLogic.Concepts.Patient;
using ModuleAPI = Himsa.Noah.Modules.ModuleAPI;
using ExpandableDataGridView = AudioConsole.Presentation.UserControls.ExpandableDataGridView;

namespace AudioConsole.Presentation.Forms
{
    public partial class MainForm : Form, IMultiLanguage, ICallbackHandler
    {
        /// <summary>
        /// Single shared form, built when the class is first used.
        /// </summary>
        private static MainForm _instance = new MainForm();

        /// <summary>
        /// Each step depends on the one before it: InitializeNOAH must set up _moduleAPI before the
        /// client and actions are read, and the patient must be in SessionManager before measures
        /// are loaded, because they copy it into every session. An exception at any step, including
        /// the InvalidOperationException thrown when the host refuses the connection, is only
        /// logged, and every later step is skipped.
        /// </summary>
        private void HandleNOAH()
        {
            LogManager.GetInstance.AppendLineToLog("Running in Noah integrated mode.");

            try
            {
                // Only whether a file with this name exists in the startup folder is checked; its
                // contents are never read.
                FileInfo fi = new FileInfo(Application.StartupPath + "\\blobdeb.ac");
                if (fi.Exists)
                    SessionManager.GetInstance.NOAHBlobDebug = true;

                LogManager.GetInstance.AppendLineToLog("Initializing general setup...");
                // The program state and the extended-tables setting are set before any Noah data
                // is loaded.
                SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;

                // init the Noah Moduleapi interface
                InitializeNOAH();

                //Enable ExtendedTablesTab
                UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab = true;

                // The controls are put into interface mode before the patient and measures fill
                // them.
                DisableFunctionsInInterfaceMode();

                // customize some controls
                LeftControl.HandleNoah();

                // customize display option
                LeftControl.SetButtonLayout(1, 1);
                // Panel index 0 is shown first. RunCommandCheck and AbortAutoTest later act on
                // whichever panel is active at that point.
                RightControl.OperationControlContainer.ChangeControlPanel(0);
                RightControl.DisableDataTab();

                LogManager.GetInstance.AppendLineToLog("Successfully completed general setup.");

                LogManager.GetInstance.AppendLineToLog("Starting to load Noah client and measurement information...");

                // load client (patient) from Noah session
                LoadNoahClient();

                // load existing measurements (tympi & audios)
                LoadNoahMeasures();

                // load the tree grid view
                LeftControl.LoadTreeGridView();

                // set patientdata in Rightpanel setup
                LeftControl.SetPatientData(SessionManager.GetInstance.CurrentPatient, false);

                // action NOAH was launched with
                _currentAction = _moduleAPI.GetLaunchInfo().Action;

                // select a measure from the treegridview
                if (_currentAction != null)
                {
                    // To find the row the host was launched for, cell 1 of each row is parsed as a
                    // date and compared as text with the launch action's create date. Comparing
                    // default ToString output ignores fractions of a second, so 10:15:30.4 and
                    // 10:15:30.9 count as equal. The first match is selected. An empty cell makes
                    // Parse throw, which ends setup through the catch.
                    LeftControl.PatientMeasures.ClearSelection();

                    foreach (ExpandableDataGridView.TreeGridNode node in LeftControl.PatientMeasures.Nodes)
                    {
                        DateTime createDate = DateTime.Parse(node.Cells[1].Value.ToString());
                        if (createDate.ToString() == GetInstance.CurrentAction.CreateDate.ToString())
                        {
                            node.Selected = true;
                            break;
                        }
                    }
                }
                else
                {
                    // select first
                    foreach (ExpandableDataGridView.TreeGridNode node in LeftControl.PatientMeasures.Nodes)
                    {
                        // With no launch action, only the row at index 0 is selected. The loop
                        // still visits every node.
                        if (node.RowIndex == 0)
                            node.Selected = true;
                    }
                }

                // The measure that was selected is displayed before the operator is loaded.
                LeftControl.SelectAndDisplayMeasure();
                LoadNoahOperator();

                // When the host sets the Print flag, the print preview opens right away, as if the
                // menu item had been clicked.
                if (_moduleAPI.GetLaunchInfo().Print)
                    printPreviewToolStripMenuItem_Click(this, EventArgs.Empty);

                LogManager.GetInstance.AppendLineToLog("Successfully loaded Noah client and measurement information.");
            }
            catch (Exception ex)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error loading Noah client and measurement information.", ex);
            }
        }

        /// <summary>
        /// The toolbar operator list is reduced to one entry, built from the current Noah user, and
        /// that entry is selected. The same object becomes SessionManager's current operator.
        /// </summary>
        private void LoadNoahOperator()
        {
            tsbOperator.Items.Clear();

            // The user's initials are stored as the operator's first name. The other name parts
            // stay as a new Name leaves them.
            Operator currOp = new Operator();
            currOp.Name = new Name();
            currOp.Name.FirstName = this._moduleAPI.CurrentUser.Initials;
            
            SessionManager.GetInstance.CurrentOperator = currOp;

            tsbOperator.Items.Add(currOp);
            tsbOperator.SelectedIndex = 0;
        }

        /// <summary>
        /// MapNoahClientToAudioConsolePatient catches its own errors and always returns a Patient,
        /// so the catch here only sees failures from setting the title or from logging.
        /// </summary>
        private bool LoadNoahClient()
        {
            try
            {
                LogManager.GetInstance.AppendLineToLog("Loading Noah client information...");

                // convert Noah Client to noah patient
                SessionManager.GetInstance.CurrentPatient = MapNoahClientToAudioConsolePatient();

                // The title is updated only when the patient has a Name. The method returns true
                // either way.
                if (SessionManager.GetInstance.CurrentPatient != null && SessionManager.GetInstance.CurrentPatient.Name != null)
                {
                    string formTitle = Patient.GetFormattedPatientNameStringForFormTitle(SessionManager.GetInstance.CurrentPatient);
                    ThreadSafeUpdateText(formTitle);

                    LogManager.GetInstance.AppendLineToLog("Successfully loaded Noah client information.");
                    LogManager.GetInstance.AppendLineToLog("Noah client information: " + this.Text);
                }

                // Reaching this point counts as success even if the title step was skipped.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured while loading the client information from Noah");
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error loading client information", ex);
                return false;
            }
        }

        //Need for using this function from another thread
        public void ThreadSafeUpdateText(string text)
        {
            // Invoke runs this same method on the UI thread and waits for it to finish, so the
            // else branch is the only place where Text is set. A caller that reads Text after this
            // returns gets the new title.
            if (InvokeRequired)
                Invoke(new Action<string>(ThreadSafeUpdateText), text);
            else
                Text = text;
        }


        // extracts the audiogram and tympanogram measurements from the Noah sessions
        public void LoadNoahMeasures()
        {
            // All four collections are cleared first, so a repeated call rebuilds them instead of
            // adding duplicates.
            try
            {
                LogManager.GetInstance.AppendLineToLog("Loading measurements...");

                SessionManager.GetInstance.PatientAudiograms.Clear();
                SessionManager.GetInstance.PatientTympanograms.Clear();
                SessionManager.GetInstance.Measures.Clear();
                SessionManager.GetInstance.SpeechMeasures.Clear();

                // this is for tympanograms combined to two-channel imp sessions
                List<Tympanogram> leftTympList = new List<Tympanogram>();
                // Each tympanogram first goes into one of these lists, by channel. Only left/right
                // pairs found later reach the session collections; a tympanogram without a partner
                // is never added.
                List<Tympanogram> rightTympList = new List<Tympanogram>();


                // Every action of every session of the current patient is checked. Code 1 actions
                // become audio sessions; codes 15 and 16 become tympanograms. All other codes are
                // ignored.
                foreach (Session noahsession in _moduleAPI.CurrentPatient.Sessions)
                {
                    foreach (Himsa.Noah.Modules.Action action in noahsession.Actions)
                    {
                        // The original action's Id is kept here, because a converted action is
                        // used from this point on.
                        var acId = action.Id;

                        // audiogram or tympanogram session
                        if (action.DataType.Code == 1 ||
                            (action.DataType.Code == 15 || action.DataType.Code == 16))
                        {
                            AudioSession audioSession = new AudioSession();
                            Tympanogram tympSession = new Tympanogram();

                            // Age is the number of whole days between birth and the action's
                            // creation, divided by 365 with integer division. Leap days are not
                            // taken off: 10957 days (30 years including 7 leap days) gives 30,
                            // while 10949 days gives 29.
                            var patientAge = action.CreateDate.Subtract(_moduleAPI.CurrentPatient.BirthDate).Days / 365; 

                            audioSession.PatientAge = patientAge;

                            // A fresh AudioSession and Tympanogram are created for every matching
                            // action, but only the one that fits the code gets filled.
                            if (action.DataType.Code == 1)
                            {
                                //touch: audiogram sessions
                                Himsa.Noah.Modules.Action sessionFC200 = new Himsa.Noah.Modules.Action();
                                // An action in another format is converted to format 200 first.
                                // The original action's Id is then passed explicitly; for an
                                // action already in format 200, the null makes
                                // LoadNOAHAudioSession take the Id from the action itself.
                                if (!(action.DataType.Format == 200))
                                {
                                    sessionFC200 = action.ConvertData(200);
                                    LoadNOAHAudioSession(sessionFC200, audioSession, acId);
                                }
                                else
                                {
                                    LoadNOAHAudioSession(action, audioSession, null);
                                }
                            }
                            else if (action.DataType.Code == 15 || action.DataType.Code == 16)
                            {
                                //Convert to ImpedanceSession100 format
                                Himsa.Noah.Modules.Action sessionFC100 = action;
                                // Only a converted action sets tympSession.ID here. Any ID nonzero
                                // on both sides makes the pairing below compare IDs; otherwise it
                                // compares timestamps.
                                if (!(action.DataType.Format == 100))
                                {
                                    sessionFC100 = action.ConvertData(100);
                                    tympSession.ID = acId;
                                }
                                // The channel comes from the action's data type code: 15 gives
                                // channel 1 and goes to the left list; any other code gives
                                // channel 2 and goes to the right list.
                                var channel = sessionFC100.DataType.Code == 15 ? 1 : 2;

                                AC_HelpFunctions.GetInstance.MapExistingNoahTympanogramToAudioConsoleTympanogram(sessionFC100, tympSession, channel);
                                tympSession.Notes = sessionFC100.Description;

                                tympSession.Patient = SessionManager.GetInstance.CurrentPatient;
                                tympSession.PatientAge = patientAge;

                                if (channel == 1)
                                    leftTympList.Add(tympSession);
                                else
                                    rightTympList.Add(tympSession);
                            }
                        }
                    }
                }

                // Every left tympanogram is tested against every right one. Each matching pair
                // adds its own combined record.
                foreach (Tympanogram leftImp in leftTympList)
                {
                    foreach (Tympanogram rightImp in rightTympList)
                    {
                        bool combined = false;
                        // IDs are compared only when both are nonzero. If either ID is 0, the two
                        // timestamps must be exactly equal, down to the tick.
                        if (leftImp.ID != 0 && rightImp.ID != 0)
                        {
                            // Left ID one below right, such as 41 and 42, pairs at once. Left ID
                            // one above right, such as 43 and 42, pairs only if both timestamps
                            // match from year down to second. Any other gap means no pair.
                            if (leftImp.ID == (rightImp.ID - 1))
                                combined = true;
                            else if (leftImp.ID == (rightImp.ID + 1))
                                combined = leftImp.DateAndTime.Day == rightImp.DateAndTime.Day &&
                                           leftImp.DateAndTime.Month == rightImp.DateAndTime.Month &&
                                           leftImp.DateAndTime.Year == rightImp.DateAndTime.Year &&
                                           leftImp.DateAndTime.Hour == rightImp.DateAndTime.Hour &&
                                           leftImp.DateAndTime.Minute == rightImp.DateAndTime.Minute &&
                                           leftImp.DateAndTime.Second == rightImp.DateAndTime.Second;
                        }
                        else
                            combined = leftImp.DateAndTime == rightImp.DateAndTime;

                        if (combined)
                        {
                            // add info to tympsession
                            Tympanogram impTemp = new Tympanogram();
                            // The combined record takes its identity, operator, time and age from
                            // the left tympanogram.
                            impTemp.ID = leftImp.ID;
                            impTemp.Operator = leftImp.Operator;
                            impTemp.DateAndTime = leftImp.DateAndTime;
                            impTemp.PatientAge = leftImp.PatientAge;
                            impTemp.Patient = SessionManager.GetInstance.CurrentPatient;
                            // Identical notes are kept once; different notes are joined, so "a"
                            // and "b" become "a + b".
                            if (leftImp.Notes == rightImp.Notes)
                                impTemp.Notes = leftImp.Notes;
                            else
                                impTemp.Notes = leftImp.Notes + " + " + rightImp.Notes;

                            // Left-ear values come only from the left tympanogram and right-ear
                            // values only from the right one. The same split applies to compliance
                            // and to every ipsi and contra frequency.
                            impTemp.LeftCompl = leftImp.LeftCompl;
                            impTemp.RightCompl = rightImp.RightCompl;

                            impTemp.LeftIpsi500Hz = leftImp.LeftIpsi500Hz;
                            impTemp.LeftIpsi1000Hz = leftImp.LeftIpsi1000Hz;
                            impTemp.LeftIpsi2000Hz = leftImp.LeftIpsi2000Hz;
                            impTemp.LeftIpsi3000Hz = leftImp.LeftIpsi3000Hz;
                            impTemp.LeftIpsi4000Hz = leftImp.LeftIpsi4000Hz;

                            impTemp.RightIpsi500Hz = rightImp.RightIpsi500Hz;
                            impTemp.RightIpsi1000Hz = rightImp.RightIpsi1000Hz;
                            impTemp.RightIpsi2000Hz = rightImp.RightIpsi2000Hz;
                            impTemp.RightIpsi3000Hz = rightImp.RightIpsi3000Hz;
                            impTemp.RightIpsi4000Hz = rightImp.RightIpsi4000Hz;

                            impTemp.LeftContra500Hz = leftImp.LeftContra500Hz;
                            impTemp.LeftContra1000Hz = leftImp.LeftContra1000Hz;
                            impTemp.LeftContra2000Hz = leftImp.LeftContra2000Hz;
                            impTemp.LeftContra3000Hz = leftImp.LeftContra3000Hz;
                            impTemp.LeftContra4000Hz = leftImp.LeftContra4000Hz;

                            impTemp.RightContra500Hz = rightImp.RightContra500Hz;
                            impTemp.RightContra1000Hz = rightImp.RightContra1000Hz;
                            impTemp.RightContra2000Hz = rightImp.RightContra2000Hz;
                            impTemp.RightContra3000Hz = rightImp.RightContra3000Hz;
                            impTemp.RightContra4000Hz = rightImp.RightContra4000Hz;

                            // Each row holds, in order: id, full date text, year, month, day,
                            // hour, minute, second, a type marker, and ticks. Tympanograms use the
                            // string "2" as the marker, while audio sessions use the integer 1.
                            SessionManager.GetInstance.Measures.Add(new object[] { impTemp.ID.ToString(), impTemp.DateAndTime.ToString(), impTemp.DateAndTime.Year.ToString(), impTemp.DateAndTime.Month.ToString(), impTemp.DateAndTime.Day.ToString(), impTemp.DateAndTime.Hour.ToString(), impTemp.DateAndTime.Minute.ToString(), impTemp.DateAndTime.Second.ToString(), "2", impTemp.DateAndTime.Ticks.ToString() });
                            SessionManager.GetInstance.PatientTympanograms.Add(impTemp.ID.ToString(), impTemp);
                        }
                    }
                }

                LogManager.GetInstance.AppendLineToLog("Successfully loaded measurements.");
            }
            catch (Exception ex)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error loading measurements.", ex);
            }
        }

        /// <summary>
        /// Fills aud from the action and registers it under its ID in both PatientAudiograms and
        /// Measures.
        /// </summary>
        public void LoadNOAHAudioSession(Himsa.Noah.Modules.Action action, AudioSession aud, int? id)
        {
            aud.Patient = SessionManager.GetInstance.CurrentPatient;
            aud.DateAndTime = action.CreateDate;
            // An explicit id, passed when the action was converted, wins over the Id of the action
            // passed in.
            if (id.HasValue)
                aud.ID = id.Value;
            else
                aud.ID = action.Id;
            aud.OperatorName = action.UserInitials;

            aud.Data = action.GetPublicData();
            aud.PrivateData = action.GetPrivateData();

            // The parser is told whether the action was written by this module, as set by
            // ManufactureModuleId, or by another module.
            bool mfgModule = action.ModuleId == ManufactureModuleId;

            // touch: extract audiogram data in the class variables 
            aud.ParseData(mfgModule);

            // When the ID is already taken, the session is given the seconds since midnight of its
            // time as its new ID; for example, 14:30:05 gives 52205.
            if (SessionManager.GetInstance.PatientAudiograms.ContainsKey(aud.ID.ToString()))
            {
                var tempId = (int)aud.DateAndTime.TimeOfDay.TotalSeconds;
                aud.ID = tempId;
            }

            // If the replacement ID is taken as well, the session is dropped without any message.
            // Only a session that gets added here produces a Measures row or a log entry.
            if (!SessionManager.GetInstance.PatientAudiograms.ContainsKey(aud.ID.ToString()))
            {
                SessionManager.GetInstance.PatientAudiograms.Add(aud.ID.ToString(), aud);

                SessionManager.GetInstance.Measures.Add(new object[] { aud.ID.ToString(), aud.DateAndTime.ToString(), aud.DateAndTime.Year.ToString(), aud.DateAndTime.Month.ToString(), aud.DateAndTime.Day.ToString(), aud.DateAndTime.Hour.ToString(), aud.DateAndTime.Minute.ToString(), aud.DateAndTime.Second.ToString(), 1, aud.DateAndTime.Ticks.ToString() });

                if (LogManager.GetInstance.IncludeBLOBInLog)
                    LogManager.GetInstance.LogAudioSession(aud);

            }
        }

        /// <summary>
        /// These defaults are what comes back when the host has no current client: an empty name,
        /// the current time as ID, "M", and 1 January 1900.
        /// </summary>
        private Patient MapNoahClientToAudioConsolePatient()
        {
            Patient currentPatient = new Patient();
            currentPatient.Name = new Name("", "", "", "");
            currentPatient.ID = DateTime.Now.ToString();
            currentPatient.Sex = "M";
            currentPatient.BirthDate = new DateTime(1900, 1, 1);

            try
            {
                LogManager.GetInstance.AppendLineToLog("Mapping Noah client to AudioConsole patient...");

                // If any read below throws, the catch returns the new patient as far as it was
                // filled.
                if (_moduleAPI.CurrentPatient != null)
                {
                    currentPatient = new Patient();
                    currentPatient.ID = _moduleAPI.CurrentPatient.Id.ToString();
                    currentPatient.BirthDate = _moduleAPI.CurrentPatient.BirthDate;
                    currentPatient.Name = new Name("", _moduleAPI.CurrentPatient.FirstName,
                        _moduleAPI.CurrentPatient.MiddleName, _moduleAPI.CurrentPatient.LastName);
                    // Gender 0 maps to "M"; every other value maps to "F".
                    currentPatient.Sex = _moduleAPI.CurrentPatient.Gender == 0 ? "M" : "F";
                    currentPatient.Address.Country = _moduleAPI.CurrentPatient.Country;
                    currentPatient.Address.Street = _moduleAPI.CurrentPatient.Address1;
                    currentPatient.Address.City = _moduleAPI.CurrentPatient.City;
                    currentPatient.Address.PostalCode = _moduleAPI.CurrentPatient.PostalCode;
                    currentPatient.PhoneNumber = _moduleAPI.CurrentPatient.MobileTelephone;
                    currentPatient.FirmSchool = _moduleAPI.CurrentPatient.SSNumber;
                    currentPatient.Email = _moduleAPI.CurrentPatient.Email;
                    currentPatient.Department = _moduleAPI.CurrentPatient.SSNumber;
                    currentPatient.Job = _moduleAPI.CurrentPatient.Salutation;

                    // noah specific elements
                    currentPatient.Noah_Insurance1 = _moduleAPI.CurrentPatient.Insurance1;
                    currentPatient.Noah_Insurance2 = _moduleAPI.CurrentPatient.Insurance2;
                    currentPatient.Noah_Number = _moduleAPI.CurrentPatient.Number;
                    currentPatient.Noah_Other1 = _moduleAPI.CurrentPatient.Other1;
                    currentPatient.Noah_Other2 = _moduleAPI.CurrentPatient.Other2;
                }

                LogManager.GetInstance.AppendLineToLog("Successfully mapped Noah client to AudioConsole patient.");
                return currentPatient;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance.AppendLineToLog(LogType.ERROR, "Error mapping Noah client to AudioConsole patient.", ex);
                return currentPatient;
            }
        }

        /// <summary>
        /// Connects on first use when _moduleAPI is still null. A failed connection throws from
        /// InitializeNOAH, and this method does not catch it. Otherwise it does a linear search and
        /// returns the first action with the given Id, or null.
        /// </summary>
        public Himsa.Noah.Modules.Action GetActionByActionID(int actionID)
        {
            if (_moduleAPI == null)
                InitializeNOAH();

            foreach (Himsa.Noah.Modules.Action action in _moduleAPI.ActionCollection)
            {
                if (action.Id == actionID)
                {
                    return action;
                }
            }

            return null;
        }


        /// <summary>
        /// Rewrites an existing action in the current session with the measure's data. If no action
        /// in the current session has the measure's ID, nothing happens.
        /// </summary>
        public void UpdateNoahMeasurement(Measure m)
        {
            AudioSession audsession = m as AudioSession;

            Himsa.Noah.Modules.Action FC200session = null;
            // Actions are matched by Id only, and the first match is used.
            foreach (Himsa.Noah.Modules.Action action in _moduleAPI.CurrentSession.Actions)
            {
                if (action.Id == m.ID)
                {
                    FC200session = action;
                    break;
                }
            }

            if (FC200session != null)
            {
                try
                {
                    FC200session.SetPublicData(audsession.Data);
                    // Private data is written only when the action belongs to module 1. For other
                    // actions only the public data is replaced.
                    if (FC200session.ModuleId == 1)
                        FC200session.SetPrivateData(audsession.PrivateData);
                }
                catch (Exception ex)
                {
                    // Any failure in writing lands here, including a measure that is not an
                    // AudioSession, because audsession is then null. The user is asked, with
                    // language item 858, whether to store the measure as a new action instead.
                    // Choosing No leaves the host unchanged.
                    DialogResult result = MessageBox.Show(ex.Message + "\n" + LanguageManager.GetInstance.GetItem(858) + "?", "Noah", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        SaveMeasurementInNoah(m);
                    }
                }
            }
        }

        /// <summary>
        /// Adds new actions to the current session: audio and speech sessions each become one
        /// action, and an impedance session becomes two.
        /// </summary>
        public void SaveMeasurementInNoah(Measure m)
        {
            // Both measure types are cast to AudioSession, and that cast sits outside the try.
            // Only the Add call's failures are shown to the user.
            if (m.Type == MeasureTypes.AudioSession || m.Type == MeasureTypes.SpeechSession)
            {
                _audiogramAction = new Himsa.Noah.Modules.Action();
                _audiogramAction.DataType = new DataType();
                _audiogramAction.DataType.Code = 1; // audiogram session
                _audiogramAction.DataType.Format = 200;
                _audiogramAction.DataType.FormatExt = 200;
                _audiogramAction.Description = "Brightear Audiogram Session";
                _audiogramAction.DeviceType = 42;
                _audiogramAction.SetPublicData(((AudioSession)m).Data);
                _audiogramAction.SetPrivateData(((AudioSession)m).PrivateData);

                // The action group is set to the measure's time.
                _audiogramAction.ActionGroup = ((AudioSession)m).DateAndTime; // Group all current tests

                try
                {
                    _moduleAPI.CurrentSession.Actions.Add(_audiogramAction);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (m.Type == MeasureTypes.ImpedanceSession)
            {
                // One tympanogram is split into a channel 1 and a channel 2 session, stored as
                // codes 15 and 16. These are the codes that LoadNoahMeasures maps back to the left
                // and right lists.
                ImpedanceSession100 LeftSession = AC_HelpFunctions.GetInstance.MapAudioConsoleTympanogramToNoah(m as Tympanogram, 1);
                ImpedanceSession100 RightSession = AC_HelpFunctions.GetInstance.MapAudioConsoleTympanogramToNoah(m as Tympanogram, 2);

                _tympanogramActionLeft = new Himsa.Noah.Modules.Action();
                _tympanogramActionLeft.DataType = new DataType();
                _tympanogramActionLeft.DataType.Code = 15; // impedancemeter session 100
                _tympanogramActionLeft.DataType.Format = 100;
                _tympanogramActionLeft.DataType.FormatExt = 0;
                _tympanogramActionLeft.Description = "Brightear Tympanogram Left Session";
                _tympanogramActionLeft.DeviceType = 42;

                _tympanogramActionRight = new Himsa.Noah.Modules.Action();
                _tympanogramActionRight.DataType = new DataType();
                _tympanogramActionRight.DataType.Code = 16; // impedancemeter session 100
                _tympanogramActionRight.DataType.Format = 100;
                _tympanogramActionRight.DataType.FormatExt = 0;
                _tympanogramActionRight.Description = "Brightear Tympanogram Right Session";
                _tympanogramActionRight.DeviceType = 42;

                // The caller's measure is changed here: its test method is set, and null
                // department, firm/school and notes become "N/A", before both sessions copy them.
                m.TestMethod = "ImpedanceSession";

                // Both sessions get the same non-null values because of these replacements.
                if (m.Department == null)
                    m.Department = "N/A";
                if (m.FirmSchool == null)
                    m.FirmSchool = "N/A";
                if (m.Notes == null)
                    m.Notes = "N/A";

                LeftSession.TestMethod = m.TestMethod;
                LeftSession.Department = m.Department;
                LeftSession.FirmSchool = m.FirmSchool;
                LeftSession.Notes = m.Notes;

                RightSession.TestMethod = m.TestMethod;
                RightSession.Department = m.Department;
                RightSession.FirmSchool = m.FirmSchool;
                RightSession.Notes = m.Notes;

                _tympanogramActionLeft.SetPublicData(ParseImpedanceSession100.EncodeData(LeftSession));
                _tympanogramActionRight.SetPublicData(ParseImpedanceSession100.EncodeData(RightSession)); 
                // Both session BLOBs are written only when logging and BLOB logging are both
                // enabled.
                if (LogManager.GetInstance.LoggingEnabled && LogManager.GetInstance.IncludeBLOBInLog)
                {
                    LogManager.GetInstance.AppendLineToLog("Write ImpSessions to Log manager");

                    LogManager.GetInstance.AppendLineToLog("");
                    LogManager.GetInstance.AppendLineToLog("********* LEFT ***********");
                    LogManager.GetInstance.AppendLineToLog("");
                    LogManager.GetInstance.LogTympSession(LeftSession);
                    LogManager.GetInstance.AppendLineToLog("");
                    LogManager.GetInstance.AppendLineToLog("********* RIGHT ***********");
                    LogManager.GetInstance.AppendLineToLog("");
                    LogManager.GetInstance.LogTympSession(RightSession);

                    LogManager.GetInstance.AppendLineToLog("#############################################");
                    LogManager.GetInstance.AppendLineToLog("");
                }

                // Left is added before right. If adding the left action throws, the right one is
                // never added. Read-back pairing expects the left ID to be one below the right
                // one, or equal timestamps.
                try
                {
                    _moduleAPI.CurrentSession.Actions.Add(_tympanogramActionLeft);

                    _moduleAPI.CurrentSession.Actions.Add(_tympanogramActionRight);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// In tablet mode, TopMost is switched off while the modal reports dialog is open and
        /// switched back on afterwards. Outside tablet mode, TopMost is left as it is.
        /// </summary>
        private void tsbCombiReports_Click(object sender, EventArgs e)
        {
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = false;

            CombiReports combireports = new CombiReports();
            combireports.ShowDialog();

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                TopMost = true;
        }

        /// <summary>
        /// Answers the host's disconnect request with a yes/no box built from language item 980.
        /// Button one stores true and button two stores false. The stored value is read after the
        /// modal box closes.
        /// </summary>
        public bool AcceptToDisconnect()
        {
            FlexibleMessageBox disconnectMsg = new FlexibleMessageBox("Noah", LanguageManager.GetInstance.GetItem(980), 1, MessageBoxDisplayTypes.YESNO);
            disconnectMsg.BtnOneClicked += new FlexibleMessageBox.BtnOneClickedHandler(disconnectMsg_BtnOneClicked);
            disconnectMsg.BtnTwoClicked += new FlexibleMessageBox.BtnTwoClickedHandler(disconnectMsg_BtnTwoClicked);
            disconnectMsg.ShowDialog();

            // If the box closes without either button, the value from the previous answer is
            // returned.
            return _acceptToDisconnect;
        }

        /// <summary>
        /// Each time this runs, it subscribes a new handler to a new box, so only this box's answer
        /// is stored.
        /// </summary>
        void disconnectMsg_BtnOneClicked(object sender, EventArgs e)
        {
            _acceptToDisconnect = true;
        }

        void disconnectMsg_BtnTwoClicked(object sender, EventArgs e)
        {
            _acceptToDisconnect = false;
        }

        /// <summary>
        /// Asks the same kind of question for a patient switch, using language item 981. Closing
        /// without a button again returns the previous answer.
        /// </summary>
        public bool CanSwitchPatient()
        {
            FlexibleMessageBox switchPatientMsg = new FlexibleMessageBox("Noah", LanguageManager.GetInstance.GetItem(981), 1, MessageBoxDisplayTypes.YESNO);
            switchPatientMsg.BtnOneClicked += new FlexibleMessageBox.BtnOneClickedHandler(switchPatientMsg_BtnOneClicked);
            switchPatientMsg.BtnTwoClicked += new FlexibleMessageBox.BtnTwoClickedHandler(switchPatientMsg_BtnTwoClicked);
            switchPatientMsg.ShowDialog();

            return _allowPatientSwitch;
        }

        void switchPatientMsg_BtnOneClicked(object sender, EventArgs e)
        {
            _allowPatientSwitch = true;
        }

        void switchPatientMsg_BtnTwoClicked(object sender, EventArgs e)
        {
            _allowPatientSwitch = false;
        }

        /// <summary>
        /// Opens the changelog as a modal dialog.
        /// </summary>
        private void miWhatsNew_Click(object sender, EventArgs e)
        {
            ChangelogForm changelogForm = new ChangelogForm();
            changelogForm.ShowDialog();
        }
        /// <summary>
        /// Runs pending commands from CommandXmlHandler. Nothing happens in the designer or when no
        /// commands are waiting.
        /// </summary>
        public  void RunCommandCheck(object sender, EventArgs e)
        {    
            if (!this.DesignMode)
            {
                try
                {
                    // Commands are fetched once for each call. The whole list is then processed
                    // inside one UI-thread call.
                    XmlNodeList liveCommands = CommandXmlHandler.GetInstance.GetLiveCommands();

                    if (liveCommands == null)
                        return;

                    // Control calls must run on the UI thread, so the loop is wrapped in one
                    // delegate. Invoke runs it synchronously, so exceptions from the delegate come
                    // back into the catch below.
                    System.Action action = new System.Action(() =>
                    {
                        foreach (XmlNode command in liveCommands)
                        {
                            // top most is to make sure the application is top most
                            this.TopMost = true;
                            // Every command makes the form topmost and active, and TopMost stays
                            // true after the loop ends.
                            this.Activate();

                            if (command.Name == "play")
                            {
                                LeftControl.PlayMeasure_Click(null, null);
                            }
                            else if (command.Name == "stop")
                            {
                                LeftControl.StopMeasure_Click(null, null);
                            }
                            else if (command.Name == "save")
                            {
                                LeftControl.btnSave_Click(null, null);
                            }
                            else if (command.Name == "left")
                            {
                                LeftControl.SelectEar(Side.Left);
                            }
                            else if (command.Name == "right")
                            {
                                LeftControl.SelectEar(Side.Right);
                            }
                            else if (command.Name == "response")
                            {
                                // The response key goes to whichever panel is active: the PTA
                                // panel index uses PTAControlPanel; any other index is cast to
                                // PTA200ControlPanel. A failing cast ends in the message box
                                // below.
                                if (RightControl.OperationControlContainer.GetActiveControlPanel == OperationControlContainer.PTA_CONTROLPANEL_INDEX)
                                    ((PTAControlPanel)RightControl.OperationControlContainer.ControlPanels[(int)RightControl.OperationControlContainer.GetActiveControlPanel]).Keypress_Arc_PTA();
                                else
                                    ((PTA200ControlPanel)RightControl.OperationControlContainer.ControlPanels[(int)RightControl.OperationControlContainer.GetActiveControlPanel]).Key_Press_ResponseButton();
                            }
                            else if (command.Name == "abort")
                            {
                                AbortAutoTest();
                            }
                            else
                                return;

                        }

                    });

                    // When called from a timer or another thread, this waits for the UI thread. An
                    // unrecognised command name returns from the delegate, so the rest of the list
                    // is skipped.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(action);
                    }
                    else
                    {
                        action();
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        /// <summary>
        /// Stops an automatic test only if one is running on the active panel: panel 1 uses
        /// PTAControlPanel and panel 3 uses PTA200ControlPanel. Other panels are left alone.
        /// </summary>
        private void AbortAutoTest()
        {
            if (RightControl.OperationControlContainer.GetActiveControlPanel == 1)
            {
                if (((PTAControlPanel)RightControl.OperationControlContainer.ControlPanels[1]).AutTestRun)
                    ((PTAControlPanel)RightControl.OperationControlContainer.ControlPanels[1]).Keypress_CancelAutoTest();
            }
            else if (RightControl.OperationControlContainer.GetActiveControlPanel == 3)
            {
                if (((PTA200ControlPanel)RightControl.OperationControlContainer.ControlPanels[3]).AutTestRun)
                    ((PTA200ControlPanel)RightControl.OperationControlContainer.ControlPanels[3]).Keypress_StopAutoTest();
            }
        }

        /// <summary>
        /// Connects this module to the Noah host (as manufacturer 142, module 9306113) with the
        /// main window answering the host's questions (AcceptToDisconnect, CanSwitchPatient).
        /// Without a host there is no client to load, so the failure goes to HandleNOAH's log.
        /// </summary>
        private void InitializeNOAH()
        {
            _moduleAPI = new ModuleAPI();
            // Each call replaces the API object and the action list. IsNOAH is set before
            // connecting, so it stays true even when the connection fails.
            _ActionRefList = new ArrayList();
            SessionManager.GetInstance.IsNOAH = true;

            // The result is stored so that DisconnectFromNoah disconnects only a live connection.
            _connectedToNoah = _moduleAPI.Connect(ManufacturerId, ManufactureModuleId, this);
            if (!_connectedToNoah)
                throw new InvalidOperationException("No connection to Noah.");
        }

        /// <summary>Ends the connection to the Noah host when the program closes.</summary>
        private void DisconnectFromNoah()
        {
            // Clearing the flag means a second call, or a call made before any successful
            // connection, does nothing.
            if (_moduleAPI != null && _connectedToNoah)
            {
                _moduleAPI.Disconnect();
                _connectedToNoah = false;
            }
        }
    }
}
