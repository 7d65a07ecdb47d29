/*
 * Runs the speech test sequences word by word over SpeechMaterialManager's word list: mark the
 * current word InTest, play its segment, record a status, then move to the next word. Playback
 * takes one of three routes. On an ATM4 device the hardware channel is set up and the segment
 * plays through NAudio to the patient sound card and, optionally, the operator headset. Otherwise
 * USBcont is loaded with the file, track side, output, start and length, on one channel or, for
 * EarIndex 2, on two. The three state handlers share _State and CurrentSpeechWordIndex: state 1
 * rewinds to the first word, state 2 plays, later states record a result, start WordDelay and
 * advance, and state 6 ends the run. RunMCL_UCL_Test instead loops in one call, pumping messages
 * with Application.DoEvents while it waits.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using Quadetor.Presentation;
using System;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class SpeechControlPanel : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Plays the whole list in one blocking call. For each word it loads the file on USBcont,
        /// plays it, waits for the device to finish, marks the word HeardOk and then waits out a
        /// pause. Input track 0 is always used and the output follows SA0.EarIndex. The level is
        /// read from SA0.Cursor_dB_Speech for each word, so a cursor change made during the run
        /// applies from the next word on.
        /// </summary>
        private void RunMCL_UCL_Test()
        {
            // Count is read again on every pass, so the loop follows the list as it stands at that
            // moment.
            for (int index = 0; index < SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count; ++index)
            {
                WordsControlStruct speechWords = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[index];
                // Pumping messages here lets clicks and timer ticks be handled between words while
                // this method keeps the UI thread.
                Application.DoEvents();
                // The file is opened before the segment is timed; every USB path below uses the
                // same open-then-time order.
                this.USBcont.WavTrack = speechWords.WavFileName;
                this.USBcont.WavTrackInput = (byte)0;
                this.USBcont.WavTrackOutput = this.SA0.EarIndex;
                this.USBcont.WavOpenFile();
                // The segment starts at TimeOffset plus StartPos and lasts TimeLenght. For
                // example, TimeOffset 1200 and StartPos 50 start playback 1250 into the file, in
                // the same units as TimeLenght.
                this.USBcont.WaveStartTime = speechWords.TimeOffset + speechWords.StartPos;
                this.USBcont.WavePlayTime = speechWords.TimeLenght;
                this.USBcont.WaveVolume_dB = this.SA0.Cursor_dB_Speech;
                // WavSetTime is called only after start, length and volume have been assigned, the
                // same order used in the state handlers.
                this.USBcont.WavSetTime();
                // The stop check comes after the file is loaded but before the word is marked
                // InTest, so a stopped run leaves the next word's status unchanged.
                if (!this.SpeechTestRunning)
                    break;
                SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(index, SpeechWordStatus.InTest);
                this.wordListControl2.UpdateWordList();
                this.USBcont.PlayWav(true, false);
                Application.DoEvents();
                // Polls the busy flag every 25 ms while still handling UI messages; the sleep
                // keeps the loop from spinning.
                while (this.USBcont.WavPlaying_busy)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                    // This break only leaves the wait loop. The word is still marked HeardOk and
                    // the pause still runs, and the check at the top of the next pass then ends
                    // the loop.
                    if (!this.SpeechTestRunning)
                        break;
                }
                SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(index, SpeechWordStatus.HeardOk);
                this.wordListControl2.UpdateWordList();
                // Tag "0" marks the pause as pending, and the wait below lasts until Tag holds any
                // other string. Nothing in this method changes Tag, and SpeechTestRunning is not
                // checked inside that wait, so stopping the test does not cut the pause short.
                this.PauseTimer.Tag = (object)"0";
                this.PauseTimer.Interval = 1000;
                this.PauseTimer.Enabled = true;
                while ((string)this.PauseTimer.Tag == "0")
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
            }
        }

        /// <summary>
        /// Event-driven form of the MCL/UCL test. Each call runs the case for the current _State
        /// and re-enters itself after changing the state, which chains steps without waiting for an
        /// event. This method moves _State only to 2 and 6, so states 3 and 4 run only once the
        /// field has been set before a later call. Unlike SpeechStateTest, it reapplies the ATM4
        /// input selector and attenuator for every word.
        /// </summary>
        private void MCL_UCL_StateTest(object sender, EventArgs e)
        {
            // Once the test has been stopped, any later call to this handler does nothing.
            if (!this.SpeechTestRunning)
                return;
            switch (this._State)
            {
                // Rewinds to the first word and passes straight into state 2 through recursion.
                case 1:
                    SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex = 0;
                    this._State = 2;
                    this.MCL_UCL_StateTest(sender, e);
                    break;
                case 2:
                    // The index stays inside the list because state 1 starts it at 0 and state 4
                    // advances it only while it is below Count - 1.
                    WordsControlStruct speechWords1 = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, SpeechWordStatus.InTest);
                    this.wordListControl2.UpdateWordList();
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        // The input selector gets the group's mono track side plus 11, and the
                        // attenuator gets ATM4_Calculated_Speech_dB_10del_val. Execute is called
                        // only after all three channel values are set.
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = (byte)(SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest + 11);
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = this.ATM4_Calculated_Speech_dB_10del_val();
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                        // The mono track side is passed along so the operator headset copy picks
                        // the matching channel of the stereo file.
                        this.PlayWavfileToPatientAndOperator(speechWords1, SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest);
                    }
                    else if (this._SA0.EarIndex == (byte)2)
                    {
                        // EarIndex 2 loads two channels from the same file: channel 0 takes the
                        // mono track side to output 0, and channel 1 takes the binaural track side
                        // to output 1. Both get the same start and length, and then both start
                        // together.
                        this.USBcont.SelectChannel((byte)0);
                        this.USBcont.WavTrack = speechWords1.WavFileName;
                        this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                        this.USBcont.WavTrackOutput = (byte)0;
                        this.USBcont.WavOpenFile();
                        this.USBcont.WaveStartTime = speechWords1.TimeOffset + speechWords1.StartPos;
                        this.USBcont.WavePlayTime = speechWords1.TimeLenght;
                        this.USBcont.WavSetTime();
                        this.USBcont.SelectChannel((byte)1);
                        this.USBcont.WavTrack = speechWords1.WavFileName;
                        this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_BinauralTest;
                        this.USBcont.WavTrackOutput = (byte)1;
                        this.USBcont.WavOpenFile();
                        this.USBcont.WaveStartTime = speechWords1.TimeOffset + speechWords1.StartPos;
                        this.USBcont.WavePlayTime = speechWords1.TimeLenght;
                        this.USBcont.WavSetTime();
                        this.USBcont.PlayWav(true, true);
                    }
                    else
                    {
                        // Single-ear case: one channel with the mono track side, and the output
                        // index taken straight from SA0.EarIndex.
                        this.USBcont.SelectChannel((byte)0);
                        this.USBcont.WavTrack = speechWords1.WavFileName;
                        this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                        this.USBcont.WavTrackOutput = this.SA0.EarIndex;
                        this.USBcont.WavOpenFile();
                        this.USBcont.WaveStartTime = speechWords1.TimeOffset + speechWords1.StartPos;
                        this.USBcont.WavePlayTime = speechWords1.TimeLenght;
                        this.USBcont.WavSetTime();
                        this.USBcont.PlayWav();
                    }
                    break;
                // Marks the word HeardOk and starts WordDelay with the user's WordTimeInterval.
                // The wait cursor set here stays until MainForm's cursor is reset.
                case 3:
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, SpeechWordStatus.HeardOk);
                    this.wordListControl2.UpdateWordList();
                    this.WordDelay.Interval = UserSettingsManager.GetInstance.SpeechSettings.WordTimeInterval;
                    MainForm.GetInstance.Cursor = Cursors.WaitCursor;
                    this.WordDelay.Enabled = true;
                    break;
                // Advances while the index is below Count - 1. For a 10-word list, indices 0 to 8
                // step on, and index 9, the last word, goes to state 6.
                case 4:
                    if (SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex < SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count - 1)
                    {
                        ++SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex;
                        this._State = 2;
                        this.MCL_UCL_StateTest(sender, e);
                        break;
                    }
                    this._State = 6;
                    this.MCL_UCL_StateTest(sender, e);
                    break;
                // End of the list: a yes/no dialog whose first button runs buttonStore_Click and
                // second runs buttonStartStopTest_Click. Its texts are looked up by number in
                // LanguageManager.
                case 6:
                    FlexibleMessageBox flexibleMessageBox = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO)
                    {
                        BtnOneText = LanguageManager.GetInstance.GetItem(83),
                        BtnTwoText = LanguageManager.GetInstance.GetItem(84),
                        HeaderText = LanguageManager.GetInstance.GetItem(820),
                        MessageText = LanguageManager.GetInstance.GetItem(825)
                    };
                    flexibleMessageBox.BtnOneClicked += new FlexibleMessageBox.BtnOneClickedHandler(this.buttonStore_Click);
                    flexibleMessageBox.BtnTwoClicked += new FlexibleMessageBox.BtnTwoClickedHandler(this.buttonStartStopTest_Click);
                    flexibleMessageBox.StartPosition = FormStartPosition.CenterParent;
                    // ShowDialog blocks until the dialog closes. Its result is discarded because
                    // the two button events carry the outcome.
                    int num = (int)flexibleMessageBox.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Variant with no per-word answer from the patient: state 3 marks each word HeardOk itself
        /// and picks the gap before the next word. The two-ear case loads two channels only when
        /// the group's mono and binaural track sides differ. As in the other handlers, _State is
        /// set here only to 2 and 6.
        /// </summary>
        private void SRT_DKway_StateTest(object sender, EventArgs e)
        {
            if (!this.SpeechTestRunning)
                return;
            switch (this._State)
            {
                case 1:
                    SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex = 0;
                    this._State = 2;
                    this.SRT_DKway_StateTest(sender, e);
                    break;
                case 2:
                    // Hides the wait indicator that state 3 shows during long pauses.
                    this.pb_wait_loop.Visible = false;
                    WordsControlStruct speechWords1 = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, SpeechWordStatus.InTest);
                    this.wordListControl2.UpdateWordList();
                    // On ATM4 only Intr is set and Execute called for each word; the input
                    // selector and attenuator keep whatever values they already had.
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                        this.PlayWavfileToPatientAndOperator(speechWords1, SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest);
                    }
                    else if (this._SA0.EarIndex == (byte)2)
                    {
                        SpeechMaterialManager speechMaterialManager = SpeechMaterialManager.GetInstance;
                        // When both track sides are equal, a single channel on output 2 carries
                        // the word; otherwise two channels are used, as in the other two-ear
                        // paths.
                        if (speechMaterialManager.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest == speechMaterialManager.CurrentSpeechMaterialGroup.TrackSide_for_BinauralTest)
                        {
                            this.USBcont.SelectChannel((byte)0);
                            this.USBcont.WavTrack = speechWords1.WavFileName;
                            this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                            this.USBcont.WavTrackOutput = (byte)2;
                            this.USBcont.WavOpenFile();
                            this.USBcont.WaveStartTime = speechWords1.TimeOffset + speechWords1.StartPos;
                            this.USBcont.WavePlayTime = speechWords1.TimeLenght;
                            this.USBcont.WavSetTime();
                            this.USBcont.PlayWav();
                        }
                        else
                        {
                            // Files are reopened only when the word comes from a different file
                            // than USBcont.WavTrack. Consecutive words from one file reuse the
                            // open tracks and only get new start and length values below.
                            if (speechWords1.WavFileName != this.USBcont.WavTrack)
                            {
                                this.USBcont.SelectChannel((byte)0);
                                this.USBcont.WavTrack = speechWords1.WavFileName;
                                this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                                this.USBcont.WavTrackOutput = (byte)0;
                                this.USBcont.WavOpenFile();
                                this.USBcont.WaveStartTime = speechWords1.TimeOffset + speechWords1.StartPos;
                                this.USBcont.WavePlayTime = speechWords1.TimeLenght;
                                this.USBcont.WavSetTime();
                                this.USBcont.SelectChannel((byte)1);
                                this.USBcont.WavTrack = speechWords1.WavFileName;
                                this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_BinauralTest;
                                this.USBcont.WavTrackOutput = (byte)1;
                                this.USBcont.WavOpenFile();
                                this.USBcont.SelectChannel((byte)0);
                            }
                            // Start and length are set on both channels every time, ending on
                            // channel 0 before PlayWav.
                            this.USBcont.SelectChannel((byte)0);
                            this.USBcont.WaveStartTime = speechWords1.TimeOffset + speechWords1.StartPos;
                            this.USBcont.WavePlayTime = speechWords1.TimeLenght;
                            this.USBcont.WavSetTime();
                            this.USBcont.SelectChannel((byte)1);
                            this.USBcont.WaveStartTime = speechWords1.TimeOffset + speechWords1.StartPos;
                            this.USBcont.WavePlayTime = speechWords1.TimeLenght;
                            this.USBcont.WavSetTime();
                            this.USBcont.SelectChannel((byte)0);
                            this.USBcont.PlayWav(true, true);
                        }
                    }
                    else
                    {
                        this.USBcont.SelectChannel((byte)0);
                        this.USBcont.WavTrack = speechWords1.WavFileName;
                        this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                        this.USBcont.WavTrackOutput = this.SA0.EarIndex;
                        this.USBcont.WavOpenFile();
                        this.USBcont.WaveStartTime = speechWords1.TimeOffset + speechWords1.StartPos;
                        this.USBcont.WavePlayTime = speechWords1.TimeLenght;
                        this.USBcont.WavSetTime();
                        this.USBcont.PlayWav();
                    }
                    break;
                case 3:
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, SpeechWordStatus.HeardOk);
                    this.wordListControl2.UpdateWordList();
                    // Pauses fall after indices 2, 5, 8 and so on up to 44, that is after every
                    // third word up to the 45th. After index 2 (the third word) the pause button
                    // appears over buttonHeardOk, the wait indicator shows and the gap is 3000 ms;
                    // after index 3 the gap is 50 ms. Indices from 45 on always get the 50 ms gap.
                    int num = SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex;
                    switch (num)
                    {
                        case 2:
                        case 5:
                        case 8:
                        case 11:
                        case 14:
                        case 17:
                        case 20:
                        case 23:
                        case 26:
                        case 29:
                        case 32:
                        case 35:
                        case 38:
                        case 41:
                        case 44:
                            // buttonPauseDk is moved to buttonHeardOk's location so it appears in
                            // the same spot on screen.
                            this.buttonPauseDk.Visible = true;
                            this.buttonPauseDk.Location = this.buttonHeardOk.Location;
                            this.pb_wait_loop.Visible = true;
                            this.WordDelay.Interval = 3000;
                            break;
                        default:
                            this.WordDelay.Interval = 50;
                            break;
                    }
                    // The next step waits on the WordDelay interval chosen above.
                    this.WordDelay.Enabled = true;
                    break;
                case 4:
                    // Hides the pause button before moving on, whether or not it was shown.
                    this.buttonPauseDk.Visible = false;
                    if (SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex < SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count - 1)
                    {
                        ++SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex;
                        this._State = 2;
                        this.SRT_DKway_StateTest(sender, e);
                        break;
                    }
                    this._State = 6;
                    this.SRT_DKway_StateTest(sender, e);
                    break;
                case 6:
                    // A material type named Calibration_Track ends the run without the end-of-list
                    // dialog.
                    if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Name == "Calibration_Track")
                    {
                        this.SpeechTestRunning = false;
                    }
                    else
                    {
                        FlexibleMessageBox flexibleMessageBox = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO)
                        {
                            BtnOneText = LanguageManager.GetInstance.GetItem(83),
                            BtnTwoText = LanguageManager.GetInstance.GetItem(84),
                            HeaderText = LanguageManager.GetInstance.GetItem(820),
                            MessageText = LanguageManager.GetInstance.GetItem(825)
                        };
                        flexibleMessageBox.BtnOneClicked += new FlexibleMessageBox.BtnOneClickedHandler(this.buttonStore_Click);
                        flexibleMessageBox.BtnTwoClicked += new FlexibleMessageBox.BtnTwoClickedHandler(this.buttonStartStopTest_Click);
                        flexibleMessageBox.StartPosition = FormStartPosition.CenterParent;
                        flexibleMessageBox.ShowDialog();
                    }
                    // The wait indicator is hidden in both outcomes.
                    this.pb_wait_loop.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Event-handler form of SpeechStateTest that forwards an empty command string to the
        /// three-argument overload.
        /// </summary>
        private void SpeechStateTest(object sender, EventArgs e)
        {
            this.SpeechStateTest(sender, e, "");
        }

        /// <summary>
        /// Builds the ATM4 speech attenuator value: the speech cursor times 10, plus a fixed 330
        /// for live voice or the material's WAVFileOffSet10 otherwise, plus the material's
        /// Speech_RETSPL unless SPLSpeechAudiogram is on. Example: cursor 40 with recorded material
        /// (offset 25, RETSPL 120) and the SPL setting off gives 400 + 25 + 120 = 545. Live voice
        /// with the SPL setting on gives 400 + 330 = 730.
        /// </summary>
        private short ATM4_Calculated_Speech_dB_10del_val()
        {
            short num = (short)(10 * this.SA0.Cursor_dB_Speech);
            if (this.LiveVoiceTest)
                num += (short)330;
            else
                num = (short)(num + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10);
            if (!SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                num = (short)(num + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL);
            return num;
        }

        /// <summary>
        /// Masking counterpart: the masking cursor times 10, plus Speech_RETSPL unless
        /// SPLSpeechAudiogram is on, with no live-voice or file offset. Example: cursor 30 and
        /// RETSPL 120 give 420, or 300 with the SPL setting on.
        /// </summary>
        private short ATM4_Calculated_SpeechMasking_dB_10del_val()
        {
            short num = (short)(10 * this.SA0.Cursor_masking_dB);
            if (!SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                num = (short)(num + SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL);
            return num;
        }

        /// <summary>
        /// Plays one word through NAudio on the patient sound card and, when one is set, on the
        /// operator headset. Each call disposes the readers and players held in the fields and
        /// replaces them.
        /// </summary>
        private void PlayWavfileToPatientAndOperator(WordsControlStruct MyWord, byte InputTrackside)
        {
            // PlaybackStopped is detached before Dispose, so ATM4outputSound_PlaybackStopped only
            // hears from the player created below.
            if (this.ATM4outputSound != null)
            {
                this.ATM4outputSound.PlaybackStopped -= new EventHandler<StoppedEventArgs>(this.ATM4outputSound_PlaybackStopped);
                this.ATM4outputSound.Dispose();
            }
            if (this.ATM4waveReader != null) this.ATM4waveReader.Dispose();
            if (this.OprHeadsetoutputSound != null) this.OprHeadsetoutputSound.Dispose();
            if (this.OprHeadsetReader != null) this.OprHeadsetReader.Dispose();
            // Both readers open SpeechMaterialPath and the word's file name joined by a backslash.
            this.ATM4waveReader = new AudioFileReader(SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialPath + "\\" + MyWord.WavFileName);
            OffsetSampleProvider offsetSampleProvider = new OffsetSampleProvider((ISampleProvider)this.ATM4waveReader);
            // SkipOver and Take cut, in milliseconds, the same segment the USB path uses.
            // TimeOffset 1200, StartPos 50 and TimeLenght 900 skip the first 1.25 s and play 0.9
            // s.
            offsetSampleProvider.SkipOver = TimeSpan.FromMilliseconds((double)(MyWord.TimeOffset + MyWord.StartPos));
            offsetSampleProvider.Take = TimeSpan.FromMilliseconds((double)MyWord.TimeLenght);
            this.ATM4outputSound = new WaveOut();
            this.ATM4outputSound.PlaybackStopped += new EventHandler<StoppedEventArgs>(this.ATM4outputSound_PlaybackStopped);
            // Patient output goes to the device chosen in PatientSoundCardNew; it is initialised
            // here but started last.
            this.ATM4outputSound.DeviceNumber = MainForm.GetInstance.RightControl.OperationControlContainer.PatientSoundCardNew.DeviceNumberOut;
            ((IWavePlayer)this.ATM4outputSound).Init((ISampleProvider)offsetSampleProvider, false);
            // If OperatorHeadsetNew's output device number is -1, the operator copy is skipped
            // entirely.
            if (MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.DeviceNumberOut != -1)
            {
                this.OprHeadsetReader = new AudioFileReader(SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialPath + "\\" + MyWord.WavFileName);
                // The operator hears one channel of the file as mono: the left channel when
                // InputTrackside is 0, and the right channel for any other value.
                StereoToMonoSampleProvider monoSampleProvider = new StereoToMonoSampleProvider((ISampleProvider)this.OprHeadsetReader);
                if ((int)InputTrackside == 0)
                {
                    monoSampleProvider.LeftVolume = 1f;
                    monoSampleProvider.RightVolume = 0.0f;
                }
                else
                {
                    monoSampleProvider.LeftVolume = 0.0f;
                    monoSampleProvider.RightVolume = 1f;
                }
                // A second OffsetSampleProvider trims the mono stream to the same segment as the
                // patient copy.
                OffsetSampleProvider offsetSampleProvider2 = new OffsetSampleProvider((ISampleProvider)monoSampleProvider);
                offsetSampleProvider2.SkipOver = TimeSpan.FromMilliseconds((double)(MyWord.TimeOffset + MyWord.StartPos));
                offsetSampleProvider2.Take = TimeSpan.FromMilliseconds((double)MyWord.TimeLenght);
                this.OprHeadsetoutputSound = new WaveOut();
                this.OprHeadsetoutputSound.DeviceNumber = MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.DeviceNumberOut;
                ((IWavePlayer)this.OprHeadsetoutputSound).Init((ISampleProvider)offsetSampleProvider2, false);
                // The headset endpoint is unmuted so the operator copy can be heard even if the
                // endpoint was left muted.
                MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.OutputDevice.AudioEndpointVolume.Mute = false;
                // The operator copy starts before the patient copy, and only the patient player is
                // wired to PlaybackStopped.
                this.OprHeadsetoutputSound.Play();
            }
            this.ATM4outputSound.Play();
        }

        /// <summary>
        /// Main state machine for scored tests, where the operator marks each word. State 1
        /// rewinds, prepares the first word's output and chains to state 2. State 2 plays the
        /// current word with the answer buttons disabled, and state 3 enables them again. State 4
        /// stores TempStatus and starts WordDelay, state 5 advances or ends, and state 6 closes the
        /// run. _State is set here only to 2 and 6, and unlike the other handlers this one runs
        /// even when SpeechTestRunning is false, checking it only in state 3.
        /// </summary>
        private void SpeechStateTest(object sender, EventArgs e, string command)
        {
            switch (this._State)
            {
                case 1:
                    SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex = 0;
                    // Operator-to-patient communication is switched off as the test starts.
                    this._communicationControl1.CbOperatorToPatientComm.Checked = false;
                    WordsControlStruct speechWords1 = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];
                    // On ATM4, routing and attenuation are applied once here for the whole run,
                    // using the cursor level at the start; state 2 leaves them unchanged.
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = (byte)(SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest + 11);
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = this.ATM4_Calculated_Speech_dB_10del_val();
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }
                    else if (this._SA0.EarIndex == (byte)2)
                    {
                        // Preloads the first word's file on both channels without start or length;
                        // state 2 sets those for each word.
                        this.USBcont.SelectChannel((byte)0);
                        this.USBcont.WavTrack = speechWords1.WavFileName;
                        this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                        this.USBcont.WavTrackOutput = (byte)0;
                        this.USBcont.WavOpenFile();
                        this.USBcont.SelectChannel((byte)1);
                        this.USBcont.WavTrack = speechWords1.WavFileName;
                        this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_BinauralTest;
                        this.USBcont.WavTrackOutput = (byte)1;
                        this.USBcont.WavOpenFile();
                        this.USBcont.SelectChannel((byte)0);
                    }
                    else
                    {
                        this.USBcont.SelectChannel((byte)0);
                        this.USBcont.WavTrack = speechWords1.WavFileName;
                        this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                        this.USBcont.WavTrackOutput = this.SA0.EarIndex;
                        this.USBcont.WavOpenFile();
                    }
                    // Chains straight into state 2 so the first word plays without waiting for
                    // another event.
                    this._State = 2;
                    this.SpeechStateTest(sender, e);
                    break;
                case 2:
                    WordsControlStruct speechWords2 = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];
                    // The answer buttons stay disabled while the word plays, so no result can be
                    // entered until state 3 enables them.
                    this.buttonWrong.Enabled = false;
                    this.buttonHeardOk.Enabled = false;
                    this.button_repeat.Enabled = false;
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, SpeechWordStatus.InTest);
                    this.wordListControl2.UpdateWordList();
                    // Lets the disabled buttons and the updated word list repaint before playback
                    // starts.
                    Application.DoEvents();
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        this.PlayWavfileToPatientAndOperator(speechWords2, SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest);
                    }
                    else if (this._SA0.EarIndex == (byte)2)
                    {
                        SpeechMaterialManager speechMaterialManager = SpeechMaterialManager.GetInstance;
                        if (speechMaterialManager.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest == speechMaterialManager.CurrentSpeechMaterialGroup.TrackSide_for_BinauralTest)
                        {
                            this.USBcont.SelectChannel((byte)0);
                            this.USBcont.WavTrack = speechWords2.WavFileName;
                            this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                            this.USBcont.WavTrackOutput = (byte)2;
                            this.USBcont.WavOpenFile();
                            this.USBcont.WaveStartTime = speechWords2.TimeOffset + speechWords2.StartPos;
                            this.USBcont.WavePlayTime = speechWords2.TimeLenght;
                            this.USBcont.WavSetTime();
                            this.USBcont.PlayWav();
                        }
                        else
                        {
                            if (speechWords2.WavFileName != this.USBcont.WavTrack)
                            {
                                this.USBcont.SelectChannel((byte)0);
                                this.USBcont.WavTrack = speechWords2.WavFileName;
                                this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                                this.USBcont.WavTrackOutput = (byte)0;
                                this.USBcont.WavOpenFile();
                                this.USBcont.WaveStartTime = speechWords2.TimeOffset + speechWords2.StartPos;
                                this.USBcont.WavePlayTime = speechWords2.TimeLenght;
                                this.USBcont.WavSetTime();
                                this.USBcont.SelectChannel((byte)1);
                                this.USBcont.WavTrack = speechWords2.WavFileName;
                                this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_BinauralTest;
                                this.USBcont.WavTrackOutput = (byte)1;
                                this.USBcont.WavOpenFile();
                                this.USBcont.SelectChannel((byte)0);
                            }
                            this.USBcont.SelectChannel((byte)0);
                            this.USBcont.WaveStartTime = speechWords2.TimeOffset + speechWords2.StartPos;
                            this.USBcont.WavePlayTime = speechWords2.TimeLenght;
                            this.USBcont.WavSetTime();
                            this.USBcont.SelectChannel((byte)1);
                            this.USBcont.WaveStartTime = speechWords2.TimeOffset + speechWords2.StartPos;
                            this.USBcont.WavePlayTime = speechWords2.TimeLenght;
                            this.USBcont.WavSetTime();
                            this.USBcont.SelectChannel((byte)0);
                            this.USBcont.PlayWav(true, true);
                        }
                    }
                    else
                    {
                        // Single-ear path: channel 0 is reopened only when the file changes, while
                        // start and length are reset for every word.
                        if (speechWords2.WavFileName != this.USBcont.WavTrack)
                        {
                            this.USBcont.SelectChannel((byte)0);
                            this.USBcont.WavTrack = speechWords2.WavFileName;
                            this.USBcont.WavTrackInput = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                            this.USBcont.WavTrackOutput = this.SA0.EarIndex;
                            this.USBcont.WavOpenFile();
                        }
                        this.USBcont.WaveStartTime = speechWords2.TimeOffset + speechWords2.StartPos;
                        this.USBcont.WavePlayTime = speechWords2.TimeLenght;
                        this.USBcont.WavSetTime();
                        this.USBcont.PlayWav();
                    }
                    break;
                // Only acts while the test runs. A Calibration_Track run stops here after the word
                // just played instead of waiting for an answer.
                case 3:
                    if (this.SpeechTestRunning)
                    {
                        if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Name == "Calibration_Track")
                        {
                            this.SpeechTestRunning = false;
                            break;
                        }
                        this.buttonWrong.Enabled = true;
                        this.buttonHeardOk.Enabled = true;
                        this.button_repeat.Enabled = true;
                        // Focus goes to buttonHeardOk, so the keyboard can confirm the word as
                        // heard.
                        this.buttonHeardOk.Focus();
                        break;
                    }
                    break;
                case 4:
                    this.buttonWrong.Enabled = false;
                    this.buttonHeardOk.Enabled = false;
                    this.button_repeat.Enabled = false;
                    // Whatever TempStatus holds when this state runs becomes the word's recorded
                    // status.
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, this.TempStatus);
                    this.wordListControl2.UpdateWordList();
                    // Uses the WordDelay setting, not the WordTimeInterval that MCL_UCL_StateTest
                    // uses, and shows the wait cursor during the gap.
                    this.WordDelay.Interval = UserSettingsManager.GetInstance.SpeechSettings.WordDelay;
                    MainForm.GetInstance.Cursor = Cursors.WaitCursor;
                    this.WordDelay.Enabled = true;
                    break;
                case 5:
                    // Same advance rule as the other handlers: step on while the index is below
                    // Count - 1, otherwise go to state 6.
                    if (SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex < SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count - 1)
                    {
                        ++SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex;
                        this._State = 2;
                        this.SpeechStateTest(sender, e);
                        break;
                    }
                    this._State = 6;
                    this.SpeechStateTest(sender, e);
                    break;
                case 6:
                    // Calibration material ends the run without the dialog.
                    if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Name == "Calibration_Track")
                    {
                        this.SpeechTestRunning = false;
                        break;
                    }
                    FlexibleMessageBox flexibleMessageBox = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO)
                    {
                        BtnOneText = LanguageManager.GetInstance.GetItem(83),
                        BtnTwoText = LanguageManager.GetInstance.GetItem(84),
                        HeaderText = LanguageManager.GetInstance.GetItem(820),
                        MessageText = LanguageManager.GetInstance.GetItem(825)
                    };
                    flexibleMessageBox.BtnOneClicked += new FlexibleMessageBox.BtnOneClickedHandler(this.buttonStore_Click);
                    flexibleMessageBox.BtnTwoClicked += new FlexibleMessageBox.BtnTwoClickedHandler(this.buttonStartStopTest_Click);
                    flexibleMessageBox.StartPosition = FormStartPosition.CenterParent;
                    // Unlike the other two end dialogs, this one gives the first button focus
                    // before it opens.
                    flexibleMessageBox.Set_btnone_focus();
                    int num = (int)flexibleMessageBox.ShowDialog();
                    break;
            }
        }
    }
}
