/*
 * Runs the SISI test for one ear and frequency from this part of the control panel, along with the
 * handlers that set it up and some unrelated masking, tone-type and debug controls.
 * buttonStartSiSi_Click creates a fresh AudioPoint and passes it to StartSISITest. That method
 * plays four pretest increments and then up to twenty scored increments, all on the UI thread, by
 * polling AutTestT1_Out_of_time with Sleep and DoEvents. During the run, AutTestRun signals a
 * cancel and AutSingleResponseFlag records a patient response, and each row's status in
 * SiSiTestTable is written and redrawn through SetStatusDrawSymbol. At the end a yes/no dialog
 * lets ExitSisiAndSave store the point in the SISI audiogram for the current side, and
 * buttonCanselSiSi_Click restores levels, tone type and panel layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quadetor;
using System.Threading;
using Quadetor.Common;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using System.Windows.Media;
using Button = System.Windows.Forms.Button;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Side 0 is the left ear and any other value the right. The ear is given both by
        /// controlbyte bit 0x2 and by which SisiValue field receives the score.
        /// </summary>
        private void StartSISITest(AudioConsole.BusinessLogic.Concepts.AudioPoint ap, int side)
        {
            SisibuttonLeftRight.Enabled = false;
            SisiFreqDrobDown.Enabled = false;
            
            // The settings are in seconds and SetAutTimerT1 takes milliseconds, so a setting of 3
            // becomes 3000. TS1 is the wait before each increment and TS2 the response window
            // after it.
            int TS1 = BusinessLogic.UserSettingsManager.GetInstance.SisiTest.SisiTimeBeforeTone * 1000;
            int TS2 = BusinessLogic.UserSettingsManager.GetInstance.SisiTest.SisiTimeAfterTone * 1000;

            AutTestRun = true;

            SiSiDataSet data = new SiSiDataSet();

            // dBlevel is raised in place, so a 40 dB threshold with a 20 dB offset plays at 60 dB.
            // buttonCanselSiSi_Click reloads dBlevel from the audiogram curve, so the offset does
            // not pile up over repeated runs.
            dBlevel += BusinessLogic.UserSettingsManager.GetInstance.SisiTest.SisiLevelFromTreshold;
            ap.SetdBLevel = dBlevel;

            // NofIncrements starts at 20, which matches scored rows 4 to 23. The early-stop path
            // lowers it to 10.
            ap.NofIncrements = 20;
            ap.ModSize = 10;
            ap.Enabled = true;
            ap.Freq1 = (short)BusinessLogic.SetupManager.GetInstance.Frequencies[freqIndex].Frequency1;
            UpdateCursor();

            // All 24 rows go back to status 0 before the sequence is drawn, which clears the marks
            // of any earlier run.
            for (int i = 0; i < 24; i++) SetStatusDrawSymbol(i, 0);
            DrawSiSiTestsekvens();
            
            LabelLeftSisi.Text = _TextLeft + ": --%";
            LabelRightSisi.Text = _TextRight + ": --%";

            buttonStartSiSi.Enabled = false;
            // Built bit by bit: 0x1 is set, 0x2 is cleared for side 0 and set otherwise, and 0x40
            // is cleared. The result is 0x01 for the left side and 0x03 for the right.
            controlbyte = 0;
            controlbyte |= 0x1;
            if (side == 0) controlbyte &= (0xff ^ 0x2); else controlbyte |= 0x2;
            controlbyte &= (0xff ^ 0x40);      //Attenuation switch

            System.Threading.Thread.Sleep(80);
            SetToneOn();
            System.Threading.Thread.Sleep(80);

            // Value 5 maps to index 2 in SendSiSiPulse and is sent with control 0, unlike the
            // increments, which use control 1.
            SendSiSiPulse(5, 0);

            // SisiPassedPreTest stays false unless all four pretest rows end with a response.
            SisiPassedPreTest = false;
            AutSingleResponseFlag = false;

            //Pretest__________________________________
            for (int i = 0; i < 4; i++) //  Pretest
            {
                // A pretest row repeats until the patient answers inside the TS2 window, so rows 0
                // to 3 each need one response before the loop moves on. Status 4 is shown during
                // waits, 1 while the increment plays and 2 once it is answered.
                while (!AutSingleResponseFlag) 
                {
                    SetStatusDrawSymbol(i, 4);
                    SetAutTimerT1(TS1);
                    while (!AutTestT1_Out_of_time) 
                    {
                        System.Threading.Thread.Sleep(20);
                        Application.DoEvents();
                        // Cancelling here calls the cancel handler and leaves the test.
                        if (AutTestRun == false) { buttonCanselSiSi_Click(this, EventArgs.Empty); return; }
                    }
                    // The flag is cleared just before the increment, so a press made during the
                    // TS1 wait does not count as a response.
                    AutSingleResponseFlag = false;
                    SetStatusDrawSymbol(i, 1);
                    data = (SiSiDataSet)SiSiTestTable[i];
                    SendSiSiPulse(data.sisidBbulp, 1);
                    // The 200 ms increment window checks no cancel, so a cancel only takes effect
                    // in the next wait.
                    SetAutTimerT1(200);
                    while (!AutTestT1_Out_of_time) 
                    {
                        System.Threading.Thread.Sleep(20);
                        Application.DoEvents();
                    }
                    
                    SetStatusDrawSymbol(i, 4);
                    SetAutTimerT1(TS2); 
                    while (!AutTestT1_Out_of_time) 
                    {
                        System.Threading.Thread.Sleep(20);
                        Application.DoEvents();
                        // A response ends the TS2 wait early. If the window runs out without one,
                        // the outer while repeats the same row.
                        if (AutSingleResponseFlag == true) 
                        {
                            break;
                        }
                        if (AutTestRun == false) { buttonCanselSiSi_Click(this, EventArgs.Empty); return; }
                    }
                }
                SetStatusDrawSymbol(i, 2);
                AutSingleResponseFlag = false;
            }

            SisiPassedPreTest = true;
            
            //The Test sequence______________________
            for (int i = 0; i < 4; i++) SetStatusDrawSymbol(i, 0);   //Clean table    
            // TenRightResponse stays true only while every scored row so far has been answered.
            TenRightResponse = true;
            Boolean cancelled = false;
            // A cancel during the TS1 wait sets cancelled and leaves the loop. The cleanup after
            // the loop then runs the cancel handler and returns without scoring.
            for (int i = 4; i < 24; i++) //  SiSi test
            {
                SetStatusDrawSymbol(i, 4);
                SetAutTimerT1(TS1);
                while (!AutTestT1_Out_of_time) {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                    if (AutTestRun == false) { cancelled = true; break; }
                }
                if (cancelled) break;
                AutSingleResponseFlag = false;

                SetStatusDrawSymbol(i, 1);
                data = (SiSiDataSet)SiSiTestTable[i];
                SendSiSiPulse(data.sisidBbulp, 1);
                SetAutTimerT1(200);
                while (!AutTestT1_Out_of_time) 
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }

                SetStatusDrawSymbol(i, 4);
                Boolean rightResponse = false;
                SetAutTimerT1(TS2);
                // The response window also ends as soon as USBcont.Bit_ToneOn is false, not only
                // when TS2 runs out.
                while ((!AutTestT1_Out_of_time & USBcont.Bit_ToneOn)) 
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                    // Only the first response in a window marks the row 2, and rightResponse keeps
                    // a held or repeated press from counting twice.
                    if (AutSingleResponseFlag && !rightResponse) 
                    {
                        SetStatusDrawSymbol(i, 2);
                        rightResponse = true;
                    }
                    if (AutTestRun == false) buttonCanselSiSi_Click(this, EventArgs.Empty);
                }
                // A row with no response inside the window is marked 3, and the run can no longer
                // end early.
                if (!rightResponse) 
                {
                    SetStatusDrawSymbol(i, 3);
                    TenRightResponse = false;
                }
                // Row 13 is the tenth scored row (rows 4 to 13). If all ten were answered, the
                // side scores 100, NofHits is set to 10 and the remaining rows are skipped.
                if (i == 13 & TenRightResponse) {
                    if (side == 0) SisiValueLeft = 100; else SisiValueRight = 100;
                    ap.NofIncrements = 10;
                    ap.NofHits = 10;
                    break;
                }
            }
            if (cancelled)
            {
                buttonCanselSiSi_Click(this, EventArgs.Empty);
                return;
            }
            // This path runs only when the early stop did not fire. The score counts rows 4 to 23
            // with status 2, so 14 answered rows give 14 / 20 × 100 = 70%.
            if (!TenRightResponse)
            {
                int Scoor = 0;
                for (int i = 4; i < 24; i++) 
                {
                    data = (SiSiDataSet)SiSiTestTable[i];
                    if (data.Staus == 2) Scoor += 1;
                }

                ap.NofHits = (short)Scoor;

                //The rapresentetive number__________________
                int valni = 0;
                valni = Scoor;           //antal rights i tabellen
                // The denominator is fixed at the 20 scored rows, so each hit is worth exactly 5%
                // and the cast to int loses nothing.
                int valn = 20;          // ant i tableln

                double valit = (double)valni;
                double valt = (double)valn;
                double res = (valit / valt) * 100.0;

                if (side == 0) 
                {
                    SisiValueLeft = (int)res;
                    LabelLeftSisi.Text = _TextLeft + ": " + SisiValueLeft.ToString() + "%";
                } 
                else 
                {
                    SisiValueRight = (int)res;
                    LabelRightSisi.Text = _TextRight + ": " + SisiValueRight.ToString() + "%";
                }
            }

            AutSingleResponseFlag = false;
            buttonStartSiSi.Enabled = true;

            // In tablet mode, the main form's TopMost is lifted while the modal dialog is shown
            // and set back after it closes.
            if (BusinessLogic.SetupManager.GetInstance.AdvancedSettings.TabletMode)
                Presentation.Forms.MainForm.GetInstance.TopMost = false;

            FlexibleMessageBox fmsgbox = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO);
            fmsgbox.HeaderText = "SISI-Test";

            fmsgbox.MessageText = _TextSISItestComplete;
            // Button one saves through ExitSisiAndSave. Button two calls the cancel handler, which
            // is then called again at the end of this method.
            fmsgbox.BtnOneClicked += new FlexibleMessageBox.BtnOneClickedHandler(ExitSisiAndSave);
            fmsgbox.BtnTwoClicked += new FlexibleMessageBox.BtnTwoClickedHandler(ExitSisiWhitoutSave);
            fmsgbox.Icon = FlexibleMessageBoxIcon.Question;
            fmsgbox.StartPosition = FormStartPosition.CenterParent;
            fmsgbox.ShowDialog();

            if (BusinessLogic.SetupManager.GetInstance.AdvancedSettings.TabletMode)
                Presentation.Forms.MainForm.GetInstance.TopMost = true;
            buttonCanselSiSi_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// A new AudioPoint per run keeps one run's increments and hits apart from the next. The
        /// tab control and start/stop button stay disabled until buttonCanselSiSi_Click enables
        /// them.
        /// </summary>
        private void buttonStartSiSi_Click(object sender, EventArgs e)
        {
            _sisiPoint = new AudioPoint();
            Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.Enabled = false;
            Presentation.Forms.MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(false);
            StartSISITest(_sisiPoint, leftrightIndex);
        }

        /// <summary>
        /// Input 1 gives index 0, 2 gives 1 and 5 gives 2, and any other value leaves 0. The
        /// remaining USB command arguments are fixed.
        /// </summary>
        private void SendSiSiPulse(int SiSidB, int control)
        {
            int Ano = 0;
            if (SiSidB == 1) Ano = 0;
            if (SiSidB == 2) Ano = 1;
            if (SiSidB == 5) Ano = 2;
            send_USB_command(Ano, control, 1, 5, 0);
        }

        private void ExitSisiWhitoutSave(object sender, EventArgs e) //Not save
        {
            buttonCanselSiSi_Click(this, EventArgs.Empty);
        }

        private void ExitSisiAndSave(object sender, EventArgs e) //Save button
        {
            // Fills the measurement conditions of the SISI test for the current side before
            // inserting the point. Both transducer types are taken from Headphone1.
            Audiogram0.SISIAudiogramTests[leftrightIndex].MeasCond.SignalType1 = SignalType.PureTone;
            Audiogram0.SISIAudiogramTests[leftrightIndex].MeasCond.SignalType2 = SignalType.NoSignalApplied;
            // The output index comes from the Tag of the selected signal-output item, not from its
            // list position.
            ComboBoxExItem item = (ComboBoxExItem)SignalOutputDrobDown.ComboBoxEx.Items[SignalOutputDrobDown.SelectedIndex];
            int index = Convert.ToInt32(item.Tag);
            Audiogram0.SISIAudiogramTests[leftrightIndex].MeasCond.SignalOutput1 = (SignalOutput)index;
            Audiogram0.SISIAudiogramTests[leftrightIndex].MeasCond.PresentType1 = PresentType.SiSiSignal;
            Audiogram0.SISIAudiogramTests[leftrightIndex].MeasCond.TransType1 = (TransType)TransducerManager.GetInstance.Headphone1.Index;
            Audiogram0.SISIAudiogramTests[leftrightIndex].MeasCond.TransType2 = (TransType)TransducerManager.GetInstance.Headphone1.Index;
            Audiogram0.SISIAudiogramTests[leftrightIndex].InsertAudioPoint(_sisiPoint, _freqIndex);
            Audiogram0.SISIAudiogramTests[leftrightIndex].IsInitialized = true;
            Audiogram0.SISIAudiogramTests[leftrightIndex].HasData = true;
            // Raising the changed event after HasData is set lets listeners see the stored point.
            Audiogram0.RaiseOnChangedEvent(leftrightIndex);
        }
 
        /// <summary>
        /// Used both for cancelling and for normal cleanup after a run. It moves the frame to a
        /// DPI-corrected position of 600, turns the tone off, reloads dBlevel from the audiogram
        /// curve, clears AutTestRun, restores the remembered tone type, and restores the panel
        /// widths and main-form controls.
        /// </summary>
        private void buttonCanselSiSi_Click(object sender, EventArgs e)
        {
            FrameSiSiTest.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(600);
            // The pulse timer is stopped only on an ATM4 device with tone type index 1 selected.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 == true && PresentationToneTypeDropDown.SelectedIndex == 1)
            {
                PulseTimer.Enabled = false; //Disables the IDENT pulse
            }
            SetToneOff();
            dBlevel = Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].dBLevel;
            AutTestRun = false;
            AutTestCancel = true;
            PresentationToneTypeDropDown.SelectedIndex = this.RememberTestToneType;
            Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl.
                MouseClickAndCursorEnable = BusinessLogic.UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor;
            BusinessLogic.SessionManager.GetInstance.LockControlKeys = true;

            // The communication control is shown again only when the operator headset is found and
            // ready.
            if (Ocont.OperatorHeadsetNew.FoundAndReady) communicationControl1.Visible = true;
            
            this.SISITestRun = false;

            BusinessLogic.InstrumentManager.GetInstance.OperationControlPanelWidthPTA = InitialWidth;
            Presentation.Forms.MainForm.GetInstance.RightControl.OperationControlContainer.Width = BusinessLogic.InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
            Presentation.Forms.MainForm.GetInstance.RightControl.PureToneControlPanel.Width = BusinessLogic.InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
            Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.Enabled = true;
            Presentation.Forms.MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
            Presentation.Forms.MainForm.GetInstance.UpdateSize();
            UpdateCursor();
        }

        /// <summary>
        /// Each call stores the status back into the table and redraws the whole sequence, so every
        /// status change is visible at once.
        /// </summary>
        private void SetStatusDrawSymbol(int index, int status)
        {
            SiSiDataSet data = ((SiSiDataSet)SiSiTestTable[index]);
            data.Staus = status;

            SiSiTestTable[index] = data;
            DrawSiSiTestsekvens();
        }

        /// <summary>
        /// Switches the side between 0 and 1 and sets the button colour, the label for that side
        /// and TableIndex (0 for left, 1 for right). It then rebuilds the frequency list and shows
        /// the test level for the selected frequency.
        /// </summary>
        private void SisibuttonLeftRight_Click(object sender, EventArgs e)
        {
            if (leftrightIndex == 0) leftrightIndex = 1;
            else leftrightIndex = 0;

            if (leftrightIndex == 0)            //If left
            {
                SisibuttonLeftRight.ForeColor = System.Drawing.Color.Blue;
                SisibuttonLeftRight.Text = _TextLeft;
                LabelLeftSisi.Visible = true;
                LabelRightSisi.Visible = false;
            }
            else                                //If right
            {
                SisibuttonLeftRight.ForeColor = System.Drawing.Color.Red;
                SisibuttonLeftRight.Text = _TextRight;
                LabelLeftSisi.Visible = false;
                LabelRightSisi.Visible = true; 
            }

            TableIndex = 0;
            if (leftrightIndex == 1) TableIndex += 1;

            SisiFreqDrobDown.Items.Clear();
            
            // Only enabled frequency indices 0 to 10 are listed, so a list position can differ
            // from the frequency index. If index 1 is disabled, position 1 holds index 2.
            for (int i = 0; i <= 10; i++)
            {
                if (FrequenciesEnabled(i))
                SisiFreqDrobDown.Items.Add(Conv.index_to_freq(i) + "Hz");
            }
            SisiFreqDrobDown.SelectedIndex = SisiFreqDrobDown.FindStringExact(Conv.index_to_freq(freqIndex) + "Hz");
            // Because of that gap, freqIndex is recovered by matching the item text against each
            // index's frequency, not taken from SelectedIndex.
            for (int i = 0; i <= 10; i++)
            {
                if (SisiFreqDrobDown.SelectedItem.ToString() == Conv.index_to_freq(i) + "Hz") freqIndex = i;
            }
            dBlevel = Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].dBLevel;
            string SisistoreBdB = dBlevel.ToString();
            var SisiTestdB = dBlevel + BusinessLogic.UserSettingsManager.GetInstance.SisiTest.SisiLevelFromTreshold;
            // The label shows threshold, offset and sum, for example 40 dB plus 20 dB gives 60 dB.
            label_SiSi_Test_values.Text = _TextTreshold + "[" + SisistoreBdB + "dB] + " + BusinessLogic.UserSettingsManager.GetInstance.SisiTest.SisiLevelFromTreshold.ToString() + "dB = " + SisiTestdB.ToString() + "dB";
            DrawSiSiTestsekvens();
        }

        private void SisiFreqDrobDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is only a first guess, and the text match below replaces it with the
            // real frequency index.
            freqIndex = SisiFreqDrobDown.SelectedIndex;
            for (int i = 0; i <= 10; i++)
            {
                if (SisiFreqDrobDown.SelectedItem.ToString() == Conv.index_to_freq(i) + "Hz") freqIndex = i;
            }
            // A disabled curve point gets a level of 20 first, so the label and test start from a
            // defined level.
            if (Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].Enabled == false)
            {
                Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].SetdBLevel = 20;
            }
            dBlevel = Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].dBLevel;
            string Sisiaddkomma5dB = Convert.ToString(dBlevel + BusinessLogic.UserSettingsManager.GetInstance.SisiTest.SisiLevelFromTreshold);
            label_SiSi_Test_values.Text = _TextTreshold + "[" + dBlevel.ToString() + "dB] + " + BusinessLogic.UserSettingsManager.GetInstance.SisiTest.SisiLevelFromTreshold.ToString() + "dB = " + Sisiaddkomma5dB + "dB";
            DrawSiSiTestsekvens(); //Updates the sekvens
        }

        /// <summary>
        /// Reloads dBlevel for the matched frequency and redraws, without changing the label or the
        /// curve.
        /// </summary>
        private void SisidBDrobDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The frequency index is found by matching the text, as in the other handler.
            freqIndex = SisiFreqDrobDown.SelectedIndex;
            for (int i = 0; i <= 10; i++)
            {
                if (SisiFreqDrobDown.SelectedItem.ToString() == Conv.index_to_freq(i) + "Hz") freqIndex = i;
            }
            dBlevel = Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].dBLevel;
            DrawSiSiTestsekvens();
        }

        private void button_LockMasking_Click(object sender, EventArgs e)
        {
            // When locking, the masking offset is the masking level minus the tone level, so
            // masking at 70 dB with the tone at 50 dB gives an offset of 20 dB. With
            // OldStyleAttenuatorLock set, the offset already in LockMaskingdB is used instead.
            LockMaskingToCursor = !LockMaskingToCursor;

            if (LockMaskingToCursor)  //Local value of the Mask is set to the track value	 
            {
                button_LockMasking.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.lookMasking, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.lookMasking.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                if (!BusinessLogic.UserSettingsManager.GetInstance.ManualTest.OldStyleAttenuatorLock)
                    LockMaskingdB = _MaskingdBlevel - _dBlevel;
                SetMaskingValueLockMaskingdB();
                SetMaskingOn();
            }
            else button_LockMasking.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.UnlookMasking, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.UnlookMasking.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

            // The masking up and down buttons work only while the lock is off.
            button_MaskingdBlevelDown.Enabled = !LockMaskingToCursor;
            button_MaskingdBlevelUp.Enabled = !LockMaskingToCursor;
            UpdateCursor();
            Audiogram0.RaiseOnChangedEvent(leftrightIndex);
            buttonTone.Focus();
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Each trackbar step lowers the offset by 5 dB from 40: value 0 gives +40, 4 gives +20
            // and 8 gives 0.
            LockMaskingdB = 40 - (trackBar1.Value * 5);
            button_LockMasking.Text = "+" + LockMaskingdB.ToString() + "dB";
            buttonTone.Focus();
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // Sends one fixed USB command with arguments 5 and 20.
            send_USB_command(5, 20, 0, 0, 0);
        }

        private void timerDebug_Tick(object sender, EventArgs e)
        {
            // The list is rebuilt on each tick, showing the current level, side, table and
            // frequency indices.
            listBox2.Items.Clear();
            listBox2.Items.Add("MaskingdBlevel:  " + MaskingdBlevel);
            listBox2.Items.Add("leftrightIndex: " + leftrightIndex);
            listBox2.Items.Add("TableIndex: " + TableIndex);
            listBox2.Items.Add("dBlevel: " + dBlevel);
            listBox2.Items.Add("freqIndex: " + freqIndex);
            listBox2.Items.Add("Cursorposition.LastfreqIndex: " + LastfreqIndex);
            listBox2.Items.Add("LastTableIndex: " + LastTableIndex);
        }

        private void cbPermanent_CheckedChanged(object sender, EventArgs e)
        {
            // Passes false to Keypress_ToneLock whenever the checkbox changes.
            Keypress_ToneLock(false);
        }

        private void button_Masking_common_separated_Click(object sender, EventArgs e)
        {
            // Flips the masking mode, picks the matching image and writes the setting to the
            // config file.
            UserSettingsManager.GetInstance.ManualTest.MaskingSeparateCommon = !UserSettingsManager.GetInstance.ManualTest.MaskingSeparateCommon;

            if (UserSettingsManager.GetInstance.ManualTest.MaskingSeparateCommon)
                button_Masking_common_separated.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Mask_common, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Mask_common.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            else
                button_Masking_common_separated.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.masking_seperated, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.masking_seperated.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); 

            UserSettingsManager.GetInstance.UpdateManualTest();
            UserSettingsManager.GetInstance.SaveConfigFile();
            buttonTone.Focus();
        }

        private void glossyDrobDown1_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExItem item = (ComboBoxExItem)PresentationToneTypeDropDown.ComboBoxEx.SelectedItem;
            ComboBoxExItem item2 = (ComboBoxExItem)CurveTypeDrobDown.ComboBoxEx.SelectedItem;
            lrB_TOP1.TextString = item2.Text + ", " + item.Text;
            lrB_TOP1.Refresh();

            // Index 2 sends first argument 1, and every other tone type sends 0. The comment ties
            // index 2 to the pulse tone.
            switch (PresentationToneTypeDropDown.SelectedIndex) //Tones---------------
            {
                case 2: //Pulse: LT only for ATM2
                    send_USB_command(1, 0, 0, 7, 0);
                    break;
            default :
                    send_USB_command(0, 0, 0, 7, 0);
                    break;
            }

            // The tone is restarted only if permanent tone is on, the tone key is not held, the
            // session is not finished and Tone is true.
            if (BusinessLogic.UserSettingsManager.GetInstance.ManualTest.TonePermanentOn && !KeySetToneOnIsDown && BusinessLogic.SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
                if (Tone) SetToneOn();

            // The selected tone type is kept in the general settings.
            BusinessLogic.UserSettingsManager.GetInstance.GeneralSettings.TestToneType = PresentationToneTypeDropDown.SelectedIndex;
            BusinessLogic.UserSettingsManager.GetInstance.UpdateGeneralSettings();
            buttonTone.Focus();
        }

        private void button1_Click_5(object sender, EventArgs e)
        {
            // After toggling Binaural, the tone is resent under the permanent-tone conditions,
            // without checking Tone, and the cursor is updated.
            Binaural = !Binaural;

            if (BusinessLogic.UserSettingsManager.GetInstance.ManualTest.TonePermanentOn && !KeySetToneOnIsDown && BusinessLogic.SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
                SetToneOn();

            UpdateCursor();
            buttonTone.Focus();
        }
    }
}
