/*
 * Keyboard shortcut handlers for the speech audiometry panel, plus DPI rescaling of its button
 * icons and two accessor properties. Most handlers act only when their matching on-screen control
 * is visible and enabled, and every handler ends by putting focus back on the heard-OK button. The
 * shared speech model SA0 (backing field _SA0) is the hub. A handler changes its cursor level,
 * masking or score, then calls RaiseOnChangedEvent so listeners refresh, and only then pushes the
 * new value to the hardware. That push goes through the ATM4 object tree (set attenuator, set
 * flag, Execute) or, for other devices, through USBcont. Test results are written into the
 * SpeechAudiogram that SA0 keys by signal output, curve type and 1, and that audiogram is created
 * on first use when storing or starting a wave-file test.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using Quadetor.Common;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;

namespace AudioConsole.Presentation.UserControls
{
    public partial class SpeechControlPanel : UserControl, IMultiLanguage
    {
        #region Keypresses (called from MainForm)

        /// <summary>
        /// Stores the result of the current speech test into the speech audiogram for the selected
        /// output and curve type. How it is stored depends on SA0.SpeechTestIndex; afterwards the
        /// live-voice answer counters are cleared or the wave-file test is ended.
        /// </summary>
        public void Keypress_StorePoint()
        {
            if (this.buttonStore.Visible && this.buttonStore.Enabled)
            {
                // The wait indicator and pause button are hidden as soon as a store happens.
                pb_wait_loop.Visible = false;
                buttonPauseDk.Visible = false;

                bool result = false;
                // Percentage of right answers, e.g. 15 right and 5 wrong give 15 / 20 * 100 = 75.
                // With no answers at all this is 0f/0f, which is NaN; NaN fails both comparisons
                // on the next line, so CursorScore keeps its previous value.
                float f = (((float)_RightAnswer) / (((float)_WrongAnswer) + ((float)_RightAnswer))) * 100;
                if (f >= 0 & f <= 100) SA0.CursorScore = (int)f;

                // The new look shows the unit in its own field; the old look appends "%" to the
                // number.
                if (NewGuiLook)
                {
                    this.Display_RecognitionScore.TextString_Unit = "%";
                    this.Display_RecognitionScore.TextString = SA0.CursorScore.ToString();
                }
                else
                {
                    this.Display_RecognitionScore.TextString = SA0.CursorScore.ToString() + "%";
                } // if new GUI look

                // First notification, so listeners see the new CursorScore before the audiogram is
                // changed.
                this._SA0.RaiseOnChangedEvent();

                // When no audiogram exists for this key it is created and then fetched again
                // through the same lookup, so sa is the instance GetSpeechAudiogram returns.
                SpeechAudiogram sa = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                if (sa == null)
                {
                    sa = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    sa = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                }

                // The source dropdown decides SignalType1: a wave-file item marks auxiliary
                // signal, a live-voice item marks microphone, and no selection leaves it as it
                // was.
                ComboBoxExItem cbitem = (ComboBoxExItem)SourceDrobdown.ComboBoxEx.SelectedItem;
                if (cbitem != null && cbitem.Tag == "WaveFile") sa.MeasCond.SignalType1 = SignalType.AuxiliarySignal;
                if (cbitem != null && cbitem.Tag == "LiveVoice") sa.MeasCond.SignalType1 = SignalType.Microphone;

                // Every case below sets result to true, so the fallback point added after the
                // switch is used only when SpeechTestIndex lies outside 0–7.
                switch (SA0.SpeechTestIndex)
                {
                    case (0):
                    case (4): // RRS or WRS
                        // For speech material 2 a heard point is added at the current speech
                        // level, carrying the current masking level and masking state; the word
                        // timer is then stopped.
                        if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialID == 2 && (SA0.SpeechTestIndex == 0 || SA0.SpeechTestIndex == 4)) // DB_gröup 506
                        {
                            AudioPoint ap506a = new AudioPoint(sa, (short)SA0.Cursor_dB_Speech, false, 0, 66, 3);
                            ap506a.Status = AudioPointStatus.Heard;
                            ap506a.SetMaskingDBLevel = SA0.Cursor_masking_dB;
                            ap506a.MaskingEnabled = SA0.Masking;
                            sa.AddAudioPoint(ap506a);
                            result = true;

                            // Disabling WordDelay ends timed word presentation, and the default
                            // cursor is restored on the main form.
                            WordDelay.Enabled = false;
                            MainForm.GetInstance.Cursor = System.Windows.Forms.Cursors.Default;

                        }
                        else // SRT
                        {
                            // For this material the score goes into RecognitionScoreWR1, which
                            // stores it as a point at the speech level.
                            RecognitionScoreWR1 = (int)f;
                            result = true;
                        }
                        break;

                    case (1):
                    case (5): // RRS or WRS
                        // Indices 1 and 5 write the score to RecognitionScoreWRS; the int cast
                        // truncates, so 66.7 becomes 66.
                        RecognitionScoreWRS = (int)f;
                        result = true;
                        break;
                    case (2):
                    case (6):
                        // For indices 2/6 and 3/7 a heard point at the current speech level is
                        // inserted at position 0, without the masking level or masking state that
                        // the AddAudioPoint branches set.
                        AudioPoint ap = new AudioPoint(sa, (short)SA0.Cursor_dB_Speech, false, 0, 0, 0);
                        ap.Status = AudioPointStatus.Heard;
                        sa.InsertAudioPoint(ap, 0);

                        WordDelay.Enabled = false;
                        MainForm.GetInstance.Cursor = System.Windows.Forms.Cursors.Default;
                        result = true;
                        break;
                    case (3):
                    case (7):
                        AudioPoint ap2 = new AudioPoint(sa, (short)SA0.Cursor_dB_Speech, false, 0, 0, 0);
                        ap2.Status = AudioPointStatus.Heard;
                        sa.InsertAudioPoint(ap2, 0);

                        WordDelay.Enabled = false;
                        MainForm.GetInstance.Cursor = System.Windows.Forms.Cursors.Default;
                        result = true;
                        break;


                }

                // both Ord and 506
                if (LiveVoiceTest)
                {
                    // Live-voice counts are cleared so the next score is computed from fresh
                    // answers.
                    WrongAnswer = 0;
                    RightAnswer = 0;
                }

                // Ord
                if (WavFileTest)
                {
                    // A wave-file test ends on store: the answer buttons are disabled, the running
                    // flag is cleared, the word list is refreshed and the cursor display changes
                    // from score to dB.
                    buttonHeardOk.Enabled = false;
                    buttonWrong.Enabled = false;

                    SpeechTestRunning = false;
                    wordListControl2.UpdateWordList();
                    SA0.ShowCursor_Score = false;
                    SA0.showCursor_dB = true;
                }

                if (!result)
                {
                    // Fallback point at the current speech level carrying CursorScore and the
                    // masking settings.
                    AudioPoint ap = new AudioPoint(sa, (short)SA0.Cursor_dB_Speech, false, 0, (short)SA0.CursorScore, 3);
                    ap.Status = AudioPointStatus.Heard;
                    ap.SetMaskingDBLevel = SA0.Cursor_masking_dB;
                    ap.MaskingEnabled = SA0.Masking;
                    sa.AddAudioPoint(ap);
                }

                // Second notification reports the changed audiogram.
                this._SA0.RaiseOnChangedEvent();
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Swaps ear by choosing the opposite entry in the output dropdown: air left selects index
        /// 1, air right 0, free-field left 4, free-field right 3. Binaural and insert-phone outputs
        /// match no branch and are left unchanged.
        /// </summary>
        public void Keypress_LeftRight()
        {
            if (this.buttonLeftRight.Visible && this.buttonLeftRight.Enabled)
            {
                if (SA0.SignalOutputSpeech == SignalOutput.AirConductorLeft) this.SignalOutputDrobDown.SelectedIndex = 1;
                else if (SA0.SignalOutputSpeech == SignalOutput.AirConductorRight) this.SignalOutputDrobDown.SelectedIndex = 0;
                else if (SA0.SignalOutputSpeech == SignalOutput.FreeFieldLeft) this.SignalOutputDrobDown.SelectedIndex = 4;
                else if (SA0.SignalOutputSpeech == SignalOutput.FreeFieldRight) this.SignalOutputDrobDown.SelectedIndex = 3;
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Raises the speech level by Att1StepSize, updates the display and listeners, then sends
        /// the level to whichever device is connected for the active test type.
        /// </summary>
        public void Keypress_dB_LevelUp()
        {
            if (this.buttonLevelUp.Enabled && this.buttonLevelUp.Visible)
            {
                // 110 is the limit for any output not listed in the switch; air and insert outputs
                // take the instrument's air maximum, free-field outputs its free-field maximum.
                int upperlimit = 110;
                switch (SA0.SignalOutputSpeech)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.AirConductorBinaural:
                    case SignalOutput.InsertPhoneLeft:
                    case SignalOutput.InsertPhoneRight:
                    case SignalOutput.InsertPhoneBinaural:
                        upperlimit = Instrument.MaxdBLevelSpeechAir;
                        break;
                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.FreeFieldBinaural:
                    
                        upperlimit = Instrument.MaxdBLevelSpeechFF;
                        break;
                }
                // The limit is compared with the level before the step is added.
                if (SA0.Cursor_dB_Speech < upperlimit) SA0.Cursor_dB_Speech += Att1StepSize;
                if (NewGuiLook)
                {
                    this.DisplaydB.TextString_Unit = "";
                    this.DisplaydB.TextString = _SA0.Cursor_dB_Speech.ToString();
                }
                else
                {
                    this.DisplaydB.TextString = _SA0.Cursor_dB_Speech.ToString() + " dB";
                } // if new GUI look
                // Repaints the control at once, before listeners and hardware are updated.
                this.Refresh();
                this._SA0.RaiseOnChangedEvent();

                if (this.WavFileTest)
                {
                    // ATM4 path: the attenuation is computed from the model, written to the CH1
                    // attenuator, the CH1 flag is set, and Execute sends the group to the device.
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = this.ATM4_Calculated_Speech_dB_10del_val();
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }
                    else
                    {
                        // With EarIndex 2 both wave channels get the same level through the
                        // dual-channel call; otherwise only channel 0 is set.
                        if (SA0.EarIndex == 2)
                        {
                            USBcont.SelectChannel(0);
                            USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                            USBcont.WaveVolume_dB_Ch2 = _SA0.Cursor_dB_Speech;
                            USBcont.SetWaveVolumeDualChannel();
                        }
                        else
                        {
                            USBcont.SelectChannel(0);
                            USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                            USBcont.SetWaveVolume();
                        }
                    }
                }
                // In a live-voice test the talk-through level follows the speech level instead of
                // the wave level.
                if (this.LiveVoiceTest)
                {
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = this.ATM4_Calculated_Speech_dB_10del_val();
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }
                    else
                    {
                        USBcont.TalkThrough_Volume_dB = _SA0.Cursor_dB_Speech;
                        USBcont.SetTalkThroughVolume();
                    }
                }
            }

            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Lowers the speech level by Att1StepSize and updates display, listeners and device along
        /// the same paths as Keypress_dB_LevelUp.
        /// </summary>
        public void Keypress_dB_LevelDown()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            if (this.buttonLevelDown.Enabled && this.buttonLevelDown.Visible)
            {
                // The level only steps down while it is above 0.
                if (SA0.Cursor_dB_Speech > 0) SA0.Cursor_dB_Speech -= Att1StepSize;

                if (NewGuiLook)
                {
                    this.DisplaydB.TextString_Unit = "dB";
                    this.DisplaydB.TextString = _SA0.Cursor_dB_Speech.ToString();
                }
                else
                {
                    this.DisplaydB.TextString = _SA0.Cursor_dB_Speech.ToString() + " dB";
                } // if new GUI look


                this._SA0.RaiseOnChangedEvent();
                sw.Stop();

                // Wave-file output goes to the ATM4 attenuator or to USBcont, single or dual
                // channel by EarIndex.
                if (this.WavFileTest)
                {
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {


                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = this.ATM4_Calculated_Speech_dB_10del_val();
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }
                    else
                    {
                        if (SA0.EarIndex == 2)
                        {
                            USBcont.SelectChannel(0);
                            USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                            USBcont.WaveVolume_dB_Ch2 = _SA0.Cursor_dB_Speech;
                            USBcont.SetWaveVolumeDualChannel();
                        }
                        else
                        {
                            USBcont.SelectChannel(0);
                            USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                            USBcont.SetWaveVolume();
                        }
                    }
                }
                // Live-voice output sets the talk-through volume, or the ATM4 CH1 attenuator and
                // flag.
                if (this.LiveVoiceTest)
                {

                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = this.ATM4_Calculated_Speech_dB_10del_val();
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }
                    else
                    {
                        USBcont.TalkThrough_Volume_dB = _SA0.Cursor_dB_Speech;
                        USBcont.SetTalkThroughVolume();
                    }
                }
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Starts or stops a speech test by toggling SpeechTestRunning and, on start, launching the
        /// state routine that matches the test index and material.
        /// </summary>
        public void Keypress_StartStopTest()
        {
            // The wait indicator is hidden even when the start button is unavailable.
            pb_wait_loop.Visible = false;
            if (this.buttonStartStopTest.Enabled && this.buttonStartStopTest.Visible)
            {
                buttonPauseDk.Visible = false;

                ComboBoxExItem cbitem = (ComboBoxExItem)SourceDrobdown.ComboBoxEx.SelectedItem;
                // For a wave-file source the audiogram is made to exist before the test starts and
                // is marked as auxiliary signal.
                if (cbitem != null && cbitem.Tag == "WaveFile")
                {
                    SpeechAudiogram sa = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    if (sa == null)
                    {
                        sa = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                        sa = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    }
                    sa.MeasCond.SignalType1 = SignalType.AuxiliarySignal;
                }


                // Indices 0, 1, 4 and 5 are the word-recognition and threshold tests; 2, 3, 6 and
                // 7 are the comfort and discomfort level tests.
                switch (SA0.SpeechTestIndex)
                {
                    case (0):
                    case (1):
                    case (4):
                    case (5): // srt, dk-ord, (dk-isolation) 
                        // On start, _State is reset to 1 and exactly one routine runs; on stop,
                        // this branch only clears the flag and refreshes the word list.
                        SpeechTestRunning = !SpeechTestRunning;

                        if (SpeechTestRunning)
                        {
                            _State = 1;

                            // start test dk - 506
                            if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialID == 2 && SA0.SpeechTestIndex == 0)
                            {
                                // Speech material 2 with index 0 runs SRT_DKway_StateTest.
                                SRT_DKway_StateTest((object)this, EventArgs.Empty);
                            }
                            else if (USBcont.Serielnumber_Customer == "GNUS" && (SA0.SpeechTestIndex == 0 || SA0.SpeechTestIndex == 4))
                            {
                                // A device whose customer serial matches this literal runs the
                                // timed MCL/UCL routine for indices 0 and 4, with the word
                                // interval shown in the display.
                                Display_Mcl_Ucl.TextString = "Time Interval:\r\n" + UserSettingsManager.GetInstance.SpeechSettings.WordTimeInterval.ToString() + "ms.";
                                if (SpeechTestRunning)
                                {
                                    _State = 1;
                                    MCL_UCL_StateTest((object)this, EventArgs.Empty);
                                }
                                else
                                {
                                    WordDelay.Enabled = false;
                                    MainForm.GetInstance.Cursor = Cursors.Default;
                                }
                            }
                            // start any other test
                            else
                            {
                                // Any other combination runs SpeechStateTest.
                                SpeechStateTest((object)this, EventArgs.Empty);
                            }
                        }
                        // The word list is refreshed whether the test was started or stopped.
                        wordListControl2.UpdateWordList();
                        break;
                    case (2):
                    case (3):
                    case (6):
                    case (7): // mcl or ucl
                        // Display mode and interval text are set before the toggle, so they appear
                        // on both start and stop.
                        Display_Mcl_Ucl.DisplayMode = 2;
                        Display_Mcl_Ucl.TextString = "Time Interval:\r\n" + UserSettingsManager.GetInstance.SpeechSettings.WordTimeInterval.ToString() + "ms.";
                        SpeechTestRunning = !SpeechTestRunning;

                        if (SpeechTestRunning)
                        {
                            _State = 1;
                            MCL_UCL_StateTest((object)this, EventArgs.Empty);
                        }
                        else
                        {
                            // Stopping disables the word timer and restores the default cursor.
                            WordDelay.Enabled = false;
                            MainForm.GetInstance.Cursor = Cursors.Default;
                        }
                        wordListControl2.UpdateWordList();
                        break;
                }
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Replays the current word; unlike the other handlers there is no visible/enabled guard,
        /// so it acts whenever it is called.
        /// </summary>
        public void Keypress_RepeatWord()
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                // The current word is looked up in SpeechWordsArrayList by CurrentSpeechWordIndex
                // and played with the mono track side of the current material group.
                WordsControlStruct WWCS = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];

                this.PlayWavfileToPatientAndOperator(
                    WWCS,
                    SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest);
            }
            else // AT64
            {
                // With EarIndex 2 playback depends on whether the mono and binaural track sides
                // differ.
                if (_SA0.EarIndex == 2)
                {
                    SpeechMaterialManager SMM = SpeechMaterialManager.GetInstance;
                    // Same track side: one channel plays it with WavTrackOutput 2. Different
                    // sides: channel 0 plays the mono track to output 0 and channel 1 the binaural
                    // track to output 1, and both are opened and timed before PlayWav(true, true)
                    // starts them.
                    if (SMM.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest == SMM.CurrentSpeechMaterialGroup.TrackSide_for_BinauralTest)
                    {
                        // Each channel's track settings follow SelectChannel for that channel, and
                        // the file is opened and timed before play.
                        USBcont.SelectChannel(0);
                        USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                        USBcont.WavTrackOutput = 2;
                        USBcont.WavOpenFile();
                        USBcont.WavSetTime();
                        USBcont.PlayWav();
                    }
                    else
                    {
                        USBcont.SelectChannel(0);
                        USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                        USBcont.WavTrackOutput = 0;
                        USBcont.WavOpenFile();
                        USBcont.WavSetTime();

                        USBcont.SelectChannel(1);
                        USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_BinauralTest;
                        USBcont.WavTrackOutput = 1;
                        USBcont.WavOpenFile();
                        USBcont.WavSetTime();
                        USBcont.PlayWav(true, true);
                    }
                }
                else
                {
                    // Single-ear playback uses channel 0 with the mono track side.
                    USBcont.SelectChannel(0);
                    USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                    USBcont.WavOpenFile();
                    USBcont.WavSetTime();
                    USBcont.PlayWav();
                }
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Toggles masking: records the chosen noise type in the audiogram, flips SA0.Masking,
        /// notifies listeners, then switches the masking on the device.
        /// </summary>
        public void Keypress_MaskingOnOff()
        {
            if (this.buttonMaskingOnOff.Enabled && this.buttonMaskingOnOff.Visible)
            {
                // Set the new Signaltype2 in the model
                SpeechAudiogram sa = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                // The noise type is only written when the audiogram already exists; it is not
                // created here.
                if (sa != null)
                {
                    // Index 0 gives narrow-band noise, 1 speech noise, any other index white
                    // noise.
                    if (this.MaskingTypeDrobdown1.SelectedIndex == 0) sa.MeasCond.SignalType2 = SignalType.NarrowBandNoise;
                    else if (this.MaskingTypeDrobdown1.SelectedIndex == 1) sa.MeasCond.SignalType2 = SignalType.SpeechNoise;
                    else sa.MeasCond.SignalType2 = SignalType.WhiteNoise;
                }

                SA0.Masking = !SA0.Masking;
                this._SA0.RaiseOnChangedEvent();

                // Set the masking into the instruments
                if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    // On non-ATM4 devices the on/off choice follows the device bit Bit_MaskingOn,
                    // not SA0.Masking.
                    if (!USBcont.Bit_MaskingOn)
                    {
                        this.SetMaskingOn();
                    }
                    else
                    {
                        this.SetMaskingOff();
                    }
                }
                else
                {
                    // ATM4 path: the CH2 flag is inverted and the masking attenuation is rewritten
                    // in both directions before Execute.
                    if (!USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value)
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = true;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = this.ATM4_Calculated_SpeechMasking_dB_10del_val();
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }
                    else
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = false;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = this.ATM4_Calculated_SpeechMasking_dB_10del_val();
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();

                    }

                }
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Steps the masking type dropdown to the next entry, wrapping from the last entry to 0.
        /// </summary>
        public void Keypress_MaskingType()
        {
            if (this.MaskingTypeDrobdown1.Enabled && this.MaskingTypeDrobdown1.Visible)
            {
                if (MaskingTypeDrobdown1.SelectedIndex == MaskingTypeDrobdown1.ComboBoxEx.Items.Count - 1)
                {
                    MaskingTypeDrobdown1.SelectedIndex = 0;
                }
                else
                {
                    MaskingTypeDrobdown1.SelectedIndex = MaskingTypeDrobdown1.SelectedIndex + 1;
                }
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Raises the masking level by _attStepSize2 with no bound here; SetMaskingAtt sends it to
        /// the device after listeners are notified.
        /// </summary>
        public void Keypress_MaskingLevelUp()
        {
            if (this.buttonMaskingLevelUp.Enabled && this.buttonMaskingLevelUp.Visible)
            {
                _SA0.Cursor_masking_dB = _SA0.Cursor_masking_dB + _attStepSize2;
                this._SA0.RaiseOnChangedEvent();
                this.SetMaskingAtt();
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Lowers the masking level by _attStepSize2, with the same order: model, notification,
        /// device.
        /// </summary>
        public void Keypress_MaskingLevelDown()
        {
            if (this.buttonMaskingLevelDown.Enabled && this.buttonMaskingLevelDown.Visible)
            {
                _SA0.Cursor_masking_dB = _SA0.Cursor_masking_dB - _attStepSize2;
                this._SA0.RaiseOnChangedEvent();
                this.SetMaskingAtt();
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Opens the speech setup dialog modally, centred on its parent; its result is not read and
        /// the handler continues once the dialog closes.
        /// </summary>
        public void Keypress_OpenSpeechSetup()
        {
            if (this.buttonSetup.Enabled && this.buttonSetup.Visible)
            {
                var speechSetup1 = new SpeechSetup
                {
                    StartPosition = FormStartPosition.CenterParent
                };

                speechSetup1.ShowDialog();
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Steps the speech curve type dropdown to the next entry, wrapping from the last entry to
        /// 0.
        /// </summary>
        public void Keypress_SpeechTestType()
        {
            if (this.SpeechCurveTypeDrobDown.Enabled && this.SpeechCurveTypeDrobDown.Visible)
            {
                if (SpeechCurveTypeDrobDown.SelectedIndex == SpeechCurveTypeDrobDown.ComboBoxEx.Items.Count - 1)
                {
                    SpeechCurveTypeDrobDown.SelectedIndex = 0;
                }
                else
                {
                    SpeechCurveTypeDrobDown.SelectedIndex = SpeechCurveTypeDrobDown.SelectedIndex + 1;
                }
            }
            this.buttonHeardOk.Focus();
        }
        /// <summary>
        /// Steps the source dropdown, wrapping to 0; the selected item's tag is what the store and
        /// start handlers read to pick the signal type.
        /// </summary>
        public void Keypress_SourceType()
        {
            if (this.SourceDrobdown.Enabled && this.SourceDrobdown.Visible)
            {
                if (SourceDrobdown.SelectedIndex == SourceDrobdown.ComboBoxEx.Items.Count - 1)
                {
                    SourceDrobdown.SelectedIndex = 0;
                }
                else
                {
                    SourceDrobdown.SelectedIndex = SourceDrobdown.SelectedIndex + 1;
                }
            }
            this.buttonHeardOk.Focus();
        }

        #endregion

        #region DPI Correction of Sizes

        /// <summary>
        /// Rebuilds every button image at DPI-corrected sizes from the original resources: 38
        /// square for most icons, 23 for the folder, 21 for the word arrows and 28 by 20 for
        /// repeat. The pause and swap icons are scaled from their own resource size.
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            int iconWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(38);
            Size iconSize = new Size(iconWidth, iconWidth);
            Size folderIconSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(23),
                                           GeneralHelper.GetInstance.GetDPICorrectedVal(23));

            buttonWordDown.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Triangle_Left,
                GeneralHelper.GetInstance.GetDPICorrectedSize(new Size(21, 21)), true,
                InterpolationMode.HighQualityBicubic);

            buttonWordUp.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Triangle_Right,
                GeneralHelper.GetInstance.GetDPICorrectedSize(new Size(21, 21)), true,
                InterpolationMode.HighQualityBicubic);
            buttonSelectWordList.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_folder, folderIconSize, true,
                InterpolationMode.HighQualityBicubic);
            buttonStartStopTest.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_play, iconSize, true, InterpolationMode.HighQualityBicubic);
            buttonStore.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Store, iconSize, true, InterpolationMode.HighQualityBicubic);

            buttonHeardOk.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_correct_Green, iconSize, true,
                  InterpolationMode.HighQualityBicubic);
            buttonWrong.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Wrong_red2, iconSize, true,
                InterpolationMode.HighQualityBicubic);

            button_repeat.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Repeat,
                GeneralHelper.GetInstance.GetDPICorrectedSize(28, 20), true, InterpolationMode.HighQualityBicubic);

            buttonLevelDown.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_arrow_Left, iconSize, true,
                InterpolationMode.HighQualityBicubic);
            buttonLevelUp.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_arrow_Right, iconSize, true,
                InterpolationMode.HighQualityBicubic);
            buttonSetup.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_DeviceSetup, iconSize, true,
                InterpolationMode.HighQualityBicubic);
            buttonPauseDk.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Pause_48x48,
                GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Pause_48x48.Size), true,
                InterpolationMode.HighQualityBicubic);
            buttonMaskingLevelDown.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_arrow_Left,
                iconSize, true, InterpolationMode.HighQualityBicubic);
            buttonMaskingLevelUp.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_arrow_Right, iconSize,
                true, InterpolationMode.HighQualityBicubic);
            buttonMaskingOnOff.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Masking,
                iconSize, true, InterpolationMode.HighQualityBicubic);
            buttonLeftRight.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_swap_LR,
                GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Icon_swap_LR.Size), true,
                InterpolationMode.HighQualityBicubic);
        }

        #endregion

        /// <summary>
        /// Read-only access to _communicationControl1.
        /// </summary>
        public CommunicationControl CommunicationControl1
        {
            get { return _communicationControl1; }
        }

        /// <summary>
        /// Plain get and set of _currentSpeechAudiogram, with no change notification.
        /// </summary>
        public SpeechAudiogram CurrentSpeechAudiogram
        {
            get { return _currentSpeechAudiogram; }
            set { _currentSpeechAudiogram = value; }
        }

    }
}
