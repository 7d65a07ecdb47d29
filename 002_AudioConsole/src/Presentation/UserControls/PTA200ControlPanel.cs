/*
 * Links an audiometer's USB device model to this on-screen control panel and to the audiogram
 * display. G0 holds the channel and cursor state, G1 takes action and dialog commands, and G100
 * reports the hardware keyboard buttons. StartUsbCon must run after a device connects, because it
 * sets _acon, which the handlers and UpdateCursor read without a null check. It subscribes to G0
 * change events and, through StartAudiometricKeyboard, to the G100 button events; StopUsbCon stops
 * the timers and detaches most of those handlers again. Several hardware button handlers call the
 * same methods as the on-screen buttons, so both inputs share one path. Values are written to a
 * group and then sent with that group's Execute, and ActionState carries a two-step print sequence
 * across successive G1 Succeed events.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic;
using Quadetor.Common;
using AudioConsole.Presentation;
using AudioConsole.Presentation.Forms;
using Quadetor.Presentation;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTA200ControlPanel : System.Windows.Forms.UserControl, IMultiLanguage
    {
        private bool WaitForResponseToChangeNotHeardSymbol;
        /// <summary>
        /// Copy of the tone generator's frequency index, refreshed on every UpdateCursor call.
        /// </summary>
        private int LastFreqIndex;
        private int LockMaskingdB;
        private bool _screening;
        private bool _larm1;
        private bool _larm2;
        /// <summary>
        /// Guards StartAudiometricKeyboard and StopAudiometricKeyboard, so the G100 button handlers
        /// are attached at most once and detached only while attached.
        /// </summary>
        private bool AudiometricKeyboardEnabled;
        private bool LockMaskingToCursor;
        public bool KeySetToneOnIsDown;
        private int StimulusState;
        /// <summary>
        /// While set, UpdateCursor hides the channel 2 cursor even when narrow-band masking on
        /// channel 2 is available.
        /// </summary>
        public bool AutTestRun;
        public bool KeyDown_Interrupter_2_OneShot;

        private AutotestGUI autotestGUI1;
        private GlossyDisplay DisplayHL_CH1;
        private System.Windows.Forms.Button buttondBlevelDown;
        private System.Windows.Forms.Button buttondBlevelUp;
        private LRB_TOP Topbar_CH1;
        private System.Windows.Forms.GroupBox CH1_groupBox;
        private LRB_TOP Topbar_CH2;
        private System.Windows.Forms.Button buttonTone;
        private System.Windows.Forms.Button buttonLR;
        private System.Windows.Forms.GroupBox CH2_groupBox;
        private System.Windows.Forms.GroupBox Freq_groupBox;
        private GlossyDisplay DisplayHL_CH2;
        private System.Windows.Forms.Button button5;
        private GlossyDrobDown SignalInputDropDown_CH1;
        private GlossyDrobDown SignalInputDropDown_CH2;
        private InterupterCheckbox InterrupterCh1_constantOn;
        private System.Windows.Forms.Button button_Intr2;
        private System.Windows.Forms.Button buttondBlevelDown_CH2;
        private System.Windows.Forms.Button buttondBlevelUp_CH2;
        private InterupterCheckbox InterrupterCh1_normal;
        private InterupterCheckbox InterrupterCh1_pulse;
        private InterupterCheckbox InterrupterCh2_normal;
        private InterupterCheckbox InterrupterCH2_1and2;
        private InterupterCheckbox InterrupterCh2_Toggle;
        private GlossyDrobDown SignalOutputDropDown_CH1;
        private GlossyDrobDown SignalOutputDropDown_CH2;
        private System.Windows.Forms.Button buttonAutoTest;
        private System.Windows.Forms.Button button_AIR_BONE;
        private System.Windows.Forms.Button button_AudioSetup;
        private System.Windows.Forms.Timer FixedToneLengthTimer;
        private System.Windows.Forms.Timer PulseTimer;
        private System.Windows.Forms.Button button1;
        private GlossyDisplay DisplayFrequency;
        private System.Windows.Forms.Button buttonFreqDown;
        private System.Windows.Forms.Button buttonFreqUp;
        private LRB_TOP lrB_TOP_Freq;
        private LRB_TOP lrB_TOP1;
        private System.Windows.Forms.GroupBox groupBox_setup;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonStore;
        private GlossyDrobDown CurveTypeDropDown;
        private AutoTest_dropdown autoTest_dropdown1;
        private System.Windows.Forms.Button btnTransmit;
        private System.Windows.Forms.Button button_ClearCompleteAudiogram;
        private System.Windows.Forms.Panel panel_mode;
        private System.Windows.Forms.Label label_mode;
        private System.Windows.Forms.PictureBox pictureBox_mode;
        private System.Windows.Forms.Button btnScreening;
        private System.Windows.Forms.Button btnLarm2;
        private System.Windows.Forms.Button btnLarm1;
        private attStepButton InterrupterCh1_attStep;
        private EarProtectionControl earProtectionControl;
        private InterupterCheckbox InterrupterCh1_MouseCursorControl;
        private System.Windows.Forms.Button button_LockMasking;

        /// <summary>
        /// Replaces the session held in _AudioSes; the field starts as a new empty AudioSession.
        /// </summary>
        public void SetAudiogram0(AudioSession obj)
        {
            _AudioSes = obj;
        }
      
        /// <summary>
        /// Device model group root; it stays null until StartUsbCon assigns it.
        /// </summary>
        public Quadetor.Common.USB200_class.M0_class Acon
        {
            get
            {
                return _acon;
            }
        }
        /// <summary>
        /// Attenuator step in dB; the setter below only snaps the CH1 cursor when this is 5.
        /// </summary>
        int _attStepSize = 5; //default value
        /// <summary>
        /// Setting a step of 5 snaps a positive CH1 cursor level that is not a multiple of 5 up to
        /// the next multiple, then sends G0. For example, 37 dB becomes 42 and is then decremented
        /// to 41 and 40, so 40 is sent. For negative levels, C# % returns a remainder of zero or
        /// below, so -7 dB is left as it is. With _acon still null, only the step is stored.
        /// </summary>
        public int AttStepSize
        {
            get { return _attStepSize; }
            set
            {
                _attStepSize=value;
                if (_acon != null)
                {
                    if (_acon.G0.CH1.Cursor_dB.dB > -10 && _attStepSize == 5 && (_acon.G0.CH1.Cursor_dB.dB % _attStepSize) > 0)
                    {
                        int tempInt = (int)_acon.G0.CH1.Cursor_dB.dB + _attStepSize;
                        while ((tempInt % _attStepSize) > 0) tempInt--;
                        _acon.G0.CH1.Cursor_dB.dB = (short)tempInt;
                        _acon.G0.Execute();
                    }
                }
            }
        }
        /// <summary>
        /// When true, AutoTest_Select_button_OnValOn forces auto-test mode 3 instead of cycling.
        /// </summary>
        bool _badSettings = false;
        /// <summary>
        /// Connected device wrapper taken in StartUsbCon; StopUsbCon only touches the device when
        /// this has been set.
        /// </summary>
        USBForm USBcont = null;
        private USB200_class.M0_class _acon = null;
        InstrumentManager Instrument = InstrumentManager.GetInstance;
        UserSettingsManager Settings = UserSettingsManager.GetInstance;
        ToolTip toolTip = new ToolTip();
        public System.Windows.Forms.Button ButtonTone
        {
            get { return buttonTone; }
        }
        /// <summary>
        /// These three start as fresh stand-alone objects; StartUsbCon replaces them with the
        /// device's own cursor objects, so afterwards they share state with _acon.G0.
        /// </summary>
        Quadetor.Common.USB200_class.Frequency_class CursorFreq = new Quadetor.Common.USB200_class.Frequency_class();
        Quadetor.Common.USB200_class.Attenuator_class CursordB = new Quadetor.Common.USB200_class.Attenuator_class();
        Quadetor.Common.USB200_class.Byte_class CursorEar = new Quadetor.Common.USB200_class.Byte_class();
        private AudioSession _AudioSes = new AudioSession();
        SetupManager Setup = SetupManager.GetInstance;
        /// <summary>
        /// Step marker for the internal-printer sequence: Print_Audio_button_OnValOn sets
        /// "Print_Audio", and Succeed_OnValOn advances it to "PrintingAudio Done".
        /// </summary>
        string ActionState = "";
        private System.ComponentModel.IContainer components = null;

       
        /// <summary>
        /// No separate field backs this; the checkbox itself holds the state. Its CheckedChanged
        /// handler is attached only by StartUsbCon.
        /// </summary>
        public bool MouseCursorControl
        {
            get
            {
                return InterrupterCh1_MouseCursorControl.Checked;
            }
            set
            {
                InterrupterCh1_MouseCursorControl.Checked = value;
            }
        }
        public bool TonePermanentOn
        {
            get
            {
                return InterrupterCh1_constantOn.Checked;
            }
            set
            {
                InterrupterCh1_constantOn.Checked = value;
            }
        }

        public PTA200ControlPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the control loads, normally before any device is connected, so setting
        /// AttStepSize here only stores 5 because _acon is still null.
        /// </summary>
        private void PTA200ControlPanel_Load(object sender, EventArgs e)
        {
            AttStepSize = 5;
            InterrupterCh1_attStep.StepValueChanged += new EventHandler(InterrupterCh1_attStep_StepValueChanged);
            SignalInputDropDown_CH1.ComboBoxEx.DropDown += new EventHandler(SignalInputDropDown_DropDown);
            SignalInputDropDown_CH2.ComboBoxEx.DropDown += new EventHandler(SignalInputDropDown_DropDown);
            CurveTypeDropDown.ComboBoxEx.DropDown += new EventHandler(CurveTypeDropDown_DropDown);
            RescaleDPISensitiveControls();

            // Alarm buttons and the screening button are shown only when their own setting is on
            // and the other is off, so turning both settings on hides all three.
            btnLarm1.Visible = Settings.AudiogramLayout.ShowLarmButtons && !Settings.AudiogramLayout.ShowScreeningButton;
            btnLarm2.Visible = Settings.AudiogramLayout.ShowLarmButtons && !Settings.AudiogramLayout.ShowScreeningButton;
            btnScreening.Visible = Settings.AudiogramLayout.ShowScreeningButton && !Settings.AudiogramLayout.ShowLarmButtons;
            if (Settings.AudiogramLayout.ShowScreeningButton)
            {
                // The screening button is moved into panel1 and fills it, taking the place the
                // alarm buttons would use.
                btnScreening.Parent = panel1;
                btnScreening.Dock = DockStyle.Fill;
            }

            // The transmit button takes the store button's height when store is shown; otherwise
            // it copies the CH1 output dropdown's size.
            buttonStore.Visible = Settings.ManualTest.InsertSymbolsManually;
            if (buttonStore.Visible)
                btnTransmit.Size = new Size(buttonAutoTest.Size.Width, buttonStore.Size.Height);
            else
                btnTransmit.Size = new Size(SignalOutputDropDown_CH1.Size.Width, SignalOutputDropDown_CH1.Size.Height);

            lrB_TOP1.EarIndex = 2;

            // In this special edition, the auto-test selector is locked and the two keypress
            // routines run once at load.
            if (SetupManager.GetInstance.SpecialEdition == SpecialEditionEnum.BAD)
            {
                autoTest_dropdown1.Enabled = false;
                Keypress_Change_Steady_Pulse_Warble();
                KeyUp_Interupter_1();
            }

            // When standalone measurements can be imported, the store button is narrowed to 53 so
            // it shares its row with the visible transmit button. Otherwise it spans 107 from x =
            // 5. All of these values pass through the DPI correction.
            if (InstrumentManager.GetInstance.Feature.ImportStandaloneMeasurements)
            {
                if (InstrumentManager.GetInstance.Feature.TympControlpanel)
                    btnTransmit.BackgroundImage = AudioConsole.Properties.Resources.transmitTSM500;
                else
                    btnTransmit.BackgroundImage = AudioConsole.Properties.Resources.transmitSM950;
                btnTransmit.Visible = true;
                buttonStore.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(53);
                buttonStore.Location = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(59), GeneralHelper.GetInstance.GetDPICorrectedVal(23));
            }
            else
            {
                btnTransmit.Visible = false;
                buttonStore.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(107);
                buttonStore.Location = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(5), GeneralHelper.GetInstance.GetDPICorrectedVal(23));
            }
        }

        /// <summary>
        /// Both signal input dropdowns share this handler and get 110 of extra width per item.
        /// </summary>
        private void SignalInputDropDown_DropDown(object sender, EventArgs e)
        {
            AdjustDropDownWidth((ComboBox)sender, 110);
        }

        private void CurveTypeDropDown_DropDown(object sender, EventArgs e)
        {
            AdjustDropDownWidth((ComboBox)sender, 70);
        }

        /// <summary>
        /// Widens the open list so its longest item fits, and never narrows it, because it starts
        /// from the current DropDownWidth. Each item's text is measured in the control's font, and
        /// then the scrollbar width (only when there are more items than MaxDropDownItems) and the
        /// DPI-corrected extra are added. For example, 80 px of text, a 17 px scrollbar and 70 of
        /// extra at 100% scaling give 167. The foreach casts every item to ComboBoxExItem, so any
        /// other item type throws InvalidCastException.
        /// </summary>
        private void AdjustDropDownWidth(ComboBox comboBox, int extraWidth)
        {
            int width = comboBox.DropDownWidth;
            Graphics graphics = comboBox.CreateGraphics();
            Font font = comboBox.Font;
            int scrollBarWidth = comboBox.Items.Count > comboBox.MaxDropDownItems ? SystemInformation.VerticalScrollBarWidth : 0;
            foreach (ComboBoxExItem item in comboBox.Items)
            {
                int itemWidth = (int)graphics.MeasureString(item.Text, font).Width + scrollBarWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(extraWidth);
                if (width < itemWidth)
                    width = itemWidth;
            }
            comboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Refreshes only the active ear's cursor when the dual audiogram layout is on.
        /// </summary>
        private void UpdateCursor()
        {
            UpdateCursor(false);
        }

        /// <summary>
        /// Copies the response, interrupter and cursor values from G0 and G100 into the display's
        /// fields, then redraws. In the dual layout, unless BothCursors is true, only the side
        /// matching Cursor_Ear is refreshed: ear 0 passes true for the first side, and any other
        /// ear passes true for the second.
        /// </summary>
        public void UpdateCursor(bool BothCursors)
        {
            AudioGraphicsEngine display = MainForm.GetInstance.RightControl.AudiogramDisplayControl;
            display.PatientResponseIndicator = _acon.G100.Response_button.Value;
            display.ToneIndicator = _acon.G0.CH1.Intr.Value;
            display.IntrIndicator_CH2 = _acon.G0.CH2.Intr.Value;
            display.Cursorposition.dBlevel = _acon.G0.CH1.Cursor_dB.dB;
            display.Cursorposition.dBlevel_CH2 = _acon.G0.CH2.Cursor_dB.dB;
            if (Instrument.Feature.Masking_NB_CH2)
                display.Cursorposition.Show_CH2 = !AutTestRun;
            else
                display.Cursorposition.Show_CH2 = false;
            // freqIndex follows the cursor frequency, while LastfreqIndex follows the frequency
            // the tone generator is actually set to; the two can differ.
            display.Cursorposition.freqIndex = _acon.G0.Cursor_Frequency.Index;
            display.Cursorposition.LastfreqIndex = _acon.G0.ToneGenerator.Frequency.Index;
            LastFreqIndex = display.Cursorposition.LastfreqIndex;
            display.Cursorposition.leftrightIndex = _acon.G0.Cursor_Ear.Value;
            display.Reset_CursorXUpdated();
            if (Settings.AudiogramLayout.Dual_Audiogram && !BothCursors)
            {
                if (_acon.G0.Cursor_Ear.Value == 0)
                    display.RefreshCursor(true, false);
                else
                    display.RefreshCursor(false, true);
            }
            else
            {
                display.RefreshCursor(true, true);
            }
        }

        /// <summary>
        /// Takes the connected device, points the cursor fields at its objects and subscribes to
        /// its G0 and G1 events. ConnectedDevice must be non-null here. Call it once per connection
        /// and pair it with StopUsbCon, because each += adds another subscription.
        /// </summary>
        public void StartUsbCon()
        {
            USBcont = USBManager.GetInstance.ConnectedDevice;
            _acon = USBcont.USB200.M0;
            CursorFreq = _acon.G0.Cursor_Frequency;
            CursordB = _acon.G0.CH1.Cursor_dB;
            CursorEar = _acon.G0.Cursor_Ear;
            _acon.G0.Cursor_Frequency.OnChange += new EventHandler(Cursor_Frequency_OnChange);
            _acon.G0.Cursor_Ear.OnChanged += new EventHandler(Cursor_Ear_OnChanged);
            _acon.G0.CH1.Cursor_dB.OnAttChange += new EventHandler(Cursor_dB_OnAttChange);
            _acon.G0.CH2.Cursor_dB.OnAttChange += new EventHandler(Cursor_dB_CH2_OnAttChange);
            _acon.G0.CH1.Output_selector.OnChanged += new EventHandler(Output_selector_CH1_OnChanged);
            _acon.G0.CH2.Output_selector.OnChanged += new EventHandler(Output_selector_CH2_OnChanged);
            _acon.G0.CH1.Input_selector_1.OnChanged += new EventHandler(Input_selector_1_CH1_OnChanged);
            _acon.G0.CH2.Input_selector_1.OnChanged += new EventHandler(Input_selector_1_CH2_OnChanged);
            _acon.G0.CH1.Pulse.OnValChange += new EventHandler(Pulse_CH1_OnValChange);
            _acon.G0.CH1.Const.OnValChange += new EventHandler(Const_CH1_OnValChange);
            _acon.G0.CH2.Toggle.OnValChange += new EventHandler(Toggle_CH2_OnValChange);
            _acon.G0.CH1.Intr.OnValOn += new EventHandler(Intr_1_OnValOn);
            _acon.G0.CH1.Intr.OnValrOff += new EventHandler(Intr_1_OnValrOff);
            _acon.G0.CH2.Intr.OnValOn += new EventHandler(Intr_2_OnValOn);
            _acon.G0.CH2.Intr.OnValrOff += new EventHandler(Intr_2_OnValOff);
            _acon.G0.AutTestMode.OnChanged += new EventHandler(AutTestMode_OnChanged);
            _acon.G1.Succeed.OnValOn += new EventHandler(Succeed_OnValOn);
            // The hardware keyboard and the two checkbox handlers are attached last, so checkbox
            // changes made before a device connects run no handler.
            StartAudiometricKeyboard();
            InterrupterCh1_MouseCursorControl.CheckedChanged += new EventHandler(InterrupterCh1_MouseCursorControl_CheckedChanged);
            InterrupterCh1_constantOn.CheckedChanged += new EventHandler(InterrupterCh1_constantOn_CheckedChanged);
        }

        /// <summary>
        /// Stops both timers and the auto-test timer even without a device. It then re-reads the
        /// connected device and turns the CH1 interrupter off, sending it before the handlers are
        /// removed so no tone is left playing. Removing with a new EventHandler works because
        /// delegates compare equal by target and method.
        /// </summary>
        public void StopUsbCon()
        {
            FixedToneLengthTimer.Enabled = false;
            PulseTimer.Enabled = false;
            if (autotestGUI1 != null)
                autotestGUI1.auto_KillTimer(this, EventArgs.Empty);
            if (USBcont != null)
            {
                USBcont = USBManager.GetInstance.ConnectedDevice;
                _acon = USBcont.USB200.M0;
                _acon.G0.CH1.Intr.Value = false;
                _acon.G0.Execute();
                _acon.G0.Cursor_Frequency.OnChange -= new EventHandler(Cursor_Frequency_OnChange);
                _acon.G0.Cursor_Ear.OnChanged -= new EventHandler(Cursor_Ear_OnChanged);
                _acon.G0.CH1.Cursor_dB.OnAttChange -= new EventHandler(Cursor_dB_OnAttChange);
                _acon.G0.CH2.Cursor_dB.OnAttChange -= new EventHandler(Cursor_dB_CH2_OnAttChange);
                _acon.G0.CH1.Output_selector.OnChanged -= new EventHandler(Output_selector_CH1_OnChanged);
                _acon.G0.CH1.Input_selector_1.OnChanged -= new EventHandler(Input_selector_1_CH1_OnChanged);
                _acon.G0.CH2.Input_selector_1.OnChanged -= new EventHandler(Input_selector_1_CH2_OnChanged);
                _acon.G0.CH1.Pulse.OnValChange -= new EventHandler(Pulse_CH1_OnValChange);
                _acon.G0.CH1.Const.OnValChange -= new EventHandler(Const_CH1_OnValChange);
                _acon.G0.CH1.Intr.OnValOn -= new EventHandler(Intr_1_OnValOn);
                _acon.G0.CH1.Intr.OnValrOff -= new EventHandler(Intr_1_OnValrOff);
                _acon.G0.CH2.Output_selector.OnChanged -= new EventHandler(Output_selector_CH2_OnChanged);
                _acon.G0.CH2.Toggle.OnValChange -= new EventHandler(Toggle_CH2_OnValChange);
                _acon.G0.CH2.Intr.OnValOn -= new EventHandler(Intr_2_OnValOn);
                _acon.G0.CH2.Intr.OnValrOff -= new EventHandler(Intr_2_OnValOff);
                _acon.G0.AutTestMode.OnChanged -= new EventHandler(AutTestMode_OnChanged);
                _acon.G100.AutoTest_Select_button.OnValOn -= new EventHandler(AutoTest_Select_button_OnValOn);
                _acon.G1.Succeed.OnValOn -= new EventHandler(Succeed_OnValOn);
                StopAudiometricKeyboard();
                InterrupterCh1_MouseCursorControl.CheckedChanged -= new EventHandler(InterrupterCh1_MouseCursorControl_CheckedChanged);
                InterrupterCh1_constantOn.CheckedChanged -= new EventHandler(InterrupterCh1_constantOn_CheckedChanged);
            }
        }

        /// <summary>
        /// Attaches one handler per G100 button event, and the flag makes repeated calls harmless.
        /// The masking on/off key shares the interrupter 2 handlers, so it acts exactly like
        /// interrupter 2. The auto-test start key goes straight to the on-screen button's click
        /// handler.
        /// </summary>
        public void StartAudiometricKeyboard()
        {
            if (!AudiometricKeyboardEnabled)
            {
                AudiometricKeyboardEnabled = true;
                Console.WriteLine("Start Audiometric keyboard");
                _acon.G100.Att1_down_button.OnValOn += new EventHandler(Att1_down_button_OnValOn);
                _acon.G100.Att1_up_button.OnValOn += new EventHandler(Att1_up_button_OnValOn);
                _acon.G100.Interupter1_button.OnValOn += new EventHandler(Interupter1_button_OnValOn);
                _acon.G100.Interupter1_button.OnValrOff += new EventHandler(Interupter1_button_OnValrOff);
                _acon.G100.LeftRight_button.OnValOn += new EventHandler(LeftRight_button_OnValOn);
                _acon.G100.Freq_Down_button.OnValOn += new EventHandler(Freq_Down_button_OnValOn);
                _acon.G100.Freq_up_button.OnValOn += new EventHandler(Freq_up_button_OnValOn);
                _acon.G100.Air_Bone_button.OnValOn += new EventHandler(Air_Bone_button_OnValOn);
                _acon.G100.Response_button.OnValOn += new EventHandler(PatientResponse_OnValOn);
                _acon.G100.Response_button.OnValrOff += new EventHandler(PatientResponse_OnValrOff);
                _acon.G100.Air_LR_button.OnValOn += new EventHandler(Air_LR_button_OnValOn);
                _acon.G100.Bone_LR_button.OnValOn += new EventHandler(Bone_LR_button_OnValOn);
                _acon.G100.Interupter2_button.OnValOn += new EventHandler(Interupter2_button_OnValOn);
                _acon.G100.Interupter2_button.OnValrOff += new EventHandler(Interupter2_button_OnValrOff);
                _acon.G100.Masking_OnOff_button.OnValOn += new EventHandler(Interupter2_button_OnValOn);
                _acon.G100.Masking_OnOff_button.OnValrOff += new EventHandler(Interupter2_button_OnValrOff);
                _acon.G100.Masking_Down_button.OnValOn += new EventHandler(Masking_Down_button_OnValOn);
                _acon.G100.Masking_Up_button.OnValOn += new EventHandler(Masking_Up_button_OnValOn);
                _acon.G100.AutoTest_Start_button.OnValOn += new EventHandler(buttonAutoTest_Click);
                _acon.G100.AutoTest_Select_button.OnValOn += new EventHandler(AutoTest_Select_button_OnValOn);
                _acon.G100.Not_Heard_button.OnValOn += new EventHandler(Not_Heard_button_OnValOn);
                _acon.G100.Clear_button.OnValOn += new EventHandler(Clear_button_OnValOn);
                _acon.G100.Print_button.OnValOn += new EventHandler(Print_button_OnValOn);
                _acon.G100.Shift_button.OnValOn += new EventHandler(Shift_button_OnValOn);
                _acon.G100.Shift_button.OnValrOff += new EventHandler(Shift_button_OnValrOff);
                _acon.G100.Stimulus_button.OnValOn += new EventHandler(Stimulus_button_OnValOn);
                _acon.G100.Print_Audio_button.OnValOn += new EventHandler(Print_Audio_button_OnValOn);
                _acon.G100.Curvetype_button.OnValOn += new EventHandler(Curvetype_button_OnValOn);
                _acon.G100.Print_Combi_button.OnValOn += new EventHandler(Print_Combi_button_OnValOn);
                _acon.G100.Clear_Complete_Aud_button.OnValOn += new EventHandler(Clear_Complete_Aud_button_OnValOn);
                _acon.G100.EnterAutoTest.OnValOn += new EventHandler(EnterAutoTest_OnValOn);
                _acon.G100.Setup_button.OnValOn += new EventHandler(Setup_button_OnValOn);
                _acon.G100.Exit_Save_AudioSession_button.OnValOn += new EventHandler(Exit_Save_AudioSession_button_OnValOn);
            }
        }

        /// <summary>
        /// Device events may arrive off the UI thread, so the call is marshalled with Invoke; an
        /// exception thrown by Invoke is caught and dropped. On the UI thread it stops the running
        /// test and resizes the main form.
        /// </summary>
        private void Exit_Save_AudioSession_button_OnValOn(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new EventHandler(Exit_Save_AudioSession_button_OnValOn), new object[] { this, EventArgs.Empty });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                MainForm.GetInstance.LeftControl.StopTest();
                MainForm.GetInstance.UpdateSize();
            }
        }

        /// <summary>
        /// Opens the same audio setup as the on-screen setup button.
        /// </summary>
        private void Setup_button_OnValOn(object sender, EventArgs e)
        {
            button_AudioSetup_Click(this, EventArgs.Empty);
        }

        private void Clear_Complete_Aud_button_OnValOn(object sender, EventArgs e)
        {
            button_ClearCompleteAudiogram_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs a combined print on the device: action 7 shows a dialog with an icon and text, and
        /// after a 200 ms pause action 11 is sent. It then polls G1 Succeed while pumping UI
        /// messages, for up to 30,000 ms on the device watchdog. Action 8 finally clears the
        /// dialog, whether or not the device reported success.
        /// </summary>
        private void Print_Combi_button_OnValOn(object sender, EventArgs e)
        {
            _acon.G1.Action.Value = 7;
            _acon.G1.IconBitmapName.Value = "prntmult";
            _acon.G1.DialogText.Value = "Printing Audiogram and Tymapnogram...";
            _acon.G1.Execute();
            GeneralHelper.GetInstance.Sleep(200);
            _acon.G1.Action.Value = 11;
            _acon.G1.Execute();
            USBManager.GetInstance.ConnectedDevice.USB200.Start_Watchdog();
            while (!_acon.G1.Succeed.Value && USBManager.GetInstance.ConnectedDevice.USB200.Watchdog.ElapsedMilliseconds < 30000)
            {
                Application.DoEvents();
            }
            _acon.G1.Action.Value = 8;
            _acon.G1.IconBitmapName.Value = "";
            _acon.G1.DialogText.Value = "";
            _acon.G1.Execute();
        }

        /// <summary>
        /// Shift press sends action 5 and release sends action 6, so the device sees the key held
        /// for exactly as long as it is down.
        /// </summary>
        private void Shift_button_OnValrOff(object sender, EventArgs e)
        {
            _acon.G1.Action.Value = 6;
            _acon.G1.Execute();
        }

        /// <summary>
        /// Steps the curve type through indexes 0, 1, 2 and back to 0; an index of -1 (nothing
        /// selected) also goes to 0.
        /// </summary>
        private void Curvetype_button_OnValOn(object sender, EventArgs e)
        {
            if (CurveTypeDropDown.SelectedIndex < 2)
                CurveTypeDropDown.SelectedIndex = CurveTypeDropDown.SelectedIndex + 1;
            else
                CurveTypeDropDown.SelectedIndex = 0;
        }

        /// <summary>
        /// Second half of the audio print. The first Succeed after "Print_Audio" sends action 2,
        /// hides the channel and setup groups and shows the printer panel at the top-left. The next
        /// Succeed restores the groups and hides the panel. Any other state leaves the screen
        /// unchanged.
        /// </summary>
        private void Succeed_OnValOn(object sender, EventArgs e)
        {
            switch (ActionState)
            {
                case "Print_Audio":
                    _acon.G1.Action.Value = 2;
                    _acon.G1.Execute();
                    ActionState = "PrintingAudio Done";
                    CH1_groupBox.Visible = false;
                    CH2_groupBox.Visible = false;
                    groupBox_setup.Visible = false;
                    pictureBox_mode.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.printer, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.printer.Size), true, InterpolationMode.HighQualityBicubic);
                    label_mode.Text = "Printing out on internal printer, please wait";
                    panel_mode.Top = 0;
                    panel_mode.Left = 0;
                    panel_mode.Visible = true;
                    break;
                case "PrintingAudio Done":
                    CH1_groupBox.Visible = true;
                    CH2_groupBox.Visible = true;
                    groupBox_setup.Visible = true;
                    panel_mode.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// ActionState is set before Execute, so the Succeed reply from the device finds the print
        /// step already recorded.
        /// </summary>
        private void Print_Audio_button_OnValOn(object sender, EventArgs e)
        {
            ActionState = "Print_Audio";
            _acon.G1.Action.Value = 7;
            _acon.G1.IconBitmapName.Value = "prntaud";
            _acon.G1.DialogText.Value = "Printig Audiogram...";
            _acon.G1.Execute();
        }

        private void Print_button_OnValOn(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mirror of StartAudiometricKeyboard: it detaches the same shared and per-button handlers,
        /// and only when the flag says they are attached.
        /// </summary>
        public void StopAudiometricKeyboard()
        {
            if (AudiometricKeyboardEnabled)
            {
                AudiometricKeyboardEnabled = false;
                Console.WriteLine("Stop Audiometric keyboard");
                _acon.G100.Att1_down_button.OnValOn -= new EventHandler(Att1_down_button_OnValOn);
                _acon.G100.Att1_up_button.OnValOn -= new EventHandler(Att1_up_button_OnValOn);
                _acon.G100.Interupter1_button.OnValOn -= new EventHandler(Interupter1_button_OnValOn);
                _acon.G100.Interupter1_button.OnValrOff -= new EventHandler(Interupter1_button_OnValrOff);
                _acon.G100.LeftRight_button.OnValOn -= new EventHandler(LeftRight_button_OnValOn);
                _acon.G100.Freq_Down_button.OnValOn -= new EventHandler(Freq_Down_button_OnValOn);
                _acon.G100.Freq_up_button.OnValOn -= new EventHandler(Freq_up_button_OnValOn);
                _acon.G100.Air_Bone_button.OnValOn -= new EventHandler(Air_Bone_button_OnValOn);
                _acon.G100.Response_button.OnValOn -= new EventHandler(PatientResponse_OnValOn);
                _acon.G100.Response_button.OnValrOff -= new EventHandler(PatientResponse_OnValrOff);
                _acon.G100.Air_LR_button.OnValOn -= new EventHandler(Air_LR_button_OnValOn);
                _acon.G100.Bone_LR_button.OnValOn -= new EventHandler(Bone_LR_button_OnValOn);
                _acon.G100.Interupter2_button.OnValOn -= new EventHandler(Interupter2_button_OnValOn);
                _acon.G100.Interupter2_button.OnValrOff -= new EventHandler(Interupter2_button_OnValrOff);
                _acon.G100.Masking_OnOff_button.OnValOn -= new EventHandler(Interupter2_button_OnValOn);
                _acon.G100.Masking_OnOff_button.OnValrOff -= new EventHandler(Interupter2_button_OnValrOff);
                _acon.G100.Masking_Down_button.OnValOn -= new EventHandler(Masking_Down_button_OnValOn);
                _acon.G100.Masking_Up_button.OnValOn -= new EventHandler(Masking_Up_button_OnValOn);
                _acon.G100.AutoTest_Start_button.OnValOn -= new EventHandler(buttonAutoTest_Click);
                _acon.G100.AutoTest_Select_button.OnValOn -= new EventHandler(AutoTest_Select_button_OnValOn);
                _acon.G100.Not_Heard_button.OnValOn -= new EventHandler(Not_Heard_button_OnValOn);
                _acon.G100.Clear_button.OnValOn -= new EventHandler(Clear_button_OnValOn);
                _acon.G100.Shift_button.OnValOn -= new EventHandler(Shift_button_OnValOn);
                _acon.G100.Shift_button.OnValrOff -= new EventHandler(Shift_button_OnValrOff);
                _acon.G100.Stimulus_button.OnValOn -= new EventHandler(Stimulus_button_OnValOn);
                _acon.G100.Print_Audio_button.OnValOn -= new EventHandler(Print_Audio_button_OnValOn);
                _acon.G100.Curvetype_button.OnValOn -= new EventHandler(Curvetype_button_OnValOn);
                _acon.G100.Print_Combi_button.OnValOn -= new EventHandler(Print_Combi_button_OnValOn);
                _acon.G100.Clear_Complete_Aud_button.OnValOn -= new EventHandler(Clear_Complete_Aud_button_OnValOn);
                _acon.G100.EnterAutoTest.OnValOn -= new EventHandler(EnterAutoTest_OnValOn);
                _acon.G100.Setup_button.OnValOn -= new EventHandler(Setup_button_OnValOn);
            }
        }

        private void Shift_button_OnValOn(object sender, EventArgs e)
        {
            _acon.G1.Action.Value = 5;
            _acon.G1.Execute();
        }

        /// <summary>
        /// Cycles the auto-test mode 1, 2, 3, 1: from 3 the value becomes 4 and is wrapped back to
        /// 1. A starting value of 0 becomes 1.
        /// </summary>
        private void AutoTest_Select_button_OnValOn(object sender, EventArgs e)
        {
            if (!_badSettings)
            {
                _acon.G0.AutTestMode.Value += 1;
                if (_acon.G0.AutTestMode.Value >= 4)
                    _acon.G0.AutTestMode.Value = 1;
            }
            else
            {
                _acon.G0.AutTestMode.Value = 3;
            }
        }

        /// <summary>
        /// Mirrors the device mode in the dropdown and rebuilds the start button's tooltip with the
        /// start key and the test name. AutoTests is indexed with TestIndex - 1, so the mode is
        /// expected to be 1 or higher.
        /// </summary>
        private void AutTestMode_OnChanged(object sender, EventArgs e)
        {
            autoTest_dropdown1.TestIndex = _acon.G0.AutTestMode.Value;
            toolTip.SetToolTip(buttonAutoTest, LanguageManager.GetInstance.GetItem(353) + "  [" + Settings.ControlKeys["StartAutTest"].ToString() + "]\n(" + Instrument.AutoTests[autoTest_dropdown1.TestIndex - 1].FriendlyName + ")");
        }

        /// <summary>
        /// Hardware masking keys reuse the channel 2 level steps used by the on-screen buttons.
        /// </summary>
        private void Masking_Up_button_OnValOn(object sender, EventArgs e)
        {
            Keypress_dBlevelUp_CH2();
        }

        private void Masking_Down_button_OnValOn(object sender, EventArgs e)
        {
            Keypress_dBlevelDown_CH2();
        }

        /// <summary>
        /// With an air-conduction left or right output selected, the CH1 output selector is moved
        /// to the SignalOutput value three places further on, DoNotAnswer is set and G0 is sent.
        /// For any other output, it falls back to the on-screen left/right button.
        /// </summary>
        private void Bone_LR_button_OnValOn(object sender, EventArgs e)
        {
            switch ((SignalOutput)_acon.G0.CH1.Output_selector.Value)
            {
                case SignalOutput.AirConductorLeft:
                case SignalOutput.AirConductorRight:
                    _acon.G0.CH1.Output_selector.Value = (byte)(_acon.G0.CH1.Output_selector.Value + 3);
                    _acon.G0.DoNotAnswer.Value = true;
                    _acon.G0.Execute();
                    break;
                default:
                    buttonLR_Click(this, EventArgs.Empty);
                    break;
            }
        }
    }
}
