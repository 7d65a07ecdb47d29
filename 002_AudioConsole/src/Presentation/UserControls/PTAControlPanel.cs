/*
 * Keeps the state behind a tone-presentation control panel, such as level, frequency, ear, masking
 * and test flags, and pushes each change to its on-screen displays and, for binaural mode, to the
 * connected USB device. A change takes its path through the setters of dBlevel, freqIndex,
 * leftrightIndex and the masking properties: each stores the value, then redraws through display
 * helpers, and the level and frequency setters also refresh the masking assistant. dBlevel,
 * leftrightIndex and freqIndex are backed by public static fields, so every instance of the panel
 * shares one level, ear and frequency. StartUsbCon must run before the Binaural setter can act or
 * the device-type, serial-number and print-type getters can be read, because it fetches the
 * connected device and subscribes the panel's device event handlers. StopUsbCon detaches those
 * handlers again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Commands;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Properties;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls.Modules;
using Quadetor.Common;
using Quadetor.Presentation;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        private bool SendMaskingInCH1_Speciel=false;
        internal OperationControlContainer Ocont = null;
        
        //Data fields
        private bool _screening = false;
        private bool _larm1 = false;
        private bool _larm2 = false;
        private bool _initializedForThisSession = false;
        private bool InitOneTimeFlag = false;
        private int _initialWidth = 0;
        private int _panelWidthAutoTest = 0;
        private bool _controlWithBone = false;

        //Managers
        private AudioConsole.BusinessLogic.SetupManager setupmanager = AudioConsole.BusinessLogic.SetupManager.GetInstance;
        /// <summary>
        /// Both manager references come from their singletons once, when the panel is constructed,
        /// and are kept for the panel's lifetime.
        /// </summary>
        private AudioConsole.BusinessLogic.InstrumentManager Instrument = AudioConsole.BusinessLogic.InstrumentManager.GetInstance;
        
        //Main dB and freq assiciated values
        public static int _dBlevel = 0;
        /// <summary>
        /// Derived from _dBlevel by dB_to_Index inside the dBlevel setter. Assigning _dBlevel
        /// directly leaves this index stale.
        /// </summary>
        private int _dBlevelIndex;
        /// <summary>
        /// Static, like _dBlevel and _freqIndex, so all PTAControlPanel instances share one ear
        /// selection. The leftrightIndex setter shows 0 as the left ear and 1 as the right ear.
        /// </summary>
        public static int _leftrightIndex = 0;
        private int _previousSignalOutputIndex;
        private int _previousCurveTypeIndex;
        /// <summary>
        /// Shared across instances. Write it through freqIndex so that the frequency display and
        /// the masking assistant follow.
        /// </summary>
        public static int _freqIndex = 0;
        private int _MaskingdBlevel = 0;
        /// <summary>
        /// Kept in step with _MaskingdBlevel by the MaskingdBlevel setter through MaskdB_to_Index.
        /// </summary>
        private int _MaskingdBlevelIndex = 0;
        private int _LastTableIndex;
        private int _LastfreqIndex;
        private int _MaskFreqIndex = 0;
        private int _LastLeftRightIndex;
        private int LockMaskingdB = 0;
        private bool LockMaskingToCursor = false;

        public bool KeySetToneOnIsDown;
        public int ControlFlag;
        private int controlbyte;

        //AutoTest dB
        private int _autTestStartTmp = AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB;

        //USB Operations
        private AudioConsole.Presentation.Forms.FlexibleMessageBox AutmBox = new AudioConsole.Presentation.Forms.FlexibleMessageBox(AudioConsole.Presentation.Forms.MessageBoxDisplayTypes.OK);
        /// <summary>
        /// Like the message box above and the tooltip below, this form is created for each panel
        /// instance by its field initializer, before the constructor body runs InitializeComponent.
        /// </summary>
        private AudioConsole.Presentation.Forms.MessageForm InfoMessageForm = new MessageForm("", "", "");
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Null until StartUsbCon runs. The Binaural setter and the calibration getter check for
        /// null. While the field is null, a Binaural change is silently dropped.
        /// </summary>
        private Quadetor.Presentation.USBForm USBcont = null;
        /// <summary>
        /// Changes only through the Binaural setter, and only once USBcont is set.
        /// </summary>
        private bool _binaural = false;
        private bool _Pulse = false;
        private bool _Tone = false;
        private bool _Response = false;
        public TestDataSet T1DataSet;
        private bool WaitForResponseToChangeNotHeardSymbol = false;
        public bool AutSingleResponseFlag = false;
        private bool AutTestT1_Out_of_time = false;
        private int AutRandomTime = 0;
        private int AutTestPostion = 0;
        public bool AutTestRun = false;
        public bool SISITestRun = false;
        public bool AutTestPause = false;
        public bool AutTestCancel = false;
        private bool PatientResponseDisable = false;
        public bool BlinkFlag = false;
        private bool RememberNotHeardFlag = false;
        private int RememberTestToneType = 0;
        private bool RememberManualInsertSymbol = false;
        /// <summary>
        /// Defaults to 5. The AttStepSize setter rounds dBlevel only when the new step is 5.
        /// </summary>
        private int _attStepSize = 5;
        
        //Masking
        private System.Drawing.Color MaskingColor = System.Drawing.Color.FromArgb(0, 215, 223);
        private bool _ShowUSBOperationPanel = false;

        private System.Drawing.SolidBrush rBrush = new SolidBrush(System.Drawing.Color.FromArgb(177, 0, 0));
        private System.Drawing.SolidBrush lBrush = new SolidBrush(System.Drawing.Color.FromArgb(0, 0, 170));
        private System.Drawing.SolidBrush RetestColorBrush = new SolidBrush(System.Drawing.Color.FromArgb(247, 145, 255));
        private System.Drawing.SolidBrush PretestColor_Brush = new SolidBrush(System.Drawing.Color.LightGray);
        private System.Drawing.SolidBrush BasicColor_Brush = new SolidBrush(System.Drawing.Color.FromArgb(255, 255, 125));
        private bool RetestIsCompleted = false;
        private bool NewGuiLook = false;
        
        /// <summary>
        /// Starts as an empty AudioSession, so Audiogram returns a usable object until
        /// SetAudiogram0 replaces it. The leftrightIndex setter reads its SignalOutputLeftRight
        /// flag.
        /// </summary>
        private AudioConsole.BusinessLogic.Concepts.AudioSession Audiogram0 = new AudioConsole.BusinessLogic.Concepts.AudioSession();

        /// <summary>
        /// Sized 22, one slot for each of the ReTest_Box_0 to ReTest_Box_21 picture boxes declared
        /// below. Like any new reference array, every element starts as null.
        /// </summary>
        private System.Windows.Forms.PictureBox[] ReTest_BoxArray = new System.Windows.Forms.PictureBox[22];
        private System.Collections.ArrayList SiSiTestTable = new System.Collections.ArrayList();
        private int Seconds = 0;
        public int State = 0;
        public int AutTesTableIndexState = 0;
        public string[] AutMemoTable = new string[4];
        /// <summary>
        /// Both this array and the public AutMemoTable hold four entries.
        /// </summary>
        private int[] AutMemoTableInt = new int[4];
        public bool PulseToneIsOn = true;
        public int TableIndex = 0;

        //SiSi Test
        private bool _maskingOn = false;
        private bool SisiPassedPreTest = false;
        private bool TenRightResponse = false;
        private int SisiValueLeft = 0;
        private int SisiValueRight = 0;
        private AudioConsole.BusinessLogic.Concepts.AudioPoint _sisiPoint = null;

        /// <summary>
        /// Created once per panel by its field initializer, so the same selector form is reused for
        /// the panel's lifetime.
        /// </summary>
        private AudioConsole.Presentation.Forms.SymbolSelector Form_SymbolSelector = new AudioConsole.Presentation.Forms.SymbolSelector();

        //Controls
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Control fields assigned by InitializeComponent. Each one is null until the constructor
        /// has run it.
        /// </summary>
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.Button buttonFreqDown;
        private System.Windows.Forms.Button buttondBlevelDown;
        private System.Windows.Forms.Button buttonFreqUp;
        private System.Windows.Forms.Button buttondBlevelUp;
        private System.Windows.Forms.Button buttonTone;
        private System.Windows.Forms.Button buttonLR;
        private System.Windows.Forms.Button buttonAutoTest;
        private System.Windows.Forms.Button buttonSisiTest;
        private System.Windows.Forms.Button button_AudioSetup1;
        private System.Windows.Forms.Panel groupBoxMasking;
        public System.Windows.Forms.Button button_maskOnOff;
        private System.Windows.Forms.Button button_MaskingdBlevelDown;
        private System.Windows.Forms.Button button_MaskingdBlevelUp;
        private System.Windows.Forms.Label DisplayMaskingFreq;
        private System.Windows.Forms.Panel FrameAutotest;
        private System.Windows.Forms.Button button_StopAutTest;
        private System.Windows.Forms.PictureBox AutotestpictureBox;
        private System.Windows.Forms.Timer AutTestT1;
        private System.Windows.Forms.Label AutDisplaydB;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button_PauseAutTest;
        public System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Timer BlinkTextTimer;
        private System.Windows.Forms.Timer FixedToneLengthTimer;
        private System.Windows.Forms.Timer timerDebug;
        private System.Windows.Forms.Button button_LockMasking;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Panel FrameSiSiTest;
        private System.Windows.Forms.Button buttonStartSiSi;
        private System.Windows.Forms.PictureBox SiSitestpictureBox;
        private System.Windows.Forms.Button buttonCanselSiSi;
        private System.Windows.Forms.Label LabelLeftSisi;
        private System.Windows.Forms.Label LabelRightSisi;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBoxDebug;
        private System.Windows.Forms.Button SisibuttonLeftRight;
        private System.Windows.Forms.ComboBox SisiFreqDrobDown;
        private System.Windows.Forms.Label label_SiSi_Test_values;
        private System.Windows.Forms.CheckBox cbPermanent;
        private System.Windows.Forms.RadioButton radioResponse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.Timer timerPatientResponseError;
        private System.Windows.Forms.Button button_Masking_common_separated;
        private GlossyDisplay DisplaydB;
        private GlossyDisplay DisplayFreq;
        private GlossyDisplay DisplayMaskingdB;
        private GlossyDrobDown PresentationToneTypeDropDown;
        private GlossyDrobDown SignalOutputDrobDown;
        private GlossyDrobDown CurveTypeDrobDown;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private AudioConsole.Presentation.UserControls.Modules.SelectSymbolButton selectSymbolButton1;
        private System.Windows.Forms.Button button5;
        private CommunicationControl communicationControl1;
        private LRB_TOP lrB_TOP1;
        private LRB_TOP lrB_TOP2;
        private GlossyDrobDown cmbMaskSignalOutput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SliderControl toneSlider;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnLarm1;
        private System.Windows.Forms.Button btnLarm2;
        private System.Windows.Forms.Panel panelTrackbars;
        private System.Windows.Forms.Label lblMaxLvl;
        private System.Windows.Forms.TrackBar trackbarStart;
        private System.Windows.Forms.Label lblMaxLeveldB;
        private System.Windows.Forms.TrackBar trackbarMax;
        private System.Windows.Forms.Label lblStartLvl;
        private System.Windows.Forms.Label lblStartLvldB;
        private System.Windows.Forms.Button btnScreening;
        private System.Windows.Forms.Label lblToneLength;
        private System.Windows.Forms.Label lblToneLengthSec;
        private System.Windows.Forms.TrackBar trackBarToneLength;
        private attStepButton attStepButton1;
        private System.Windows.Forms.Timer clockTimer;
        private System.Windows.Forms.Label label_timeClock;
        public System.Windows.Forms.Button btnAutResponse;
        private System.Windows.Forms.PictureBox pictureBox_clock;
        private EarProtectionControl earProtectionControl;
        private System.Windows.Forms.Timer PulseTimer;
        private System.Windows.Forms.Button button8;
        private InterupterCheckbox InterrupterCh1_constantOn;
        private InterupterCheckbox InterrupterCh1_normal;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.PictureBox ReTest_Box_0;
        private System.Windows.Forms.PictureBox ReTest_Box_1;
        private System.Windows.Forms.PictureBox ReTest_Box_2;
        private AutoTestDisplay autoTestDisplay1;
        private System.Windows.Forms.PictureBox ReTest_Box_21;
        private System.Windows.Forms.PictureBox ReTest_Box_20;
        private System.Windows.Forms.PictureBox ReTest_Box_19;
        private System.Windows.Forms.PictureBox ReTest_Box_18;
        private System.Windows.Forms.PictureBox ReTest_Box_17;
        private System.Windows.Forms.PictureBox ReTest_Box_16;
        private System.Windows.Forms.PictureBox ReTest_Box_15;
        private System.Windows.Forms.PictureBox ReTest_Box_14;
        private System.Windows.Forms.PictureBox ReTest_Box_13;
        private System.Windows.Forms.PictureBox ReTest_Box_12;
        private System.Windows.Forms.PictureBox ReTest_Box_11;
        private System.Windows.Forms.PictureBox ReTest_Box_10;
        private System.Windows.Forms.PictureBox ReTest_Box_9;
        private System.Windows.Forms.PictureBox ReTest_Box_8;
        private System.Windows.Forms.PictureBox ReTest_Box_7;
        private System.Windows.Forms.PictureBox ReTest_Box_6;
        private System.Windows.Forms.PictureBox ReTest_Box_5;
        private System.Windows.Forms.PictureBox ReTest_Box_4;
        private System.Windows.Forms.PictureBox ReTest_Box_3;
        private System.Windows.Forms.Label SISI_label;

        public int InitialWidth
        {
            get { return _initialWidth; }
            set { _initialWidth = value; }
        }

        /// <summary>
        /// Exposes the child communication control read-only. Callers can use the control but
        /// cannot swap it out.
        /// </summary>
        public CommunicationControl CommunicationControl1
        {
            get { return communicationControl1; }
        }

        /// <summary>
        /// Starts at None for every new panel.
        /// </summary>
        public ATestSessionState AutoTest_SessionState = ATestSessionState.None;
        private bool AutoTest_Retest_feature = false;

        public bool ShowUSBOperationPanel
        {
            get { return _ShowUSBOperationPanel; }
            set { _ShowUSBOperationPanel = value; }
        }

        /// <summary>
        /// The setter only replaces the field. In WinForms this neither adds the new panel to
        /// Controls nor removes the old one from the form.
        /// </summary>
        public Panel FrameAutotest_Public
        {
            get { return FrameAutotest; }
            set { FrameAutotest = value; }
        }

        
        /// <summary>
        /// Switching to binaural disables the masking group and the ear button, then sends command
        /// (3,0,0,6,0). Switching back re-enables the ear button, sets the presentation-type
        /// dropdown from BlockPresentationType and sends (0,0,0,6,0) unless InitOneTimeFlag is set.
        /// Assigning the current value does nothing.
        /// </summary>
        public bool Binaural
        {
            get { return _binaural; }
            set
            {
                if(_binaural != value)
                {
                    // The new value is stored only inside this block. The flag therefore changes
                    // only when a command can also be sent, and stays as it was while no device is
                    // attached.
                    if (USBcont != null)
                    {
                        _binaural = value;
                        groupBoxMasking.Enabled =  (_binaural != true);
                        if (_binaural)
                        {
                            buttonLR.BackColor = SystemColors.Control;
                            buttonLR.Enabled = false;
                            USBcont.send_command(3, 0, 0, 6, 0);
                        }
                        else
                        {
                            // Only the return path touches the presentation-type dropdown. The
                            // binaural path leaves it in whatever state it had.
                            PresentationToneTypeDropDown.Enabled = !SetupManager.GetInstance.AdvancedSettings.BlockPresentationType;
                            this.buttonLR.Enabled = true;
                            // InitOneTimeFlag suppresses only this device command, not the control
                            // changes made just above it.
                            if (!InitOneTimeFlag)
                                USBcont.send_command(0, 0, 0, 6, 0);
                        }
                    }
                }
            }
        }

        public event EventHandler SetAudiogramCursorToLastFreq_dB_Ear;
        public event EventHandler UpdataAudiogramCursor;
        public event EventHandler RefreshControls;
        public event EventHandler EventQuadetorUSBConnected;
        public event EventHandler OnSetLastFreq;
        public event EventHandler EvtSettingsClosedd;

        public AudioConsole.BusinessLogic.Concepts.AudioSession Audiogram
        {
            get
            {
                return Audiogram0;
            }
        }

        /// <summary>
        /// LastTableIndex, LastfreqIndex and LastLeftRightIndex just store values. Unlike freqIndex
        /// and leftrightIndex, setting them triggers no display update.
        /// </summary>
        public int LastTableIndex
        {
            get { return _LastTableIndex; }
            set { _LastTableIndex = value; }
        }

        public int LastfreqIndex
        {
            get { return _LastfreqIndex; }
            set { _LastfreqIndex = value; }
        }

        public int LastLeftRightIndex
        {
            get { return _LastLeftRightIndex; }
            set { _LastLeftRightIndex = value; }
        }

        /// <summary>
        /// Stores the step. When the step is 5 and dBlevel is above -10, it rounds dBlevel up to
        /// the next multiple of 5 through the dBlevel setter, so the displays refresh as well.
        /// Example: dBlevel 12 gives tmp 17, which is decremented to 15. A level of 15 already
        /// divides by 5 and is left alone.
        /// </summary>
        public int AttStepSize
        {
            get { return _attStepSize; }
            set
            {
                _attStepSize = value;

                //Adjust old data
                if (dBlevel > -10 && _attStepSize==5)
                    if (dBlevel % _attStepSize > 0)
                    {
                        // Adding one step and then counting down lands on the next multiple above
                        // the old level. With a step of 5 this takes at most four decrements.
                        int tmp = dBlevel + _attStepSize;
                        while (tmp % _attStepSize > 0)
                            tmp--;
                        dBlevel = tmp;
                    }
            }
        }
       

        /// <summary>
        /// This setter keeps _dBlevelIndex, the dB display and the masking assistant in step with
        /// the static level. Code that writes _dBlevel directly skips all three.
        /// </summary>
        public int dBlevel
        {
            get { return _dBlevel; }
            set
            {
                _dBlevel = value;
                _dBlevelIndex = dB_to_Index(_dBlevel);
                Display_Set_dB(dBlevel);
                Display_Masking_assistant();
            }
        }
              
        public int leftrightIndex
        {
            get { return _leftrightIndex; }
            set
            {
                // SetLeftRight receives the index held before the new value is stored. Everything
                // after the next line reads the new value.
                SetLeftRight(_leftrightIndex);
                _leftrightIndex = value;

                // Button colour, icon and letter and the two LRB_TOP ear indexes change only when
                // the session routes outputs per ear. Index values other than 0 and 1 leave them
                // unchanged.
                if (Audiogram0.SignalOutputLeftRight)
                {
                    if (_leftrightIndex == 0)
                    {
                        buttonLR.BackColor = PTAControlPanel.LeftEarColor;
                        buttonLR.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Ear_Left, GeneralHelper.GetInstance.GetDPICorrectedSize(30, 30), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                        // The caption is the first character of language item 304, or of item 305
                        // for the right ear. An empty item would make Substring throw
                        // ArgumentOutOfRangeException.
                        buttonLR.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(304).Substring(0, 1);
                        // The two top controls always show opposite ears: the selected ear in
                        // lrB_TOP1 and the other ear in lrB_TOP2.
                        lrB_TOP1.EarIndex = 0;
                        lrB_TOP2.EarIndex = 1;
                    }

                    if (_leftrightIndex == 1)
                    {
                        buttonLR.BackColor = PTAControlPanel.RightEarColor;
                        buttonLR.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Curve_HL, GeneralHelper.GetInstance.GetDPICorrectedSize(30, 30), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                        buttonLR.Text = AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(305).Substring(0, 1);
                        lrB_TOP1.EarIndex = 1;
                        lrB_TOP2.EarIndex = 0;
                    }


                    // The auto-test display follows the ear only while an automatic test is
                    // running.
                    if (AutTestRun == true)
                    {
                        autoTestDisplay1.Ear_LR_index = _leftrightIndex;
                    }

                    lrB_TOP1.Refresh();
                    lrB_TOP2.Refresh();
                }

                // Falls back to the first item when nothing is selected, so the list must not be
                // empty or this indexing throws.
                ComboBoxExItem outputItem = (ComboBoxExItem)SignalOutputDrobDown.ComboBoxEx.Items[0];
                if (SignalOutputDrobDown.SelectedIndex != -1)
                    outputItem = (ComboBoxExItem)SignalOutputDrobDown.ComboBoxEx.Items[SignalOutputDrobDown.SelectedIndex];

                // The item's Tag, not its list position, picks the picture. Tags come in pairs per
                // output type. The pairs never overlap, so at most one of the four blocks below
                // can match, and symbolChanged acts only as a guard. Example: Tag 5 with ear 1
                // sets picture 4, and Tag 5 with ear 0 sets picture 3.
                int item = Convert.ToInt32(outputItem.Tag);
                bool symbolChanged = false;

                //check the choices for Audiometric earphone
                if ((item == 2 || item == 3) && !symbolChanged)
                {
                    if (_leftrightIndex == 0)
                        SignalOutputDrobDown.SetButtonPicture(0);
                    else
                        SignalOutputDrobDown.SetButtonPicture(1);
                    symbolChanged = true;
                }
                //check the choices for Bone vibrator

                if ((item == 5 || item == 6) && !symbolChanged)
                {
                    // Unlike the earphone block, this block and the ones after it test for ear 1.
                    // Ear 0 and any other index value therefore both pick the lower picture
                    // number.
                    if (_leftrightIndex == 1)
                        SignalOutputDrobDown.SetButtonPicture(4);
                    else
                        SignalOutputDrobDown.SetButtonPicture(3);

                    symbolChanged = true;
                }
                //check the choices for Sound field 
                if ((item == 8 || item == 9) && !symbolChanged)
                {
                    if (_leftrightIndex == 1)
                        SignalOutputDrobDown.SetButtonPicture(7);
                    else
                        SignalOutputDrobDown.SetButtonPicture(6);
                    symbolChanged = true;
                }
                //check the choices for Speech
                if ((item == 11 || item == 12) && !symbolChanged)
                {
                    if (_leftrightIndex == 1)
                        SignalOutputDrobDown.SetButtonPicture(10);
                    else
                        SignalOutputDrobDown.SetButtonPicture(9);
                    symbolChanged = true;
                }
               
            }
        }

        /// <summary>
        /// Stores the index and redraws the frequency display, then runs the same masking-assistant
        /// refresh as the dBlevel setter.
        /// </summary>
        public int freqIndex
        {
            get { return _freqIndex; }
            set
            {
                _freqIndex = value;
                Display_Set_freq(_freqIndex);
                
                Display_Masking_assistant();
            }
        }

        public bool ControlWithBone
        {
            get { return _controlWithBone; }
            set
            {
                _controlWithBone = value;                
            }
        }

        /// <summary>
        /// Keeps _MaskingdBlevelIndex in step through MaskdB_to_Index and refreshes the masking dB
        /// display. Unlike dBlevel, this setter does not call the masking assistant.
        /// </summary>
        public int MaskingdBlevel
        {
            get { return _MaskingdBlevel; }
            set
            {
                _MaskingdBlevel = value;
                _MaskingdBlevelIndex = MaskdB_to_Index(_MaskingdBlevel);
                Display_Masking_Set_dB(_MaskingdBlevel);
            }
        }

        /// <summary>
        /// Only the masking frequency display is updated. No conversion is needed because the value
        /// is already an index.
        /// </summary>
        public int MaskingFreqIndex
        {
            get { return _MaskFreqIndex; }
            set
            {
                _MaskFreqIndex = value;
                Display_Masking_Set_freq(_MaskFreqIndex);
            }
        }

        public Button ButtonTone
        {
            get { return buttonTone; }
        }


        public bool Tone
        {
            get { return _Tone; }
            set { _Tone = value; }
        }

        /// <summary>
        /// Read-only from outside the class. _Pulse is private, so only code inside PTAControlPanel
        /// can change it.
        /// </summary>
        public bool Pulse
        {
            get { return _Pulse; }            
        }

        public bool PatientResponse
        {
            get { return _Response; }
            set { _Response = value; }

        }

        /// <summary>
        /// Replaces the session without refreshing any control. The new object's
        /// SignalOutputLeftRight takes effect the next time leftrightIndex is set, and passing null
        /// makes that setter throw.
        /// </summary>
        public void SetAudiogram0(AudioConsole.BusinessLogic.Concepts.AudioSession obj)
        {
            Audiogram0 = obj;
        }

        //#####################
        //### MULTILANGUAGE ###
        //#####################
        //Language
        private string _TextFrequency;
        /// <summary>
        /// These language strings are held per instance. Of this group, only TextFrequency and
        /// TextHearingLevel have public accessors, so the others are filled from within the class.
        /// </summary>
        private string _TextHearingLevel;
        private string _TextLeft;
        private string _TextRight;
        private string _TextSteady;
        private string _TextPulse;
        private string _TextResponse;
        private string _TextAutomaticTest;
        private string _TextAutomaticNotCompleted;
        private string _TextAutomaticCompleted;
        private string _TextPauseAutoTest;
        private string _TextRunning;
        private string _TextContinueAutoTest;
        private string _TextPause;
        private string _TextStart;
        private string _TextStartAutoTest;
        private string _TextReady;
        private string _TextFinal;
        private string _TextPreTest;
        private string _TextEar;
        private string _TextSISItest;
        private string _TextSISItestComplete;
        private string _TextSep;
        private string _TextComm;
        private string _TextTreshold;

        public string TextFrequency
        {
            get { return _TextFrequency; }
            set { _TextFrequency = value; }
        }

        public string TextHearingLevel
        {
            get { return _TextHearingLevel; }
            set { _TextHearingLevel = value; }
        }

        public string QuadetorDeviceType
        {
            get
            {
                string deviceType = "";
                // Reads USBcont without a null check, so this must only be called after
                // StartUsbCon. The same applies to Quadetor_Serielnumber and Quadetor_HWPrinttype.
                deviceType = USBcont.UsbDeviceType;
                return deviceType;
            }
        }

        public string Quadetor_Serielnumber
        {
            get
            {
                string serialNumber = "";
                serialNumber = USBcont.Serielnumber;
                return serialNumber;
            }
        }

        /// <summary>
        /// Returns an empty string when no device is attached or its stored value is not exactly
        /// eight characters long. Otherwise it reads the first four characters as the year and the
        /// next two pairs as the month and the day.
        /// </summary>
        public string Quadetor_CalibrationDate
        {
            get
            {
                string calibrationDate = "";
                if (USBcont != null && USBcont.CalibrationDate.Length == 8)
                {
                    // Converting each slice to an int and back drops any leading zero, so the next
                    // lines pad month and day back to two digits. For example, a month slice "03"
                    // becomes 3 and is written back as "03".
                    int year = GeneralHelper.GetInstance.ConvertFromStringToInt(USBcont.CalibrationDate.Substring(0, 4));
                    int month = GeneralHelper.GetInstance.ConvertFromStringToInt(USBcont.CalibrationDate.Substring(4, 2));
                    int day = GeneralHelper.GetInstance.ConvertFromStringToInt(USBcont.CalibrationDate.Substring(6, 2));
                    string monthText = month.ToString().Length < 2 ? "0" + month : month.ToString();
                    string dayText = day.ToString().Length < 2 ? "0" + day : day.ToString();
                    // The result has the form year-MM-DD. The year is not padded, so a year below
                    // 1000 comes out with fewer than four digits.
                    calibrationDate = year + "-" + monthText + "-" + dayText;
                }
                return calibrationDate;
            }
        }

        public string Quadetor_HWPrinttype
        {
            get { return USBcont.HWPrinttype.ToString(); }
        }

        public bool InitializedForThisSession
        {
            get { return _initializedForThisSession; }
            set { _initializedForThisSession = value; }
        }

        private int rememberOutputState = 0;

        /// <summary>
        /// The field initializers above, including the message forms, tooltip and symbol selector,
        /// run before InitializeComponent builds the child controls. No USB work happens here, so
        /// StartUsbCon is a separate, later step.
        /// </summary>
        public PTAControlPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Takes whichever device USBManager currently reports as connected and subscribes nine
        /// handlers to it. Every call adds another subscription, so calling it twice without
        /// StopUsbCon makes each handler run twice per device event. If ConnectedDevice is null,
        /// the first subscription throws a NullReferenceException.
        /// </summary>
        public void StartUsbCon()
        {
            USBcont = AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice;
            USBcont.OnToneOn += new System.EventHandler(this.USBcont_OnToneOn);
            USBcont.OnPatientResponseOn += new System.EventHandler(this.USBcont_OnPatientResponseOn);
            USBcont.OnPatientResponseOff += new System.EventHandler(this.USBcont_OnPatientResponseOff);
            USBcont.OnMaskingOn += new System.EventHandler(this.USBcont_OnMaskingOn);
            USBcont.OnPulseOn += new System.EventHandler(this.USBcont_OnPulseOn);
            USBcont.OnPulseOff += new System.EventHandler(this.USBcont_OnPulseOff);
            USBcont.OnQuadetorDeviceRemoved += new System.EventHandler(this.USBcont_OnQuadetorDeviceRemoved);
            USBcont.OnMaskingOff += new System.EventHandler(this.USBcont_OnMaskingOff);
            USBcont.OnToneOff += new System.EventHandler(this.USBcont_OnToneOff);
        }

        /// <summary>
        /// Removal works with a fresh delegate because two delegates compare equal when they wrap
        /// the same method on the same object. USBcont stays set, so the Binaural setter and the
        /// device-info getters still reach the device after this call; only event delivery stops.
        /// </summary>
        public void StopUsbCon()
        {
            if (USBcont != null)
            {
                USBcont.OnToneOn -= new System.EventHandler(this.USBcont_OnToneOn);
                USBcont.OnPatientResponseOn -= new System.EventHandler(this.USBcont_OnPatientResponseOn);
                USBcont.OnPatientResponseOff -= new System.EventHandler(this.USBcont_OnPatientResponseOff);
                USBcont.OnMaskingOn -= new System.EventHandler(this.USBcont_OnMaskingOn);
                USBcont.OnPulseOn -= new System.EventHandler(this.USBcont_OnPulseOn);
                USBcont.OnPulseOff -= new System.EventHandler(this.USBcont_OnPulseOff);
                USBcont.OnQuadetorDeviceRemoved -= new System.EventHandler(this.USBcont_OnQuadetorDeviceRemoved);
                USBcont.OnMaskingOff -= new System.EventHandler(this.USBcont_OnMaskingOff);
                USBcont.OnToneOff -= new System.EventHandler(this.USBcont_OnToneOff);
            }
        }

        /// <summary>
        /// Shows the debug group box and starts timerDebug. Nothing in this method hides or stops
        /// them again.
        /// </summary>
        public void StartDebugMode()
        {            
            groupBoxDebug.Visible = true;
            timerDebug.Enabled = true;
        }
    }
}
