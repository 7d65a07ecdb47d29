/*
 * Builds and drives the pure-tone test screen of this control: it clears audiogram points, draws
 * gradient indicator images, turns button presses into Keypress_ actions, and handles stop, pause,
 * blinking and end-of-test signalling for the automatic test. Three builders fill the shared
 * static AutTestTable with one TestDataSet per frequency index and ear, in a fixed order that can
 * then be shuffled. The automatic test advances through the AutStateTest overloads, which all
 * forward to one handler taking a command string. The flags AutTestRun, AutTestPause,
 * AutTestCancel and BlinkFlag, and the timers clockTimer, BlinkTextTimer and PulseTimer, are
 * shared between the stop, pause and blink handlers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

using Quadetor.Common;
using System.Threading;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Resets audiogram points to DidNotTest and disables them, then raises the changed event
        /// with leftrightIndex. When Only_Delete_ActualCurve is true, only points whose output is
        /// in the same family (air or bone) as Audiogram0.SignalOutputPureTone are reset. Otherwise
        /// every point of the enabled curves is reset.
        /// </summary>
        private void ClearCurrentAudiogram(bool Only_Delete_ActualCurve)
        {
            int i;
            if (Only_Delete_ActualCurve == true)
            {
                // The switch compares integer casts of SignalOutput. Only the air and bone
                // families reset anything; the free-field and insert-phone families fall through
                // to an empty break.
                switch ((int)(Audiogram0.SignalOutputPureTone))
                {
                    case (int)(SignalOutput.AirConductorLeft):
                    case (int)(SignalOutput.AirConductorRight):
                    case (int)(SignalOutput.AirConductorBinaural):
                        if (Audiogram0.SignalOutputLeftRight)
                        {
                            i = 0;
                            // Curve positions 0 to 10 inclusive are visited, so each curve is
                            // treated as 11 frequency points.
                            while (i <= 10)
                            {
                                // The test reads the output stored in CurrentAudiogram[0] only,
                                // but resets that position in both CurrentAudiogram[0] and
                                // CurrentAudiogram[1]. A left point at position 3 therefore also
                                // clears position 3 of the second curve.
                                if ((Audiogram0.CurrentAudiogram[0].Curve[i].SignalOutput == SignalOutput.AirConductorLeft) ||
                                    (Audiogram0.CurrentAudiogram[0].Curve[i].SignalOutput == SignalOutput.AirConductorRight))
                                {
                                    Audiogram0.CurrentAudiogram[0].Curve[i].Status = AudioPointStatus.DidNotTest;
                                    Audiogram0.CurrentAudiogram[0].Curve[i].Enabled = false;
                                    Audiogram0.CurrentAudiogram[1].Curve[i].Status = AudioPointStatus.DidNotTest;
                                    Audiogram0.CurrentAudiogram[1].Curve[i].Enabled = false;
                                }
                                i++;
                            } //while
                        }
                        break;

                    case (int)(SignalOutput.BoneConductorLeft):
                    case (int)(SignalOutput.BoneConductorRight):
                    case (int)(SignalOutput.BoneConductorBinaural):
                        // As in the air case, nothing is reset unless SignalOutputLeftRight is
                        // set, even when the output matches.
                        if (Audiogram0.SignalOutputLeftRight)
                        {
                            i = 0;
                            while (i <= 10)
                            {
                                if ((Audiogram0.CurrentAudiogram[0].Curve[i].SignalOutput == SignalOutput.BoneConductorRight) ||
                                   (Audiogram0.CurrentAudiogram[0].Curve[i].SignalOutput == SignalOutput.BoneConductorLeft))
                                {
                                    Audiogram0.CurrentAudiogram[0].Curve[i].Status = AudioPointStatus.DidNotTest;
                                    Audiogram0.CurrentAudiogram[0].Curve[i].Enabled = false;
                                    Audiogram0.CurrentAudiogram[1].Curve[i].Status = AudioPointStatus.DidNotTest;
                                    Audiogram0.CurrentAudiogram[1].Curve[i].Enabled = false;
                                }
                                i++;
                            } //while
                        }
                        break;

                    // These outputs leave every curve unchanged, but the changed event at the end
                    // is still raised.
                    case (int)(SignalOutput.FreeFieldLeft):
                    case (int)(SignalOutput.FreeFieldRight):
                    case (int)(SignalOutput.FreeFieldBinaural):
                        break;

                    case (int)(SignalOutput.InsertPhoneLeft):
                    case (int)(SignalOutput.InsertPhoneRight):
                    case (int)(SignalOutput.InsertPhoneBinaural):
                        break;
                }
            }
            else
            {
                // A full clear handles the left/right pair and the third curve separately, so
                // either flag can be set on its own or both together.
                if (Audiogram0.SignalOutputLeftRight)
                {
                    i = 0;
                    while (i <= 10)
                    {
                        Audiogram0.CurrentAudiogram[0].Curve[i].Status = AudioPointStatus.DidNotTest;
                        Audiogram0.CurrentAudiogram[0].Curve[i].Enabled = false;
                        Audiogram0.CurrentAudiogram[1].Curve[i].Status = AudioPointStatus.DidNotTest;
                        Audiogram0.CurrentAudiogram[1].Curve[i].Enabled = false;
                        i++;
                    } //while
                }

                if (Audiogram0.SignalOutputBinaural)
                {
                    i = 0;
                    while (i <= 10)
                    {
                        // CurrentAudiogram[2] is touched only here, under SignalOutputBinaural,
                        // and never in the partial-clear branch.
                        Audiogram0.CurrentAudiogram[2].Curve[i].Status = AudioPointStatus.DidNotTest;
                        Audiogram0.CurrentAudiogram[2].Curve[i].Enabled = false;
                        i++;
                    } //while
                }
            }

            // The event is raised on every path, including the branches that changed nothing, so
            // listeners can redraw.
            Audiogram0.RaiseOnChangedEvent(leftrightIndex);
        }

        #region Drawing Horizontal Signal Indicator

        /// <summary>
        /// Paints a new bitmap the size of the PictureBox with a top-to-bottom gradient from color1
        /// to color2 and optional bold centred text, then makes it the box's image. The ref
        /// parameter is only read and is not reassigned.
        /// </summary>
        private void DrawGradiantIndicator(ref PictureBox pictureBox, Color color1, Color color2, string TxtString, Color FontColor)
        {

            Bitmap bitmap = new Bitmap((pictureBox.Width), (pictureBox.Height));

            Graphics graphics = Graphics.FromImage(bitmap);

            // The gradient rectangle is the full box, so color1 is at the top edge and color2 at
            // the bottom edge.
            System.Drawing.Drawing2D.LinearGradientBrush grabrush = new System.Drawing.Drawing2D.LinearGradientBrush
                                (new Rectangle(0, 0, pictureBox.Width, pictureBox.Height),
                                color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            graphics.FillRectangle(grabrush, 0, 0, pictureBox.Width, pictureBox.Height);

            // An empty TxtString skips all text drawing, leaving only the gradient.
            if (TxtString != "")
            {
                Font TestFont = new Font("Arial", 9f, FontStyle.Bold);
                SizeF sizeF = new SizeF();
                sizeF = graphics.MeasureString(TxtString, TestFont);
                SolidBrush solid = new SolidBrush(FontColor);

                // The text is centred horizontally from its measured width. In a 100-pixel box
                // with text 40 pixels wide, x = (100 - 40) / 2 = 30. The y offset of 2 is scaled
                // by GetDPICorrectedVal.
                graphics.DrawString(TxtString,
                                TestFont,
                                solid,
                                (pictureBox.Width - sizeF.Width) / 2,
                                GeneralHelper.GetInstance.GetDPICorrectedVal(2));
            }
            // Any exception from assigning the image is caught and ignored, and the graphics
            // object is still disposed afterwards.
            try
            {
                pictureBox.Image = bitmap;
            }
            catch (Exception)
            { }
            // Only the drawing surface is disposed here; the bitmap stays alive because the
            // PictureBox now shows it.
            graphics.Dispose();
        }

        #endregion

        #region Manual buttons

        /// <summary>
        /// With TonePermanentOn off, the button works momentarily: pressing turns the tone on and
        /// the MouseUp handler turns it off, unless MouseOverInterrupter is set, in which case
        /// neither mouse handler acts. With TonePermanentOn on, the roles swap and pressing
        /// interrupts the tone.
        /// </summary>
        private void buttonTone_MouseDown(object sender, MouseEventArgs e)
        {
            if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn == false)
            {
                if (UserSettingsManager.GetInstance.ManualTest.MouseOverInterrupter == false)
                {
                    Keypress_SetToneOn(true);
                }
            }
            else Keypress_SetToneOff();
        }

        /// <summary>
        /// Mirror of the MouseDown handler: releasing ends a momentary tone, or restores the
        /// permanent tone when TonePermanentOn is set.
        /// </summary>
        private void buttonTone_MouseUp(object sender, MouseEventArgs e)
        {
            if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn == false)
            {
                if (UserSettingsManager.GetInstance.ManualTest.MouseOverInterrupter == false)
                {
                    Keypress_SetToneOff();
                }
            }
            else Keypress_SetToneOn(true);
        }

        /// <summary>
        /// Passes the key configured under "LeftRight" in ControlKeys, as a string, so the click
        /// behaves like that key press.
        /// </summary>
        private void buttonLR_Click(object sender, EventArgs e)
        {
            Keypress_LeftRight(UserSettingsManager.GetInstance.ControlKeys["LeftRight"].ToString());
        }

        /// <summary>
        /// The level, frequency, test, setup and masking buttons below each forward to the matching
        /// Keypress_ method, so mouse and keyboard share one code path.
        /// </summary>
        private void buttondBlevelDown_Click(object sender, EventArgs e)
        {
            Keypress_dBlevelDown();
        }

        private void buttondBlevelUp_Click(object sender, EventArgs e)
        {
            Keypress_dBlevelUp();
        }

        private void buttonFreqDown_Click(object sender, EventArgs e)
        {
            Keypress_FreqDown();
        }

        private void buttonFreqUp_Click(object sender, EventArgs e)
        {
            Keypress_FreqUp();
        }

        #endregion

        #region Automatic buttons

        private void buttonSisiTest_Click(object sender, EventArgs e)
        {
            Keypress_Init_SISI_Test();
        }

        private void buttonAutoTest_Click(object sender, EventArgs e)
        {
            Keypress_StartAutTest();
        }

        #endregion

        #region Audiosetup Button

        private void button_AudioSetup2_Click(object sender, EventArgs e)
        {
            Keypress_AudioSetup();
        }

        #endregion

        #region Masking Buttons
        private void button_maskOnOff_Click(object sender, EventArgs e)
        {
            Keypress_MaskingOnOff();
        }

        /// <summary>
        /// Stops an automatic test and restores the manual layout. clockTimer is disabled first so
        /// no further timed state step runs while the test is torn down.
        /// </summary>
        private void button_StopAutTest_Click(object sender, EventArgs e)
        {
            clockTimer.Enabled = false; 
            // PulseTimer is stopped only for a Device_is_ATM4 device when the presentation tone
            // type dropdown is at index 1. The tone is then switched off either way.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
            { // ATM4
                PulseTimer.Enabled = false;
            }
            SetToneOff();
            // The level is reset to the configured masking start level before the next test.
            dBlevel = UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;
            tableLayoutPanel1.Visible = true;
            AutTestRun = false;
            MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);

            MainForm.GetInstance.EnableDisableStartStopTestButton(true);

            // AutTestCancel and the stopped blink timer let the state handler and the display see
            // that the test ended. AutStateTest(99) stores 99 in State and then runs the handler
            // once.
            SessionManager.GetInstance.LockControlKeys = true;
            AutTestCancel = true;
            BlinkTextTimer.Enabled = false;
            AutStateTest(99);
            // The panel width goes back to InitialWidth, and both the container and the pure-tone
            // panel take that stored width. The container height follows tableLayoutPanel1, which
            // was made visible above.
            InstrumentManager.GetInstance.OperationControlPanelWidthPTA = InitialWidth;
            MainForm.GetInstance.RightControl.OperationControlContainer.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
            MainForm.GetInstance.RightControl.PureToneControlPanel.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
            MainForm.GetInstance.RightControl.OperationControlContainer.Height = tableLayoutPanel1.Height;
            // The extra buttons are shown again only if the layout settings ask for them.
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons)
            {
                btnLarm1.Visible = true;
                btnLarm2.Visible = true;
            }
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowScreeningButton) btnScreening.Visible = true;

            // The audiogram is resized last, after all panel sizes have changed.
            MainForm.GetInstance.RightControl.AudiogramDisplayControl1.ResizeAudiogram();
        }

        private void button_MaskingdBlevelUp_Click(object sender, EventArgs e)
        {
            Keypress_MaskingdBlevelUp();
        }

        private void button_MaskingdBlevelDown_Click(object sender, EventArgs e)
        {
            Keypress_MaskingdBlevelDown();
        }
        #endregion

        #region Events                              

        /// <summary>
        /// Raises SetAudiogramCursorToLastFreq_dB_Ear with this control as sender; the null check
        /// skips the call when nothing has subscribed.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (SetAudiogramCursorToLastFreq_dB_Ear != null)
                SetAudiogramCursorToLastFreq_dB_Ear(this, EventArgs.Empty);
        }

        /// <summary>
        /// Acts as a one-shot timer: the first tick disables it and ends the tone, and for an ATM4
        /// device with dropdown index 1 it also stops PulseTimer.
        /// </summary>
        private void FixedToneLengthTimer_Tick(object sender, EventArgs e)
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)
            { // ATM4
                PulseTimer.Enabled = false;
            }

            FixedToneLengthTimer.Enabled = false;
            SetToneOff();
        }

        /// <summary>
        /// Toggles AutTestPause. Resuming restarts clockTimer, stops the blinking, rebuilds the
        /// list with the running text and steps the state handler. Pausing starts BlinkTextTimer
        /// and stops clockTimer, so the state handler is not stepped by clockTimer while paused.
        /// </summary>
        private void button_PauseAutTest_Click(object sender, EventArgs e)
        {
            AutTestPause = !AutTestPause;

            #region New Enable or disable Trackbars
            // The trackbar panel is disabled on both pause and resume whenever it is visible.
            if (panelTrackbars.Visible)
            {
                panelTrackbars.Enabled = false;
            }

            #endregion

            // Button icons are resized to 30 by 30 units after DPI correction.
            Size imageSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(30), GeneralHelper.GetInstance.GetDPICorrectedVal(30));
            if (!AutTestPause)
            {
                clockTimer.Enabled = true;
                button_PauseAutTest.Text = _TextPauseAutoTest;
                button_PauseAutTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_pause, imageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                BlinkTextTimer.Enabled = false;
                listBox1.Items.Clear();
                listBox1.Items.Add(_TextRunning);

                // When DefaultTest is 2, the first three AutMemoTable entries are listed, and a
                // fourth when HughsonWestlakeNumberOfAnswers is 3. The same block is repeated in
                // the blink handler so both views show the same memo lines.
                if (UserSettingsManager.GetInstance.AutomaticTest.DefaultTest == 2)
                {
                    listBox1.Items.Add("1: " + AutMemoTable[0]);
                    listBox1.Items.Add("2: " + AutMemoTable[1]);
                    listBox1.Items.Add("3: " + AutMemoTable[2]);
                    if (UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers == 3)
                        listBox1.Items.Add("4: " + AutMemoTable[3]);
                }

                // BlinkFlag is set to true so that the next pause starts its blinking by showing
                // the pause text.
                BlinkFlag = true;
                // Calling the state handler here continues the test straight away instead of
                // waiting for the next clock tick.
                AutStateTest();
            }
            else
            {
                button_PauseAutTest.Text = _TextContinueAutoTest;
                button_PauseAutTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_play, imageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                BlinkTextTimer.Enabled = true;
                clockTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Flashes the first list line: each tick swaps between the pause text and an empty line,
        /// then flips BlinkFlag. The memo lines under it stay the same in both states.
        /// </summary>
        private void BlinkTextTimer_Tick(object sender, EventArgs e)
        {
            if (BlinkFlag)
            {
                listBox1.Items.Clear();
                listBox1.Items.Add(_TextPause);

                if (UserSettingsManager.GetInstance.AutomaticTest.DefaultTest == 2)
                {
                    listBox1.Items.Add("1: " + AutMemoTable[0]);
                    listBox1.Items.Add("2: " + AutMemoTable[1]);
                    listBox1.Items.Add("3: " + AutMemoTable[2]);
                    if (UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers == 3)
                        listBox1.Items.Add("4: " + AutMemoTable[3]);
                }

                BlinkFlag = false;
            }
            else
            {
                listBox1.Items.Clear();
                // An empty item, not a removed one, keeps the memo lines in the same rows while
                // the pause text is hidden.
                listBox1.Items.Add("");

                if (UserSettingsManager.GetInstance.AutomaticTest.DefaultTest == 2)
                {
                    listBox1.Items.Add("1: " + AutMemoTable[0]);
                    listBox1.Items.Add("2: " + AutMemoTable[1]);
                    listBox1.Items.Add("3: " + AutMemoTable[2]);
                    if (UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers == 3)
                        listBox1.Items.Add("4: " + AutMemoTable[3]);
                }

                BlinkFlag = true;
            }
        }

        #endregion

        #region Init Test

        /// <summary>
        /// Signals the end of an automatic test with a timed series of send_USB_command calls. For
        /// an ATM4 device the LED colour is changed before the series and set to another colour
        /// after it.
        /// </summary>
        private void AutTestFinishedMelody()
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            { // ATM4
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.LedColor = Color.Purple;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.Execute();
            }

            // Each step sends one command, starts timer T1 with 200, then polls until
            // AutTestT1_Out_of_time is set. Sleep(20) keeps polling cheap, and DoEvents keeps the
            // window processing messages during the wait, so the timer tick can set the flag.
            send_USB_command(2, 15, 1, 0, 0);
            SetAutTimerT1(200);
            while (AutTestT1_Out_of_time == false)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }
            send_USB_command(2, 15, 3, 0, 0);
            SetAutTimerT1(200);
            while (AutTestT1_Out_of_time == false)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }

            send_USB_command(4, 15, 1, 0, 0);
            SetAutTimerT1(200);
            while (AutTestT1_Out_of_time == false)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }
            send_USB_command(4, 15, 3, 0, 0);
            SetAutTimerT1(200);
            while (AutTestT1_Out_of_time == false)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }

            send_USB_command(6, 15, 1, 0, 0);
            SetAutTimerT1(200);
            while (AutTestT1_Out_of_time == false)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }
            send_USB_command(6, 15, 3, 0, 0);
            SetAutTimerT1(200);
            while (AutTestT1_Out_of_time == false)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }

            send_USB_command(6, 15, 1, 0, 0);
            SetAutTimerT1(200);
            while (AutTestT1_Out_of_time == false)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }
            // The last command is sent without a wait, and the method returns right after the LED
            // update.
            send_USB_command(6, 15, 0, 0, 0);

            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            { // ATM4
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.LedColor = Color.FromArgb(255, 64, 0);
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.Execute();
            }
        }

        /// <summary>
        /// One entry of the automatic test plan: a frequency index, an ear flag, a status, a
        /// pretest flag and a retest button number. The builders always create entries with Staus 0
        /// and Retest_Eanbled false.
        /// </summary>
        public struct TestDataSet
        {
            /// <summary>
            /// Index from 0 to 10, the same range that FrequenciesEnabled is called with.
            /// </summary>
            public int Freq;
            /// <summary>
            /// The builders emit all entries with 1 before any entries with 0, unless the table is
            /// shuffled.
            /// </summary>
            public int leftRight;
            public int Staus;
            public bool Pretest;
            /// <summary>
            /// Sequence number handed out by the builders. Entries not given a number keep 0.
            /// </summary>
            public int RetestButtonIndex;
            public bool Retest_Eanbled;
        }

        /// <summary>
        /// Static, so every instance of this control shares one table. Each builder clears it
        /// first, and only the most recent build survives.
        /// </summary>
        public static ArrayList AutTestTable = new ArrayList();

        /// <summary>
        /// Builds the plan for ear 1 and then for ear 0. Each ear goes up from the start index to
        /// 10 and then down from 4 to 0, skipping indexes that FrequenciesEnabled rejects. Index 0
        /// is also skipped when ControlWithBone is set.
        /// </summary>
        private void InitAutTestTable(bool RandomizeFrequency, bool AddPretest)
        {
            TestDataSet testDataSet, testDataSet_rande;
            int RetestIndex = 0;

            AutTestTable.Clear();
            // With AddPretest, the upward pass starts at 4, so index 4 appears twice per ear: once
            // as a pretest in the upward pass and once as a normal entry in the downward pass.
            int TheLoopIndexValueWhenStarting = 5;
            if (AddPretest) TheLoopIndexValueWhenStarting = 4;

            int f = TheLoopIndexValueWhenStarting;
            while (f <= 10)
            {
                if ((FrequenciesEnabled(f)))
                {
                    testDataSet.Freq = f;
                    testDataSet.leftRight = 1;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = 0;
                    testDataSet.Retest_Eanbled = false;

                    // A pretest entry keeps RetestButtonIndex 0 and does not advance the counter.
                    // With all indexes enabled and AddPretest set, ear 1's upward entries 5 to 10
                    // get numbers 0 to 5 and its downward entries 4 to 0 get 6 to 10.
                    if (testDataSet.Freq == 4)
                    {
                        testDataSet.Pretest = true;
                    }
                    else
                    {
                        testDataSet.RetestButtonIndex = RetestIndex;
                        RetestIndex++;
                    }
                    // Adding a struct to the ArrayList boxes a copy, so reusing testDataSet for
                    // the next entry does not change entries already added.
                    AutTestTable.Add(testDataSet);
                }
                f++;
            }

            int ii = 4;
            while (ii >= 0)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    if ((FrequenciesEnabled(ii)))
                    {
                        testDataSet.Freq = ii;
                        testDataSet.leftRight = 1;
                        testDataSet.Staus = 0;
                        testDataSet.Pretest = false;
                        testDataSet.RetestButtonIndex = RetestIndex;
                        testDataSet.Retest_Eanbled = false;

                        RetestIndex++;

                        // The counter advances before the ControlWithBone test, so a skipped index
                        // 0 still uses up a number. The next ear then continues from the following
                        // number.
                        if (ii != 0 || ControlWithBone == false) AutTestTable.Add(testDataSet);
                    }
                }
                ii--;
            }

            // Ear 0 repeats the same two passes and continues numbering from where ear 1 stopped.
            // With everything enabled and no pretest, the table holds 11 entries per ear, 22 in
            // all.
            ii = TheLoopIndexValueWhenStarting;
            while (ii <= 10)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    testDataSet.Freq = ii;
                    testDataSet.leftRight = 0;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = 0;
                    testDataSet.Retest_Eanbled = false;

                    if (testDataSet.Freq == 4)
                    {
                        testDataSet.Pretest = true;
                    }
                    else
                    {
                        testDataSet.RetestButtonIndex = RetestIndex;
                        RetestIndex++;
                    }
                    AutTestTable.Add(testDataSet);
                }
                ii++;
            }

            ii = 4;
            while (ii >= 0)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    testDataSet.Freq = ii;
                    testDataSet.leftRight = 0;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = RetestIndex;
                    testDataSet.Retest_Eanbled = false;

                    RetestIndex++;
                    if ((ii != 0) || (ControlWithBone == false)) AutTestTable.Add(testDataSet);
                }
                ii--;
            }


            // blanda frekvenserna
            if (RandomizeFrequency)
            {
                // Shuffles with 10000 random pair swaps across the whole table, so entries of both
                // ears mix. Choosing the same index twice leaves the table unchanged.
                Random rand = new Random();
                for (int i = 0; i < 10000; i++)
                {
                    int i1 = rand.Next(AutTestTable.Count);
                    int i2 = rand.Next(AutTestTable.Count);

                    testDataSet = (TestDataSet)AutTestTable[i1];
                    testDataSet_rande = (TestDataSet)AutTestTable[i2];

                    // A swap is skipped if either entry has Freq 4, so every index-4 entry keeps
                    // its position, pretest or not.
                    if (!(testDataSet.Freq == 4) & !(testDataSet_rande.Freq == 4))
                    {
                        AutTestTable[i1] = testDataSet_rande;
                        AutTestTable[i2] = testDataSet;
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the same two-ear up-then-down plan as InitAutTestTable, but always starts the
        /// upward pass at 4 and the downward pass at 3. Index 4 therefore appears once per ear, and
        /// the AddPretest parameter is not read.
        /// </summary>
        private void Init_HW_AutTestTable(bool RandomizeFrequency, bool AddPretest)
        {
            TestDataSet testDataSet, testDataSet_rande;
            int RetestIndex = 0;

            AutTestTable.Clear();

            int TheLoopIndexValueWhenStarting = 4;

            int f = TheLoopIndexValueWhenStarting;
            while (f <= 10)
            {
                if ((FrequenciesEnabled(f)))
                {
                    testDataSet.Freq = f;
                    testDataSet.leftRight = 1;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = 0;
                    testDataSet.Retest_Eanbled = false;

                    // Index 4 is not marked as a pretest, but it still gets RetestButtonIndex 0
                    // and does not advance the counter. With everything enabled, ear 1's entries 5
                    // to 10 get 0 to 5, and 3 to 0 get 6 to 9.
                    if (testDataSet.Freq == 4)
                    {
                    }
                    else
                    {
                        testDataSet.RetestButtonIndex = RetestIndex;
                        RetestIndex++;
                    }
                    AutTestTable.Add(testDataSet);
                }
                f++;
            }
            int ii = 3;
            while (ii >= 0)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    if ((FrequenciesEnabled(ii)))
                    {
                        testDataSet.Freq = ii;
                        testDataSet.leftRight = 1;
                        testDataSet.Staus = 0;
                        testDataSet.Pretest = false;
                        testDataSet.RetestButtonIndex = RetestIndex;
                        testDataSet.Retest_Eanbled = false;
                        RetestIndex++;
                        // As in the other builders, a skipped index 0 under ControlWithBone still
                        // uses up a retest number.
                        if ((ii != 0) || (ControlWithBone == false)) AutTestTable.Add(testDataSet);
                    }
                }
                ii--;
            }
            ii = TheLoopIndexValueWhenStarting;
            while (ii <= 10)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    testDataSet.Freq = ii;
                    testDataSet.leftRight = 0;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = 0;
                    testDataSet.Retest_Eanbled = false;

                    if (testDataSet.Freq == 4)
                    {
                    }
                    else
                    {
                        testDataSet.RetestButtonIndex = RetestIndex;
                        RetestIndex++;
                    }
                    // With all indexes enabled and ControlWithBone false, each ear adds 7 upward
                    // and 4 downward entries, 22 in total.
                    AutTestTable.Add(testDataSet);
                }
                ii++;
            }
            ii = 3;
            while (ii >= 0)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    testDataSet.Freq = ii;
                    testDataSet.leftRight = 0;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = RetestIndex;
                    testDataSet.Retest_Eanbled = false;

                    RetestIndex++;
                    if ((ii != 0) || (ControlWithBone == false)) AutTestTable.Add(testDataSet);
                }
                ii--;
            }

            // blanda frekvenserna
            if (RandomizeFrequency)
            {
                Random rand = new Random();
                for (int i = 0; i < 10000; i++)
                {
                    int i1 = rand.Next(AutTestTable.Count);
                    int i2 = rand.Next(AutTestTable.Count);

                    testDataSet = (TestDataSet)AutTestTable[i1];
                    testDataSet_rande = (TestDataSet)AutTestTable[i2];

                    // The Freq 4 filter applies here too, so the non-pretest index-4 entries stay
                    // where they were built.
                    if (!(testDataSet.Freq == 4) & !(testDataSet_rande.Freq == 4))
                    {
                        AutTestTable[i1] = testDataSet_rande;
                        AutTestTable[i2] = testDataSet;
                    }
                }
            }
        }
        
        /// <summary>
        /// Starts the plan with two pretest entries at index 4, for ear 1 and then ear 0, added
        /// without checking FrequenciesEnabled. Each ear then goes up from 5 to 10 and down from 4
        /// to 0.
        /// </summary>
        private void InitAutTestTable_WithPreTest(bool RandomizeFrequency)
        {
            TestDataSet testDataSet, testDataSet_rande;
            int RetestIndex = 0;
            AutTestTable.Clear();

            // These two entries take table positions 0 and 1 and keep RetestButtonIndex 0. Because
            // the shuffle skips Freq 4, they stay first.
            testDataSet.Freq = 4;
            testDataSet.leftRight = 1;
            testDataSet.Staus = 0;
            testDataSet.Pretest = true;
            testDataSet.RetestButtonIndex = 0;
            testDataSet.Retest_Eanbled = false;
            AutTestTable.Add(testDataSet);

            testDataSet.Freq = 4;
            testDataSet.leftRight = 0;
            testDataSet.Staus = 0;
            testDataSet.Pretest = true;
            testDataSet.RetestButtonIndex = 0;
            testDataSet.Retest_Eanbled = false;
            AutTestTable.Add(testDataSet);

            // The upward entries start numbering at 0, so with everything enabled ear 1 uses 0 to
            // 5 for indexes 5 to 10 and 6 to 10 for indexes 4 to 0.
            int f = 5;
            while (f <= 10)
            {
                if ((FrequenciesEnabled(f)))
                {
                    testDataSet.Freq = f;
                    testDataSet.leftRight = 1;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = 0;
                    testDataSet.RetestButtonIndex = RetestIndex;
                    RetestIndex++;
                    AutTestTable.Add(testDataSet);
                }
                f++;
            }
            int ii = 4;
            while (ii >= 0)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    if ((FrequenciesEnabled(ii)))
                    {
                        testDataSet.Freq = ii;
                        testDataSet.leftRight = 1;
                        testDataSet.Staus = 0;
                        testDataSet.Pretest = false;
                        testDataSet.RetestButtonIndex = RetestIndex;
                        testDataSet.Retest_Eanbled = false;
                        RetestIndex++;
                        // A rejected index 0 under ControlWithBone still advances RetestIndex.
                        if ((ii != 0) || (ControlWithBone == false)) AutTestTable.Add(testDataSet);
                    }
                }
                ii--;
            }
            // Ear 0 continues the numbering. With everything enabled and ControlWithBone false,
            // the table holds 2 + 11 + 11 = 24 entries.
            ii = 5;
            while (ii <= 10)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    testDataSet.Freq = ii;
                    testDataSet.leftRight = 0;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = 0;
                    testDataSet.Retest_Eanbled = false;
                    testDataSet.RetestButtonIndex = RetestIndex;
                    RetestIndex++;
                    AutTestTable.Add(testDataSet);
                }
                ii++;
            }
            ii = 4;
            while (ii >= 0)
            {
                if ((FrequenciesEnabled(ii)))
                {
                    testDataSet.Freq = ii;
                    testDataSet.leftRight = 0;
                    testDataSet.Staus = 0;
                    testDataSet.Pretest = false;
                    testDataSet.RetestButtonIndex = RetestIndex;
                    testDataSet.Retest_Eanbled = false;

                    RetestIndex++;
                    if ((ii != 0) || (ControlWithBone == false)) AutTestTable.Add(testDataSet);
                }
                ii--;
            }

            // blanda frekvenserna
            if (RandomizeFrequency)
            {
                Random rand = new Random();
                for (int i = 0; i < 10000; i++)
                {
                    int i1 = rand.Next(AutTestTable.Count);
                    int i2 = rand.Next(AutTestTable.Count);

                    testDataSet = (TestDataSet)AutTestTable[i1];
                    testDataSet_rande = (TestDataSet)AutTestTable[i2];

                    // The index-4 entries of the downward passes also have Freq 4, so they are
                    // pinned in place along with the two pretests.
                    if (!(testDataSet.Freq == 4) & !(testDataSet_rande.Freq == 4))
                    {
                        AutTestTable[i1] = testDataSet_rande;
                        AutTestTable[i2] = testDataSet;
                    }
                }
            }
        }

        #endregion

        #region Automatic test
        /// <summary>
        /// Each overload forwards to the handler taking sender, arguments and a command string, so
        /// that one handler carries every state step.
        /// </summary>
        private void AutStateTest(string command)
        {
            AutStateTest(this, EventArgs.Empty, command);
        }

        /// <summary>
        /// Public entry point used by the pause handler to resume; it passes an empty command.
        /// </summary>
        public void AutStateTest()
        {
            AutStateTest(this, EventArgs.Empty, "");
        }

        /// <summary>
        /// State is written before the handler runs, so the handler starts from NewState. Stopping
        /// the test uses 99.
        /// </summary>
        private void AutStateTest(int NewState)
        {
            State = NewState;
            AutStateTest(this, EventArgs.Empty, "");
        }

        /// <summary>
        /// Signature matching an event handler, so a timer or control event can drive the state
        /// handler directly with an empty command.
        /// </summary>
        private void AutStateTest(object sender, EventArgs e)
        {
            AutStateTest(sender, e, "");
        }
        #endregion

        #region Controls


        #endregion
    }
}
