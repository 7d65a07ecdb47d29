/*
 * Sets up the pure-tone audiometry control panel when it loads and handles the keyboard keys for
 * the tone interrupter, the level up and down steps and the frequency step. On load it binds the
 * left, right and binaural air unaided audiograms, applies user and setup settings to the
 * controls, computes TableIndex and wires the dropdown, step and paint handlers. The key handlers
 * share freqIndex, leftrightIndex, dBlevel, KeySetToneOnIsDown, PulseToneIsOn and controlbyte.
 * Tone changes go through Keypress_SetToneOn and Keypress_SetToneOff. Keypress_SetToneOn can also
 * write the current level into the audiogram and record the last presented point before raising
 * OnSetLastFreq.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;
using AudioConsole.Interfaces;
using System.Drawing.Drawing2D;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        private void USBoperationPanel_Load(object sender, EventArgs e)
        {

            // Slots 0, 1 and 2 hold the left, right and binaural air unaided curves; slot 2 is the
            // one used by the tone and frequency handlers when binaural output is selected.
            Audiogram0.CurrentAudiogram[0] = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            Audiogram0.CurrentAudiogram[1] = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            Audiogram0.CurrentAudiogram[2] = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorBinaural, CurveType.HL_UnAided);

            SetLanguage();
           

            NewGuiLook = MainForm.GetInstance.NewGuiLook;
            // The track bar works in 5 dB units, so a lock offset of 15 dB gives 3; integer
            // division truncates, so 17 dB also gives 3.
            trackBar1.Value = UserSettingsManager.GetInstance.ManualTest.LockMaskingToCursorValueDB / 5;
            // The button image depends on the masking mode setting and is resized to the
            // DPI-corrected size with bicubic interpolation.
            if (UserSettingsManager.GetInstance.ManualTest.MaskingSeparateCommon)
                button_Masking_common_separated.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Mask_common, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Mask_common.Size), true, InterpolationMode.HighQualityBicubic);
            else
                button_Masking_common_separated.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.masking_seperated, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.masking_seperated.Size), true, InterpolationMode.HighQualityBicubic);
            // The lock track bar appears only in the old-style attenuator lock; in the other style
            // the lock button's text is blanked instead.
            trackBar1.Visible = UserSettingsManager.GetInstance.ManualTest.OldStyleAttenuatorLock;
            if (!UserSettingsManager.GetInstance.ManualTest.OldStyleAttenuatorLock)
                button_LockMasking.Text = "";

            // Worked values: air with leftrightIndex 1 gives 0+2+1 = 3, and bone with
            // leftrightIndex 0 gives 4+2 = 6. Keypress_dBlevelDown recomputes TableIndex without
            // the +2 term, so after a level-down step it lies in 0 to 5.
            TableIndex = 0;
            if (_controlWithBone)
                TableIndex += 4;
            TableIndex += 2;
            if (leftrightIndex == 1)
                TableIndex++;

            // The three dropdowns widen their lists just before opening so that long item texts
            // fit.
            SignalOutputDrobDown.ComboBoxEx.DropDown += new EventHandler(SignalOutputDrobDown_DropDown);
            CurveTypeDrobDown.ComboBoxEx.DropDown += new EventHandler(CurveTypeDrobDown_DropDown);
            PresentationToneTypeDropDown.ComboBoxEx.DropDown += new EventHandler(PresentationToneTypeDropDown_DropDown);
            // Step changes from the step button flow into AttStepSize, which the level handlers
            // add or subtract.
            attStepButton1.StepValueChanged += attStepButton1_StepValueChanged;
            MaskingdBlevel = UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;
            // With the flat border set to zero, buttonTone_Paint draws the only visible frame.
            buttonTone.FlatAppearance.BorderSize = 0;
            buttonTone.Paint += new PaintEventHandler(buttonTone_Paint);
            // The tone button gets focus here, and again at the end of each level and frequency
            // key handler.
            buttonTone.Focus();
            // When settings are removed, the setup button is both hidden and disabled.
            if (SetupManager.GetInstance.AdvancedSettings.RemoveSettings)
            {
                button_AudioSetup1.Visible = false;
                button_AudioSetup1.Enabled = false;
            }
            btnScreening.Visible = UserSettingsManager.GetInstance.AudiogramLayout.ShowScreeningButton;
            btnLarm1.Visible = UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons;
            btnLarm2.Visible = UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons;

            InterrupterCh1_constantOn.Visible = UserSettingsManager.GetInstance.ManualTest.ShowInterupterControlButtons;
            InterrupterCh1_normal.Visible = UserSettingsManager.GetInstance.ManualTest.ShowInterupterControlButtons;

            // Index 1 of the presentation tone type is the choice that makes Keypress_SetToneOn
            // start PulseTimer on an ATM4 device.
            if (SetupManager.GetInstance.SpecialEdition == SpecialEditionEnum.BAD)
                PresentationToneTypeDropDown.SelectedIndex = 1;
            // Fixed pixel sizes go through GetDPICorrectedVal so that the layout scales with the
            // screen DPI.
            lrB_TOP1.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(22);
            lrB_TOP2.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(22);
            buttonLR.Font = ATlib.SpecialFont.GetInstance.Font_Oswald_Bold_12;
            SISI_label.Font = ATlib.SpecialFont.GetInstance.Font_Oswald_regular_14;
            label_SiSi_Test_values.Font = ATlib.SpecialFont.GetInstance.Font_Oswald_regular_12;
            LabelLeftSisi.Font = ATlib.SpecialFont.GetInstance.Font_Oswald_regular_14;
            LabelRightSisi.Font = ATlib.SpecialFont.GetInstance.Font_Oswald_regular_14;
            RescaleDPISensitiveControls();

            // The 22 retest boxes are gathered into an array in index order.
            ReTest_BoxArray[0] = ReTest_Box_0;
            ReTest_BoxArray[1] = ReTest_Box_1;
            ReTest_BoxArray[2] = ReTest_Box_2;
            ReTest_BoxArray[3] = ReTest_Box_3;
            ReTest_BoxArray[4] = ReTest_Box_4;
            ReTest_BoxArray[5] = ReTest_Box_5;
            ReTest_BoxArray[6] = ReTest_Box_6;
            ReTest_BoxArray[7] = ReTest_Box_7;
            ReTest_BoxArray[8] = ReTest_Box_8;
            ReTest_BoxArray[9] = ReTest_Box_9;
            ReTest_BoxArray[10] = ReTest_Box_10;
            ReTest_BoxArray[11] = ReTest_Box_11;
            ReTest_BoxArray[12] = ReTest_Box_12;
            ReTest_BoxArray[13] = ReTest_Box_13;
            ReTest_BoxArray[14] = ReTest_Box_14;
            ReTest_BoxArray[15] = ReTest_Box_15;
            ReTest_BoxArray[16] = ReTest_Box_16;
            ReTest_BoxArray[17] = ReTest_Box_17;
            ReTest_BoxArray[18] = ReTest_Box_18;
            ReTest_BoxArray[19] = ReTest_Box_19;
            ReTest_BoxArray[20] = ReTest_Box_20;
            ReTest_BoxArray[21] = ReTest_Box_21;

            // Each box's Tag holds its own index as a string, so code holding a box can find its
            // slot.
            for (int i = 0; i < 22; i++)
            {
                ReTest_BoxArray[i].Tag = i.ToString();
            }
            // The auto-test display is placed at a DPI-corrected x of 461 and 4 DPI-corrected
            // pixels below the top of AutotestpictureBox.
            autoTestDisplay1.Refresh();
            autoTestDisplay1.Left = GeneralHelper.GetInstance.GetDPICorrectedVal(461);
            autoTestDisplay1.Top = AutotestpictureBox.Top + GeneralHelper.GetInstance.GetDPICorrectedVal(4);
        }



        /// <summary>
        /// Draws a one-pixel ControlDark frame around the tone button. The rectangle is one pixel
        /// smaller than the button because DrawRectangle covers width plus one pixels, so the right
        /// and bottom edges stay inside the control.
        /// </summary>
        void buttonTone_Paint(object sender, PaintEventArgs e)
        {
            Button btn = sender as Button;
            using (Pen pen = new Pen(SystemColors.ControlDark, 1))
            {
                Rectangle rect = new Rectangle(0, 0, btn.Width - 1, btn.Height - 1);
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

 

        /// <summary>
        /// Copies the new step to this panel and to the audiogram display, so both step dBlevel by
        /// the same amount.
        /// </summary>
        void attStepButton1_StepValueChanged(object sender, EventArgs e)
        {
            AttStepSize = attStepButton1.AttStepValue;
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.AttStepSize = AttStepSize;
        }

        /// <summary>
        /// Widens the dropdown list to fit its widest item. The width starts from the current
        /// DropDownWidth and only grows. Each item text is measured, and the scroll bar width is
        /// added when there are more items than MaxDropDownItems, plus 80 DPI-corrected pixels of
        /// padding. Example: a 120 px text, a 15 px scroll bar and 80 padding give 215, which
        /// replaces a width of 200. Every item must be a ComboBoxExItem, or the foreach cast
        /// throws.
        /// </summary>
        void PresentationToneTypeDropDown_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;
            int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (ComboBoxExItem s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s.Text, font).Width + vertScrollBarWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(80);
                if (width < newWidth)
                    width = newWidth;
            }
            senderComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Same widening rule as the presentation tone dropdown, but with 70 DPI-corrected pixels
        /// of padding.
        /// </summary>
        void CurveTypeDrobDown_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;
            int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (ComboBoxExItem s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s.Text, font).Width + vertScrollBarWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(70);
                if (width < newWidth)
                    width = newWidth;
            }
            senderComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Same widening rule, with 70 DPI-corrected pixels of padding, applied to the signal
        /// output list.
        /// </summary>
        void SignalOutputDrobDown_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;
            int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (ComboBoxExItem s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s.Text, font).Width + vertScrollBarWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(70);
                if (width < newWidth)
                    width = newWidth;
            }
            senderComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Signature that lets SafeCallInserItemInListbox re-invoke itself on the list box's UI
        /// thread.
        /// </summary>
        delegate void InserItemInListbox(ListBox _listbox, string _text);

        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke, which blocks until
        /// the insert has run. The text is inserted at index 0, so the newest entry sits on top.
        /// </summary>
        void SafeCallInserItemInListbox(ListBox _listbox, string _text)
        {
            if (_listbox.InvokeRequired)
                _listbox.Invoke(new InserItemInListbox(SafeCallInserItemInListbox), new object[] { _listbox, _text });
            else
                _listbox.Items.Insert(0, _text);
        }



        //PTA Control:
        public void KeyDown_Interupter_1()
        {
            // While the tone button is disabled, the tone is not touched, but the MoveMouseCursor
            // reset at the end still runs.
            if (buttonTone.Enabled)
            {
                // This flag blocks the level and frequency handlers in normal mode while the key
                // is held, and tells them not to re-present the tone in permanent mode.
                KeySetToneOnIsDown = true;
                // In normal mode pressing the key starts the tone; in TonePermanentOn mode the
                // tone is already running, so pressing the key interrupts it. Steady tones are
                // tracked through Tone and pulsed tones through PulseToneIsOn.
                if (!Pulse)
                {
                    if (!UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
                    {
                        if (!Tone)
                            Keypress_SetToneOn(true);
                    }
                    else
                    {
                        if (Tone)
                            Keypress_SetToneOff();
                    }
                }
                else
                {
                    if (!UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
                    {
                        if(!PulseToneIsOn)
                            Keypress_SetToneOn(true);
                        // PulseToneIsOn is set even when the pulse was already on, so a repeated
                        // key-down leaves it true.
                        PulseToneIsOn = true;
                    }
                    else
                    {
                        if (PulseToneIsOn)
                        {
                            Keypress_SetToneOff();
                            PulseToneIsOn = false;
                        }
                    }
                }
            }
            // Runs whether or not the button was enabled, and clears the MoveMouseCursor setting
            // whenever no tone is playing.
            if (!Tone)
                UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor = false;
        }
        public void KeyUp_Interupter_1()
        {
            // Release mirrors KeyDown_Interupter_1: normal mode stops the tone, and permanent mode
            // turns it back on, so the key works as an interrupter.
            KeySetToneOnIsDown = false;
            if (!Pulse)
            {
                if (!UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
                {
                    Keypress_SetToneOff();
                }
                else
                {
                    if (!KeySetToneOnIsDown)
                    {
                        Keypress_SetToneOn(true);
                        PulseToneIsOn = true;
                    }
               }
            }
            else
            {
                if (!UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
                {
                    Keypress_SetToneOff();
                    PulseToneIsOn = false;
                }
                else
                {
                    PulseToneIsOn = true;
                    Keypress_SetToneOn(true);
                }
            }
            // The manual-test settings are reloaded from UserSettingsManager after every key
            // release.
            UserSettingsManager.GetInstance.LoadManualTest();
        }
        public void Keypress_SetToneOn(bool manualControl)
        {
            // The curve type names a key in AudiogramCurvesToShow, with User1 and User2 mapped to
            // PL1 and PL2. Other curve types leave the string empty, skip the lookup and are
            // always treated as shown.
            bool signaloutputShowStatus = true;
            string signalOutputString = string.Empty;
            switch (Audiogram0.CurveTypePureTone)
            {
                case CurveType.HL_Aided: signalOutputString = "HL_Aided";
                    break;
                case CurveType.HL_UnAided: signalOutputString = "HL_UnAided"; 
                    break;
                case CurveType.MCL_Aided: signalOutputString = "MCL_Aided";  
                    break;
                case CurveType.MCL_UnAided: signalOutputString = "MCL_UnAided";  
                    break;
                case CurveType.UCL_Aided: signalOutputString = "UCL_Aided";  
                    break;
                case CurveType.UCL_UnAided: signalOutputString = "UCL_UnAided";  
                    break;
                case CurveType.User1: signalOutputString = "PL1"; 
                    break;
                case CurveType.User2: signalOutputString = "PL2"; 
                    break;
                default:      
                    break;
            }
            if(signalOutputString != string.Empty)
                signaloutputShowStatus = UserSettingsManager.GetInstance.AudiogramCurvesToShow[signalOutputString];

            if (signaloutputShowStatus)
            {
                // The tone is presented only when the tone button is enabled and the current
                // frequency is enabled.
                if (buttonTone.Enabled)
                {
                    if (FrequenciesEnabled(freqIndex))
                    {
                        // sendIndex is 0 or 1 for air and 4 or 5 for bone. For example, bone with
                        // leftrightIndex 1 gives 5.
                        int sendIndex = 0;
                        if (ControlWithBone)
                            sendIndex += 4;
                        if (leftrightIndex == 1)
                            sendIndex++;
                        // Unless symbols are inserted by hand, presenting a tone stores the
                        // current dBlevel in the point. The point is marked Heard, or NoResponse
                        // when SetNotHeardSymbol is set, in the ear slot and/or the binaural slot
                        // that the output flags select.
                        if (!UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually)
                        {
                            AudioPointStatus audioPointStatus = AudioPointStatus.Heard;
                            if (UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol)
                                audioPointStatus = AudioPointStatus.NoResponse;
                            if (Audiogram0.SignalOutputLeftRight)
                            {
                                Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].SetdBLevel = dBlevel;
                                Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].Status = audioPointStatus;
                            }
                            if (Audiogram0.SignalOutputBinaural)
                            {
                                Audiogram0.CurrentAudiogram[2].Curve[freqIndex].SetdBLevel = dBlevel;
                                Audiogram0.CurrentAudiogram[2].Curve[freqIndex].Status = audioPointStatus;
                            }
                        }

                        // The last presented table, frequency and ear are saved before the OnSetLastFreq
                        // event fires, so its subscribers can read them.
                        LastTableIndex = sendIndex;
                        LastfreqIndex = freqIndex;
                        LastLeftRightIndex = leftrightIndex;
                        if (OnSetLastFreq != null)
                            OnSetLastFreq(this, EventArgs.Empty);
                        // A fixed tone length is used only outside auto test. The seconds become
                        // milliseconds and are truncated to an int, so 1.5 s gives 1500 ms.
                        if (!AutTestRun & UserSettingsManager.GetInstance.ManualTest.IsToneLengthFixed)
                        {
                            double setInterval = UserSettingsManager.GetInstance.ManualTest.ToneLengthSeconds * 1000;
                            FixedToneLengthTimer.Interval = (int)setInterval;
                            FixedToneLengthTimer.Enabled = true;
                        }
                        // On an ATM4 with presentation type 1, PulseTimer runs as well;
                        // Keypress_SetToneOff stops it again under the same condition.
                        if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
                        {
                            SetToneOn();
                            PulseTimer.Enabled = true;
                        }
                        else
                        {
                            SetToneOn();
                        }
                        // Tells listeners that this ear's curve may have changed, because its
                        // point may have just been written.
                        Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                        // This runs only for manual presses and only when the first three
                        // AutoTestInfo entries are all filled. It then sets the reliability text
                        // to language item 1045 and saves the data.
                        if (manualControl && !string.IsNullOrEmpty(Audiogram0.AutoTestInfo[0]) && !string.IsNullOrEmpty(Audiogram0.AutoTestInfo[1]) && !string.IsNullOrEmpty(Audiogram0.AutoTestInfo[2]))
                        {
                            MainForm.GetInstance.RightControl.TestReliability = LanguageManager.GetInstance.GetItem(1045);
                            MainForm.GetInstance.RightControl.SaveDataInternal();
                        }
                    }
                }
            }
            else
            {
                // A hidden curve blocks the tone. Answering Yes makes the curve visible and
                // updates the layout, but the tone is still not presented on this call.
                DialogResult dresult = MessageBox.Show(this,
                    LanguageManager.GetInstance.GetItem(1017),
                    LanguageManager.GetInstance.GetItem(249), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dresult == DialogResult.Yes)
                {
                    UserSettingsManager.GetInstance.AudiogramCurvesToShow[signalOutputString] = true;
                    UserSettingsManager.GetInstance.UpdateAudiogramLayout();
                }
            }
        }
        public void Keypress_SetToneOff()
        {
            // With a fixed tone length this method does nothing, so the tone is not stopped by a
            // key.
            if (!UserSettingsManager.GetInstance.ManualTest.IsToneLengthFixed)
            {
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
                {
                    PulseTimer.Enabled = false;
                    SetToneOff();
                }
                else
                {
                    SetToneOff();
                }
            }
        }
        public void Keypress_dBlevelDown()
        {
            // Acts when the interrupter key is not held in normal mode, or at any time in
            // permanent mode.
            if ((!KeySetToneOnIsDown & !UserSettingsManager.GetInstance.ManualTest.TonePermanentOn) || UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
            {
                // The level is lowered by one step only while it is above -10.
                if (dBlevel > -10)
                    dBlevel -= _attStepSize;
                ControlFlag = 0;
                AudioPoint audioPoint0 = Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex];
                // TableIndex is rebuilt from bone and ear only: 0 or 1 for air, 4 or 5 for bone.
                TableIndex = 0;
                if (ControlWithBone)
                    TableIndex += 4;
                if (leftrightIndex == 1)
                    TableIndex++;
                // In permanent mode with the key released, a point already Heard above
                // StartIntervalDB pulls the cursor down to StartIntervalDB. For example, a point
                // heard at 50 dB with a start of 30 sends the cursor to 30. The point itself is
                // also moved there unless symbols are inserted by hand.
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn && !KeySetToneOnIsDown &&
                    audioPoint0.Status == AudioPointStatus.Heard &&
                    audioPoint0.dBLevel > UserSettingsManager.GetInstance.ManualTest.StartIntervalDB)
                {
                    if (!UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually)
                        audioPoint0.SetdBLevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                    dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                }

                // Masking locked to the cursor is recalculated from the new level and switched on
                // before the cursor is redrawn.
                if (LockMaskingToCursor)
                {
                    SetMaskingValueLockMaskingdB();
                    SetMaskingOn();
                }
                UpdateCursor();
                // In permanent mode the tone is presented again at the new level, which also
                // records the point through Keypress_SetToneOn.
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn && !KeySetToneOnIsDown)
                {
                    Keypress_SetToneOn(true);
                }
                if (LockMaskingToCursor)
                    Audiogram0.RaiseOnChangedEvent(leftrightIndex);
            }
            buttonTone.Focus();
        }
        public void Keypress_dBlevelUp()
        {
            if ((!KeySetToneOnIsDown & !UserSettingsManager.GetInstance.ManualTest.TonePermanentOn) || UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
            {
                // The warning fires when the current point is already Heard at or below the level
                // before this step. Answering No leaves the level unchanged.
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn && UserSettingsManager.GetInstance.ManualTest.WarningOnTonePermanentOn)
                {
                    if ((Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].Status == AudioPointStatus.Heard) &&
                        (Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].dBLevel <= dBlevel))
                    {

                        DialogResult dresult = MessageBox.Show(this,
                            LanguageManager.GetInstance.GetItem(1012),
                            LanguageManager.GetInstance.GetItem(249), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dresult == DialogResult.No)
                            return;
                    }
                }
                // The level is raised by one step only while it is below the instrument's maximum
                // for this frequency.
                if (dBlevel < Instrument.CurrentMaxdBLevel[freqIndex])
                    dBlevel += _attStepSize;

                // With a Larm button active, air and bone results for the same ear selection and
                // curve type are compared. EarIndex 0 maps to right, 1 to left and 2 to binaural.
                // Any other value leaves NoSignalOutput, and the check is skipped.
                if (_larm1 || _larm2)
                {
                    SignalOutput airSignalOutput = SignalOutput.NoSignalOutput;
                    SignalOutput boneSignalOutput = SignalOutput.NoSignalOutput;
                    switch (Audiogram0.EarIndex)
                    {
                        case 0:
                            airSignalOutput = SignalOutput.AirConductorRight;
                            boneSignalOutput = SignalOutput.BoneConductorRight;
                            break;
                        case 1:
                            airSignalOutput = SignalOutput.AirConductorLeft;
                            boneSignalOutput = SignalOutput.BoneConductorLeft;
                            break;
                        case 2:
                            airSignalOutput = SignalOutput.AirConductorBinaural;
                            boneSignalOutput = SignalOutput.BoneConductorBinaural;
                            break;
                    }

                    if (airSignalOutput != SignalOutput.NoSignalOutput && boneSignalOutput != SignalOutput.NoSignalOutput)
                    {
                        AudioPoint airConductionAudioPoint = null;
                        AudioPoint boneConductionAudioPoint = null;
                        if (Audiogram0.PureToneAudiogramExist(airSignalOutput, Audiogram0.CurveTypePureTone))
                            airConductionAudioPoint = Audiogram0.GetPureToneAudiogram(airSignalOutput, Audiogram0.CurveTypePureTone)[freqIndex];
                        if (Audiogram0.PureToneAudiogramExist(boneSignalOutput, Audiogram0.CurveTypePureTone))
                            boneConductionAudioPoint = Audiogram0.GetPureToneAudiogram(boneSignalOutput, Audiogram0.CurveTypePureTone)[freqIndex];
                        // Both curves must exist, and both points must have left the Init status,
                        // before they are compared.
                        if (airConductionAudioPoint != null && boneConductionAudioPoint != null)
                            if (airConductionAudioPoint.Status != AudioPointStatus.Init && boneConductionAudioPoint.Status != AudioPointStatus.Init )
                        {
                            // For air output the warning fires when bone lies more than one step
                            // above air: with a step of 5, air 30 and bone 40 gives 40 > 35. For
                            // bone output it fires when air is below bone plus one step: with a
                            // step of 5, air 35 and bone 35 gives 35 < 40.
                            bool dblevelCheck = false;
                            switch (Audiogram0.SignalOutputPureTone)
                            {
                                case SignalOutput.AirConductorLeft:
                                case SignalOutput.AirConductorRight:
                                case SignalOutput.AirConductorBinaural:
                                    dblevelCheck = (boneConductionAudioPoint.dBLevel > airConductionAudioPoint.dBLevel + _attStepSize);
                                    break;
                                case SignalOutput.BoneConductorLeft:
                                case SignalOutput.BoneConductorRight:
                                case SignalOutput.BoneConductorBinaural:
                                    dblevelCheck = (airConductionAudioPoint.dBLevel < boneConductionAudioPoint.dBLevel + _attStepSize);
                                    break;
                            }
                            // The warning needs ShowWarningBoneHigherThanTone. dBlevel has already
                            // been raised by then, but the return skips the cursor update, the
                            // masking update and the re-presentation below.
                            if (dblevelCheck & UserSettingsManager.GetInstance.ManualTest.ShowWarningBoneHigherThanTone)
                            {
                                MessageBox.Show(MainForm.GetInstance, LanguageManager.GetInstance.GetItem(1047),
                                    LanguageManager.GetInstance.GetItem(249), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }

                ControlFlag = 0;
                if (LockMaskingToCursor)
                {
                    SetMaskingValueLockMaskingdB();
                    SetMaskingOn();
                }
                UpdateCursor();
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn && !KeySetToneOnIsDown)
                {
                    Keypress_SetToneOn(true);
                }
                if (LockMaskingToCursor)
                    Audiogram0.RaiseOnChangedEvent(leftrightIndex);
            }
            buttonTone.Focus();
        }
        public void Keypress_FreqUp()
        {

            // Same guard as the level keys: the frequency changes only when the key is not held in
            // normal mode, or at any time in permanent mode.
            if ((!KeySetToneOnIsDown & !UserSettingsManager.GetInstance.ManualTest.TonePermanentOn) || UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
            {
                int freqIndexOld = freqIndex;
                // Moving to a new frequency clears WaitForResponseToChangeNotHeardSymbol.
                WaitForResponseToChangeNotHeardSymbol = false;
                // freqIndex runs from 0 to 10. With butterfly control, stepping past the last
                // frequency wraps to index 4; the last frequency is 10, or 9 when 10 is disabled.
                // Otherwise the index stops at 10.
                if ((freqIndex == 10 || (!FrequenciesEnabled(10) && freqIndex == 9))
                    && UserSettingsManager.GetInstance.ManualTest.ButterflyControl)
                {
                    freqIndex = 4;
                }
                else
                {
                    if (freqIndex < 10)
                        freqIndex++;
                }
                // A disabled target is skipped by scanning upward to the next enabled index; at 6
                // with 7 disabled and 8 enabled, the index becomes 8. If no index up to 10 is
                // enabled, it returns to the old index.
                if (!FrequenciesEnabled(freqIndex))
                {
                    for (int i = freqIndex; i <= 10; i++)
                    {
                        if (FrequenciesEnabled(i))
                        {
                            freqIndex = i;
                            break;
                        }
                        else if (i == 10)
                        {
                            freqIndex = freqIndexOld;
                        }
                    }
                }
                // One of the two output flags must be set, or audiogram0 stays null and the next
                // line throws. When both flags are set, the binaural slot wins.
                PureToneAudiogram audiogram0 = null;
                if (Audiogram0.SignalOutputLeftRight)
                    audiogram0 = Audiogram0.CurrentAudiogram[leftrightIndex];
                if (Audiogram0.SignalOutputBinaural)
                    audiogram0 = Audiogram0.CurrentAudiogram[2];

                AudioPoint audioPoint0 = audiogram0.Curve[freqIndex];
                SetMaskingValue();
                // A point that already has a result moves the cursor to that point's level.
                // Otherwise, in offset mode, the cursor moves only if the previous frequency had a
                // result: the offset is added to the current level with a floor of -10, so 40 with
                // an offset of -10 gives 30, and that level is also stored in the new point.
                // Without offset mode, the cursor and the point go to StartIntervalDB. Offset mode
                // takes priority when both options are set.
                if (UserSettingsManager.GetInstance.ManualTest.AlwaysMoveCursorToStartDB || UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB)
                {
                    ControlFlag = 1;
                    if (audioPoint0.Status == AudioPointStatus.NoResponse || audioPoint0.Status == AudioPointStatus.Heard)
                    {
                        dBlevel = audioPoint0.dBLevel;
                    }
                    else
                    {
                        if (UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB)
                        {
                            AudioPoint oldAudiopoint = audiogram0.Curve[freqIndexOld];
                            if (oldAudiopoint.Status == AudioPointStatus.NoResponse || oldAudiopoint.Status == AudioPointStatus.Heard)
                            {
                                dBlevel += UserSettingsManager.GetInstance.ManualTest.CursorLevelOffsetDB;
                                if (dBlevel < -10)
                                    dBlevel = -10;
                                audioPoint0.SetdBLevel = dBlevel;
                            }
                        }
                        else
                        {
                            dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                            audioPoint0.SetdBLevel = dBlevel;
                        }
                    }
                }
                // The level is clamped to the instrument's maximum for the new frequency.
                if (dBlevel > Instrument.CurrentMaxdBLevel[freqIndex])
                    dBlevel = Instrument.CurrentMaxdBLevel[freqIndex];
                UpdateCursor();
                // In permanent mode with the key released, controlbyte bit 1 (value 2) is set for
                // leftrightIndex 1 and cleared for 0, since 253 clears only that bit. Bit 6 (value
                // 64, cleared by 191) follows the point's masking.
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
                {
                    if (!KeySetToneOnIsDown)
                    {
                        switch (audioPoint0.Status)
                        {
                            // A frequency already heard is not presented again. With
                            // TurnToneOffWhenFreqIsTested, bit 6 is cleared and the tone stops;
                            // without it, bit 6 and the tone are left as they were.
                            case AudioPointStatus.Heard:
                                if (leftrightIndex == 0)
                                    controlbyte &= 253;
                                else
                                    controlbyte |= 2;
                                if (UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested)
                                {
                                    controlbyte &= 191;
                                    Keypress_SetToneOff();
                                }
                                break;
                            // A frequency marked NoResponse, or one not tested yet, is presented
                            // again at the new cursor level.
                            case AudioPointStatus.NoResponse:                                
                                if (audioPoint0.MaskingEnabled)
                                    controlbyte |= (1 << 6);
                                else
                                    controlbyte &= 191;
                                if (leftrightIndex == 0)
                                    controlbyte &= 253;
                                else
                                    controlbyte |= 2;
                                Keypress_SetToneOn(true);
                                break;
                            default:
                                if (leftrightIndex == 0)
                                    controlbyte &= 253;
                                else
                                    controlbyte |= 2;
                                if (audioPoint0.MaskingEnabled)
                                    controlbyte |= (1 << 6);
                                else
                                    controlbyte &= 191;
                                Keypress_SetToneOn(true);
                                break;
                        }
                    }
                }

                // Masking follows the new point's own masking flag, and is switched off only if it
                // is currently on.
                if (audioPoint0.MaskingEnabled)
                    SetMaskingOn();
                else
                    if (_maskingOn)
                    SetMaskingOff();

                // Masking locked to the cursor is recalculated and switched on after the per-point
                // choice above, so it takes precedence.
                if (LockMaskingToCursor)
                {
                    SetMaskingValueLockMaskingdB();
                    SetMaskingOn();
                }
                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
            }
            buttonTone.Focus();
        }

    }
}
