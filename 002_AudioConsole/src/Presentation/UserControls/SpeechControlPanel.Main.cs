/*
 * Sets up and holds the state of a speech test panel that works on one AudioSession (_SA0) and the
 * connected USB device. The calls are expected in this order: the constructor, then InitOneTime
 * once the panel has a parent, then InitEachSessionStart once per session, then
 * InitEachClickOnSpeechFane on every visit to the speech tab; End_Session clears the session flag
 * so the next session starts afresh. StartUSBCon and StopUSBCon attach and detach the device
 * events as a pair, guarded by _USBConActive. The fill methods build the four drop-downs whose
 * item numbers and tags the selection code reads. Assigning a recognition score also writes a
 * heard point into the current speech audiogram.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;

using NAudio.Wave;

using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Main piece of the speech operator panel: fields, constructor, the set-up calls made by
    /// OperationControlContainer and RightControl, and the device hook-up. The test logic is in
    /// the other pieces; DualSpeechControlPanel is the pattern for these members.
    /// </summary>
    public partial class SpeechControlPanel : UserControl, IMultiLanguage
    {
        #region Private variables
        internal OperationControlContainer Ocont = null;
        /// <summary>
        /// Read when the field initialisers run and again in InitOneTime and StartUSBCon, so it
        /// follows whichever device USBManager reports at those moments; StopUSBCon detaches from
        /// the device held here, so the field should not change while the handlers are attached.
        /// </summary>
        private Quadetor.Presentation.USBForm USBcont = USBManager.GetInstance.ConnectedDevice;

        /// <summary>
        /// Set in InitEachSessionStart and cleared only by End_Session; while it is true, further
        /// InitEachSessionStart calls do nothing.
        /// </summary>
        private bool _initializedForThisSession = false;
        /// <summary>
        /// With this guard each of the four device handlers is added at most once per StartUSBCon
        /// and removed at most once per StopUSBCon.
        /// </summary>
        private bool _USBConActive = false;
        private bool _speechTestRunning = false;
        /// <summary>
        /// Because the field is volatile, the compiler and JIT may not cache or reorder its reads
        /// and writes.
        /// </summary>
        private volatile bool _WaitForAnswers = false;
        /// <summary>
        /// Stays false until InitEachSessionStart sets it, just before its first
        /// UpdateSpeechTestSelection call.
        /// </summary>
        private bool UpdateSpeechTestSelection_Ready = false;
        /// <summary>
        /// Set at the end of FillSignalCurvtypeDropDown, as signalOutputComboInitialized is set at
        /// the end of FillSignalOutputDropDown, to mark each list as filled.
        /// </summary>
        private bool speechCurveTypeInitialized = false;
        private bool signalOutputComboInitialized = false;
        private bool SpeechControlPanelIsActiv = false;
        private bool NewGuiLook = false;

        /// <summary>
        /// The panel starts with the wave-file source rather than live voice.
        /// </summary>
        private bool WavFileTest = true;
        private bool LiveVoiceTest = false;
        private bool Ipsilateral_Speech = false;

        private int _State = 0;
        private int controlbyte;
        /// <summary>
        /// Both attenuator step sizes start at 5.
        /// </summary>
        private int _attStepSize1 = 5;
        private int _attStepSize2 = 5;
        private int _RightAnswer = 0;
        private int _WrongAnswer = 0;
        private int _recognitionScoreWR1 = 0;
        private int _recognitionScoreWRS = 0;

        private SpeechWordStatus TempStatus = new SpeechWordStatus();
        /// <summary>
        /// The session that every method here reads and writes; the SA0 property returns this same
        /// field, so _SA0 and SA0 are interchangeable inside the class.
        /// </summary>
        private AudioSession _SA0 = new AudioSession();
        private SpeechAudiogram _currentSpeechAudiogram = null;
        private Forms.SelectSpeechMaterial SelectSpeechMaterial1 = new Forms.SelectSpeechMaterial();
        private ToolTip toolTip = new ToolTip();
        private InstrumentManager Instrument = InstrumentManager.GetInstance;

        /// <summary>
        /// English defaults; _TextLeft, _TextRight and _TextBinaural are baked into the output
        /// drop-down texts and the top indicator, so they must hold their final values before
        /// FillSignalOutputDropDown and SetTopIndicator run.
        /// </summary>
        private string _TextLeft = "Left";
        private string _TextRight = "Right";
        private string _TextBinaural = "Binaural";
        private string _TextSpeechTest = "SpeechTest";
        private string _TextMask = "Masking";
        private string _TextWR1 = "WR1";
        private string _TextWR2 = "WR2";
        private string _TextMCL = "MCL";
        private string _TextUCL = "UCL";
        private string[] _TextTestName;

        private AudioFileReader ATM4waveReader = null;
        private WaveOut ATM4outputSound = null;
        private AudioFileReader OprHeadsetReader = null;
        private WaveOut OprHeadsetoutputSound = null;

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// The score of a stored word list (test types 0/4 and 1/5): it becomes the cursor score and
        /// a point at the speech level on the current speech audiogram, as in DualSpeechControlPanel.
        /// </summary>
        private int RecognitionScoreWR1
        {
            get { return _recognitionScoreWR1; }
            // Every assignment, even of an unchanged value, stores another point through
            // StoreScorePoint; reading has no side effect.
            set { _recognitionScoreWR1 = StoreScorePoint(value); }
        }

        /// <summary>
        /// Works like RecognitionScoreWR1 but has its own backing field; both go through
        /// StoreScorePoint and so write to the same current audiogram.
        /// </summary>
        private int RecognitionScoreWRS
        {
            get { return _recognitionScoreWRS; }
            set { _recognitionScoreWRS = StoreScorePoint(value); }
        }

        private int StoreScorePoint(int score)
        {
            // Negative scores are clamped, so -3 is stored as 0.
            score = Math.Max(0, score);
            _SA0.CursorScore = score;
            // Fetches the audiogram for the session's current output and curve type, so the point
            // lands on whatever output and test are selected at the moment the score is assigned.
            SpeechAudiogram sa = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
            // The point carries the speech level, the masking state and level, the score and the
            // number of correct words, each narrowed to short as AudioPoint takes them.
            AudioPoint point = new AudioPoint(sa, (short)SA0.Cursor_dB_Speech, SA0.Masking, (short)SA0.Cursor_masking_dB, (short)score, (short)SA0.NoOfCorrectWords);
            point.Status = AudioPointStatus.Heard;
            sa.AddAudioPoint(point);
            // Reset after storing, so the count for the next list starts from zero.
            SA0.NoOfCorrectWords = 0;
            // Returning the clamped value keeps the backing field equal to what was stored.
            return score;
        }

        #region Controls
        private System.Windows.Forms.Panel Panel_Masking;
        private System.Windows.Forms.Button btn_MaskingOutput;
        private GlossyDrobDown MaskingTypeDrobdown1;
        private GlossyDisplay DisplayMaskingdB;
        private System.Windows.Forms.Button buttonMaskingOnOff;
        private System.Windows.Forms.Button buttonMaskingLevelDown;
        private System.Windows.Forms.Button buttonMaskingLevelUp;
        private LRB_TOP LRB_TOP2;
        private System.Windows.Forms.Panel Panel_Speech;
        private System.Windows.Forms.PictureBox pb_wait_loop;
        private attStepButton attStepButton1;
        private System.Windows.Forms.Button buttonPauseDk;
        private System.Windows.Forms.Button buttonWordDown;
        private System.Windows.Forms.Button buttonWordUp;
        private System.Windows.Forms.Label label_group_index;
        private System.Windows.Forms.CheckBox buttonSelectWordList;
        private GlossyDrobDown SpeechCurveTypeDrobDown;
        private System.Windows.Forms.Label lblWordList;
        private GlossyDrobDown SignalOutputDrobDown;
        private GlossyDrobDown SourceDrobdown;
        private GlossyDisplay DisplaydB;
        private System.Windows.Forms.Panel panel_livevoiceTest;
        private SpeechLevelMeter speechLevelMeter1;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button buttonSetup;
        private WordListControl wordListControl2;
        private System.Windows.Forms.Button button_repeat;
        private System.Windows.Forms.Button buttonStore;
        private System.Windows.Forms.Button buttonLeftRight;
        private System.Windows.Forms.Button buttonStartStopTest;
        private System.Windows.Forms.Button buttonLevelDown;
        private System.Windows.Forms.Button buttonLevelUp;
        private System.Windows.Forms.Button buttonWrong;
        private System.Windows.Forms.Button buttonHeardOk;
        private LRB_TOP LRB_TOP1;
        private GlossyDisplay Display_RecognitionScore;
        private GlossyDisplay Display_Mcl_Ucl;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.Timer PauseTimer;
        private System.Windows.Forms.Timer VUlevelmeter;
        private System.Windows.Forms.Timer WordDelay;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListBox Debug_listBox1;
        private CommunicationControl _communicationControl1;
        #endregion

        #region Public properties
        /// <summary>
        /// Returns and replaces _SA0 itself; the score storage, the delete code and the session
        /// set-up all work on whichever session is set here.
        /// </summary>
        public AudioSession SA0
        {
            get { return _SA0; }
            set { _SA0 = value; }
        }

        /// <summary>
        /// Correct answers of the running list. The score display in Keypress_StorePoint reads the
        /// backing field.
        /// </summary>
        private int RightAnswer
        {
            get { return _RightAnswer; }
            set { _RightAnswer = value; }
        }

        private int WrongAnswer
        {
            get { return _WrongAnswer; }
            set { _WrongAnswer = value; }
        }

        /// <summary>
        /// Write-only; it sets the group index label text directly.
        /// </summary>
        public string Set_Label_group_index
        {
            set { label_group_index.Text = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Field initialisers run before this body, so the USBManager and InstrumentManager
        /// singletons have already been read when the controls are built.
        /// </summary>
        public SpeechControlPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after the panel has been added to its OperationControlContainer and before
        /// InitEachSessionStart, which uses Ocont and USBcont.
        /// </summary>
        public void InitOneTime()
        {
            // The as-cast leaves Ocont null when the parent is any other control;
            // InitEachSessionStart reads Ocont only when the communication feature is on, because
            // && stops at the first false operand.
            Ocont = this.Parent as OperationControlContainer;
            USBcont = USBManager.GetInstance.ConnectedDevice;
            NewGuiLook = MainForm.GetInstance.NewGuiLook;
            // These fills must come before InitEachSessionStart, which selects index 0 in the
            // lists they build.
            FillSignalCurvtypeDropDown();
            FillSignalOutputDropDown();
            FillSourceDropDown();
            FillMaskingTypeDropDown();
        }

        /// <summary>
        /// Runs once per session; the flag blocks repeats until End_Session clears it.
        /// </summary>
        public void InitEachSessionStart()
        {
            if (!_initializedForThisSession)
            {
                // Start levels are taken from the user settings each session, so a change there
                // takes effect at the next session start.
                _SA0.Cursor_dB_Speech = UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechdBLevel;
                _SA0.Cursor_masking_dB = UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechMaskingdBLevel;
                // Each session starts on left air conduction, auxiliary input and unaided WR1,
                // which match item 0 of the output list and item 0 of the curve list selected
                // below.
                _SA0.SignalOutputSpeech = SignalOutput.AirConductorLeft;
                _SA0.SignalInputSpeech = SignalType.AuxiliarySignal;
                _SA0.CurveTypeSpeech = CurveType.WR1_UnAided;

                SignalOutputDrobDown.SelectedIndex = 0;
                MaskingTypeDrobdown1.SelectedIndex = 0;
                SpeechCurveTypeDrobDown.SelectedIndex = 0;

                // The flag must be set before these calls, because the selection handlers do
                // nothing until it is true.
                _initializedForThisSession = true;
                UpdateSpeechTestSelection_Ready = true;
                UpdateSpeechTestSelection();
                SourceDrobdown.SelectedIndex = 0;
                UpdateSelectSignaloutput();

                // The communication control stays hidden unless the instrument has the
                // communication module and the operator headset reports FoundAndReady; the two
                // streaming engines are handed to it before its InitOneTime runs.
                _communicationControl1.Visible = false;
                if (InstrumentManager.GetInstance.Feature.CommunicationModul && Ocont.OperatorHeadsetNew.FoundAndReady)
                {
                    this._communicationControl1.StreamingEngineOprToPatientNew = Ocont.StreamingEngineOprToPatientNew;
                    this._communicationControl1.StreamingEnginePatientToOprNew = Ocont.StreamingEnginePatientToOprNew;
                    this._communicationControl1.InitOneTime();
                    this._communicationControl1.Visible = true;
                }

                // The change event goes out after the levels and outputs are reset; the word list
                // is updated only when a material group is loaded.
                _SA0.RaiseOnChangedEvent();
                if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup != null)
                    wordListControl2.UpdateWordList();

                SpeechTestRunning = false;
            }
        }

        /// <summary>
        /// Runs each time the speech tab is selected. It resets the step buttons to 5 and
        /// refreshes the test selection.
        /// </summary>
        public void InitEachClickOnSpeechFane()
        {
            // InitButtons runs only when InitEachSessionStart has made the communication control
            // visible.
            SpeechControlPanelIsActiv = true;
            if (_communicationControl1.Visible)
                _communicationControl1.InitButtons();

            // The step button is shown only on instruments with a multi-step attenuator, but its
            // value is reset to 5 on every visit either way.
            attStepButton1.Visible = InstrumentManager.GetInstance.Feature.MultiStepAttenuator;
            attStepButton1.AttStepValue = 5;

            UpdateSpeechTestSelection();
            SetTopIndicator();

            // The calibration offset is set only when the connected device does not report
            // Device_is_ATM4.
            if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                SetCardPlaybackLevelCalibrationOffsetForTransducer();
            }
        }

        /// <summary>
        /// Attaches the device events the test runs on. It must be paired with StopUSBCon; the
        /// flag keeps a second call from adding the handlers twice.
        /// </summary>
        public void StartUSBCon()
        {
            if (!_USBConActive)
            {
                // The flag is set and the device re-read first, so the handlers go to the device
                // connected now.
                _USBConActive = true;
                USBcont = USBManager.GetInstance.ConnectedDevice;
                USBcont.OnPlayWav_End += new System.EventHandler(USBcont_OnPlayWav_End);
                USBcont.OnOpenWavFile_Error += new System.EventHandler(USBcont_OnOpenWavFile_Error);
                USBcont.OnPatientResponseOn += new System.EventHandler(USBcont_OnPatientResponseOn);
                USBcont.OnPatientResponseOff += new System.EventHandler(USBcont_OnPatientResponseOff);
            }
        }

        /// <summary>
        /// Detaches the handlers added in StartUSBCon.
        /// </summary>
        public void StopUSBCon()
        {
            if (_USBConActive)
            {
                _USBConActive = false;
                // Removing through a new delegate works because delegates to the same method on
                // the same instance compare equal, so this removes the handler that StartUSBCon
                // added.
                USBcont.OnPlayWav_End -= new System.EventHandler(USBcont_OnPlayWav_End);
                USBcont.OnOpenWavFile_Error -= new System.EventHandler(USBcont_OnOpenWavFile_Error);
                USBcont.OnPatientResponseOn -= new System.EventHandler(USBcont_OnPatientResponseOn);
                USBcont.OnPatientResponseOff -= new System.EventHandler(USBcont_OnPatientResponseOff);
            }
        }

        /// <summary>
        /// Stops a running test and lets the next session initialise the panel again.
        /// </summary>
        public void End_Session()
        {
            SpeechTestRunning = false;
            StopUSBCon();
            _initializedForThisSession = false;
        }

        /// <summary>
        /// Clears, in the WR1 and WR2 curves of the current ear, the first point at the cursor's
        /// speech level. Points are disabled and zeroed rather than removed.
        /// </summary>
        public void Keypress_DeleteSymbol()
        {
            // Walks the curve indices from EarIndex up to 3: EarIndex 0 covers 0 to 3, EarIndex 1
            // covers 1 to 3, and EarIndex 2 covers 2 and 3.
            for (int i = _SA0.EarIndex; i <= 3; i++)
            {
                foreach (AudioPoint point in _SA0.WR1[i].Curve)
                {
                    // Matching needs exact equality with the cursor speech level; with the cursor
                    // at 40, a point at 45 is left untouched.
                    if (point.dBLevel == _SA0.Cursor_dB_Speech)
                    {
                        point.Status = AudioPointStatus.Init;
                        point.Enabled = false;
                        point.ScorePoints = 0;
                        break;
                    }
                }
                foreach (AudioPoint point in _SA0.WR2[i].Curve)
                {
                    if (point.dBLevel == _SA0.Cursor_dB_Speech)
                    {
                        point.Status = AudioPointStatus.Init;
                        point.Enabled = false;
                        point.ScorePoints = 0;
                        break;
                    }
                }
            }
            // The table is reached through MainForm's RightControl and refreshed after the change
            // event, so both the graph and the table show the cleared points.
            _SA0.RaiseOnChangedEvent();
            MainForm.GetInstance.RightControl.MainSpeechGraphics.SpeechTableControl.Refresh();
        }

        /// <summary>
        /// The speech bar shows the ear of the test, the masking bar the opposite ear (both ears
        /// for a binaural test).
        /// </summary>
        private void SetTopIndicator()
        {
            // EarIndex 0 gives the left text, 1 the right and 2 the binaural text; any other value
            // keeps the left text.
            string earText = _TextLeft;
            if (_SA0.EarIndex == 1) earText = _TextRight;
            if (_SA0.EarIndex == 2) earText = _TextBinaural;

            LRB_TOP1.EarIndex = _SA0.EarIndex;
            LRB_TOP1.TextString = _TextSpeechTest + " " + earText;
            // The masking bar shows the other ear: EarIndex 0 gives 1 and 1 gives 0, while
            // binaural 2 stays 2.
            LRB_TOP2.EarIndex = _SA0.EarIndex == 2 ? 2 : 1 - _SA0.EarIndex;
            LRB_TOP2.TextString = _TextMask;
            LRB_TOP1.Refresh();
            LRB_TOP2.Refresh();
        }
        #endregion

        #region Drop-downs
        /// <summary>
        /// Items 0 to 3 are the unaided tests and 4 to 7 the aided ones; their index is
        /// SA0.SpeechTestIndex, which UpdateSpeechTestSelection reads.
        /// </summary>
        private void FillSignalCurvtypeDropDown()
        {
            SpeechSettings tempSpeech = UserSettingsManager.GetInstance.SpeechSettings;

            // Eight images are always set, four unaided and four aided, even when the aided items
            // are not added.
            SetItemImages(SpeechCurveTypeDrobDown, AudioConsole.Properties.Resources.UnAided, AudioConsole.Properties.Resources.UnAided, AudioConsole.Properties.Resources.UnAided, AudioConsole.Properties.Resources.UnAided, AudioConsole.Properties.Resources.Aided, AudioConsole.Properties.Resources.Aided, AudioConsole.Properties.Resources.Aided, AudioConsole.Properties.Resources.Aided);
            SpeechCurveTypeDrobDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
            SpeechCurveTypeDrobDown.ComboBoxEx.Items.Clear();
            // The first four names come from SpeechTestsAssociation entries 0 to 3, so that
            // setting must hold at least four entries.
            SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempSpeech.SpeechTestsAssociation[0].SpeechAssociation, 0, "", CurveType.WR1_UnAided));
            SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempSpeech.SpeechTestsAssociation[1].SpeechAssociation, 1, "", CurveType.WR2_UnAided));
            SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempSpeech.SpeechTestsAssociation[2].SpeechAssociation, 2, "", CurveType.MCL_UnAided));
            SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempSpeech.SpeechTestsAssociation[3].SpeechAssociation, 3, "", CurveType.UCL_UnAided));
            if (InstrumentManager.GetInstance.Feature.Aided)
            {
                // The aided items reuse the same four names with a localized suffix and are
                // numbered 4 to 7.
                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempSpeech.SpeechTestsAssociation[0].SpeechAssociation + " " + LanguageManager.GetInstance.GetItem(834), 4, "", CurveType.WR1_Aided));
                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempSpeech.SpeechTestsAssociation[1].SpeechAssociation + " " + LanguageManager.GetInstance.GetItem(834), 5, "", CurveType.WR2_Aided));
                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempSpeech.SpeechTestsAssociation[2].SpeechAssociation + " " + LanguageManager.GetInstance.GetItem(834), 6, "", CurveType.MCL_Aided));
                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempSpeech.SpeechTestsAssociation[3].SpeechAssociation + " " + LanguageManager.GetInstance.GetItem(834), 7, "", CurveType.UCL_Aided));
            }
            speechCurveTypeInitialized = true;
        }

        /// <summary>
        /// Each item's tag holds the SignalOutput value, which UpdateSelectSignaloutput switches on.
        /// </summary>
        private void FillSignalOutputDropDown()
        {
            // The air, bone and free-field words come from the language manager; the ear words
            // come from the _Text fields.
            string ConductorAir = LanguageManager.GetInstance.GetItem(841);
            string ConductorBone = LanguageManager.GetInstance.GetItem(842);
            string ConductorFF = LanguageManager.GetInstance.GetItem(843);

            SetItemImages(SignalOutputDrobDown, AudioConsole.Properties.Resources.Headset_Left_Icon, AudioConsole.Properties.Resources.Headset_Right_Icon, AudioConsole.Properties.Resources.Headset_Binaural_Icon, AudioConsole.Properties.Resources.Bone_Left_Icon, AudioConsole.Properties.Resources.Bone_Right_Icon,
                AudioConsole.Properties.Resources.Speaker_Left_Icon, AudioConsole.Properties.Resources.Speaker_Right_Icon, AudioConsole.Properties.Resources.Speaker_Binaural_Icon);
            SignalOutputDrobDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
            SignalOutputDrobDown.ComboBoxEx.Items.Clear();
            // Each item stores its SignalOutput as the enum's integer written as a string, so
            // readers have to parse it back.
            SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorAir + " " + _TextLeft, 0, ((int)SignalOutput.AirConductorLeft).ToString()));
            SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorAir + " " + _TextRight, 1, ((int)SignalOutput.AirConductorRight).ToString()));
            // Items depend on features, so a position in the list and an item number can differ:
            // with Binaural off and Bone on, the third entry is bone left, numbered 3, which is
            // why the item itself is read rather than SelectedIndex.
            if (Instrument.Feature.Binaural)
                SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorAir + " " + _TextBinaural, 2, ((int)SignalOutput.AirConductorBinaural).ToString()));
            if (Instrument.Feature.Bone)
            {
                SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorBone + " " + _TextLeft, 3, ((int)SignalOutput.BoneConductorLeft).ToString()));
                SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorBone + " " + _TextRight, 4, ((int)SignalOutput.BoneConductorRight).ToString()));
            }
            if (Instrument.Feature.FreeField)
            {
                SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorFF + " " + _TextLeft, 5, ((int)SignalOutput.FreeFieldLeft).ToString()));
                SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorFF + " " + _TextRight, 6, ((int)SignalOutput.FreeFieldRight).ToString()));
                // Free-field binaural needs both the FreeField and the Binaural feature.
                if (Instrument.Feature.Binaural)
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorFF + " " + _TextBinaural, 7, ((int)SignalOutput.FreeFieldBinaural).ToString()));
            }
            signalOutputComboInitialized = true;
        }

        /// <summary>
        /// The tags "WaveFile" and "LiveVoice" are what SourceDrobdown_SelectedIndexChanged and
        /// the keypress handlers compare with.
        /// </summary>
        private void FillSourceDropDown()
        {
            // Two images are set even though the live-voice item exists only with the
            // communication module.
            SetItemImages(SourceDrobdown, AudioConsole.Properties.Resources.wave, AudioConsole.Properties.Resources.wave);
            SourceDrobdown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
            SourceDrobdown.ComboBoxEx.Items.Clear();
            // These display texts are fixed English, not taken from the language manager.
            SourceDrobdown.ComboBoxEx.Items.Add(new ComboBoxExItem("Wave file", 0, "WaveFile"));
            if (InstrumentManager.GetInstance.Feature.CommunicationModul)
                SourceDrobdown.ComboBoxEx.Items.Add(new ComboBoxExItem("Live voice", 1, "LiveVoice"));
        }

        /// <summary>
        /// Index 0 narrow-band, 1 speech noise, 2 white noise, as Keypress_MaskingOnOff maps them.
        /// </summary>
        private void FillMaskingTypeDropDown()
        {
            SetItemImages(MaskingTypeDrobdown1, AudioConsole.Properties.Resources.wave, AudioConsole.Properties.Resources.wave, AudioConsole.Properties.Resources.wave);
            MaskingTypeDrobdown1.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
            MaskingTypeDrobdown1.ComboBoxEx.Items.Clear();
            MaskingTypeDrobdown1.ComboBoxEx.Items.Add(new ComboBoxExItem("NB", 0));
            MaskingTypeDrobdown1.ComboBoxEx.Items.Add(new ComboBoxExItem("SN", 1));
            MaskingTypeDrobdown1.ComboBoxEx.Items.Add(new ComboBoxExItem("WN", 2));
        }

        /// <summary>
        /// A GlossyDrobDown shows the picture of the chosen item (its ImageIndex in the list's
        /// ImageList), so each list gets one picture per item, sized to the drop-down.
        /// </summary>
        private static void SetItemImages(GlossyDrobDown dropDown, params Image[] images)
        {
            // Each call builds a new image list that replaces the drop-down's list.
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            // Example: a drop-down 40 pixels high with a DPI-corrected margin of 8 gives images 44
            // by 32, since 32 * 11 / 8 = 44 in integer maths; the height is at least 1, and both
            // sides are capped at 256, the largest size an ImageList accepts.
            int height = Math.Max(1, dropDown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(8));
            imageList.ImageSize = new Size(Math.Min(256, height * 11 / 8), Math.Min(256, height));
            foreach (Image image in images)
                imageList.Images.Add(GeneralHelper.GetInstance.ResizeImage(image, imageList.ImageSize, true, InterpolationMode.HighQualityBicubic));
            dropDown.ComboBoxEx.ImageList = imageList;
        }
        #endregion

        #region Handlers
        private void SpeechControlPanel_Load(object sender, EventArgs e)
        {
            // On the first load, the DPI-dependent controls are rescaled before the texts are set.
            RescaleDPISensitiveControls();
            SetLanguage();
        }

        private void buttonStartStopTest_Click(object sender, EventArgs e)
        {
            Keypress_StartStopTest();
        }
        #endregion
    }
}
