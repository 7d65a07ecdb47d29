/*
 * A settings dialog for a QuickSIN speech test with two tabs: keyboard shortcuts for test actions,
 * and playback of a calibration track at an adjustable level. Shortcut choices are kept in
 * UserSettingsManager's QuickSINControlKeys, keyed by each combo box's Tag string. A shared list
 * of selectable keys is rebuilt whenever a combo box opens, so each box offers its own key plus
 * the keys no other action uses. Calibration works along two paths chosen by Device_is_ATM4: an
 * ATM4 device sets routing registers and plays through NAudio on the patient sound card, while
 * other devices play the track on the USB device itself. Load fills the level readout, Shown
 * builds the shortcut lists, and OK saves settings to the config file.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using Quadetor.Common;
using Concepts = AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.Forms
{
    public class QuickSINSetup : Form, IMultiLanguage
    {
        /// <summary>
        /// One selectable key: KeyName is the value stored in the settings, FullKeyName is the text
        /// shown in the combo boxes, and Keyenable is cleared when some action already uses the
        /// key.
        /// </summary>
        public struct ControlKeyObj
        {
            public string KeyName;
            public bool Keyenable;
            public string FullKeyName;
        }
        /// <summary>
        /// Connected USB device, captured once in the constructor; the non-ATM4 calibration path
        /// and the readout use it for playback and wave volume.
        /// </summary>
        private Quadetor.Presentation.USBForm USBcont;
        private Button btnOK;
        private Button btnCancel;
        private TabPage tabGeneralSettings;
        private GroupBox gbControlKeys;
        private Label lblSetup;
        private Label lblPlayFile;
        private Label lblDBLevelUp;
        private Label lblDBLevelDown;
        private Button btnDefaultControlKeys;
        private ComboBox cbSetup;
        private ComboBox cbPlayFile;
        private ComboBox cbDBLevelUp;
        private Label lblTalkThrough;
        private ComboBox cbDBLevelDown;
        private ComboBox cbTalkThrough;
        private Label lblTalkBack;
        private ComboBox cbTalkBack;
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
        private TabPage tabCalibration;
        private GroupBox gbCalibration;
        private Label label1;
        private Button buttonPlayCalib;
        private RadioButton radioButtonRight;
        private RadioButton radioButtonLeft;
        private Button button1;
        private Button button2;
        private Label label3;
        /// <summary>
        /// Restored to the play button when playback ends; SetLanguage replaces this default with
        /// the localized text.
        /// </summary>
        private string _TextPlayCalibWavefile = "Play Calib wavefile";
        private string _TextStop = "Stop";
        private string _TextLeft = "Left";
        private string _TextRight = "Right";
        /// <summary>
        /// Set only by the ATM4 calibration path and used to tell whether sound card playback is
        /// running; null until the first ATM4 playback.
        /// </summary>
        private WaveOut ATM4outputSound = null;
        private AudioFileReader ATM4waveReader = null;

        private WaveOut OprHeadsetoutputSound = null;
        private AudioFileReader OprHeadsetReader = null;

        private Hashtable Controlkeytable = new Hashtable();
        /// <summary>
        /// Scratch struct reused by AddControlKey; adding it to the ArrayList boxes a copy, so
        /// later changes to this field do not affect entries already added.
        /// </summary>
        private ControlKeyObj ContKeyObj = new ControlKeyObj();
        /// <summary>
        /// Holds boxed ControlKeyObj values in a fixed order; handlers read and replace entries by
        /// index, so each entry must stay a ControlKeyObj.
        /// </summary>
        private ArrayList ControlArrayList = new ArrayList();
        private string[,] ControlkeyArray = new string[100, 3];

        private Label lblOutput_Transducer;
        private ComboBox cbOutput_Transducer;
        private CheckBox cbDisplayNoOperatorHeadsetWarning;
        private Label label4;
        private Label label2;
        private Label label5;
        private Label label6;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The playback-end handler is attached before SetLanguage runs, and SetLanguage replaces
        /// the designer default texts, so it must run after InitializeComponent.
        /// </summary>
        public QuickSINSetup()
        {
            InitializeComponent();
            USBcont = USBManager.GetInstance.ConnectedDevice;
            USBcont.OnPlayWav_End += USBcont_OnPlayWav_End;
            SetLanguage();
        }

        /// <summary>
        /// Pulls localized texts by item number; the play-file label keeps a fixed English text.
        /// _TextPlayCalibWavefile is updated along with the button so a later stop shows the
        /// localized text again.
        /// </summary>
        public void SetLanguage()
        {
            lblDBLevelDown.Text= LanguageManager.GetInstance.GetItem(370);
            lblDBLevelUp.Text = LanguageManager.GetInstance.GetItem(371);
            lblTalkBack.Text = LanguageManager.GetInstance.GetItem(769);
            lblPlayFile.Text = "Start QuickSIN Test";
            lblSetup.Text = LanguageManager.GetInstance.GetItem(338);
            lblTalkThrough.Text = LanguageManager.GetInstance.GetItem(753);
            lblOutput_Transducer.Text = LanguageManager.GetInstance.GetItem(307);
            gbControlKeys.Text = LanguageManager.GetInstance.GetItem(356);
            btnDefaultControlKeys.Text = LanguageManager.GetInstance.GetItem(135);
            tabCalibration.Text = LanguageManager.GetInstance.GetItem(771);
            tabGeneralSettings.Text = LanguageManager.GetInstance.GetItem(381);
            Text = LanguageManager.GetInstance.GetItem(338);
            btnOK.Text = LanguageManager.GetInstance.GetItem(368);
            btnCancel.Text = LanguageManager.GetInstance.GetItem(367);
            buttonPlayCalib.Text = LanguageManager.GetInstance.GetItem(782);
            _TextPlayCalibWavefile = LanguageManager.GetInstance.GetItem(782);
            gbCalibration.Text = LanguageManager.GetInstance.GetItem(859);
            radioButtonLeft.Text = LanguageManager.GetInstance.GetItem(304);
            radioButtonRight.Text = LanguageManager.GetInstance.GetItem(305);
            cbDisplayNoOperatorHeadsetWarning.Text = LanguageManager.GetInstance.GetItem(819);
        }

        public void EnableDisableCalibrationControl(bool flag)
        {
            gbCalibration.Enabled = flag;
        }

        /// <summary>
        /// Runs from the Shown event, after Load. The key list must be built before the drop-downs
        /// are filled, because InitDropDownList searches ControlArrayList for each box's current
        /// key.
        /// </summary>
        private void InitSetupForm()
        {
            MakeControlArrayList();
            InitControlKeyDropDowns();
            // Setting Checked fires CheckedChanged, which writes the same value back into the
            // settings.
            cbDisplayNoOperatorHeadsetWarning.Checked = UserSettingsManager.GetInstance.QuickSINSettings.DisplayNoOperatorHeadsetWarning;
           EnableDisableCalibrationControl(true);
           MainForm.GetInstance.RightControl.QuickSINControlPanel.QuickSINStartControl.SetCardPlaybackLevelCalibrationOffsetForTransducer();
        }

        /// <summary>
        /// UpdateQuickSINSettings runs before SaveConfigFile so that the saved file includes the
        /// current QuickSIN settings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.UpdateQuickSINSettings();
            UserSettingsManager.GetInstance.SaveConfigFile();
            Close();
        }

        /// <summary>
        /// Cancel only closes the form; it does not call UpdateQuickSINSettings or SaveConfigFile,
        /// and values other handlers already wrote into the settings are not reverted here.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Each box is reduced to its single current key, so it shows the assignment without
        /// listing the alternatives until it is opened.
        /// </summary>
        private void InitControlKeyDropDowns()
        {
            InitDropDownList(cbTalkBack);
            InitDropDownList(cbTalkThrough);
            InitDropDownList(cbDBLevelDown);
            InitDropDownList(cbDBLevelUp);
            InitDropDownList(cbPlayFile);
            InitDropDownList(cbSetup);
            InitDropDownList(cbOutput_Transducer);
        }

        /// <summary>
        /// Resets six actions to fixed keys and redraws the boxes; the output transducer box gets
        /// no default and keeps its key. Redrawing relies on ControlArrayList, which InitSetupForm
        /// built when the form was shown.
        /// </summary>
        private void buttonDefaultControlKeys_Click(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.QuickSINControlKeys[cbTalkBack.Tag] = "N";
            UserSettingsManager.GetInstance.QuickSINControlKeys[cbTalkThrough.Tag] = "T";
            UserSettingsManager.GetInstance.QuickSINControlKeys[cbDBLevelDown.Tag] = "Down";
            UserSettingsManager.GetInstance.QuickSINControlKeys[cbDBLevelUp.Tag] = "Up";
            UserSettingsManager.GetInstance.QuickSINControlKeys[cbPlayFile.Tag] = "F";
            UserSettingsManager.GetInstance.QuickSINControlKeys[cbSetup.Tag] = "Home";

            InitControlKeyDropDowns();
        }

        /// <summary>
        /// An empty FullKeyName makes the display text equal to KeyName, e.g. "A" is shown as "A",
        /// while "D0" is shown as "0".
        /// </summary>
        private void AddControlKey(string KeyName, string FullKeyName)
        {
            ContKeyObj.KeyName = KeyName;
            ContKeyObj.Keyenable = true;
            if (FullKeyName == "") { ContKeyObj.FullKeyName = KeyName; }
            else { ContKeyObj.FullKeyName = FullKeyName; }
            ControlArrayList.Add(ContKeyObj);
        }

        /// <summary>
        /// Clearing first keeps repeated calls from duplicating entries; every call also resets
        /// each Keyenable back to true.
        /// </summary>
        private void MakeControlArrayList()
        {
            ControlArrayList.Clear();
            AddControlKey("Left", LanguageManager.GetInstance.GetItem(500));
            AddControlKey("Right", LanguageManager.GetInstance.GetItem(501));
            AddControlKey("Up", LanguageManager.GetInstance.GetItem(502));
            AddControlKey("Down", LanguageManager.GetInstance.GetItem(503));
            AddControlKey("Space", LanguageManager.GetInstance.GetItem(504));
            AddControlKey("Tab", LanguageManager.GetInstance.GetItem(505));
            AddControlKey("Return", LanguageManager.GetInstance.GetItem(506));
            AddControlKey("ShiftKey", LanguageManager.GetInstance.GetItem(507));
            AddControlKey("PageUp", LanguageManager.GetInstance.GetItem(508));
            AddControlKey("Next", LanguageManager.GetInstance.GetItem(509));
            AddControlKey("End", LanguageManager.GetInstance.GetItem(510));
            AddControlKey("Home", LanguageManager.GetInstance.GetItem(511));
            AddControlKey("PrintScreen", LanguageManager.GetInstance.GetItem(512));
            AddControlKey("Insert", LanguageManager.GetInstance.GetItem(513));
            AddControlKey("Delete", LanguageManager.GetInstance.GetItem(514));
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

        /// <summary>
        /// Rebuilds the list and hides every key that any action uses, compared case-insensitively.
        /// For example, with TalkBack on "N" and PlayFile on "F", those two entries get Keyenable
        /// false and are not added, while the caller has already added this box's own key.
        /// </summary>
        private void update_ControlkeyList(ComboBox _combobox)
        {
            MakeControlArrayList();

            for (int i=0; i < ControlArrayList.Count; i++)
            {
                ControlKeyObj cObj = (ControlKeyObj)ControlArrayList[i];
                foreach (string _keyname in UserSettingsManager.GetInstance.QuickSINControlKeys.Values)
                {
                    if (cObj.KeyName.Equals(_keyname,StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The element is a copy of a boxed struct, so it must be written back by
                        // index for the flag change to stick.
                        cObj.Keyenable = false;
                        ControlArrayList[i] = cObj;
                    }
                }
            }

            foreach (ControlKeyObj element in ControlArrayList)
            {
                if (element.Keyenable) _combobox.Items.Add(element.FullKeyName.ToString());
            }
        }

        /// <summary>
        /// Runs when a box opens. It first adds the display name of the key stored under this box's
        /// Tag, then appends all unassigned keys, and selects index 0, so the current key comes
        /// first and stays selected.
        /// </summary>
        private void Generate_ControlKey_DropDownlist(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox CB = (System.Windows.Forms.ComboBox)sender;
            CB.Items.Clear();

            for (int i = 0; i < ControlArrayList.Count; i++)
            {
                ControlKeyObj cObj = (ControlKeyObj)ControlArrayList[i];
                foreach (string _keyname in UserSettingsManager.GetInstance.QuickSINControlKeys.Values)
                {
                    // The test compares each list entry with this box's stored key, not with
                    // _keyname, so a match adds that entry and break leaves the inner loop after
                    // one add.
                    if (cObj.KeyName.Equals(UserSettingsManager.GetInstance.QuickSINControlKeys[CB.Tag].ToString(),StringComparison.CurrentCultureIgnoreCase))
                    {
                        CB.Items.Add(cObj.FullKeyName.ToString());
                    break;
                    }
                }
            }
            update_ControlkeyList(CB);
            CB.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs on every TextChanged. It finds the entry whose display text equals the box text
        /// (case-insensitive), stores that entry's KeyName under the box's Tag, and stops at the
        /// first match; text that matches no entry changes nothing.
        /// </summary>
        private void SaveNewControlKey(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox CB = (System.Windows.Forms.ComboBox)sender;
            for (int i = 0; i < ControlArrayList.Count; i++)
            {
                ControlKeyObj cObj = (ControlKeyObj)ControlArrayList[i];
                if (cObj.FullKeyName.Equals(CB.Text,StringComparison.CurrentCultureIgnoreCase))
                {
                    UserSettingsManager.GetInstance.QuickSINControlKeys[CB.Tag] = cObj.KeyName;
                    UserSettingsManager.GetInstance.UpdateQuickSINControlKeys();
                    return;
                }
            }            
        }

        /// <summary>
        /// Fills a box with only the display name of its current key and selects it. Any exception
        /// is swallowed, which leaves the box with whatever items were added before it.
        /// </summary>
        private void InitDropDownList(ComboBox _combobox)
        {
            _combobox.Items.Clear();
            try
            {
                for (int i = 0; i < ControlArrayList.Count; i++)
                {
                    ControlKeyObj cObj = (ControlKeyObj)ControlArrayList[i];
                    foreach (string _keyname in UserSettingsManager.GetInstance.QuickSINControlKeys.Values)
                    {
                        if (cObj.KeyName.Equals(UserSettingsManager.GetInstance.QuickSINControlKeys[_combobox.Tag].ToString(),StringComparison.CurrentCultureIgnoreCase))
                        {
                            _combobox.Items.Add(cObj.FullKeyName.ToString());
                            // Selecting here changes the text, which fires SaveNewControlKey and
                            // writes back the same key.
                            _combobox.SelectedIndex = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        #region Calibration Control
        /// <summary>
        /// Builds the shortcut lists only after the form is visible, while Load has already filled
        /// the calibration readout.
        /// </summary>
        private void QuickSINSetup_Shown(object sender, EventArgs e)
        {
            InitSetupForm();
        }

        /// <summary>
        /// Sound card playback ends through this event, either when the trimmed take is done or
        /// when Stop is called; it reuses the USB handler to reset the controls.
        /// </summary>
        private void ATM4outputSound_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            USBcont_OnPlayWav_End(this, EventArgs.Empty);
        }

        /// <summary>
        /// The level display comes from the session's speech cursor on an ATM4 device, and from the
        /// USB device's wave volume otherwise.
        /// </summary>
        private void QuickSINSetup_Load(object sender, EventArgs e)
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                label3.Text = SessionManager.GetInstance.A1.Cursor_dB_Speech.ToString() + "dB";
            }
            else
            {
                label3.Text = USBcont.WaveVolume_dB + "dB";
            }
            Write_Calibration_read_out();
        }

        /// <summary>
        /// Builds the text "attenuation + track offset [+ H210A 1 kHz correction] = level dB SPL".
        /// CalOffset is divided by 10 before it is added to dB values. Non-ATM4 example: CalOffset
        /// 25 and WaveVolume_dB 60 give 2.5 + 60 = 62.5. ATM4 example: CalOffset 25,
        /// Cursor_dB_Speech 60 and the fixed 3.4 dB give 65.9.
        /// </summary>
        private void Write_Calibration_read_out()
        {
            string s = LanguageManager.GetInstance.GetItem(860) + "  Att[" + USBcont.WaveVolume_dB + "dB] ";
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                s = LanguageManager.GetInstance.GetItem(860) + "  Att[" + SessionManager.GetInstance.A1.Cursor_dB_Speech + "dB] ";
            }
            switch(MainForm.GetInstance.RightControl.OperationControlContainer.GetQuickSINControlPanel.SA0.SignalOutputSpeech)
            {
                case Concepts.SignalOutput.AirConductorLeft:
                    break;
                case Concepts.SignalOutput.AirConductorRight:
                    break;
                case Concepts.SignalOutput.BoneConductorBinaural:
                    break;
                case Concepts.SignalOutput.FreeFieldLeft:
                    break;
                case Concepts.SignalOutput.FreeFieldRight:
                    break;
                case Concepts.SignalOutput.FreeFieldBinaural:
                    break;
            }

            // Speech material 17 supplies the calibration file name, offset, start position and
            // length; buttonPlayCalib_Click uses the same entry.
            Concepts.SpeechMaterialObject _SpeechMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial(17);
            label2.Text = "QuickSin calibration track: " + _SpeechMaterial.CalWavFileName;
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                label5.Text = "Headphone: H210A";
            }
            else
            {
                label5.Text = "Headphone: " + TransducerManager.GetInstance.Headphone1.Name;
            }
            // The free-field line is blanked when the instrument lacks the FreeField feature.
            if(InstrumentManager.GetInstance.Feature.FreeField)
                label6.Text = "FreeField speaker Angle: " + TransducerManager.GetInstance.FreeFieldAngle.Friendly_name;
            else
                label6.Text = "";
            float _calibOFS = 0;
            float _Lev_dB_after_corr = 0;
            // This fixed value is added only on the ATM4 path and matches the 3.4dB written into
            // the readout text; changing one without the other makes the readout disagree with its
            // sum.
            float _H210A_Calib_Speech_Offset_1k = 3.4f;
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                s = s + " + WavefileOffSet[" + SpeechMaterialManager.GetInstance.GetSpeechMaterial(17).CalOffset_FriendlyString + "] + H210A correction 1K[3.4dB]";
                _calibOFS = SpeechMaterialManager.GetInstance.GetSpeechMaterial(17).CalOffset;
                _Lev_dB_after_corr = _calibOFS / 10f;
                _Lev_dB_after_corr = _Lev_dB_after_corr + SessionManager.GetInstance.A1.Cursor_dB_Speech;
                _Lev_dB_after_corr = _Lev_dB_after_corr + _H210A_Calib_Speech_Offset_1k;
            }
            else
            {
                s = s + " + WavefileOffSet[" + _SpeechMaterial.CalOffset_FriendlyString + "]";
                _calibOFS = _SpeechMaterial.CalOffset;
                _Lev_dB_after_corr = _calibOFS / 10f;
                _Lev_dB_after_corr = _Lev_dB_after_corr + USBcont.WaveVolume_dB;
            }
            s = s + " = " + _Lev_dB_after_corr.ToString() + "dB SPL";
            label4.Text = s;
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts the play button back to its idle state and re-enables the level buttons that were
        /// disabled while playback ran.
        /// </summary>
        private void USBcont_OnPlayWav_End(object sender, EventArgs e)
        {
            buttonPlayCalib.Image = AudioConsole.Properties.Resources.play;
            buttonPlayCalib.Text = _TextPlayCalibWavefile;
            button1.Enabled = true;
            button2.Enabled = true;
        }

        private void buttonPlayCalib_Click(object sender, EventArgs e)
        {
            // The same button both starts and stops playback, depending on whether the device
            // reports that wav playback is busy or the ATM4 sound card output is playing.
            if (USBcont.WavPlaying_busy || (ATM4outputSound != null && ATM4outputSound.PlaybackState == PlaybackState.Playing))
            {
                // Sound card playback takes priority when stopping; the device is told to stop
                // only when the sound card output is not playing.
                buttonPlayCalib.Text = _TextPlayCalibWavefile;
                if (ATM4outputSound != null && ATM4outputSound.PlaybackState == PlaybackState.Playing) ATM4outputSound.Stop();
                else USBcont.StopWav();
                buttonPlayCalib.Image = AudioConsole.Properties.Resources.play;
                button1.Enabled = true;
                button2.Enabled = true;
            }
            else
            {
              // The level buttons stay disabled during playback, so the attenuation cannot change
              // while the track plays.
              button1.Enabled = false;
              button2.Enabled = false;
                buttonPlayCalib.Text = _TextStop;                
                buttonPlayCalib.Image = AudioConsole.Properties.Resources.stop;

                // On ATM4, channel 1's input and output selectors are routed and its attenuator is
                // set from the panel's calculated speech value. Intr is set true for channel 1 and
                // false for channel 2, and Execute then sends the new register values to the
                // device.
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value =  (byte)E_INPUT_SEL.PhoneFel;
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Output_selector.Value =  (byte)E_OUTPUT_SEL.PhoneFel;

                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = MainForm.GetInstance.RightControl.QuickSINControlPanel.ATM4_Calculated_Speech_dB_10del_val();

                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = false;
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();

                    var _SpeechMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial(17);
                    // The file path is the material folder joined with the calibration file name
                    // by a backslash.
                    ATM4waveReader = new AudioFileReader(_SpeechMaterial.SpeechMaterialPath + @"\" + _SpeechMaterial.CalWavFileName);
                    // OffsetSampleProvider skips the first CalStartPos milliseconds and then plays
                    // only CalLenght milliseconds, so playback stops by itself after that span.
                    var trimmer = new OffsetSampleProvider(ATM4waveReader);
                    trimmer.SkipOver = TimeSpan.FromMilliseconds(_SpeechMaterial.CalStartPos);
                    trimmer.Take = TimeSpan.FromMilliseconds(_SpeechMaterial.CalLenght);

                    ATM4outputSound = new WaveOut();
                    // The handler is attached before Play, so even a very short take resets the
                    // button when it finishes.
                    ATM4outputSound.PlaybackStopped += ATM4outputSound_PlaybackStopped;
                    // Output goes to the patient sound card's device number instead of the default
                    // output device.
                    ATM4outputSound.DeviceNumber = MainForm.GetInstance.RightControl.OperationControlContainer.PatientSoundCardNew.DeviceNumberOut;
                    ATM4outputSound.Init(trimmer);
                    ATM4outputSound.Play();

                }
                else
                {
                    // On other devices, channel 0 is selected first because track, side and time
                    // settings apply to the selected channel. The left/right choice is used only
                    // here: 0 for left, 1 for right.
                    USBcont.SelectChannel(0);
                    var _SpeechMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial(17);
                    USBcont.WavTrack = _SpeechMaterial.CalWavFileName;
                    USBcont.WavTrackInput = _SpeechMaterial.TrackSide_for_MonoTest;

                    if (radioButtonLeft.Checked)
                    {
                        USBcont.WavTrackOutput = 0;
                    }
                    else
                    {
                        USBcont.WavTrackOutput = 1;
                    }
                    // The file is opened before the start and play times are set, and WavSetTime
                    // applies them before PlayWav. This path gets CalLenght multiplied by 10,
                    // whereas the ATM4 path treats CalLenght as milliseconds.
                    USBcont.WavOpenFile();
                    USBcont.WaveStartTime = _SpeechMaterial.CalStartPos;
                    USBcont.WavePlayTime = _SpeechMaterial.CalLenght * 10;
                    USBcont.WavSetTime();
                    USBcont.PlayWav();
                }
            }
        }

        /// <summary>
        /// Raises the level by 5 dB only while it is below 100, so 95 goes to 100 and 98 goes to
        /// 103, after which no more steps are allowed. The readout is recalculated after each step.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                if (SessionManager.GetInstance.A1.Cursor_dB_Speech < 100) SessionManager.GetInstance.A1.Cursor_dB_Speech += 5;
                label3.Text = SessionManager.GetInstance.A1.Cursor_dB_Speech.ToString() + "dB";
            }
            else
            {
                // On non-ATM4 devices, SetWaveVolume sends the new value to channel 0, which is
                // selected first.
                USBcont.SelectChannel(0);
                if (USBcont.WaveVolume_dB < 100) USBcont.WaveVolume_dB += 5;
                USBcont.SetWaveVolume();
                label3.Text = USBcont.WaveVolume_dB + "dB";
            }
            Write_Calibration_read_out();
        }

        /// <summary>
        /// Lowers the active level by 5 dB on each click; this method checks no limit. The ATM4
        /// path changes only the session cursor, which reaches the hardware the next time
        /// calibration playback starts.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                SessionManager.GetInstance.A1.Cursor_dB_Speech -= 5;
                label3.Text = SessionManager.GetInstance.A1.Cursor_dB_Speech.ToString() + "dB";
            }
            else
            {
                USBcont.SelectChannel(0);
                USBcont.WaveVolume_dB -= 5;
                USBcont.SetWaveVolume();
                label3.Text = USBcont.WaveVolume_dB + "dB";
            }
            Write_Calibration_read_out();
        }

        /// <summary>
        /// The change goes into the in-memory settings at once; it is written to disk only when OK
        /// calls SaveConfigFile.
        /// </summary>
        private void cbDisplayNoOperatorHeadsetWarning_CheckedChanged(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.QuickSINSettings.DisplayNoOperatorHeadsetWarning = cbDisplayNoOperatorHeadsetWarning.Checked;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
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
        /// Designer layout. Each shortcut box is a DropDownList whose Tag names its entry in
        /// QuickSINControlKeys, and whose DropDown and TextChanged events go to
        /// Generate_ControlKey_DropDownlist and SaveNewControlKey.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabGeneralSettings = new System.Windows.Forms.TabPage();
            this.cbDisplayNoOperatorHeadsetWarning = new System.Windows.Forms.CheckBox();
            this.gbControlKeys = new System.Windows.Forms.GroupBox();
            this.lblOutput_Transducer = new System.Windows.Forms.Label();
            this.cbOutput_Transducer = new System.Windows.Forms.ComboBox();
            this.lblSetup = new System.Windows.Forms.Label();
            this.lblPlayFile = new System.Windows.Forms.Label();
            this.lblDBLevelUp = new System.Windows.Forms.Label();
            this.lblDBLevelDown = new System.Windows.Forms.Label();
            this.btnDefaultControlKeys = new System.Windows.Forms.Button();
            this.cbSetup = new System.Windows.Forms.ComboBox();
            this.cbPlayFile = new System.Windows.Forms.ComboBox();
            this.cbDBLevelUp = new System.Windows.Forms.ComboBox();
            this.lblTalkThrough = new System.Windows.Forms.Label();
            this.cbDBLevelDown = new System.Windows.Forms.ComboBox();
            this.cbTalkThrough = new System.Windows.Forms.ComboBox();
            this.lblTalkBack = new System.Windows.Forms.Label();
            this.cbTalkBack = new System.Windows.Forms.ComboBox();
            this.tcSpeechSetup = new System.Windows.Forms.TabControl();
            this.tabCalibration = new System.Windows.Forms.TabPage();
            this.gbCalibration = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.radioButtonRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLeft = new System.Windows.Forms.RadioButton();
            this.buttonPlayCalib = new System.Windows.Forms.Button();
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
            this.tabGeneralSettings.SuspendLayout();
            this.gbControlKeys.SuspendLayout();
            this.tcSpeechSetup.SuspendLayout();
            this.tabCalibration.SuspendLayout();
            this.gbCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(645, 486);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 34);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(536, 486);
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
            this.tabGeneralSettings.Controls.Add(this.cbDisplayNoOperatorHeadsetWarning);
            this.tabGeneralSettings.Controls.Add(this.gbControlKeys);
            this.tabGeneralSettings.Location = new System.Drawing.Point(4, 22);
            this.tabGeneralSettings.Name = "tabGeneralSettings";
            this.tabGeneralSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneralSettings.Size = new System.Drawing.Size(736, 454);
            this.tabGeneralSettings.TabIndex = 0;
            this.tabGeneralSettings.Text = "General";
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
            // gbControlKeys
            // 
            this.gbControlKeys.BackColor = System.Drawing.Color.Transparent;
            this.gbControlKeys.Controls.Add(this.lblOutput_Transducer);
            this.gbControlKeys.Controls.Add(this.cbOutput_Transducer);
            this.gbControlKeys.Controls.Add(this.lblSetup);
            this.gbControlKeys.Controls.Add(this.lblPlayFile);
            this.gbControlKeys.Controls.Add(this.lblDBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblDBLevelDown);
            this.gbControlKeys.Controls.Add(this.btnDefaultControlKeys);
            this.gbControlKeys.Controls.Add(this.cbSetup);
            this.gbControlKeys.Controls.Add(this.cbPlayFile);
            this.gbControlKeys.Controls.Add(this.cbDBLevelUp);
            this.gbControlKeys.Controls.Add(this.lblTalkThrough);
            this.gbControlKeys.Controls.Add(this.cbDBLevelDown);
            this.gbControlKeys.Controls.Add(this.cbTalkThrough);
            this.gbControlKeys.Controls.Add(this.lblTalkBack);
            this.gbControlKeys.Controls.Add(this.cbTalkBack);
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
            this.lblOutput_Transducer.Location = new System.Drawing.Point(7, 102);
            this.lblOutput_Transducer.Name = "lblOutput_Transducer";
            this.lblOutput_Transducer.Size = new System.Drawing.Size(96, 13);
            this.lblOutput_Transducer.TabIndex = 46;
            this.lblOutput_Transducer.Text = "Output Transducer";
            // 
            // cbOutput_Transducer
            // 
            this.cbOutput_Transducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutput_Transducer.FormattingEnabled = true;
            this.cbOutput_Transducer.Location = new System.Drawing.Point(146, 97);
            this.cbOutput_Transducer.Name = "cbOutput_Transducer";
            this.cbOutput_Transducer.Size = new System.Drawing.Size(104, 21);
            this.cbOutput_Transducer.TabIndex = 45;
            this.cbOutput_Transducer.Tag = "Output_Transducer";
            this.cbOutput_Transducer.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbOutput_Transducer.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblSetup
            // 
            this.lblSetup.AutoSize = true;
            this.lblSetup.Location = new System.Drawing.Point(7, 127);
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
            this.lblDBLevelUp.Location = new System.Drawing.Point(7, 51);
            this.lblDBLevelUp.Name = "lblDBLevelUp";
            this.lblDBLevelUp.Size = new System.Drawing.Size(66, 13);
            this.lblDBLevelUp.TabIndex = 38;
            this.lblDBLevelUp.Text = "dB Level Up";
            // 
            // lblDBLevelDown
            // 
            this.lblDBLevelDown.AutoSize = true;
            this.lblDBLevelDown.Location = new System.Drawing.Point(7, 77);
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
            // cbSetup
            // 
            this.cbSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSetup.FormattingEnabled = true;
            this.cbSetup.Location = new System.Drawing.Point(146, 123);
            this.cbSetup.Name = "cbSetup";
            this.cbSetup.Size = new System.Drawing.Size(104, 21);
            this.cbSetup.TabIndex = 23;
            this.cbSetup.Tag = "QuickSINSetup";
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
            // cbDBLevelUp
            // 
            this.cbDBLevelUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBLevelUp.FormattingEnabled = true;
            this.cbDBLevelUp.Location = new System.Drawing.Point(146, 45);
            this.cbDBLevelUp.Name = "cbDBLevelUp";
            this.cbDBLevelUp.Size = new System.Drawing.Size(104, 21);
            this.cbDBLevelUp.TabIndex = 21;
            this.cbDBLevelUp.Tag = "QuickSINDBLevelUp";
            this.cbDBLevelUp.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbDBLevelUp.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblTalkThrough
            // 
            this.lblTalkThrough.AutoSize = true;
            this.lblTalkThrough.Location = new System.Drawing.Point(7, 178);
            this.lblTalkThrough.Name = "lblTalkThrough";
            this.lblTalkThrough.Size = new System.Drawing.Size(52, 13);
            this.lblTalkThrough.TabIndex = 32;
            this.lblTalkThrough.Text = "Talk Balk";
            // 
            // cbDBLevelDown
            // 
            this.cbDBLevelDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBLevelDown.FormattingEnabled = true;
            this.cbDBLevelDown.Location = new System.Drawing.Point(146, 71);
            this.cbDBLevelDown.Name = "cbDBLevelDown";
            this.cbDBLevelDown.Size = new System.Drawing.Size(104, 21);
            this.cbDBLevelDown.TabIndex = 20;
            this.cbDBLevelDown.Tag = "QuickSINDBLevelDown";
            this.cbDBLevelDown.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbDBLevelDown.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // cbTalkThrough
            // 
            this.cbTalkThrough.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTalkThrough.FormattingEnabled = true;
            this.cbTalkThrough.Location = new System.Drawing.Point(146, 149);
            this.cbTalkThrough.Name = "cbTalkThrough";
            this.cbTalkThrough.Size = new System.Drawing.Size(104, 21);
            this.cbTalkThrough.TabIndex = 16;
            this.cbTalkThrough.Tag = "TalkThrough";
            this.cbTalkThrough.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbTalkThrough.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // lblTalkBack
            // 
            this.lblTalkBack.AutoSize = true;
            this.lblTalkBack.Location = new System.Drawing.Point(7, 153);
            this.lblTalkBack.Name = "lblTalkBack";
            this.lblTalkBack.Size = new System.Drawing.Size(71, 13);
            this.lblTalkBack.TabIndex = 24;
            this.lblTalkBack.Text = "Talk Through";
            // 
            // cbTalkBack
            // 
            this.cbTalkBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTalkBack.FormattingEnabled = true;
            this.cbTalkBack.Location = new System.Drawing.Point(146, 175);
            this.cbTalkBack.Name = "cbTalkBack";
            this.cbTalkBack.Size = new System.Drawing.Size(104, 21);
            this.cbTalkBack.TabIndex = 7;
            this.cbTalkBack.Tag = "TalkBack";
            this.cbTalkBack.DropDown += new System.EventHandler(this.Generate_ControlKey_DropDownlist);
            this.cbTalkBack.TextChanged += new System.EventHandler(this.SaveNewControlKey);
            // 
            // tcSpeechSetup
            // 
            this.tcSpeechSetup.Controls.Add(this.tabGeneralSettings);
            this.tcSpeechSetup.Controls.Add(this.tabCalibration);
            this.tcSpeechSetup.Location = new System.Drawing.Point(8, 4);
            this.tcSpeechSetup.Name = "tcSpeechSetup";
            this.tcSpeechSetup.SelectedIndex = 0;
            this.tcSpeechSetup.Size = new System.Drawing.Size(744, 480);
            this.tcSpeechSetup.TabIndex = 6;
            // 
            // tabCalibration
            // 
            this.tabCalibration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabCalibration.Controls.Add(this.gbCalibration);
            this.tabCalibration.Controls.Add(this.label1);
            this.tabCalibration.Location = new System.Drawing.Point(4, 22);
            this.tabCalibration.Name = "tabCalibration";
            this.tabCalibration.Size = new System.Drawing.Size(736, 454);
            this.tabCalibration.TabIndex = 1;
            this.tabCalibration.Text = "Calibration";
            // 
            // gbCalibration
            // 
            this.gbCalibration.Controls.Add(this.label6);
            this.gbCalibration.Controls.Add(this.label5);
            this.gbCalibration.Controls.Add(this.label2);
            this.gbCalibration.Controls.Add(this.label4);
            this.gbCalibration.Controls.Add(this.label3);
            this.gbCalibration.Controls.Add(this.button2);
            this.gbCalibration.Controls.Add(this.button1);
            this.gbCalibration.Controls.Add(this.radioButtonRight);
            this.gbCalibration.Controls.Add(this.radioButtonLeft);
            this.gbCalibration.Controls.Add(this.buttonPlayCalib);
            this.gbCalibration.Location = new System.Drawing.Point(14, 23);
            this.gbCalibration.Name = "gbCalibration";
            this.gbCalibration.Size = new System.Drawing.Size(632, 358);
            this.gbCalibration.TabIndex = 2;
            this.gbCalibration.TabStop = false;
            this.gbCalibration.Text = "Control of QuickSIN Calibration";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "label5";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "label2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(186, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Read out:";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(48, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 36);
            this.label3.TabIndex = 10;
            this.label3.Text = "0dB";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(12, 127);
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
            this.button1.Location = new System.Drawing.Point(132, 127);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(35, 37);
            this.button1.TabIndex = 8;
            this.button1.Text = "+";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.AutoSize = true;
            this.radioButtonRight.Location = new System.Drawing.Point(106, 90);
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
            this.radioButtonLeft.Location = new System.Drawing.Point(21, 90);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new System.Drawing.Size(43, 17);
            this.radioButtonLeft.TabIndex = 6;
            this.radioButtonLeft.TabStop = true;
            this.radioButtonLeft.Text = "Left";
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            // 
            // buttonPlayCalib
            // 
            this.buttonPlayCalib.Image = global::AudioConsole.Properties.Resources.play;
            this.buttonPlayCalib.Location = new System.Drawing.Point(11, 165);
            this.buttonPlayCalib.Name = "buttonPlayCalib";
            this.buttonPlayCalib.Size = new System.Drawing.Size(156, 46);
            this.buttonPlayCalib.TabIndex = 3;
            this.buttonPlayCalib.Text = "Play Calib sound";
            this.buttonPlayCalib.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPlayCalib.UseVisualStyleBackColor = true;
            this.buttonPlayCalib.Click += new System.EventHandler(this.buttonPlayCalib_Click);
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
            // QuickSINSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 526);
            this.Controls.Add(this.tcSpeechSetup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "QuickSINSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QuickSIN Audiometer Setup";
            this.Load += new System.EventHandler(this.QuickSINSetup_Load);
            this.Shown += new System.EventHandler(this.QuickSINSetup_Shown);
            this.tabGeneralSettings.ResumeLayout(false);
            this.gbControlKeys.ResumeLayout(false);
            this.gbControlKeys.PerformLayout();
            this.tcSpeechSetup.ResumeLayout(false);
            this.tabCalibration.ResumeLayout(false);
            this.tabCalibration.PerformLayout();
            this.gbCalibration.ResumeLayout(false);
            this.gbCalibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
