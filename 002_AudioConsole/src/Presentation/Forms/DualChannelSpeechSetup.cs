/*
 * Shows and edits the dual-channel speech audiometer settings on two tabs, and plays the
 * calibration file through the connected USB device. The General tab covers PTA frequency
 * checkboxes, start dB sliders for channels 1 and 2, a headset-warning option and twenty
 * control-key boxes. Their change handlers write straight into UserSettingsManager's
 * DualSpeechSettings and DualSpeechControlKeys, and OK writes the config file. The constructor
 * builds the controls and localizes them. Load shows the device's wave volume and readout, and
 * Shown fills every control from the settings and picks the first calibration material. Key boxes
 * draw on ControlArrayList, so MakeControlArrayList must run before any of them is filled.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using Quadetor.Common;
using Quadetor.Presentation;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Implements IMultiLanguage through SetLanguage, which the constructor calls once after the
    /// controls exist.
    /// </summary>
    public class DualChannelSpeechSetup : Form, IMultiLanguage
    {

        /// <summary>
        /// Device taken from USBManager once in the constructor; every playback, channel and volume
        /// call in this form goes to this same instance.
        /// </summary>
        private USBForm USBcont;

        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Caption put back on the play button when playback ends or is stopped; SetLanguage
        /// replaces this default with the localized text.
        /// </summary>
        private String _TextPlayCalibWavefile = "Play Calib wavefile";
        /// <summary>
        /// Caption shown on the play button while the calibration file plays; it is not localized.
        /// </summary>
        private String _TextStop = "Stop";
        private String _TextLeft = "Left";
        private String _TextRight = "Right";
        private TabPage tabGeneralSettings;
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
        private ComboBox cbCH1dBLevelUp;
        private Label lblTalkBack;
        private ComboBox cbCH1dBLevelDown;
        private Label lblMaskingDBLevelDown;
        private ComboBox cbCH1LeftRight;
        private Label lblMaskingDBLevelUp;
        private Label lblMaskinOnOff;
        private ComboBox cbSpeechTestType;
        private Label lblWordWrong;
        private ComboBox cbTalkThrough;
        private Label lblWordOK;
        private ComboBox cbCH2dBLevelDown;
        private Label lblStore;
        private ComboBox cbCH2dBLevelUp;
        private ComboBox cbCH2OnOff;
        private Label lblTalkThrough;
        private ComboBox cbWordWrong;
        private ComboBox cbStore;
        private ComboBox cbWordOK;
        private ComboBox cbTalkBack;
        private GroupBox gbPTAFrequencies;
        private TableLayoutPanel tbpFrequencies;
        /// <summary>
        /// The Tag of each of the eleven frequency checkboxes, "0" to "10", is its index into
        /// PTAFrequencies, and the same Tag is used to read and to write.
        /// </summary>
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
        private string[] FreqArray = new string[] { "125 Hz", "250 Hz", "500 Hz", "750 Hz", "1 KHz", "1.5 KHz", "2 KHz", "3 KHz", "4 KHz", "6 KHz", "8 KHz" };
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

        private GroupBox groupBox9;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox2;
        private CheckBox checkBox6;
        /// <summary>
        /// Has Select called on it whenever the form is activated while the browse button of
        /// associateSpeechMaterial1 is checked.
        /// </summary>
        SelectSpeechMaterial _ssm = new SelectSpeechMaterial();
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
        private Button button1;
        private Button button2;
        private Label label3;
        private Label label4;
        private TrackBar trackBar11;
        private Label label28;
        private Label label27;
        private Button buttonMakeAutoCalib;
        private AudioConsole.Presentation.UserControls.AssociateSpeechMaterial associateSpeechMaterial1;
        private CheckBox cbDisplayNoOperatorHeadsetWarning;
        private GroupBox gbStartDBLevels;
        /// <summary>
        /// Slider runs from 0 to 16 in steps of one, and each step is 5 dB, so it covers 0 to 80
        /// dB.
        /// </summary>
        private TrackBar tbMaskingDBLevel;
        private TrackBar tbStartDBLevel;
        private Label lblStartDBLevel;
        private Label lblMaskingDBLevelValue;
        private Label lblStartDBLevelValue;
        private Label lblMaskingDBLevel;
        private Label label5;
        private ComboBox cbCH2LeftRight;
        private Label label2;
        private ComboBox cbCH1OnOff;
        private Label lblCH1Binaural;
        private ComboBox cbCH1Binaural;
        private Label lblCH2TrackSide;
        private Label lblCH2Binaural;
        private ComboBox cbCH2TrackSide;
        private ComboBox cbCH2Binaural;
        private Label lblPauseTest;
        private ComboBox cbPause;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must come first so SetLanguage and the ParentForm assignment find
        /// their controls. Subscribing to OnPlayWav_End lets the play button reset itself when the
        /// device finishes the file on its own.
        /// </summary>
        public DualChannelSpeechSetup() 
        { 
            InitializeComponent();
            USBcont = USBManager.GetInstance.ConnectedDevice;
            USBcont.OnPlayWav_End += new EventHandler(USBcont_OnPlayWav_End);
            SetLanguage();
            associateSpeechMaterial1.ParentForm = this;
        }

        /// <summary>
        /// Each caption comes from LanguageManager by item number. Only the "CH1 " and "CH2 "
        /// prefixes stay literal, so one translated text serves both channels.
        /// </summary>
        public void SetLanguage()
        {
            lblPlayFile.Text = LanguageManager.GetInstance.GetItem(768); //"Play File";
            lblPauseTest.Text = LanguageManager.GetInstance.GetItem(1025); //"Pause test";
            lblSetup.Text = LanguageManager.GetInstance.GetItem(338); //"Speech Audiometer Setup";
            lblStore.Text = LanguageManager.GetInstance.GetItem(750); //"Save";
            lblTalkBack.Text = LanguageManager.GetInstance.GetItem(753); //"Talk Back";
            lblWordOK.Text = LanguageManager.GetInstance.GetItem(776); //"Word OK";
            lblWordWrong.Text = LanguageManager.GetInstance.GetItem(751); //"Word Wrong";

            gbStartDBLevels.Text = LanguageManager.GetInstance.GetItem(340); //"Start dB Level";
            gbControlKeys.Text = LanguageManager.GetInstance.GetItem(356); //"Control Key Shortcuts";
            tabCalibration.Text = LanguageManager.GetInstance.GetItem(771);//"Calibration"
            tabGeneralSettings.Text = LanguageManager.GetInstance.GetItem(381);//"General"
            lblMixer.Text = LanguageManager.GetInstance.GetItem(752); //"Speech Test Type";
            lblTalkThrough.Text = LanguageManager.GetInstance.GetItem(769);//"Talk Through";
            btnOK.Text = LanguageManager.GetInstance.GetItem(368); //"Ok";
            btnCancel.Text = LanguageManager.GetInstance.GetItem(367); //"Cancel";
            buttonMakeAutoCalib.Text = LanguageManager.GetInstance.GetItem(784);//"Auto Calibrate";
            buttonPlayCalib.Text = LanguageManager.GetInstance.GetItem(782); //"Play Calib sound";                
            // Kept in the field as well, so the localized caption comes back when playback stops,
            // not the English default.
            _TextPlayCalibWavefile = LanguageManager.GetInstance.GetItem(782); //"Play Calib sound";                
            gbCalibration.Text = LanguageManager.GetInstance.GetItem(859);//"Control of Speech Calibration"
            label_selectSpeechmaterieal.Text = LanguageManager.GetInstance.GetItem(773);//"Select Speech Material;"
            radioButtonLeft.Text = LanguageManager.GetInstance.GetItem(304);//"Left";
            radioButtonRight.Text = LanguageManager.GetInstance.GetItem(305); // "Right";
            cbDisplayNoOperatorHeadsetWarning.Text = LanguageManager.GetInstance.GetItem(819); //"Display warning when no operator headset is connected."

            gbPTAFrequencies.Text = LanguageManager.GetInstance.GetItem(756); //"PTA Frequencies";
            btnDefaultControlKeys.Text = LanguageManager.GetInstance.GetItem(135); //"Defaults";
            this.lblLeftRight.Text = "CH1 " + LanguageManager.GetInstance.GetItem(303); //"Left/Right";
            this.label5.Text = "CH2 " + LanguageManager.GetInstance.GetItem(303); //"Left/Right";
            this.label2.Text = "CH1 " + LanguageManager.GetInstance.GetItem(1022); //"On/Off";
            this.lblMaskinOnOff.Text = "CH2 " + LanguageManager.GetInstance.GetItem(1022); //"On/Off";
            this.lblCH1Binaural.Text = "CH1 " + LanguageManager.GetInstance.GetItem(790); // "Binaural";
            this.lblCH2Binaural.Text = "CH2 " + LanguageManager.GetInstance.GetItem(790); // "Binaural";
            this.lblDBLevelDown.Text = "CH1 " + LanguageManager.GetInstance.GetItem(370); //"dB Level Down";
            this.lblDBLevelUp.Text = "CH1 " + LanguageManager.GetInstance.GetItem(371);//"dB Level Up";
            this.lblMaskingDBLevelDown.Text = "CH2 " + LanguageManager.GetInstance.GetItem(370); //"dB Level Down";
            this.lblMaskingDBLevelUp.Text = "CH2 " + LanguageManager.GetInstance.GetItem(371); //"dB Level Up";
            // Joins two language items with a space to build a label that has no single entry of
            // its own.
            this.lblCH2TrackSide.Text = "CH2 " + LanguageManager.GetInstance.GetItem(774) + " " + LanguageManager.GetInstance.GetItem(303); //"Track side","Left/Right";
            this.lblStartDBLevel.Text = "CH1 " + LanguageManager.GetInstance.GetItem(340);
            this.lblMaskingDBLevel.Text = "CH2 " + LanguageManager.GetInstance.GetItem(340);
            this.Text = LanguageManager.GetInstance.GetItem(338); //"Speech Audiometer Setup";
        }

        /// <summary>
        /// Runs from Shown, after Load, and fills every General and Calibration control from the
        /// settings and the loaded speech material. It rebuilds the key list before filling the key
        /// boxes.
        /// </summary>
        private void InitDualSetupForm()
        {
            CheckBox lCheckBox;
            foreach (Object lObj in this.tbpFrequencies.Controls)
            {
                if (lObj is CheckBox)
                {
                    lCheckBox = lObj as CheckBox;
                    // Setting Checked fires CheckedChanged only when the state differs, and
                    // FreqSelect_Click then writes back the same value it just read.
                    lCheckBox.Checked = UserSettingsManager.GetInstance.DualSpeechSettings.PTAFrequencies[Convert.ToInt32(lCheckBox.Tag.ToString())];
                }
            }

            // Integer division turns dB into slider steps. A stored 60 gives step 12. A stored 42
            // gives step 8, and the ValueChanged handler then stores 40. A value above 80 gives a
            // step above the slider's maximum of 16.
            this.tbStartDBLevel.Value = UserSettingsManager.GetInstance.DualSpeechSettings.DefaultStartCH1dBLevel / 5;
            this.tbMaskingDBLevel.Value = UserSettingsManager.GetInstance.DualSpeechSettings.DefaultStartCH2dBLevel / 5;

            this.lblStartDBLevelValue.Text = String.Concat(UserSettingsManager.GetInstance.DualSpeechSettings.DefaultStartCH1dBLevel, " dB");
            this.lblMaskingDBLevelValue.Text = String.Concat(UserSettingsManager.GetInstance.DualSpeechSettings.DefaultStartCH2dBLevel, " dB");

            // Must come before InitControlKeyDropDowns, because InitDropDownList only finds names
            // in ControlArrayList; with an empty list every key box stays empty.
            MakeControlArrayList();

            InitControlKeyDropDowns();

            // Calibration tab

            // First fill up the available material
            comboBoxSelectCalib.Items.Clear();
            // The CheckedChanged handler writes this value back to the same setting when it
            // differs from the box's current state.
            this.cbDisplayNoOperatorHeadsetWarning.Checked = UserSettingsManager.GetInstance.DualSpeechSettings.DisplayNoOperatorHeadsetWarning;

            // Next add the binaural and calibration sounds only
            foreach (SpeechMaterialObject sp in SpeechMaterialManager.GetInstance.SpeechMaterial)
            {
                // Only two-channel materials that are both enabled and loaded are offered, minus
                // the two IDs the next line excludes. Each is added as the object itself, so
                // SelectedItem gives back the SpeechMaterialObject.
                if (sp.Enabled && sp.Loaded && sp.Channels == 2)
                    if ((sp.SpeechMaterialID != 17) && (sp.SpeechMaterialID != 22))                             // Do not use Calibration or Speech sound (use binaural only
                        comboBoxSelectCalib.Items.Add(sp);    // Add material as object, so it can be extracted again (to get name etc.). Converted by library to Name via: public overrride string ToString()
            }

            // With nothing to calibrate, the calibration group and the association control are
            // disabled and the user is told to copy material. The form stays open.
            if (comboBoxSelectCalib.Items.Count == 0)
            {
                associateSpeechMaterial1.Enabled = false;
                EnableDisableCalibrationControl(false);

                FlexibleMessageBox myMessageBox = new FlexibleMessageBox(MessageBoxDisplayTypes.OK);
                myMessageBox.HeaderText = LanguageManager.GetInstance.GetItem(806);// "Error";
                myMessageBox.MessageText = LanguageManager.GetInstance.GetItem(807);// "Please copy files with speech material to your Audio Console (press Associate and Browse);
                myMessageBox.Icon = FlexibleMessageBoxIcon.Stop;
                myMessageBox.StartPosition = FormStartPosition.CenterParent;
                myMessageBox.ShowDialog();
            }
            else
            {
                EnableDisableCalibrationControl(true);
                associateSpeechMaterial1.Enabled = true;
                // Fires comboBoxSelectCalib_SelectedIndexChanged, which makes the first listed
                // material the current one for the whole application.
                comboBoxSelectCalib.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Most settings are already in memory through the change handlers. This pushes them with
        /// UpdateDualSpeechSettings, writes the config file and closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Shows the raw CalOffset, unlike UpdateCalibInfoLabel's friendly string. The form
            // closes right after, so the text is hardly seen.
            LabelCalibInfo.Text = "Filename :  " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName +
                                  "\r\nSPL level :  " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalSPL +
                                  "\r\nOffset :  " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset;

            CheckBox lCheckBox;
            // Copies every checkbox state again, so PTAFrequencies matches what is on screen even
            // where FreqSelect_Click did not run.
            foreach (Object lObj in this.tbpFrequencies.Controls)
            {
                if (lObj is CheckBox)
                {
                    lCheckBox = lObj as CheckBox;
                    UserSettingsManager.GetInstance.DualSpeechSettings.PTAFrequencies[Convert.ToInt32(lCheckBox.Tag.ToString())] = lCheckBox.Checked;
                }
            }

            // The settings are updated before the config file is written, so the file gets the
            // values just set.
            UserSettingsManager.GetInstance.UpdateDualSpeechSettings();
            UserSettingsManager.GetInstance.SaveConfigFile();
            this.Close();
        }

        /// <summary>
        /// Closes without writing the config file. Values the change handlers already put into
        /// UserSettingsManager, including control keys, stay as they are in memory.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to CheckedChanged of all eleven frequency boxes; the Tag, turned into an int by
        /// GeneralHelper, picks the PTAFrequencies entry to set.
        /// </summary>
        private void FreqSelect_Click(object sender, EventArgs e)
        {
            CheckBox lCheckBox = (CheckBox)sender;
            int lFreqID = GeneralHelper.GetInstance.ConvertFromStringToInt(lCheckBox.Tag.ToString());
            UserSettingsManager.GetInstance.DualSpeechSettings.PTAFrequencies[lFreqID] = lCheckBox.Checked;
        }

        #region CONTROL KEYS

        /// <summary>
        /// One selectable key: KeyName is the stored key name, FullKeyName the text shown in the
        /// boxes, and Keyenable marks it as free to offer.
        /// </summary>
        public struct ControlKeyObj
        {
            // Name of key; Enable/disable in list; Description for screen
            public string KeyName;
            /// <summary>
            /// Set to false by update_ControlkeyList when any action already uses the key;
            /// MakeControlArrayList sets it back to true.
            /// </summary>
            public bool Keyenable;
            public string FullKeyName;
        }
        Hashtable Controlkeytable = new Hashtable();
        /// <summary>
        /// Scratch value reused by AddControlKey; being a struct, each Add boxes its own copy, so
        /// list entries never share state.
        /// </summary>
        ControlKeyObj ContKeyObj = new ControlKeyObj();
        /// <summary>
        /// Master list of 77 ControlKeyObj entries in display order, rebuilt from scratch by
        /// MakeControlArrayList.
        /// </summary>
        ArrayList ControlArrayList = new ArrayList();
        string[,] ControlkeyArray = new string[100, 3];

        /// <summary>
        /// Fills all twenty key boxes so each shows only its own assigned key until it is opened.
        /// </summary>
        private void InitControlKeyDropDowns()
        {
            this.InitDropDownList(cbPlayFile);
            this.InitDropDownList(cbPause);
            this.InitDropDownList(cbStore);
            this.InitDropDownList(cbWordOK);
            this.InitDropDownList(cbWordWrong);
            this.InitDropDownList(cbSpeechTestType);
            this.InitDropDownList(cbCH1OnOff);
            this.InitDropDownList(cbCH2OnOff);
            this.InitDropDownList(cbCH1dBLevelUp);
            this.InitDropDownList(cbCH1dBLevelDown);
            this.InitDropDownList(cbCH2dBLevelUp);
            this.InitDropDownList(cbCH2dBLevelDown);
            this.InitDropDownList(cbSetup);
            this.InitDropDownList(cbCH1LeftRight);
            this.InitDropDownList(cbCH2LeftRight);
            this.InitDropDownList(cbCH1Binaural);
            this.InitDropDownList(cbCH2Binaural);
            this.InitDropDownList(cbCH2TrackSide);
            this.InitDropDownList(cbTalkThrough);
            this.InitDropDownList(cbTalkBack);
        }

        /// <summary>
        /// Writes a default key into nineteen of the twenty actions; cbPause keeps its stored key.
        /// The boxes are then refilled from the new values.
        /// </summary>
        private void buttonDefaultControlKeys_Click(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbPlayFile.Tag] = "F";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbStore.Tag] = "S";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbWordOK.Tag] = "O";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbWordWrong.Tag] = "W";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbSpeechTestType.Tag] = "A";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH1OnOff.Tag] = "D1";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH2OnOff.Tag] = "D2";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH1dBLevelUp.Tag] = "Down";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH1dBLevelDown.Tag] = "Up";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH2dBLevelUp.Tag] = "Next";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH2dBLevelDown.Tag] = "PageUp";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbSetup.Tag] = "Home";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH1LeftRight.Tag] = "E";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH2LeftRight.Tag] = "R";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH1Binaural.Tag] = "B";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH2Binaural.Tag] = "N";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbCH2TrackSide.Tag] = "G";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbTalkThrough.Tag] = "T";
            UserSettingsManager.GetInstance.DualSpeechControlKeys[cbTalkBack.Tag] = "Y";

            // Refilling sets each SelectedIndex, whose TextChanged runs SaveNewControlKey and so
            // calls UpdateDualSpeechControlKeys for every box.
            this.InitControlKeyDropDowns();
        }

        /// <summary>
        /// Adds one entry marked free. An empty FullKeyName makes the display text equal to
        /// KeyName, so letters and F keys show as "A" or "F5".
        /// </summary>
        private void AddControlKey(string KeyName, string FullKeyName)
        {
            this.ContKeyObj.KeyName = KeyName;
            this.ContKeyObj.Keyenable = true;
            if (FullKeyName == "") { this.ContKeyObj.FullKeyName = KeyName; }
            else { this.ContKeyObj.FullKeyName = FullKeyName; }
            this.ControlArrayList.Add(ContKeyObj);
        }

        /// <summary>
        /// Clears first, so repeated calls do not duplicate entries and every Keyenable starts true
        /// again. It adds 15 named keys, 10 digits, 26 letters, 10 numpad digits, 4 numpad
        /// operators and 12 function keys, 77 in all. The order here is the order offered in the
        /// boxes.
        /// </summary>
        private void MakeControlArrayList()
        {
            this.ControlArrayList.Clear();
            // General direction keys
            this.AddControlKey("Left", LanguageManager.GetInstance.GetItem(500));
            this.AddControlKey("Right", LanguageManager.GetInstance.GetItem(501));
            this.AddControlKey("Up", LanguageManager.GetInstance.GetItem(502));
            this.AddControlKey("Down", LanguageManager.GetInstance.GetItem(503));
            this.AddControlKey("Space", LanguageManager.GetInstance.GetItem(504));
            this.AddControlKey("Tab", LanguageManager.GetInstance.GetItem(505));
            this.AddControlKey("Return", LanguageManager.GetInstance.GetItem(506));
            this.AddControlKey("ShiftKey", LanguageManager.GetInstance.GetItem(507));
            this.AddControlKey("PageUp", LanguageManager.GetInstance.GetItem(508));
            this.AddControlKey("Next", LanguageManager.GetInstance.GetItem(509));
            this.AddControlKey("End", LanguageManager.GetInstance.GetItem(510));
            this.AddControlKey("Home", LanguageManager.GetInstance.GetItem(511));
            this.AddControlKey("PrintScreen", LanguageManager.GetInstance.GetItem(512));
            this.AddControlKey("Insert", LanguageManager.GetInstance.GetItem(513));
            this.AddControlKey("Delete", LanguageManager.GetInstance.GetItem(514));

            // Numeric
            this.AddControlKey("D0", "0");
            this.AddControlKey("D1", "1");
            this.AddControlKey("D2", "2");
            this.AddControlKey("D3", "3");
            this.AddControlKey("D4", "4");
            this.AddControlKey("D5", "5");
            this.AddControlKey("D6", "6");
            this.AddControlKey("D7", "7");
            this.AddControlKey("D8", "8");
            this.AddControlKey("D9", "9");

            //Alphabetic
            this.AddControlKey("A", "");
            this.AddControlKey("B", "");
            this.AddControlKey("C", "");
            this.AddControlKey("D", "");
            this.AddControlKey("E", "");
            this.AddControlKey("F", "");
            this.AddControlKey("G", "");
            this.AddControlKey("H", "");
            this.AddControlKey("I", "");
            this.AddControlKey("J", "");
            this.AddControlKey("K", "");
            this.AddControlKey("L", "");
            this.AddControlKey("M", "");
            this.AddControlKey("N", "");
            this.AddControlKey("O", "");
            this.AddControlKey("P", "");
            this.AddControlKey("Q", "");
            this.AddControlKey("R", "");
            this.AddControlKey("S", "");
            this.AddControlKey("T", "");
            this.AddControlKey("U", "");
            this.AddControlKey("V", "");
            this.AddControlKey("W", "");
            this.AddControlKey("X", "");
            this.AddControlKey("Y", "");
            this.AddControlKey("Z", "");

            // Numpad
            this.AddControlKey("NumPad0", "0 (Numpad)");
            this.AddControlKey("NumPad1", "1 (Numpad)");
            this.AddControlKey("NumPad2", "2 (Numpad)");
            this.AddControlKey("NumPad3", "3 (Numpad)");
            this.AddControlKey("NumPad4", "4 (Numpad)");
            this.AddControlKey("NumPad5", "5 (Numpad)");
            this.AddControlKey("NumPad6", "6 (Numpad)");
            this.AddControlKey("NumPad7", "7 (Numpad)");
            this.AddControlKey("NumPad8", "8 (Numpad)");
            this.AddControlKey("NumPad9", "9 (Numpad)");

            this.AddControlKey("Divide", "/ (Divide)");
            this.AddControlKey("Multiply", "* (Multiply)");
            this.AddControlKey("Subtract", "- (Subtract)");
            this.AddControlKey("Add", "+ (Add)");

            // F
            this.AddControlKey("F1", "");
            this.AddControlKey("F2", "");
            this.AddControlKey("F3", "");
            this.AddControlKey("F4", "");
            this.AddControlKey("F5", "");
            this.AddControlKey("F6", "");
            this.AddControlKey("F7", "");
            this.AddControlKey("F8", "");
            this.AddControlKey("F9", "");
            this.AddControlKey("F10", "");
            this.AddControlKey("F11", "");
            this.AddControlKey("F12", "");
        }

        /// <summary>
        /// Rebuilds the master list, marks every key used by any action, this box's own included,
        /// as taken, then appends the remaining free keys to the box. For example, with "F" on
        /// PlayFile and "S" on Store, neither is offered again.
        /// </summary>
        private void update_ControlkeyList(ComboBox _combobox)
        {
            this.MakeControlArrayList();
            for (int i = 0; i < ControlArrayList.Count; i++)
            {
                ControlKeyObj TempControlkeyobj = (ControlKeyObj)ControlArrayList[i];
                // Names match ignoring case under the current culture, so "f" stored for an action
                // still blocks "F".
                foreach (string KeyName in UserSettingsManager.GetInstance.DualSpeechControlKeys.Values)
                {
                    if (TempControlkeyobj.KeyName.Equals(KeyName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        TempControlkeyobj.Keyenable = false;
                        // ControlKeyObj is a struct, so the changed copy has to be stored back or
                        // the flag change is lost.
                        ControlArrayList[i] = TempControlkeyobj;
                    }
                }
            }
            // Fill boxes with all enabled controlkeys
            foreach (ControlKeyObj TempControlkeyobj in ControlArrayList)
            {
                if (TempControlkeyobj.Keyenable)
                    _combobox.Items.Add(TempControlkeyobj.FullKeyName.ToString());
            }
        }

        /// <summary>
        /// Runs when a key box opens. It clears the box, puts its current key first, then the free
        /// keys after it.
        /// </summary>
        private void Generate_ControlKey_DropDownlist(object sender, EventArgs e)
        {
            ComboBox temp = (ComboBox)sender;

            temp.Items.Clear();
            for (int i = 0; i < ControlArrayList.Count; i++)
            {
                ControlKeyObj TempControlkeyobj = (ControlKeyObj)ControlArrayList[i];
                foreach (string KeyName in UserSettingsManager.GetInstance.DualSpeechControlKeys.Values)
                {
                    // The test compares each entry with this box's own stored key, not with the
                    // loop variable. The inner loop therefore only guards against an empty key
                    // table and stops at its first pass.
                    if (TempControlkeyobj.KeyName.Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys[temp.Tag].ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        temp.Items.Add(TempControlkeyobj.FullKeyName.ToString());
                        break;
                    }
                }
            }
            // Free keys come after the current one, and the current key itself is marked taken, so
            // it never appears twice.
            this.update_ControlkeyList(temp);
            // Selecting index 0 keeps the current key. If the stored key is not among the 77,
            // index 0 is the first free key, and TextChanged then stores it.
            temp.SelectedIndex = 0;
        }

        /// <summary>
        /// Wired to TextChanged of every key box. It maps the shown text back to its KeyName and
        /// stores it under the box's Tag.
        /// </summary>
        private void SaveNewControlKey(object sender, EventArgs e)
        {
            ComboBox temp = (ComboBox)sender;

            for (int i = 0; i < ControlArrayList.Count; i++)
            {
                ControlKeyObj TempControlkeyobj = (ControlKeyObj)ControlArrayList[i];

                // An empty or unknown Text matches no entry, so nothing is written. "0" and "0
                // (Numpad)" are distinct texts, so digit and numpad keys stay apart.
                if (TempControlkeyobj.FullKeyName.Equals(temp.Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    UserSettingsManager.GetInstance.DualSpeechControlKeys[temp.Tag] = TempControlkeyobj.KeyName;
                    // The new key is pushed at once, before OK, so Cancel does not undo it.
                    UserSettingsManager.GetInstance.UpdateDualSpeechControlKeys();
                    return;
                }
            }
        }

        /// <summary>
        /// Adds only the box's stored key and selects it. Any exception, such as a failed lookup,
        /// is swallowed and leaves the box with whatever was added.
        /// </summary>
        private void InitDropDownList(ComboBox _combobox)
        {
            _combobox.Items.Clear();
            try
            {
                for (int i = 0; i < ControlArrayList.Count; i++)
                {
                    ControlKeyObj TempControlkeyobj = (ControlKeyObj)ControlArrayList[i];
                    foreach (string KeyName in UserSettingsManager.GetInstance.DualSpeechControlKeys.Values)
                    {
                        // As in Generate_ControlKey_DropDownlist, the inner loop only checks that
                        // the key table has values. The match is against this box's own key.
                        if (TempControlkeyobj.KeyName.Equals(UserSettingsManager.GetInstance.DualSpeechControlKeys[_combobox.Tag].ToString(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            _combobox.Items.Add(TempControlkeyobj.FullKeyName.ToString());
                            // Selecting fires TextChanged, so SaveNewControlKey writes the same
                            // key back at once.
                            _combobox.SelectedIndex = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion CONTROL KEYS

        # region CALIBRATION

        /// <summary>
        /// Shows the current material's calibration file name, SPL and the offset as its friendly
        /// string.
        /// </summary>
        private void UpdateCalibInfoLabel()
        {
            LabelCalibInfo.Text = "File name: " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName +
                "\r\nSPL level: " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalSPL +
                "\r\nOffset: " + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSetFriendlyString;
        }

        /// <summary>
        /// Shown runs after Load and after the form first appears, so an error box from
        /// InitDualSetupForm centers over a visible form.
        /// </summary>
        private void DualChannelSpeechSetup_Shown(object sender, EventArgs e)
        {
            InitDualSetupForm();
        }

        /// <summary>
        /// Runs before Shown, so the readout reflects whatever material was current before
        /// InitDualSetupForm selects one.
        /// </summary>
        private void DualChannelSpeechSetup_Load(object sender, EventArgs e)
        {
            // Update dk label with last Wav File offset level
            label3.Text = "" + USBcont.WaveVolume_dB + "dB"; // In the beginning we must have updated level
            Write_Calibration_read_out();
        }

        /// <summary>
        /// Builds the readout text: attenuation, then the material's offset as a friendly string,
        /// then their sum as dB SPL. It is refreshed on Load and after each volume step, not when
        /// another material is selected.
        /// </summary>
        void Write_Calibration_read_out()
        {
            // The entire level
            String lText = LanguageManager.GetInstance.GetItem(860) + "  Att[" + USBcont.WaveVolume_dB + "dB] ";

            // Find out off which transducer level is adjusted:
            switch (MainForm.GetInstance.RightControl.OperationControlContainer.GetSpeechControlPanel.SA0.SignalOutputSpeech)
            {
                case AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorLeft:
                    break;

                case AudioConsole.BusinessLogic.Concepts.SignalOutput.AirConductorRight:
                    break;

                case AudioConsole.BusinessLogic.Concepts.SignalOutput.BoneConductorBinaural:
                    break;

                case AudioConsole.BusinessLogic.Concepts.SignalOutput.FreeFieldLeft:
                    break;

                case AudioConsole.BusinessLogic.Concepts.SignalOutput.FreeFieldRight:
                    break;

                case AudioConsole.BusinessLogic.Concepts.SignalOutput.FreeFieldBinaural:
                    break;
            }

            lText += " + WavefileOffSet[" + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset_FriendlyString + "]";

            // Calculate the dBSPL i.e. what should written in calibration file
            float lReadOut = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset; // Unit is [dB]
            // CalOffset is divided by ten before it is added. A CalOffset of 25 with a volume of
            // 60 dB gives 2.5 + 60 = 62.5 dB SPL.
            float offSetCorDB = lReadOut / 10.0f;
            offSetCorDB += USBcont.WaveVolume_dB; // Calc total dBSPL

            lText += " = " + offSetCorDB.ToString() + "dB SPL";

            label4.Text = lText;
        }

        /// <summary>
        /// Makes the chosen material current in SpeechMaterialManager. The panel call comes after
        /// the assignment, so the new material is already current when it runs.
        /// </summary>
        private void comboBoxSelectCalib_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = comboBoxSelectCalib.SelectedItem as SpeechMaterialObject;
            MainForm.GetInstance.RightControl.OperationControlContainer.GetDualSpeechControlPanel.SetCardPlaybackLevelCalibrationOffsetForTransducer();
            this.UpdateCalibInfoLabel();
        }

        /// <summary>
        /// Fires when the device finishes the file. It restores the play caption and icon and
        /// re-enables the volume buttons disabled at start.
        /// </summary>
        private void USBcont_OnPlayWav_End(Object sender, EventArgs e)
        {
            this.buttonPlayCalib.Image = global::AudioConsole.Properties.Resources.play;
            this.buttonPlayCalib.Text = _TextPlayCalibWavefile;
            button1.Enabled = true;
            button2.Enabled = true;
        }

        /// <summary>
        /// Toggles on WavPlaying_busy: a busy device is stopped and the button reset; otherwise the
        /// calibration file of the current material is started.
        /// </summary>
        private void buttonPlayCalib_Click(object sender, EventArgs e)
        {
            if (USBcont.WavPlaying_busy)
            {
                this.buttonPlayCalib.Text = _TextPlayCalibWavefile;
                USBcont.StopWav();
                this.buttonPlayCalib.Image = global::AudioConsole.Properties.Resources.play;
                button1.Enabled = true;
                button2.Enabled = true;
            }
            else
            {
                // The volume buttons stay disabled while playing and come back on stop or on
                // OnPlayWav_End.
                button1.Enabled = false;
                button2.Enabled = false;
                this.buttonPlayCalib.Text = _TextStop;
                this.buttonPlayCalib.Image = global::AudioConsole.Properties.Resources.stop;
                // Channel 0 is selected here, as in the volume handlers, before the track and
                // output are set.
                USBcont.SelectChannel(0);

                USBcont.WavTrack = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalWavFileName;
                // The input track comes from the material's mono-test track side; the output side
                // comes from the radio buttons.
                USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_MonoTest;

                if (this.radioButtonLeft.Checked)
                    USBcont.WavTrackOutput = 0;                                 // 0 == Left, 1 == Right
                else
                    USBcont.WavTrackOutput = 1;

                // The file is opened first, then the start position and length from the material
                // are set and applied with WavSetTime before PlayWav starts it.
                USBcont.WavOpenFile();
                USBcont.WaveStartTime = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalStartPos;
                USBcont.WavePlayTime = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalLenght;
                USBcont.WavSetTime();
                USBcont.PlayWav();
            }
        }

        /// <summary>
        /// Raises the device's wave volume by 5 dB, applies it to channel 0 and refreshes label3
        /// and the readout.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            USBcont.SelectChannel(0);
            // Only a value below 100 is raised, so 95 becomes 100 and then stays. A value such as
            // 98 would still rise to 103.
            if (USBcont.WaveVolume_dB < 100) USBcont.WaveVolume_dB += 5;
            USBcont.SetWaveVolume();

            // Update dk label
            label3.Text = "" + USBcont.WaveVolume_dB + "dB";
            Write_Calibration_read_out();
        }

        /// <summary>
        /// Lowers the wave volume by 5 dB on channel 0 with no lower bound, then refreshes label3
        /// and the readout.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            USBcont.SelectChannel(0);
            USBcont.WaveVolume_dB -= 5;
            USBcont.SetWaveVolume();

            // Update dk label
            label3.Text = "" + USBcont.WaveVolume_dB + "dB";
            Write_Calibration_read_out();
        }

        /// <summary>
        /// Opens the calibration dialog modally; once it closes, the info label shows the
        /// material's possibly changed offset.
        /// </summary>
        private void buttonMakeAutoCalib_Click(object sender, EventArgs e)
        {
            // Make a new Calibfile, and add the offset to current SpeechMaterial
            SpeechCalibration _Autocalib = new SpeechCalibration();
            _Autocalib.ShowDialog();
            this.UpdateCalibInfoLabel();
        }

        /// <summary>
        /// Enables or disables the whole calibration group at once, with every control inside it.
        /// </summary>
        public void EnableDisableCalibrationControl(bool flag)
        {
            gbCalibration.Enabled = flag;
        }

        #endregion CALIBRATION

        /// <summary>
        /// Also fires when InitDualSetupForm loads the setting, writing the same value back.
        /// </summary>
        private void cbDisplayNoOperatorHeadsetWarning_CheckedChanged(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.DualSpeechSettings.DisplayNoOperatorHeadsetWarning = this.cbDisplayNoOperatorHeadsetWarning.Checked;
        }

        /// <summary>
        /// Runs each time the form gains focus again, so a checked browse button leads to Select on
        /// _ssm every time.
        /// </summary>
        private void DualChannelSpeechSetup_Activated(object sender, EventArgs e)
        {
            if (associateSpeechMaterial1.ButtonBrowse.Checked) _ssm.Select();
        }
        /// <summary>
        /// Slider step times 5 gives dB, e.g. step 12 stores 60 for channel 1 and shows "60 dB".
        /// </summary>
        private void tbStartDBLevel_ValueChanged(object sender, EventArgs e)
        {
            int lDBLevel = tbStartDBLevel.Value * 5;
            UserSettingsManager.GetInstance.DualSpeechSettings.DefaultStartCH1dBLevel = lDBLevel;
            lblStartDBLevelValue.Text = String.Concat(lDBLevel, " dB");
        }

        /// <summary>
        /// Same as the channel 1 slider, for the channel 2 start level.
        /// </summary>
        private void tbMaskingDBLevel_ValueChanged(object sender, EventArgs e)
        {
            int lDBLevel = tbMaskingDBLevel.Value * 5;
            UserSettingsManager.GetInstance.DualSpeechSettings.DefaultStartCH2dBLevel = lDBLevel;
            lblMaskingDBLevelValue.Text = String.Concat(lDBLevel, " dB");
        }

        /// <summary>
        /// Disposes the designer container, then the form through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls and wires their events. The Tag of each key box is the
        /// key under which DualSpeechControlKeys stores its action, and the Tag of each frequency
        /// checkbox is its PTAFrequencies index.
        /// </summary>
        private void InitializeComponent()
        {
            SpeechMaterialObject speechMaterialObject1 = new SpeechMaterialObject();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tabGeneralSettings = new TabPage();
            this.gbStartDBLevels = new GroupBox();
            this.tbMaskingDBLevel = new TrackBar();
            this.tbStartDBLevel = new TrackBar();
            this.lblStartDBLevel = new Label();
            this.lblMaskingDBLevelValue = new Label();
            this.lblStartDBLevelValue = new Label();
            this.lblMaskingDBLevel = new Label();
            this.cbDisplayNoOperatorHeadsetWarning = new CheckBox();
            this.associateSpeechMaterial1 = new AudioConsole.Presentation.UserControls.AssociateSpeechMaterial();
            this.gbControlKeys = new GroupBox();
            this.lblCH1Binaural = new Label();
            this.cbCH1Binaural = new ComboBox();
            this.lblCH2TrackSide = new Label();
            this.lblCH2Binaural = new Label();
            this.cbCH2TrackSide = new ComboBox();
            this.cbCH2Binaural = new ComboBox();
            this.label5 = new Label();
            this.cbCH2LeftRight = new ComboBox();
            this.label2 = new Label();
            this.cbCH1OnOff = new ComboBox();
            this.lblSetup = new Label();
            this.lblPlayFile = new Label();
            this.lblDBLevelUp = new Label();
            this.lblDBLevelDown = new Label();
            this.btnDefaultControlKeys = new Button();
            this.lblLeftRight = new Label();
            this.cbSetup = new ComboBox();
            this.cbPlayFile = new ComboBox();
            this.lblMixer = new Label();
            this.cbCH1dBLevelUp = new ComboBox();
            this.lblTalkBack = new Label();
            this.cbCH1dBLevelDown = new ComboBox();
            this.lblMaskingDBLevelDown = new Label();
            this.cbCH1LeftRight = new ComboBox();
            this.lblMaskingDBLevelUp = new Label();
            this.lblMaskinOnOff = new Label();
            this.cbSpeechTestType = new ComboBox();
            this.lblWordWrong = new Label();
            this.cbTalkThrough = new ComboBox();
            this.lblWordOK = new Label();
            this.cbCH2dBLevelDown = new ComboBox();
            this.lblStore = new Label();
            this.cbCH2dBLevelUp = new ComboBox();
            this.cbCH2OnOff = new ComboBox();
            this.lblTalkThrough = new Label();
            this.cbWordWrong = new ComboBox();
            this.cbStore = new ComboBox();
            this.cbWordOK = new ComboBox();
            this.cbTalkBack = new ComboBox();
            this.gbPTAFrequencies = new GroupBox();
            this.tbpFrequencies = new TableLayoutPanel();
            this.FreqSelect_10 = new CheckBox();
            this.FreqSelect_9 = new CheckBox();
            this.FreqSelect_8 = new CheckBox();
            this.FreqSelect_7 = new CheckBox();
            this.FreqSelect_6 = new CheckBox();
            this.FreqSelect_5 = new CheckBox();
            this.FreqSelect_4 = new CheckBox();
            this.FreqSelect_3 = new CheckBox();
            this.FreqSelect_2 = new CheckBox();
            this.FreqSelect_1 = new CheckBox();
            this.FreqSelect_0 = new CheckBox();
            this.tcSpeechSetup = new TabControl();
            this.tabCalibration = new TabPage();
            this.gbCalibration = new GroupBox();
            this.label4 = new Label();
            this.buttonMakeAutoCalib = new Button();
            this.label3 = new Label();
            this.button2 = new Button();
            this.button1 = new Button();
            this.comboBoxSelectCalib = new ComboBox();
            this.radioButtonRight = new RadioButton();
            this.radioButtonLeft = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.LabelCalibInfo = new Label();
            this.buttonPlayCalib = new Button();
            this.label_selectSpeechmaterieal = new Label();
            this.label1 = new Label();
            this.label12 = new Label();
            this.comboBox2 = new ComboBox();
            this.label13 = new Label();
            this.checkBoxLeftStartUp = new CheckBox();
            this.checkBoxRightStartUp = new CheckBox();
            this.label14 = new Label();
            this.label15 = new Label();
            this.trackBar6 = new TrackBar();
            this.label17 = new Label();
            this.label16 = new Label();
            this.checkBox3 = new CheckBox();
            this.groupBox6 = new GroupBox();
            this.label18 = new Label();
            this.label19 = new Label();
            this.trackBar7 = new TrackBar();
            this.checkBoxFixedTonelenght = new CheckBox();
            this.groupBox7 = new GroupBox();
            this.trackBar11 = new TrackBar();
            this.label28 = new Label();
            this.label27 = new Label();
            this.groupBox9 = new GroupBox();
            this.checkBox5 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.lblPauseTest = new Label();
            this.cbPause = new ComboBox();
            this.tabGeneralSettings.SuspendLayout();
            this.gbStartDBLevels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaskingDBLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartDBLevel)).BeginInit();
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
            this.btnOK.Location = new Point(645, 540);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(103, 34);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(536, 540);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(103, 34);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.button2_Click);
            // 
            // tabGeneralSettings
            // 
            this.tabGeneralSettings.BackColor = Color.WhiteSmoke;
            this.tabGeneralSettings.Controls.Add(this.gbStartDBLevels);
            this.tabGeneralSettings.Controls.Add(this.cbDisplayNoOperatorHeadsetWarning);
            this.tabGeneralSettings.Controls.Add(this.associateSpeechMaterial1);
            this.tabGeneralSettings.Controls.Add(this.gbControlKeys);
            this.tabGeneralSettings.Controls.Add(this.gbPTAFrequencies);
            this.tabGeneralSettings.Location = new Point(4, 22);
            this.tabGeneralSettings.Name = "tabGeneralSettings";
            this.tabGeneralSettings.Padding = new Padding(3);
            this.tabGeneralSettings.Size = new Size(736, 504);
            this.tabGeneralSettings.TabIndex = 0;
            this.tabGeneralSettings.Text = "General";
            // 
            // gbStartDBLevels
            // 
            this.gbStartDBLevels.Controls.Add(this.tbMaskingDBLevel);
            this.gbStartDBLevels.Controls.Add(this.tbStartDBLevel);
            this.gbStartDBLevels.Controls.Add(this.lblStartDBLevel);
            this.gbStartDBLevels.Controls.Add(this.lblMaskingDBLevelValue);
            this.gbStartDBLevels.Controls.Add(this.lblStartDBLevelValue);
            this.gbStartDBLevels.Controls.Add(this.lblMaskingDBLevel);
            this.gbStartDBLevels.Location = new Point(212, 349);
            this.gbStartDBLevels.Name = "gbStartDBLevels";
            this.gbStartDBLevels.Size = new Size(192, 148);
            this.gbStartDBLevels.TabIndex = 34;
            this.gbStartDBLevels.TabStop = false;
            this.gbStartDBLevels.Text = "Start DB Levels";
            // 
            // tbMaskingDBLevel
            // 
            this.tbMaskingDBLevel.BackColor = Color.WhiteSmoke;
            this.tbMaskingDBLevel.LargeChange = 1;
            this.tbMaskingDBLevel.Location = new Point(12, 101);
            this.tbMaskingDBLevel.Maximum = 16;
            this.tbMaskingDBLevel.Name = "tbMaskingDBLevel";
            this.tbMaskingDBLevel.Size = new Size(174, 45);
            this.tbMaskingDBLevel.TabIndex = 1;
            this.tbMaskingDBLevel.ValueChanged += new EventHandler(this.tbMaskingDBLevel_ValueChanged);
            // 
            // tbStartDBLevel
            // 
            this.tbStartDBLevel.BackColor = Color.WhiteSmoke;
            this.tbStartDBLevel.LargeChange = 1;
            this.tbStartDBLevel.Location = new Point(12, 42);
            this.tbStartDBLevel.Maximum = 16;
            this.tbStartDBLevel.Name = "tbStartDBLevel";
            this.tbStartDBLevel.Size = new Size(174, 45);
            this.tbStartDBLevel.TabIndex = 0;
            this.tbStartDBLevel.Value = 5;
            this.tbStartDBLevel.ValueChanged += new EventHandler(this.tbStartDBLevel_ValueChanged);
            // 
            // lblStartDBLevel
            // 
            this.lblStartDBLevel.AutoSize = true;
            this.lblStartDBLevel.Location = new Point(12, 26);
            this.lblStartDBLevel.Name = "lblStartDBLevel";
            this.lblStartDBLevel.Size = new Size(96, 13);
            this.lblStartDBLevel.TabIndex = 27;
            this.lblStartDBLevel.Text = "Channel 1 dB level";
            // 
            // lblMaskingDBLevelValue
            // 
            this.lblMaskingDBLevelValue.Location = new Point(137, 88);
            this.lblMaskingDBLevelValue.Name = "lblMaskingDBLevelValue";
            this.lblMaskingDBLevelValue.Size = new Size(43, 13);
            this.lblMaskingDBLevelValue.TabIndex = 29;
            this.lblMaskingDBLevelValue.Text = "1";
            this.lblMaskingDBLevelValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblStartDBLevelValue
            // 
            this.lblStartDBLevelValue.Location = new Point(137, 26);
            this.lblStartDBLevelValue.Name = "lblStartDBLevelValue";
            this.lblStartDBLevelValue.Size = new Size(43, 13);
            this.lblStartDBLevelValue.TabIndex = 28;
            this.lblStartDBLevelValue.Text = "1";
            this.lblStartDBLevelValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblMaskingDBLevel
            // 
            this.lblMaskingDBLevel.AutoSize = true;
            this.lblMaskingDBLevel.Location = new Point(14, 87);
            this.lblMaskingDBLevel.Name = "lblMaskingDBLevel";
            this.lblMaskingDBLevel.Size = new Size(96, 13);
            this.lblMaskingDBLevel.TabIndex = 26;
            this.lblMaskingDBLevel.Text = "Channel 2 dB level";
            // 
            // cbDisplayNoOperatorHeadsetWarning
            // 
            this.cbDisplayNoOperatorHeadsetWarning.Location = new Point(410, 349);
            this.cbDisplayNoOperatorHeadsetWarning.Name = "cbDisplayNoOperatorHeadsetWarning";
            this.cbDisplayNoOperatorHeadsetWarning.Size = new Size(187, 148);
            this.cbDisplayNoOperatorHeadsetWarning.TabIndex = 33;
            this.cbDisplayNoOperatorHeadsetWarning.Text = "Display warning when no operator headset is connected";
            this.cbDisplayNoOperatorHeadsetWarning.UseVisualStyleBackColor = true;
            this.cbDisplayNoOperatorHeadsetWarning.CheckedChanged += new EventHandler(this.cbDisplayNoOperatorHeadsetWarning_CheckedChanged);
            // 
            // associateSpeechMaterial1
            // 
            this.associateSpeechMaterial1.Location = new Point(0, 347);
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
            speechMaterialObject1.SpeechMaterialTagName = "";
            speechMaterialObject1.SpeechMaterialType = 0;
            speechMaterialObject1.SpeechShortTestName = "";
            speechMaterialObject1.SPN_RETSPL = 0;
            speechMaterialObject1.TrackSide_for_BinauralTest = 0;
            speechMaterialObject1.TrackSide_for_MonoTest = 0;
            speechMaterialObject1.WAVFileOffSet10 = 9999;
            speechMaterialObject1.WN_RETSPL = 114;
            this.associateSpeechMaterial1.SelectedObject = speechMaterialObject1;
            this.associateSpeechMaterial1.Size = new Size(206, 158);
            this.associateSpeechMaterial1.TabIndex = 32;
            // 
            // gbControlKeys
            // 
            this.gbControlKeys.BackColor = Color.Transparent;
            this.gbControlKeys.Controls.Add(this.lblPauseTest);
            this.gbControlKeys.Controls.Add(this.cbPause);
            this.gbControlKeys.Controls.Add(this.lblCH1Binaural);
            this.gbControlKeys.Controls.Add(this.cbCH1Binaural);
            this.gbControlKeys.Controls.Add(this.lblCH2TrackSide);
            this.gbControlKeys.Controls.Add(this.lblCH2Binaural);
            this.gbControlKeys.Controls.Add(this.cbCH2TrackSide);
            this.gbControlKeys.Controls.Add(this.cbCH2Binaural);
            this.gbControlKeys.Controls.Add(this.label5);
            this.gbControlKeys.Controls.Add(this.cbCH2LeftRight);
            this.gbControlKeys.Controls.Add(this.label2);
            this.gbControlKeys.Controls.Add(this.cbCH1OnOff);
            this.gbControlKeys.Controls.Add(this.lblSetup);
            this.gbControlKeys.Controls.Add(this.lblPlayFile);
            this.gbControlKeys.Controls.Add(this.lblDBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblDBLevelDown);
            this.gbControlKeys.Controls.Add(this.btnDefaultControlKeys);
            this.gbControlKeys.Controls.Add(this.lblLeftRight);
            this.gbControlKeys.Controls.Add(this.cbSetup);
            this.gbControlKeys.Controls.Add(this.cbPlayFile);
            this.gbControlKeys.Controls.Add(this.lblMixer);
            this.gbControlKeys.Controls.Add(this.cbCH1dBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblTalkBack);
            this.gbControlKeys.Controls.Add(this.cbCH1dBLevelDown);
            this.gbControlKeys.Controls.Add(this.lblMaskingDBLevelDown);
            this.gbControlKeys.Controls.Add(this.cbCH1LeftRight);
            this.gbControlKeys.Controls.Add(this.lblMaskingDBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblMaskinOnOff);
            this.gbControlKeys.Controls.Add(this.cbSpeechTestType);
            this.gbControlKeys.Controls.Add(this.lblWordWrong);
            this.gbControlKeys.Controls.Add(this.cbTalkThrough);
            this.gbControlKeys.Controls.Add(this.lblWordOK);
            this.gbControlKeys.Controls.Add(this.cbCH2dBLevelDown);
            this.gbControlKeys.Controls.Add(this.lblStore);
            this.gbControlKeys.Controls.Add(this.cbCH2dBLevelUp);
            this.gbControlKeys.Controls.Add(this.cbCH2OnOff);
            this.gbControlKeys.Controls.Add(this.lblTalkThrough);
            this.gbControlKeys.Controls.Add(this.cbWordWrong);
            this.gbControlKeys.Controls.Add(this.cbStore);
            this.gbControlKeys.Controls.Add(this.cbWordOK);
            this.gbControlKeys.Controls.Add(this.cbTalkBack);
            this.gbControlKeys.Location = new Point(6, 3);
            this.gbControlKeys.Name = "gbControlKeys";
            this.gbControlKeys.Size = new Size(591, 338);
            this.gbControlKeys.TabIndex = 25;
            this.gbControlKeys.TabStop = false;
            this.gbControlKeys.Text = "Control Key Shortcuts";
            // 
            // lblCH1Binaural
            // 
            this.lblCH1Binaural.AutoSize = true;
            this.lblCH1Binaural.Location = new Point(285, 46);
            this.lblCH1Binaural.Name = "lblCH1Binaural";
            this.lblCH1Binaural.Size = new Size(69, 13);
            this.lblCH1Binaural.TabIndex = 58;
            this.lblCH1Binaural.Text = "CH1 Binaural";
            // 
            // cbCH1Binaural
            // 
            this.cbCH1Binaural.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH1Binaural.FormattingEnabled = true;
            this.cbCH1Binaural.Location = new Point(472, 45);
            this.cbCH1Binaural.Name = "cbCH1Binaural";
            this.cbCH1Binaural.Size = new Size(104, 21);
            this.cbCH1Binaural.TabIndex = 54;
            this.cbCH1Binaural.Tag = "CH1Binaural";
            this.cbCH1Binaural.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH1Binaural.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblCH2TrackSide
            // 
            this.lblCH2TrackSide.AutoSize = true;
            this.lblCH2TrackSide.Location = new Point(285, 102);
            this.lblCH2TrackSide.Name = "lblCH2TrackSide";
            this.lblCH2TrackSide.Size = new Size(81, 13);
            this.lblCH2TrackSide.TabIndex = 57;
            this.lblCH2TrackSide.Text = "CH2 Track side";
            // 
            // lblCH2Binaural
            // 
            this.lblCH2Binaural.AutoSize = true;
            this.lblCH2Binaural.Location = new Point(285, 72);
            this.lblCH2Binaural.Name = "lblCH2Binaural";
            this.lblCH2Binaural.Size = new Size(69, 13);
            this.lblCH2Binaural.TabIndex = 55;
            this.lblCH2Binaural.Text = "CH2 Binaural";
            // 
            // cbCH2TrackSide
            // 
            this.cbCH2TrackSide.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH2TrackSide.FormattingEnabled = true;
            this.cbCH2TrackSide.Location = new Point(472, 99);
            this.cbCH2TrackSide.Name = "cbCH2TrackSide";
            this.cbCH2TrackSide.Size = new Size(104, 21);
            this.cbCH2TrackSide.TabIndex = 53;
            this.cbCH2TrackSide.Tag = "CH2TrackSide";
            this.cbCH2TrackSide.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH2TrackSide.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // cbCH2Binaural
            // 
            this.cbCH2Binaural.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH2Binaural.FormattingEnabled = true;
            this.cbCH2Binaural.Location = new Point(472, 71);
            this.cbCH2Binaural.Name = "cbCH2Binaural";
            this.cbCH2Binaural.Size = new Size(104, 21);
            this.cbCH2Binaural.TabIndex = 51;
            this.cbCH2Binaural.Tag = "CH2Binaural";
            this.cbCH2Binaural.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH2Binaural.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 230);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "CH2 Left/Right";
            // 
            // cbCH2LeftRight
            // 
            this.cbCH2LeftRight.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH2LeftRight.FormattingEnabled = true;
            this.cbCH2LeftRight.Location = new Point(146, 227);
            this.cbCH2LeftRight.Name = "cbCH2LeftRight";
            this.cbCH2LeftRight.Size = new Size(104, 21);
            this.cbCH2LeftRight.TabIndex = 49;
            this.cbCH2LeftRight.Tag = "CH2LeftRight";
            this.cbCH2LeftRight.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH2LeftRight.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 257);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "CH1 On/Off";
            // 
            // cbCH1OnOff
            // 
            this.cbCH1OnOff.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH1OnOff.FormattingEnabled = true;
            this.cbCH1OnOff.Location = new Point(146, 254);
            this.cbCH1OnOff.Name = "cbCH1OnOff";
            this.cbCH1OnOff.Size = new Size(104, 21);
            this.cbCH1OnOff.TabIndex = 47;
            this.cbCH1OnOff.Tag = "CH1OnOff";
            this.cbCH1OnOff.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH1OnOff.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblSetup
            // 
            this.lblSetup.AutoSize = true;
            this.lblSetup.Location = new Point(285, 260);
            this.lblSetup.Name = "lblSetup";
            this.lblSetup.Size = new Size(35, 13);
            this.lblSetup.TabIndex = 40;
            this.lblSetup.Text = "Setup";
            // 
            // lblPlayFile
            // 
            this.lblPlayFile.AutoSize = true;
            this.lblPlayFile.Location = new Point(6, 22);
            this.lblPlayFile.Name = "lblPlayFile";
            this.lblPlayFile.Size = new Size(46, 13);
            this.lblPlayFile.TabIndex = 39;
            this.lblPlayFile.Text = "Play File";
            // 
            // lblDBLevelUp
            // 
            this.lblDBLevelUp.AutoSize = true;
            this.lblDBLevelUp.Location = new Point(6, 150);
            this.lblDBLevelUp.Name = "lblDBLevelUp";
            this.lblDBLevelUp.Size = new Size(90, 13);
            this.lblDBLevelUp.TabIndex = 38;
            this.lblDBLevelUp.Text = "CH1 dB Level Up";
            // 
            // lblDBLevelDown
            // 
            this.lblDBLevelDown.AutoSize = true;
            this.lblDBLevelDown.Location = new Point(6, 176);
            this.lblDBLevelDown.Name = "lblDBLevelDown";
            this.lblDBLevelDown.Size = new Size(104, 13);
            this.lblDBLevelDown.TabIndex = 37;
            this.lblDBLevelDown.Text = "CH1 dB Level Down";
            // 
            // btnDefaultControlKeys
            // 
            this.btnDefaultControlKeys.Location = new Point(10, 306);
            this.btnDefaultControlKeys.Name = "btnDefaultControlKeys";
            this.btnDefaultControlKeys.Size = new Size(87, 23);
            this.btnDefaultControlKeys.TabIndex = 36;
            this.btnDefaultControlKeys.Text = "Defaults";
            this.btnDefaultControlKeys.UseVisualStyleBackColor = true;
            this.btnDefaultControlKeys.Click += new EventHandler(this.buttonDefaultControlKeys_Click);
            // 
            // lblLeftRight
            // 
            this.lblLeftRight.AutoSize = true;
            this.lblLeftRight.Location = new Point(6, 203);
            this.lblLeftRight.Name = "lblLeftRight";
            this.lblLeftRight.Size = new Size(79, 13);
            this.lblLeftRight.TabIndex = 35;
            this.lblLeftRight.Text = "CH1 Left/Right";
            // 
            // cbSetup
            // 
            this.cbSetup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSetup.FormattingEnabled = true;
            this.cbSetup.Location = new Point(472, 257);
            this.cbSetup.Name = "cbSetup";
            this.cbSetup.Size = new Size(104, 21);
            this.cbSetup.TabIndex = 23;
            this.cbSetup.Tag = "DualSpeechSetup";
            this.cbSetup.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbSetup.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // cbPlayFile
            // 
            this.cbPlayFile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPlayFile.FormattingEnabled = true;
            this.cbPlayFile.Location = new Point(146, 19);
            this.cbPlayFile.Name = "cbPlayFile";
            this.cbPlayFile.Size = new Size(104, 21);
            this.cbPlayFile.TabIndex = 22;
            this.cbPlayFile.Tag = "PlayFile";
            this.cbPlayFile.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbPlayFile.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblMixer
            // 
            this.lblMixer.AutoSize = true;
            this.lblMixer.Location = new Point(285, 233);
            this.lblMixer.Name = "lblMixer";
            this.lblMixer.Size = new Size(95, 13);
            this.lblMixer.TabIndex = 33;
            this.lblMixer.Text = "Speech Test Type";
            // 
            // cbCH1dBLevelUp
            // 
            this.cbCH1dBLevelUp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH1dBLevelUp.FormattingEnabled = true;
            this.cbCH1dBLevelUp.Location = new Point(146, 147);
            this.cbCH1dBLevelUp.Name = "cbCH1dBLevelUp";
            this.cbCH1dBLevelUp.Size = new Size(104, 21);
            this.cbCH1dBLevelUp.TabIndex = 21;
            this.cbCH1dBLevelUp.Tag = "CH1DBLevelUp";
            this.cbCH1dBLevelUp.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH1dBLevelUp.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblTalkBack
            // 
            this.lblTalkBack.AutoSize = true;
            this.lblTalkBack.Location = new Point(285, 207);
            this.lblTalkBack.Name = "lblTalkBack";
            this.lblTalkBack.Size = new Size(56, 13);
            this.lblTalkBack.TabIndex = 32;
            this.lblTalkBack.Text = "Talk Back";
            // 
            // cbCH1dBLevelDown
            // 
            this.cbCH1dBLevelDown.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH1dBLevelDown.FormattingEnabled = true;
            this.cbCH1dBLevelDown.Location = new Point(146, 173);
            this.cbCH1dBLevelDown.Name = "cbCH1dBLevelDown";
            this.cbCH1dBLevelDown.Size = new Size(104, 21);
            this.cbCH1dBLevelDown.TabIndex = 20;
            this.cbCH1dBLevelDown.Tag = "CH1DBLevelDown";
            this.cbCH1dBLevelDown.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH1dBLevelDown.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblMaskingDBLevelDown
            // 
            this.lblMaskingDBLevelDown.AutoSize = true;
            this.lblMaskingDBLevelDown.Location = new Point(285, 157);
            this.lblMaskingDBLevelDown.Name = "lblMaskingDBLevelDown";
            this.lblMaskingDBLevelDown.Size = new Size(104, 13);
            this.lblMaskingDBLevelDown.TabIndex = 31;
            this.lblMaskingDBLevelDown.Text = "CH2 dB Level Down";
            // 
            // cbCH1LeftRight
            // 
            this.cbCH1LeftRight.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH1LeftRight.FormattingEnabled = true;
            this.cbCH1LeftRight.Location = new Point(146, 200);
            this.cbCH1LeftRight.Name = "cbCH1LeftRight";
            this.cbCH1LeftRight.Size = new Size(104, 21);
            this.cbCH1LeftRight.TabIndex = 19;
            this.cbCH1LeftRight.Tag = "CH1LeftRight";
            this.cbCH1LeftRight.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH1LeftRight.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblMaskingDBLevelUp
            // 
            this.lblMaskingDBLevelUp.AutoSize = true;
            this.lblMaskingDBLevelUp.Location = new Point(285, 130);
            this.lblMaskingDBLevelUp.Name = "lblMaskingDBLevelUp";
            this.lblMaskingDBLevelUp.Size = new Size(90, 13);
            this.lblMaskingDBLevelUp.TabIndex = 30;
            this.lblMaskingDBLevelUp.Text = "CH2 dB Level Up";
            // 
            // lblMaskinOnOff
            // 
            this.lblMaskinOnOff.AutoSize = true;
            this.lblMaskinOnOff.Location = new Point(285, 22);
            this.lblMaskinOnOff.Name = "lblMaskinOnOff";
            this.lblMaskinOnOff.Size = new Size(64, 13);
            this.lblMaskinOnOff.TabIndex = 29;
            this.lblMaskinOnOff.Text = "CH2 On/Off";
            // 
            // cbSpeechTestType
            // 
            this.cbSpeechTestType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSpeechTestType.FormattingEnabled = true;
            this.cbSpeechTestType.Location = new Point(472, 230);
            this.cbSpeechTestType.Name = "cbSpeechTestType";
            this.cbSpeechTestType.Size = new Size(104, 21);
            this.cbSpeechTestType.TabIndex = 17;
            this.cbSpeechTestType.Tag = "DualSpeechTestType";
            this.cbSpeechTestType.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbSpeechTestType.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblWordWrong
            // 
            this.lblWordWrong.AutoSize = true;
            this.lblWordWrong.Location = new Point(6, 126);
            this.lblWordWrong.Name = "lblWordWrong";
            this.lblWordWrong.Size = new Size(68, 13);
            this.lblWordWrong.TabIndex = 28;
            this.lblWordWrong.Text = "Word Wrong";
            // 
            // cbTalkThrough
            // 
            this.cbTalkThrough.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTalkThrough.FormattingEnabled = true;
            this.cbTalkThrough.Location = new Point(472, 178);
            this.cbTalkThrough.Name = "cbTalkThrough";
            this.cbTalkThrough.Size = new Size(104, 21);
            this.cbTalkThrough.TabIndex = 16;
            this.cbTalkThrough.Tag = "TalkThrough";
            this.cbTalkThrough.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbTalkThrough.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblWordOK
            // 
            this.lblWordOK.AutoSize = true;
            this.lblWordOK.Location = new Point(6, 98);
            this.lblWordOK.Name = "lblWordOK";
            this.lblWordOK.Size = new Size(51, 13);
            this.lblWordOK.TabIndex = 27;
            this.lblWordOK.Text = "Word OK";
            // 
            // cbCH2dBLevelDown
            // 
            this.cbCH2dBLevelDown.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH2dBLevelDown.FormattingEnabled = true;
            this.cbCH2dBLevelDown.Location = new Point(472, 152);
            this.cbCH2dBLevelDown.Name = "cbCH2dBLevelDown";
            this.cbCH2dBLevelDown.Size = new Size(104, 21);
            this.cbCH2dBLevelDown.TabIndex = 15;
            this.cbCH2dBLevelDown.Tag = "CH2DBLevelDown";
            this.cbCH2dBLevelDown.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH2dBLevelDown.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new Point(6, 72);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new Size(32, 13);
            this.lblStore.TabIndex = 26;
            this.lblStore.Text = "Save";
            // 
            // cbCH2dBLevelUp
            // 
            this.cbCH2dBLevelUp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH2dBLevelUp.FormattingEnabled = true;
            this.cbCH2dBLevelUp.Location = new Point(472, 126);
            this.cbCH2dBLevelUp.Name = "cbCH2dBLevelUp";
            this.cbCH2dBLevelUp.Size = new Size(104, 21);
            this.cbCH2dBLevelUp.TabIndex = 14;
            this.cbCH2dBLevelUp.Tag = "CH2DBLevelUp";
            this.cbCH2dBLevelUp.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH2dBLevelUp.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // cbCH2OnOff
            // 
            this.cbCH2OnOff.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCH2OnOff.FormattingEnabled = true;
            this.cbCH2OnOff.Location = new Point(472, 19);
            this.cbCH2OnOff.Name = "cbCH2OnOff";
            this.cbCH2OnOff.Size = new Size(104, 21);
            this.cbCH2OnOff.TabIndex = 13;
            this.cbCH2OnOff.Tag = "CH2OnOff";
            this.cbCH2OnOff.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbCH2OnOff.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // lblTalkThrough
            // 
            this.lblTalkThrough.AutoSize = true;
            this.lblTalkThrough.Location = new Point(285, 181);
            this.lblTalkThrough.Name = "lblTalkThrough";
            this.lblTalkThrough.Size = new Size(71, 13);
            this.lblTalkThrough.TabIndex = 24;
            this.lblTalkThrough.Text = "Talk Through";
            // 
            // cbWordWrong
            // 
            this.cbWordWrong.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWordWrong.FormattingEnabled = true;
            this.cbWordWrong.Location = new Point(146, 121);
            this.cbWordWrong.Name = "cbWordWrong";
            this.cbWordWrong.Size = new Size(104, 21);
            this.cbWordWrong.TabIndex = 12;
            this.cbWordWrong.Tag = "WordWrong";
            this.cbWordWrong.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbWordWrong.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // cbStore
            // 
            this.cbStore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStore.FormattingEnabled = true;
            this.cbStore.Location = new Point(146, 69);
            this.cbStore.Name = "cbStore";
            this.cbStore.Size = new Size(104, 21);
            this.cbStore.TabIndex = 10;
            this.cbStore.Tag = "Store";
            this.cbStore.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbStore.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // cbWordOK
            // 
            this.cbWordOK.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWordOK.FormattingEnabled = true;
            this.cbWordOK.Location = new Point(146, 95);
            this.cbWordOK.Name = "cbWordOK";
            this.cbWordOK.Size = new Size(104, 21);
            this.cbWordOK.TabIndex = 11;
            this.cbWordOK.Tag = "WordOK";
            this.cbWordOK.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbWordOK.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // cbTalkBack
            // 
            this.cbTalkBack.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTalkBack.FormattingEnabled = true;
            this.cbTalkBack.Location = new Point(472, 204);
            this.cbTalkBack.Name = "cbTalkBack";
            this.cbTalkBack.Size = new Size(104, 21);
            this.cbTalkBack.TabIndex = 7;
            this.cbTalkBack.Tag = "TalkBack";
            this.cbTalkBack.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbTalkBack.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // gbPTAFrequencies
            // 
            this.gbPTAFrequencies.Controls.Add(this.tbpFrequencies);
            this.gbPTAFrequencies.Location = new Point(603, 3);
            this.gbPTAFrequencies.Name = "gbPTAFrequencies";
            this.gbPTAFrequencies.Size = new Size(123, 494);
            this.gbPTAFrequencies.TabIndex = 4;
            this.gbPTAFrequencies.TabStop = false;
            this.gbPTAFrequencies.Text = "PTA Frequency";
            // 
            // tbpFrequencies
            // 
            this.tbpFrequencies.Anchor = AnchorStyles.None;
            this.tbpFrequencies.AutoSize = true;
            this.tbpFrequencies.ColumnCount = 1;
            this.tbpFrequencies.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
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
            this.tbpFrequencies.Location = new Point(27, 22);
            this.tbpFrequencies.Name = "tbpFrequencies";
            this.tbpFrequencies.RowCount = 11;
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
            this.tbpFrequencies.Size = new Size(72, 455);
            this.tbpFrequencies.TabIndex = 1;
            // 
            // FreqSelect_10
            // 
            this.FreqSelect_10.Anchor = AnchorStyles.Left;
            this.FreqSelect_10.AutoSize = true;
            this.FreqSelect_10.Location = new Point(3, 424);
            this.FreqSelect_10.Name = "FreqSelect_10";
            this.FreqSelect_10.Size = new Size(55, 17);
            this.FreqSelect_10.TabIndex = 10;
            this.FreqSelect_10.Tag = "10";
            this.FreqSelect_10.Text = "8 KHz";
            this.FreqSelect_10.UseVisualStyleBackColor = true;
            this.FreqSelect_10.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_9
            // 
            this.FreqSelect_9.Anchor = AnchorStyles.Left;
            this.FreqSelect_9.AutoSize = true;
            this.FreqSelect_9.Location = new Point(3, 381);
            this.FreqSelect_9.Name = "FreqSelect_9";
            this.FreqSelect_9.Size = new Size(55, 17);
            this.FreqSelect_9.TabIndex = 9;
            this.FreqSelect_9.Tag = "9";
            this.FreqSelect_9.Text = "6 KHz";
            this.FreqSelect_9.UseVisualStyleBackColor = true;
            this.FreqSelect_9.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_8
            // 
            this.FreqSelect_8.Anchor = AnchorStyles.Left;
            this.FreqSelect_8.AutoSize = true;
            this.FreqSelect_8.Location = new Point(3, 340);
            this.FreqSelect_8.Name = "FreqSelect_8";
            this.FreqSelect_8.Size = new Size(55, 17);
            this.FreqSelect_8.TabIndex = 8;
            this.FreqSelect_8.Tag = "8";
            this.FreqSelect_8.Text = "4 KHz";
            this.FreqSelect_8.UseVisualStyleBackColor = true;
            this.FreqSelect_8.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_7
            // 
            this.FreqSelect_7.Anchor = AnchorStyles.Left;
            this.FreqSelect_7.AutoSize = true;
            this.FreqSelect_7.Location = new Point(3, 299);
            this.FreqSelect_7.Name = "FreqSelect_7";
            this.FreqSelect_7.Size = new Size(55, 17);
            this.FreqSelect_7.TabIndex = 7;
            this.FreqSelect_7.Tag = "7";
            this.FreqSelect_7.Text = "3 KHz";
            this.FreqSelect_7.UseVisualStyleBackColor = true;
            this.FreqSelect_7.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_6
            // 
            this.FreqSelect_6.Anchor = AnchorStyles.Left;
            this.FreqSelect_6.AutoSize = true;
            this.FreqSelect_6.Location = new Point(3, 258);
            this.FreqSelect_6.Name = "FreqSelect_6";
            this.FreqSelect_6.Size = new Size(55, 17);
            this.FreqSelect_6.TabIndex = 6;
            this.FreqSelect_6.Tag = "6";
            this.FreqSelect_6.Text = "2 KHz";
            this.FreqSelect_6.UseVisualStyleBackColor = true;
            this.FreqSelect_6.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_5
            // 
            this.FreqSelect_5.Anchor = AnchorStyles.Left;
            this.FreqSelect_5.AutoSize = true;
            this.FreqSelect_5.Location = new Point(3, 217);
            this.FreqSelect_5.Name = "FreqSelect_5";
            this.FreqSelect_5.Size = new Size(64, 17);
            this.FreqSelect_5.TabIndex = 5;
            this.FreqSelect_5.Tag = "5";
            this.FreqSelect_5.Text = "1.5 KHz";
            this.FreqSelect_5.UseVisualStyleBackColor = true;
            this.FreqSelect_5.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_4
            // 
            this.FreqSelect_4.Anchor = AnchorStyles.Left;
            this.FreqSelect_4.AutoSize = true;
            this.FreqSelect_4.Checked = true;
            this.FreqSelect_4.CheckState = CheckState.Checked;
            this.FreqSelect_4.Location = new Point(3, 176);
            this.FreqSelect_4.Name = "FreqSelect_4";
            this.FreqSelect_4.Size = new Size(55, 17);
            this.FreqSelect_4.TabIndex = 4;
            this.FreqSelect_4.Tag = "4";
            this.FreqSelect_4.Text = "1 KHz";
            this.FreqSelect_4.UseVisualStyleBackColor = true;
            this.FreqSelect_4.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_3
            // 
            this.FreqSelect_3.Anchor = AnchorStyles.Left;
            this.FreqSelect_3.AutoSize = true;
            this.FreqSelect_3.Location = new Point(3, 135);
            this.FreqSelect_3.Name = "FreqSelect_3";
            this.FreqSelect_3.Size = new Size(60, 17);
            this.FreqSelect_3.TabIndex = 3;
            this.FreqSelect_3.Tag = "3";
            this.FreqSelect_3.Text = "750 Hz";
            this.FreqSelect_3.UseVisualStyleBackColor = true;
            this.FreqSelect_3.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_2
            // 
            this.FreqSelect_2.Anchor = AnchorStyles.Left;
            this.FreqSelect_2.AutoSize = true;
            this.FreqSelect_2.Location = new Point(3, 94);
            this.FreqSelect_2.Name = "FreqSelect_2";
            this.FreqSelect_2.Size = new Size(60, 17);
            this.FreqSelect_2.TabIndex = 2;
            this.FreqSelect_2.Tag = "2";
            this.FreqSelect_2.Text = "500 Hz";
            this.FreqSelect_2.UseVisualStyleBackColor = true;
            this.FreqSelect_2.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_1
            // 
            this.FreqSelect_1.Anchor = AnchorStyles.Left;
            this.FreqSelect_1.AutoSize = true;
            this.FreqSelect_1.Location = new Point(3, 53);
            this.FreqSelect_1.Name = "FreqSelect_1";
            this.FreqSelect_1.Size = new Size(60, 17);
            this.FreqSelect_1.TabIndex = 1;
            this.FreqSelect_1.Tag = "1";
            this.FreqSelect_1.Text = "250 Hz";
            this.FreqSelect_1.UseVisualStyleBackColor = true;
            this.FreqSelect_1.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // FreqSelect_0
            // 
            this.FreqSelect_0.Anchor = AnchorStyles.Left;
            this.FreqSelect_0.AutoSize = true;
            this.FreqSelect_0.Location = new Point(3, 12);
            this.FreqSelect_0.Name = "FreqSelect_0";
            this.FreqSelect_0.Size = new Size(60, 17);
            this.FreqSelect_0.TabIndex = 0;
            this.FreqSelect_0.Tag = "0";
            this.FreqSelect_0.Text = "125 Hz";
            this.FreqSelect_0.UseVisualStyleBackColor = true;
            this.FreqSelect_0.CheckedChanged += new EventHandler(this.FreqSelect_Click);
            // 
            // tcSpeechSetup
            // 
            this.tcSpeechSetup.Controls.Add(this.tabGeneralSettings);
            this.tcSpeechSetup.Controls.Add(this.tabCalibration);
            this.tcSpeechSetup.Location = new Point(8, 4);
            this.tcSpeechSetup.Name = "tcSpeechSetup";
            this.tcSpeechSetup.SelectedIndex = 0;
            this.tcSpeechSetup.Size = new Size(744, 530);
            this.tcSpeechSetup.TabIndex = 6;
            // 
            // tabCalibration
            // 
            this.tabCalibration.BackColor = Color.WhiteSmoke;
            this.tabCalibration.Controls.Add(this.gbCalibration);
            this.tabCalibration.Controls.Add(this.label1);
            this.tabCalibration.Location = new Point(4, 22);
            this.tabCalibration.Name = "tabCalibration";
            this.tabCalibration.Size = new Size(736, 504);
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
            this.gbCalibration.Location = new Point(6, 3);
            this.gbCalibration.Name = "gbCalibration";
            this.gbCalibration.Size = new Size(721, 490);
            this.gbCalibration.TabIndex = 2;
            this.gbCalibration.TabStop = false;
            this.gbCalibration.Text = "Control of Speech Calibration";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(186, 269);
            this.label4.Name = "label4";
            this.label4.Size = new Size(54, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Read out:";
            // 
            // buttonMakeAutoCalib
            // 
            this.buttonMakeAutoCalib.Location = new Point(12, 303);
            this.buttonMakeAutoCalib.Name = "buttonMakeAutoCalib";
            this.buttonMakeAutoCalib.Size = new Size(156, 46);
            this.buttonMakeAutoCalib.TabIndex = 3;
            this.buttonMakeAutoCalib.Text = "button3";
            this.buttonMakeAutoCalib.UseVisualStyleBackColor = true;
            this.buttonMakeAutoCalib.Click += new EventHandler(this.buttonMakeAutoCalib_Click);
            // 
            // label3
            // 
            this.label3.BackColor = Color.Black;
            this.label3.BorderStyle = BorderStyle.Fixed3D;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(48, 214);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 36);
            this.label3.TabIndex = 10;
            this.label3.Text = "0dB";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new Point(12, 214);
            this.button2.Name = "button2";
            this.button2.Size = new Size(35, 37);
            this.button2.TabIndex = 9;
            this.button2.Text = "-";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new Point(132, 214);
            this.button1.Name = "button1";
            this.button1.Size = new Size(35, 37);
            this.button1.TabIndex = 8;
            this.button1.Text = "+";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // comboBoxSelectCalib
            // 
            this.comboBoxSelectCalib.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSelectCalib.FormattingEnabled = true;
            this.comboBoxSelectCalib.Location = new Point(8, 38);
            this.comboBoxSelectCalib.Name = "comboBoxSelectCalib";
            this.comboBoxSelectCalib.Size = new Size(167, 21);
            this.comboBoxSelectCalib.TabIndex = 3;
            this.comboBoxSelectCalib.SelectedIndexChanged += new EventHandler(this.comboBoxSelectCalib_SelectedIndexChanged);
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.AutoSize = true;
            this.radioButtonRight.Location = new Point(106, 177);
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.Size = new Size(50, 17);
            this.radioButtonRight.TabIndex = 7;
            this.radioButtonRight.Text = "Right";
            this.radioButtonRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeft
            // 
            this.radioButtonLeft.AutoSize = true;
            this.radioButtonLeft.Checked = true;
            this.radioButtonLeft.Location = new Point(21, 177);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new Size(43, 17);
            this.radioButtonLeft.TabIndex = 6;
            this.radioButtonLeft.TabStop = true;
            this.radioButtonLeft.Text = "Left";
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LabelCalibInfo);
            this.groupBox2.Location = new Point(12, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(155, 106);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Info:";
            // 
            // LabelCalibInfo
            // 
            this.LabelCalibInfo.AutoSize = true;
            this.LabelCalibInfo.Location = new Point(6, 16);
            this.LabelCalibInfo.Name = "LabelCalibInfo";
            this.LabelCalibInfo.Size = new Size(114, 13);
            this.LabelCalibInfo.TabIndex = 2;
            this.LabelCalibInfo.Text = "Filename: DA_Cal.wav";
            // 
            // buttonPlayCalib
            // 
            this.buttonPlayCalib.Image = global::AudioConsole.Properties.Resources.play;
            this.buttonPlayCalib.Location = new Point(11, 252);
            this.buttonPlayCalib.Name = "buttonPlayCalib";
            this.buttonPlayCalib.Size = new Size(156, 46);
            this.buttonPlayCalib.TabIndex = 3;
            this.buttonPlayCalib.Text = "Play Calib sound";
            this.buttonPlayCalib.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonPlayCalib.UseVisualStyleBackColor = true;
            this.buttonPlayCalib.Click += new EventHandler(this.buttonPlayCalib_Click);
            // 
            // label_selectSpeechmaterieal
            // 
            this.label_selectSpeechmaterieal.AutoSize = true;
            this.label_selectSpeechmaterieal.Location = new Point(7, 23);
            this.label_selectSpeechmaterieal.Name = "label_selectSpeechmaterieal";
            this.label_selectSpeechmaterieal.Size = new Size(77, 13);
            this.label_selectSpeechmaterieal.TabIndex = 1;
            this.label_selectSpeechmaterieal.Text = "Select Speech";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 13);
            this.label1.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(7, 32);
            this.label12.Name = "label12";
            this.label12.Size = new Size(79, 13);
            this.label12.TabIndex = 0;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(129, 30);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(119, 21);
            this.comboBox2.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(9, 74);
            this.label13.Name = "label13";
            this.label13.Size = new Size(90, 13);
            this.label13.TabIndex = 2;
            // 
            // checkBoxLeftStartUp
            // 
            this.checkBoxLeftStartUp.Location = new Point(0, 0);
            this.checkBoxLeftStartUp.Name = "checkBoxLeftStartUp";
            this.checkBoxLeftStartUp.Size = new Size(104, 24);
            this.checkBoxLeftStartUp.TabIndex = 0;
            // 
            // checkBoxRightStartUp
            // 
            this.checkBoxRightStartUp.Location = new Point(0, 0);
            this.checkBoxRightStartUp.Name = "checkBoxRightStartUp";
            this.checkBoxRightStartUp.Size = new Size(104, 24);
            this.checkBoxRightStartUp.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(129, 71);
            this.label14.Name = "label14";
            this.label14.Size = new Size(25, 13);
            this.label14.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(178, 71);
            this.label15.Name = "label15";
            this.label15.Size = new Size(32, 13);
            this.label15.TabIndex = 6;
            // 
            // trackBar6
            // 
            this.trackBar6.Location = new Point(0, 0);
            this.trackBar6.Name = "trackBar6";
            this.trackBar6.Size = new Size(104, 45);
            this.trackBar6.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.Location = new Point(223, 112);
            this.label17.Name = "label17";
            this.label17.Size = new Size(56, 13);
            this.label17.TabIndex = 24;
            this.label17.TextAlign = ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(10, 112);
            this.label16.Name = "label16";
            this.label16.Size = new Size(117, 13);
            this.label16.TabIndex = 25;
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new Point(0, 0);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(104, 24);
            this.checkBox3.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new Point(5, 310);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(283, 36);
            this.groupBox6.TabIndex = 40;
            this.groupBox6.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(3, 42);
            this.label18.Name = "label18";
            this.label18.Size = new Size(118, 13);
            this.label18.TabIndex = 28;
            // 
            // label19
            // 
            this.label19.Location = new Point(215, 42);
            this.label19.Name = "label19";
            this.label19.Size = new Size(56, 13);
            this.label19.TabIndex = 27;
            this.label19.TextAlign = ContentAlignment.TopRight;
            // 
            // trackBar7
            // 
            this.trackBar7.Location = new Point(0, 0);
            this.trackBar7.Name = "trackBar7";
            this.trackBar7.Size = new Size(104, 45);
            this.trackBar7.TabIndex = 0;
            // 
            // checkBoxFixedTonelenght
            // 
            this.checkBoxFixedTonelenght.Location = new Point(0, 0);
            this.checkBoxFixedTonelenght.Name = "checkBoxFixedTonelenght";
            this.checkBoxFixedTonelenght.Size = new Size(104, 24);
            this.checkBoxFixedTonelenght.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new Point(6, 166);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(282, 85);
            this.groupBox7.TabIndex = 41;
            this.groupBox7.TabStop = false;
            // 
            // trackBar11
            // 
            this.trackBar11.Location = new Point(0, 0);
            this.trackBar11.Name = "trackBar11";
            this.trackBar11.Size = new Size(104, 45);
            this.trackBar11.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.Location = new Point(218, 21);
            this.label28.Name = "label28";
            this.label28.Size = new Size(56, 13);
            this.label28.TabIndex = 44;
            this.label28.TextAlign = ContentAlignment.TopRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(5, 21);
            this.label27.Name = "label27";
            this.label27.Size = new Size(112, 13);
            this.label27.TabIndex = 45;
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new Point(350, 53);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(338, 117);
            this.groupBox9.TabIndex = 42;
            this.groupBox9.TabStop = false;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.BackColor = Color.Transparent;
            this.checkBox5.Location = new Point(9, 18);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(273, 17);
            this.checkBox5.TabIndex = 33;
            this.checkBox5.Text = "Move cursor to Start frequency, when changing Ear ";
            this.checkBox5.UseVisualStyleBackColor = false;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new Point(9, 42);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(293, 17);
            this.checkBox4.TabIndex = 32;
            this.checkBox4.Text = "Move Cursor to Start dB level, when changing frequency";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new Point(0, 0);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(104, 24);
            this.checkBox2.TabIndex = 0;
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new Point(0, 0);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new Size(104, 24);
            this.checkBox6.TabIndex = 0;
            // 
            // lblPauseTest
            // 
            this.lblPauseTest.AutoSize = true;
            this.lblPauseTest.Location = new Point(6, 47);
            this.lblPauseTest.Name = "lblPauseTest";
            this.lblPauseTest.Size = new Size(57, 13);
            this.lblPauseTest.TabIndex = 60;
            this.lblPauseTest.Text = "Pause test";
            // 
            // cbPause
            // 
            this.cbPause.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPause.FormattingEnabled = true;
            this.cbPause.Location = new Point(146, 44);
            this.cbPause.Name = "cbPause";
            this.cbPause.Size = new Size(104, 21);
            this.cbPause.TabIndex = 59;
            this.cbPause.Tag = "PauseTest";
            this.cbPause.DropDown += new EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbPause.TextChanged += new EventHandler(this.SaveNewControlKey);
            // 
            // DualChannelSpeechSetup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 583);
            this.Controls.Add(this.tcSpeechSetup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "DualChannelSpeechSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Speech Audiometer Setup";
            this.Activated += new EventHandler(this.DualChannelSpeechSetup_Activated);
            this.Load += new EventHandler(this.DualChannelSpeechSetup_Load);
            this.Shown += new EventHandler(this.DualChannelSpeechSetup_Shown);
            this.tabGeneralSettings.ResumeLayout(false);
            this.gbStartDBLevels.ResumeLayout(false);
            this.gbStartDBLevels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaskingDBLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartDBLevel)).EndInit();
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
