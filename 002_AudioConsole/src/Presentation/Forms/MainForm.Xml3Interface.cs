/*
 * Sets up the main form when the program is driven by an XML interface file instead of by the
 * user. HandleXML3Interface locks down operator and database functions, picks an operator, and
 * loads a patient and measures through the interface gateway, or builds a placeholder patient when
 * there is no input file. It then turns the command in the session data into a program state. That
 * state and the measure type decide which audiogram or tympanogram, shadow curve and stored
 * history are shown. The steps read and write shared instances reached through GetInstance
 * (SessionManager, UserSettingsManager, SetupManager, PersistenceManager), so later form code sees
 * the session as it is left here. The file also widens the left panel and opens a PDF export
 * dialog whose disposal starts the report export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Quadetor.Common;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.Interface;
using Himsa.Noah.Modules;
using Patient = AudioConsole.BusinessLogic.Concepts.Patient;

namespace AudioConsole.Presentation.Forms
{
    public partial class MainForm : Form, IMultiLanguage, ICallbackHandler
    {

        #region Method

        /// <summary>
        /// Restores the left column to its expanded width. The width 209 and the 13 by 38 arrow
        /// size are scaled for the screen DPI. The toggle button moves to the column edge, offset
        /// by the tab control's X position, and its image switches to the left-pointing arrow.
        /// </summary>
        public void ExpandLeftSide()
        {
            int LeftWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(209);
            Size sz = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(13), GeneralHelper.GetInstance.GetDPICorrectedVal(38));
            btnLeftRight.Location = new Point(LeftWidth + RightControl.TabControl.Location.X, btnLeftRight.Location.Y);
            btnLeftRight.BackgroundImage = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Left_TrapezButton, sz, true, InterpolationMode.HighQualityBicubic);
            // Column 0 of the layout panel holds the left side, and setting its width is the step
            // that actually widens it.
            this.tableLayoutPanel1.ColumnStyles[0].Width = LeftWidth;
        }

        /// <summary>
        /// Returns false in two cases: the gateway fails to load the file, which only shows a
        /// message, or the first measure does not match the requested type, which disposes the
        /// form. Every other path runs the common steps at the end and returns true.
        /// </summary>
        private bool HandleXML3Interface()
        {
            LogManager.GetInstance.AppendLineToLog("Running in XML3 interface mode.");

            // The UI is collapsed and operator and database functions are disabled before any data
            // is read, so the form stays locked down even after an early return.
            LeftControl.SetButtonLayout(0, 2);
            CollapseLeftSide();
            DisableFunctionsInInterfaceMode();

            UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab = true;
            SessionManager sessionManager = SessionManager.GetInstance;

            // A negative default operator index means none is set. Any exception while looking up
            // or casting the operator falls back to an "UNDEFINED" operator, so every path through
            // this block assigns CurrentOperator.
            if (UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex >= 0)
            {
                try
                {
                    SessionManager.GetInstance.CurrentOperatorIndex = UserSettingsManager.GetInstance.GeneralSettings.DefaultOperatorIndex;
                    SessionManager.GetInstance.CurrentOperator = (Operator)SessionManager.GetInstance.Operators[SessionManager.GetInstance.CurrentOperatorIndex];
                }
                catch (Exception Ex)
                {
                    sessionManager.CurrentOperator = new Operator("UNDEFINED");
                }
            }
            else
            {
                sessionManager.CurrentOperator = new Operator("UNDEFINED");
            }

            IInterfaceGateway2 interfaceGateway2 = PersistenceManager.GetInstance.GetInterfaceGateway2();
            
            // Starts empty so that the later Count checks fail when there is no input file.
            List<Measure> measures = new List<Measure>();
            // With no input file, a placeholder patient (ID "1", birth date now) is used and the
            // program goes straight to test mode. No file is loaded in this branch, yet the
            // test-mode code below still reads slot 1 of XML3InterfaceData to pick AUD or IMP.
            if (sessionManager.XML3_NoInputFile)
            {

                var Patient = new Patient();
                Patient.ID = "1";
                Patient.Name.FirstName = "Unnamed";
                Patient.Name.LastName = "Patient";
                Patient.BirthDate = DateTime.Now;
                sessionManager.CurrentPatient = Patient;
                sessionManager.ProgramState = ProgramState.TestMode;
            }
            else
            {
                // GetData fills SessionManager.XML3InterfaceData. A false result shows a plain
                // message and stops before any patient or state is taken from the file.
                if (!interfaceGateway2.GetData(SetupManager.GetInstance.GetInterfaceInputFilename()))
                {
                    System.Windows.Forms.MessageBox.Show("Error when loading data");
                    return false;
                }

                // The interface data is read by slot: slot 0 holds the command (READ, CREATE or
                // RESUME), slot 1 the measure type (AUD or IMP) and slot 2 the measure list. The
                // as cast gives null if slot 2 holds anything other than a List<Measure>.
                measures = sessionManager.XML3InterfaceData[2] as List<Measure>;

                // The patient comes from the first measure. If there are no measures, or the first
                // has no patient, CurrentPatient keeps whatever the session already held.
                if (measures.Count > 0 && measures[0].Patient != null)
                    sessionManager.CurrentPatient = measures[0].Patient;

                // When the XML2/XML3 settings ask for local storage, the patient is written to the
                // local database and then read back by ID. CurrentPatient becomes that database
                // copy, whose RecID the history queries below use.
                if (((GenericInterfaceSettings)SetupManager.GetInstance.InterfaceSettings["XML2/XML3"]).StoreDataInLocalDB)
                {
                    ((XML3InterfaceGateway)interfaceGateway2).CreatePatientInLocalDatabase(sessionManager.CurrentPatient);

                    Patient patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(sessionManager.CurrentPatient.ID);

                    sessionManager.CurrentPatient = patient;
                }


                // The command comparison is case-sensitive, unlike the measure-type checks below,
                // and an unknown command leaves ProgramState unchanged. READ leads to finished
                // mode, and device-arrival handling is disconnected.
                if (sessionManager.XML3InterfaceData[0].ToString() == "READ")
                {
                    sessionManager.ProgramState = ProgramState.FinishedMode;

                    GetInstance.RightControl.OperationControlContainer.DisconnectOnDeviceArrivedEvent();
                }
                else if (sessionManager.XML3InterfaceData[0].ToString() == "CREATE")
                    sessionManager.ProgramState = ProgramState.TestMode;
                else if (sessionManager.XML3InterfaceData[0].ToString() == "RESUME")
                    sessionManager.ProgramState = ProgramState.ResumeTestMode;
            }

            // The patient panel is filled here with true as the second argument, and most branches
            // below fill it again with false.
            LeftControl.SetPatientData(sessionManager.CurrentPatient, true);

            // The title uses the reduced name format when the setting to hide sensitive
            // information in reports is on.
            if (UserSettingsManager.GetInstance.GeneralSettings.HideSensitiveInfoInReport)
            {
                this.Text = AudioConsole.BusinessLogic.Concepts.Patient.GetFormatted_SAFE_PatientNameStringForFormTitle(sessionManager.CurrentPatient);
            }
            else
            {
                this.Text = AudioConsole.BusinessLogic.Concepts.Patient.GetFormattedPatientNameStringForFormTitle(sessionManager.CurrentPatient);
            }

            // Finished mode needs at least one measure; with an empty list it goes straight to the
            // common steps. The measure type is upper-cased before comparing, so "aud" or "Aud"
            // also match.
            if (sessionManager.ProgramState == ProgramState.FinishedMode && measures.Count > 0)
            {   
                if (sessionManager.XML3InterfaceData[1].ToString().ToUpperInvariant() == "AUD")
                {
                    // The first measure must be an AudioSession to be shown. Otherwise an error
                    // dialog names the input file and the method aborts.
                    if ((measures[0]) is AudioSession && (AudioSession)(measures[0]) != null)
                    {
                        LeftControl.LoadTreeGridView();
                        sessionManager.A1 = (measures[0]) as AudioSession;
                        LoadReports(MeasureTypes.AudioSession);
                        sessionManager.DisplayMeasureType = MeasureTypes.AudioSession;

                        Measure measure;

                        // Scans the whole list, including the first measure, and takes the first
                        // AudioSession flagged as shadow as the comparison curve. The break stops
                        // after that one.
                        foreach (Measure E in measures)
                        {
                            measure = E;
                            if (measure.IsShadow)
                            {
                                if ((measure) is AudioSession)
                                {
                                    sessionManager.SA1 = (measure) as AudioSession;
                                    RightControl.AudiogramDisplayControl.SetShadowAudiogram0(sessionManager.SA1);
                                    RightControl.AudiogramDisplayControl.ShadowAudiogramVisible_0 = true;
                                    break;
                                }
                            }
                        }

                        LeftControl.SetButtonLayout(0, 1);
                        RightControl.LoadAudiogram(sessionManager.A1);
                        LeftControl.SetPatientData(sessionManager.CurrentPatient, false);
                        RightControl.DisableDataTab();
                        // Mouse clicks and the cursor are turned off on the audiogram display; the
                        // IMP branch has no matching step.
                        RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;
                        RightControl.AudiogramDisplayControl.ShowCursor = false;

                        // With the collapse setting on, the left side is collapsed again and the
                        // stop button is shown only when the ShowSaveButton parameter is ON.
                        // UpdateSize then lays out the form for the new sizes.
                        if (UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide)
                        {
                            CollapseLeftSide();
                            StopButton.Visible = (XMLParameters.GetInstance.ShowSaveButton == XMLParameter.ON);
                            UpdateSize();
                        }
                    }
                    else
                    {
                        var ErrorMessageDialog = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                        ErrorMessageDialog.HeaderText = "Error when loading interface data";
                        ErrorMessageDialog.MessageText = "An error occured when attempting to load interface data. Please check the interface file (" + AudioConsole.BusinessLogic.SetupManager.GetInstance.GetInterfaceInputFilename() + "). Aborting...";
                        ErrorMessageDialog.Icon = 2;
                        ErrorMessageDialog.ShowDialog();

                        // After the error dialog the form is disposed and the method returns
                        // false without the common steps below.
                        base.Dispose();
                        return false;
                    }
                }
                else if (sessionManager.XML3InterfaceData[1].ToString().ToUpperInvariant() == "IMP")
                {                        
                    // Follows the same flow as the AUD branch, but for a Tympanogram as the first
                    // measure. A slot-1 value other than AUD or IMP skips both branches and goes
                    // to the common steps.
                    if ((measures[0]) is Tympanogram && (Tympanogram)(measures[0]) != null)
                    {
                        LeftControl.LoadTreeGridView();
                        sessionManager.T1 = (measures[0]) as Tympanogram;
                        LoadReports(MeasureTypes.ImpedanceSession);
                        sessionManager.DisplayMeasureType = MeasureTypes.ImpedanceSession;

                        Measure measure;

                        // The first Tympanogram flagged as shadow becomes ST1 and is drawn as the
                        // comparison curve.
                        foreach (Measure E in measures)
                        {
                            measure = E;
                            if (measure.IsShadow)
                            {
                                if ((measure) is Tympanogram)
                                {
                                    sessionManager.ST1 = (measure) as Tympanogram;

                                    RightControl.TympanogramDisplayControl.SetShadowTympanogram(sessionManager.ST1);
                                    RightControl.TympanogramDisplayControl.ShadowTympanogramVisible_0 = true;
                                    break;
                                }
                            }
                        }


                        LeftControl.SetButtonLayout(0, 1);

                        RightControl.LoadTympanogram(sessionManager.T1);
                        LeftControl.SetPatientData(sessionManager.CurrentPatient, false);
                        RightControl.DisableDataTab();

                        if (UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide)
                        {
                            CollapseLeftSide();
                            StopButton.Visible = (XMLParameters.GetInstance.ShowSaveButton == XMLParameter.ON);
                            UpdateSize();
                        }
                    }
                    else
                    {
                        var ErrorMessageDialog = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                        ErrorMessageDialog.HeaderText = "Error when loading interface data";
                        ErrorMessageDialog.MessageText = "An error occured when attempting to load interface data. Please check the interface file (" + AudioConsole.BusinessLogic.SetupManager.GetInstance.GetInterfaceInputFilename() + "). Aborting...";
                        ErrorMessageDialog.Icon = 2;
                        ErrorMessageDialog.ShowDialog();

                        base.Dispose();
                        return false;
                    }
                }

            }
            else if (sessionManager.ProgramState == ProgramState.TestMode)
            {
                // In test mode, A1 and T1 are taken from the session as they stand. They are only
                // stamped with the current operator and the patient age, and OperatorName is
                // cleared in favour of the Operator object.
                if (sessionManager.XML3InterfaceData[1].ToString().ToUpperInvariant() == "AUD")
                {
                    LeftControl.SetButtonLayout(0, 1);
                    LoadReports(MeasureTypes.AudioSession);

                    sessionManager.DisplayMeasureType = MeasureTypes.AudioSession;

                    sessionManager.A1.OperatorName = "";
                    sessionManager.A1.Operator = sessionManager.CurrentOperator;
                    sessionManager.A1.PatientAge = sessionManager.CurrentPatient.CalculateAge();

                    // With no input file the measure list is empty and the patient is a
                    // placeholder, so shadow lookup and history loading are skipped. The IMP
                    // branch below checks the list length before its shadow lookup.
                    if (sessionManager.XML3_NoInputFile == false)
                    {
                        // In test mode the first measure is used as the shadow only when it is an
                        // AudioSession flagged as a shadow.
                        if (measures.Count > 0 && measures[0].IsShadow && measures[0] is AudioSession)
                        {
                            sessionManager.SA1 = ((AudioSession)measures[0]);
                            RightControl.AudiogramDisplayControl.SetShadowAudiogram0(sessionManager.SA1);
                            RightControl.AudiogramDisplayControl.ShadowAudiogramVisible_0 = true;
                        }

                        // Clears PatientAudiograms and refills it with the patient's stored
                        // audiograms, selected by CurrentPatient.RecID and keyed by each row's
                        // "ID" column.
                        SessionManager.GetInstance.PatientAudiograms.Clear();
                        foreach (DataRow itemAudiogram in PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(sessionManager.CurrentPatient.RecID).Rows)
                        {
                            AudioConsole.BusinessLogic.Concepts.AudioSession measure = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(itemAudiogram);
                            SessionManager.GetInstance.PatientAudiograms.Add(itemAudiogram["ID"].ToString(), measure);
                        }
                    }

                    RightControl.LoadAudiogram(sessionManager.A1);
                    LeftControl.SetPatientData(sessionManager.CurrentPatient, false);
                    RightControl.DisableDataTab();

                    if (UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide)
                    {
                        CollapseLeftSide();
                        StopButton.Visible = (XMLParameters.GetInstance.ShowSaveButton == XMLParameter.ON);
                        UpdateSize();
                    }
                }

                // This is a separate if rather than else if. Slot 1 cannot equal both "AUD" and
                // "IMP", so at most one of the two branches runs.
                if (sessionManager.XML3InterfaceData[1].ToString().ToUpperInvariant() == "IMP")
                {
                    LeftControl.SetButtonLayout(0, 1);
                    LoadReports(MeasureTypes.ImpedanceSession);

                    sessionManager.DisplayMeasureType = MeasureTypes.ImpedanceSession;

                    sessionManager.T1.OperatorName = "";
                    sessionManager.T1.Operator = sessionManager.CurrentOperator;
                    sessionManager.T1.PatientAge = sessionManager.CurrentPatient.CalculateAge();
                    // Only the tympanogram gets a fresh timestamp in test mode.
                    sessionManager.T1.DateAndTime = DateTime.Now;

                    // This indexes measures[0] only when the list is not empty, so IMP test mode
                    // also runs with no measures.
                    if (measures.Count > 0 && measures[0].IsShadow)
                    {
                        sessionManager.ST1 = ((Tympanogram)measures[0]);

                        RightControl.TympanogramDisplayControl.SetShadowTympanogram(sessionManager.ST1);
                        RightControl.TympanogramDisplayControl.ShadowTympanogramVisible_0 = true;
                    }

                    // Unlike in the AUD branch, loading the stored history here is not guarded by
                    // XML3_NoInputFile. With no input file it queries by the placeholder patient's
                    // RecID.
                    SessionManager.GetInstance.PatientTympanograms.Clear();

                    foreach (DataRow itemTympanogram in PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(sessionManager.CurrentPatient.RecID).Rows)
                    {
                        AudioConsole.BusinessLogic.Concepts.Tympanogram measure = PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(itemTympanogram);

                        SessionManager.GetInstance.PatientTympanograms.Add(itemTympanogram["ID"].ToString(), measure);
                    }

                    RightControl.LoadTympanogram(sessionManager.T1);
                    LeftControl.SetPatientData(sessionManager.CurrentPatient, false);
                    RightControl.DisableDataTab();
                    if (UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide)
                    {
                        CollapseLeftSide();
                        StopButton.Visible = (XMLParameters.GetInstance.ShowSaveButton == XMLParameter.ON);
                        UpdateSize();
                    }
                }
                
            }
            else if (sessionManager.ProgramState == ProgramState.ResumeTestMode && measures.Count > 0)
            {
                if ((measures[0]) is AudioSession && (AudioSession)(measures[0]) != null)
                {
                    sessionManager.A1 = (measures[0]) as AudioSession;
                    LoadReports(MeasureTypes.AudioSession);
                    sessionManager.DisplayMeasureType = MeasureTypes.AudioSession;

                    LeftControl.SetButtonLayout(0, 1);

                    SessionManager.GetInstance.PatientAudiograms.Clear();

                    foreach (DataRow itemAudiogram in PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(sessionManager.CurrentPatient.RecID).Rows)
                    {
                        AudioConsole.BusinessLogic.Concepts.AudioSession measure = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(itemAudiogram);
                        SessionManager.GetInstance.PatientAudiograms.Add(itemAudiogram["ID"].ToString(), measure);
                    }
                    
                    RightControl.LoadAudiogram(sessionManager.A1);
                    RightControl.DisableDataTab();
                    if (UserSettingsManager.GetInstance.GeneralSettings.CollapseLeftAndTopSide)
                    {
                        CollapseLeftSide();
                        StopButton.Visible = (XMLParameters.GetInstance.ShowSaveButton == XMLParameter.ON);
                        UpdateSize();
                    }
                }
            }

            // Common steps for every path that did not return early.
            ToggleOperatorControlsVisibility(false);

            UpdateSize();

            // XML2 and XML3 share one settings entry under "XML2/XML3", and any other interface is
            // looked up by its enum name. For example, ProgramInterfaces.XML3 gives the key
            // "XML2/XML3".
            String keyString = (!(SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2 || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3)) ?
                SetupManager.GetInstance.ProgramInterface.ToString() : "XML2/XML3";

            GenericInterfaceSettings Parameter = SetupManager.GetInstance.InterfaceSettings[keyString] as GenericInterfaceSettings;  
            try
            {
                // The input file is deleted only after its data was loaded above. The path comes
                // from the settings' InputFilename, not from GetInterfaceInputFilename. The catch
                // rethrows, so a delete failure reaches the caller after the form has already been
                // set up.
                if (Parameter.RemoveInputFile)
                {
                    System.IO.File.Delete(Parameter.InputFilename);
                }                 
            }
            catch (Exception ex)
            {
                throw;
            } 


            // Setting PollForLiveCommands comes last, so polling is switched on only after the
            // form is fully set up.
            if (XMLParameters.GetInstance.LiveCommands == XMLParameter.ON)
            {
                PollForLiveCommands = true;
            }

            return true;
        }

        /// <summary>
        /// Disables switching operators, managing operators and the patient database. Audiogram
        /// management is also disabled when the interface is not DEFAULT or the state is TestMode.
        /// When called from HandleXML3Interface, the state checked is the one from before the
        /// interface command is applied.
        /// </summary>
        private void DisableFunctionsInInterfaceMode()
        {
            this.tsbOperator.Enabled = false;

            this.miManageOperators.Enabled = false;

            this.miPatientDatabase.Enabled = false;
            this.tsmHandleOperators.Enabled = false;
            this.tsmCreateNewOperator.Enabled = false;

            if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.DEFAULT || SessionManager.GetInstance.ProgramState == ProgramState.TestMode)
            {
                this.tsmManageAudiograms.Enabled = false;
                this.tsbManageAudiogram.Enabled = false;
            }
        }


        /// <summary>
        /// Blocks export only in DEFAULT mode with no measure selected; in interface modes the
        /// dialog opens even without a selection. Language items 249 and 250 supply the texts of
        /// the error dialog.
        /// </summary>
        public void DisplayExportToPDFFileDialog()
        {
            if (this.LeftControl.GetSelectedMeasure() == null && SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT)
            {
                var errorMessageDialog = new FlexibleMessageBox(LanguageManager.GetInstance.GetItem(249), LanguageManager.GetInstance.GetItem(250), 1, MessageBoxDisplayTypes.OK);

                errorMessageDialog.StartPosition = FormStartPosition.CenterParent;                
                errorMessageDialog.ShowDialog();                
            }
            else
            {
                // Each call creates a new dialog, stores it in _fileDialog and attaches its own
                // handlers.
                _fileDialog = new SaveFileDialog();

                _fileDialog.FileOk += new System.ComponentModel.CancelEventHandler(_fileDialog_FileOk);
                _fileDialog.Disposed += new EventHandler(_fileDialog_Disposed);
                _fileDialog.InitialDirectory = SetupManager.GetInstance.AdvancedSettings.PDFOutput;
                // The suggested name is the patient ID, an underscore, then day-month-year without
                // zero padding. For example, ID "1234" on day 5 of month 3 gives "1234_5-3-"
                // followed by the year.
                _fileDialog.FileName = SessionManager.GetInstance.CurrentPatient.ID.ToString() + "_" +
                                       DateTime.Now.Day + "-" +
                                       DateTime.Now.Month + "-" +
                                       DateTime.Now.Year;

                // The filter joins the text of language item 251 and the pattern *.pdf with " | ".
                _fileDialog.Filter = LanguageManager.GetInstance.GetItem(251) + " | *.pdf";
                _fileDialog.ShowDialog();
            }
        }


        /// <summary>
        /// Starts the report export when the dialog object is disposed, not when ShowDialog
        /// returns. The report exported is the one selected in the form's report combo box at that
        /// moment.
        /// </summary>
        void _fileDialog_Disposed(object sender, EventArgs e)
        {
            ReportManager.GetInstance.HandleReport(GetInstance.ReportCombobox.SelectedItem, ReportAction.Export);
        }
        #endregion

    }
}
