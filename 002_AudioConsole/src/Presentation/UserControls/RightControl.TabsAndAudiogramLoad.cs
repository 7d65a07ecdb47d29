/*
 * Switches the measurement screen between tabs and binds a loaded audio session to its displays.
 * TabControlPressed first detaches every graph and table from session events and stops every
 * control panel's USB connection. It then sets up only the chosen tab, and only when the device is
 * ready and the matching feature is enabled. A second pass sets panel enable states, the
 * control-key lock and reports for that tab. LoadAudiogram binds the session to the pure-tone
 * displays, then hands speech, dual speech and QuickSIN data to SetSpeechData, which may remove
 * the speech tabs from a finished session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BusinessLogic;
using Quadetor.Common;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Presentation.UserControls;
using System.IO;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.UserControls
{
    public partial class RightControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Sets up the operator fields for the XML2 interface mode: the operator name box is
        /// enabled and editable, its label is shown, and the tab control stays usable.
        /// </summary>
        public void HandleXML2Interface()
        {
            txtOperatorName.Enabled = true;
            txtOperatorName.ReadOnly = false;
            lblOperator.Visible = true;
            TabControl.Enabled = true;
        }

        /// <summary>
        /// Sets up the generic interface mode: the operator name box and its label are disabled and
        /// hidden, so no operator can be entered, while the tab control stays enabled.
        /// </summary>
        public void HandleGenericInterface()
        {
            txtOperatorName.Enabled = false;
            txtOperatorName.ReadOnly = false;
            txtOperatorName.Visible = false;
            lblOperator.Visible = false;
            TabControl.Enabled = true;
        }

        /// <summary>
        /// Runs when the measurement tab changes. The first part always tears down every test's
        /// event hooks and USB connections, whichever tab was left. The if blocks then start only
        /// the chosen tab's test. The else-if chain after them adjusts panel states. The wait
        /// cursor and suspended layout set here are undone at the end of the method.
        /// </summary>
        public void TabControlPressed()
        {
            MainForm.GetInstance.Cursor = Cursors.WaitCursor;
            MainForm.GetInstance.SuspendLayout();
            // Records the tab that is chosen now before any teardown or setup runs.
            _selectedTab = tcMeasure.SelectedTab;
            ToggleAudiogramLayoutButtonsVisibility(false);
            ToggleTympanogramLayoutButtonsVisibility(false);
            // Every audiogram, Weber and speech display and table is detached from audio session
            // events here. The tab blocks below reattach only the ones belonging to the chosen
            // tab, so hidden tabs no longer react to session changes.
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.Hook_Off_AudioSession_Event();
            MainForm.GetInstance.RightControl.AudiogramTableControl.HookOffAudioSessionEvent();
            MainForm.GetInstance.RightControl.AudiogramDisplayControlWeber.Hook_Off_AudioSession_Event();
            MainForm.GetInstance.RightControl.AudiogramTableControlWeber.HookOffAudioSessionEvent();
            // Marks the speech test as not running before its graphics and table are unhooked. The
            // dual speech block below does the same for its panel.
            MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SpeechTestRunning = false;
            MainForm.GetInstance.RightControl.MainSpeechGraphics.HookOffAudioSessionEvent();
            MainForm.GetInstance.RightControl.SpeechTableControl.Hook_Off_AudioSession_Event();

            MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.SpeechTestRunning = false;
            MainForm.GetInstance.RightControl.MainSpeechGraphicsDual.HookOffAudioSessionEvent();
            MainForm.GetInstance.RightControl.DualSpeechTableControl.Hook_Off_AudioSession_Event();

            // The QuickSIN session is ended before its USB connection is stopped further down.
            // Every panel's connection is stopped, so at most the chosen tab's panel reconnects
            // later in this method.
            MainForm.GetInstance.RightControl.OperationControlContainer.GetQuickSINControlPanel.End_Session();
            MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretoneControlPanel.StopUsbCon();
            MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretone200ControlPanel.StopUsbCon();
            MainForm.GetInstance.RightControl.OperationControlContainer.GetQuickSINControlPanel.StopUSBCon();
            MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.StopUSBCon();
            MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.StopUSBCon();
            MainForm.GetInstance.RightControl.OperationControlContainer.GetWeberControlPanel.StopUsbCon();

            // The ZENREFEN panel is disconnected here even when the ZENREFEN tab is chosen again.
            // Its branch near the end of the method then re-initialises it.
            MainForm.GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.DisconnectUSB();

            // QuickSIN: the speech session is loaded whenever the device is ready and speech
            // audiometry is licensed, but the USB link and panel start only in test or resume-test
            // mode. The report setup further down runs even without a device.
            if (tcMeasure.SelectedTab == tabQuickSIN)
            {
                if (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && InstrumentManager.GetInstance.Feature.SpeechAudiometri)
                {
                    MainForm.GetInstance.RightControl.LoadSpeechSession(SessionManager.GetInstance.A1);
                    if (SessionManager.GetInstance.ProgramState == ProgramState.TestMode ||
                        SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
                    {
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetQuickSINControlPanel.StartUSBCon();
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetQuickSINControlPanel
                            .InitEachSessionStart();
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetQuickSINControlPanel
                            .InitEachClickOnQuickSINFane();
                        MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel((int)ConnectedControlPanelState.QuickSINControlPanel);

                        QuickSINControlPanel.Enabled = true;
                    }
                    // The pure-tone miniature is drawn in every program state once the session is
                    // loaded, including finished mode.
                    DrawQuickSINPTAMiniature();
                }

                splitContainerQuickSIN.SplitterMoved += splitContainerQuickSIN_SplitterMoved;
                Refresh();

                // The QuickSIN report template is looked up under the application folder. If it is
                // missing, it is copied from the backup data before the reports are loaded.
                string filename = Application.StartupPath + @"\Speech_Report\15_QuickSIN.frx";
                // Any failure while checking or copying the template is caught and ignored, and
                // report loading continues without it.
                try
                {
                    var fi = new FileInfo(filename);
                    if (!fi.Exists)
                        File.Copy("Backup/data/qs.bin", "Speech_Report/15_QuickSIN.frx");
                }
                catch (Exception)
                {
                }
                
                MainForm.GetInstance.LoadReports(MeasureTypes.SpeechSession);
                // The display measure type is reset to None after the speech reports load.
                SessionManager.GetInstance.DisplayMeasureType = MeasureTypes.None;
                // Preselects the 15_QuickSIN report. If the combo box has no exact match,
                // FindStringExact returns -1 and the selection is cleared.
                MainForm.GetInstance.ReportCombobox.SelectedIndex = MainForm.GetInstance.ReportCombobox.FindStringExact("15_QuickSIN");
            }
            // Speech: this needs a ready device and the speech audiometry feature. The session is
            // loaded in every program state, but the test only starts in test or resume-test mode.
            if (tcMeasure.SelectedTab == tabSpeech && USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && InstrumentManager.GetInstance.Feature.SpeechAudiometri)
            {
                // The single-channel speech graphics are switched out of dual-channel drawing
                // before the session loads.
                MainForm.GetInstance.RightControl.MainSpeechGraphics.DualChannelSpeech = false;

                MainForm.GetInstance.RightControl.LoadSpeechSession(SessionManager.GetInstance.A1);
                if (SessionManager.GetInstance.ProgramState == ProgramState.TestMode ||
                    SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
                {
                    // Either valid speech material or a ready operator headset is enough to go on.
                    // Only when both are missing are the two warning dialogs shown, one after the
                    // other, and the panel is not started.
                    bool found = false;
                    if (SpeechMaterialManager.GetInstance.ValidSpeechMaterialAvailable()) found = true;
                    if (OperationControlContainer.OperatorHeadsetNew.FoundAndReady) found = true;
                    if (!found)
                    {
                        var m = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                        m.HeaderText = LanguageManager.GetInstance.GetItem((int)LanguageItems.LACK_OF_MATERIAL_TITEL);
                        m.MessageText = LanguageManager.GetInstance.GetItem((int)LanguageItems.LACK_OF_MATERIAL);
                        m.Icon = FlexibleMessageBoxIcon.Warning;
                        m.StartPosition = FormStartPosition.CenterParent;
                        m.ShowDialog();
                        m = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                        m.HeaderText = LanguageManager.GetInstance.GetItem((int)LanguageItems.LACK_OF_MATERIAL2_TITEL);
                        m.MessageText = LanguageManager.GetInstance.GetItem((int)LanguageItems.LACK_OF_MATERIAL2);
                        m.Icon = FlexibleMessageBoxIcon.Warning;
                        m.StartPosition = FormStartPosition.CenterParent;
                        m.ShowDialog();

                    }
                    else
                    {
                        // Order of start-up: USB link, layout-changed event, session and tab
                        // initialisation, table data load and hook, graphics hook and redraw, then
                        // the control panel switch and enable.
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.StartUSBCon();
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SA0
                            .RaiseOnAudioSessionLayoutChangedEvent();
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.InitEachSessionStart();
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel
                            .InitEachClickOnSpeechFane();
                        MainForm.GetInstance.RightControl.SpeechTableControl.LoadDataAndRefresh();
                        MainForm.GetInstance.RightControl.SpeechTableControl.Hook_On_AudioSession_Event();
                        MainForm.GetInstance.RightControl.MainSpeechGraphics.HookOnAudioSessionEvents();
                        MainForm.GetInstance.RightControl.MainSpeechGraphics.Refresh();
                        MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel((int)ConnectedControlPanelState.SpeechControlPanel);

                        SpeechControlPanel.Enabled = true;
                    }
                }
            }
            // Dual speech: this mirrors the speech block, but it is gated on the dual-channel
            // speech feature and checks dual-channel material instead of single-channel material.
            if (tcMeasure.SelectedTab == tabDualSpeech && USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && InstrumentManager.GetInstance.Feature.DualChannelSpeech)
            {
                MainForm.GetInstance.RightControl.MainSpeechGraphicsDual.DualChannelSpeech = true;

                MainForm.GetInstance.RightControl.LoadSpeechSession(SessionManager.GetInstance.A1);
                if (SessionManager.GetInstance.ProgramState == ProgramState.TestMode ||
                    SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
                {
                    bool found = false;
                    if (SpeechMaterialManager.GetInstance.ValidDualChannelSpeechMaterialAvailable()) found = true;
                    if (OperationControlContainer.OperatorHeadsetNew.FoundAndReady) found = true;
                    if (!found)
                    {
                        var m = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                        m.HeaderText = LanguageManager.GetInstance.GetItem((int)LanguageItems.LACK_OF_MATERIAL_TITEL);
                        m.MessageText = LanguageManager.GetInstance.GetItem((int)LanguageItems.LACK_OF_MATERIAL);
                        m.Icon = FlexibleMessageBoxIcon.Warning;
                        m.StartPosition = FormStartPosition.CenterParent;
                        m.ShowDialog();
                        m = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                        m.HeaderText = LanguageManager.GetInstance.GetItem((int)LanguageItems.LACK_OF_MATERIAL2_TITEL);
                        m.MessageText = LanguageManager.GetInstance.GetItem((int)LanguageItems.LACK_OF_MATERIAL2);
                        m.Icon = FlexibleMessageBoxIcon.Warning;
                        m.StartPosition = FormStartPosition.CenterParent;
                        m.ShowDialog();
                    }
                    else
                    {
                        // The panel is enabled here before its USB link is started, unlike the
                        // speech block, which enables its panel last.
                        DualSpeechControlPanel.Enabled = true;
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel
                            .StartUSBCon();
                        MainForm.GetInstance.RightControl.DualSpeechTableControl.Hook_On_AudioSession_Event();
                        MainForm.GetInstance.RightControl.MainSpeechGraphicsDual.HookOnAudioSessionEvents();
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel
                            .InitEachSessionStart();
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel
                            .InitEachClickOnDualSpeechTab();
                        MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel((int)ConnectedControlPanelState.DualSpeechControlPanel);
                    }
                }
            }

            // Pure tone: the audiogram table is bound to session A1 in every state. The control
            // panel is started only for an unfinished session on a ready device that the operation
            // panels have already taken up.
            if (tcMeasure.SelectedTab == tabPTA)
            {
                MainForm.GetInstance.RightControl.AudiogramTableControl.SetAudioSession(SessionManager.GetInstance.A1);
                USBManager.GetInstance.ConnectedDevice.eq_enable_ATM4 = false;

                // A device the operation panels have not taken up yet (the start runs) has its panel
                // set up by the take-up, which starts the test again.
                if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode &&
                    USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && OperationControlContainer.DeviceTakenUp)
                {
                    // The USB200 feature selects which pure-tone panel is started. Only the
                    // standard panel also gets its click handling and per-tab initialisation.
                    if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                    {
                        PureToneControlPanel.Enabled = true;
                        // Clicking and the cursor on the audiogram are allowed only while the
                        // TonePermanentOn setting is off.
                        MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable =
                            !UserSettingsManager.GetInstance.ManualTest.TonePermanentOn;
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretoneControlPanel
                            .StartUsbCon();
                        MainForm.GetInstance.RightControl.AudiogramDisplayControl.Hook_On_AudioSession_Event();
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretoneControlPanel
                            .InitEachClickOnPTAFane();
                        MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel((int)ConnectedControlPanelState.AudioControlPanel);
                    }
                    else
                    {
                        PT200ControlPanel.Enabled = true;
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretone200ControlPanel
                            .StartUsbCon();
                        MainForm.GetInstance.RightControl.AudiogramDisplayControl.Hook_On_AudioSession_Event();
                        MainForm.GetInstance.RightControl.OperationControlContainer
                            .ChangeControlPanel((int)ConnectedControlPanelState.AudioControlPanel200);
                    }
                }
            }
            // Impedance: device D1 is preferred. D2 is used only when D1 is not ready. If neither
            // device is ready, or the chosen device lacks the tympanometry feature, ok stays false
            // and no panel is started.
            if (tcMeasure.SelectedTab == tabImpedance)
            {
                if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
                {
                    string selectedDevice = "";
                    var ok = false;
                    if (USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady)
                    {
                        selectedDevice = "D1";
                        ok = InstrumentManager.GetInstance.Feature.TympControlpanel;
                    }
                    else if (USBManager.GetInstance.ConnectedDevice.D2.QuadetorDeviceArrivedAndReady)
                    {
                        selectedDevice = "D2";
                        ok = InstrumentManager.GetInstance.D2.Feature.TympControlpanel;

                    }

                    if (ok)
                    {
                        _tsm200ControlPanel.Enabled = true;
                        MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel
                            .StartUsbCon(selectedDevice);
                        MainForm.GetInstance.RightControl.OperationControlContainer
                            .ChangeControlPanel((int)ConnectedControlPanelState.TympControlPanel);
                    }
                }

                // The tympanogram is redrawn on every visit, including in finished mode.
                _tympanogramDisplayControl.refresh_Tympanogram();
            }

            // From here on a single else-if chain sets the lock on control keys and the panel
            // states for the chosen tab. QuickSIN and Impedance have no branch, so they keep the
            // states left by the blocks above.
            if (tcMeasure.SelectedTab == tabData)
            {
                // The data tab unlocks control keys, which allows text entry, and disables every
                // test panel.
                SessionManager.GetInstance.LockControlKeys = false;

                PureToneControlPanel.Enabled = false;
                PT200ControlPanel.Enabled = false;
                SpeechControlPanel.Enabled = false;
                _tsm200ControlPanel.Enabled = false;
                QuickSINControlPanel.Enabled = false;
                DualSpeechControlPanel.Enabled = false;
                _weberControlPanel.Enabled = false;
                // The append-operator-and-date checkbox is reloaded from the general settings on
                // each visit.
                cbAppendOpAndTimeAndDate.Checked = UserSettingsManager.GetInstance.GeneralSettings.AppendOperatorAndTimeAndDateToNotes;
            }
            else if ((tcMeasure.SelectedTab == tabPTA))
            {
                UpdateControlSize();
                SessionManager.GetInstance.LockControlKeys = true;
                // The audiogram layout buttons reappear unless they are forced to stay hidden. The
                // tympanogram layout buttons stay hidden.
                if (!_forceLayoutButtonsInvisible) ToggleAudiogramLayoutButtonsVisibility(true);
                ToggleTympanogramLayoutButtonsVisibility(false);
                MainForm.GetInstance.LoadReports(MeasureTypes.AudioSession);
            }
            else if (tcMeasure.SelectedTab == tabCalculations)
            {
                SessionManager.GetInstance.LockControlKeys = true;

                // Calculations and Table hide the QuickSIN and dual speech panels through Visible
                // rather than Enabled, and disable the others.
                PureToneControlPanel.Enabled = false;
                PT200ControlPanel.Enabled = false;
                SpeechControlPanel.Enabled = false;
                QuickSINControlPanel.Visible = false;
                DualSpeechControlPanel.Visible = false;
                _weberControlPanel.Enabled = false;
                RefreshCategoryControl();
            }
            else if (tcMeasure.SelectedTab == tabTable)
            {
                // Tells the in-tab table that it sits in the table tab before its enabled items
                // are updated.
                _audioSessionTableControlInTab.IsInTableTab = true;
                UpdateEnabledTableItems();
                PureToneControlPanel.Enabled = false;
                PT200ControlPanel.Enabled = false;
                SpeechControlPanel.Enabled = false;
                QuickSINControlPanel.Visible = false;
                DualSpeechControlPanel.Visible = false;
                _weberControlPanel.Enabled = false;
            }
            else if (tcMeasure.SelectedTab == tabSpeech)
            {
                // The speech panel itself is left as the speech block above set it. Only the other
                // panels are disabled or hidden, then the speech reports are loaded.
                PureToneControlPanel.Enabled = false;
                PT200ControlPanel.Enabled = false;
                WeberControlPanel.Enabled = false;
                QuickSINControlPanel.Visible = false;
                DualSpeechControlPanel.Visible = false;
                MainForm.GetInstance.LoadReports(MeasureTypes.SpeechSession);
            }
            else if (tcMeasure.SelectedTab == tabDualSpeech)
            {
                PureToneControlPanel.Enabled = false;
                PT200ControlPanel.Enabled = false;
                WeberControlPanel.Enabled = false;
                QuickSINControlPanel.Visible = false;
                MainForm.GetInstance.LoadReports(MeasureTypes.SpeechSession);
            }
            else if (tcMeasure.SelectedTab == tabLarm)
            {
                // The Larm width is scaled only on the first visit. Scaling again on later visits
                // would enlarge an already corrected width.
                if (!_larmWidthDpiCorrected)
                {
                    double width = larm11.Width;
                    // The width is scaled for the screen DPI the first time this tab is opened.
                    // The scaled width is written back and kept for later visits.
                    width = GeneralHelper.GetInstance.GetDPICorrectedVal((int)width);
                    larm11.Width = (int)width;
                    _larmWidthDpiCorrected = true;
                }

                // The stored Larm data is mapped to the form and shown on every visit, after any
                // width correction.
                larm11.MapLarmStorageObjectToForm();
                larm11.ShowCurrentLarm();
                SessionManager.GetInstance.LockControlKeys = false;
                PureToneControlPanel.Enabled = false;
                PT200ControlPanel.Enabled = false;
                SpeechControlPanel.Enabled = false;
                _tsm200ControlPanel.Enabled = false;
                QuickSINControlPanel.Visible = false;
            }
            else if (tcMeasure.SelectedTab == tabWeber)
            {
                // Weber: the table is bound to A1 in every state. An unfinished session on a ready
                // device gets the live panel and USB link. Otherwise the Weber audiogram is only
                // drawn and resized for viewing.
                MainForm.GetInstance.RightControl.AudiogramTableControlWeber.SetAudioSession(SessionManager.GetInstance.A1);
                USBManager.GetInstance.ConnectedDevice.eq_enable_ATM4 = false;
                UpdateControlSize();

                if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode &&
                    USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady)
                {
                    SessionManager.GetInstance.LockControlKeys = true;
                    if (!_forceLayoutButtonsInvisible) ToggleAudiogramLayoutButtonsVisibility(true);
                    MainForm.GetInstance.RightControl.AudiogramDisplayControlWeber.InitAudioGraphicsEngine(true);
                    WeberControlPanel.Enabled = true;
                    MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel((int)ConnectedControlPanelState.WeberControlPanel);
                    MainForm.GetInstance.RightControl.OperationControlContainer.GetWeberControlPanel
                        .StartUsbCon();
                    // The Weber graphics engine is given session A1 and made visible before it
                    // hooks the session events and the panel is initialised.
                    audioGraphicsEngineWeber.SetAudiogram0(SessionManager.GetInstance.A1);
                    audioGraphicsEngineWeber.AudiogramVisible_0 = true;
                    MainForm.GetInstance.RightControl.audioGraphicsEngineWeber.Hook_On_AudioSession_Event();
                    MainForm.GetInstance.RightControl.OperationControlContainer.GetWeberControlPanel.InitWeberControlPanel();
                }
                else
                {
                    ToggleAudiogramLayoutButtonsVisibility(false);
                    MainForm.GetInstance.RightControl.AudiogramDisplayControlWeber.InitAudioGraphicsEngine(true);
                    audioGraphicsEngineWeber.SetAudiogram0(SessionManager.GetInstance.A1);
                    audioGraphicsEngineWeber.AudiogramVisible_0 = true;
                    audioGraphicsEngineWeber.ResizeAudiogram();
                }
            }
            else if (tcMeasure.SelectedTab == tabZenrefen)
            {
                // ZENREFEN: the panel switch, resize and test reset happen only for an unfinished
                // session on a ready device.
                if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode && USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady)
                {
                    MainForm.GetInstance.RightControl.OperationControlContainer
                        .ChangeControlPanel((int)ConnectedControlPanelState.ZenrefenControlPanel);
                    UpdateControlSize();
                    // The ZENREFEN test is reset only when a live session can use the instrument.
                    // InitEveryTime below runs in every state.
                    SessionManager.GetInstance.A1.ZenrefenTest.ResetTest();
                }

                MainForm.GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.InitEveryTime();
                zenrefenOperatorControl.InitEveryTime();
            }

            // The curve and table layout buttons are rebuilt after every tab change, whichever
            // branch ran.
            layoutBtnCurves.InitWithCurveTypes();
            layoutBtnTables.InitWithTables();
            // Restores the cursor and layout that were suspended at the start of this method.
            MainForm.GetInstance.Cursor = Cursors.Default;
            MainForm.GetInstance.ResumeLayout();
        }

        /// <summary>
        /// False until the Larm tab is first opened. It keeps the DPI scaling of the Larm width to
        /// a single time.
        /// </summary>
        private bool _larmWidthDpiCorrected;

        /// <summary>
        /// Event handler: any change it is attached to enables the save button. Nothing in this
        /// method disables it again.
        /// </summary>
        private void SetApplyBtnEnabled(object sender, EventArgs e)
        {
            btnSaveChanges.Enabled = true;
        }

        /// <summary>
        /// Loads an audio session into the pure-tone, table and speech views. The pure-tone layout
        /// reset runs only when the previous measure was not an audio or speech session. For
        /// example, with no previous measure, b stays true and the layout is reset.
        /// </summary>
        public void LoadAudiogram(AudioSession audSes)
        {
            // The session is kept in a field before any control is bound to it.
            _audsession = audSes;

            var b = true;
            var previousMeasure = MainForm.GetInstance.LeftControl.PreviousMeasure;
            if (previousMeasure != null)
                if (previousMeasure.Type == MeasureTypes.AudioSession ||
                    previousMeasure.Type == MeasureTypes.SpeechSession)
                    b = false;
            // The data tab is loaded before the layout reset, so it is filled in both cases.
            LoadDataTab(audSes);

            if (b)
            {
                _mode = MeasureTypes.AudioSession;
                _audioSessionTableControl.BackColor = Color.Transparent;
                audioSessionTableControlWeber.BackColor = Color.Transparent;
                _audiogramDisplayControl.InitAudioGraphicsEngine(true);
                txtTestMethod.Visible = true;
                lblTestMethod.Visible = true;
                cmbSelectedCategory.Enabled = true;
                TestTab = LanguageManager.GetInstance.GetItem((int)LanguageItems.HEADER_PURETONE_TAB);
                if (!_forceLayoutButtonsInvisible) ToggleAudiogramLayoutButtonsVisibility(true);
                ToggleTympanogramLayoutButtonsVisibility(false);
            }

            // All three tables and the main audiogram are bound to the session whether or not the
            // layout reset ran.
            _audioSessionTableControl.SetAudioSession(audSes);
            audioSessionTableControlWeber.SetAudioSession(audSes);
            _audioSessionTableControlInTab.SetAudioSession(audSes);
            _audiogramDisplayControl.SetAudiogram0(audSes);
            // Only an unfinished session hooks the audiogram to session events and gives the
            // session to a control panel. The USB200 feature decides which panel that is, matching
            // the choice in TabControlPressed.
            if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
            {
                _audiogramDisplayControl.Hook_On_AudioSession_Event();
                if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                {
                    _PTControlPanel.SetAudiogram0(audSes);
                }
                else
                {
                    _PT200ControlPanel.SetAudiogram0(audSes);
                }
            }
            // The tab pages are handled before SetSpeechData, which can still remove the speech
            // and dual speech tabs afterwards.
            HandleTabPages();
            SetSpeechData(audSes, previousMeasure);

            layoutBtnCurves.InitWithCurveTypes();
            layoutBtnTables.InitWithTables();
        }

        /// <summary>
        /// Binds the speech, dual speech and QuickSIN parts of a session to their panels and
        /// graphics. It then refreshes the audiogram and tables, and resizes them when needed.
        /// </summary>
        private void SetSpeechData(AudioSession audSes, Measure previousMeasure)
        {
            // The speech word list is updated only for an unfinished session. The graphics get the
            // session in every state, with the dB cursor shown only when the session is
            // unfinished.
            if (audSes.HasSpeechDataProp)
            {
                if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
                    _speechControlPanel.UpdateWordListControl2();
                _speechMainGraphics.SA0 = audSes;
                _speechMainGraphics.SA0.showCursor_dB = SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode;
                _speechMainGraphics.Refresh();
            }
            if (audSes.HasDualSpeechDataProp)
            {
                // The dual speech panel receives the session in every state. Only its word list
                // update depends on the session being unfinished.
                _dualSpeechControlPanel.SA0 = audSes;

                if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
                    _dualSpeechControlPanel.UpdateWordListControl2();
                mainSpeechGraphicsDual.SA0 = audSes;
                mainSpeechGraphicsDual.SA0.showCursor_dB = SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode;
                mainSpeechGraphicsDual.Refresh();
            }
            else if (!audSes.HasSpeechDataProp && !audSes.HasDualSpeechDataProp && SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode)
            {
                // Remove Speech and Dual Tabs when the finished session holds no speech data
                tcMeasure.TabPages.Remove(tabSpeech); tcMeasure.TabPages.Remove(tabDualSpeech);
                // One fresh empty session is shared by both speech graphics, so they draw no data
                // from the session that was loaded before.
                AudioSession aud = new AudioSession();
                _speechMainGraphics.SA0 = aud;
                _speechMainGraphics.Refresh();
                mainSpeechGraphicsDual.SA0 = aud;
                mainSpeechGraphicsDual.Refresh();
            }
            // With QuickSIN data, the panel and the result view are bound to this session. Without
            // it, an unfinished session gets an empty one. A finished session without QuickSIN
            // data leaves the panel's previous session in place.
            if (audSes.HasQuickSINDataProp)
            {
                _quickSINControlPanel.SA0 = audSes;
                QuickSINResultSetAudioSession(ref audSes);
            }
            else if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
            {
                _quickSINControlPanel.SA0 = new AudioSession();
            }

            // Categories are recalculated here only when the Calculations tab is the one selected.
            if (tcMeasure.SelectedTab == tabCalculations) UpdateCategories();
            // The main audiogram is made visible and redrawn, and both tables are refreshed, on
            // every load.
            _audiogramDisplayControl.AudiogramVisible_0 = true;
            _audiogramDisplayControl.RefreshAll();
            _audioSessionTableControl.RefreshTable();
            _audioSessionTableControlInTab.RefreshTable();

            // A resize happens when the flag is set or the session has a SISI test, and the flag
            // then takes the SISI state. Example: loading a SISI session resizes and sets the
            // flag. The next non-SISI session resizes because of the flag and clears it. A third
            // non-SISI session does not resize.
            if (NeedToResizeAudiogramDisplayEngine || audSes.HasSisiTest)
            {
                UpdateControlSize();
                NeedToResizeAudiogramDisplayEngine = audSes.HasSisiTest; 
            }
        }
    }
}
