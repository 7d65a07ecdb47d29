/*
 * Hosts the operator control panels for up to two connected USB instruments, called D1 and D2, and
 * reacts when they arrive or are removed. The constructor creates the eight panels and subscribes
 * to device events, but D1 and D2 are only handled once the main window calls TakeUpDevice, which
 * also replays an arrival that happened earlier. A D1 arrival runs BeforeDeviceArrival, the main
 * set-up handler and AfterDeviceArrival in that order, so a test running at arrival is parked and
 * then resumed. Set-up checks licence and module keys, finds sound devices for speech tests, sends
 * state commands to the device, then lets HandleInterfaces start tests from external interface
 * data. ChangeControlPanel picks the visible panel and sizes a row of the main window; shared
 * state lives in the session, setup and instrument managers and the Subscribe_To_D1 and
 * Subscribe_To_D2 flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using BusinessLogic.AudioStreaming;
using global::BusinessLogic.StreamingEngines;

using NAudio.Wave;

using Quadetor.Common;
using Quadetor.Presentation;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;
using AudioConsole.Persistence.Gateways.Interface;
using System.Diagnostics;
using AudioConsole.Properties;
using ATlib.EncryptionManager;
using System.ComponentModel;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Implements IMultiLanguage so that SetLanguage can set the container's own button texts and
    /// then pass the call on to each hosted panel in _controlPanels.
    /// </summary>
    public class OperationControlContainer : UserControl, IMultiLanguage
    {
        #region -- Constants --

        /// <summary>
        /// Indexes into _controlPanels and the values passed to ChangeControlPanel. The array has
        /// nine slots, so these must stay distinct and within 0 to 8. ChangeControlPanel also takes
        /// 10 as a special presentation layout without the logo table, and that value has no slot
        /// here.
        /// </summary>
        public const int PRESENTATION_CONTROL_INDEX = 0;
        public const int PTA_CONTROLPANEL_INDEX = 1;
        public const int SPEECH_CONTROLPANEL_INDEX = 2;
        public const int PTA_200_CONTROLPANEL_INDEX = 3;
	    public const int TSM_200_CONTROLPANEL_INDEX = 4;
        public const int QUICKSIN_CONTROLPANEL_INDEX = 5;
        public const int WEBER_CONTROLPANEL_INDEX = 6;
        public const int ZENREFEN_CONTROL_PANEL_INDEX = 7;
        public const int DUAL_CHANNEL_SPEECH_CONTROL_PANEL_INDEX = 8;

        #endregion

        #region -- Fields --
        /// <summary>
        /// Guard flags so that a device's start-session button gets this container's OnValOn
        /// handler only once. D1 removal clears a flag when the matching feature was on, so the
        /// next arrival subscribes again. The tymp flag is shared by the D1 and D2 arrival
        /// handlers.
        /// </summary>
        bool SubscribeButton_StartTympSession = false;
        bool SubscribeButton_StartAudioSession = false;
        bool _USBInitOK = false;
        /// <summary>
        /// The last index passed to ChangeControlPanel, read back by GetActiveControlPanel. It is
        /// stored even when the index matched no layout.
        /// </summary>
        private int _activeControlPanelIndex = 0;

        /// <summary>
        /// The USB manager's connected device, captured once in the constructor. Readiness checks
        /// for D1 and D2 read this field, while much other code asks
        /// USBManager.GetInstance.ConnectedDevice again at each use.
        /// </summary>
        private Quadetor.Presentation.USBForm USBcont;
        
        // private class variables
        private global::BusinessLogic.AudioStreaming.StreamingEngine _streamingEnginePatientToOprNew;
        /// <summary>
        /// Together with the patient-to-operator engine above, this is built by the sound device
        /// searches only when the operator headset is found. Both stay null until then, and the
        /// public properties further down expose them.
        /// </summary>
        private global::BusinessLogic.AudioStreaming.StreamingEngine _streamingEngineOprToPatientNew;

        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Each slot matches one *_INDEX constant. The constructor fills every slot, and
        /// SetLanguage and the Get*ControlPanel properties rely on that.
        /// </summary>
        private System.Windows.Forms.UserControl[] _controlPanels = new System.Windows.Forms.UserControl[9];
        //State fields
        private PTAControlPanel _PTAControlPanel = null;
        /// <summary>
        /// The panel instances are created by InitControlPanels, then stored in _controlPanels and
        /// added as child controls by the constructor.
        /// </summary>
        private SpeechControlPanel _speechControlPanel = null;
        private PTA200ControlPanel _PTA200ControlPanel = null;
		private TSM200ControlPanel _TSM200ControlPanel = null;
        private QuickSINControlPanel _QuickSINControlPanel = null;
        private WeberControlPanel _weberControlPanel = null;
        private ZenrefenControlPanel _zenrefenControlPanel = null;
        private DualSpeechControlPanel _dualSpeechControlPanel = null;

        
        /// <summary>
        /// Sound device descriptors that the searches fill: names and GUIDs to match, then the
        /// input and output device numbers found, where -1 means not found. FoundAndReady records
        /// the outcome for the headset and the patient card.
        /// </summary>
        internal global::BusinessLogic.AudioStreaming.AudioDevice OperatorHeadsetNew = new global::BusinessLogic.AudioStreaming.AudioDevice();
        internal global::BusinessLogic.AudioStreaming.AudioDevice PatientSoundCardNew = new global::BusinessLogic.AudioStreaming.AudioDevice();
        internal global::BusinessLogic.AudioStreaming.AudioDevice PatientExTalkbackMic = new global::BusinessLogic.AudioStreaming.AudioDevice();
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Replaced by a new controller at each D1 arrival that has speech audiometry, before the
        /// sound device search that writes found devices into it.
        /// </summary>
        private SoundDeviceController soundDeviceController1;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolTip tipBtnImport;
        private Panel gbControlPanel;
        private Panel pnlSetupButtonContainer;
        private Button btnImportFromStandalone;
        private Button btnSpeechSetup;
        private Button btnPTASetup;
        private System.ComponentModel.IContainer components = null;
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Whether this container reacts to D1 and D2 events. Both start false, so arrivals before
        /// TakeUpDevice are ignored. TakeUpDevice sets them from the interface mode, and the
        /// arrival handlers and HandleInterfaces_D2 change them as the role of each device becomes
        /// known.
        /// </summary>
        private bool Subscribe_To_D1 = false;
        private bool Subscribe_To_D2 = false;
        /// <summary>
        /// Set at D1 arrival when a valid multi-licence key for this program version's short number
        /// is found. Nothing here resets it, so once set it also skips the per-device licence check
        /// at later arrivals.
        /// </summary>
        public bool AC_Multilicens_Found = false;

        #endregion

        #region -- Constructors --

        /// <summary>
        /// The panels are built first so the array and child list below can take them. All of them
        /// start hidden, and the device events are subscribed to before any device has been taken
        /// up.
        /// </summary>
        public OperationControlContainer()
        {
            // Hidden until a device is ready: the arrival handlers, and ChangeControlPanel with
            // the presentation index, make it visible again.
            this.Visible = false;
            USBcont = USBManager.GetInstance.ConnectedDevice;
            InitControlPanels();
            InitializeComponent();
            
            // Slot 0 holds the container itself. SetLanguage skips that slot so that it does not
            // call itself again.
            _controlPanels[PRESENTATION_CONTROL_INDEX] = this;
            _controlPanels[PTA_CONTROLPANEL_INDEX] = _PTAControlPanel;
            _controlPanels[SPEECH_CONTROLPANEL_INDEX] = _speechControlPanel;
            _controlPanels[PTA_200_CONTROLPANEL_INDEX] = _PTA200ControlPanel;
            _controlPanels[TSM_200_CONTROLPANEL_INDEX] = _TSM200ControlPanel;
            _controlPanels[QUICKSIN_CONTROLPANEL_INDEX] = _QuickSINControlPanel;
            _controlPanels[WEBER_CONTROLPANEL_INDEX] = _weberControlPanel;
            _controlPanels[ZENREFEN_CONTROL_PANEL_INDEX] = _zenrefenControlPanel;
            _controlPanels[DUAL_CHANNEL_SPEECH_CONTROL_PANEL_INDEX] = _dualSpeechControlPanel;
            _speechControlPanel.Parent = this;
            this.Controls.Add(_PTAControlPanel);
            this.Controls.Add(_speechControlPanel);
            this.Controls.Add(_PTA200ControlPanel);
            this.Controls.Add(_TSM200ControlPanel);
            this.Controls.Add(_QuickSINControlPanel);
            this.Controls.Add(_weberControlPanel);
            this.Controls.Add(_zenrefenControlPanel);
            this.Controls.Add(_dualSpeechControlPanel);
           
            // Every panel starts hidden, and ChangeControlPanel makes one visible at a time.
            _PTAControlPanel.Visible = false;
            _speechControlPanel.Visible = false;
            _PTA200ControlPanel.Visible = false;
           _TSM200ControlPanel.Visible = false;
            _QuickSINControlPanel.Visible = false;
            _weberControlPanel.Visible = false;
            _zenrefenControlPanel.Visible = false;
            _dualSpeechControlPanel.Visible = false;

            // These two fill the container. gbControlPanel_Resize also keeps their width equal to
            // the container's while they are visible.
            _PTA200ControlPanel.Dock = DockStyle.Fill;
            _TSM200ControlPanel.Dock = DockStyle.Fill;

            // The container hears of the device from the start (it is hidden until the device is
            // ready, and a hidden control gets no Load), but takes it up only once the main window
            // has run its start (TakeUpDevice): a refused licence then closes a running window, and
            // the interface's input has been read.
            try
            {
                // D2 arrival goes through D2ArrivedAndReady, which ignores it until TakeUpDevice
                // has run. D2 removal is handled at once.
                USBManager.GetInstance.ConnectedDevice.D2.OnQuadetorDeviceArrivedAndReady += new EventHandler(D2ArrivedAndReady);
                USBManager.GetInstance.ConnectedDevice.D2.OnQuadetorDeviceRemoved += new EventHandler(ConnectedDevice_D2_OnQuadetorDeviceRemoved);
                // These three D1 arrival handlers are added in this order, and a multicast event
                // calls its handlers in the order they were added. BeforeDeviceArrival parks the
                // test state, the main handler sets up the device, and AfterDeviceArrival resumes
                // the test. Reordering these lines breaks the resume.
                USBManager.GetInstance.ConnectedDevice.OnQuadetorDeviceArrivedAndReady += new EventHandler(BeforeDeviceArrival);
                USBManager.GetInstance.ConnectedDevice.OnQuadetorDeviceArrivedAndReady += new EventHandler(ConnectedDevice_OnQuadetorDeviceArrivedAndReady);
                USBManager.GetInstance.ConnectedDevice.OnQuadetorDeviceArrivedAndReady += new EventHandler(AfterDeviceArrival);
                USBManager.GetInstance.ConnectedDevice.OnQuadetorDeviceArrivedNoId += new EventHandler(ConnectedDevice_OnQuadetorDeviceArrivedNoId);
                USBManager.GetInstance.ConnectedDevice.OnQuadetorDeviceRemoved += new EventHandler(ConnectedDevice_OnQuadetorDeviceRemoved);
                USBManager.GetInstance.ConnectedDevice.OnFirmwareError += new FirmwareErrorEventHandler(ConnectedDevice_OnFirmwareError);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// _deviceTakenUp is set once by TakeUpDevice, and _deviceArrivalDisconnected is set by
        /// DisconnectOnDeviceArrivedEvent. _windowClosed is set by the main window's FormClosed
        /// handler, which TakeUpDevice attaches.
        /// </summary>
        private bool _deviceTakenUp, _deviceArrivalDisconnected, _windowClosed;
        /// <summary>
        /// The program state and test saved by BeforeDeviceArrival and put back by
        /// AfterDeviceArrival. FinishedMode means no test was running at arrival.
        /// </summary>
        private ProgramState _stateAtArrival = ProgramState.FinishedMode;
        private AudioSession _testAtArrival;

        /// <summary>True once the main window has closed (e.g. on a refused licence key).</summary>
        public bool WindowClosed
        {
            get { return _windowClosed; }
        }

        /// <summary>True once TakeUpDevice has run: the container handles the device's arrival.</summary>
        public bool DeviceTakenUp
        {
            get { return _deviceTakenUp; }
        }

        /// <summary>
        /// Called by the main window at the end of its start (Shown): sets which device is heard
        /// (XML2 from its input, read by now) and takes up a device that is already there.
        /// </summary>
        public void TakeUpDevice()
        {
            // Runs only once. A second call returns here, so the FormClosed handler is attached,
            // and any arrival replayed, only on the first call.
            if (_deviceTakenUp) return;
            _deviceTakenUp = true;
            // Later arrival steps check _windowClosed, because a refused licence key closes the
            // main window while the arrival handler is still running.
            MainForm.GetInstance.FormClosed += delegate { _windowClosed = true; };
            try
            {
                // Both devices are heard unless the XML2 data says otherwise. Any exception while
                // reading the interface data is dropped, and because both flags are set to true
                // first, they then stay true.
                Subscribe_To_D1 = true;
                Subscribe_To_D2 = true; //Set true always until we need to unsubscribe

                //If we are in xml2 intergace mode, then we should only subscribe to to the tSM300/400
                if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML2)
                {
                    // The second XML2 item is upper-cased before it is compared, so "audiogram"
                    // also matches. AUDIOGRAM keeps D1 only, and TYMPANOGRAM turns both devices
                    // off.
                    if (SessionManager.GetInstance.XML2InterfaceData[1].ToString().ToUpperInvariant() == "AUDIOGRAM") Subscribe_To_D2 = false;//dont subscribe to TSM300/400
                    else if (SessionManager.GetInstance.XML2InterfaceData[1].ToString().ToUpperInvariant() == "TYMPANOGRAM") { Subscribe_To_D1 = false; Subscribe_To_D2 = false; }//Dont subscribe to 500/600/800 and dont subscibe to 300/400
                }
            }
            catch (Exception ex)
            {
            }
            // Replays the three arrival steps, in their event order, for a D1 that was already
            // ready before this call. Its event fired while Subscribe_To_D1 and _deviceTakenUp
            // were still false, so nothing handled it then. The replay is skipped once
            // DisconnectOnDeviceArrivedEvent has removed the main handler.
            if (!_deviceArrivalDisconnected && USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady)
            {
                BeforeDeviceArrival(this, EventArgs.Empty);
                ConnectedDevice_OnQuadetorDeviceArrivedAndReady(this, EventArgs.Empty);
                AfterDeviceArrival(this, EventArgs.Empty);
            }
            // D2 is replayed last, and only while the main window is open, since the D1 steps may
            // have closed it over a refused licence.
            if (USBManager.GetInstance.ConnectedDevice.D2.QuadetorDeviceArrivedAndReady && !_windowClosed)
                ConnectedDevice_D2_OnQuadetorDeviceArrivedAndReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Passes D2 arrival to its handler only after TakeUpDevice has run. Before that,
        /// TakeUpDevice itself replays a D2 that is already ready.
        /// </summary>
        private void D2ArrivedAndReady(object sender, EventArgs e)
        {
            if (_deviceTakenUp) ConnectedDevice_D2_OnQuadetorDeviceArrivedAndReady(sender, e);
        }

        /// <summary>
        /// The device is set up as at a start without a running test (its panels are filled before
        /// a test uses them); a test the start has begun is started again on it afterwards.
        /// </summary>
        private void BeforeDeviceArrival(object sender, EventArgs e)
        {
            // Does nothing before TakeUpDevice. Otherwise it saves the running state and test A1,
            // then switches to FinishedMode so that the main handler sets the device up as at a
            // start with no test.
            if (!_deviceTakenUp) return;
            _stateAtArrival = SessionManager.GetInstance.ProgramState;
            _testAtArrival = SessionManager.GetInstance.A1;
            SessionManager.GetInstance.ProgramState = ProgramState.FinishedMode;
        }

        private void AfterDeviceArrival(object sender, EventArgs e)
        {
            // The saved state is read and cleared first, so an early return below cannot leave a
            // stale state for the next arrival.
            ProgramState state = _stateAtArrival;
            _stateAtArrival = ProgramState.FinishedMode;
            // Nothing is resumed if the device was not taken up, the window has closed after a
            // refused licence, or the main arrival handler was disconnected.
            if (!_deviceTakenUp || _windowClosed || _deviceArrivalDisconnected) return;
            MainForm.GetInstance.ReloadPatientMeasures();
            // FinishedMode was saved, so no test was running: measures are reloaded and nothing
            // more happens.
            if (state == ProgramState.FinishedMode) return;
            // The device's own set-up (HandleInterfaces) may have started it again already.
            bool started = SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode;
            // The saved test is put back as A1, and ResumeTestMode holds only during the start
            // call; the saved state is restored afterwards. Example: TestMode was saved and the
            // device set-up left FinishedMode, so started is false and LeftControl.HandleStartTest
            // runs. Had HandleInterfaces already started a test, RightControl.StartTest would be
            // called instead.
            if (_testAtArrival != null) SessionManager.GetInstance.A1 = _testAtArrival;
            SessionManager.GetInstance.ProgramState = ProgramState.ResumeTestMode;
            if (started) MainForm.GetInstance.RightControl.StartTest(SessionManager.GetInstance.DisplayMeasureType);
            else MainForm.GetInstance.LeftControl.HandleStartTest(SessionManager.GetInstance.DisplayMeasureType);
            SessionManager.GetInstance.ProgramState = state;
        }

        /// <summary>
        /// Creates the eight panel instances that the constructor then stores in _controlPanels and
        /// adds as children.
        /// </summary>
        public void InitControlPanels()
        {
            _PTAControlPanel = new PTAControlPanel();
            _speechControlPanel = new SpeechControlPanel();
            _PTA200ControlPanel = new PTA200ControlPanel();
			_TSM200ControlPanel = new TSM200ControlPanel();
            _QuickSINControlPanel = new QuickSINControlPanel();
            _weberControlPanel = new WeberControlPanel();
            _zenrefenControlPanel = new ZenrefenControlPanel();
            _dualSpeechControlPanel = new DualSpeechControlPanel();
        }
        


        /// <summary>
        /// Cleans up after D1 is removed. Nothing happens while D1 is not being heard.
        /// </summary>
        public void ConnectedDevice_OnQuadetorDeviceRemoved(object sender, EventArgs e)
        {
            if (Subscribe_To_D1)
            { 

            
                // The container hides only when neither device is still ready, so a ready D2 keeps
                // it shown.
                if (!USBcont.QuadetorDeviceArrivedAndReady && !USBcont.D2.QuadetorDeviceArrivedAndReady)
                {
                    this.Visible = false;
                }
                // Clearing the guard flags lets the next arrival subscribe the start-session
                // buttons again.
                if (InstrumentManager.GetInstance.Feature.PureToneAudiometri) SubscribeButton_StartAudioSession = false;
                if (InstrumentManager.GetInstance.Feature.TympControlpanel) SubscribeButton_StartTympSession = false;

                // Feature flags are cleared, and the PTA panel's session init is marked as undone,
                // so the next arrival and session set up from scratch.
                InstrumentManager.GetInstance.Feature.PureToneAudiometri = false;
                InstrumentManager.GetInstance.Feature.TympControlpanel = false;
                GetPuretoneControlPanel.InitializedForThisSession = false;
                InstrumentManager.GetInstance.UpdateInstrumentDisplayInformation();

                #region Audiogram

                MainForm.GetInstance.RightControl.AudiogramDisplayControl.ShowCursor = false;
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;

                #endregion

                // A running or resumed test is stopped only for the two interfaces tested here.
                // Other interfaces leave the test as it is.
                if (SessionManager.GetInstance.ProgramState == ProgramState.TestMode || SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
                {
                    if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH)
                    {
                        MainForm.GetInstance.LeftControl.StopTest();
                    }
                }

                if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH) MainForm.GetInstance.LeftControl.SetButtonLayout(1, 1);

                _USBInitOK = false;
                MainForm.GetInstance.UpdateSize();

                // The import button is updated for the device's absence and the setup buttons are
                // hidden. The forced hiding of the layout buttons is lifted, and they show again
                // only if a session A1 exists.
                UpdateImportButton();
                btnPTASetup.Visible = false;
                btnSpeechSetup.Visible = false;
                MainForm.GetInstance.RightControl.ForceLayoutButtonsInvisible = false;
                MainForm.GetInstance.RightControl.ToggleAudiogramLayoutButtonsVisibility(SessionManager.GetInstance.A1 != null);
            }
        }



        /// <summary>
        /// Returns whether a device serial is licensed. An empty serial gives false, and any serial
        /// containing DEV gives true. Otherwise each stored licence key is decrypted, and it must
        /// carry model key number "98" and a value equal to the short program version or "000". A
        /// key whose serial equals the device's wins at once. Any other accepted key is matched by
        /// its serial prefix, or by a "*" wildcard, plus a checksum.
        /// </summary>
        bool CheckIfLicensKeyIsOk(string _serielnumber)
        {
            bool _LicensKey_OK = false;

            if (_serielnumber == "") return false;
            else if (_serielnumber.Contains("DEV")) return true; //Dev key, gives access to everything always
            else
            {
                // Sets the shared cipher object's version before decrypting. The setting stays on
                // that object for anyone who uses it later.
                EncryptionManager.GetInstance.ModuleKeyEncryptionObject.Version = 2;

                foreach (string s in SetupManager.GetInstance.LicenseKeys)
                {
                    string Serielnumber = EncryptionManager.GetInstance.ModuleKeyEncryptionObject.Decrypt_GetSerielNumber(s);
                    bool KeyType_OK = EncryptionManager.GetInstance.ModuleKeyEncryptionObject.Decrypt_GetModelKeyNumber(s) == "98";
                    // A decrypted value of "000" accepts any program version.
                    bool KeyVersion_OK = (EncryptionManager.GetInstance.ModuleKeyEncryptionObject.Decrypt_GetValue(s) == SetupManager.GetInstance.AudioconsoleVersionNumberShort) || (EncryptionManager.GetInstance.ModuleKeyEncryptionObject.Decrypt_GetValue(s) == "000");
                    // check whether we found a valid license key
                    if (_serielnumber == Serielnumber)
                    {
                        // Exact serial match with the right type and version: the search stops
                        // here with true.
                        if (KeyType_OK && KeyVersion_OK)
                        {
                            _LicensKey_OK = true;
                            break;
                        }
                    }
                    else
                    {
                        if (KeyVersion_OK && KeyType_OK)
                        {
                            // Serials are split at '-' or '#'. Example: licence serial *-40203010
                            // against device serial X-12345678. The prefixes differ but "*"
                            // matches any, and 40+20+30+10 = 100, so the key is accepted. The
                            // licence serial must contain a delimiter; without one, element 1 does
                            // not exist and the index throws.
                            char[] delimiters = new[] { '-', '#' };
                            string[] lic_sn_elements = Serielnumber.Split(delimiters);
                            string[] dev_sn_elements = _serielnumber.Split(delimiters);
                            bool LicensIDCanopener_ok = lic_sn_elements[0] == dev_sn_elements[0];
                            bool LicensIDCanCloser_ok = lic_sn_elements[0] == "*";
                            bool SerieNumberCheckNumber_ok = false;
                            // The checksum needs exactly eight characters, read as four two-digit
                            // numbers. For example, 12345678 gives 12+34+56+78 = 180 and fails.
                            // Non-digits make int.Parse throw. Any other length leaves the
                            // checksum false.
                            if (lic_sn_elements[1].Length == 8)
                            {
                                int A = int.Parse(lic_sn_elements[1].Substring(0, 2));
                                int B = int.Parse(lic_sn_elements[1].Substring(2, 2));
                                int C = int.Parse(lic_sn_elements[1].Substring(4, 2));
                                int D = int.Parse(lic_sn_elements[1].Substring(6, 2));
                                SerieNumberCheckNumber_ok = A + B + C + D == 100;
                            }
                            // Each later key that reaches this branch overwrites this result. Only
                            // an exact serial match ends the loop early.
                            _LicensKey_OK = (LicensIDCanopener_ok && SerieNumberCheckNumber_ok) || (LicensIDCanCloser_ok && SerieNumberCheckNumber_ok);
                        }
                    }
                }
                return _LicensKey_OK;
            }
        }




        /// <summary>
        /// Handles the visibilty of the standalone import button
        /// </summary>
        /// 
        public void UpdateImportButton()
        {


            // Does nothing while neither device is heard, so the button keeps its last image,
            // visibility and enabled state.
            if (Subscribe_To_D1 || Subscribe_To_D2)
            {

                // All four images are scaled to a DPI-corrected 121 by 49 on every call. One is
                // then picked according to which device is ready and whether it has the tymp
                // control panel.
                Size _iconSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(121), GeneralHelper.GetInstance.GetDPICorrectedVal(49));
                Image _usbStandalone = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.importMeasurementTSM500, _iconSize, true);
                Image _usbStandalone2 = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.importMeasurementTSM400, _iconSize, true);
                Image _asmStandalone = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.importMeasurementSM950, _iconSize, true);
                Image _asmStandalone2 = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.importMeasurementTSM300, _iconSize, true);
                // checking which kind of device it is, and then load the appropriate symbol
                if (USBcont.QuadetorDeviceArrivedAndReady && !USBcont.D2.QuadetorDeviceArrivedAndReady)
                {
                    // D1 alone is ready: the image follows D1's tymp feature, and visibility
                    // follows D1's import feature.
                    if (InstrumentManager.GetInstance.Feature.TympControlpanel) btnImportFromStandalone.Image = _usbStandalone;
                    else btnImportFromStandalone.Image = _asmStandalone;
                    btnImportFromStandalone.Visible = InstrumentManager.GetInstance.Feature.ImportStandaloneMeasurements;
                }
                else if (USBcont.D2.QuadetorDeviceArrivedAndReady)
                {
                    // Whenever D2 is ready it takes precedence, even if D1 is ready too. Without a
                    // tymp feature the button is enabled only in FinishedMode. In the other
                    // branches Enabled keeps its previous value.
                    if (InstrumentManager.GetInstance.D2.Feature.TympControlpanel) btnImportFromStandalone.Image = _usbStandalone2;
                    else
                    {
                        btnImportFromStandalone.Image = _asmStandalone2;
                        btnImportFromStandalone.Enabled = SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode;
                    }
                    btnImportFromStandalone.Visible = InstrumentManager.GetInstance.D2.Feature.ImportStandaloneMeasurements;

                }
                else btnImportFromStandalone.Visible = false;

            }



        }

        /// <summary>
        /// Sets up D1 once it reports ready. First come features, branding and customisation. Then
        /// either the classic path runs (licence, speech sound devices and materials, module keys,
        /// setup buttons) or the USB200 path (licence, device state commands, session buttons).
        /// Last come interface handling and button visibility. Any exception is shown in a message
        /// box and ends the set-up at that point.
        /// </summary>
        public void ConnectedDevice_OnQuadetorDeviceArrivedAndReady(object sender, EventArgs e)
        {
            // Skipped while D1 is not heard, for example before TakeUpDevice or in a
            // tympanogram-only XML2 session.
            if (Subscribe_To_D1)
            {
                try
                {
                    MainForm.GetInstance.RightControl.ShowCheckForDeviceButton(false);
                    Cursor.Current = Cursors.WaitCursor;
                    // D1's feature flags are filled first, because every branch below reads them.
                    InstrumentManager.GetInstance.SetupInstrumentFeatures("D1", InstrumentManager.GetInstance.Feature);
                    pictureBox1.Image = Resources.Quadetor_colour_Logo;
                    pictureBox1.Location = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(6), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                    pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                    pictureBox1.Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(270), GeneralHelper.GetInstance.GetDPICorrectedVal(123));
                    SetupManager.GetInstance.BrandString = "Quadetor®";
                    btnPTASetup.Visible = false;
                    btnSpeechSetup.Visible = false;
                    // Shows the presentation layout before any test panel is chosen.
                    ChangeControlPanel(PRESENTATION_CONTROL_INDEX);

                    // Customer customisation runs only for devices without the tymp control panel.
                    if (!InstrumentManager.GetInstance.Feature.TympControlpanel)
                    {
                        HandleCustomization();
                    }

                    // Devices without the USB200 control panel take this classic path. The block
                    // after it tests the same flag for USB200 devices.
                    if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                    {
                        // Any multi-licence key that is valid and made for this program version's
                        // short number sets AC_Multilicens_Found.
                        foreach (string s in SetupManager.GetInstance.Multi_LicenseKeys)
                        {
                            if (ATlib.EncryptionManager.Cipher.CheckValid_AC_Multilicens(s))
                            {
                                if (SetupManager.GetInstance.AudioconsoleVersionNumberShort == ATlib.EncryptionManager.Cipher.AC_Multilicens_version(s))
                                {
                                    AC_Multilicens_Found = true;
                                }
                            }
                        }
                        // check for licens key, if settings dont override
                        if (!SetupManager.GetInstance.OverrideLicenseSystem && !AC_Multilicens_Found)
                        { 
                            // Only devices whose serial year is more than two years before the
                            // release year are checked. Example: release 24 with serial 21 gives
                            // 24 > 23, so the key is checked. Serial 22 gives 24 > 24, which is
                            // false, so LicensKey_ok keeps whatever value it had.
                            if (SetupManager.GetInstance.AudioconsoleReleaseYear_YY > USBManager.GetInstance.ConnectedDevice.Serielnumber_YY + 2)
                            {
                                USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok = CheckIfLicensKeyIsOk(USBManager.GetInstance.ConnectedDevice.Serielnumber);
                                // The customer part DEV passes even when the key check said no.
                                if (USBManager.GetInstance.ConnectedDevice.Serielnumber_Customer == "DEV") USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok = true;
                                // After a failed check the user may type a key into a modal
                                // dialog, and its result replaces the check's result.
                                if (!USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok == true)
                                {
                                    MessageBoxTypeInLicenseKey mb_licensbox = new MessageBoxTypeInLicenseKey(USBManager.GetInstance.ConnectedDevice.Serielnumber);
                                    mb_licensbox.TopMost = true;
                                    mb_licensbox.ShowDialog();
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok = (mb_licensbox.NewLicenseKeyOk);
                                }

                                // A key that is still refused closes the main window. The rest of
                                // this handler keeps running, but AfterDeviceArrival and
                                // TakeUpDevice see _windowClosed and stop.
                                if (!USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok == true)
                                {
                                    MainForm.GetInstance.Close();
                                }
                            }
                        }
                        else   //no need to check if override license
                        {
                            // With the licence system overridden, or a multi-licence found, D1
                            // counts as licensed.
                            USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok = true;
                        }



                        // For this one pair of device type and customer code, the audiogram layout
                        // buttons are forced hidden. D1 removal lifts the force again.
                        if (USBManager.GetInstance.ConnectedDevice.UsbDeviceType == "USB-310" && USBManager.GetInstance.ConnectedDevice.Serielnumber_Customer == "GNUS")
                        {
                            MainForm.GetInstance.RightControl.ForceLayoutButtonsInvisible = true;
                            MainForm.GetInstance.RightControl.ToggleAudiogramLayoutButtonsVisibility(false);
                        }

                        _PTAControlPanel.StartUsbCon();

                        if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH) MainForm.GetInstance.RightControl.HandleTabPages();

                        //Startup for WeberTest
                        if (InstrumentManager.GetInstance.Feature.WeberTest) _PTAControlPanel.InitOneTime();

                        // Speech needs a fresh SoundDeviceController before the device search
                        // fills it. The time the search takes goes to the debug output.
                        if (InstrumentManager.GetInstance.Feature.SpeechAudiometri)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            soundDeviceController1 = new SoundDeviceController();

                            var _stopWatch = new Stopwatch();
                            _stopWatch.Start();
                            Init_and_Find_Sounddevices_old();
                            _stopWatch.Stop();
                            System.Diagnostics.Debug.WriteLine("Time for intit of sounddevices " + _stopWatch.ElapsedMilliseconds.ToString() + "ms");
                            Cursor.Current = Cursors.Default;

                        }

                        MainForm.GetInstance.RightControl.AudiogramDisplayControl.ShowCursor = false;
                        MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;

                        // One DPI-corrected pixel, used as the gap between the two setup buttons
                        // placed below.
                        int temp = GeneralHelper.GetInstance.GetDPICorrectedVal(1);

                        gbControlPanel.Visible = true;
                        pnlSetupButtonContainer.Visible = true;
                        this.Visible = true;

                        //Call InitOneTime for dualspeechcontrol panel
                        if (InstrumentManager.GetInstance.Feature.DualChannelSpeech)
                        {
                            // Dual-channel speech gets its one-time set-up through the main
                            // window's right control.
                            MainForm.GetInstance.RightControl.DualSpeechControlPanel.InitOneTime();
                        }

                        if (InstrumentManager.GetInstance.Feature.SpeechAudiometri)
                        {
                            MainForm.GetInstance.RightControl.SpeechControlPanel.InitOneTime();

                            //If the connected device is an Quadetor ATM4
                            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                            {
                                // For Device_is_ATM4 the speech materials come from the ATM4
                                // loader, and QuickSIN is set up only if speech material 17 is
                                // present.
                                SpeechMaterialManager.GetInstance.ATM4_Load_Speechmaterials();
                                BusinessLogic.Concepts.SpeechMaterialObject _tempSpeechMaterial;
                                _tempSpeechMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial(17);
                                //Support for QuickSIN and QuickSpin male was added in v. 3.1.0.0
                                if (_tempSpeechMaterial != null)
                                {
                                    MainForm.GetInstance.RightControl.QuickSINControlPanel.InitOneTime();
                                    UserSettingsManager.GetInstance.LoadQuickSINSettings();
                                }
                            }
                            else
                            {
                                // Other devices copy their speech card ID and version into the
                                // speech settings and then load the settings for that card. The
                                // module key check and material loading below use this card ID.
                                SetupManager.GetInstance.HandleSpeechMaterial();
                                UserSettingsManager.GetInstance.SpeechSettings.CardID = USBManager.GetInstance.ConnectedDevice.SpeechCardID;
                                UserSettingsManager.GetInstance.SpeechSettings.CardVersion = USBManager.GetInstance.ConnectedDevice.SpeechCardVersion;

                                UserSettingsManager.GetInstance.LoadSpeechSettings(USBManager.GetInstance.ConnectedDevice.SpeechCardID);
                            }

                            // The device serial is handed to the encryption manager before the
                            // module keys are checked.
                            EncryptionManager.GetInstance.PluggedInQuadetorSerielnumber = USBManager.GetInstance.ConnectedDevice.Serielnumber;
                            //Check whether a module key is required and user have not entered a valid one
                            bool _moduleKeyNeeded = false;
                            // Only the first material that needs a module key, shows the module
                            // key message and belongs to the current card is checked. Its ID is
                            // passed as 17 if it is 17, and as -1 otherwise. Any stored module key
                            // that CheckModuleKey accepts clears the need, and the outer break
                            // ends the scan after that one material whatever the result.
                            foreach (SpeechMaterialObject currentSpeechMaterial in SpeechMaterialManager.GetInstance.SpeechMaterial)
                            {
                                if (currentSpeechMaterial.ModuleKeyRequired && currentSpeechMaterial.DisplayEnterModuleKeyMessage && currentSpeechMaterial.CardId == UserSettingsManager.GetInstance.SpeechSettings.CardID)
                                {
                                    int _speechMaterialId = 0;
                                    switch (currentSpeechMaterial.SpeechMaterialID)
                                    {
                                        case 17: _speechMaterialId = 17; break;
                                        default: _speechMaterialId = -1; break;

                                    }

                                    _moduleKeyNeeded = true;
                                    foreach (string s in SetupManager.GetInstance.ModuleKeys)
                                    {
                                        if (EncryptionManager.GetInstance.ModuleKeyEncryptionObject.CheckModuleKey(s, _speechMaterialId))
                                        {
                                            _moduleKeyNeeded = false;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }

                            if (_moduleKeyNeeded)
                            {
                                // Yes/no prompt: button one opens the settings form at module key
                                // entry, and button two closes the prompt.
                                FlexibleMessageBox msg = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO);
                                msg.HeaderText = LanguageManager.GetInstance.GetItem(853);
                                msg.MessageText = LanguageManager.GetInstance.GetItem(854);
                                msg.Icon = MessageBoxIcons.INFORMATION;
                                msg.StartPosition = FormStartPosition.CenterParent;
                                msg.BtnOneClicked += new FlexibleMessageBox.BtnOneClickedHandler(msg_BtnOneClicked);
                                msg.BtnTwoClicked += new FlexibleMessageBox.BtnTwoClickedHandler(msg_BtnTwoClicked);
                                msg.BtnOneText = LanguageManager.GetInstance.GetItem(856);
                                msg.BtnTwoText = LanguageManager.GetInstance.GetItem(855);
                                msg.ShowDialog();
                            }

                            // Non-ATM4 devices load the speech material for their card now and set
                            // up QuickSIN. On the first run, when SpeechMaterialInitialized is
                            // false, they save the config, apply language-based defaults for the
                            // card and mark the material as initialised, so this step runs once.
                            if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                            {
                                SpeechMaterialManager.GetInstance.LoadSpeechMaterial(UserSettingsManager.GetInstance.SpeechSettings.CardID, UserSettingsManager.GetInstance.SpeechSettings.CardVersion);
                                //Support for QuickSIN and QuickSpin male was added in v. 3.1.0.0
                                MainForm.GetInstance.RightControl.QuickSINControlPanel.InitOneTime();
                                UserSettingsManager.GetInstance.LoadQuickSINSettings();
                                //Check if speech material is initialized to it's default values
                                if (!UserSettingsManager.GetInstance.SpeechSettings.SpeechMaterialInitialized)
                                {
                                    SetupManager.GetInstance.SaveConfigFile();
                                    SetupManager.GetInstance.ChangeSettingsByLanguage(false, "", USBManager.GetInstance.ConnectedDevice.SpeechCardID);
                                    UserSettingsManager.GetInstance.SpeechSettings.SpeechMaterialInitialized = true;
                                    UserSettingsManager.GetInstance.UpdateSpeechSettings();
                                }
                            }
                            // The setup buttons stay hidden while an impedance session is
                            // displayed.
                            if (SessionManager.GetInstance.DisplayMeasureType != MeasureTypes.ImpedanceSession)
                            {
                                btnSpeechSetup.Visible = true;
                                btnPTASetup.Visible = true;
                            }
                            // The buttons are right-aligned: PTA at the container's right edge,
                            // and speech one button width plus the gap to its left. Example:
                            // container 608 wide, buttons 68, gap 1: speech x = 608 - (69 * 2) =
                            // 470, and PTA x = 608 - 68 = 540.
                            btnSpeechSetup.Location = new Point((pnlSetupButtonContainer.Size.Width - (btnPTASetup.Size.Width + temp) * 2), 0);
                            btnPTASetup.Location = new Point((pnlSetupButtonContainer.Size.Width - (btnPTASetup.Size.Width)), 0);
                        }
                        else
                        {
                            // Without speech only the PTA setup button shows, placed at the right
                            // edge.
                            btnSpeechSetup.Visible = false;
                            if (SessionManager.GetInstance.DisplayMeasureType != MeasureTypes.ImpedanceSession)
                            {
                                btnPTASetup.Visible = true;
                                btnPTASetup.Location = new Point((pnlSetupButtonContainer.Size.Width - (btnPTASetup.Size.Width)), 0);
                            }
                        }

                        //Add transducer information to session manager
                        SessionManager.GetInstance.CurrentTransducerID = (short)USBManager.GetInstance.ConnectedDevice.Transducer_id;
                        MainForm.GetInstance.LeftControl.SetButtonLayout(1, 1);
                    } // End of if (!InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                    // USB200 devices: both the pure tone set-up and the tymp set-up run if both
                    // features are on.
                    if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                    {
                        if (InstrumentManager.GetInstance.Feature.PureToneAudiometri)
                        {
                            // The same licence check and dialog as the classic path, but here a
                            // refused key stops the handler right after the window closes.
                            if (InstrumentManager.GetInstance.Feature.LicensekeyNeeded)
                            {
                                USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok = CheckIfLicensKeyIsOk(USBManager.GetInstance.ConnectedDevice.Serielnumber);
                                
                                if (!USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok == true)
                                {
                                    MessageBoxTypeInLicenseKey mb_licensbox = new MessageBoxTypeInLicenseKey(USBManager.GetInstance.ConnectedDevice.Serielnumber);
                                    mb_licensbox.TopMost = true;
                                    mb_licensbox.ShowDialog();
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok = (mb_licensbox.NewLicenseKeyOk);
                                }

                                if (!USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok == true)
                                {
                                    MainForm.GetInstance.Close();
                                    return; // the window is gone: nothing of the device is set up on it
                                }
                            }
                            // Commands go to the device only when its Security value reads 0;
                            // Function 1 and state 50 are then written and executed.
                            if (USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.LicensKey_ok == true || !InstrumentManager.GetInstance.Feature.LicensekeyNeeded)
                            {
                                if (USBManager.GetInstance.ConnectedDevice.USB200.M200.G4.Security == 0)
                                {
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Function = 1;
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.State.Value = 50;
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Execute();
                                }
                                // Waits up to 500 ms for Function to read 3. DoEvents pumps
                                // Windows messages meanwhile, so the UI and device events keep
                                // running and may re-enter handlers of this form. On a timeout
                                // only a console line is written, and the set-up continues.
                                USBManager.GetInstance.ConnectedDevice.USB200.Start_Watchdog();
                                while (USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Function != 3  && USBManager.GetInstance.ConnectedDevice.USB200.Watchdog.ElapsedMilliseconds < 500) System.Windows.Forms.Application.DoEvents(); //Wait until the device is ready for nex step
                                if (USBManager.GetInstance.ConnectedDevice.USB200.Watchdog.ElapsedMilliseconds >= 500) System.Console.WriteLine("wachdog state 50");


                



                                gbControlPanel.Visible = true;
                                pnlSetupButtonContainer.Visible = true;
                                this.Visible = true; // Visible panele for audio, ikke tympanograf

                                // With a patient already open, the left buttons are laid out and
                                // state 200 is sent to the device.
                                if (SessionManager.GetInstance.CurrentPatient != null)
                                {
                                    MainForm.GetInstance.LeftControl.SetButtonLayout(1, 1);
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.State.Value = 200;
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Execute();
                                }
                                // Subscribed only once. The guard flag is cleared on D1 removal.
                                if (!SubscribeButton_StartAudioSession) { SubscribeButton_StartAudioSession = true; USBManager.GetInstance.ConnectedDevice.USB200.M200.G100.Button_StartAudioSession.OnValOn += Button_StartAudioSession_OnValOn; }
                            }
                            else
                            {
                                MainForm.GetInstance.Close();
                            }

                        }
                        if (InstrumentManager.GetInstance.Feature.TympControlpanel)
                        {
                            // Under GDT, D1 stays heard only if the GDT input file names a tymp
                            // receiver. D2 is turned off whenever D1 carries the tymp panel.
                            if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT)
                            {
                                GDTInterfaceGateway _gdtInterfaceGateway = new GDTInterfaceGateway();
                                GDTInterfaceSettings _gdtInterfaceSettings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;

                                Subscribe_To_D1 = _gdtInterfaceGateway.IsReceiverTymp(_gdtInterfaceSettings.InputFilename);
                            }
                            Subscribe_To_D2 = false;

                            gbControlPanel.Visible = true;
                            pnlSetupButtonContainer.Visible = true;
                            this.Visible = true; //Visible panele for tymp, NOT audio
                            // Subscribed only once, and sharing its guard with D2's tymp button.
                            if (!SubscribeButton_StartTympSession) { SubscribeButton_StartTympSession = true; USBManager.GetInstance.ConnectedDevice.USB200.M200.G100.Button_StartTympSession.OnValOn += Button_StartTympSession_OnValOn; }
                    
                        }
                    }



                    // Interface handling runs after the panels and licence are in place, and it
                    // may start a test.
                    HandleInterfaces();
                    MainForm.GetInstance.UpdateSize();
                    Cursor.Current = Cursors.Default;
                    // RemoveSettings hides and disables both setup buttons and their box, after
                    // any code above may have shown them.
                    if (SetupManager.GetInstance.AdvancedSettings.RemoveSettings)
                    {
                        btnPTASetup.Visible = false;
                        btnPTASetup.Enabled = false;
                        btnSpeechSetup.Visible = false;
                        btnSpeechSetup.Enabled = false;
                        pnlSetupButtonContainer.Visible = false;
                    }
                    // The import button is set last so that it sees the final subscription flags
                    // and device features.
                    UpdateImportButton();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

            }
        }

        /// <summary>
        /// Runs on the UI thread: a call from another thread is passed to Invoke, with this control
        /// as sender, and any exception from Invoke is dropped.
        /// </summary>
        private void ConnectedDevice_D2_OnQuadetorDeviceArrivedAndReady(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new EventHandler(ConnectedDevice_D2_OnQuadetorDeviceArrivedAndReady), new object[] { this, EventArgs.Empty });
                }
                catch (Exception ex) { }
            }
            else
            {

                // Decides first whether D2 is heard. Under GDT this depends on whether the input
                // file names a tymp receiver; under XML3, D2 is heard unless the second item is
                // AUD.
                if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT)
                {
                    GDTInterfaceGateway _gdtInterfaceGateway = new GDTInterfaceGateway();
                    GDTInterfaceSettings _gdtInterfaceSettings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;

                    Subscribe_To_D2 = _gdtInterfaceGateway.IsReceiverTymp(_gdtInterfaceSettings.InputFilename);
                }
                if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3)
                {
                    //Subscribe if the XML3InterfaceData[1] != "AUD"
                    if (USBManager.GetInstance.ConnectedDevice != null)
                        Subscribe_To_D2 = SessionManager.GetInstance.XML3InterfaceData[1].ToString().ToUpperInvariant() != "AUD";
                }

                Console.WriteLine("ConnectedDevice_OnQuadetorDeviceArrivedAndReady D2" + USBManager.GetInstance.ConnectedDevice.D2.Serielnumber);
                if (Subscribe_To_D2)
                {
                    // Nothing is set up unless D2's Security reads 0. Otherwise a message box says
                    // the instrument is not activated.
                    if (USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G4.Security == 0)
                    {
                        // D2's features are filled before the licence check reads
                        // LicensekeyNeeded.
                        InstrumentManager.GetInstance.SetupInstrumentFeatures("D2", InstrumentManager.GetInstance.D2.Feature);
                        if (InstrumentManager.GetInstance.D2.Feature.LicensekeyNeeded)
                        {
                            USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.LicensKey_ok = CheckIfLicensKeyIsOk(USBManager.GetInstance.ConnectedDevice.D2.Serielnumber);
                            if (!USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.LicensKey_ok)
                            {
                                MessageBoxTypeInLicenseKey mb_licensbox = new MessageBoxTypeInLicenseKey(USBManager.GetInstance.ConnectedDevice.D2.Serielnumber);
                                mb_licensbox.TopMost = true;
                                mb_licensbox.ShowDialog();
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.LicensKey_ok = (mb_licensbox.NewLicenseKeyOk);
                            }

                            // A refused key closes the main window. The check below then fails
                            // too, so no further D2 set-up is done.
                            if (!USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.LicensKey_ok)
                            {
                                MainForm.GetInstance.Close();
                            }
                        }
                        if (USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.LicensKey_ok == true || !InstrumentManager.GetInstance.D2.Feature.LicensekeyNeeded)
                        {

                            if (USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G4.Security == 0)
                            {
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Function = 1;
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 50;
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();

                            }
                            // These flags mark D2 as licensed and found for the instrument display
                            // information refreshed next.
                            InstrumentManager.GetInstance.TSMxxxLicenseOk = true;
                            InstrumentManager.GetInstance.TSM400DeviceFound = true;

                            InstrumentManager.GetInstance.UpdateInstrumentDisplayInformation();

                            pictureBox1.Image = Resources.Quadetor_colour_Logo;
                            pictureBox1.Location = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(6), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox1.Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(270), GeneralHelper.GetInstance.GetDPICorrectedVal(123));
                            SetupManager.GetInstance.BrandString = "Quadetor®";

                            // The setup buttons follow D1: they show only when D1 is ready and is
                            // not a tymp device.
                            btnPTASetup.Visible = (USBcont.QuadetorDeviceArrivedAndReady && !InstrumentManager.GetInstance.Feature.TympControlpanel);
                            btnSpeechSetup.Visible = (USBcont.QuadetorDeviceArrivedAndReady && !InstrumentManager.GetInstance.Feature.TympControlpanel);

                            UpdateImportButton();

                            ChangeControlPanel(PRESENTATION_CONTROL_INDEX);
                            gbControlPanel.Visible = true;
                            pnlSetupButtonContainer.Visible = true;
                            this.Visible = true;
                            // With a patient open, Function 1 and state 200 are sent to D2.
                            if (SessionManager.GetInstance.CurrentPatient != null)
                            {
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Function = 1;
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 200;
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
                            }
                            MainForm.GetInstance.LeftControl.SetButtonLayout(1, 1);
                            // Uses the same guard flag as D1's tymp button, so only the device
                            // that subscribes first gets the handler.
                            if (!SubscribeButton_StartTympSession) { SubscribeButton_StartTympSession = true; USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G100.Button_StartTympSession.OnValOn += Button_StartTympSession_OnValOn; }

                            HandleInterfaces_D2();
                            // Added at each D2 arrival and removed at D2 removal. The -= there
                            // with a new delegate still removes it, because delegates compare
                            // equal by method and target.
                            USBManager.GetInstance.ConnectedDevice.D2.USB200.M100.G100.Button_TransmitCurrentTymp.OnValOn += new EventHandler(Button_TransmitCurrentTymp_OnValOn);   

                        }
                    }
                    else
                    {
                        MessageBox.Show("The instrument is not activated! Please contact Quadetor A/S.");
                    }
                }
            }
        }

        /// <summary>
        /// Imports the current tymp measurement when D2's transmit button is pressed, on the UI
        /// thread. In FinishedMode the import is created with true; when the test to start is an
        /// impedance session it is created with false; in any other state nothing happens.
        /// </summary>
        private void Button_TransmitCurrentTymp_OnValOn(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new EventHandler(Button_TransmitCurrentTymp_OnValOn), new object[] { this, EventArgs.Empty });
                }
                catch (Exception ex) { }
            }
            else
            {



                ImportMeasurementsFromDevice _importMeasurementFromDevice;


                if (SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode) //No test performed yet, and we need to import a test
                {
                    _importMeasurementFromDevice = new ImportMeasurementsFromDevice(true, MeasureTypes.ImpedanceSession);
                    _importMeasurementFromDevice.ImportCurrentMeassure();
                }
                else if (SessionManager.GetInstance.StartNewTestType == MeasureTypes.ImpedanceSession) //Teset allready started, or the tymp have been done before opening the audio session
                {
                    _importMeasurementFromDevice = new ImportMeasurementsFromDevice(false, MeasureTypes.ImpedanceSession);
                    _importMeasurementFromDevice.ImportCurrentMeassure();

                }
                
            }
        }

        /// <summary>
        /// Runs on the UI thread like the arrival handler. It hides the container only when neither
        /// device is ready, removes the transmit handler, cancels a running test and then stops the
        /// test in any case. It also turns D1 listening back on, which HandleInterfaces_D2 may have
        /// switched off for an XML3 tymp session.
        /// </summary>
        public void ConnectedDevice_D2_OnQuadetorDeviceRemoved(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new EventHandler(ConnectedDevice_D2_OnQuadetorDeviceRemoved), new object[] { this, EventArgs.Empty });
                }
                catch (Exception ex) { }
            }
            else
            {
                if (!USBcont.QuadetorDeviceArrivedAndReady && !USBcont.D2.QuadetorDeviceArrivedAndReady)
                {
                    this.Visible = false;
                }
                InstrumentManager.GetInstance.TSM400DeviceFound = false;
                USBManager.GetInstance.ConnectedDevice.D2.USB200.M100.G100.Button_TransmitCurrentTymp.OnValOn -= new EventHandler(Button_TransmitCurrentTymp_OnValOn);
                InstrumentManager.GetInstance.UpdateInstrumentDisplayInformation();
                
                if (SessionManager.GetInstance.ProgramState == ProgramState.TestMode || SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
                {
                    MainForm.GetInstance.LeftControl.HandleCancelTest();
                }

                if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH) MainForm.GetInstance.LeftControl.SetButtonLayout(1, 1);

                MainForm.GetInstance.LeftControl.StopTest();
                UpdateImportButton();
                MainForm.GetInstance.UpdateSize();
                Subscribe_To_D1 = true;
            }
        }
        /// <summary>
        /// handles the the StartAudioSession Event from Usbform
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void Button_StartAudioSession_OnValOn(object sender, EventArgs e)
        {
            // Relays the device's start-audio button press to the left control's new audio
            // session, on the UI thread.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new EventHandler(Button_StartAudioSession_OnValOn), new object[] { this, EventArgs.Empty });
                }
                catch (Exception ex) { }
            }
            else
            {
                MainForm.GetInstance.LeftControl.Call_btnNewAudioSession();
            }
        }
        /// <summary>
        /// handles the the StartImpedanceSession Event from Usbform
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>



        private void Button_StartTympSession_OnValOn(object sender, EventArgs e)
        {
            // Relays the device's start-tymp button press to the left control's new impedance
            // session, on the UI thread.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new EventHandler(Button_StartTympSession_OnValOn), new object[] { this, EventArgs.Empty });
                }
                catch (Exception ex) { }
            }
            else
            {
                MainForm.GetInstance.LeftControl.Call_btnNewImpedanceSession();
            }
        }

        #endregion

        #region -- Methods --




        /// <summary>
        /// Starts work from external interface data once D1 is set up. For an interface other than
        /// the two excluded, device information is written into session A1 and the audiogram cursor
        /// is enabled. Then each interface starts its audio or impedance test. The main window is
        /// made visible at the end in every case.
        /// </summary>
        private void HandleInterfaces()
        {
            // Example: a USB200 device gives index 3, the PTA200 panel; any other device gives
            // index 1, the PTA panel.
            int _control_panel_index = InstrumentManager.GetInstance.Feature.USB200Controlpanel ? PTA_200_CONTROLPANEL_INDEX : PTA_CONTROLPANEL_INDEX;


            // Set Create State depending on interface (if any)
            if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.DEFAULT && SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.NOAH)
            {
                AC_HelpFunctions.GetInstance.FillDeviceInformation(SessionManager.GetInstance.A1);
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.ShowCursor = true;
                // Mouse clicks on the audiogram are allowed unless the manual test's tone is set
                // to stay permanently on.
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = (!UserSettingsManager.GetInstance.ManualTest.TonePermanentOn);
                switch (SetupManager.GetInstance.ProgramInterface)
                {
                    case ProgramInterfaces.XML:
                    case ProgramInterfaces.TXT:
                    case ProgramInterfaces.VAL:
                    case ProgramInterfaces.IDS:
                    case ProgramInterfaces.WEBAPI:
                        // A finished state is turned into ResumeTestMode before the audio test
                        // starts, and the stop button is hidden.
                        if (SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode) SessionManager.GetInstance.ProgramState = ProgramState.ResumeTestMode;
                        ChangeControlPanel(_control_panel_index);
                        MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.AudioSession);
                        MainForm.GetInstance.StopButton.Visible = false;
                        break;

                    case ProgramInterfaces.GDT:
                        GDTInterfaceGateway _gdtInterfaceGateway = new GDTInterfaceGateway();
                        GDTInterfaceSettings _gdtInterfaceSettings = SetupManager.GetInstance.InterfaceSettings["GDT"] as GDTInterfaceSettings;
                        // GDT with a tymp receiver and D1 as the tymp device: state 600 is sent if
                        // Security reads 0, and the TSM200 panel is shown and bound to D1. Without
                        // a tymp receiver an audio test starts instead. With a tymp receiver and
                        // D2 as the tymp device, D2 handling takes over.
                        if (_gdtInterfaceGateway.IsReceiverTymp(_gdtInterfaceSettings.InputFilename) && InstrumentManager.GetInstance.Feature.TympControlpanel)
                        {
                            if (USBManager.GetInstance.ConnectedDevice.USB200.M200.G4.Security == 0)
                            {
                                USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.State.Value = 600;
                                USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Execute();
                            }
       
                            MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel(TSM_200_CONTROLPANEL_INDEX);
                            MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.StartUsbCon("D1");
                            MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.InitForEachSession();
                        }
                        else
                        {
                            if (!_gdtInterfaceGateway.IsReceiverTymp(_gdtInterfaceSettings.InputFilename))
                            {
                                ChangeControlPanel(_control_panel_index);
                                MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.AudioSession);
                            }
                            // If interface is for D2
                            else if (InstrumentManager.GetInstance.D2.Feature.TympControlpanel) HandleInterfaces_D2();
                        }

                        MainForm.GetInstance.StopButton.Visible = false;
                        break;

                    case ProgramInterfaces.XML2:
                        // XML2 always starts an audio test, with the (0, 2) button layout and no
                        // stop button.
                        MainForm.GetInstance.LeftControl.SetButtonLayout(0, 2);
                        ChangeControlPanel(_control_panel_index);
                        MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.AudioSession);
                        MainForm.GetInstance.StopButton.Visible = false;
                        break;

                    case ProgramInterfaces.XML3:
                        //Handle Audio part
                        if (SessionManager.GetInstance.XML3InterfaceData[1].ToString().ToUpperInvariant() == "AUD" || SessionManager.GetInstance.XML3InterfaceData[0].ToString() == "RESUME")
                        {
                            MainForm.GetInstance.LeftControl.SetButtonLayout(0, 2);
                            ChangeControlPanel(_control_panel_index);
                            MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.AudioSession);
                            MainForm.GetInstance.StopButton.Visible = (XMLParameters.GetInstance.ShowSaveButton == XMLParameter.ON);

                            // if auto start is on, then the corrensponding button click should be fired up 
                            if (XMLParameters.GetInstance.Start == XMLParameter.AUTO)
                            {
                                // if auto start is on, then the corrensponding button click should be fired up 
                                if (_control_panel_index == PTA_CONTROLPANEL_INDEX && !_PTAControlPanel.AutTestRun) _PTAControlPanel.Keypress_StartAutTest();
                                else if (_control_panel_index == PTA_200_CONTROLPANEL_INDEX && !_PTA200ControlPanel.AutTestRun) _PTA200ControlPanel.Keypress_Start_AutoTest();
                            }
                            else if (XMLParameters.GetInstance.Start == XMLParameter.AUTORESPONSE)
                            {
                                // if auto start is on, then the corrensponding button data-available event should be handle 
                                if (_control_panel_index == PTA_CONTROLPANEL_INDEX)
                                {
                                    // In AUTORESPONSE mode the first patient response starts the
                                    // automatic test, through USBcont_OnPatientResponseOn on the
                                    // PTA path or PatientResponse_OnValOn on the USB200 response
                                    // button.
                                    USBcont.OnPatientResponseOn += new EventHandler(USBcont_OnPatientResponseOn);

                                }
                                else if (_control_panel_index == PTA_200_CONTROLPANEL_INDEX)
                                {
                                    USBcont.USB200.M0.G100.Response_button.OnValOn += new EventHandler(PatientResponse_OnValOn);
                                }
                            }
                        }


                        // IMP starts an impedance session on the TSM200 panel bound to D1, but
                        // only when D1 has the tymp feature. With Security 0, the device first
                        // gets state 600 and action 3. The AUD and IMP checks are separate, so
                        // RESUME with IMP runs both parts.
                        if (SessionManager.GetInstance.XML3InterfaceData[1].ToString().ToUpperInvariant() == "IMP")
                        {
                            if (InstrumentManager.GetInstance.Feature.TympControlpanel)
                            {
                                if (USBManager.GetInstance.ConnectedDevice.USB200.M200.G4.Security == 0)
                                {
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.State.Value = 600;
                                    USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Execute();
                                    USBManager.GetInstance.ConnectedDevice.USB200.M100.G1.Action.Value = 3;
                                    USBManager.GetInstance.ConnectedDevice.USB200.M100.G1.Execute();
                                }
                                MainForm.GetInstance.LeftControl.SetButtonLayout(0, 2);
                                ChangeControlPanel(TSM_200_CONTROLPANEL_INDEX);
                                MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.ImpedanceSession);
                                MainForm.GetInstance.StopButton.Visible = false;
                                MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.StartUsbCon("D1");
                                MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.InitForEachSession();
                            }
                        }
                        break;
                    case ProgramInterfaces.NOAH:
                        break;

                    default:
                        break;
                }
            }

            // Shown here in every case, after any interface test has been started.
            MainForm.GetInstance.Visible = true;

        }

        /// <summary>
        /// Starts the automatic test on a patient response. While the test runs, AutTestRun makes
        /// later responses do nothing here.
        /// </summary>
        public void USBcont_OnPatientResponseOn(object sender, EventArgs e)
        {
            if (!_PTAControlPanel.AutTestRun) _PTAControlPanel.Keypress_StartAutTest();
            
        }

        /// <summary>
        /// Same as above for the USB200 panel, so repeated button presses do not restart a running
        /// automatic test.
        /// </summary>
        public void PatientResponse_OnValOn(object sender, EventArgs e)
        {
            if (!_PTA200ControlPanel.AutTestRun) _PTA200ControlPanel.Keypress_Start_AutoTest();
            
        }

        /// <summary>
        /// Binds D2 to interface sessions. With a test under way and Security 0, GDT sends state
        /// 200 and binds the tymp panel for transmit-only devices, and otherwise sends state 600
        /// and also shows the TSM200 panel. XML3 IMP does the same, adding action 3 and turning D1
        /// listening off. In FinishedMode only XML3 IMP sets D2 up, and it always shows and binds
        /// the TSM200 panel.
        /// </summary>
        private void HandleInterfaces_D2()
        {
            if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.DEFAULT && SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
            {
                switch (SetupManager.GetInstance.ProgramInterface)
                {
                    case ProgramInterfaces.GDT:
                        if (USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G4.Security == 0)
                        {
                            if (InstrumentManager.GetInstance.D2.Feature.USB200_TransmitOnly)
                            {
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 200;
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
                                MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.StartUsbCon("D2");
                                MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.InitForEachSession();
                                btnImportFromStandalone.Enabled=true;//The ability to disable this button was enabled in release 3.5.1
                            }
                            else
                            {
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 600;
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
                                MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel(TSM_200_CONTROLPANEL_INDEX);
                                MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.StartUsbCon("D2");
                                MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.InitForEachSession();
                            }

                        }
                        break;

                    case ProgramInterfaces.XML3:
                        if (SessionManager.GetInstance.XML3InterfaceData[1].ToString().ToUpperInvariant() == "IMP" && SessionManager.GetInstance.XML3InterfaceData[1].ToString().ToUpperInvariant() != "AUD")
                        {
                            if (USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G4.Security == 0)
                            {
                                if (InstrumentManager.GetInstance.D2.Feature.USB200_TransmitOnly)
                                {
                                    USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 200;
                                    USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
                                    MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.StartUsbCon("D2");
                                    MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.InitForEachSession();
                                }
                                else
                                {
                                    USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 600;
                                    USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
                                    USBManager.GetInstance.ConnectedDevice.D2.USB200.M100.G1.Action.Value = 3;
                                    USBManager.GetInstance.ConnectedDevice.D2.USB200.M100.G1.Execute();
                                    Subscribe_To_D1 = false;  //If the D2 mode is tympanometer, the automatic D1 must be disabled. It is done here becouse the 600 command is send here.
                                    MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel(TSM_200_CONTROLPANEL_INDEX);
                                    MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.StartUsbCon("D2");
                                    MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.InitForEachSession();
                                }

                            }
                        }
                        break;

                    case ProgramInterfaces.DEFAULT:
                        if (SessionManager.GetInstance.CurrentPatient != null)
                        {
                            MainForm.GetInstance.LeftControl.SetButtonLayout(1, 1);
                            USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.State.Value = 200;
                            USBManager.GetInstance.ConnectedDevice.USB200.M200.G0.Execute();
                        }
                        break;
                }
            }
            if (SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.DEFAULT && SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode)
            {
                switch (SetupManager.GetInstance.ProgramInterface)
                {
                    case ProgramInterfaces.XML3:
                        if (SessionManager.GetInstance.XML3InterfaceData[1].ToString().ToUpperInvariant() == "IMP" && SessionManager.GetInstance.XML3InterfaceData[1].ToString().ToUpperInvariant() != "AUD")
                        {
                            if (USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G4.Security == 0)
                            {

                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.State.Value = 600;
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M200.G0.Execute();
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M100.G1.Action.Value = 3;
                                USBManager.GetInstance.ConnectedDevice.D2.USB200.M100.G1.Execute();
                                Subscribe_To_D1 = false;  //If the D2 mode is tympanometer, the automatic D1 must be disabled. It is done here becouse the 600 command is send here.
                            }
                            MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel(TSM_200_CONTROLPANEL_INDEX);
                            MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.StartUsbCon("D2");
                            MainForm.GetInstance.RightControl.OperationControlContainer.GetTympControlpanel.InitForEachSession();
                        }
                        break;
                }
            }

        }


        /// <summary>
        /// help funktion for licencs key
        /// </summary>
        void mb_licensbox_BtnOKClicked(object sender, EventArgs e)
        {

        }






        /// <summary>
        /// Closes the module key prompt, which is the sender.
        /// </summary>
        public void msg_BtnTwoClicked(object sender, EventArgs e)
        {
            (sender as FlexibleMessageBox).Close();
        }

        /// <summary>
        /// Opens the settings form modally, centred and set to module key entry.
        /// </summary>
        public void msg_BtnOneClicked(object sender, EventArgs e)
        {
            SettingsForm.GetInstance.StartPosition = FormStartPosition.CenterParent;
            SettingsForm.GetInstance.EnterModuleKeyProp = true;
            SettingsForm.GetInstance.ShowDialog();
        }

        /// <summary>
        /// Shows the presentation panel, as for a measurement displayed without a test.
        /// </summary>
        public void ChangeControlPanel()
        {
            ChangeControlPanel(PRESENTATION_CONTROL_INDEX);
        }

        /// <summary>
        /// Shows one panel and sizes the container, and row 1 of the main window's panel, to match.
        /// Indexes 0 to 8 pick a layout, and 10 shows the box without its logo table. Any other
        /// value only sets the anchor to None and resets the row height. The index is stored in
        /// every case.
        /// </summary>
        public void ChangeControlPanel(int controlPanelIndex)
        {
            // The default height, replaced by most cases and finally written to the main window's
            // row.
            int _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeight;
            this.Anchor = AnchorStyles.None;
            if (controlPanelIndex < _controlPanels.Length && controlPanelIndex >= 0)
            {
                switch (controlPanelIndex)
                {
                    case PRESENTATION_CONTROL_INDEX:
                        _speechControlPanel.Visible = false;
                        _PTAControlPanel.Visible = false;
                        _PTA200ControlPanel.Visible = false;
                        _TSM200ControlPanel.Visible = false;
                        _QuickSINControlPanel.Visible = false;
                        _weberControlPanel.Visible = false;
                        _zenrefenControlPanel.Visible = false;
                        _dualSpeechControlPanel.Visible = false;
                        gbControlPanel.Visible = true;
                        tableLayoutPanel1.Visible = true;
                        this.Width = InstrumentManager.GetInstance.OperationControlPanelWidth;
                        this.Height = _heightValue;
                        this.Anchor = AnchorStyles.Left;
                        _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeight;

                        // Presentation is visible only while D1 or D2 is ready, so choosing it
                        // with no device hides the container.
                        this.Visible = (USBcont != null && (USBcont.QuadetorDeviceArrivedAndReady || USBcont.D2.QuadetorDeviceArrivedAndReady));

                        break;

                    case PTA_CONTROLPANEL_INDEX:
                        _PTAControlPanel.ShowControlpanel(true);
                        _speechControlPanel.Visible = false;
                        _PTAControlPanel.Visible = true;
                        _TSM200ControlPanel.Visible = false;
                        _QuickSINControlPanel.Visible = false;
                        _PTA200ControlPanel.Visible = false;
                        gbControlPanel.Visible = false;
                        _weberControlPanel.Visible = false;
                        _zenrefenControlPanel.Visible = false;
                        _dualSpeechControlPanel.Visible = false;
                        // During an automatic test the container takes the size of the PTA panel's
                        // autotest frame instead of the fixed PTA size.
                        if (_PTAControlPanel.AutTestRun)
                        {
                            this.Width = _PTAControlPanel.FrameAutotest_Public.Width;
                            this.Height = _PTAControlPanel.FrameAutotest_Public.Height;
                        }
                        else
                        {
                            this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
                            this.Height = _heightValue;
                        }
                        this.Anchor = AnchorStyles.Top;
                        _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeight;
                        break;

                    case SPEECH_CONTROLPANEL_INDEX:
                        _PTAControlPanel.Visible = false;
                        _speechControlPanel.Visible = true;
                        _QuickSINControlPanel.Visible = false;
                        _PTA200ControlPanel.Visible = false;
                        _TSM200ControlPanel.Visible = false;
                        _weberControlPanel.Visible = false;
                        _zenrefenControlPanel.Visible = false;
                        _dualSpeechControlPanel.Visible = false;
                        gbControlPanel.Visible = false;
                        this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthSpeech;
                        this.Height = _heightValue;
                        this.Anchor = AnchorStyles.Top;
                        _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeight;
                        break;

                    case PTA_200_CONTROLPANEL_INDEX:
                        _PTAControlPanel.Visible = false;
                        
                        _speechControlPanel.Visible = false;
                        _PTA200ControlPanel.Visible = true;
                        _TSM200ControlPanel.Visible = false;
                        _QuickSINControlPanel.Visible = false;
                        _weberControlPanel.Visible = false;
                        _zenrefenControlPanel.Visible = false;
                        _dualSpeechControlPanel.Visible = false;
                        gbControlPanel.Visible = false;
                        this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA200;
                        // The USB200 panels use their own height for both the container and the
                        // row.
                        this.Height = InstrumentManager.GetInstance.OperationControlPanelHeightUSB200;
                        this.Anchor = AnchorStyles.Top;
                        _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeightUSB200;


                        break;

                    case TSM_200_CONTROLPANEL_INDEX:
                        _TSM200ControlPanel.Visible = true;
                        _PTAControlPanel.Visible = false;
                        _speechControlPanel.Visible = false;
                        _PTA200ControlPanel.Visible = false;
                        _QuickSINControlPanel.Visible = false;
                        _weberControlPanel.Visible = false;
                        _zenrefenControlPanel.Visible = false;
                        _dualSpeechControlPanel.Visible = false;
                        gbControlPanel.Visible = false;
                        this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthTSM200;
                        this.Height = InstrumentManager.GetInstance.OperationControlPanelHeightUSB200;
                        this.Anchor = AnchorStyles.Top;
                        _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeightUSB200;
                        break;

                    case QUICKSIN_CONTROLPANEL_INDEX:
                        _PTAControlPanel.Visible = false;
                        _speechControlPanel.Visible = false;
                        _QuickSINControlPanel.Visible = true;
                        _PTA200ControlPanel.Visible = false;
                        _TSM200ControlPanel.Visible = false;
                        _weberControlPanel.Visible = false;
                        _zenrefenControlPanel.Visible = false;
                        _dualSpeechControlPanel.Visible = false;
                        gbControlPanel.Visible = false;
                        this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthQuickSIN;

                        // The QuickSIN height follows whichever of its start or test views is
                        // visible. If neither is, Height keeps its last value and the row gets the
                        // default height. Visible reads false while any parent is hidden, because
                        // WinForms reports effective visibility.
                        if (_QuickSINControlPanel.QuickSINStartControl.Visible) this.Height = InstrumentManager.GetInstance.OperationControlPanelHeightQuickSINStart;
                        if (_QuickSINControlPanel.QuickSINTestControl.Visible) this.Height = InstrumentManager.GetInstance.OperationControlPanelHeightQuickSINTest;

                        this.Anchor = AnchorStyles.Top;

                        if (_QuickSINControlPanel.QuickSINStartControl.Visible) _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeightQuickSINStart;
                        if (_QuickSINControlPanel.QuickSINTestControl.Visible) _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeightQuickSINTest;
                        break;

                    case WEBER_CONTROLPANEL_INDEX:  //Added in v. 3.1.0.0.
                        _PTAControlPanel.Visible = false;
                        _speechControlPanel.Visible = false;
                        _QuickSINControlPanel.Visible = false;
                        _PTA200ControlPanel.Visible = false;
                        _TSM200ControlPanel.Visible = false;
                        _weberControlPanel.Visible = true;
                        _zenrefenControlPanel.Visible = false;
                        _dualSpeechControlPanel.Visible = false;
                        gbControlPanel.Visible = false;
                        this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthWeber;

                        // Visible reads back false while the container itself is hidden, because
                        // WinForms reports effective visibility. The height is then left unchanged
                        // and the row gets the default height.
                        if (_weberControlPanel.Visible) this.Height = InstrumentManager.GetInstance.OperationControlPanelHeightWeber;
                        if (_weberControlPanel.Visible) this.Height = InstrumentManager.GetInstance.OperationControlPanelHeightWeber;

                        this.Anchor = AnchorStyles.Top;

                        if (_weberControlPanel.Visible) _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeightWeber;
                        break;
                    case ZENREFEN_CONTROL_PANEL_INDEX:
                        _PTAControlPanel.Visible = false;
                        _speechControlPanel.Visible = false;
                        _QuickSINControlPanel.Visible = false;
                        _PTA200ControlPanel.Visible = false;
                        _TSM200ControlPanel.Visible = false;
                        _weberControlPanel.Visible = false;
                        _zenrefenControlPanel.Visible = true;
                        _dualSpeechControlPanel.Visible = false;

                        gbControlPanel.Visible = false;
                        this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthZenrefen;
                        // Same rule as above: with the container hidden, height, anchor and row
                        // height stay at their previous values or the default.
                        if (_zenrefenControlPanel.Visible)
                        {
                            this.Height = InstrumentManager.GetInstance.OperationControlPanelHeightZenrefen;
                            this.Anchor = AnchorStyles.Top;

                            if (_zenrefenControlPanel.Visible) _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeightZenrefen;
                        }
                        break;
                    case DUAL_CHANNEL_SPEECH_CONTROL_PANEL_INDEX:
                        _PTAControlPanel.Visible = false;
                        _speechControlPanel.Visible = false;
                        _QuickSINControlPanel.Visible = false;
                        _PTA200ControlPanel.Visible = false;
                        _TSM200ControlPanel.Visible = false;
                        _weberControlPanel.Visible = false;
                        _zenrefenControlPanel.Visible = false;
                        gbControlPanel.Visible = false;
                        _dualSpeechControlPanel.Visible = true;
                        this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthDualSpeech;
                        if (_dualSpeechControlPanel.Visible)
                        {
                            this.Height = InstrumentManager.GetInstance.OperationControlPanelHeightDualSpeech;
                            this.Anchor = AnchorStyles.Top;

                            if (_dualSpeechControlPanel.Visible) _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeightDualSpeech;
                        }
                        break;
                }
            }
            else if (controlPanelIndex == 10)
            {
                // Index 10 keeps the box but hides its logo table. The height here is the default
                // passed through GetDPICorrectedVal, unlike the other cases, which use the
                // manager's values as they are.
                _speechControlPanel.Visible = false;
                _PTAControlPanel.Visible = false;
                _PTA200ControlPanel.Visible = false;
                _TSM200ControlPanel.Visible = false;
                _QuickSINControlPanel.Visible = false;
                _weberControlPanel.Visible = false;
                _zenrefenControlPanel.Visible = false;
                _dualSpeechControlPanel.Visible = false;
                gbControlPanel.Visible = true;
                tableLayoutPanel1.Visible = false;
                this.Width = InstrumentManager.GetInstance.OperationControlPanelWidth;
                this.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(_heightValue);
                this.Anchor = AnchorStyles.Left;
                _heightValue = InstrumentManager.GetInstance.OperationControlPanelHeight;
            }
            // Sizes row 1 of the main window's right-hand panel to the chosen height when that row
            // exists. Load sets it to 0 until a panel is chosen.
            if (MainForm.GetInstance != null && MainForm.GetInstance.RightControl.Panel.RowStyles.Count > 1) MainForm.GetInstance.RightControl.Panel.RowStyles[1].Height = _heightValue;
            _activeControlPanelIndex = controlPanelIndex;
        }

        /// <summary>
        /// Applies customer-specific set-up. The customer code comes from D1's serial when D1 is a
        /// USBForm, is ready and has a non-empty code. Each known code calls its CustomizeManager
        /// set-up, and unknown codes do nothing. Without a code, a SpecialConfig other than -1
        /// picks one of two set-ups. If CustomizeManager then reports Restart, a box asks the user
        /// to restart.
        /// </summary>
        public void HandleCustomization()
        {
            string _customerCode = "";
            if (USBManager.GetInstance.ConnectedDevice is USBForm && USBManager.GetInstance.ConnectedDevice.QuadetorDeviceArrivedAndReady && USBManager.GetInstance.ConnectedDevice.Serielnumber_Customer != null && USBManager.GetInstance.ConnectedDevice.Serielnumber_Customer != "")
            {
                _customerCode = USBManager.GetInstance.ConnectedDevice.Serielnumber_Customer;
            }
            if (_customerCode != "")
            {
                switch (_customerCode)
                {
                    case "WELTELIX":
                    case "GAEA":
                        CustomizeManager.GetInstance.WeltelixSetup();
                        break;

                    case "GNUS":
                        CustomizeManager.GetInstance.GNUSSetup();
                        break;

                    case "GNUK":
                        CustomizeManager.GetInstance.BritishStandardSymbols();
                        break;

                    case "PRO":
                        CustomizeManager.GetInstance.FenvodorSetup();
                        break;

                    case "DALBEREL":
                        CustomizeManager.GetInstance.DalberelSetup();
                        break;
                }
            }
            else
            {
                if (CustomizeManager.GetInstance.SpecialConfig != -1)
                {
                    switch (CustomizeManager.GetInstance.SpecialConfig)
                    {
                        case 45:
                            CustomizeManager.GetInstance.GNUSSetup();
                            break;
                        case 64:
                            CustomizeManager.GetInstance.GNUKSetup();
                            break;

                    }
                }
            }
            if (CustomizeManager.GetInstance.Restart)
            {
                FlexibleMessageBox restartBox = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                restartBox.HeaderText = "Please restart AudioConsole";
                restartBox.MessageText = "Please restart AudioConsole for the changes to take effect.";
                restartBox.BtnTwoClicked += restartBox_BtnOneClicked;

                restartBox.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the main window's close operations, asks the framework to restart the program, then
        /// ends this thread's message loop.
        /// </summary>
        void restartBox_BtnOneClicked(object sender, EventArgs e)
        {
            MainForm.GetInstance.PerformCloseOperations();
            Application.Restart();
            Application.ExitThread();
        }

        #endregion

        #region -- Events --

        /// <summary>
        /// Opens the device setup form for D1's device type. It opens directly, or, when audiometer
        /// settings are blocked, behind a password form whose AccessSettings event opens it.
        /// </summary>
        private void btnPTASetup_Click(object sender, EventArgs e)
        {
            UsbSetup _ptaSetupForm = new UsbSetup();
            _ptaSetupForm.InitSetupForm(USBManager.GetInstance.ConnectedDevice.UsbDeviceType);
            _ptaSetupForm.StartPosition = FormStartPosition.CenterParent;
            if (!SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings)
                _ptaSetupForm.ShowDialog();
            else
            {
                SettingsPasswordForm passwordForm = new SettingsPasswordForm(_ptaSetupForm);
                passwordForm.StartPosition = FormStartPosition.CenterParent;
                passwordForm.AccessSettings += new SettingsPasswordForm.AccessSettingsHandler(HandleOpenSettings);
                passwordForm.ShowDialog();
            }
        }

        /// <summary>
        /// Closes the password form, then shows the setup form carried in the event data, modally.
        /// </summary>
        void HandleOpenSettings(object sender, SettingsAccessEventArgs e)
        {
            ((SettingsPasswordForm)sender).Close();
            e.Data.ShowDialog();
        }

        /// <summary>
        /// For Device_is_ATM4 with no material found by GetFirstSpeechMaterialByChannels(1), a web
        /// page opens in the default browser instead of the speech setup form.
        /// </summary>
        private void btnSpeechSetup_Click(object sender, EventArgs e)
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && SpeechMaterialManager.GetInstance.GetFirstSpeechMaterialByChannels(1) == null)
            {
                Cursor.Current = Cursors.WaitCursor;
                System.Diagnostics.Process.Start("http://www.vendor.example/speech");
                Cursor.Current = Cursors.Default;
            }
            else
            {
                SpeechSetup _speechSetupForm = new SpeechSetup();
                _speechSetupForm.StartPosition = FormStartPosition.CenterParent;
                if (!SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings)
                    _speechSetupForm.ShowDialog();
                else
                {
                    SettingsPasswordForm passwordForm = new SettingsPasswordForm(_speechSetupForm);
                    passwordForm.StartPosition = FormStartPosition.CenterParent;
                    passwordForm.AccessSettings += new SettingsPasswordForm.AccessSettingsHandler(HandleOpenSettings);
                    passwordForm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Disconnects the TSM from the normal event only used for the audiogram
        /// </summary>
        public void DisconnectOnDeviceArrivedEvent()
        {

            // Only the main D1 handler is removed. BeforeDeviceArrival and AfterDeviceArrival stay
            // attached, and AfterDeviceArrival and TakeUpDevice check _deviceArrivalDisconnected
            // instead.
            USBManager.GetInstance.ConnectedDevice.OnQuadetorDeviceArrivedAndReady -= new EventHandler(ConnectedDevice_OnQuadetorDeviceArrivedAndReady);
            _deviceArrivalDisconnected = true;
        }

        /// <summary>
        /// Finds the operator headset and the patient sound card, plus an external talkback mic for
        /// Device_is_ATM4, by name and GUID through soundDeviceController1, which must already
        /// exist. It marks each device found or not. When the headset is found it builds both
        /// streaming engines and applies the stored volumes.
        /// </summary>
        public void Init_and_Find_Sounddevices()
        {
            if (InstrumentManager.GetInstance.Feature.CommunicationModul || InstrumentManager.GetInstance.Feature.SpeechAudiometri)
            {
                //DEVICE INFO
                //oprheadset
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    // FoundAndReady is cleared before the search only for Device_is_ATM4. In both
                    // branches, the checks below then set it for the headset and the patient card.
                    OperatorHeadsetNew.FoundAndReady = false;
                    OperatorHeadsetNew.NameIn = "Microsoft LifeChat";
                    OperatorHeadsetNew.NameOut = "Microsoft LifeChat";
                    OperatorHeadsetNew.GUID = "abcc616d-c263-463b-a72f-a5bf64c86eba";
                    //patientsoundcard
                    PatientSoundCardNew.FoundAndReady = false;
                    PatientSoundCardNew.NameIn = "Quadetor ATM4 audiometer";
                    PatientSoundCardNew.NameOut = "Quadetor ATM4 audiometer";
                    PatientSoundCardNew.GUID = "abcd435e-c263-463b-a72f-a5bf64c86eba";
                    // patient talkback mic/multimedia mic
                    PatientExTalkbackMic.FoundAndReady = false;
                    PatientExTalkbackMic.NameIn = "Trust GXT 232";
                    PatientExTalkbackMic.NameOut = "Trust GXT 232";
                    PatientExTalkbackMic.GUID = "abcc616d-c263-463b-a72f-a5bf64c86eba";

                    soundDeviceController1.LocateDeviceIDsNew_3dev(ref OperatorHeadsetNew, ref PatientSoundCardNew, ref PatientExTalkbackMic);
                }
                else
                {
                    //oprheadset
                    OperatorHeadsetNew.NameIn = "Microsoft LifeChat";
                    OperatorHeadsetNew.NameOut = "Microsoft LifeChat";
                    OperatorHeadsetNew.GUID = "abcc616d-c263-463b-a72f-a5bf64c86eba";
                    //patientsoundcard
                    PatientSoundCardNew.NameIn = "Quadetor";
                    PatientSoundCardNew.NameOut = "Quadetor";
                    PatientSoundCardNew.GUID = "abcc6c93-c263-463b-a72f-a5bf64c86eba";
                    // locate the devices by Guid
                    soundDeviceController1.LocateDeviceIDsNew_2dev(ref OperatorHeadsetNew, ref PatientSoundCardNew);

                }

                // A -1 in either direction means the headset was not found. A warning shows if the
                // speech or QuickSIN settings ask for it, and no engines are built.
                if (OperatorHeadsetNew.DeviceNumberIn == -1 || OperatorHeadsetNew.DeviceNumberOut == -1)
                {
                    if (UserSettingsManager.GetInstance.SpeechSettings.DisplayNoOperatorHeadsetWarning ||
                        UserSettingsManager.GetInstance.QuickSINSettings.DisplayNoOperatorHeadsetWarning)
                    {
                        FlexibleMessageBox _warning = new FlexibleMessageBox(MessageBoxDisplayTypes.OK)
                        {
                            HeaderText = LanguageManager.GetInstance.GetItem(808),
                            MessageText = LanguageManager.GetInstance.GetItem(809),
                            Icon = MessageBoxIcons.INFORMATION,
                            StartPosition = FormStartPosition.CenterParent
                        };
                        _warning.ShowDialog();
                    }

                    OperatorHeadsetNew.FoundAndReady = false;
                }
                else
                {
                    soundDeviceController1.OperatorHeadsetNew = OperatorHeadsetNew;
                    OperatorHeadsetNew.FoundAndReady = true;
                }

                // The patient card counts as found only when both of its directions have a device
                // number.
                if (PatientSoundCardNew.DeviceNumberIn == -1 | PatientSoundCardNew.DeviceNumberOut == -1)
                {
                    PatientSoundCardNew.FoundAndReady = false;
                }
                else
                {
                    PatientSoundCardNew.FoundAndReady = true;
                    soundDeviceController1.PatientSoundCardNew = PatientSoundCardNew;
                }

                if (OperatorHeadsetNew.FoundAndReady)
                {
                    try
                    {
                        // NAudio's WaveFormat(rate, channels) constructor gives 16-bit PCM: 44100
                        // Hz mono, 44100 Hz stereo, and 32000 Hz stereo.
                        WaveFormat _speechFormatMono = new WaveFormat(44100, 1);
                        WaveFormat _patnoiseFormatStereo = new WaveFormat(44100, 2);
                        WaveFormat _streamingFormat = new WaveFormat(32000, 2);

                        if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                        {
                            // Patient-to-operator audio comes from the external mic on
                            // Device_is_ATM4, and otherwise from the patient card.
                            // Operator-to-patient audio always runs from the headset to the
                            // patient card.
                            StreamingEnginePatientToOprNew = new global::BusinessLogic.AudioStreaming.StreamingEngine(PatientExTalkbackMic, OperatorHeadsetNew, _patnoiseFormatStereo, _patnoiseFormatStereo);
                        }
                        else
                        {
                            StreamingEnginePatientToOprNew = new global::BusinessLogic.AudioStreaming.StreamingEngine(PatientSoundCardNew, OperatorHeadsetNew, _streamingFormat, _speechFormatMono);
                        }
                        StreamingEngineOprToPatientNew = new global::BusinessLogic.AudioStreaming.StreamingEngine(OperatorHeadsetNew, PatientSoundCardNew, _speechFormatMono, _streamingFormat);

                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }

                    // The headset output volume comes from the speech settings, while the input
                    // volumes 50 and 100 are fixed.
                    StreamingEnginePatientToOprNew.OutputVolume = UserSettingsManager.GetInstance.SpeechSettings.VolumeOperatorHeadset;
                    StreamingEngineOprToPatientNew.InputVolume = 50;
                    StreamingEnginePatientToOprNew.InputVolume = 100;

                    // On Device_is_ATM4 the talkback volume goes to the engine input, reached
                    // through the main window's container. Other devices set the talkback, monitor
                    // and talk-through volumes on the device itself, with talk-through output 2.
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        MainForm.GetInstance.RightControl.OperationControlContainer.StreamingEnginePatientToOprNew.InputVolume = UserSettingsManager.GetInstance.SpeechSettings.VolumeTalkBackMic;
                    }
                    else
                    {
                        USBcont.TalkBackMic_Volume_Procent = UserSettingsManager.GetInstance.SpeechSettings.VolumeTalkBackMic;
                        USBcont.SetTalkBackMicVolume();
                    }
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        //just to be save in an new ATM4 type!
                    }
                    else
                    {
                        USBcont.Monitor_weavfile_Volume_Procent = UserSettingsManager.GetInstance.SpeechSettings.VolumeMonitorWavFile;
                        USBcont.SetMonitoWavefileVolume();

                        USBcont.TalkThroughOutput = 2;
                        USBcont.TalkThrough_Volume_procent = UserSettingsManager.GetInstance.SpeechSettings.VolumeTalkThroughMic;
                        USBcont.SetTalkThroughVolume();
                    }
                }
            }
        }

        /// <summary>
        /// The variant called at D1 arrival and by the background worker. Before each search it
        /// resets names, GUIDs and device numbers to -1, so numbers found at an earlier arrival do
        /// not count as found now. It times each search to the debug output.
        /// </summary>
        public void Init_and_Find_Sounddevices_old()
        {
            if (InstrumentManager.GetInstance.Feature.CommunicationModul || InstrumentManager.GetInstance.Feature.SpeechAudiometri)
            {
                //DEVICE INFO
                //oprheadset
               
                OperatorHeadsetNew.NameIn = "Microsoft LifeChat";
                OperatorHeadsetNew.NameOut = "Microsoft LifeChat";
                OperatorHeadsetNew.DeviceNumberIn = -1;
                OperatorHeadsetNew.DeviceNumberOut = -1;
                OperatorHeadsetNew.GUID = "abcc616d-c263-463b-a72f-a5bf64c86eba";
                OperatorHeadsetNew.GUID2 = "";

                Debug.WriteLine("Look for OperatorHeadsetNew");
                var _stopWatch = new Stopwatch();
                _stopWatch.Start();
                // The headset is searched first and the talkback mic next, whatever the device.
                // The patient card comes last, with different flags for Device_is_ATM4.
                SoundDeviceController1.LocateDeviceIDs_2024(OperatorHeadsetNew, true, true);
                _stopWatch.Stop();
                Debug.WriteLine("time for oprheadset" + _stopWatch.ElapsedMilliseconds.ToString() + "ms");


                //patientsoundcard
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    PatientSoundCardNew.NameIn = "Quadetor ATM4 audiomet";
                    PatientSoundCardNew.NameOut = "Quadetor ATM4 audiomet";
                    PatientSoundCardNew.DeviceNumberIn = -1;
                    PatientSoundCardNew.DeviceNumberOut = -1;
                    PatientSoundCardNew.GUID = "abcd435e-c263-463b-a72f-a5bf64c86eba";
                    PatientSoundCardNew.ManufacturerGuid = "4e1cf1aa-1679-463b-a72f-a5bf64c86eba";
                    // patient talkback mic/multimedia mic
                    PatientExTalkbackMic.NameIn = "Trust GXT 232";
                    PatientExTalkbackMic.NameOut = "Trust GXT 232";
                    PatientExTalkbackMic.DeviceNumberIn = -1;
                    PatientExTalkbackMic.DeviceNumberOut = -1;
                    PatientExTalkbackMic.GUID = "abcc616d-c263-463b-a72f-a5bf64c86eba";
                    PatientExTalkbackMic.ManufacturerGuid = "";


                }
                else
                {
                    PatientSoundCardNew.NameIn = "Quadetor";
                    PatientSoundCardNew.NameOut = "Quadetor";
                    PatientSoundCardNew.DeviceNumberIn = -1;
                    PatientSoundCardNew.DeviceNumberOut = -1;
                    PatientSoundCardNew.GUID = "abcc6c93-c263-463b-a72f-a5bf64c86eba";

                }


                Debug.WriteLine("Look for ExTalkbackMic");
                var _stopWatch2 = new Stopwatch();
                _stopWatch2.Start();
                SoundDeviceController1.LocateDeviceIDs_2024(PatientExTalkbackMic, false, true);
                _stopWatch2.Stop();
                Debug.WriteLine("time for patient ExternalTalkbak" + _stopWatch2.ElapsedMilliseconds.ToString() + "ms");





                Debug.WriteLine("Look for ATM4 SOUNDCARD");
                var _stopWatch3 = new Stopwatch();
                _stopWatch3.Start();

                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    SoundDeviceController1.LocateDeviceIDs_2024(PatientSoundCardNew, true, false);
                }
                else
                {
                    SoundDeviceController1.LocateDeviceIDs_2024(PatientSoundCardNew, true, true);
                }

                _stopWatch3.Stop();





                // The same found/not-found rule as the other variant: -1 in either headset
                // direction means no engines and an optional warning.
                if (OperatorHeadsetNew.DeviceNumberIn == -1 || OperatorHeadsetNew.DeviceNumberOut == -1)
                {
                    if (UserSettingsManager.GetInstance.SpeechSettings.DisplayNoOperatorHeadsetWarning ||
                        UserSettingsManager.GetInstance.QuickSINSettings.DisplayNoOperatorHeadsetWarning)
                    {
                        FlexibleMessageBox _warning = new FlexibleMessageBox(MessageBoxDisplayTypes.OK)
                        {
                            HeaderText = LanguageManager.GetInstance.GetItem(808),
                            MessageText = LanguageManager.GetInstance.GetItem(809),
                            Icon = MessageBoxIcons.INFORMATION,
                            StartPosition = FormStartPosition.CenterParent
                        };
                        _warning.ShowDialog();
                    }
                  
                    OperatorHeadsetNew.FoundAndReady = false;
                }
                else
                {
                    soundDeviceController1.OperatorHeadsetNew = OperatorHeadsetNew;
                    OperatorHeadsetNew.FoundAndReady = true;
                }

                
                
                if (PatientSoundCardNew.DeviceNumberIn == -1 | PatientSoundCardNew.DeviceNumberOut == -1)
                {
                    PatientSoundCardNew.FoundAndReady = false;
                }
                else
                {
                    PatientSoundCardNew.FoundAndReady = true;
                    soundDeviceController1.PatientSoundCardNew = PatientSoundCardNew;
                }

                
                if (OperatorHeadsetNew.FoundAndReady) 
                {
                    try
                    {

                        WaveFormat _speechFormatMono = new WaveFormat(44100, 1);
                        WaveFormat _patnoiseFormatStereo = new WaveFormat(44100, 2);
                        WaveFormat _streamingFormat = new WaveFormat(32000, 2);

                        if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                        {
                            // The formats differ from the other variant: the patient-to-operator
                            // engine takes the 32000 Hz stereo format first and the 44100 Hz
                            // stereo format second, for both device kinds.
                            StreamingEnginePatientToOprNew = new global::BusinessLogic.AudioStreaming.StreamingEngine(PatientExTalkbackMic, OperatorHeadsetNew, _streamingFormat, _patnoiseFormatStereo);
                            StreamingEngineOprToPatientNew = new global::BusinessLogic.AudioStreaming.StreamingEngine(OperatorHeadsetNew, PatientSoundCardNew, _streamingFormat, _streamingFormat);
                        }
                        else
                        {
                            StreamingEnginePatientToOprNew = new global::BusinessLogic.AudioStreaming.StreamingEngine(PatientSoundCardNew, OperatorHeadsetNew, _streamingFormat, _patnoiseFormatStereo);
                            StreamingEngineOprToPatientNew = new global::BusinessLogic.AudioStreaming.StreamingEngine(OperatorHeadsetNew, PatientSoundCardNew, _speechFormatMono, _streamingFormat);
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                    StreamingEnginePatientToOprNew.OutputVolume = UserSettingsManager.GetInstance.SpeechSettings.VolumeOperatorHeadset;
                    StreamingEngineOprToPatientNew.InputVolume = 50;
                    StreamingEnginePatientToOprNew.InputVolume = 100;
                    // Volumes go to the engine on Device_is_ATM4, and otherwise to the device,
                    // including monitor and talk-through with output 2.
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        MainForm.GetInstance.RightControl.OperationControlContainer.StreamingEnginePatientToOprNew.InputVolume = UserSettingsManager.GetInstance.SpeechSettings.VolumeTalkBackMic;
                    }
                    else
                    {
                        USBcont.TalkBackMic_Volume_Procent = UserSettingsManager.GetInstance.SpeechSettings.VolumeTalkBackMic;
                        USBcont.SetTalkBackMicVolume();
                        USBcont.Monitor_weavfile_Volume_Procent = UserSettingsManager.GetInstance.SpeechSettings.VolumeMonitorWavFile;
                        USBcont.SetMonitoWavefileVolume();

                        USBcont.TalkThroughOutput = 2;
                        USBcont.TalkThrough_Volume_procent = UserSettingsManager.GetInstance.SpeechSettings.VolumeTalkThroughMic;
                        USBcont.SetTalkThroughVolume();
                    }
            }
            } 
        }

        private void RescaleDPISensitiveControls()
        {
            // The setup button icons are scaled to a DPI-corrected 45 by 45, and both buttons
            // share the one image.
            Size _iconSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(45));
            Image _progInterfaceImage = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_DeviceSetup, _iconSize, true);

            btnPTASetup.Image = _progInterfaceImage;
            btnSpeechSetup.Image = _progInterfaceImage;
        }

        /// <summary>
        /// Runs when the control is first shown: it rescales icons, sets texts, collapses row 1 of
        /// the main window's panel to 0 until ChangeControlPanel sets a height, and places the
        /// setup button box at a DPI-corrected (573, 11).
        /// </summary>
        private void OperationControlContainer_Load(object sender, EventArgs e)
        {

            RescaleDPISensitiveControls();
            SetLanguage();

            if (MainForm.GetInstance != null && MainForm.GetInstance.RightControl != null)
                MainForm.GetInstance.RightControl.Panel.RowStyles[1].Height = 0;


            pnlSetupButtonContainer.Left = GeneralHelper.GetInstance.GetDPICorrectedVal(573);
            pnlSetupButtonContainer.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(11);

            
        }

        /// <summary>
        /// Shows the firmware error's section byte and error code byte as numbers.
        /// </summary>
        private void ConnectedDevice_OnFirmwareError(object sender, byte Byte0, byte Byte1)
        {
            MessageBox.Show("FirmwareError    Section: " + Byte0 + "    Error code: " + Byte1);
        }

        private void ConnectedDevice_OnQuadetorDeviceArrivedNoId(object sender, EventArgs e)
        {
            MessageBox.Show("USB communication error! No type-id found, please contact Quadetor A/S");
        }

        /// <summary>
        /// Keeps the USB200 panels as wide as the container. Visible reads false while the
        /// container is hidden, so they are not resized then.
        /// </summary>
        private void gbControlPanel_Resize(object sender, EventArgs e)
        {
            if (_PTA200ControlPanel.Visible) _PTA200ControlPanel.Width = this.Width;
            if (_TSM200ControlPanel.Visible) _TSM200ControlPanel.Width = this.Width;

        }

        #endregion

        #region -- Properties --
        /// <summary>
        /// Hidden from designer serialization. A replacement array must keep each slot holding a
        /// panel of the matching type that implements IMultiLanguage, because the getters below
        /// cast with as and SetLanguage casts directly.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UserControl[] ControlPanels
        {
            get { return _controlPanels; }
            set { _controlPanels = value; }
        }
        /// <summary>
        /// Set by the sound device searches; stays null until a headset has been found.
        /// </summary>
        public StreamingEngine StreamingEngineOprToPatientNew
        {
            get
            {
                return _streamingEngineOprToPatientNew;
            }
            set
            {
                _streamingEngineOprToPatientNew = value;
            }
        }

        public StreamingEngine StreamingEnginePatientToOprNew
        {
            get
            {
                return _streamingEnginePatientToOprNew;
            }
            set
            {
                _streamingEnginePatientToOprNew = value;
            }
        }

        /// <summary>
        /// Replaced by a new controller at each D1 arrival that has speech. The search writes the
        /// found headset and patient card into it.
        /// </summary>
        public SoundDeviceController SoundDeviceController1
        {
            get { return soundDeviceController1; }
            set { soundDeviceController1 = value; }
        }

        public PTAControlPanel GetPuretoneControlPanel
        {
            // Returns null if the slot holds another type, because the cast uses as.
            get { return ControlPanels[PTA_CONTROLPANEL_INDEX] as PTAControlPanel; }
        }

        public SpeechControlPanel GetSpeechControlPanel
        {
            get { return ControlPanels[SPEECH_CONTROLPANEL_INDEX] as SpeechControlPanel; }
        }

        public PTA200ControlPanel GetPuretone200ControlPanel
        {
            get { return ControlPanels[PTA_200_CONTROLPANEL_INDEX] as PTA200ControlPanel; }
        }

        public TSM200ControlPanel GetTympControlpanel
        {
            get { return ControlPanels[TSM_200_CONTROLPANEL_INDEX] as TSM200ControlPanel; }
        }

        public QuickSINControlPanel GetQuickSINControlPanel
        {
            get { return ControlPanels[QUICKSIN_CONTROLPANEL_INDEX] as QuickSINControlPanel; }
        }

        public WeberControlPanel GetWeberControlPanel
        {
            get { return ControlPanels[WEBER_CONTROLPANEL_INDEX] as WeberControlPanel; }
        }

        public ZenrefenControlPanel GetZenrefenControlPanel
        {
            get { return ControlPanels[ZENREFEN_CONTROL_PANEL_INDEX] as ZenrefenControlPanel; }
        }

        public DualSpeechControlPanel GetDualSpeechControlPanel
        {
            get { return ControlPanels[DUAL_CHANNEL_SPEECH_CONTROL_PANEL_INDEX] as DualSpeechControlPanel; }
        }
        
        public PictureBox PictureBoxImage
        {
            get { return pictureBox1; }
        }

        public int GetActiveControlPanel
        {
            get { return this._activeControlPanelIndex; }
        }


        #endregion

        #region IMultiLanguage Members

        /// <summary>
        /// Sets this control's own texts, then passes SetLanguage on to every slot except this
        /// container in slot 0, which would call this method again. Each slot must be non-null and
        /// implement IMultiLanguage.
        /// </summary>
        public void SetLanguage()
        {
            // LANGUAGE
            btnPTASetup.Text = LanguageManager.GetInstance.GetItem(302);
            btnSpeechSetup.Text = LanguageManager.GetInstance.GetItem(711);

            // Language lable "Controlpanel"
            gbControlPanel.Text = LanguageManager.GetInstance.GetItem(300);
            tipBtnImport.SetToolTip(this.btnImportFromStandalone, LanguageManager.GetInstance.GetItem(894));

            
            IMultiLanguage _multiLanguage;
            foreach (UserControl _userControl in _controlPanels)
            {
                _multiLanguage = (IMultiLanguage)_userControl;
                if (_multiLanguage != this)
                    _multiLanguage.SetLanguage();
            }
        }

        #endregion

        private void btnImportFromStandalone_Click(object sender, EventArgs e)
        {
            // In tablet mode the main window is taken off top-most while the modal import dialog
            // is open, and put back afterwards.
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) MainForm.GetInstance.TopMost = false;
            ImportMeasurementsFromDevice _importMeasurementFromDevice = new ImportMeasurementsFromDevice(true,MeasureTypes.None);
            _importMeasurementFromDevice.ShowDialog();
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) MainForm.GetInstance.TopMost = true;
        }

        /// <summary>
        /// Shows the current program interface's name in a message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(SetupManager.GetInstance.ProgramInterface.ToString());
        }

        /// <summary>
        /// Runs the sound device search on the worker's thread-pool thread when RunWorkerAsync is
        /// called.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Init_and_Find_Sounddevices_old();
        }

        /// <summary>
        /// Disposes the designer components, then the base control, which also disposes the child
        /// panels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the white box fills the container and holds a three-column table, with
        /// the logo in column 0 and the right-docked setup button box in column 2. The setup and
        /// import buttons start hidden. Sizes are design-time pixels that Load and the arrival
        /// handlers later adjust with DPI-corrected values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbControlPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSetupButtonContainer = new System.Windows.Forms.Panel();
            this.btnImportFromStandalone = new System.Windows.Forms.Button();
            this.btnSpeechSetup = new System.Windows.Forms.Button();
            this.btnPTASetup = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tipBtnImport = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.gbControlPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlSetupButtonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbControlPanel
            // 
            this.gbControlPanel.BackColor = System.Drawing.Color.White;
            this.gbControlPanel.Controls.Add(this.tableLayoutPanel1);
            this.gbControlPanel.Controls.Add(this.label3);
            this.gbControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbControlPanel.Location = new System.Drawing.Point(0, 0);
            this.gbControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.gbControlPanel.MaximumSize = new System.Drawing.Size(892, 149);
            this.gbControlPanel.MinimumSize = new System.Drawing.Size(797, 149);
            this.gbControlPanel.Name = "gbControlPanel";
            this.gbControlPanel.Size = new System.Drawing.Size(892, 149);
            this.gbControlPanel.TabIndex = 28;
            this.gbControlPanel.Text = "ControlPanel";
            this.gbControlPanel.Resize += new System.EventHandler(this.gbControlPanel_Resize);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.69977F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.30022F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSetupButtonContainer, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(892, 149);
            this.tableLayoutPanel1.TabIndex = 28;
            // 
            // pnlSetupButtonContainer
            // 
            this.pnlSetupButtonContainer.BackColor = System.Drawing.Color.White;
            this.pnlSetupButtonContainer.Controls.Add(this.btnImportFromStandalone);
            this.pnlSetupButtonContainer.Controls.Add(this.btnSpeechSetup);
            this.pnlSetupButtonContainer.Controls.Add(this.btnPTASetup);
            this.pnlSetupButtonContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSetupButtonContainer.Location = new System.Drawing.Point(281, 3);
            this.pnlSetupButtonContainer.Name = "pnlSetupButtonContainer";
            this.pnlSetupButtonContainer.Size = new System.Drawing.Size(608, 143);
            this.pnlSetupButtonContainer.TabIndex = 26;
            // 
            // btnImportFromStandalone
            // 
            this.btnImportFromStandalone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportFromStandalone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportFromStandalone.Image = global::AudioConsole.Properties.Resources.importMeasurementTSM400;
            this.btnImportFromStandalone.Location = new System.Drawing.Point(447, 83);
            this.btnImportFromStandalone.Name = "btnImportFromStandalone";
            this.btnImportFromStandalone.Size = new System.Drawing.Size(122, 59);
            this.btnImportFromStandalone.TabIndex = 25;
            this.tipBtnImport.SetToolTip(this.btnImportFromStandalone, "Import measurements from standalone");
            this.btnImportFromStandalone.UseVisualStyleBackColor = true;
            this.btnImportFromStandalone.Visible = false;
            this.btnImportFromStandalone.Click += new System.EventHandler(this.btnImportFromStandalone_Click);
            // 
            // btnSpeechSetup
            // 
            this.btnSpeechSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpeechSetup.Image = global::AudioConsole.Properties.Resources.Icon_DeviceSetup;
            this.btnSpeechSetup.Location = new System.Drawing.Point(501, 7);
            this.btnSpeechSetup.Name = "btnSpeechSetup";
            this.btnSpeechSetup.Size = new System.Drawing.Size(68, 68);
            this.btnSpeechSetup.TabIndex = 21;
            this.btnSpeechSetup.Text = "Speech";
            this.btnSpeechSetup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSpeechSetup.UseVisualStyleBackColor = true;
            this.btnSpeechSetup.Visible = false;
            this.btnSpeechSetup.Click += new System.EventHandler(this.btnSpeechSetup_Click);
            // 
            // btnPTASetup
            // 
            this.btnPTASetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPTASetup.Image = global::AudioConsole.Properties.Resources.Icon_DeviceSetup;
            this.btnPTASetup.Location = new System.Drawing.Point(428, 8);
            this.btnPTASetup.Name = "btnPTASetup";
            this.btnPTASetup.Size = new System.Drawing.Size(68, 68);
            this.btnPTASetup.TabIndex = 25;
            this.btnPTASetup.Text = "Tone";
            this.btnPTASetup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPTASetup.UseVisualStyleBackColor = true;
            this.btnPTASetup.Visible = false;
            this.btnPTASetup.Click += new System.EventHandler(this.btnPTASetup_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Image = global::AudioConsole.Properties.Resources.Quadetor_colour_Logo;
            this.pictureBox1.Location = new System.Drawing.Point(4, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(265, 118);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial Black", 24F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 45);
            this.label3.TabIndex = 22;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // OperationControlContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.gbControlPanel);
            this.Name = "OperationControlContainer";
            this.Size = new System.Drawing.Size(892, 149);
            this.Load += new System.EventHandler(this.OperationControlContainer_Load);
            this.gbControlPanel.ResumeLayout(false);
            this.gbControlPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlSetupButtonContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
