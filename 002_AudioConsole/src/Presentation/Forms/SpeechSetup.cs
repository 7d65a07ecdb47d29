/*
 * Implements the speech-test setup dialog. It loads speech settings and control-key bindings from
 * UserSettingsManager into track bars, check boxes and combo boxes when the form is first shown.
 * Most edits are written straight back into those shared settings objects as they happen, and OK
 * saves them to the config file. The calibration tab lists usable speech materials and makes the
 * chosen one current in SpeechMaterialManager. It plays that material's calibration wave through
 * the USB device's own player or, on an ATM4 device, through NAudio after programming the device
 * attenuator. The + and - buttons step the level in 5 dB and recompute a dB SPL read-out. All key
 * combo boxes share one ArrayList of key descriptors, rebuilt on each drop-down so keys already
 * bound elsewhere are hidden.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using AudioConsole.Presentation.UserControls;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using Quadetor.Presentation;
using NAudio.Wave;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Summary description for SpeechSetup.
    /// </summary>
    public class SpeechSetup : Form, IMultiLanguage
    {
        /// <summary>
        /// Milliseconds per tbWordDelay step: step 6 stores 3000 ms (3 s). InitSetupForm converts
        /// back using the literal 500, so the two values must stay equal.
        /// </summary>
        private const int WORD_DELAY_UNIT_MS = 500; // half second
        /// <summary>
        /// Milliseconds per tbWordTimeInterval step. The reverse conversion in InitSetupForm also
        /// uses the literal 500, so keep them in step.
        /// </summary>
        private const int WORD_INTERVAL_UNIT_MS = 500; // half second

        // Hashtable containing all the possible control keys
        private Hashtable Controlkeytable = new Hashtable();
        // struct to hold properties of all the keys in the textfiles
        public struct ControlKeyObj
        {
            /// <summary>
            /// Key name as stored in SpeechControlKeys; matched against stored values with a
            /// case-insensitive current-culture comparison.
            /// </summary>
            public string KeyName;
            /// <summary>
            /// Set false by update_ControlkeyList when any action already uses this key, which
            /// keeps it out of the drop-down list.
            /// </summary>
            public bool Keyenable;  // can it be selected or not
            /// <summary>
            /// Text shown in the combo boxes. SaveNewControlKey maps a selected text back to
            /// KeyName by comparing against this field.
            /// </summary>
            public string FullKeyName;
        }
        /// <summary>
        /// Scratch value reused by AddControlKey. Because ControlKeyObj is a struct, each Add to
        /// ControlArrayList boxes its own copy, so later edits to this field do not alter earlier
        /// entries.
        /// </summary>
        private ControlKeyObj ContKeyObj = new ControlKeyObj();

        /// <summary>
        /// Selectable keys in the order MakeControlArrayList adds them. The list is rebuilt from
        /// scratch on each call, so every Keyenable flag starts out true again.
        /// </summary>
        private ArrayList ControlArrayList = new ArrayList();

        // string table containing all the possible keys
        private string[,] ControlkeyArray = new string[100, 3];

        /// <summary>
        /// Device reference cached once in the constructor. Other methods here read
        /// USBManager.GetInstance.ConnectedDevice afresh each time.
        /// </summary>
        private USBForm USBcont;
        /// <summary>
        /// Delegate type for the one-shot timerDelayedCallback. set_timer_callback stores the
        /// target in t_callback and arms the timer; the Tick handler disables the timer and then
        /// invokes the target.
        /// </summary>
        private delegate void timer_callback();
        private timer_callback t_callback;
        #region ATM4
        /// <summary>
        /// NAudio reader for the calibration file on ATM4 devices; a new instance is created on
        /// every start of playback.
        /// </summary>
        private NAudio.Wave.AudioFileReader ATM4waveReader = null;
        /// <summary>
        /// NAudio output used on ATM4. Its PlaybackStopped event is routed to
        /// USBcont_OnPlayWav_End, so both playback paths restore the play button the same way.
        /// </summary>
        private NAudio.Wave.WaveOut ATM4outputSound = null;
        /// <summary>
        /// Text of the last measured left level, written by view_usb_db once the delayed
        /// measurement reports back.
        /// </summary>
        private string ATM4_MeasuredWavfileOffset = "";
        /// <summary>
        /// Play-button caption, replaced by the localised text in SetLanguage. On ATM4,
        /// buttonPlayCalib_Click compares the button text with _TextStop to decide between start
        /// and stop, so the two captions must differ.
        /// </summary>
        private string _TextPlayCalibWavefile = "Play Calib wavefile";
        private string _TextStop = "Stop";

        private string _TextLeft = "Left";
        private string _TextRight = "Right";
        /// <summary>
        /// ATM4 attenuation in whole dB. The +/- buttons step it by 5 within 0..100, and
        /// ATM4_Calculated_Speech_dB_10del_val scales it by 10 before sending it to the device.
        /// </summary>
        private int ATM4_dB_Att = 50;
        #endregion
        #region LabelsForIMultiLanguage

        /// <summary>
        /// Display names for the eleven PTA frequencies, in the same order as the "0".."10" tags of
        /// FreqSelect_0..FreqSelect_10.
        /// </summary>
        private string[] FreqArray = new string[] { "125 Hz", "250 Hz", "500 Hz", "750 Hz", "1 KHz",
                "1.5 KHz", "2 KHz", "3 KHz", "4 KHz", "6 KHz", "8 KHz" };

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage tabGeneralSettings;
        private GroupBox gbControlKeys;
        private Label lblSetup;
        private Label lblPlayFile;
        private Label lblDBLevelUp;
        private Label lblDBLevelDown;
        private Button btnDefaultControlKeys;
        private Label lblLeftRight;
        private ComboBox cbSetup;
        private ComboBox cbPlayFile;
        private Label lblMixer;
        private ComboBox cbDBLevelUp;
        private Label lblTalkThrough;
        private ComboBox cbDBLevelDown;
        private Label lblMaskingDBLevelDown;
        private ComboBox cbLeftRight;
        private Label lblMaskingDBLevelUp;
        private Label lblMaskinOnOff;
        private ComboBox cbSpeechTestType;
        private Label lblWordWrong;
        private ComboBox cbTalkThrough;
        private Label lblWordOK;
        private ComboBox cbMaskingDBLevelDown;
        private Label lblStore;
        private ComboBox cbMaskingDBLevelUp;
        private Label lblRepeatWord;
        private ComboBox cbMaskingOnOff;
        private Label lblTalkBack;
        private ComboBox cbWordWrong;
        private ComboBox cbStore;
        private ComboBox cbWordOK;
        private ComboBox cbTalkBack;
        private ComboBox cbRepeatWord;
        private GroupBox gbPTAFrequencies;
        private TableLayoutPanel tbpFrequencies;
        private CheckBox FreqSelect_10;
        private CheckBox FreqSelect_9;
        private CheckBox FreqSelect_8;
        private CheckBox FreqSelect_7;
        private CheckBox FreqSelect_6;
        private CheckBox FreqSelect_5;
        private CheckBox FreqSelect_4;
        private CheckBox FreqSelect_3;
        private CheckBox FreqSelect_2;
        private CheckBox FreqSelect_1;
        private CheckBox FreqSelect_0;
        private TabControl tcSpeechSetup;
        private Label label12;
        private ComboBox comboBox2;
        private Label label13;
        private CheckBox checkBoxLeftStartUp;
        private CheckBox checkBoxRightStartUp;
        private Label label14;
        private Label label15;
        private TrackBar trackBar6;
        private Label label17;
        private Label label16;
        private CheckBox checkBox3;
        private GroupBox groupBox6;
        private Label label18;
        private Label label19;
        private TrackBar trackBar7;
        private CheckBox checkBoxFixedTonelenght;
        private GroupBox groupBox7;
        private TrackBar trackBar11;
        private Label label28;
        private Label label27;
        private GroupBox groupBox9;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox2;
        private CheckBox checkBox6;
        private Label lblWordTimeInterval;
        private Label lblWordDelay;
        private TrackBar tbWordDelay;
        private TrackBar tbWordTimeInterval;
        private Label lblWordTimeIntervalValue;
        private Label lblWordDelayValue;
        private TabPage tabCalibration;
        private GroupBox gbCalibration;
        private Label LabelCalibInfo;
        private Label label_selectSpeechmaterieal;
        private Label label1;
        private Button buttonPlayCalib;
        private GroupBox groupBox2;
        private RadioButton radioButtonRight;
        private RadioButton radioButtonLeft;
        private ComboBox comboBoxSelectCalib;

        /// <summary>
        /// Brought to the front by SpeechSetup_Activated while the browse button of
        /// associateSpeechMaterial1 is checked.
        /// </summary>
        private SelectSpeechMaterial _ssm = new SelectSpeechMaterial();

        private GroupBox gbWordIntervalDelays;
        private Button button1;
        private Button button2;
        private Label label3;
        private Button buttonMakeAutoCalib;
        private Presentation.UserControls.AssociateSpeechMaterial associateSpeechMaterial1;
        private ComboBox cbMaskingType;
        private Label lblMaskingType;
        private ComboBox cbSourceType;
        private Label lblSourceType;
        private Label lblOutput_Transducer;
        private ComboBox cbOutput_Transducer;
        private CheckBox cbDisplayNoOperatorHeadsetWarning;
        private GroupBox gbStartDBLevels;
        private TrackBar tbMaskingDBLevel;
        private TrackBar tbStartDBLevel;
        private Label lblStartDBLevel;
        private Label lblMaskingDBLevelValue;
        private Label lblStartDBLevelValue;
        private Label lblMaskingDBLevel;
        private Label label4;
        private System.Windows.Forms.Timer timerDelayedCallback;
        private CheckBox cb_EQ_on;
        private Button btn_speechPortal;
        private CheckBox cb_SPL;
        private Panel panel_ATM4;
        /// <summary>
        /// Set by any click on cb_EQ_on or cb_SPL, even a pair of clicks that leaves the value
        /// unchanged. On OK it causes the two advanced settings to be saved and the restart message
        /// to be shown.
        /// </summary>
        private bool RestartRequiet = false;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SpeechSetup()
        {
            // Must run first, because it creates the controls used below and wires their event
            // handlers.
            InitializeComponent();
            USBcont = AudioConsole.BusinessLogic.USBManager.GetInstance.ConnectedDevice;
            // One handler serves the USB player's end event; the ATM4 NAudio path forwards to the
            // same method.
            USBcont.OnPlayWav_End += new EventHandler(USBcont_OnPlayWav_End);

            // Ensures a current material exists before Load builds the read-out from it. Falls
            // back to the first material with one channel.
            if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterial == null)
            {
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = SpeechMaterialManager.GetInstance.GetFirstSpeechMaterialByChannels(1);
            }

            // Captions are applied in the constructor so they are in place before Load and Shown
            // run.
            SetLanguage();

            associateSpeechMaterial1.ParentForm = this;
        }

        /// <summary>
        /// Sets every caption from LanguageManager by item number. It also refreshes
        /// _TextPlayCalibWavefile, so the play button returns to the localised caption after
        /// playback ends.
        /// </summary>
        public void SetLanguage()
        {
            lblDBLevelDown.Text = LanguageManager.GetInstance.GetItem(370); //"DB Level Down";
            lblDBLevelUp.Text = LanguageManager.GetInstance.GetItem(371);//"DB Level Up";
            lblLeftRight.Text = LanguageManager.GetInstance.GetItem(303); //"Left/Right";
            lblMaskingDBLevelDown.Text = LanguageManager.GetInstance.GetItem(377); // "Masking DB Level Down";
            lblMaskingDBLevelUp.Text = LanguageManager.GetInstance.GetItem(376); // "Masking DB Level Up";
            lblMaskinOnOff.Text = LanguageManager.GetInstance.GetItem(375); //"Masking On/Off";
            lblMixer.Text = LanguageManager.GetInstance.GetItem(752); // "Speech Test Type";
            lblTalkBack.Text = LanguageManager.GetInstance.GetItem(769); // "Talk Through" (the label sits beside cbTalkThrough)
            lblPlayFile.Text = LanguageManager.GetInstance.GetItem(768); // "Play File";
            lblRepeatWord.Text = LanguageManager.GetInstance.GetItem(770); // "Repeat Word";
            lblSetup.Text = LanguageManager.GetInstance.GetItem(338); // "Setup";
            lblStore.Text = LanguageManager.GetInstance.GetItem(750); // "Save";
            lblTalkThrough.Text = LanguageManager.GetInstance.GetItem(753); // "Talk Back" (the label sits beside cbTalkBack)
            lblWordDelay.Text = LanguageManager.GetInstance.GetItem(755); // "Word Delay";
            lblWordOK.Text = LanguageManager.GetInstance.GetItem(776); // "Word OK";
            lblWordTimeInterval.Text = LanguageManager.GetInstance.GetItem(754); // "Word Interval Time";
            lblWordWrong.Text = LanguageManager.GetInstance.GetItem(751); // "Word Wrong";
            lblSourceType.Text = LanguageManager.GetInstance.GetItem(772); //"SourceType";
            lblOutput_Transducer.Text = LanguageManager.GetInstance.GetItem(307); //"OutPut Transducer";
            gbStartDBLevels.Text = LanguageManager.GetInstance.GetItem(340); // "Start dB Levels";
            lblMaskingDBLevel.Text = LanguageManager.GetInstance.GetItem(384); // "Masking DB Level";
            lblStartDBLevel.Text = LanguageManager.GetInstance.GetItem(340); // "Start DB Level";
            gbControlKeys.Text = LanguageManager.GetInstance.GetItem(356); // "Control Key Shortcuts";
            gbPTAFrequencies.Text = LanguageManager.GetInstance.GetItem(756); // "PTA Frequency";
            gbWordIntervalDelays.Text = LanguageManager.GetInstance.GetItem(781); // "Word Interval/Delays";
            btnDefaultControlKeys.Text = LanguageManager.GetInstance.GetItem(135); // "Defaults";
            // tab text
            tabCalibration.Text = LanguageManager.GetInstance.GetItem(771); // "Calibration";
            tabGeneralSettings.Text = LanguageManager.GetInstance.GetItem(381); // "General";
            // standard
            this.Text = LanguageManager.GetInstance.GetItem(338); // "Setup";
            btnOK.Text = LanguageManager.GetInstance.GetItem(368); // "OK";
            btnCancel.Text = LanguageManager.GetInstance.GetItem(367); // "Cancel";
            buttonMakeAutoCalib.Text = LanguageManager.GetInstance.GetItem(784); // "Automatic calibration";
            buttonPlayCalib.Text = LanguageManager.GetInstance.GetItem(782); // "Play Calib wavefile";
            _TextPlayCalibWavefile = LanguageManager.GetInstance.GetItem(782); // "Play Calib wavefile";

            gbCalibration.Text = LanguageManager.GetInstance.GetItem(859);
            label_selectSpeechmaterieal.Text = LanguageManager.GetInstance.GetItem(773); // "Select Speech";
            radioButtonLeft.Text = LanguageManager.GetInstance.GetItem(304); // "Left";
            radioButtonRight.Text = LanguageManager.GetInstance.GetItem(305); // "Right";
            cbDisplayNoOperatorHeadsetWarning.Text = LanguageManager.GetInstance.GetItem(819);
            cb_EQ_on.Text = LanguageManager.GetInstance.GetItem(1051);
            cb_SPL.Text = LanguageManager.GetInstance.GetItem(906);
            btn_speechPortal.Text = LanguageManager.GetInstance.GetItem(1053);
        }


        /// <summary>
        /// Loads persisted values into the controls and is called from the Shown handler. Assigning
        /// a track-bar Value or a check box state raises its change handler, which writes the same
        /// value straight back into SpeechSettings.
        /// </summary>
        private void InitSetupForm()
        {

            // PTA Freq.
            foreach (Control ctrl in tbpFrequencies.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox cb = ctrl as CheckBox;
                    // Each check box Tag ("0".."10") indexes PTAFrequencies. Setting Checked
                    // raises CheckedChanged, which FreqSelect_Click handles by storing the same
                    // flag again.
                    cb.Checked = UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[Convert.ToInt32(cb.Tag.ToString())];
                }
            }
            // word delay
            int n = UserSettingsManager.GetInstance.SpeechSettings.WordDelay / 500;
            // Turns stored milliseconds back into 500 ms steps; anything outside the bar's range
            // falls back to step 6. Example: 2000 ms gives step 4, while 6000 ms gives 12, beyond
            // the designer-default maximum of 10, so the bar shows 6.
            tbWordDelay.Value = (n >= tbWordDelay.Minimum && n <= tbWordDelay.Maximum) ? n : 6;

            // word delay value
            lblWordDelayValue.Text = (UserSettingsManager.GetInstance.SpeechSettings.WordDelay == 1) ? "0 s." : String.Concat((UserSettingsManager.GetInstance.SpeechSettings.WordDelay / 1000.0).ToString(), " s.");

            // word interval time
            n = UserSettingsManager.GetInstance.SpeechSettings.WordTimeInterval / 500;
            // Same conversion for the interval bar; a stored value of 1 gives step 0, matching the
            // 0 to 1 substitution in the ValueChanged handler.
            tbWordTimeInterval.Value = (n >= tbWordTimeInterval.Minimum && n <= tbWordTimeInterval.Maximum) ? n : 6;

            // word interval time value
            lblWordTimeIntervalValue.Text = (UserSettingsManager.GetInstance.SpeechSettings.WordTimeInterval == 1) ? "0 s." : String.Concat((UserSettingsManager.GetInstance.SpeechSettings.WordTimeInterval / 1000.0).ToString(), " s.");


            // sound levels
            tbStartDBLevel.Value = UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechdBLevel / 5;
            // Levels are stored in dB and shown as 5 dB steps using integer division. If the step
            // changes, the ValueChanged handler rewrites the setting as step × 5 before the labels
            // below read it.
            tbMaskingDBLevel.Value = UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechMaskingdBLevel / 5;

            lblStartDBLevelValue.Text = String.Concat(UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechdBLevel, " dB");
            lblMaskingDBLevelValue.Text = String.Concat(UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechMaskingdBLevel, " dB");

            //ControlKeys


            MakeControlArrayList();
            InitControlKeyDropDowns();


            // Cleared before refilling so that running the initialisation again does not duplicate
            // entries.
            comboBoxSelectCalib.Items.Clear();

            // display headset warning
            cbDisplayNoOperatorHeadsetWarning.Checked = UserSettingsManager.GetInstance.SpeechSettings.DisplayNoOperatorHeadsetWarning;

            // On ATM4 devices materials with any channel count are offered. In both branches only
            // enabled, loaded materials qualify, and IDs 17 and 22 are left out.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                foreach (var item in SpeechMaterialManager.GetInstance.SpeechMaterial)
                {
                    var obj = (SpeechMaterialObject)item;
                    if (obj.Enabled && obj.Loaded && obj.SpeechMaterialID != 17 && obj.SpeechMaterialID != 22)
                        comboBoxSelectCalib.Items.Add(obj);
                }
            }
            else
            {
                foreach (var item in SpeechMaterialManager.GetInstance.SpeechMaterial)
                {
                    var obj = (SpeechMaterialObject)item;
                    // Non-ATM4 devices offer only single-channel materials.
                    if (obj.Enabled && obj.Loaded && obj.Channels == 1 && obj.SpeechMaterialID != 17 && obj.SpeechMaterialID != 22)
                        comboBoxSelectCalib.Items.Add(obj);
                }
            }

            // With nothing to calibrate, the calibration group and the association control are
            // disabled and a modal message is shown.
            if (comboBoxSelectCalib.Items.Count == 0)
            {
                associateSpeechMaterial1.Enabled = false;

                EnableDisableCalibrationControl(false);

                FlexibleMessageBox bv = new FlexibleMessageBox(
                    MessageBoxDisplayTypes.OK)
                {
                    HeaderText = LanguageManager.GetInstance.GetItem(806),
                    MessageText = LanguageManager.GetInstance.GetItem(807),
                    Icon = FlexibleMessageBoxIcon.Exclamation,
                    StartPosition = FormStartPosition.CenterParent
                };
                bv.ShowDialog();
            }
            else
            {
                EnableDisableCalibrationControl(true);
                associateSpeechMaterial1.Enabled = true;
                // Selecting index 0 raises SelectedIndexChanged, which makes the first listed
                // material current and refreshes the info label.
                comboBoxSelectCalib.SelectedIndex = 0;


            }

            // The ATM4-only panel is shown and its check boxes are loaded from AdvancedSettings.
            // Changes to them are written back only on OK, and only if RestartRequiet is set.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                panel_ATM4.Visible = true;

                cb_EQ_on.Checked = SetupManager.GetInstance.AdvancedSettings.EQ_Speech;
                cb_SPL.Checked = SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram;
            }
        }




        /// <summary>
        /// Copies the PTA check boxes into SpeechSettings once more, although FreqSelect_Click
        /// already stored each change. Word timing, start levels, the warning flag and key bindings
        /// were written into the shared settings as they changed; this handler then updates and
        /// saves the config.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // PTA freq.
            foreach (Control ctrl in tbpFrequencies.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox cb = ctrl as CheckBox;
                    UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[Convert.ToInt32(cb.Tag.ToString())] = cb.Checked;
                }
            }

            // UpdateSpeechSettings is called before SaveConfigFile; the advanced settings below
            // follow the same update-then-save order.
            UserSettingsManager.GetInstance.UpdateSpeechSettings();
            UserSettingsManager.GetInstance.SaveConfigFile();

            // Advanced settings are persisted only after an EQ or SPL click, followed by a message
            // box with language item 1059.
            if (RestartRequiet)
            {
                SetupManager.GetInstance.AdvancedSettings.EQ_Speech = cb_EQ_on.Checked;
                SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram = cb_SPL.Checked;

                SetupManager.GetInstance.UpdateAdvancedSettings();
                SetupManager.GetInstance.SaveConfigFile();
                MessageBox.Show(LanguageManager.GetInstance.GetItem(1059));
            }


            Close();

        }

        /// <summary>
        /// Cancel only closes the form. Values already pushed into SpeechSettings and
        /// SpeechControlKeys by the change handlers stay in memory; SaveConfigFile is not called
        /// here.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FreqSelect_Click(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Parses the Tag through GeneralHelper to index PTAFrequencies. It also runs during
            // InitSetupForm whenever an assignment changes a check state.
            int Index = GeneralHelper.GetInstance.ConvertFromStringToInt(cb.Tag.ToString());

            UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[Index] = cb.Checked;
        }

        //init dropdown lists, and select right item
        private void InitControlKeyDropDowns()
        {

            // Each box is first filled with only its currently bound key. The full list of free
            // keys is built only when the box drops down, in Generate_ControlKey_DropDownlist.
            InitDropDownList(cbTalkBack);
            InitDropDownList(cbRepeatWord);
            InitDropDownList(cbStore);
            InitDropDownList(cbWordOK);
            InitDropDownList(cbWordWrong);
            InitDropDownList(cbMaskingOnOff);
            InitDropDownList(cbMaskingDBLevelUp);
            InitDropDownList(cbMaskingDBLevelDown);
            InitDropDownList(cbTalkThrough);
            InitDropDownList(cbSpeechTestType);
            InitDropDownList(cbLeftRight);
            InitDropDownList(cbDBLevelDown);
            InitDropDownList(cbDBLevelUp);
            InitDropDownList(cbPlayFile);
            InitDropDownList(cbSetup);
            InitDropDownList(cbMaskingType);
            InitDropDownList(cbSourceType);
            InitDropDownList(cbOutput_Transducer);

        }

        private void buttonDefaultControlKeys_Click(object sender, EventArgs e)
        {

            // Resets fifteen bindings to fixed keys, using each combo box's Tag as the settings
            // key. cbMaskingType, cbSourceType and cbOutput_Transducer keep their current keys.
            UserSettingsManager.GetInstance.SpeechControlKeys[cbTalkBack.Tag] = "N";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbRepeatWord.Tag] = "R";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbStore.Tag] = "S";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbWordOK.Tag] = "O";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbWordWrong.Tag] = "W";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbMaskingOnOff.Tag] = "M";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbMaskingDBLevelUp.Tag] = "K";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbMaskingDBLevelDown.Tag] = "D";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbTalkThrough.Tag] = "T";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbSpeechTestType.Tag] = "I";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbLeftRight.Tag] = "E";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbDBLevelDown.Tag] = "Down";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbDBLevelUp.Tag] = "Up";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbPlayFile.Tag] = "F";
            UserSettingsManager.GetInstance.SpeechControlKeys[cbSetup.Tag] = "Home";
            // Called once after all fifteen writes; the combo boxes are then refilled so they show
            // the new bindings.
            UserSettingsManager.GetInstance.UpdateSpeechControlKeys();

            InitControlKeyDropDowns();
        }

        private void AddControlKey(string KeyName, string FullKeyName)
        {

            // add this key to the arraylist

            ContKeyObj.KeyName = KeyName;   // the key in the ini file
            ContKeyObj.Keyenable = true;    // can it be selected or not
            // An empty display name means the key name itself is shown, so "A" displays as A,
            // while "D0" is given the text "0".
            if (FullKeyName == "")
            {
                ContKeyObj.FullKeyName = KeyName;
            }
            else
            {
                ContKeyObj.FullKeyName = FullKeyName;
            }// the keyname to be displayed in the dropdown list
            ControlArrayList.Add(ContKeyObj);   // add to key to the array list

        }

        /// <summary>
        /// Rebuilds the full list of 77 selectable keys: 15 named keys, 10 digits, 26 letters, 10
        /// numpad digits, 4 numpad operators and F1 to F12. The KeyName strings are spelled like
        /// System.Windows.Forms.Keys member names.
        /// </summary>
        private void MakeControlArrayList()
        {
            // Clearing first resets every Keyenable flag to true; update_ControlkeyList relies on
            // this to recompute which keys are free.
            ControlArrayList.Clear();
            // Named keys take their display text from LanguageManager items 500 to 514, so their
            // labels follow the UI language.
            AddControlKey("Left", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(500));
            AddControlKey("Right", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(501));
            AddControlKey("Up", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(502));
            AddControlKey("Down", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(503));
            AddControlKey("Space", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(504));
            AddControlKey("Tab", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(505));
            AddControlKey("Return", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(506));
            AddControlKey("ShiftKey", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(507));
            AddControlKey("PageUp", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(508));
            AddControlKey("Next", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(509));
            AddControlKey("End", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(510));
            AddControlKey("Home", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(511));
            AddControlKey("PrintScreen", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(512));
            AddControlKey("Insert", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(513));
            AddControlKey("Delete", AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(514));

            // normal keys (Alphanumeric)
            AddControlKey("D0", "0");
            AddControlKey("D1", "1");
            AddControlKey("D2", "2");
            AddControlKey("D3", "3");
            AddControlKey("D4", "4");
            AddControlKey("D5", "5");
            AddControlKey("D6", "6");
            AddControlKey("D7", "7");
            AddControlKey("D8", "8");
            AddControlKey("D9", "9");
            AddControlKey("A", "");
            AddControlKey("B", "");
            AddControlKey("C", "");
            AddControlKey("D", "");
            AddControlKey("E", "");
            AddControlKey("F", "");
            AddControlKey("G", "");
            AddControlKey("H", "");
            AddControlKey("I", "");
            AddControlKey("J", "");
            AddControlKey("K", "");
            AddControlKey("L", "");
            AddControlKey("M", "");
            AddControlKey("N", "");
            AddControlKey("O", "");
            AddControlKey("P", "");
            AddControlKey("Q", "");
            AddControlKey("R", "");
            AddControlKey("S", "");
            AddControlKey("T", "");
            AddControlKey("U", "");
            AddControlKey("V", "");
            AddControlKey("W", "");
            AddControlKey("X", "");
            AddControlKey("Y", "");
            AddControlKey("Z", "");

            // operation keys
            AddControlKey("NumPad0", "0 (Numpad)");
            AddControlKey("NumPad1", "1 (Numpad)");
            AddControlKey("NumPad2", "2 (Numpad)");
            AddControlKey("NumPad3", "3 (Numpad)");
            AddControlKey("NumPad4", "4 (Numpad)");
            AddControlKey("NumPad5", "5 (Numpad)");
            AddControlKey("NumPad6", "6 (Numpad)");
            AddControlKey("NumPad7", "7 (Numpad)");
            AddControlKey("NumPad8", "8 (Numpad)");
            AddControlKey("NumPad9", "9 (Numpad)");


            AddControlKey("Divide", "/ (Divide)");
            AddControlKey("Multiply", "* (Multiply)");
            AddControlKey("Subtract", "- (Subtract)");
            AddControlKey("Add", "+ (Add)");

            AddControlKey("F1", "");
            AddControlKey("F2", "");
            AddControlKey("F3", "");
            AddControlKey("F4", "");
            AddControlKey("F5", "");
            AddControlKey("F6", "");
            AddControlKey("F7", "");
            AddControlKey("F8", "");
            AddControlKey("F9", "");
            AddControlKey("F10", "");
            AddControlKey("F11", "");
            AddControlKey("F12", "");


        }

        // updates the list of control keys
        private void update_ControlkeyList(ComboBox _combobox)
        {
            // read the array into the hashindex
            MakeControlArrayList();

            // run through the existing control keys and disable them 
            for (int i = 0; i < ControlArrayList.Count; i++)
            {
                // Any key bound to any action, including the action that owns this combo box, is
                // disabled.
                ControlKeyObj tmpObj = (ControlKeyObj)ControlArrayList[i];
                foreach (string KeyValue in UserSettingsManager.GetInstance.SpeechControlKeys.Values)
                {
                    if (tmpObj.KeyName.Equals(KeyValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Key found - disable it
                        tmpObj.Keyenable = false;
                        // ControlKeyObj is a struct, so the changed copy must be written back into
                        // the list, or the flag change would be lost.
                        ControlArrayList[i] = tmpObj;

                    }
                }
            }

            // add the enabled control keys to the combo list
            foreach (ControlKeyObj o in ControlArrayList)
            {
                // Only free keys are appended after the current key that
                // Generate_ControlKey_DropDownlist inserted, so the current binding appears first
                // and only once.
                if (o.Keyenable)
                    _combobox.Items.Add(o.FullKeyName.ToString());
            }
        }


        // get control keys FullKeyName vaule
        // -----------------------------------
        private void Generate_ControlKey_DropDownlist(object sender, EventArgs e)
        {

            // Shared DropDown handler for every key combo box; the box's Tag selects the action in
            // SpeechControlKeys.
            ComboBox _combobox = (ComboBox)sender;

            // Clearing the items empties Text. SaveNewControlKey then finds no entry with empty
            // display text, so nothing is stored.
            _combobox.Items.Clear();
            // Shown the current key


            for (int i = 0; i < ControlArrayList.Count; i++)
            {
                ControlKeyObj tmpObj = (ControlKeyObj)ControlArrayList[i];
                foreach (string KeyValue in UserSettingsManager.GetInstance.SpeechControlKeys.Values)
                {
                    // The test does not use KeyValue, so the first pass of the inner loop adds
                    // this action's current key and breaks.
                    if (tmpObj.KeyName.Equals(UserSettingsManager.GetInstance.SpeechControlKeys[_combobox.Tag].ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        _combobox.Items.Add(tmpObj.FullKeyName.ToString());
                        break;
                    }
                }
            }
            // list the rest of the available control keys
            update_ControlkeyList(_combobox);

            // Index 0 is the current binding, so opening the list keeps the existing choice.
            // Setting it changes Text, which raises TextChanged, and SaveNewControlKey stores that
            // same key again.
            _combobox.SelectedIndex = 0;

        }

        // on dropdown leave
        private void SaveNewControlKey(object sender, EventArgs e)
        {

            // Maps the visible text back to a KeyName by case-insensitive match against
            // FullKeyName and stores it under the combo's Tag. Text that matches no entry changes
            // nothing.
            ComboBox _combobox = (ComboBox)sender;
            for (int i = 0; i < ControlArrayList.Count; i++)
            {
                ControlKeyObj tmpObj = (ControlKeyObj)ControlArrayList[i];
                if (tmpObj.FullKeyName.Equals(_combobox.Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Stored and pushed through UpdateSpeechControlKeys immediately, before OK is
                    // pressed.
                    UserSettingsManager.GetInstance.SpeechControlKeys[_combobox.Tag] = tmpObj.KeyName;
                    UserSettingsManager.GetInstance.UpdateSpeechControlKeys();
                    break;
                }
            }
        }


        private void InitDropDownList(ComboBox _combobox)
        {

            // Clearing empties Text, and the TextChanged it raises stores nothing because no
            // display text is empty.
            _combobox.Items.Clear();
            try
            {
                for (int i = 0; i < ControlArrayList.Count; i++)
                {
                    ControlKeyObj tmpObj = (ControlKeyObj)ControlArrayList[i];
                    foreach (string KeyValue in UserSettingsManager.GetInstance.SpeechControlKeys.Values)
                    {
                        // Fills the box with its bound key only and selects it; the resulting
                        // TextChanged writes the same key back.
                        if (tmpObj.KeyName.Equals(UserSettingsManager.GetInstance.SpeechControlKeys[_combobox.Tag].ToString(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            _combobox.Items.Add(tmpObj.FullKeyName.ToString());
                            _combobox.SelectedIndex = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        private void UpdateCalibInfoLabel()
        {
            // Builds a four-line summary from the current material, which must be non-null here.
            // Both the constructor and the calibration combo's selection handler assign one.
            LabelCalibInfo.Text = "File name: " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName +
                         "\r\nSPL level: " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalSPL +
                         "dB \r\nSpeech RETSPL: " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL_FriendlyString +
                         "\r\nWav Offset: -" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSetFriendlyString + "\r\n";
        }


        private void SpeechSetup_Shown(object sender, EventArgs e)
        {
            // Initialisation runs on Shown, after Load, so a message box raised inside it opens
            // over a form that is already visible.
            InitSetupForm();
        }
        private void ATM4outputSound_PlaybackStopped(object sender, NAudio.Wave.StoppedEventArgs e)
        {
            // Reached when NAudio stops, either because the Take length ran out or because Stop
            // was called. It reuses the USB player's end handler to reset the UI.
            USBcont_OnPlayWav_End(this, EventArgs.Empty);
        }

        #region All stuff for Step value on and the Step value for the individual words
        private void tbWordTimeInterval_ValueChanged(object sender, EventArgs e)
        {
            // Converts a step to milliseconds. Step 0 is stored as 1 rather than 0 and displayed
            // as "0 s."; InitSetupForm treats a stored 1 the same way. Example: step 3 gives 1500
            // ms, shown as 1.5 s. with the current culture's decimal separator.
            int n = tbWordTimeInterval.Value * WORD_INTERVAL_UNIT_MS;
            if (n == 0) n = 1;
            UserSettingsManager.GetInstance.SpeechSettings.WordTimeInterval = n;

            if (n == 1)
                lblWordTimeIntervalValue.Text = "0 s.";
            else
                lblWordTimeIntervalValue.Text = (UserSettingsManager.GetInstance.SpeechSettings.WordTimeInterval / 1000.0).ToString() + " s.";

        }

        private void tbWordDelay_ValueChanged(object sender, EventArgs e)
        {
            // Same mapping for the delay: step 6 gives 3000 ms, shown as "3 s."; step 0 is stored
            // as 1.
            int n = tbWordDelay.Value * WORD_DELAY_UNIT_MS;
            if (n == 0) n = 1;
            UserSettingsManager.GetInstance.SpeechSettings.WordDelay = n;

            if (n == 1)
                lblWordDelayValue.Text = "0 s.";
            else
                lblWordDelayValue.Text = (UserSettingsManager.GetInstance.SpeechSettings.WordDelay / 1000.0).ToString() + " s.";
        }
        #endregion
        private void SpeechSetup_Load(object sender, EventArgs e)
        {
            // Shows the USB wave volume even on ATM4 devices, where the +/- buttons later replace
            // it with ATM4_dB_Att.
            label3.Text = USBcont.WaveVolume_dB.ToString() + "dB";
            if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterial != null)
                Write_Calibration_read_out();
            // Automatic calibration is offered only for non-ATM4 devices.
            buttonMakeAutoCalib.Visible = !USBManager.GetInstance.ConnectedDevice.Device_is_ATM4;
        }
        /// <summary>
        /// Builds the dB SPL read-out in label4 as a labelled sum of terms. CalOffset and
        /// Speech_RETSPL are divided by 10, consistent with the tenths-of-dB sum in
        /// ATM4_Calculated_Speech_dB_10del_val.
        /// </summary>
        private void Write_Calibration_read_out()
        {
            string res = "";
            float all_dB;
            // Fixed correction added only in the ATM4 branch.
            float jf_dB = 3.1f;


            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                // Example: attenuation 50, CalOffset 20, Speech_RETSPL 200, SPL mode off gives
                // 20/10 + 50 = 52, then + 20 = 72, then + 3.1 = 75.1 dB SPL.
                all_dB = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset / 10 + ATM4_dB_Att;
                res = LanguageManager.GetInstance.GetItem(860) + "  Att[" + ATM4_dB_Att + "dB] ";
                res += " + OffSet adjustment[" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset_FriendlyString + "]";
                // correct to step 5dB = 2dB
                res += " + H210A correction 1K[3.1dB]";
                // corection for retspl in speech level
                double d = (double)SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL / 10.0;

                // When SPL audiogram mode is on, the RETSPL term is left out of both the text and
                // the sum, matching the value sent to the device.
                if (!SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                {
                    res += " + RETSPL[" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL + "]";
                    float ddd = (float)(SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL / 10.0);
                    all_dB += ddd;
                }
                // end corection for retspl in speech level
                all_dB += jf_dB;
                res += " = " + all_dB.ToString() + "dB SPL";


                label4.Text = res;
            }
            else
            {
                // Non-ATM4 read-out uses the USB wave volume as the attenuation term and adds only
                // the offset. Example: volume 60 and CalOffset 30 give 63 dB SPL.
                res = LanguageManager.GetInstance.GetItem(860) + "  Att[" + USBcont.WaveVolume_dB + "dB] ";
                res += " + WavefileOffSet[" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset_FriendlyString + "]";
                all_dB = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset / 10 + USBcont.WaveVolume_dB;
                res += " = " + all_dB.ToString() + "dB SPL";
                label4.Text = res;
            }

        }

        private void comboBoxSelectCalib_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Makes the selected material current for the whole application; playback, the
            // read-out and the info label all read it from SpeechMaterialManager.
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = comboBoxSelectCalib.SelectedItem as SpeechMaterialObject;

            if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                // On non-ATM4 devices the speech control panel reapplies the card playback
                // calibration offset for the new material before the label is refreshed.
                MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SetCardPlaybackLevelCalibrationOffsetForTransducer();
            }

            UpdateCalibInfoLabel();
        }

        void USBcont_OnPlayWav_End(object sender, EventArgs e)
        {
            // Restores the play image and caption and re-enables the +/- buttons, undoing what the
            // start branch of buttonPlayCalib_Click changed.
            buttonPlayCalib.Image = AudioConsole.Properties.Resources.play;
            buttonPlayCalib.Text = _TextPlayCalibWavefile;
            button1.Enabled = true;
            button2.Enabled = true;
            buttonPlayCalib.Enabled = true;
        }

        private short ATM4_Calculated_Speech_dB_10del_val()
        {
            // Returns the attenuator value in tenths of a dB: 10 × ATM4_dB_Att plus
            // WAVFileOffSet10, plus Speech_RETSPL unless SPL mode is on. Example: Att 50, offset
            // 30, RETSPL 200 gives 500 + 30 + 200 = 730.
            short dB_10del = (short)(10 * ATM4_dB_Att);

            dB_10del = (short)(dB_10del + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10);

            if (!SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram) // its in dB SPL, do not convert to Hearing level of the particular test frequency
            {
                dB_10del = (short)(dB_10del + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL);
            }
            return dB_10del;
        }



        private void set_timer_callback(timer_callback tc, int time_ms)
        {
            // A zero time disables the timer and drops any pending callback. Any other value
            // replaces the target and interval and enables the timer.
            if (time_ms == 0)
            {
                timerDelayedCallback.Enabled = false;
                t_callback = null;
            }
            else
            {
                t_callback = tc;
                timerDelayedCallback.Interval = time_ms;
                timerDelayedCallback.Enabled = true;
            }
        }
        private void view_usb_db()
        {
            // Assigned as the measurement callback in start_measure. It stores the measured left
            // level as text and refreshes the info label.
            ATM4_MeasuredWavfileOffset = USBManager.GetInstance.ConnectedDevice.AT64_D1.G250.C130.dB_left.ToString() + " dB";
            UpdateCalibInfoLabel();
        }
        private void start_measure()
        {
            // Configures the device measurement (time 3000, echo on, callback view_usb_db) and
            // runs it. It is scheduled 10000 ms after ATM4 playback starts.
            USBManager.GetInstance.ConnectedDevice.AT64_D1.G250.C130.time = 3000;
            USBManager.GetInstance.ConnectedDevice.AT64_D1.G250.C130.Callback = view_usb_db;
            USBManager.GetInstance.ConnectedDevice.AT64_D1.G250.C130.Echo.Value = true;
            USBManager.GetInstance.ConnectedDevice.AT64_D1.G250.C130.Execute();
        }
        public byte ATM4_Get_EarSide()
        {
            // Output selector value for the ATM4 channel: 3 when Right is checked, otherwise 2.
            byte out_sel = 2;
            if (radioButtonRight.Checked)
                out_sel = 3;
            return out_sel;
        }

        private void buttonPlayCalib_Click(object sender, EventArgs e)
        {
            // Toggles calibration playback. ATM4 decides start or stop from the button caption,
            // while other devices ask USBcont.WavPlaying_busy.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                if (buttonPlayCalib.Text == _TextStop)
                {
                    // Stopping raises PlaybackStopped, which resets the button through
                    // USBcont_OnPlayWav_End.
                    ATM4outputSound.Stop();
                }
                else
                {
                    // The +/- buttons are disabled until playback ends.
                    button1.Enabled = false;
                    button2.Enabled = false;
                    buttonPlayCalib.Text = _TextStop;
                    buttonPlayCalib.Image = AudioConsole.Properties.Resources.stop;
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = 11;//dynata wave
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Output_selector.Value = ATM4_Get_EarSide();
                    // The attenuation is computed from the current ATM4_dB_Att and material before
                    // a single G0.C0.Execute() applies the channel settings.
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                    Console.WriteLine("Send to Att in device: " + USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del.ToString());
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    // The entry is read only when CurrentSpeechWordIndex is inside
                    // SpeechWordsArrayList; the value is not used afterwards.
                    if (SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex >= 0 && SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex < SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count)
                    {
                        WordsControlStruct wcs = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];
                    }


                    // play file
                    ATM4waveReader = new NAudio.Wave.AudioFileReader(SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialPath + "\\" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName);

                    // Plays only the calibration segment: CalStartPos ms are skipped and CalLenght
                    // ms are taken. After that the stream ends and WaveOut raises PlaybackStopped.
                    NAudio.Wave.SampleProviders.OffsetSampleProvider offsetSampleProvider = new NAudio.Wave.SampleProviders.OffsetSampleProvider(ATM4waveReader);
                    offsetSampleProvider.SkipOver = TimeSpan.FromMilliseconds(SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalStartPos);
                    offsetSampleProvider.Take = TimeSpan.FromMilliseconds(SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalLenght);
                    // A new WaveOut is created for each start on the patient sound card's output
                    // device; the stopped handler is attached before Play.
                    ATM4outputSound = new NAudio.Wave.WaveOut();
                    ATM4outputSound.PlaybackStopped += new EventHandler<NAudio.Wave.StoppedEventArgs>(ATM4outputSound_PlaybackStopped);
                    ATM4outputSound.DeviceNumber = MainForm.GetInstance.RightControl.OperationControlContainer.PatientSoundCardNew.DeviceNumberOut;
                    ATM4outputSound.Init(offsetSampleProvider);
                    ATM4outputSound.Play();
                    // Schedules start_measure 10000 ms after playback begins, through the shared
                    // one-shot timer.
                    set_timer_callback(start_measure, 10000);
                }
            }
            else
            {
                // USB path: a click while the device is busy stops playback and restores the UI
                // directly.
                if (USBcont.WavPlaying_busy)
                {
                    buttonPlayCalib.Text = _TextPlayCalibWavefile;
                    USBcont.StopWav();
                    buttonPlayCalib.Image = AudioConsole.Properties.Resources.play;
                    button1.Enabled = true;
                    button2.Enabled = true;
                }
                else
                {
                    button1.Enabled = false;
                    button2.Enabled = false;
                    buttonPlayCalib.Text = _TextStop;
                    buttonPlayCalib.Image = AudioConsole.Properties.Resources.stop;
                    // Selects channel 0, then sets the file, the input track taken from the
                    // material and the output side (0 for Left, 1 for Right) before opening the
                    // file.
                    USBcont.SelectChannel(0);
                    USBcont.WavTrack = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName;
                    USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_MonoTest; // 1=left 2=right


                    if (radioButtonLeft.Checked) USBcont.WavTrackOutput = 0;
                    else USBcont.WavTrackOutput = 1;

                    USBcont.WavOpenFile();


                    // Start and length are set after WavOpenFile and applied by WavSetTime before
                    // PlayWav.
                    USBcont.WaveStartTime = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalStartPos;
                    USBcont.WavePlayTime = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalLenght;

                    USBcont.WavSetTime();
                    USBcont.PlayWav();
                }
            }

        }



        private void button1_Click(object sender, EventArgs e)
        {
            // + button. On ATM4 the level rises by 5 dB up to 100, the read-out is redrawn and the
            // recomputed attenuator value is sent straight to the device with Execute.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                if (ATM4_dB_Att < 100) ATM4_dB_Att += 5;
                label3.Text = ATM4_dB_Att.ToString() + "dB";
                Write_Calibration_read_out();
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
            }
            else
            {
                USBcont.SelectChannel(0);
                // USB path caps the volume at 100 before applying it with SetWaveVolume.
                if (USBcont.WaveVolume_dB < 100)
                    USBcont.WaveVolume_dB += 5;//up
                USBcont.SetWaveVolume();
                label3.Text = USBcont.WaveVolume_dB.ToString() + "dB";
                Write_Calibration_read_out();
            }
        }
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                // - button, the mirror of the + button. The ATM4 level stays at or above 0.
                if (ATM4_dB_Att > 0) ATM4_dB_Att -= 5;
                label3.Text = ATM4_dB_Att.ToString() + "dB";
                Write_Calibration_read_out();
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
            }
            else
            {
                USBcont.SelectChannel(0);
                // Lowers the USB wave volume by 5 dB, applies it and refreshes the label and
                // read-out.
                USBcont.WaveVolume_dB -= 5;//down
                USBcont.SetWaveVolume();
                label3.Text = USBcont.WaveVolume_dB.ToString() + "dB";
                Write_Calibration_read_out();
            }
        }

        private void buttonMakeAutoCalib_Click(object sender, EventArgs e)
        {
            // Only non-ATM4 devices run the SpeechCalibration dialog; Load hides this button on
            // ATM4.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {

            }
            else
            {
                SpeechCalibration mycalib = new SpeechCalibration();
                mycalib.ShowDialog();
                // Refreshed after the modal dialog closes, so the label reflects any calibration
                // values changed while it was open.
                UpdateCalibInfoLabel();
            }
        }

        public void EnableDisableCalibrationControl(bool flag)
        {
            gbCalibration.Enabled = flag;
        }
        private void cbDisplayNoOperatorHeadsetWarning_CheckedChanged(object sender, EventArgs e)
        {
            // Stored immediately. The assignment in InitSetupForm also raises this handler when it
            // changes the box.
            UserSettingsManager.GetInstance.SpeechSettings.DisplayNoOperatorHeadsetWarning = cbDisplayNoOperatorHeadsetWarning.Checked;
        }

        private void SpeechSetup_Activated(object sender, EventArgs e)
        {
            // On each activation _ssm is brought to the front while the association control's
            // browse button is checked.
            if (associateSpeechMaterial1.ButtonBrowse.Checked)
            {
                _ssm.Select();
            }

        }
        #region StartDBLevel

        private void tbStartDBLevel_ValueChanged(object sender, EventArgs e)
        {
            // Step × 5 dB: step 5 gives 25 dB, and the designer maximum of 16 caps the level at 80
            // dB.
            int n = tbStartDBLevel.Value * 5;
            UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechdBLevel = n;
            lblStartDBLevelValue.Text = String.Concat(n, " dB");
        }

        private void tbMaskingDBLevel_ValueChanged(object sender, EventArgs e)
        {
            // Same 5 dB scaling for the masking start level, also capped at step 16 (80 dB).
            int n = tbMaskingDBLevel.Value * 5;
            UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechMaskingdBLevel = n;
            lblMaskingDBLevelValue.Text = String.Concat(n, " dB");
        }
        #endregion
        private void timerDelayedCallback_Tick_1(object sender, EventArgs e)
        {
            // Disabled before the callback runs, so each set_timer_callback fires once; t_callback
            // is kept, not cleared.
            timerDelayedCallback.Enabled = false;
            if (t_callback != null) t_callback();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btn_speechPortal_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows a wait cursor while Process.Start opens the portal address with the system's
            // default handler.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            System.Diagnostics.Process.Start("http://www.speech-portal.example/speech");
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void cb_EQ_on_MouseClick(object sender, MouseEventArgs e)
        {
            // MouseClick is raised only by mouse clicks, so toggling cb_EQ_on from the keyboard
            // does not set the flag.
            RestartRequiet = true;
        }

        private void cb_SPL_Click(object sender, EventArgs e)
        {
            // Click is raised by mouse and keyboard alike, so any toggle of cb_SPL sets the flag.
            RestartRequiet = true;
        }

        private void btn_speechPortal_Click(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer container, which includes timerDelayedCallback because
                // that timer was created with it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            AudioConsole.BusinessLogic.Concepts.SpeechMaterialObject speechMaterialObject1 = new AudioConsole.BusinessLogic.Concepts.SpeechMaterialObject();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabGeneralSettings = new System.Windows.Forms.TabPage();
            this.panel_ATM4 = new System.Windows.Forms.Panel();
            this.btn_speechPortal = new System.Windows.Forms.Button();
            this.cb_SPL = new System.Windows.Forms.CheckBox();
            this.cb_EQ_on = new System.Windows.Forms.CheckBox();
            this.gbStartDBLevels = new System.Windows.Forms.GroupBox();
            this.tbMaskingDBLevel = new System.Windows.Forms.TrackBar();
            this.tbStartDBLevel = new System.Windows.Forms.TrackBar();
            this.lblStartDBLevel = new System.Windows.Forms.Label();
            this.lblMaskingDBLevelValue = new System.Windows.Forms.Label();
            this.lblStartDBLevelValue = new System.Windows.Forms.Label();
            this.lblMaskingDBLevel = new System.Windows.Forms.Label();
            this.cbDisplayNoOperatorHeadsetWarning = new System.Windows.Forms.CheckBox();
            this.associateSpeechMaterial1 = new AudioConsole.Presentation.UserControls.AssociateSpeechMaterial();
            this.gbWordIntervalDelays = new System.Windows.Forms.GroupBox();
            this.tbWordDelay = new System.Windows.Forms.TrackBar();
            this.tbWordTimeInterval = new System.Windows.Forms.TrackBar();
            this.lblWordTimeInterval = new System.Windows.Forms.Label();
            this.lblWordDelayValue = new System.Windows.Forms.Label();
            this.lblWordTimeIntervalValue = new System.Windows.Forms.Label();
            this.lblWordDelay = new System.Windows.Forms.Label();
            this.gbControlKeys = new System.Windows.Forms.GroupBox();
            this.lblOutput_Transducer = new System.Windows.Forms.Label();
            this.cbOutput_Transducer = new System.Windows.Forms.ComboBox();
            this.lblSourceType = new System.Windows.Forms.Label();
            this.cbSourceType = new System.Windows.Forms.ComboBox();
            this.lblMaskingType = new System.Windows.Forms.Label();
            this.cbMaskingType = new System.Windows.Forms.ComboBox();
            this.lblSetup = new System.Windows.Forms.Label();
            this.lblPlayFile = new System.Windows.Forms.Label();
            this.lblDBLevelUp = new System.Windows.Forms.Label();
            this.lblDBLevelDown = new System.Windows.Forms.Label();
            this.btnDefaultControlKeys = new System.Windows.Forms.Button();
            this.lblLeftRight = new System.Windows.Forms.Label();
            this.cbSetup = new System.Windows.Forms.ComboBox();
            this.cbPlayFile = new System.Windows.Forms.ComboBox();
            this.lblMixer = new System.Windows.Forms.Label();
            this.cbDBLevelUp = new System.Windows.Forms.ComboBox();
            this.lblTalkThrough = new System.Windows.Forms.Label();
            this.cbDBLevelDown = new System.Windows.Forms.ComboBox();
            this.lblMaskingDBLevelDown = new System.Windows.Forms.Label();
            this.cbLeftRight = new System.Windows.Forms.ComboBox();
            this.lblMaskingDBLevelUp = new System.Windows.Forms.Label();
            this.lblMaskinOnOff = new System.Windows.Forms.Label();
            this.cbSpeechTestType = new System.Windows.Forms.ComboBox();
            this.lblWordWrong = new System.Windows.Forms.Label();
            this.cbTalkThrough = new System.Windows.Forms.ComboBox();
            this.lblWordOK = new System.Windows.Forms.Label();
            this.cbMaskingDBLevelDown = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.cbMaskingDBLevelUp = new System.Windows.Forms.ComboBox();
            this.lblRepeatWord = new System.Windows.Forms.Label();
            this.cbMaskingOnOff = new System.Windows.Forms.ComboBox();
            this.lblTalkBack = new System.Windows.Forms.Label();
            this.cbWordWrong = new System.Windows.Forms.ComboBox();
            this.cbStore = new System.Windows.Forms.ComboBox();
            this.cbWordOK = new System.Windows.Forms.ComboBox();
            this.cbTalkBack = new System.Windows.Forms.ComboBox();
            this.cbRepeatWord = new System.Windows.Forms.ComboBox();
            this.gbPTAFrequencies = new System.Windows.Forms.GroupBox();
            this.tbpFrequencies = new System.Windows.Forms.TableLayoutPanel();
            this.FreqSelect_10 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_9 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_8 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_7 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_6 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_5 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_4 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_3 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_2 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_1 = new System.Windows.Forms.CheckBox();
            this.FreqSelect_0 = new System.Windows.Forms.CheckBox();
            this.tcSpeechSetup = new System.Windows.Forms.TabControl();
            this.tabCalibration = new System.Windows.Forms.TabPage();
            this.gbCalibration = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonMakeAutoCalib = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBoxSelectCalib = new System.Windows.Forms.ComboBox();
            this.radioButtonRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLeft = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LabelCalibInfo = new System.Windows.Forms.Label();
            this.buttonPlayCalib = new System.Windows.Forms.Button();
            this.label_selectSpeechmaterieal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBoxLeftStartUp = new System.Windows.Forms.CheckBox();
            this.checkBoxRightStartUp = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.trackBar6 = new System.Windows.Forms.TrackBar();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.trackBar7 = new System.Windows.Forms.TrackBar();
            this.checkBoxFixedTonelenght = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.trackBar11 = new System.Windows.Forms.TrackBar();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.timerDelayedCallback = new System.Windows.Forms.Timer(this.components);
            this.tabGeneralSettings.SuspendLayout();
            this.panel_ATM4.SuspendLayout();
            this.gbStartDBLevels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaskingDBLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartDBLevel)).BeginInit();
            this.gbWordIntervalDelays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbWordDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWordTimeInterval)).BeginInit();
            this.gbControlKeys.SuspendLayout();
            this.gbPTAFrequencies.SuspendLayout();
            this.tbpFrequencies.SuspendLayout();
            this.tcSpeechSetup.SuspendLayout();
            this.tabCalibration.SuspendLayout();
            this.gbCalibration.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(643, 535);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 34);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(534, 535);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(103, 34);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabGeneralSettings
            // 
            this.tabGeneralSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabGeneralSettings.Controls.Add(this.panel_ATM4);
            this.tabGeneralSettings.Controls.Add(this.gbStartDBLevels);
            this.tabGeneralSettings.Controls.Add(this.cbDisplayNoOperatorHeadsetWarning);
            this.tabGeneralSettings.Controls.Add(this.associateSpeechMaterial1);
            this.tabGeneralSettings.Controls.Add(this.gbWordIntervalDelays);
            this.tabGeneralSettings.Controls.Add(this.gbControlKeys);
            this.tabGeneralSettings.Controls.Add(this.gbPTAFrequencies);
            this.tabGeneralSettings.Location = new System.Drawing.Point(4, 22);
            this.tabGeneralSettings.Name = "tabGeneralSettings";
            this.tabGeneralSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneralSettings.Size = new System.Drawing.Size(736, 507);
            this.tabGeneralSettings.TabIndex = 0;
            this.tabGeneralSettings.Text = "General";
            // 
            // panel_ATM4
            // 
            this.panel_ATM4.Controls.Add(this.btn_speechPortal);
            this.panel_ATM4.Controls.Add(this.cb_SPL);
            this.panel_ATM4.Controls.Add(this.cb_EQ_on);
            this.panel_ATM4.Location = new System.Drawing.Point(3, 450);
            this.panel_ATM4.Name = "panel_ATM4";
            this.panel_ATM4.Size = new System.Drawing.Size(730, 54);
            this.panel_ATM4.TabIndex = 38;
            this.panel_ATM4.Visible = false;
            // 
            // btn_speechPortal
            // 
            this.btn_speechPortal.Location = new System.Drawing.Point(1, 2);
            this.btn_speechPortal.Name = "btn_speechPortal";
            this.btn_speechPortal.Size = new System.Drawing.Size(201, 47);
            this.btn_speechPortal.TabIndex = 36;
            this.btn_speechPortal.Text = "Open the Online Speech material portal";
            this.btn_speechPortal.UseVisualStyleBackColor = true;
            this.btn_speechPortal.Click += new System.EventHandler(this.btn_speechPortal_Click);
            this.btn_speechPortal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_speechPortal_MouseDown);
            // 
            // cb_SPL
            // 
            this.cb_SPL.AutoSize = true;
            this.cb_SPL.Location = new System.Drawing.Point(402, 30);
            this.cb_SPL.Name = "cb_SPL";
            this.cb_SPL.Size = new System.Drawing.Size(125, 17);
            this.cb_SPL.TabIndex = 37;
            this.cb_SPL.Text = "cb_ Speech_In_SPL";
            this.cb_SPL.UseVisualStyleBackColor = true;
            this.cb_SPL.Click += new System.EventHandler(this.cb_SPL_Click);
            // 
            // cb_EQ_on
            // 
            this.cb_EQ_on.AutoSize = true;
            this.cb_EQ_on.Location = new System.Drawing.Point(402, 6);
            this.cb_EQ_on.Name = "cb_EQ_on";
            this.cb_EQ_on.Size = new System.Drawing.Size(77, 17);
            this.cb_EQ_on.TabIndex = 35;
            this.cb_EQ_on.Text = "cb_EQ_on";
            this.cb_EQ_on.UseVisualStyleBackColor = true;
            this.cb_EQ_on.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cb_EQ_on_MouseClick);
            // 
            // gbStartDBLevels
            // 
            this.gbStartDBLevels.Controls.Add(this.tbMaskingDBLevel);
            this.gbStartDBLevels.Controls.Add(this.tbStartDBLevel);
            this.gbStartDBLevels.Controls.Add(this.lblStartDBLevel);
            this.gbStartDBLevels.Controls.Add(this.lblMaskingDBLevelValue);
            this.gbStartDBLevels.Controls.Add(this.lblStartDBLevelValue);
            this.gbStartDBLevels.Controls.Add(this.lblMaskingDBLevel);
            this.gbStartDBLevels.Location = new System.Drawing.Point(405, 298);
            this.gbStartDBLevels.Name = "gbStartDBLevels";
            this.gbStartDBLevels.Size = new System.Drawing.Size(192, 149);
            this.gbStartDBLevels.TabIndex = 34;
            this.gbStartDBLevels.TabStop = false;
            this.gbStartDBLevels.Text = "Start DB Levels";
            // 
            // tbMaskingDBLevel
            // 
            this.tbMaskingDBLevel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbMaskingDBLevel.LargeChange = 1;
            this.tbMaskingDBLevel.Location = new System.Drawing.Point(12, 101);
            this.tbMaskingDBLevel.Maximum = 16;
            this.tbMaskingDBLevel.Name = "tbMaskingDBLevel";
            this.tbMaskingDBLevel.Size = new System.Drawing.Size(174, 45);
            this.tbMaskingDBLevel.TabIndex = 1;
            this.tbMaskingDBLevel.ValueChanged += new System.EventHandler(this.tbMaskingDBLevel_ValueChanged);
            // 
            // tbStartDBLevel
            // 
            this.tbStartDBLevel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbStartDBLevel.LargeChange = 1;
            this.tbStartDBLevel.Location = new System.Drawing.Point(12, 42);
            this.tbStartDBLevel.Maximum = 16;
            this.tbStartDBLevel.Name = "tbStartDBLevel";
            this.tbStartDBLevel.Size = new System.Drawing.Size(174, 45);
            this.tbStartDBLevel.TabIndex = 0;
            this.tbStartDBLevel.Value = 5;
            this.tbStartDBLevel.ValueChanged += new System.EventHandler(this.tbStartDBLevel_ValueChanged);
            // 
            // lblStartDBLevel
            // 
            this.lblStartDBLevel.AutoSize = true;
            this.lblStartDBLevel.Location = new System.Drawing.Point(12, 26);
            this.lblStartDBLevel.Name = "lblStartDBLevel";
            this.lblStartDBLevel.Size = new System.Drawing.Size(91, 13);
            this.lblStartDBLevel.TabIndex = 27;
            this.lblStartDBLevel.Text = "Speech DB Level";
            // 
            // lblMaskingDBLevelValue
            // 
            this.lblMaskingDBLevelValue.Location = new System.Drawing.Point(137, 88);
            this.lblMaskingDBLevelValue.Name = "lblMaskingDBLevelValue";
            this.lblMaskingDBLevelValue.Size = new System.Drawing.Size(43, 13);
            this.lblMaskingDBLevelValue.TabIndex = 29;
            this.lblMaskingDBLevelValue.Text = "1";
            this.lblMaskingDBLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStartDBLevelValue
            // 
            this.lblStartDBLevelValue.Location = new System.Drawing.Point(137, 26);
            this.lblStartDBLevelValue.Name = "lblStartDBLevelValue";
            this.lblStartDBLevelValue.Size = new System.Drawing.Size(43, 13);
            this.lblStartDBLevelValue.TabIndex = 28;
            this.lblStartDBLevelValue.Text = "1";
            this.lblStartDBLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaskingDBLevel
            // 
            this.lblMaskingDBLevel.AutoSize = true;
            this.lblMaskingDBLevel.Location = new System.Drawing.Point(14, 87);
            this.lblMaskingDBLevel.Name = "lblMaskingDBLevel";
            this.lblMaskingDBLevel.Size = new System.Drawing.Size(94, 13);
            this.lblMaskingDBLevel.TabIndex = 26;
            this.lblMaskingDBLevel.Text = "Masking DB Level";
            // 
            // cbDisplayNoOperatorHeadsetWarning
            // 
            this.cbDisplayNoOperatorHeadsetWarning.Location = new System.Drawing.Point(615, 303);
            this.cbDisplayNoOperatorHeadsetWarning.Name = "cbDisplayNoOperatorHeadsetWarning";
            this.cbDisplayNoOperatorHeadsetWarning.Size = new System.Drawing.Size(110, 95);
            this.cbDisplayNoOperatorHeadsetWarning.TabIndex = 33;
            this.cbDisplayNoOperatorHeadsetWarning.Text = "Display warning when no operator headset is connected";
            this.cbDisplayNoOperatorHeadsetWarning.UseVisualStyleBackColor = true;
            this.cbDisplayNoOperatorHeadsetWarning.CheckedChanged += new System.EventHandler(this.cbDisplayNoOperatorHeadsetWarning_CheckedChanged);
            // 
            // associateSpeechMaterial1
            // 
            this.associateSpeechMaterial1.Location = new System.Drawing.Point(1, 296);
            this.associateSpeechMaterial1.Margin = new System.Windows.Forms.Padding(4);
            this.associateSpeechMaterial1.Name = "associateSpeechMaterial1";
            speechMaterialObject1.CalLenght = 0;
            speechMaterialObject1.CalOffset = 0;
            speechMaterialObject1.CalOffset_FF = 0;
            speechMaterialObject1.CalOffset_phone2 = 0;
            speechMaterialObject1.CalSPL = null;
            speechMaterialObject1.CalStartPos = 0;
            speechMaterialObject1.CalWavFileName = null;
            speechMaterialObject1.CardId = "";
            speechMaterialObject1.Channels = 1;
            speechMaterialObject1.Customer = "";
            speechMaterialObject1.DisplayAssociationToString = false;
            speechMaterialObject1.DisplayEnterModuleKeyMessage = false;
            speechMaterialObject1.Enabled = false;
            speechMaterialObject1.FileName = "";
            speechMaterialObject1.InternalDesc = "";
            speechMaterialObject1.Language = "";
            speechMaterialObject1.Loaded = false;
            speechMaterialObject1.ModuleKey = "";
            speechMaterialObject1.ModuleKeyRequired = false;
            speechMaterialObject1.Speech_0_RETSPL = 165;
            speechMaterialObject1.Speech_45_RETSPL = 125;
            speechMaterialObject1.Speech_90_RETSPL = 110;
            speechMaterialObject1.Speech_RETSPL = 200;
            speechMaterialObject1.SpeechAssociation = "";
            speechMaterialObject1.SpeechMaterial = 0;
            speechMaterialObject1.SpeechMaterialFriendlyName = "";
            speechMaterialObject1.SpeechMaterialGroup = 0;
            speechMaterialObject1.SpeechMaterialID = 0;
            speechMaterialObject1.SpeechMaterialPath = "";
            speechMaterialObject1.SpeechMaterialTagName = "";
            speechMaterialObject1.SpeechMaterialType = 0;
            speechMaterialObject1.SpeechShortTestName = "";
            speechMaterialObject1.SPN_RETSPL = 0;
            speechMaterialObject1.TrackSide_for_BinauralTest = 0;
            speechMaterialObject1.TrackSide_for_MonoTest = 0;
            speechMaterialObject1.WAVFileOffSet10 = 9999;
            speechMaterialObject1.WN_RETSPL = 114;
            this.associateSpeechMaterial1.SelectedObject = speechMaterialObject1;
            this.associateSpeechMaterial1.Size = new System.Drawing.Size(206, 157);
            this.associateSpeechMaterial1.TabIndex = 32;
            // 
            // gbWordIntervalDelays
            // 
            this.gbWordIntervalDelays.Controls.Add(this.tbWordDelay);
            this.gbWordIntervalDelays.Controls.Add(this.tbWordTimeInterval);
            this.gbWordIntervalDelays.Controls.Add(this.lblWordTimeInterval);
            this.gbWordIntervalDelays.Controls.Add(this.lblWordDelayValue);
            this.gbWordIntervalDelays.Controls.Add(this.lblWordTimeIntervalValue);
            this.gbWordIntervalDelays.Controls.Add(this.lblWordDelay);
            this.gbWordIntervalDelays.Location = new System.Drawing.Point(208, 298);
            this.gbWordIntervalDelays.Name = "gbWordIntervalDelays";
            this.gbWordIntervalDelays.Size = new System.Drawing.Size(192, 149);
            this.gbWordIntervalDelays.TabIndex = 31;
            this.gbWordIntervalDelays.TabStop = false;
            this.gbWordIntervalDelays.Text = "Word Interval/Delays";
            // 
            // tbWordDelay
            // 
            this.tbWordDelay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbWordDelay.LargeChange = 1;
            this.tbWordDelay.Location = new System.Drawing.Point(15, 101);
            this.tbWordDelay.Name = "tbWordDelay";
            this.tbWordDelay.Size = new System.Drawing.Size(169, 45);
            this.tbWordDelay.TabIndex = 1;
            this.tbWordDelay.Value = 6;
            this.tbWordDelay.ValueChanged += new System.EventHandler(this.tbWordDelay_ValueChanged);
            // 
            // tbWordTimeInterval
            // 
            this.tbWordTimeInterval.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbWordTimeInterval.LargeChange = 1;
            this.tbWordTimeInterval.Location = new System.Drawing.Point(15, 42);
            this.tbWordTimeInterval.Name = "tbWordTimeInterval";
            this.tbWordTimeInterval.Size = new System.Drawing.Size(169, 45);
            this.tbWordTimeInterval.TabIndex = 0;
            this.tbWordTimeInterval.Value = 6;
            this.tbWordTimeInterval.ValueChanged += new System.EventHandler(this.tbWordTimeInterval_ValueChanged);
            // 
            // lblWordTimeInterval
            // 
            this.lblWordTimeInterval.AutoSize = true;
            this.lblWordTimeInterval.Location = new System.Drawing.Point(12, 26);
            this.lblWordTimeInterval.Name = "lblWordTimeInterval";
            this.lblWordTimeInterval.Size = new System.Drawing.Size(100, 13);
            this.lblWordTimeInterval.TabIndex = 27;
            this.lblWordTimeInterval.Text = "Word Interval Time:";
            // 
            // lblWordDelayValue
            // 
            this.lblWordDelayValue.Location = new System.Drawing.Point(145, 87);
            this.lblWordDelayValue.Name = "lblWordDelayValue";
            this.lblWordDelayValue.Size = new System.Drawing.Size(33, 13);
            this.lblWordDelayValue.TabIndex = 29;
            this.lblWordDelayValue.Text = "1";
            this.lblWordDelayValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWordTimeIntervalValue
            // 
            this.lblWordTimeIntervalValue.Location = new System.Drawing.Point(145, 26);
            this.lblWordTimeIntervalValue.Name = "lblWordTimeIntervalValue";
            this.lblWordTimeIntervalValue.Size = new System.Drawing.Size(33, 13);
            this.lblWordTimeIntervalValue.TabIndex = 28;
            this.lblWordTimeIntervalValue.Text = "1";
            this.lblWordTimeIntervalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWordDelay
            // 
            this.lblWordDelay.AutoSize = true;
            this.lblWordDelay.Location = new System.Drawing.Point(14, 87);
            this.lblWordDelay.Name = "lblWordDelay";
            this.lblWordDelay.Size = new System.Drawing.Size(66, 13);
            this.lblWordDelay.TabIndex = 26;
            this.lblWordDelay.Text = "Word Delay:";
            // 
            // gbControlKeys
            // 
            this.gbControlKeys.BackColor = System.Drawing.Color.Transparent;
            this.gbControlKeys.Controls.Add(this.lblOutput_Transducer);
            this.gbControlKeys.Controls.Add(this.cbOutput_Transducer);
            this.gbControlKeys.Controls.Add(this.lblSourceType);
            this.gbControlKeys.Controls.Add(this.cbSourceType);
            this.gbControlKeys.Controls.Add(this.lblMaskingType);
            this.gbControlKeys.Controls.Add(this.cbMaskingType);
            this.gbControlKeys.Controls.Add(this.lblSetup);
            this.gbControlKeys.Controls.Add(this.lblPlayFile);
            this.gbControlKeys.Controls.Add(this.lblDBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblDBLevelDown);
            this.gbControlKeys.Controls.Add(this.btnDefaultControlKeys);
            this.gbControlKeys.Controls.Add(this.lblLeftRight);
            this.gbControlKeys.Controls.Add(this.cbSetup);
            this.gbControlKeys.Controls.Add(this.cbPlayFile);
            this.gbControlKeys.Controls.Add(this.lblMixer);
            this.gbControlKeys.Controls.Add(this.cbDBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblTalkThrough);
            this.gbControlKeys.Controls.Add(this.cbDBLevelDown);
            this.gbControlKeys.Controls.Add(this.lblMaskingDBLevelDown);
            this.gbControlKeys.Controls.Add(this.cbLeftRight);
            this.gbControlKeys.Controls.Add(this.lblMaskingDBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblMaskinOnOff);
            this.gbControlKeys.Controls.Add(this.cbSpeechTestType);
            this.gbControlKeys.Controls.Add(this.lblWordWrong);
            this.gbControlKeys.Controls.Add(this.cbTalkThrough);
            this.gbControlKeys.Controls.Add(this.lblWordOK);
            this.gbControlKeys.Controls.Add(this.cbMaskingDBLevelDown);
            this.gbControlKeys.Controls.Add(this.lblStore);
            this.gbControlKeys.Controls.Add(this.cbMaskingDBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblRepeatWord);
            this.gbControlKeys.Controls.Add(this.cbMaskingOnOff);
            this.gbControlKeys.Controls.Add(this.lblTalkBack);
            this.gbControlKeys.Controls.Add(this.cbWordWrong);
            this.gbControlKeys.Controls.Add(this.cbStore);
            this.gbControlKeys.Controls.Add(this.cbWordOK);
            this.gbControlKeys.Controls.Add(this.cbTalkBack);
            this.gbControlKeys.Controls.Add(this.cbRepeatWord);
            this.gbControlKeys.Location = new System.Drawing.Point(6, 3);
            this.gbControlKeys.Name = "gbControlKeys";
            this.gbControlKeys.Size = new System.Drawing.Size(591, 293);
            this.gbControlKeys.TabIndex = 25;
            this.gbControlKeys.TabStop = false;
            this.gbControlKeys.Text = "Control Key Shortcuts";
            // 
            // lblOutput_Transducer
            // 
            this.lblOutput_Transducer.AutoSize = true;
            this.lblOutput_Transducer.Location = new System.Drawing.Point(7, 230);
            this.lblOutput_Transducer.Name = "lblOutput_Transducer";
            this.lblOutput_Transducer.Size = new System.Drawing.Size(96, 13);
            this.lblOutput_Transducer.TabIndex = 46;
            this.lblOutput_Transducer.Text = "Output Transducer";
            // 
            // cbOutput_Transducer
            // 
            this.cbOutput_Transducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutput_Transducer.FormattingEnabled = true;
            this.cbOutput_Transducer.Location = new System.Drawing.Point(146, 225);
            this.cbOutput_Transducer.Name = "cbOutput_Transducer";
            this.cbOutput_Transducer.Size = new System.Drawing.Size(104, 21);
            this.cbOutput_Transducer.TabIndex = 45;
            this.cbOutput_Transducer.Tag = "Output_Transducer";
            this.cbOutput_Transducer.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbOutput_Transducer.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblSourceType
            // 
            this.lblSourceType.AutoSize = true;
            this.lblSourceType.Location = new System.Drawing.Point(7, 205);
            this.lblSourceType.Name = "lblSourceType";
            this.lblSourceType.Size = new System.Drawing.Size(68, 13);
            this.lblSourceType.TabIndex = 44;
            this.lblSourceType.Text = "Source Type";
            // 
            // cbSourceType
            // 
            this.cbSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceType.FormattingEnabled = true;
            this.cbSourceType.Location = new System.Drawing.Point(146, 200);
            this.cbSourceType.Name = "cbSourceType";
            this.cbSourceType.Size = new System.Drawing.Size(104, 21);
            this.cbSourceType.TabIndex = 43;
            this.cbSourceType.Tag = "SourceType";
            this.cbSourceType.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbSourceType.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblMaskingType
            // 
            this.lblMaskingType.AutoSize = true;
            this.lblMaskingType.Location = new System.Drawing.Point(280, 103);
            this.lblMaskingType.Name = "lblMaskingType";
            this.lblMaskingType.Size = new System.Drawing.Size(74, 13);
            this.lblMaskingType.TabIndex = 42;
            this.lblMaskingType.Text = "Masking Type";
            // 
            // cbMaskingType
            // 
            this.cbMaskingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaskingType.FormattingEnabled = true;
            this.cbMaskingType.Location = new System.Drawing.Point(467, 97);
            this.cbMaskingType.Name = "cbMaskingType";
            this.cbMaskingType.Size = new System.Drawing.Size(104, 21);
            this.cbMaskingType.TabIndex = 41;
            this.cbMaskingType.Tag = "SpeechMaskingType";
            this.cbMaskingType.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbMaskingType.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblSetup
            // 
            this.lblSetup.AutoSize = true;
            this.lblSetup.Location = new System.Drawing.Point(280, 49);
            this.lblSetup.Name = "lblSetup";
            this.lblSetup.Size = new System.Drawing.Size(35, 13);
            this.lblSetup.TabIndex = 40;
            this.lblSetup.Text = "Setup";
            // 
            // lblPlayFile
            // 
            this.lblPlayFile.AutoSize = true;
            this.lblPlayFile.Location = new System.Drawing.Point(7, 22);
            this.lblPlayFile.Name = "lblPlayFile";
            this.lblPlayFile.Size = new System.Drawing.Size(46, 13);
            this.lblPlayFile.TabIndex = 39;
            this.lblPlayFile.Text = "Play File";
            // 
            // lblDBLevelUp
            // 
            this.lblDBLevelUp.AutoSize = true;
            this.lblDBLevelUp.Location = new System.Drawing.Point(7, 155);
            this.lblDBLevelUp.Name = "lblDBLevelUp";
            this.lblDBLevelUp.Size = new System.Drawing.Size(66, 13);
            this.lblDBLevelUp.TabIndex = 38;
            this.lblDBLevelUp.Text = "dB Level Up";
            // 
            // lblDBLevelDown
            // 
            this.lblDBLevelDown.AutoSize = true;
            this.lblDBLevelDown.Location = new System.Drawing.Point(7, 181);
            this.lblDBLevelDown.Name = "lblDBLevelDown";
            this.lblDBLevelDown.Size = new System.Drawing.Size(80, 13);
            this.lblDBLevelDown.TabIndex = 37;
            this.lblDBLevelDown.Text = "dB Level Down";
            // 
            // btnDefaultControlKeys
            // 
            this.btnDefaultControlKeys.Location = new System.Drawing.Point(10, 258);
            this.btnDefaultControlKeys.Name = "btnDefaultControlKeys";
            this.btnDefaultControlKeys.Size = new System.Drawing.Size(87, 23);
            this.btnDefaultControlKeys.TabIndex = 36;
            this.btnDefaultControlKeys.Text = "Defaults";
            this.btnDefaultControlKeys.UseVisualStyleBackColor = true;
            this.btnDefaultControlKeys.Click += new System.EventHandler(this.buttonDefaultControlKeys_Click);
            // 
            // lblLeftRight
            // 
            this.lblLeftRight.AutoSize = true;
            this.lblLeftRight.Location = new System.Drawing.Point(280, 24);
            this.lblLeftRight.Name = "lblLeftRight";
            this.lblLeftRight.Size = new System.Drawing.Size(55, 13);
            this.lblLeftRight.TabIndex = 35;
            this.lblLeftRight.Text = "Left/Right";
            // 
            // cbSetup
            // 
            this.cbSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSetup.FormattingEnabled = true;
            this.cbSetup.Location = new System.Drawing.Point(467, 45);
            this.cbSetup.Name = "cbSetup";
            this.cbSetup.Size = new System.Drawing.Size(104, 21);
            this.cbSetup.TabIndex = 23;
            this.cbSetup.Tag = "SpeechSetup";
            this.cbSetup.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbSetup.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // cbPlayFile
            // 
            this.cbPlayFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlayFile.FormattingEnabled = true;
            this.cbPlayFile.Location = new System.Drawing.Point(146, 19);
            this.cbPlayFile.Name = "cbPlayFile";
            this.cbPlayFile.Size = new System.Drawing.Size(104, 21);
            this.cbPlayFile.TabIndex = 22;
            this.cbPlayFile.Tag = "PlayFile";
            this.cbPlayFile.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbPlayFile.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblMixer
            // 
            this.lblMixer.AutoSize = true;
            this.lblMixer.Location = new System.Drawing.Point(280, 230);
            this.lblMixer.Name = "lblMixer";
            this.lblMixer.Size = new System.Drawing.Size(95, 13);
            this.lblMixer.TabIndex = 33;
            this.lblMixer.Text = "Speech Test Type";
            // 
            // cbDBLevelUp
            // 
            this.cbDBLevelUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBLevelUp.FormattingEnabled = true;
            this.cbDBLevelUp.Location = new System.Drawing.Point(146, 149);
            this.cbDBLevelUp.Name = "cbDBLevelUp";
            this.cbDBLevelUp.Size = new System.Drawing.Size(104, 21);
            this.cbDBLevelUp.TabIndex = 21;
            this.cbDBLevelUp.Tag = "SpeechDBLevelUp";
            this.cbDBLevelUp.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbDBLevelUp.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblTalkThrough
            // 
            this.lblTalkThrough.AutoSize = true;
            this.lblTalkThrough.Location = new System.Drawing.Point(280, 204);
            this.lblTalkThrough.Name = "lblTalkThrough";
            this.lblTalkThrough.Size = new System.Drawing.Size(56, 13);
            this.lblTalkThrough.TabIndex = 32;
            this.lblTalkThrough.Text = "Talk Back";
            // 
            // cbDBLevelDown
            // 
            this.cbDBLevelDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBLevelDown.FormattingEnabled = true;
            this.cbDBLevelDown.Location = new System.Drawing.Point(146, 175);
            this.cbDBLevelDown.Name = "cbDBLevelDown";
            this.cbDBLevelDown.Size = new System.Drawing.Size(104, 21);
            this.cbDBLevelDown.TabIndex = 20;
            this.cbDBLevelDown.Tag = "SpeechDBLevelDown";
            this.cbDBLevelDown.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbDBLevelDown.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblMaskingDBLevelDown
            // 
            this.lblMaskingDBLevelDown.AutoSize = true;
            this.lblMaskingDBLevelDown.Location = new System.Drawing.Point(280, 154);
            this.lblMaskingDBLevelDown.Name = "lblMaskingDBLevelDown";
            this.lblMaskingDBLevelDown.Size = new System.Drawing.Size(123, 13);
            this.lblMaskingDBLevelDown.TabIndex = 31;
            this.lblMaskingDBLevelDown.Text = "Masking dB Level Down";
            // 
            // cbLeftRight
            // 
            this.cbLeftRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftRight.FormattingEnabled = true;
            this.cbLeftRight.Location = new System.Drawing.Point(467, 19);
            this.cbLeftRight.Name = "cbLeftRight";
            this.cbLeftRight.Size = new System.Drawing.Size(104, 21);
            this.cbLeftRight.TabIndex = 19;
            this.cbLeftRight.Tag = "SpeechLeftRight";
            this.cbLeftRight.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbLeftRight.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblMaskingDBLevelUp
            // 
            this.lblMaskingDBLevelUp.AutoSize = true;
            this.lblMaskingDBLevelUp.Location = new System.Drawing.Point(280, 127);
            this.lblMaskingDBLevelUp.Name = "lblMaskingDBLevelUp";
            this.lblMaskingDBLevelUp.Size = new System.Drawing.Size(109, 13);
            this.lblMaskingDBLevelUp.TabIndex = 30;
            this.lblMaskingDBLevelUp.Text = "Masking dB Level Up";
            // 
            // lblMaskinOnOff
            // 
            this.lblMaskinOnOff.AutoSize = true;
            this.lblMaskinOnOff.Location = new System.Drawing.Point(280, 75);
            this.lblMaskinOnOff.Name = "lblMaskinOnOff";
            this.lblMaskinOnOff.Size = new System.Drawing.Size(83, 13);
            this.lblMaskinOnOff.TabIndex = 29;
            this.lblMaskinOnOff.Text = "Masking On/Off";
            // 
            // cbSpeechTestType
            // 
            this.cbSpeechTestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeechTestType.FormattingEnabled = true;
            this.cbSpeechTestType.Location = new System.Drawing.Point(467, 227);
            this.cbSpeechTestType.Name = "cbSpeechTestType";
            this.cbSpeechTestType.Size = new System.Drawing.Size(104, 21);
            this.cbSpeechTestType.TabIndex = 17;
            this.cbSpeechTestType.Tag = "SpeechTestType";
            this.cbSpeechTestType.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbSpeechTestType.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblWordWrong
            // 
            this.lblWordWrong.AutoSize = true;
            this.lblWordWrong.Location = new System.Drawing.Point(7, 128);
            this.lblWordWrong.Name = "lblWordWrong";
            this.lblWordWrong.Size = new System.Drawing.Size(68, 13);
            this.lblWordWrong.TabIndex = 28;
            this.lblWordWrong.Text = "Word Wrong";
            // 
            // cbTalkThrough
            // 
            this.cbTalkThrough.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTalkThrough.FormattingEnabled = true;
            this.cbTalkThrough.Location = new System.Drawing.Point(467, 175);
            this.cbTalkThrough.Name = "cbTalkThrough";
            this.cbTalkThrough.Size = new System.Drawing.Size(104, 21);
            this.cbTalkThrough.TabIndex = 16;
            this.cbTalkThrough.Tag = "TalkThrough";
            this.cbTalkThrough.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbTalkThrough.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblWordOK
            // 
            this.lblWordOK.AutoSize = true;
            this.lblWordOK.Location = new System.Drawing.Point(7, 101);
            this.lblWordOK.Name = "lblWordOK";
            this.lblWordOK.Size = new System.Drawing.Size(51, 13);
            this.lblWordOK.TabIndex = 27;
            this.lblWordOK.Text = "Word OK";
            // 
            // cbMaskingDBLevelDown
            // 
            this.cbMaskingDBLevelDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaskingDBLevelDown.FormattingEnabled = true;
            this.cbMaskingDBLevelDown.Location = new System.Drawing.Point(467, 149);
            this.cbMaskingDBLevelDown.Name = "cbMaskingDBLevelDown";
            this.cbMaskingDBLevelDown.Size = new System.Drawing.Size(104, 21);
            this.cbMaskingDBLevelDown.TabIndex = 15;
            this.cbMaskingDBLevelDown.Tag = "SpeechMaskingDBLevelDown";
            this.cbMaskingDBLevelDown.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbMaskingDBLevelDown.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(7, 74);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(32, 13);
            this.lblStore.TabIndex = 26;
            this.lblStore.Text = "Save";
            // 
            // cbMaskingDBLevelUp
            // 
            this.cbMaskingDBLevelUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaskingDBLevelUp.FormattingEnabled = true;
            this.cbMaskingDBLevelUp.Location = new System.Drawing.Point(467, 123);
            this.cbMaskingDBLevelUp.Name = "cbMaskingDBLevelUp";
            this.cbMaskingDBLevelUp.Size = new System.Drawing.Size(104, 21);
            this.cbMaskingDBLevelUp.TabIndex = 14;
            this.cbMaskingDBLevelUp.Tag = "SpeechMaskingDBLevelUp";
            this.cbMaskingDBLevelUp.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbMaskingDBLevelUp.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblRepeatWord
            // 
            this.lblRepeatWord.AutoSize = true;
            this.lblRepeatWord.Location = new System.Drawing.Point(7, 47);
            this.lblRepeatWord.Name = "lblRepeatWord";
            this.lblRepeatWord.Size = new System.Drawing.Size(71, 13);
            this.lblRepeatWord.TabIndex = 25;
            this.lblRepeatWord.Text = "Repeat Word";
            // 
            // cbMaskingOnOff
            // 
            this.cbMaskingOnOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaskingOnOff.FormattingEnabled = true;
            this.cbMaskingOnOff.Location = new System.Drawing.Point(467, 71);
            this.cbMaskingOnOff.Name = "cbMaskingOnOff";
            this.cbMaskingOnOff.Size = new System.Drawing.Size(104, 21);
            this.cbMaskingOnOff.TabIndex = 13;
            this.cbMaskingOnOff.Tag = "SpeechMaskingOnOff";
            this.cbMaskingOnOff.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbMaskingOnOff.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblTalkBack
            // 
            this.lblTalkBack.AutoSize = true;
            this.lblTalkBack.Location = new System.Drawing.Point(280, 179);
            this.lblTalkBack.Name = "lblTalkBack";
            this.lblTalkBack.Size = new System.Drawing.Size(71, 13);
            this.lblTalkBack.TabIndex = 24;
            this.lblTalkBack.Text = "Talk Through";
            // 
            // cbWordWrong
            // 
            this.cbWordWrong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWordWrong.FormattingEnabled = true;
            this.cbWordWrong.Location = new System.Drawing.Point(146, 123);
            this.cbWordWrong.Name = "cbWordWrong";
            this.cbWordWrong.Size = new System.Drawing.Size(104, 21);
            this.cbWordWrong.TabIndex = 12;
            this.cbWordWrong.Tag = "WordWrong";
            this.cbWordWrong.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbWordWrong.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // cbStore
            // 
            this.cbStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStore.FormattingEnabled = true;
            this.cbStore.Location = new System.Drawing.Point(146, 71);
            this.cbStore.Name = "cbStore";
            this.cbStore.Size = new System.Drawing.Size(104, 21);
            this.cbStore.TabIndex = 10;
            this.cbStore.Tag = "Store";
            this.cbStore.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbStore.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // cbWordOK
            // 
            this.cbWordOK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWordOK.FormattingEnabled = true;
            this.cbWordOK.Location = new System.Drawing.Point(146, 97);
            this.cbWordOK.Name = "cbWordOK";
            this.cbWordOK.Size = new System.Drawing.Size(104, 21);
            this.cbWordOK.TabIndex = 11;
            this.cbWordOK.Tag = "WordOK";
            this.cbWordOK.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbWordOK.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // cbTalkBack
            // 
            this.cbTalkBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTalkBack.FormattingEnabled = true;
            this.cbTalkBack.Location = new System.Drawing.Point(467, 201);
            this.cbTalkBack.Name = "cbTalkBack";
            this.cbTalkBack.Size = new System.Drawing.Size(104, 21);
            this.cbTalkBack.TabIndex = 7;
            this.cbTalkBack.Tag = "TalkBack";
            this.cbTalkBack.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbTalkBack.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // cbRepeatWord
            // 
            this.cbRepeatWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRepeatWord.FormattingEnabled = true;
            this.cbRepeatWord.Location = new System.Drawing.Point(146, 45);
            this.cbRepeatWord.Name = "cbRepeatWord";
            this.cbRepeatWord.Size = new System.Drawing.Size(104, 21);
            this.cbRepeatWord.TabIndex = 9;
            this.cbRepeatWord.Tag = "RepeatWord";
            this.cbRepeatWord.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbRepeatWord.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // gbPTAFrequencies
            // 
            this.gbPTAFrequencies.Controls.Add(this.tbpFrequencies);
            this.gbPTAFrequencies.Location = new System.Drawing.Point(603, 3);
            this.gbPTAFrequencies.Name = "gbPTAFrequencies";
            this.gbPTAFrequencies.Size = new System.Drawing.Size(123, 293);
            this.gbPTAFrequencies.TabIndex = 4;
            this.gbPTAFrequencies.TabStop = false;
            this.gbPTAFrequencies.Text = "PTA Frequency";
            // 
            // tbpFrequencies
            // 
            this.tbpFrequencies.AutoSize = true;
            this.tbpFrequencies.ColumnCount = 1;
            this.tbpFrequencies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpFrequencies.Controls.Add(this.FreqSelect_10, 0, 10);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_9, 0, 9);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_8, 0, 8);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_7, 0, 7);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_6, 0, 6);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_5, 0, 5);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_4, 0, 4);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_3, 0, 3);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_2, 0, 2);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_1, 0, 1);
            this.tbpFrequencies.Controls.Add(this.FreqSelect_0, 0, 0);
            this.tbpFrequencies.Location = new System.Drawing.Point(27, 27);
            this.tbpFrequencies.Name = "tbpFrequencies";
            this.tbpFrequencies.RowCount = 11;
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tbpFrequencies.Size = new System.Drawing.Size(86, 242);
            this.tbpFrequencies.TabIndex = 1;
            // 
            // FreqSelect_10
            // 
            this.FreqSelect_10.AutoSize = true;
            this.FreqSelect_10.Location = new System.Drawing.Point(3, 223);
            this.FreqSelect_10.Name = "FreqSelect_10";
            this.FreqSelect_10.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_10.TabIndex = 10;
            this.FreqSelect_10.Tag = "10";
            this.FreqSelect_10.Text = "8 KHz";
            this.FreqSelect_10.UseVisualStyleBackColor = true;
            this.FreqSelect_10.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_9
            // 
            this.FreqSelect_9.AutoSize = true;
            this.FreqSelect_9.Location = new System.Drawing.Point(3, 201);
            this.FreqSelect_9.Name = "FreqSelect_9";
            this.FreqSelect_9.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_9.TabIndex = 9;
            this.FreqSelect_9.Tag = "9";
            this.FreqSelect_9.Text = "6 KHz";
            this.FreqSelect_9.UseVisualStyleBackColor = true;
            this.FreqSelect_9.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_8
            // 
            this.FreqSelect_8.AutoSize = true;
            this.FreqSelect_8.Location = new System.Drawing.Point(3, 179);
            this.FreqSelect_8.Name = "FreqSelect_8";
            this.FreqSelect_8.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_8.TabIndex = 8;
            this.FreqSelect_8.Tag = "8";
            this.FreqSelect_8.Text = "4 KHz";
            this.FreqSelect_8.UseVisualStyleBackColor = true;
            this.FreqSelect_8.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_7
            // 
            this.FreqSelect_7.AutoSize = true;
            this.FreqSelect_7.Location = new System.Drawing.Point(3, 157);
            this.FreqSelect_7.Name = "FreqSelect_7";
            this.FreqSelect_7.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_7.TabIndex = 7;
            this.FreqSelect_7.Tag = "7";
            this.FreqSelect_7.Text = "3 KHz";
            this.FreqSelect_7.UseVisualStyleBackColor = true;
            this.FreqSelect_7.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_6
            // 
            this.FreqSelect_6.AutoSize = true;
            this.FreqSelect_6.Location = new System.Drawing.Point(3, 135);
            this.FreqSelect_6.Name = "FreqSelect_6";
            this.FreqSelect_6.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_6.TabIndex = 6;
            this.FreqSelect_6.Tag = "6";
            this.FreqSelect_6.Text = "2 KHz";
            this.FreqSelect_6.UseVisualStyleBackColor = true;
            this.FreqSelect_6.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_5
            // 
            this.FreqSelect_5.AutoSize = true;
            this.FreqSelect_5.Location = new System.Drawing.Point(3, 113);
            this.FreqSelect_5.Name = "FreqSelect_5";
            this.FreqSelect_5.Size = new System.Drawing.Size(64, 16);
            this.FreqSelect_5.TabIndex = 5;
            this.FreqSelect_5.Tag = "5";
            this.FreqSelect_5.Text = "1.5 KHz";
            this.FreqSelect_5.UseVisualStyleBackColor = true;
            this.FreqSelect_5.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_4
            // 
            this.FreqSelect_4.AutoSize = true;
            this.FreqSelect_4.Checked = true;
            this.FreqSelect_4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FreqSelect_4.Location = new System.Drawing.Point(3, 91);
            this.FreqSelect_4.Name = "FreqSelect_4";
            this.FreqSelect_4.Size = new System.Drawing.Size(55, 16);
            this.FreqSelect_4.TabIndex = 4;
            this.FreqSelect_4.Tag = "4";
            this.FreqSelect_4.Text = "1 KHz";
            this.FreqSelect_4.UseVisualStyleBackColor = true;
            this.FreqSelect_4.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_3
            // 
            this.FreqSelect_3.AutoSize = true;
            this.FreqSelect_3.Location = new System.Drawing.Point(3, 69);
            this.FreqSelect_3.Name = "FreqSelect_3";
            this.FreqSelect_3.Size = new System.Drawing.Size(60, 16);
            this.FreqSelect_3.TabIndex = 3;
            this.FreqSelect_3.Tag = "3";
            this.FreqSelect_3.Text = "750 Hz";
            this.FreqSelect_3.UseVisualStyleBackColor = true;
            this.FreqSelect_3.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_2
            // 
            this.FreqSelect_2.AutoSize = true;
            this.FreqSelect_2.Location = new System.Drawing.Point(3, 47);
            this.FreqSelect_2.Name = "FreqSelect_2";
            this.FreqSelect_2.Size = new System.Drawing.Size(60, 16);
            this.FreqSelect_2.TabIndex = 2;
            this.FreqSelect_2.Tag = "2";
            this.FreqSelect_2.Text = "500 Hz";
            this.FreqSelect_2.UseVisualStyleBackColor = true;
            this.FreqSelect_2.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_1
            // 
            this.FreqSelect_1.AutoSize = true;
            this.FreqSelect_1.Location = new System.Drawing.Point(3, 25);
            this.FreqSelect_1.Name = "FreqSelect_1";
            this.FreqSelect_1.Size = new System.Drawing.Size(60, 16);
            this.FreqSelect_1.TabIndex = 1;
            this.FreqSelect_1.Tag = "1";
            this.FreqSelect_1.Text = "250 Hz";
            this.FreqSelect_1.UseVisualStyleBackColor = true;
            this.FreqSelect_1.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_0
            // 
            this.FreqSelect_0.AutoSize = true;
            this.FreqSelect_0.Location = new System.Drawing.Point(3, 3);
            this.FreqSelect_0.Name = "FreqSelect_0";
            this.FreqSelect_0.Size = new System.Drawing.Size(60, 16);
            this.FreqSelect_0.TabIndex = 0;
            this.FreqSelect_0.Tag = "0";
            this.FreqSelect_0.Text = "125 Hz";
            this.FreqSelect_0.UseVisualStyleBackColor = true;
            this.FreqSelect_0.CheckedChanged += new System.EventHandler(this.FreqSelect_Click);
            // 
            // tcSpeechSetup
            // 
            this.tcSpeechSetup.Controls.Add(this.tabGeneralSettings);
            this.tcSpeechSetup.Controls.Add(this.tabCalibration);
            this.tcSpeechSetup.Location = new System.Drawing.Point(4, 0);
            this.tcSpeechSetup.Name = "tcSpeechSetup";
            this.tcSpeechSetup.SelectedIndex = 0;
            this.tcSpeechSetup.Size = new System.Drawing.Size(744, 533);
            this.tcSpeechSetup.TabIndex = 6;
            // 
            // tabCalibration
            // 
            this.tabCalibration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabCalibration.Controls.Add(this.gbCalibration);
            this.tabCalibration.Controls.Add(this.label1);
            this.tabCalibration.Location = new System.Drawing.Point(4, 22);
            this.tabCalibration.Name = "tabCalibration";
            this.tabCalibration.Size = new System.Drawing.Size(736, 507);
            this.tabCalibration.TabIndex = 1;
            this.tabCalibration.Text = "Calibration";
            // 
            // gbCalibration
            // 
            this.gbCalibration.Controls.Add(this.label4);
            this.gbCalibration.Controls.Add(this.buttonMakeAutoCalib);
            this.gbCalibration.Controls.Add(this.label3);
            this.gbCalibration.Controls.Add(this.button2);
            this.gbCalibration.Controls.Add(this.button1);
            this.gbCalibration.Controls.Add(this.comboBoxSelectCalib);
            this.gbCalibration.Controls.Add(this.radioButtonRight);
            this.gbCalibration.Controls.Add(this.radioButtonLeft);
            this.gbCalibration.Controls.Add(this.groupBox2);
            this.gbCalibration.Controls.Add(this.buttonPlayCalib);
            this.gbCalibration.Controls.Add(this.label_selectSpeechmaterieal);
            this.gbCalibration.Location = new System.Drawing.Point(9, 23);
            this.gbCalibration.Name = "gbCalibration";
            this.gbCalibration.Size = new System.Drawing.Size(719, 411);
            this.gbCalibration.TabIndex = 2;
            this.gbCalibration.TabStop = false;
            this.gbCalibration.Text = "Control of Speech Calibration";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(199, 300);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Read out:";
            // 
            // buttonMakeAutoCalib
            // 
            this.buttonMakeAutoCalib.Location = new System.Drawing.Point(12, 334);
            this.buttonMakeAutoCalib.Name = "buttonMakeAutoCalib";
            this.buttonMakeAutoCalib.Size = new System.Drawing.Size(181, 46);
            this.buttonMakeAutoCalib.TabIndex = 3;
            this.buttonMakeAutoCalib.Text = "button3";
            this.buttonMakeAutoCalib.UseVisualStyleBackColor = true;
            this.buttonMakeAutoCalib.Click += new System.EventHandler(this.buttonMakeAutoCalib_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(49, 246);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 36);
            this.label3.TabIndex = 10;
            this.label3.Text = "0dB";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(12, 245);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(35, 37);
            this.button2.TabIndex = 9;
            this.button2.Text = "-";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(158, 245);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(35, 37);
            this.button1.TabIndex = 8;
            this.button1.Text = "+";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBoxSelectCalib
            // 
            this.comboBoxSelectCalib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectCalib.FormattingEnabled = true;
            this.comboBoxSelectCalib.Location = new System.Drawing.Point(8, 38);
            this.comboBoxSelectCalib.Name = "comboBoxSelectCalib";
            this.comboBoxSelectCalib.Size = new System.Drawing.Size(185, 21);
            this.comboBoxSelectCalib.TabIndex = 3;
            this.comboBoxSelectCalib.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectCalib_SelectedIndexChanged);
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.AutoSize = true;
            this.radioButtonRight.Location = new System.Drawing.Point(106, 177);
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.Size = new System.Drawing.Size(50, 17);
            this.radioButtonRight.TabIndex = 7;
            this.radioButtonRight.Text = "Right";
            this.radioButtonRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeft
            // 
            this.radioButtonLeft.AutoSize = true;
            this.radioButtonLeft.Checked = true;
            this.radioButtonLeft.Location = new System.Drawing.Point(21, 177);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new System.Drawing.Size(43, 17);
            this.radioButtonLeft.TabIndex = 6;
            this.radioButtonLeft.TabStop = true;
            this.radioButtonLeft.Text = "Left";
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LabelCalibInfo);
            this.groupBox2.Location = new System.Drawing.Point(12, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(665, 106);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Info:";
            // 
            // LabelCalibInfo
            // 
            this.LabelCalibInfo.AutoSize = true;
            this.LabelCalibInfo.Location = new System.Drawing.Point(6, 16);
            this.LabelCalibInfo.Name = "LabelCalibInfo";
            this.LabelCalibInfo.Size = new System.Drawing.Size(114, 13);
            this.LabelCalibInfo.TabIndex = 2;
            this.LabelCalibInfo.Text = "Filename: DA_Cal.wav";
            // 
            // buttonPlayCalib
            // 
            this.buttonPlayCalib.Image = global::AudioConsole.Properties.Resources.play;
            this.buttonPlayCalib.Location = new System.Drawing.Point(11, 283);
            this.buttonPlayCalib.Name = "buttonPlayCalib";
            this.buttonPlayCalib.Size = new System.Drawing.Size(182, 46);
            this.buttonPlayCalib.TabIndex = 3;
            this.buttonPlayCalib.Text = "Play Calib sound";
            this.buttonPlayCalib.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPlayCalib.UseVisualStyleBackColor = true;
            this.buttonPlayCalib.Click += new System.EventHandler(this.buttonPlayCalib_Click);
            // 
            // label_selectSpeechmaterieal
            // 
            this.label_selectSpeechmaterieal.AutoSize = true;
            this.label_selectSpeechmaterieal.Location = new System.Drawing.Point(7, 23);
            this.label_selectSpeechmaterieal.Name = "label_selectSpeechmaterieal";
            this.label_selectSpeechmaterieal.Size = new System.Drawing.Size(77, 13);
            this.label_selectSpeechmaterieal.TabIndex = 1;
            this.label_selectSpeechmaterieal.Text = "Select Speech";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 0;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(129, 30);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(119, 21);
            this.comboBox2.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 74);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 2;
            // 
            // checkBoxLeftStartUp
            // 
            this.checkBoxLeftStartUp.Location = new System.Drawing.Point(0, 0);
            this.checkBoxLeftStartUp.Name = "checkBoxLeftStartUp";
            this.checkBoxLeftStartUp.Size = new System.Drawing.Size(104, 24);
            this.checkBoxLeftStartUp.TabIndex = 0;
            // 
            // checkBoxRightStartUp
            // 
            this.checkBoxRightStartUp.Location = new System.Drawing.Point(0, 0);
            this.checkBoxRightStartUp.Name = "checkBoxRightStartUp";
            this.checkBoxRightStartUp.Size = new System.Drawing.Size(104, 24);
            this.checkBoxRightStartUp.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(129, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(25, 13);
            this.label14.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(178, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 6;
            // 
            // trackBar6
            // 
            this.trackBar6.Location = new System.Drawing.Point(0, 0);
            this.trackBar6.Name = "trackBar6";
            this.trackBar6.Size = new System.Drawing.Size(104, 45);
            this.trackBar6.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(223, 112);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 13);
            this.label17.TabIndex = 24;
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 112);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(117, 13);
            this.label16.TabIndex = 25;
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(0, 0);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(104, 24);
            this.checkBox3.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(5, 310);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(283, 36);
            this.groupBox6.TabIndex = 40;
            this.groupBox6.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 42);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(118, 13);
            this.label18.TabIndex = 28;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(215, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 13);
            this.label19.TabIndex = 27;
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar7
            // 
            this.trackBar7.Location = new System.Drawing.Point(0, 0);
            this.trackBar7.Name = "trackBar7";
            this.trackBar7.Size = new System.Drawing.Size(104, 45);
            this.trackBar7.TabIndex = 0;
            // 
            // checkBoxFixedTonelenght
            // 
            this.checkBoxFixedTonelenght.Location = new System.Drawing.Point(0, 0);
            this.checkBoxFixedTonelenght.Name = "checkBoxFixedTonelenght";
            this.checkBoxFixedTonelenght.Size = new System.Drawing.Size(104, 24);
            this.checkBoxFixedTonelenght.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(6, 166);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(282, 85);
            this.groupBox7.TabIndex = 41;
            this.groupBox7.TabStop = false;
            // 
            // trackBar11
            // 
            this.trackBar11.Location = new System.Drawing.Point(0, 0);
            this.trackBar11.Name = "trackBar11";
            this.trackBar11.Size = new System.Drawing.Size(104, 45);
            this.trackBar11.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(218, 21);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(56, 13);
            this.label28.TabIndex = 44;
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(112, 13);
            this.label27.TabIndex = 45;
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(350, 53);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(338, 117);
            this.groupBox9.TabIndex = 42;
            this.groupBox9.TabStop = false;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.BackColor = System.Drawing.Color.Transparent;
            this.checkBox5.Location = new System.Drawing.Point(9, 18);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(273, 17);
            this.checkBox5.TabIndex = 33;
            this.checkBox5.Text = "Move cursor to Start frequency, when changing Ear ";
            this.checkBox5.UseVisualStyleBackColor = false;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(9, 42);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(293, 17);
            this.checkBox4.TabIndex = 32;
            this.checkBox4.Text = "Move Cursor to Start dB level, when changing frequency";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(0, 0);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(104, 24);
            this.checkBox2.TabIndex = 0;
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(0, 0);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(104, 24);
            this.checkBox6.TabIndex = 0;
            // 
            // timerDelayedCallback
            // 
            this.timerDelayedCallback.Tick += new System.EventHandler(this.timerDelayedCallback_Tick_1);
            // 
            // SpeechSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 577);
            this.Controls.Add(this.tcSpeechSetup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SpeechSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Speech Audiometer Setup";
            this.Activated += new System.EventHandler(this.SpeechSetup_Activated);
            this.Load += new System.EventHandler(this.SpeechSetup_Load);
            this.Shown += new System.EventHandler(this.SpeechSetup_Shown);
            this.tabGeneralSettings.ResumeLayout(false);
            this.panel_ATM4.ResumeLayout(false);
            this.panel_ATM4.PerformLayout();
            this.gbStartDBLevels.ResumeLayout(false);
            this.gbStartDBLevels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaskingDBLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartDBLevel)).EndInit();
            this.gbWordIntervalDelays.ResumeLayout(false);
            this.gbWordIntervalDelays.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbWordDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWordTimeInterval)).EndInit();
            this.gbControlKeys.ResumeLayout(false);
            this.gbControlKeys.PerformLayout();
            this.gbPTAFrequencies.ResumeLayout(false);
            this.gbPTAFrequencies.PerformLayout();
            this.tbpFrequencies.ResumeLayout(false);
            this.tbpFrequencies.PerformLayout();
            this.tcSpeechSetup.ResumeLayout(false);
            this.tabCalibration.ResumeLayout(false);
            this.tabCalibration.PerformLayout();
            this.gbCalibration.ResumeLayout(false);
            this.gbCalibration.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
