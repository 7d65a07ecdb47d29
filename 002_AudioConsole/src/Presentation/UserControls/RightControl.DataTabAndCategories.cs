/*
 * Fills, locks and rebuilds the right-hand measurement panel: the Data tab fields, which measure
 * tabs appear and in what order, the category list and its refresh, translated captions, layout
 * sizing and the table selection in the table tab. StartTest prepares a measure object from the
 * session, the current patient and the operator, then loads the audiogram. LoadDataTab copies a
 * measure's values into the Data tab. Most methods read shared singletons such as SessionManager,
 * SetupManager, UserSettingsManager and InstrumentManager, along with instance state such as
 * _mode, _fenvodor and _isEnabled, so their results depend on the current program state and
 * interface. DisableRightControl empties the panel and removes its tabs, and EnableRightControl
 * restores them through HandleTabPages.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Categories;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using Quadetor;
using Quadetor.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace AudioConsole.Presentation.UserControls
{
    public partial class RightControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Loads data into the UI elements within the "Data" tab. This method populates text boxes and controls  with
        /// information from the specified measurement object, including patient age, test method, test reliability, 
        /// and other related data. It also handles custom fields and check box selections for fenvodor settings.
        /// </summary>
        /// <param name="m">The <see cref="Measure"/> object containing the data to be displayed in the UI, such as patient age, test method,
        /// test reliability, and custom fields.</param>
        /// <remarks>
        /// - If certain custom fields are not present, the fenvodor settings will not be applied.
        /// - If the "ProgramInterface" is set to "DEFAULT" and custom fields are enabled, the custom fields control will be displayed.
        /// - In the case of special configurations (`SpecialConfig == 50`), the appropriate check boxes will be checked based on 
        /// the custom field values for the current patient.
        /// - If the custom field control is not enabled or custom fields are missing, the corresponding control elements are hidden.
        /// - Any exception raised while loading is ignored.
        /// </remarks>
        private void LoadDataTab(Measure m)
        {
            // Everything below runs inside one try. An exception at any step stops loading there:
            // values set before it keep their new state and later ones keep their old state.
            try
            {
                PatientAge = m.PatientAge.ToString().Trim();
                TestMethod = m.TestMethod.ToString().Trim();
                TestReliability = m.TestReliability.ToString().Trim();
                FirmSchool = m.FirmSchool.ToString().Trim();
                Department = m.Department.ToString().Trim();
                Notes = m.Notes.ToString().Trim();
                // OperatorName is trimmed without ToString, so a null name throws here. The catch
                // then ends loading before any panel visibility is reset.
                OperatorName = m.OperatorName.Trim();

                // All three optional panels start hidden, and each branch below shows at most one
                // of them. A path that shows nothing leaves the Data tab with no custom-field
                // area.
                gbFenvodor.Visible = false;
                lblCustomFields.Visible = false;
                _customFieldsControl.Visible = false;

                // The nine names are checked in order against setup, and later read by index from
                // the current patient's fields. Indexes 0 to 7 drive the check box pairs and index
                // 8 fills textBox2, so reordering the list changes which control shows which
                // field.
                List<string> fenvodor_customFieldNames = new List<string>()
                {
                    "-Ha subito traumi cranici?",
                    "-Ha usato armi da fuoco?",
                    "-Ha frequentato ambienti rumorosi?",
                    "-Ha praticato immersioni oltre i 4m?",
                    "-Ha usato farmaci ototossici?",
                    "-Acufeni?",
                    "-Otiti?",
                    "-Porta protesi acustiche?",
                    "Commento",
                };

                // _fenvodor is an instance field rather than a local, so its value remains after
                // this method returns. It stays true only if setup defines every one of the nine
                // names.
                _fenvodor = true;

                // The loop stops at the first name that setup does not define. For example, if the
                // sixth name is missing, _fenvodor becomes false and the generic custom field path
                // is used.
                foreach (string name in fenvodor_customFieldNames)
                {
                    var curr = SetupManager.GetInstance.CustomFields.GetCustomField(name);
                    if (curr == null)
                    {
                        _fenvodor = false;
                        break;
                    }
                }

                if (!_fenvodor)
                {
                    // Generic custom fields appear only when setup has at least one enabled field
                    // and the interface is DEFAULT. Under any other interface, or with no enabled
                    // field, all three panels stay hidden.
                    if (SetupManager.GetInstance.CustomFields.AnyFieldEnabled() && SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT)
                    {
                        // Padding, run mode and this measure's custom fields are all assigned
                        // before Initialize is called on the control.
                        _customFieldsControl.Padding = new Padding(10, 6, 0, 0);
                        _customFieldsControl.Mode = CustomFieldControlRunModes.MEASUREMENT;
                        _customFieldsControl.SetCustomFields(m.CustomFields);
                        _customFieldsControl.Initialize();

                        lblCustomFields.Visible = true;
                        // The label ends up visible only when the measure has at least one custom
                        // field item, while the control itself is shown either way.
                        lblCustomFields.Visible = m.CustomFields.Items.Count > 0;
                        _customFieldsControl.Visible = true;
                    }
                }
                else
                {
                    // When all nine names exist but SpecialConfig is not 50, nothing is shown:
                    // neither the generic control nor the fenvodor group.
                    if (SetupManager.GetInstance.AdvancedSettings.SpecialConfig == 50)
                    {
                        lblCustomFields.Visible = false;
                        _customFieldsControl.Visible = false;
                        gbFenvodor.Visible = true;

                        // Values come from the session's current patient, not from m. Each pair
                        // gets exactly one checked box. The match against "Si" is exact and
                        // case-sensitive, and any other value, including an empty one, checks the
                        // other box. A name missing on the patient makes the lookup return null,
                        // and the catch then ends loading.
                        if (SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[0]).Value == "Si")
                        { checkBox1.Checked = true; checkBox2.Checked = false; }
                        else
                        { checkBox1.Checked = false; checkBox2.Checked = true; }

                        // From this pair on, the higher-numbered box is the one checked on a "Si"
                        // match (checkBox4, 6, 8, 10, 12, 14 and 16). In the first pair it is
                        // checkBox1.
                        if (SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[1]).Value == "Si")
                        { checkBox4.Checked = true; checkBox3.Checked = false; }
                        else
                        { checkBox4.Checked = false; checkBox3.Checked = true; }

                        if (SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[2]).Value == "Si")
                        { checkBox6.Checked = true; checkBox5.Checked = false; }
                        else
                        { checkBox6.Checked = false; checkBox5.Checked = true; }

                        if (SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[3]).Value == "Si")
                        { checkBox8.Checked = true; checkBox7.Checked = false; }
                        else
                        { checkBox8.Checked = false; checkBox7.Checked = true; }

                        if (SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[4]).Value == "Si")
                        { checkBox10.Checked = true; checkBox9.Checked = false; }
                        else
                        { checkBox10.Checked = false; checkBox9.Checked = true; }

                        if (SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[5]).Value == "Si")
                        { checkBox12.Checked = true; checkBox11.Checked = false; }
                        else
                        { checkBox12.Checked = false; checkBox11.Checked = true; }

                        if (SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[6]).Value == "Si")
                        { checkBox14.Checked = true; checkBox13.Checked = false; }

                        else
                        { checkBox14.Checked = false; checkBox13.Checked = true; }

                        if (SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[7]).Value == "Si")
                        { checkBox16.Checked = true; checkBox15.Checked = false; }
                        else
                        { checkBox16.Checked = false; checkBox15.Checked = true; }

                        // The ninth name's value is copied as free text into textBox2 instead of
                        // being mapped to check boxes.
                        textBox2.Text = SessionManager.GetInstance.CurrentPatient.CustomFields.GetCustomField(fenvodor_customFieldNames[8]).Value;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Initiates a test session of a specified measurement type, setting up the session object and gathering data from various device-specific 
        /// and operator-related parameters. This function populates the session object with relevant patient, operator, and testing information, preparing 
        /// it for data collection and analysis.
        /// </summary>
        /// <param name="type">The <see cref="MeasureTypes"/> indicating the type of measurement session to start, such as AudioSession, SpeechSession, etc.</param>
        public void StartTest(MeasureTypes type)
        {
            // This first lookup is kept as it is only when the program is in neither test mode nor
            // resume mode. In those other states, m goes to device filling unchanged.
            Measure m = SessionManager.GetInstance.GetMeasureObject(type);

            if (SessionManager.GetInstance.ProgramState == ProgramState.TestMode)
            {
                // Only audio and speech types get a fresh AudioSession in A1. Other types reuse
                // whatever object the session manager already holds.
                if (type == MeasureTypes.AudioSession || type == MeasureTypes.SpeechSession)
                    SessionManager.GetInstance.A1 = new AudioSession();

                // Looked up again because A1 may have just been replaced, so the fields below are
                // written to the object the manager now returns for this type.
                m = SessionManager.GetInstance.GetMeasureObject(type);

                m.Type = type;
                m.DateAndTime = DateTime.Now;
                m.Patient = SessionManager.GetInstance.CurrentPatient;
                // Age is calculated from the current patient at start time. Department,
                // firm/school, notes and custom fields are taken from the patient record.
                m.PatientAge = SessionManager.GetInstance.CurrentPatient.CalculateAge();
                m.Department = SessionManager.GetInstance.CurrentPatient.Department;
                m.FirmSchool = SessionManager.GetInstance.CurrentPatient.FirmSchool;
                m.Notes = SessionManager.GetInstance.CurrentPatient.Note;
                m.CustomFields = SessionManager.GetInstance.CurrentPatient.CustomFields;
                m.Operator = SessionManager.GetInstance.CurrentOperator;
                // Operator details are copied into separate string fields alongside the Operator
                // reference. A null name, phone or address part throws here, and nothing in this
                // method catches it.
                m.OperatorName = SessionManager.GetInstance.CurrentOperator.Name.ToString();
                m.OperatorPhone = SessionManager.GetInstance.CurrentOperator.PhoneNumber.ToString();
                m.OperatorStreet = SessionManager.GetInstance.CurrentOperator.Address.Street.ToString();
                m.OperatorPostalCode = SessionManager.GetInstance.CurrentOperator.Address.PostalCode.ToString();
                m.OperatorCountry = SessionManager.GetInstance.CurrentOperator.Address.Country.ToString();
                m.OperatorClinic = SessionManager.GetInstance.CurrentOperator.FirmSchool.ToString();
                m.OperatorCity = SessionManager.GetInstance.CurrentOperator.Address.City.ToString();
                // Status is reset to 0 only for a new test. Resume mode keeps the stored status
                // and only refreshes the timestamp.
                m.Status = 0;
            }
            else if (SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
            {
                m.DateAndTime = DateTime.Now;
            }

            // Device information is filled in every program state, including states where m was
            // neither rebuilt nor re-timestamped.
            AC_HelpFunctions.GetInstance.FillDeviceInformation(m);

            // Only AudioSession refreshes the audiogram here. SpeechSession and other types
            // prepare the measure without loading it into the display.
            if (type == MeasureTypes.AudioSession)
            {
                // Goes through the main form's RightControl instance rather than this one. The
                // cursor is shown only while the connected device reports that it has arrived and
                // is ready.
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.ShowCursor = USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady;
                MainForm.GetInstance.RightControl.LoadAudiogram(SessionManager.GetInstance.A1);

                // Speech data from the same A1 object is loaded only when the instrument has the
                // speech audiometry feature.
                if (InstrumentManager.GetInstance.Feature.SpeechAudiometri)
                    MainForm.GetInstance.RightControl.LoadSpeechSession(SessionManager.GetInstance.A1);
            }
        }
        /// <summary>
        /// Disables the "Data" tab components, setting text fields to display-only and hiding the save button.
        /// </summary>
        public void DisableDataTab()
        {
            // The boxes stay enabled but become read-only, so their text can still be selected and
            // copied while edits are blocked.
            txtPatientAge.Enabled = true;
            txtDepartment.Enabled = true;
            txtFirmSchool.Enabled = true;
            txtNotes.Enabled = true;
            txtTestMethod.Enabled = true;
            txtOperatorName.Enabled = true;
            txtTestReliability.Enabled = true;

            txtPatientAge.ReadOnly = true;
            txtDepartment.ReadOnly = true;
            txtFirmSchool.ReadOnly = true;
            txtNotes.ReadOnly = true;
            txtTestMethod.ReadOnly = true;
            txtTestReliability.ReadOnly = true;
            txtOperatorName.ReadOnly = true;

            // With the save button hidden, edits cannot be saved until EnableDataTab shows it
            // again.
            btnSaveChanges.Visible = false;
        }
        /// <summary>
        /// Enables the "Data" tab components, making text fields editable and displaying the save button.
        /// </summary>
        public void EnableDataTab()
        {
            // txtPatientAge is not made writable here, so after DisableDataTab the age stays
            // read-only. Only six of the seven boxes become editable.
            txtDepartment.ReadOnly = false;
            txtFirmSchool.ReadOnly = false;
            txtNotes.ReadOnly = false;
            txtTestMethod.ReadOnly = false;
            txtOperatorName.ReadOnly = false;
            txtTestReliability.ReadOnly = false;

            btnSaveChanges.Visible = true;
        }
        /// <summary>
        /// Disables all interactive components on the right control panel, clearing text fields and resetting the "PTA" tab text.
        /// Hides layout button controls and clears the tab pages.
        /// </summary>
        public void DisableRightControl()
        {
            // Only the seven Data tab text boxes are cleared. The fenvodor check boxes, textBox2
            // and the custom field control keep their state.
            txtDepartment.Text = "";
            txtFirmSchool.Text = "";
            txtNotes.Text = "";
            txtPatientAge.Text = "";
            txtTestMethod.Text = "";
            txtOperatorName.Text = "";
            txtTestReliability.Text = "";

            // Uses the same caption item that SetLanguage picks when _mode is not AudioSession, so
            // the caption is reset regardless of the current mode.
            tabPTA.Text = LanguageManager.GetInstance.GetItem(220);

            cmbSelectedCategory.Enabled = false;

            ToggleAudiogramLayoutButtonsVisibility(false);
            ToggleTympanogramLayoutButtonsVisibility(false);

            // After this no tab is shown until EnableRightControl rebuilds them through
            // HandleTabPages.
            TabControl.TabPages.Clear();

            _isEnabled = false;
        }
        /// <summary>
        /// Enables interactive components on the right control panel, populating tab pages and showing layout button controls.
        /// </summary>
        public void EnableRightControl()
        {
            // The combo box is enabled before the pages are rebuilt. _isEnabled is set only after
            // HandleTabPages returns, so an exception escaping it leaves the flag unchanged.
            cmbSelectedCategory.Enabled = true;
            HandleTabPages();
            _isEnabled = true;
        }
        /// <summary>
        /// User-initiated control-size-event-handler.
        /// </summary>
        public void UpdateSize()
        {
            // Calls the size-changed handler directly, with this control as sender and empty
            // EventArgs, so the same layout code runs as on a real resize.
            RightControl_SizeChanged(this, new EventArgs());
        }
        /// <summary>
        /// Updates and resizes the control layout for audiogram and category sections,
        /// adjusting location and dimensions to fit screen and selected categories.
        /// </summary>
        public void UpdateControlSize()
        {
            // The three table controls are initialized or refreshed first, so their Height values
            // are current when the row heights below read them.
            _audioSessionTableControl.Initialize();
            audioSessionTableControlWeber.WeberMode = true;
            audioSessionTableControlWeber.Initialize();
            _audioSessionTableControlInTab.IsInTableTab = true;
            _audioSessionTableControlInTab.RefreshTable();

            if (MainForm.GetInstance != null && MainForm.GetInstance.LeftControl != null)
            {
                // Right-aligns the layout buttons. For example, with Location.X 0, a width of
                // 1200, buttons 150 wide and a left control 300 wide, X is 1200 - 150 - 300 = 750,
                // minus the DPI-corrected 8. Y follows tcMeasure's top.
                flLayoutButtons.Location = new Point(
                    Location.X + Size.Width - flLayoutButtons.Size.Width - MainForm.GetInstance.LeftControl.Size.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(8),
                    tcMeasure.Location.Y - GeneralHelper.GetInstance.GetDPICorrectedVal(0)
                );
            }
            else
            {
                // Without a main form or left control, a fixed DPI-corrected 208 is subtracted
                // after the button width.
                flLayoutButtons.Location = new Point(
                    Location.X + Size.Width - flLayoutButtons.Size.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(208),
                    tcMeasure.Location.Y - GeneralHelper.GetInstance.GetDPICorrectedVal(0)
                );
            }

            // The table row collapses to zero height only when all ten data kinds are hidden. If
            // even one is shown, the row takes the table's full height.
            if (!UserSettingsManager.GetInstance.AudiogramLayout.ShowAirData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowBoneData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowInsertPhoneData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowFreeFieldData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowSisiData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFData &&
                !UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFData)
                tableLayoutPanel3.RowStyles[1].Height = 0;
            else
                tableLayoutPanel3.RowStyles[1].Height = _audioSessionTableControl.Height;

            _audioSessionTableControl.Refresh();

            // The Weber table row is always sized to its table, with no matching show-flag check.
            tableLayoutPanel6.RowStyles[1].Height = audioSessionTableControlWeber.Height;

            // The button image is resampled on each call to a fixed DPI-corrected 35 by 16,
            // starting from whatever image it holds at that moment.
            Size resizeSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(35), GeneralHelper.GetInstance.GetDPICorrectedVal(16));
            btnSingleDualTable.Image = GeneralHelper.GetInstance.ResizeImage(btnSingleDualTable.Image, resizeSize, true, InterpolationMode.HighQualityBicubic);

            // Only the audiogram on the selected tab is resized and redrawn. The other keeps its
            // size until a later call made while its tab is selected.
            if (TabControl.SelectedTab == tabWeber)
            {
                audioGraphicsEngineWeber.ResizeAudiogram();
                audioGraphicsEngineWeber.RefreshAudiogram();
            }
            else
            {
                _audiogramDisplayControl.ResizeAudiogram();
                _audiogramDisplayControl.RefreshAudiogram();
            }
        }
        /// <summary>
        /// Refreshes the currently active category control, triggering a refresh on specific control types for various categories based on the current category type.
        /// This ensures that the displayed data and controls reflect the latest session information, updating only if supported by the active category control.
        /// </summary>
        public void RefreshCategoryControl()
        {
            // Nothing is refreshed when there is no category control or no A1 session.
            if (categoryControl != null && SessionManager.GetInstance.A1 != null)
            {
                // Checks run in order and stop at the first match. HSE comes first; after that,
                // the WPF calculations win whenever WPF is available and active, whatever
                // categoryControl's type is. Control types not listed are left alone.
                if (categoryControl is Cat_HSE_UserControl)
                {
                    ((Cat_HSE_UserControl)categoryControl).RefreshControl();
                }
                else if (WpfAvailable && IsWpfFRCalculations())
                {
                    RefreshWpfFRCalculations();
                }
                else if (categoryControl is Cat_Kuuloluokka_Control)
                {
                    ((Cat_Kuuloluokka_Control)categoryControl).RefreshControl();
                }
                else if (categoryControl is Cat_NR07_control)
                {
                    ((Cat_NR07_control)categoryControl).RefreshControl();
                }
                else if (categoryControl is Cat_NorwegianHearingLoss)
                {
                    ((Cat_NorwegianHearingLoss)categoryControl).RefreshControl();
                }
            }
        }
        /// <summary>
        /// Dynamically determines which tab pages are visible in the tab control based on the current measurement interface 
        /// and program state. Adds tabs for different session types and measurement modes, applying specific settings 
        /// for each program interface. Also, initializes touch keyboard events on each tab control.
        /// </summary>
        public void HandleTabPages()
        {
            // Pages are collected here and added in one AddRange, so the order of the Add calls
            // below becomes the left-to-right tab order.
            List<TabPage> visiblePages = new List<TabPage>();

            // The QuickSIN splitter handler is detached before the pages are removed, and this
            // method does not reattach it.
            splitContainerQuickSIN.SplitterMoved -= new SplitterEventHandler(splitContainerQuickSIN_SplitterMoved);

            // Any handler that reads _clearingTabPages while Clear removes the pages sees it as
            // true; it is false again right after.
            _clearingTabPages = true;
            tcMeasure.TabPages.Clear();
            _clearingTabPages = false;

            // Modes other than the three handled leave the list empty. The control then has no
            // tabs, and the layout buttons are hidden.
            switch (_mode)
            {
                case MeasureTypes.AudioSession:
                case MeasureTypes.SpeechSession:
                    visiblePages.Add(tabPTA);

                    // In finished mode the extra speech tabs follow the recorded data rather than
                    // instrument features. For example, a session with speech and QuickSIN data
                    // only gets PTA, Speech and QuickSIN, then the fixed tabs. Weber is never
                    // added in this branch.
                    if (SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode)
                    {
                        if (SessionManager.GetInstance.A1 != null)
                        {
                            if (SessionManager.GetInstance.A1.HasSpeechData()) visiblePages.Add(tabSpeech);
                            if (SessionManager.GetInstance.A1.HasQuickSINData()) visiblePages.Add(tabQuickSIN);
                            if (SessionManager.GetInstance.A1.HasZenrefenData()) visiblePages.Add(tabZenrefen);
                            if (SessionManager.GetInstance.A1.HasDualSpeechData()) visiblePages.Add(tabDualSpeech);
                        }
                    }
                    else
                    {
                        // In live states, the speech, Zenrefen and QuickSIN pages depend on the
                        // interface. XML2 is not in this list and is stripped again after the
                        // switch.
                        if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT ||
                            SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH ||
                            SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3 ||
                            SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT)
                        {
                            // A failure while checking the feature is shown in a message box, and
                            // tab building continues without the speech page.
                            try
                            {
                                if (InstrumentManager.GetInstance.Feature.SpeechAudiometri)
                                {
                                    visiblePages.Add(tabSpeech);
                                }
                                else
                                {
                                    if (tcMeasure.TabPages.Contains(tabSpeech))
                                        visiblePages.Remove(tabSpeech);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString());
                            }

                            // XML3 gets the speech tab but not the Zenrefen and QuickSIN tabs.
                            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT ||
                                SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH ||
                                SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT
                                )
                            {

                                // A speech material adds its tab only when it exists, is enabled
                                // and is loaded. A null result just skips the tab.
                                SpeechMaterialObject s = SpeechMaterialManager.GetInstance.GetSpeechMaterial(22);

                                if (s != null) if (s.Enabled && s.Loaded) visiblePages.Add(tabZenrefen);

                                s = SpeechMaterialManager.GetInstance.GetSpeechMaterial(17);

                                if (s != null)
                                {
                                    if (s.Enabled && s.Loaded)
                                    {
                                        visiblePages.Add(tabQuickSIN);
                                    }
                                }
                            }
                        }

                        // Dual speech needs both the instrument feature and at least one valid
                        // dual-channel material. This check runs for every interface, so XML2
                        // depends on the removal after the switch.
                        if (InstrumentManager.GetInstance.Feature.DualChannelSpeech &&
                            SpeechMaterialManager.GetInstance.ValidDualChannelSpeechMaterialAvailable()) visiblePages.Add(tabDualSpeech);

                        if (InstrumentManager.GetInstance.Feature.WeberTest &&
                            UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberTab &&
                            (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT ||
                            SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH ||
                            SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3 ||
                            SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT)
                            )
                        {
                            visiblePages.Add(tabWeber);
                        }
                    }

                    // Table, Data, Calculations and Larm follow the speech tabs in this fixed
                    // order. Data and Larm are always added here, although Larm can be removed
                    // below.
                    if (UserSettingsManager.GetInstance.AudiogramLayout.ShowExtendedTablesTab)
                        visiblePages.Add(tabTable);

                    visiblePages.Add(tabData);

                    if (UserSettingsManager.GetInstance.AudiogramLayout.ShowCategoriesTab)
                        visiblePages.Add(tabCalculations);

                    visiblePages.Add(tabLarm);

                    break;

                // Impedance shows only its own page and Data, with no speech, table or calculation
                // tabs.
                case MeasureTypes.ImpedanceSession:
                    visiblePages.Add(tabImpedance);
                    visiblePages.Add(tabData);
                    break;
            }

            // XML2 never shows the speech, QuickSIN, dual speech, Weber or Zenrefen tabs. They are
            // removed here, after the switch, so this applies in every state, including finished
            // mode.
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2 && visiblePages.Contains(tabSpeech)) visiblePages.Remove(tabSpeech);
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2 && visiblePages.Contains(tabQuickSIN)) visiblePages.Remove(tabQuickSIN);
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2 && visiblePages.Contains(tabDualSpeech)) visiblePages.Remove(tabDualSpeech);
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2 && visiblePages.Contains(tabWeber)) visiblePages.Remove(tabWeber);
            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2 && visiblePages.Contains(tabZenrefen)) visiblePages.Remove(tabZenrefen);

            // The Larm and Weber flags are also applied after the switch, so turning either off
            // hides that tab in every mode.
            if (!UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmTab && visiblePages.Contains(tabLarm)) visiblePages.Remove(tabLarm);
            if (!UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberTab && visiblePages.Contains(tabWeber)) visiblePages.Remove(tabWeber);

            tcMeasure.TabPages.AddRange(visiblePages.ToArray());

            // Touch keyboard events are attached again to each page's controls on every rebuild.
            foreach (TabPage t in tcMeasure.TabPages)
                if (t != null)
                    SetupManager.GetInstance.AttachTouchKeyboardEvents(t.Controls);

            // The layout buttons are shown only when at least one page was added.
            flLayoutButtons.Visible = tcMeasure.TabPages.Count > 0;
        }
        /// <summary>
        /// Reloads the category settings and updates the category combobox accordingly
        /// </summary>
        public void UpdateCategories()
        {
            // Any exception is swallowed, which can leave the combo box cleared or only partly
            // filled.
            try
            {
                // Category settings are reloaded before they are read, so the list reflects what
                // the settings manager now holds.
                UserSettingsManager.GetInstance.LoadCategorySettings();

                CategorySettings cs = UserSettingsManager.GetInstance.CategorySettings;

                cmbSelectedCategory.Items.Clear();

                // Items are added in the order the settings manager returns them, so combo indexes
                // match that order.
                foreach (Cat c in UserSettingsManager.GetInstance.GetLoadedCategories)
                    cmbSelectedCategory.Items.Add(c);

                // Falls back to the first item when the default index is out of range. For
                // example, with two categories and DefaultCategoryIndex 3, 2 > 3 fails and index 0
                // is selected. With no categories, nothing is selected.
                if (cmbSelectedCategory.Items.Count > UserSettingsManager.GetInstance.CategorySettings.DefaultCategoryIndex)
                    cmbSelectedCategory.SelectedIndex = UserSettingsManager.GetInstance.CategorySettings.DefaultCategoryIndex;
                else if (cmbSelectedCategory.Items.Count > 0)
                    cmbSelectedCategory.SelectedIndex = cmbSelectedCategory.SelectedIndex = 0;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Updates the language of the control's UI elements by setting text properties for labels, 
        /// buttons, and tabs based on the selected language from the LanguageManager. Also updates tooltips.
        /// </summary>
        public void SetLanguage()
        {
            // The first tab's caption depends on _mode, so this method must run again after _mode
            // changes for the caption to match.
            if (_mode == MeasureTypes.AudioSession)
                tabPTA.Text = LanguageManager.GetInstance.GetItem(228);
            else
                tabPTA.Text = LanguageManager.GetInstance.GetItem(220);

            tabData.Text = LanguageManager.GetInstance.GetItem(221);
            tabCalculations.Text = LanguageManager.GetInstance.GetItem(222);
            tabSpeech.Text = LanguageManager.GetInstance.GetItem(687);
            tabTable.Text = LanguageManager.GetInstance.GetItem(142);
            tabDualSpeech.Text = LanguageManager.GetInstance.GetItem(1031);
            gbRight.Text = LanguageManager.GetInstance.GetItem(223);
            // Field labels get a colon appended to the translated text. Tab captions, the group
            // box and check boxes do not.
            lblAge.Text = LanguageManager.GetInstance.GetItem(38) + ":";
            lblDepartment.Text = LanguageManager.GetInstance.GetItem(35) + ":";
            lblFirmSchool.Text = LanguageManager.GetInstance.GetItem(34) + ":";
            lblNotes.Text = LanguageManager.GetInstance.GetItem(33) + ":";
            lblOperator.Text = LanguageManager.GetInstance.GetItem(14) + ":";
            lblTestMethod.Text = LanguageManager.GetInstance.GetItem(225) + ":";
            lblTestReliability.Text = LanguageManager.GetInstance.GetItem(1044) + ":";
            lblCustomFields.Text = LanguageManager.GetInstance.GetItem(36);
            cbAppendOpAndTimeAndDate.Text = LanguageManager.GetInstance.GetItem(989);
            btnSaveChanges.Text = LanguageManager.GetInstance.GetItem(116);
            cbSISI.Text = LanguageManager.GetInstance.GetItem(308);

            // The same three item numbers label the HL, MCL and UCL columns in each of the four
            // rows.
            lblAC_HL.Text = LanguageManager.GetInstance.GetItem(836);
            lblAC_MCL.Text = LanguageManager.GetInstance.GetItem(786);
            lblAC_UCL.Text = LanguageManager.GetInstance.GetItem(785);

            lblBC_HL.Text = LanguageManager.GetInstance.GetItem(836);
            lblBC_MCL.Text = LanguageManager.GetInstance.GetItem(786);
            lblBC_UCL.Text = LanguageManager.GetInstance.GetItem(785);

            lblFF_HL.Text = LanguageManager.GetInstance.GetItem(836);
            lblFF_MCL.Text = LanguageManager.GetInstance.GetItem(786);
            lblFF_UCL.Text = LanguageManager.GetInstance.GetItem(785);

            lblIP_HL.Text = LanguageManager.GetInstance.GetItem(836);
            lblIP_MCL.Text = LanguageManager.GetInstance.GetItem(786);
            lblIP_UCL.Text = LanguageManager.GetInstance.GetItem(785);

            lblAC.Text = LanguageManager.GetInstance.GetItem(841);
            lblBC.Text = LanguageManager.GetInstance.GetItem(842);
            lblFF.Text = LanguageManager.GetInstance.GetItem(843);
            lblIP.Text = LanguageManager.GetInstance.GetItem(844);

            // The caption joins two translated items with a single space.
            chkBoxPTAMiniature.Text = LanguageManager.GetInstance.GetItem(713) + " " + LanguageManager.GetInstance.GetItem(1023);

            // Tooltips and the curve and table lists of the layout buttons are reinitialized at
            // the end of every language change.
            InitializeLayoutButtonsToolTip();

            layoutBtnCurves.InitWithCurveTypes();
            layoutBtnTables.InitWithTables();
        }
        /// <summary>
        /// Updates the list of enabled tables to display in the table control.
        /// </summary>
        private void UpdateEnabledTableItems()
        {
            // The old list is emptied first, so if no box is checked the table is left with no
            // items.
            _audioSessionTableControlInTab.EnabledTableItems.Clear();

            bool anyEnabled = false;

            // Any checked check box counts here, cbSISI included, unlike in the collecting loop
            // below.
            foreach (Control ctrl in pnlSelectTableTypes.Controls)
            {
                if (ctrl is CheckBox && ((CheckBox)ctrl).Checked)
                {
                    anyEnabled = true;
                    break;
                }
            }

            if (anyEnabled)
            {
                List<AudioSessionTableItem> AudioSessionTableItemsToShow = new List<AudioSessionTableItem>();

                foreach (Control c in pnlSelectTableTypes.Controls)
                {
                    // Every checked box other than cbSISI must carry a List of
                    // AudioSessionTableItem in its Tag, or the cast throws. Items are appended in
                    // panel control order, and duplicates across boxes are kept.
                    if (c is CheckBox && c.Tag != null && ((CheckBox)c).Checked == true && c != cbSISI)
                    {
                        foreach (AudioSessionTableItem item in (List<AudioSessionTableItem>)c.Tag)
                            AudioSessionTableItemsToShow.Add(item);
                    }
                }

                // SISI is shown through a separate flag, not a table item. For example, with only
                // cbSISI checked, the item list is empty, ShowSISI is true and the table stays
                // visible.
                AudioSessionTableControlInTab.ShowSISI = cbSISI.Checked;
                _audioSessionTableControlInTab.EnabledTableItems = AudioSessionTableItemsToShow;
                _audioSessionTableControlInTab.RefreshTable();
                _audioSessionTableControlInTab.Visible = true;

                // The panel height follows the refreshed table: a 200-pixel table gives a panel of
                // 200 plus the DPI-corrected 10.
                pnlDataTables.Size = new Size(pnlDataTables.Size.Width, _audioSessionTableControlInTab.Size.Height + GeneralHelper.GetInstance.GetDPICorrectedVal(10));
            }

            // The table is hidden only when it has no items and SISI is off, which includes the
            // case where no box is checked at all.
            if (AudioSessionTableControlInTab.EnabledTableItems.Count == 0 && cbSISI.Checked == false)
                _audioSessionTableControlInTab.Visible = false;
        }
    }
}
