/*
 * Loads the pure-tone setup dialog's controls from the UserSettingsManager singleton and writes
 * them back when the user confirms. UsbSetup_Load copies each settings group into check boxes,
 * track bars and text boxes, then calls several change handlers directly so that dependent labels,
 * enabled states and sequence drawings match the loaded values. Most dB values are stored on track
 * bars as 5 dB steps, some with an offset of 3 so negative levels fit. button1_Click reverses each
 * of those conversions and commits the manual, automatic and SISI groups through their Update
 * methods before saving the config file. button2_Click closes the form without writing anything.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System;
using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    public partial class UsbSetup : Form
    {

        /// <summary>
        /// Runs once when the form is shown and fills every control from the current settings; none
        /// of these assignments touch UserSettingsManager, so nothing is written until the confirm
        /// button is pressed.
        /// </summary>
        private void UsbSetup_Load(object sender, EventArgs e)
        {

            // Places groupBox2 level with groupBox4 and directly to its right, with a 7 pixel gap,
            // whatever the designer layout says.
            groupBox2.Top = groupBox4.Top;
            groupBox2.Left = groupBox4.Left + groupBox4.Width + 7;

            // Fill interface internal variables from user settings.
            // ----------- Frequency settings ----------- // 

            if (UserSettingsManager.GetInstance.AirFrequencies[0] == 1)
            {
                // Each AirFrequencies entry maps to the FreqSelect check box of the same index:
                // exactly 1 checks it and any other value clears it. Only entries 0 to 3 and 5 to
                // 10 are read here.
                FreqSelect_0.Checked = true;
            }
            else { FreqSelect_0.Checked = false; }

            // Same rule as above, for entry 1.
            if (UserSettingsManager.GetInstance.AirFrequencies[1] == 1)
            {
                FreqSelect_1.Checked = true;
            }
            else { FreqSelect_1.Checked = false; }

            if (UserSettingsManager.GetInstance.AirFrequencies[2] == 1)
            {
                FreqSelect_2.Checked = true;
            }
            else { FreqSelect_2.Checked = false; }

            if (UserSettingsManager.GetInstance.AirFrequencies[3] == 1)
            {
                FreqSelect_3.Checked = true;
            }
            else { FreqSelect_3.Checked = false; }

            if (UserSettingsManager.GetInstance.AirFrequencies[5] == 1)
            {
                FreqSelect_5.Checked = true;
            }
            else { FreqSelect_5.Checked = false; }

            if (UserSettingsManager.GetInstance.AirFrequencies[6] == 1)
            {
                FreqSelect_6.Checked = true;
            }
            else { FreqSelect_6.Checked = false; }

            if (UserSettingsManager.GetInstance.AirFrequencies[7] == 1)
            {
                FreqSelect_7.Checked = true;
            }
            else { FreqSelect_7.Checked = false; }

            if (UserSettingsManager.GetInstance.AirFrequencies[8] == 1)
            {
                FreqSelect_8.Checked = true;
            }
            else { FreqSelect_8.Checked = false; }

            if (UserSettingsManager.GetInstance.AirFrequencies[9] == 1)
            {
                FreqSelect_9.Checked = true;
            }
            else { FreqSelect_9.Checked = false; }

            if (UserSettingsManager.GetInstance.AirFrequencies[10] == 1)
            {
                FreqSelect_10.Checked = true;
            }
            else { FreqSelect_10.Checked = false; }

            // These fill the start frequency combo boxes for the manual test and the Weber test;
            // button1_Click later matches their text against FreqArray to get an index back.
            InitStartUpFreqComboBox();
            InitWeberStartFreqComboBox();

            // ----------- Start up ear setting ----------- // 

            if (UserSettingsManager.GetInstance.ManualTest.StartTestEar == 0)
            {
                // StartTestEar 0 selects left; any other value selects right, so the two boxes are
                // always set to opposite states.
                checkBoxLeftStartUp.Checked = true;
                checkBoxRightStartUp.Checked = false;
            }
            else
            {
                checkBoxLeftStartUp.Checked = false;
                checkBoxRightStartUp.Checked = true;
            }

            // ----------- Control key settings ----------- // 

            MakeControlArrayList();
            // The control key setup runs in this order: the control array is built, the drop-downs
            // are filled, then the key pairs are added to the panel.
            Init_Controlkey_Drobdowns();
            AddControlKeyPairsToPanel();

            // ----------- Tone length settings ----------- // 

            if (UserSettingsManager.GetInstance.ManualTest.IsToneLengthFixed)
            {
                checkBoxFixedTonelength.Checked = true;
            }
            else
            {
                checkBoxFixedTonelength.Checked = false;
            }

            // Called directly because setting Checked raises CheckedChanged only when the value
            // actually changes; the direct call makes the dependent controls follow the loaded
            // state either way.
            checkBoxFixedTonelength_CheckStateChanged(this, System.EventArgs.Empty);

            // Each check box below mirrors one boolean setting; where a handler call follows, it
            // is there for the same reason as the tone length handler call above.
            checkBox1.Checked = UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol;
            checkBox1_CheckedChanged(this, System.EventArgs.Empty);

            checkBox2.Checked = UserSettingsManager.GetInstance.ManualTest.TonePermanentOn;
            checkBox2_CheckedChanged(this, System.EventArgs.Empty);

            checkBox3.Checked = UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor;
            checkBox4.Checked = UserSettingsManager.GetInstance.ManualTest.AlwaysMoveCursorToStartDB;
            checkBox5.Checked = UserSettingsManager.GetInstance.ManualTest.GotoStartFreqLeftRight;
            checkBox6.Checked = UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested;
            // This check box belongs to the automatic test group even though it sits among the
            // manual test options; button1_Click writes it back to AutomaticTest.
            checkBox7.Checked = UserSettingsManager.GetInstance.AutomaticTest.AlarmForWrongPatientResponse;

            checkBox8.Checked = UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually;

            checkBox9.Checked = UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB;
            checkBox9_CheckedChanged(this, System.EventArgs.Empty);

            checkBox10.Checked = UserSettingsManager.GetInstance.ManualTest.WarningOnTonePermanentOn;

            checkBox11.Checked = UserSettingsManager.GetInstance.ManualTest.ButterflyControl;

            checkBox12.Checked = UserSettingsManager.GetInstance.ManualTest.ShowInterupterControlButtons;

            // The Weber group is shown only when the instrument reports the Weber feature and the
            // program interface is not GDT.
            groupBox10.Visible = InstrumentManager.GetInstance.Feature.WeberTest && SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.GDT;

            // The masking assistant is shown as enabled only if both the user setting and the
            // instrument feature are on, so a saved true on an instrument without the feature
            // loads as unchecked.
            cbMaskingAssistant.Checked = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EnableMaskingAssistant &&
                                         InstrumentManager.GetInstance.Feature.MaskingAssistant;
            gbMaskingAssistant.Visible = InstrumentManager.GetInstance.Feature.MaskingAssistant;

            // Brings the controls that depend on the masking assistant check box in line with the
            // value just set.
            cbMaskingAssistant_CheckStateChanged(this, System.EventArgs.Empty);

            // Each earphone, insert phone and bone value is shown as plain text; button1_Click
            // parses them back with ValidateAndConvertStringToInt16.
            txtEar125.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones125.ToString();
            txtEar250.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones250.ToString();
            txtEar500.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones500.ToString();
            txtEar750.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones750.ToString();
            txtEar1K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones1000.ToString();
            txtEar1p5K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones1500.ToString();
            txtEar2K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones2000.ToString();
            txtEar3K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones3000.ToString();
            txtEar4K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones4000.ToString();
            txtEar6K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones6000.ToString();
            txtEar8K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones8000.ToString();

            txtInsert125.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones125.ToString();
            txtInsert250.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones250.ToString();
            txtInsert500.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones500.ToString();
            txtInsert750.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones750.ToString();
            txtInsert1K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones1000.ToString();
            txtInsert1p5K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones1500.ToString();
            txtInsert2K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones2000.ToString();
            txtInsert3K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones3000.ToString();
            txtInsert4K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones4000.ToString();
            txtInsert6K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones6000.ToString();
            txtInsert8K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones8000.ToString();
            txtBone.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.Bone.ToString();

            // Collects all 23 masking assistant text boxes, 11 earphone, 11 insert phone and the
            // bone box, in that order, so they can be handled as one list.
            _maskingAssistantTextBoxes.Add(txtEar125);
            _maskingAssistantTextBoxes.Add(txtEar250);
            _maskingAssistantTextBoxes.Add(txtEar500);
            _maskingAssistantTextBoxes.Add(txtEar750);
            _maskingAssistantTextBoxes.Add(txtEar1K);
            _maskingAssistantTextBoxes.Add(txtEar1p5K);
            _maskingAssistantTextBoxes.Add(txtEar2K);
            _maskingAssistantTextBoxes.Add(txtEar3K);
            _maskingAssistantTextBoxes.Add(txtEar4K);
            _maskingAssistantTextBoxes.Add(txtEar6K);
            _maskingAssistantTextBoxes.Add(txtEar8K);
            _maskingAssistantTextBoxes.Add(txtInsert125);
            _maskingAssistantTextBoxes.Add(txtInsert250);
            _maskingAssistantTextBoxes.Add(txtInsert500);
            _maskingAssistantTextBoxes.Add(txtInsert750);
            _maskingAssistantTextBoxes.Add(txtInsert1K);
            _maskingAssistantTextBoxes.Add(txtInsert1p5K);
            _maskingAssistantTextBoxes.Add(txtInsert2K);
            _maskingAssistantTextBoxes.Add(txtInsert3K);
            _maskingAssistantTextBoxes.Add(txtInsert4K);
            _maskingAssistantTextBoxes.Add(txtInsert6K);
            _maskingAssistantTextBoxes.Add(txtInsert8K);
            _maskingAssistantTextBoxes.Add(txtBone);

            // ----------- Automatic test ----------- // 

            double num = UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds * 10.0;
            // The track bar works in tenths of a second, for example 1.5 s becomes 15. Values
            // below the bar's minimum are raised to it; (int) truncates, so 0.25 s becomes 2.
            if ((int)num < trackBar1.Minimum)
                num = trackBar1.Minimum;
            trackBar1.Value = (int)num;
            label1.Text = TxtTonelength;
            // Shows the value actually placed on the bar, so a raised or truncated value is what
            // the label displays.
            num = trackBar1.Value / 10.0;
            label2.Text = num.ToString() + " s.";

            trackBar2.Value = (int)UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds;
            trackBar8.Value = UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalSeconds;
            trackBar9.Value = UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTime;
            // Called directly so the response time display follows the loaded value even when it
            // equals the bar's default.
            trackBar9_ValueChanged(this, System.EventArgs.Empty);
            // Start and max level are stored as 5 dB steps, for example 40 dB gives 8; integer
            // division drops any remainder.
            trackBar3.Value = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
            trackBar4.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
            // Min level is offset by 3 steps so negative levels fit on the bar: -10 dB gives -2 +
            // 3 = 1, and position 0 stands for -15 dB.
            trackBar5.Value = UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB / 5 + 3;

            // ----------- Manual test ----------- // 

            trackBar6.Value = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB / 5 + 3;

            // Same 5 dB step with offset 3 as the min level: 0 dB masking start gives 3.
            trackBar11.Value = UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB / 5 + 3;
            trackBar11_ValueChanged(this, System.EventArgs.Empty);

            // Divides by -5 so the bar rises as the offset gets more negative: -10 dB gives 2 + 3
            // = 5, and button1_Click maps 5 back to (5 - 3) * -5 = -10.
            trackBar10.Value = UserSettingsManager.GetInstance.ManualTest.CursorLevelOffsetDB / -5 + 3;
            trackBar10_ValueChanged(this, System.EventArgs.Empty);

            // ----------- SISI test ----------- // 

            trackBar12.Value = UserSettingsManager.GetInstance.SisiTest.SisiTimeBeforeTone;
            trackBar13.Value = UserSettingsManager.GetInstance.SisiTest.SisiTimeAfterTone;
            // SISI before and after times go onto the bars unchanged; the level from threshold
            // uses 5 dB steps.
            trackBar14.Value = UserSettingsManager.GetInstance.SisiTest.SisiLevelFromTreshold / 5;

            // ----------- Suggest re-test ----------- // 

            trackBar15.Value = UserSettingsManager.GetInstance.AutomaticTest.PreTestStartLevel / 5;
            trackBar16.Value = UserSettingsManager.GetInstance.AutomaticTest.ProposeRetestThreshold / 5;
            // Response off delay is held in steps of 100: 300 gives 3, while 250 gives 2 and is
            // saved back as 200.
            trackBar17.Value = UserSettingsManager.GetInstance.ManualTest.ResponseOffDelay / 100;

            CB_Suggest_Reset.Checked = UserSettingsManager.GetInstance.AutomaticTest.ProposeRetest;

            // ------------------------------ //

            double ta = 10;
            // Manual tone length also uses tenths of a second; a value above the bar's maximum is
            // replaced by 1 (0.1 s), and one below its minimum is raised to the minimum.
            num = UserSettingsManager.GetInstance.ManualTest.ToneLengthSeconds * ta;

            if ((int)num > trackBar7.Maximum)
                num = 1;
            else if ((int)num < trackBar7.Minimum)
                num = num = trackBar7.Minimum;

            trackBar7.Value = (int)num;


            // Exactly 2 selects the 2-of-3 rule; any other stored value selects 3-of-4, and saving
            // writes 2 or 3.
            if (UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers == 2)
            {
                radioButton2of3.Checked = true;
            }
            else
            {
                radioButton3of4.Checked = true;
            }

            // The lock tone key drop-down and its label are shown or hidden together by the same
            // setting.
            ContKeyDrobDown19.Visible = UserSettingsManager.GetInstance.ManualTest.ShowButtonLockTone;
            labelContKey19.Visible = UserSettingsManager.GetInstance.ManualTest.ShowButtonLockTone;

            // The 20 dB masking offset box is always loaded, even when the setting hides it, so a
            // hidden value is kept on save.
            cb20dBMaskOffset.Visible = UserSettingsManager.GetInstance.ManualTest.ShowMasking20dBOffset;
            cb20dBMaskOffset.Checked = UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset;

            cbPreserveDataOnCancel.Checked = UserSettingsManager.GetInstance.AutomaticTest.PreserveAutotestOnCancel;


            // Fills the default automatic test combo box; button1_Click reads the ID of its
            // selected item.
            InitAutoTestSetup(); // init auto test comboBox

            // Draw auto test sequence in picture box.

            DrawTimeTestSequence(ref this.pictureBox1);

            // Draw SISI test sequence in picture box.

            DrawSISITimeTestSequence(ref this.pictureBox2);


            //Form is ready, set cursor back to default.
            trackBarStartLvlWeber.Value = UserSettingsManager.GetInstance.ManualTest.WeberStartLevel / 5 + 3;
            // Weber start level uses the same 5 dB step with offset 3, and the handler call
            // refreshes its display.
            trackBarStartLvlWeber_ValueChanged(this, System.EventArgs.Empty);
            // Puts the cursor back to the default once every control has been filled.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }

        // This method handles tone length changes in 'Automatic test'.
        // -------------------------------------------------------- ///
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Converts the bar's tenths back to seconds for the label, for example 15 shows "1.5
            // s.".
            float num = 10.0f;
            float val = trackBar1.Value / num;
            label2.Text = val.ToString() + " s.";

            // No intervals under 0 seconds.

            if (trackBar8.Value > trackBar2.Value)
                trackBar8.Value = trackBar2.Value;

            // Keeps the minimum random interval from exceeding the random interval, then shows
            // both as a range such as "2 - 5 s.".
            label3.Text = trackBar8.Value.ToString() + " - " +
                              trackBar2.Value.ToString() + " s.";

            // label21 repeats the same range text shown in label3.
            label21.Text = label3.Text;

            // Draw time test sequence in picture box.

            DrawTimeTestSequence(ref this.pictureBox1);
        }



        /// <summary>
        /// Writes every control back into the settings groups, commits each group, refreshes the
        /// audiogram views and closes the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // ----------- Frequency settings ----------- //

            // Update frequency settings.
            float num = 10.0f;
            // Commits the air frequency selection before the start frequency index is worked out.
            UserSettingsManager.GetInstance.UpdateAirFrequencies();

            // Compares the combo box text with FreqArray entries 0 to 10; the last match wins, and
            // if nothing matches the stored index is left unchanged.
            for (int i = 0; i <= 10; i++)
            {
                if (comboBox2.Text == FreqArray[i])
                    UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex = i;
            }


            // ----------- Start up ear setting ----------- // 

            if (checkBoxLeftStartUp.Checked)
            {
                // Left maps to 0 and anything else to 1, the reverse of the load rule.
                UserSettingsManager.GetInstance.ManualTest.StartTestEar = 0;
            }
            else
            {
                UserSettingsManager.GetInstance.ManualTest.StartTestEar = 1;
            }


            // ----------- Control key settings ----------- // 

            // Update dB
            UserSettingsManager.GetInstance.ManualTest.StartIntervalDB = (trackBar6.Value - 3) * 5;

            // Update masking start level (mainTest)
            UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB = (trackBar11.Value - 3) * 5;

            // Reverses the load mapping for the cursor offset: bar position 5 gives -10 dB.
            UserSettingsManager.GetInstance.ManualTest.CursorLevelOffsetDB = (trackBar10.Value - 3) * -5;

            // Update tone length.
            UserSettingsManager.GetInstance.ManualTest.IsToneLengthFixed = checkBoxFixedTonelength.Checked;
            // Converts tenths back to seconds, for example 15 gives 1.5.
            UserSettingsManager.GetInstance.ManualTest.ToneLengthSeconds = trackBar7.Value / num;

            // Not heard symbol.
            UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol = checkBox1.Checked;
            // The check box values are copied back one for one to the settings they were loaded
            // from.
            UserSettingsManager.GetInstance.ManualTest.TonePermanentOn = checkBox2.Checked;
            UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor = checkBox3.Checked;
            UserSettingsManager.GetInstance.ManualTest.AlwaysMoveCursorToStartDB = checkBox4.Checked;
            UserSettingsManager.GetInstance.ManualTest.GotoStartFreqLeftRight = checkBox5.Checked;
            UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested = checkBox6.Checked;
            UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually = checkBox8.Checked;
            UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB = checkBox9.Checked;
            UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = cb20dBMaskOffset.Checked;

            // Masking assistant settings.
            UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EnableMaskingAssistant = cbMaskingAssistant.Checked;
            // Each masking text box is parsed back to a 16-bit value by
            // ValidateAndConvertStringToInt16, in the same order the text boxes were filled.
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

            // These three values were loaded from the same ManualTest settings and are written
            // back unchanged.
            UserSettingsManager.GetInstance.ManualTest.WarningOnTonePermanentOn = checkBox10.Checked;
            UserSettingsManager.GetInstance.ManualTest.ButterflyControl = checkBox11.Checked;
            UserSettingsManager.GetInstance.ManualTest.ShowInterupterControlButtons = checkBox12.Checked;

            // Weber start level reverses the offset-3, 5 dB mapping: bar position 7 gives 20 dB.
            UserSettingsManager.GetInstance.ManualTest.WeberStartLevel = Convert.ToInt16((trackBarStartLvlWeber.Value - 3) * 5);
            // 4 is the index stored when no FreqArray entry matches the Weber combo box text.
            int comboBoxValue = 4;
            // The search stops before the last FreqArray entry and takes the first match.
            for (int i = 0; i < FreqArray.Length - 1; i++)
            {
                if (FreqArray[i] == cmbStartFreqWeber.Text)
                {
                    comboBoxValue = Convert.ToInt16(i);
                    break;
                }
            }
            UserSettingsManager.GetInstance.ManualTest.WeberStartFrequencyIndex = comboBoxValue;

            // Restores the delay from its steps of 100, for example 3 gives 300.
            UserSettingsManager.GetInstance.ManualTest.ResponseOffDelay = trackBar17.Value * 100;

            // Commits the manual test group before the audiogram cursor setting below reads
            // MoveMouseCursor.
            UserSettingsManager.GetInstance.UpdateManualTest();

            // Update grid mouse enable here because we should get here when
            // user changes mouse settings from Test setup menu.
            if (MainForm.GetInstance.RightControl.PureToneControlPanel.ShowUSBOperationPanel &&
                SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
            {
                // Applies the new mouse cursor setting to the audiogram display at once, but only
                // while the USB operation panel is shown and the session is not in finished mode.
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable =
                    UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor;
            }

            // ----------- Automatic test ----------- //

            UserSettingsManager.GetInstance.AutomaticTest.AlarmForWrongPatientResponse = checkBox7.Checked;

            // Update tone length.
            UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds = trackBar1.Value / num;
            // The interval values were kept consistent with each other by trackBar1_ValueChanged
            // and go back unchanged.
            UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds = trackBar2.Value;
            UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalSeconds = trackBar8.Value;
            UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTime = trackBar9.Value;
            // Start and max levels go back as 5 dB steps; min level removes the offset of 3 first,
            // so position 1 gives -10 dB.
            UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = trackBar3.Value * 5;
            UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB = trackBar4.Value * 5;
            // Takes the ID of the automatic test chosen in comboBox1, read from its selected item
            // as an AutoTestHelperObject.
            UserSettingsManager.GetInstance.AutomaticTest.DefaultTest = (this.comboBox1.SelectedItem as AutoTestHelperObject).ID;
            UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB = (trackBar5.Value - 3) * 5;

            // Hughson and Westlake test
            if (radioButton2of3.Checked)
            {
                // The 2-of-3 rule is stored as 2 and 3-of-4 as 3, matching the load rule.
                UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers = 2;
            }
            else
            {
                UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers = 3;
            }

            // Commits the automatic test group; the values written after this call are committed
            // by the second call made after Close.
            UserSettingsManager.GetInstance.UpdateAutomaticTest();


            // ----------- SISI test ----------- //

            UserSettingsManager.GetInstance.SisiTest.SisiTimeBeforeTone = trackBar12.Value;
            // SISI times go back unchanged and the level from threshold goes back in 5 dB steps.
            UserSettingsManager.GetInstance.SisiTest.SisiTimeAfterTone = trackBar13.Value;
            UserSettingsManager.GetInstance.SisiTest.SisiLevelFromTreshold = trackBar14.Value * 5;

            // ----------- Suggest re-test ----------- //

            UserSettingsManager.GetInstance.AutomaticTest.PreTestStartLevel = trackBar15.Value * 5;
            // These are AutomaticTest values, so UpdateSisiTest does not commit them; the later
            // UpdateAutomaticTest call does.
            UserSettingsManager.GetInstance.AutomaticTest.ProposeRetest = CB_Suggest_Reset.Checked;
            UserSettingsManager.GetInstance.AutomaticTest.ProposeRetestThreshold = trackBar16.Value * 5;

            // Update SISI test setup.
            UserSettingsManager.GetInstance.UpdateSisiTest();

            // ----------- Refresh ----------- //

            MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
            // Redraws the audiogram table and graphics engine so changed settings show at once.
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.InitAudioGraphicsEngine(false);


            // Close does not end this method; the statements after it still run.
            Close();

            // The preserve-on-cancel flag is written after Close and committed with a second
            // UpdateAutomaticTest call.
            UserSettingsManager.GetInstance.AutomaticTest.PreserveAutotestOnCancel = cbPreserveDataOnCancel.Checked;
            UserSettingsManager.GetInstance.UpdateAutomaticTest();

            // save just in case. 
            UserSettingsManager.GetInstance.SaveConfigFile();

            // Refreshes the interrupter buttons on the control panel so they follow the saved
            // ShowInterupterControlButtons value.
            MainForm.GetInstance.RightControl.PureToneControlPanel.Update_Interupter_Buttons();
        }


        /// <summary>
        /// Closes the form without writing any control back, so all edits made in the dialog are
        /// discarded.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
