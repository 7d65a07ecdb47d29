/*
 * Event handlers and helpers for the PTA setup dialog, which move values between the dialog's
 * controls and the UserSettingsManager singleton. The frequency checkboxes write into
 * AirFrequencies and then rebuild both start-frequency combo boxes, and the Weber combo in turn
 * caps the Weber start-level trackbar through _weberMaxLevels. The automatic-test timing handlers
 * write each change into AutomaticTest as soon as it happens, keep the minimum interval no larger
 * than the maximum, and redraw the timing picture. OK copies the remaining controls into
 * ManualTest and AutomaticTest, saves them, refreshes the main form's audiogram, and sends the
 * chosen automatic test mode to the USB device. Cancel only closes the dialog.
 */
using Quadetor.Common;
using Quadetor.Presentation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.Forms
{
    public partial class UsbSetup200PTA : Form
    {

        #region Fields
        #endregion


        #region Init
        /// <summary>
        /// Fills the three key-assignment controls. Each AddNewKey pairs an operation ID, cast to
        /// ushort, with a setting name, and those names are the same strings
        /// buttonDefaultControlKeys_Click uses as ControlKeys keys. Each control is emptied first
        /// and then refreshed with UpdateControl after its last key, so calling this again rebuilds
        /// the lists from the start.
        /// </summary>
        private void Init_Controlkey_Dropdowns()
        {
            // First Channel
            this.keypressControl_CH1.DeleteAllKeys();

            this.keypressControl_CH1.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.keypressControl_CH1.KeyGroup = ControlkeyType_enum.PTA_Controlkeys;
            // The second argument must match a ControlKeys key exactly, because the default-keys
            // handler writes its values under these same names.
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_BUTTON_TONE, "ButtonTone");
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_DB_LEVEL_DOWN, "DBLevelDown");
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_DB_LEVEL_UP, "DBLevelUp");
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_SIGNAL_OUT_PUT, "SignalOutput");
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_PULSE_STEADY_WARBLE, "PulseSteadyWarble");
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_START_AUT_TEST, "StartAutTest");
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_LEFT_RIGHT, "LeftRight");
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_LEFT, "Left");
            this.keypressControl_CH1.AddNewKey((ushort) UnikeyOperation_Enum.ID_RIGHT, "Right");
            this.keypressControl_CH1.UpdateControl();
            
            // This control takes the frequency, curve-type, setup and symbol operations, which are
            // not tied to the first or second channel.
            this.keypressControlmain.DeleteAllKeys();
            this.keypressControlmain.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.keypressControlmain.KeyGroup = ControlkeyType_enum.PTA_Controlkeys;
            this.keypressControlmain.AddNewKey((ushort)UnikeyOperation_Enum.ID_FREQ_UP, "FreqUp");
            this.keypressControlmain.AddNewKey((ushort)UnikeyOperation_Enum.ID_FREQ_DOWN, "FreqDown");
            this.keypressControlmain.AddNewKey((ushort)UnikeyOperation_Enum.ID_CURVETYPE, "Curvetype");
            this.keypressControlmain.AddNewKey((ushort)UnikeyOperation_Enum.ID_AUDIO_SETUP, "AudioSetup");
            this.keypressControlmain.AddNewKey((ushort)UnikeyOperation_Enum.ID_INSERT_SYMBOL, "InsertSymbol");
            this.keypressControlmain.AddNewKey((ushort)UnikeyOperation_Enum.ID_DELETE_SYMBOL, "DeleteSymbol");
            this.keypressControlmain.AddNewKey((ushort)UnikeyOperation_Enum.ID_SYMBOL_HEARD_NOT_HEARD_TOGGLE, "Toggle_Heard_NotHeard");
            this.keypressControlmain.UpdateControl();

            // Second Channel
            this.keypressControl_CH2.DeleteAllKeys();
            this.keypressControl_CH2.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.keypressControl_CH2.KeyGroup = ControlkeyType_enum.PTA_Controlkeys;
            // These entries use ID_MASTER_* operation IDs but are listed under Masking* setting
            // names, and the names are what the default-keys handler writes to.
            this.keypressControl_CH2.AddNewKey((ushort) UnikeyOperation_Enum.ID_MASTER_ON_OFF, "MaskingOnOff");
            this.keypressControl_CH2.AddNewKey((ushort) UnikeyOperation_Enum.ID_MASTER_CH_UP, "MaskingDBLevelUp");
            this.keypressControl_CH2.AddNewKey((ushort) UnikeyOperation_Enum.ID_MASTER_CH_DOWN, "MaskingDBLevelDown");
            this.keypressControl_CH2.AddNewKey((ushort) UnikeyOperation_Enum.ID_MASTER_LOCK, "MaskingLockOnOff");
            this.keypressControl_CH2.AddNewKey((ushort) UnikeyOperation_Enum.ID_MASTER_LOCK_UP, "MaskingLockUp");
            this.keypressControl_CH2.AddNewKey((ushort) UnikeyOperation_Enum.ID_MASTER_LOCK_DWN, "MaskingLockDown");
            this.keypressControl_CH2.UpdateControl();
        }
        #endregion

        /// <summary>
        /// Writes a fixed key name for each listed setting into ControlKeys, saves them, and
        /// refreshes all three controls. Left, Right, Curvetype and Toggle_Heard_NotHeard get no
        /// value here, so they keep their current keys. StartSisiTest is written even though none
        /// of the three controls lists it.
        /// </summary>
        private void buttonDefaultControlKeys_Click(object sender, EventArgs e)
        {
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["DBLevelDown"] = "Up";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["DBLevelUp"] = "Down";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["FreqUp"] = "Right";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["FreqDown"] = "Left";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["PulseSteadyWarble"] = "P";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["MaskingOnOff"] = "M";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["MaskingDBLevelUp"] = "K";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["MaskingDBLevelDown"] = "O";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["MaskingLockOnOff"] = "N";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["MaskingLockUp"] = "J";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["MaskingLockDown"] = "I";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["SignalOutput"] = "B";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["StartAutTest"] = "A";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["AudioSetup"] = "Home";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["ButtonTone"] = "Space";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["StartSisiTest"] = "S";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["LeftRight"] = "E";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["InsertSymbol"] = "Return";
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ControlKeys["DeleteSymbol"] = "Delete";

            // Runs before the three UpdateControl calls, so the controls show the new assignments
            // when they refresh.
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.UpdateControlKeys();

            keypressControl_CH1.UpdateControl();
            keypressControl_CH2.UpdateControl();
            keypressControlmain.UpdateControl();
        }

        /// <summary>
        /// Checking the box expands the group to show the threshold boxes at a DPI-corrected height
        /// of 177 and disables OK if any box is still empty. Unchecking collapses the group to 40
        /// and turns OK back on. Checking the box never enables OK itself; txtBoxes_TextChanged
        /// does that once every box has text.
        /// </summary>
        private void cbMaskingAssistant_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbMaskingAssistant.Checked)
            {
                gbMaskingAssistant.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(177);

                // The loop stops at the first empty box, because one empty box is enough to block
                // OK.
                foreach (TextBox tb in _maskingAssistantTextBoxes)
                {
                    if (tb.Text == string.Empty)
                    {
                        button_ok.Enabled = false;
                        break;
                    }
                }
            }
            else
            {
                gbMaskingAssistant.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(40);
                // With the assistant off, the thresholds are not needed, so OK is turned back on
                // whatever the boxes hold.
                if (!button_ok.Enabled) button_ok.Enabled = true;
            }
        }

        /// <summary>
        /// Lets through only digits and control characters such as Backspace, and marks any other
        /// key as handled so it never reaches the box. Text that arrives by other means, such as
        /// pasting, does not pass through this filter.
        /// </summary>
        private void txtBoxes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }

        /// <summary>
        /// Recomputes OK on each edit of a masking-assistant box. OK is on when the assistant is
        /// unchecked or every box has text. For example, if the assistant is checked and one box is
        /// still empty, OK stays off until that box gets a digit.
        /// </summary>
        private void txtBoxes_TextChanged(object sender, EventArgs e)
        {
            TextBox txtSend = sender as TextBox;
            // Every threshold box is checked. OK stays disabled while any of them is still empty.
            if (_maskingAssistantTextBoxes.Contains(txtSend))
                button_ok.Enabled = ((!cbMaskingAssistant.Checked || _maskingAssistantTextBoxes.TrueForAll(tb => tb.Text != string.Empty)) ? (true) : (false));
        }

        /// <summary>
        /// The order is fixed: the air-frequency, control-key and automatic-test settings are saved
        /// first, then the ManualTest fields are filled and saved with UpdateManualTest, then the
        /// audiogram is refreshed. After that the AutomaticTest fields are filled and saved again,
        /// and the test mode is sent to the USB device before the form closes.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // user settings
            UserSettingsManager.GetInstance.UpdateAirFrequencies();
            UserSettingsManager.GetInstance.UpdateControlKeys();
            UserSettingsManager.GetInstance.UpdateAutomaticTest();

            // doing the user setup for PTA
            UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol = cb_SetNotHeardSymbol.Checked;
            // Scans indices 0 to 10 without breaking, so the last matching entry wins. If the
            // combo text matches no entry, StartFrequencyIndex keeps its earlier value.
            for (int i = 0; i <= 10; i++)
                if (CB_StartFrequency.Text == this.FreqArray[i])
                    UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex = i;

            // Stored as given, so an empty selection is stored as -1.
            UserSettingsManager.GetInstance.ManualTest.StartTestEar = CB_TestEarStartUp.SelectedIndex;
            UserSettingsManager.GetInstance.ManualTest.ToneLengthSeconds = CH1_fixedToneLength.ValueDecimal;
            UserSettingsManager.GetInstance.ManualTest.IsToneLengthFixed = CB_FixedToneLength.Checked;

            UserSettingsManager.GetInstance.ManualTest.StartIntervalDB = CH1_startlevelAtt.Value;
            UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB = CH2_startlevelAtt.Value;

            UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = cbMask20dBOffset.Checked;

            // The toggle flags for both channels are always reset to false here. Only the pulse
            // flags come from the dialog.
            UserSettingsManager.GetInstance.ManualTest.CH1_Toggle = false;
            UserSettingsManager.GetInstance.ManualTest.CH1_Pulse = CB_CH1_Pulse.Checked;
            UserSettingsManager.GetInstance.ManualTest.CH2_Toggle = false;
            UserSettingsManager.GetInstance.ManualTest.CH2_Pulse = CB_CH2_Pulse.Checked;

            UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor = CB_MouseCursorControlStartup.Checked;
            UserSettingsManager.GetInstance.ManualTest.TonePermanentOn = CB_CH1_TonePermanentOnStartup.Checked;

            // These two checkboxes go straight to the live control panel and are not stored in
            // ManualTest. The "Startup" checkboxes above are the ones stored in the settings.
            MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretone200ControlPanel.MouseCursorControl = CB_MouseCursorControl.Checked;
            MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretone200ControlPanel.TonePermanentOn = CB_TonePermanentOn.Checked;

            UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested = CB_TurnOffTone.Checked;
            UserSettingsManager.GetInstance.ManualTest.GotoStartFreqLeftRight = CB_MoveCursorStartFreq.Checked;

            UserSettingsManager.GetInstance.ManualTest.AlwaysMoveCursorToStartDB = CB_MoveCursorStartDB.Checked;
            UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB = CB_MoveCursorOffsetDB.Checked;
            // Maps trackbar positions to dB offsets in steps of 5, with position 3 as zero and the
            // sign reversed. Position 1 gives 10, position 3 gives 0, and position 5 gives -10.
            UserSettingsManager.GetInstance.ManualTest.CursorLevelOffsetDB = (TB_CursorOffsetLevel.Value - 3) * (-5);

            UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually = CB_InsertSymbolsManually.Checked;

            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EnableMaskingAssistant = cbMaskingAssistant.Checked;
            // Each threshold box is converted by ValidateAndConvertStringToInt16, so an empty box
            // is stored as 0.
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones125 = ValidateAndConvertStringToInt16(txtEar125.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones250 = ValidateAndConvertStringToInt16(txtEar250.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones500 = ValidateAndConvertStringToInt16(txtEar500.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones750 = ValidateAndConvertStringToInt16(txtEar750.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones1000 = ValidateAndConvertStringToInt16(txtEar1K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones1500 = ValidateAndConvertStringToInt16(txtEar1p5K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones2000 = ValidateAndConvertStringToInt16(txtEar2K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones3000 = ValidateAndConvertStringToInt16(txtEar3K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones4000 = ValidateAndConvertStringToInt16(txtEar4K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones6000 = ValidateAndConvertStringToInt16(txtEar6K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones8000 = ValidateAndConvertStringToInt16(txtEar8K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones125 = ValidateAndConvertStringToInt16(txtInsert125.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones250 = ValidateAndConvertStringToInt16(txtInsert250.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones500 = ValidateAndConvertStringToInt16(txtInsert500.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones750 = ValidateAndConvertStringToInt16(txtInsert750.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones1000 = ValidateAndConvertStringToInt16(txtInsert1K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones1500 = ValidateAndConvertStringToInt16(txtInsert1p5K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones2000 = ValidateAndConvertStringToInt16(txtInsert2K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones3000 = ValidateAndConvertStringToInt16(txtInsert3K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones4000 = ValidateAndConvertStringToInt16(txtInsert4K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones6000 = ValidateAndConvertStringToInt16(txtInsert6K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones8000 = ValidateAndConvertStringToInt16(txtInsert8K.Text);
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.Bone = ValidateAndConvertStringToInt16(txtBone.Text);

            // Weber settings
            UserSettingsManager.GetInstance.ManualTest.WeberStartLevel = Convert.ToInt16((trackBarStartLvlWeber.Value - 3) * 5);
            
            // Defaults to index 4, which the combo-box code marks as the 1K Hz band. The loop
            // stops one short of the end of FreqArray, so its last entry is never matched and
            // falls back to 4.
            int i2 = 4;
            for(int i = 0; i < this.FreqArray.Length - 1; i++)
            {
                if(this.FreqArray[i] == cmbStartFreqWeber.Text)
                {
                    i2 = i;
                    break;
                }
            }
            UserSettingsManager.GetInstance.ManualTest.WeberStartFrequencyIndex = i2;

            // store in XML file
            UserSettingsManager.GetInstance.UpdateManualTest();

            // Runs after UpdateManualTest, so the table and the graphics engine are rebuilt from
            // the newly saved manual-test settings.
            MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.InitAudioGraphicsEngine(false);

            // do the automatic test
            UserSettingsManager.GetInstance.AutomaticTest.DefaultTest = autoTest_dropdown1.TestIndex - 1;

            UserSettingsManager.GetInstance.AutomaticTest.ToneLengthMiliSeconds = Aut_Tonelength.Value;
            UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTimeMiliSeconds = Aut_ResponseTime.Value;
            UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds = Aut_MinRndInterval.Value;
            UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds = Aut_MaxRndInterval.Value;

            UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = Aut_StartLevel.Value;
            UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB = Aut_MaxLevel.Value;
            UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB = Aut_MinLevel.Value;

            // The 2-of-3 radio button stores 2, and any other choice stores 3.
            if (radioButton2of3.Checked)
                UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers = 2;
            else
                UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers = 3;

            // This second save stores the values copied in just above. The earlier call in this
            // handler only saved what the live value-changed handlers had already written.
            UserSettingsManager.GetInstance.UpdateAutomaticTest();

            // The mode value is set on G0 before Execute is called on the same object.
            Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G0.AutTestMode.Value = (byte) autoTest_dropdown1.TestIndex;
            Quadetor.Presentation.USBForm.GetInstance.USB200.M0.G0.Execute();

            // Close form
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything. Values already written to UserSettingsManager by the
        /// frequency and timing handlers while the dialog was open stay in the in-memory settings.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The checkbox Tag holds the frequency index as text. Checked stores 1 at that index in
        /// AirFrequencies and unchecked stores 0. Both start-frequency combos are then rebuilt so
        /// they offer only enabled frequencies.
        /// </summary>
        private void FreqSelect_0_Click(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            int i1 = GeneralHelper.GetInstance.ConvertFromStringToInt(cb.Tag.ToString());
            if (cb.Checked == true) UserSettingsManager.GetInstance.AirFrequencies[i1] = 1;
            if (cb.Checked == false) UserSettingsManager.GetInstance.AirFrequencies[i1] = 0;
            this.InitStartUpFreqComboBox();
            this.InitWeberStartFreqComboBox();
        }

        /// <summary>
        /// Lists only the FreqArray entries 0 to 10 whose AirFrequencies flag is 1. The stored
        /// start frequency is selected if it is still enabled; otherwise the entry at index 4 is
        /// selected.
        /// </summary>
        private void InitStartUpFreqComboBox()
        {
            CB_StartFrequency.Items.Clear();
            for (int i = 0; i <= 10; i++)
                if (UserSettingsManager.GetInstance.AirFrequencies[i] == 1)
                    CB_StartFrequency.Items.Add(this.FreqArray[i]);

            if (UserSettingsManager.GetInstance.AirFrequencies[UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex] == 1)
            {
                // The position in the combo differs from the FreqArray index once any lower
                // frequency is disabled, so the item is looked up by its text.
                int ind = CB_StartFrequency.Items.IndexOf(this.FreqArray[UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex]);
                CB_StartFrequency.SelectedIndex = ind;
            }
            else
            {
                CB_StartFrequency.SelectedItem = this.FreqArray[4]; // The 1K Hz frequency band
            }
        }

        /// <summary>
        /// Builds the Weber start-frequency list the same way as InitStartUpFreqComboBox, using
        /// WeberStartFrequencyIndex.
        /// </summary>
        private void InitWeberStartFreqComboBox()
        {
            cmbStartFreqWeber.Items.Clear();
            for (int i = 0; i <= 10; i++)
                if (UserSettingsManager.GetInstance.AirFrequencies[i] == 1)
                    cmbStartFreqWeber.Items.Add(FreqArray[i]);

            if (UserSettingsManager.GetInstance.AirFrequencies[UserSettingsManager.GetInstance.ManualTest.WeberStartFrequencyIndex] == 1)
            {
                int ind = cmbStartFreqWeber.Items.IndexOf(this.FreqArray[UserSettingsManager.GetInstance.ManualTest.WeberStartFrequencyIndex]);
                cmbStartFreqWeber.SelectedIndex = ind;
            }
            else
                cmbStartFreqWeber.SelectedItem = this.FreqArray[4]; // The 1K Hz frequency band

            // update the tracker for weber start level
            UpdateTrackbarStartLevelWeber();
        }

        /// <summary>
        /// Sets the Weber start-level trackbar maximum from the selected frequency's entry in
        /// _weberMaxLevels. The frequency is looked up with the same scan and default index 4 as
        /// button_ok_Click.
        /// </summary>
        private void UpdateTrackbarStartLevelWeber()
        {
            int index = 4;
            for(int i = 0; i < this.FreqArray.Length - 1; i++)
            {
                if(this.FreqArray[i] == cmbStartFreqWeber.Text)
                {
                    index = i;
                    break;
                }
            }

            // Inverts the (position - 3) * 5 mapping used in button_ok_Click. A maximum of 40 dB
            // gives 40 / 5 + 3 = 11, and (11 - 3) * 5 gives back 40. Integer division rounds down,
            // so a maximum of 42 also gives 11.
            int offset = _weberMaxLevels[index] / 5 + 3;
            // A position above the new maximum is moved to 4, which is 5 dB, before the maximum is
            // lowered.
            if (trackBarStartLvlWeber.Value > offset) trackBarStartLvlWeber.Value = 4;
            trackBarStartLvlWeber.Maximum = offset;
            // The handler is called directly so that whatever depends on the level updates even
            // when the position did not change.
            trackBarStartLvlWeber_ValueChanged(this, EventArgs.Empty);
        }

        private void tableLayoutPanel4_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Shows the tone-length input only when a fixed length is chosen, using DPI-corrected
        /// heights of 110 and 45.
        /// </summary>
        private void CB_FixedToneLength_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_FixedToneLength.Checked)
                groupBox_FixedToneLength.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(110);
            else
                groupBox_FixedToneLength.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(45);
        }

        /// <summary>
        /// This handler and CB_CH1_Pulse_CheckedChanged keep the two checkboxes opposite. The
        /// second CheckedChanged they cause finds the other box already at the right value, and a
        /// CheckBox raises CheckedChanged only on a real change, so the pair does not loop.
        /// </summary>
        private void CB_normal_intr_CheckedChanged(object sender, EventArgs e)
        {
            CB_CH1_Pulse.Checked = !CB_CH1_normal_intr.Checked;
        }

        private void CB_CH1_Pulse_CheckedChanged(object sender, EventArgs e)
        {
            CB_CH1_normal_intr.Checked = !CB_CH1_Pulse.Checked;
        }

        /// <summary>
        /// Writes the minimum random interval straight into AutomaticTest. If it now exceeds the
        /// stored maximum, the maximum is raised to match. For example, a minimum of 1500 against a
        /// maximum of 1000 sets both to 1500, so the minimum never ends up above the maximum.
        /// </summary>
        private void Aut_MinRndInterval_ValueChanged(object sender, EventArgs e)
        {
            if (this.Aut_MinRndInterval.Value > UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds)
            {
                this.Aut_MaxRndInterval.Value = this.Aut_MinRndInterval.Value;
                UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds = this.Aut_MaxRndInterval.Value;
            }
            UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds = this.Aut_MinRndInterval.Value;
            // Each timing handler redraws pictureBox1 after its values are stored.
            DrawTimeTestSequence(ref this.pictureBox1);
        }

        /// <summary>
        /// The mirror of Aut_MinRndInterval_ValueChanged. A maximum below the stored minimum pulls
        /// the minimum down to the same value.
        /// </summary>
        private void Aut_MaxRndInterval_ValueChanged(object sender, EventArgs e)
        {
            if (this.Aut_MaxRndInterval.Value < UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds)
            {
                this.Aut_MinRndInterval.Value = this.Aut_MaxRndInterval.Value;
                UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalMiliSeconds = this.Aut_MinRndInterval.Value;
            }
            UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalMiliSeconds = this.Aut_MaxRndInterval.Value;
            DrawTimeTestSequence(ref this.pictureBox1);
        }

        /// <summary>
        /// Stores the tone length immediately, so the redraw and later reads of AutomaticTest see
        /// it before OK is pressed.
        /// </summary>
        private void Aut_Tonelenght_ValueChanged(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.AutomaticTest.ToneLengthMiliSeconds = this.Aut_Tonelength.Value;
            DrawTimeTestSequence(ref this.pictureBox1);
        }

        /// <summary>
        /// Stores the response time immediately, so the redraw and later reads of AutomaticTest see
        /// it before OK is pressed.
        /// </summary>
        private void Aut_ResponseTime_ValueChanged(object sender, EventArgs e)
        {
            UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTimeMiliSeconds = this.Aut_ResponseTime.Value;
            DrawTimeTestSequence(ref this.pictureBox1);
        }

        /// <summary>
        /// An empty string gives 0. Any other text goes through Convert.ToInt16, which throws on
        /// text that is not a whole number in the Int16 range, such as "40000".
        /// </summary>
        private short ValidateAndConvertStringToInt16(string str)
        {
            return (str != string.Empty) ? (Convert.ToInt16(str)) : ((short)0);
        }
    }
}
