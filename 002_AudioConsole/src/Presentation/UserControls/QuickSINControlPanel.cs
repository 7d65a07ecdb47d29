/*
 * Runs the QuickSIN procedure inside the operator panel, where a start view and a test view share
 * this control and the handlers here show only one of them at a time. InitOneTime loads the list
 * material and wires the child controls' user events, and InitEachSessionStart and StartUSBCon
 * then prepare each session. A user start hands control to QuickSIN_StateTest, a state machine
 * keyed by an integer, which plays one sentence, waits for the playback-end event, then moves
 * through six sentences and on to the next list. ATM4 devices play through an NAudio WaveOut on
 * the patient sound card, and other devices play the WAV themselves.
 */
using System;
using System.Timers;
using System.Windows.Forms;

using NAudio.Wave;

using Quadetor.Presentation;
using Quadetor.Common;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
    public partial class QuickSINControlPanel : System.Windows.Forms.UserControl, IMultiLanguage
    {
        #region attributes
        /// <summary>
        /// Session shared with both child controls. InitEachSessionStart passes it to them by ref,
        /// and its Cursor_dB_Speech, EarIndex and change event drive the level and routing used for
        /// playback.
        /// </summary>
        private AudioSession _SA0 = new AudioSession();    //local audio session for quick sin
        private QuickSINMaterial _QSMaterial;
        /// <summary>
        /// Reader and WaveOut of the sentence playing on the ATM4 path. They stay alive after
        /// playback ends and are disposed only when the next QS_PLAY replaces them.
        /// </summary>
        private AudioFileReader ATM4waveReader = null;
        private WaveOut ATM4outputSound = null;
        /// <summary>
        /// Guards the per-session setup in InitEachSessionStart. Once it is true, repeated calls do
        /// nothing until the flag is cleared again through InitializedForThisSession.
        /// </summary>
        private bool _initializedForThisSession = false;
        /// <summary>
        /// True between StartUSBCon and StopUSBCon. Repeated calls therefore neither add duplicate
        /// event subscriptions nor remove ones that were never added.
        /// </summary>
        private bool _USBConActive = false;
        private AudioFileReader OprHeadsetReader = null;
        private WaveOut OprHeadsetoutputSound = null;
        /// <summary>
        /// Assigning false here makes the next InitEachSessionStart call repeat its full setup.
        /// Within this class only that method sets it back to true.
        /// </summary>
        public bool InitializedForThisSession
        {
            get
            {
                return _initializedForThisSession;
            }
            set
            {
                _initializedForThisSession = value;
            }
        }
        #endregion

        /// <summary>
        /// Only builds the designer children. Material, device reference and event wiring come from
        /// InitOneTime, so the panel cannot run a test before that call.
        /// </summary>
        public QuickSINControlPanel()
        {
            InitializeComponent();
        }

        #region properties
        /// <summary>
        /// StartUSBCon hooks the change event on whatever object the field holds at that moment,
        /// and StopUSBCon unhooks from the object held then. Replacing the session between the two
        /// calls leaves the first subscription in place.
        /// </summary>
        public AudioSession SA0
        {
            get
            {
                return _SA0;
            }
            set
            {
                _SA0 = value;
            }
        }

        private USBForm _USBcont;
        /// <summary>
        /// Device used by the non-ATM4 playback path. InitOneTime sets it to USBManager's connected
        /// device, and InitEachSessionStart passes it by ref to both child controls.
        /// </summary>
        public USBForm USBcont
        {
            get
            {
                return _USBcont;
            }
            set
            {
                _USBcont = value;
            }
        }

        private QuickSINStartControl _quickSINStartControl;
        /// <summary>
        /// The designer assigns the backing field directly. A control swapped in through this
        /// setter gets none of the event subscriptions made in InitOneTime, because those stay on
        /// the old instance.
        /// </summary>
        public QuickSINStartControl QuickSINStartControl
        {
            get
            {
                return _quickSINStartControl;
            }
            set
            {
                _quickSINStartControl = value;
            }
        }

        private QuickSINTestControl _quickSINTestControl;
        public QuickSINTestControl QuickSINTestControl
        {
            get
            {
                return _quickSINTestControl;
            }
            set 
            {
                _quickSINTestControl = value;
            }
        }
        #endregion

        #region event handling
        private void USBcont_OnOpenWavFile_done(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// End-of-playback handler shared by both device paths. The USB device raises
        /// OnPlayWav_End, and the ATM4 WaveOut reaches this method through
        /// ATM4outputSound_PlaybackStopped. After QS_PLAY the state is QS_TEST, so this call moves
        /// on to the next sentence or list.
        /// </summary>
        private void USBcont_OnPlayWav_End(object sender, EventArgs e)
        {
            // Ignores end events while the test is not running. A playback that finishes after a
            // cancel or stop therefore does not restart the sequence.
            if (_quickSINTestControl.QuickSINTestRunning)
            {
                QuickSIN_StateTest(sender, e);            //go to next sentence
            }
        }

        /// <summary>
        /// Set from Parent in both InitOneTime and InitEachSessionStart. It is null when the
        /// panel's parent is not an OperationControlContainer.
        /// </summary>
        internal OperationControlContainer Ocont = null;

        /// <summary>
        /// Switches to the test view and starts the state machine. QuickSINTestRunning is set
        /// before the first call, so the end-of-playback handler keeps advancing the test from then
        /// on.
        /// </summary>
        private void _quickSINStartControl_OnStartedByUser(object sender, EventArgs e)
        {
            _quickSINStartControl.Visible = false;
            _quickSINTestControl.Visible = true;
            MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel(5);
            if (_quickSINTestControl.CommunicationControl1.Visible) _quickSINTestControl.CommunicationControl1.InitButtons();

            _quickSINTestControl.UpdateTest();
            _quickSINTestControl.QuickSINTestRunning = true;

            //go straight to test
            _State = 0;
            // The raw value written above is matched against the TEST_STATE casts in the switch,
            // so its effect depends on how that enum is numbered.
            QuickSIN_StateTest(sender, e);
        }
        #endregion

        #region event handling stub for quickSINTestControl control
        /// <summary>
        /// Reacts to the start/stop event of the test view. The state it picks depends on
        /// QuickSINTestRunning at the moment of the click, and the flag itself is not changed here.
        /// </summary>
        private void _quickSINTestControl_OnStartStopByUser(object sender, EventArgs e)
        {
            //Pauseen des Tests
            if (_quickSINTestControl.QuickSINTestRunning)
            {
                // Like the other raw state numbers in these handlers, 1 and 3 take effect only
                // through the numbering of TEST_STATE in the switch. A value that matches no case
                // makes QuickSIN_StateTest do nothing, because the switch has no default.
                _State = 1;
            }
            else
            {
                _State = 3;
            }
            QuickSIN_StateTest(sender, e);
        }

        /// <summary>
        /// Returns to the start view and drives the state machine once more before
        /// QuickSINTestRunning is cleared. The flag is cleared last, and from then on
        /// USBcont_OnPlayWav_End ignores late playback-end events.
        /// </summary>
        private void _quickSINTestControl_OnCancelledByUser(object sender, EventArgs e)
        {
            _quickSINTestControl.Visible = false;
            _quickSINStartControl.Visible = true;
            MainForm.GetInstance.RightControl.OperationControlContainer.ChangeControlPanel(5);
            if (_quickSINStartControl.CommunicationControl1.Visible) _quickSINStartControl.CommunicationControl1.InitButtons();

            _State = 3;
            QuickSIN_StateTest(sender, e);
            _quickSINTestControl.QuickSINTestRunning = false;

            // Rebuilds the signal output dropdown of the start view now that it is visible again.
            // InitEachClickOnQuickSINFane does the same whenever the start view is showing.
            _quickSINStartControl.InitSignalOutputDropdown();
        }
        #endregion

        #region event handling material manager
        /// <summary>
        /// Keeps the presentation level of the start view in step with the shared audio session. It
        /// is hooked in StartUSBCon and unhooked in StopUSBCon.
        /// </summary>
        private void _SA0_OnSpeechSessionChanged(object sender, EventArgs e)
        {
            _quickSINStartControl.SetPresentationLevel();
        }
        #endregion

        #region ATM4 event handling 
        /// <summary>
        /// WaveOut raises PlaybackStopped both when the sentence window runs out and when playback
        /// is stopped. QS_PAUSE and QS_PLAY therefore unhook this handler before stopping or
        /// disposing, so the test does not advance falsely.
        /// </summary>
        private void ATM4outputSound_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            USBcont_OnPlayWav_End(this, EventArgs.Empty);
        }
        #endregion

        #region quick sin procedures
        /// <summary>
        /// Current step of the state machine. It is kept between calls because playback ends
        /// asynchronously. It starts at QS_BEGIN, and the user-event handlers also overwrite it
        /// with raw numbers.
        /// </summary>
        private int _State = (int)TEST_STATE.QS_BEGIN;

        /// <summary>
        /// Statusautomat des Quick Sin Tests
        /// </summary>
        private void QuickSIN_StateTest(object sender, EventArgs e)
        {
            // Some states pick the next state and call this method again at once: QS_BEGIN,
            // QS_TEST and QS_AUTOSTEP. Others return and leave further progress to a later event:
            // QS_PLAY, QS_PAUSE and QS_STOP. The recursion is at most three calls deep, as in
            // QS_TEST to QS_AUTOSTEP to QS_PLAY.
            switch (_State)
            {
                // Clears all six sentence markers 0 to 5, marks sentence 0 and moves straight on
                // to playing it.
                case (int)TEST_STATE.QS_BEGIN:
                    {
                        _quickSINTestControl.SetTestSentence(0, false);
                        _quickSINTestControl.SetTestSentence(1, false);
                        _quickSINTestControl.SetTestSentence(2, false);
                        _quickSINTestControl.SetTestSentence(3, false);
                        _quickSINTestControl.SetTestSentence(4, false);
                        _quickSINTestControl.SetTestSentence(5, false);
                        _quickSINTestControl.ActiveSentenceNumber = 0;      //positions radio button to sentences label in winforms
                        _quickSINTestControl.SetTestSentence(_quickSINTestControl.ActiveSentenceNumber, true);
                        _State = (int)TEST_STATE.QS_PLAY;
                        QuickSIN_StateTest(sender, e);
                        break;
                    }

                // ActiveSentenceNumber runs from 0 to 5, while the material sentences sit in
                // QSMSentence slots 1 to 6. That is why every lookup below adds 1:
                // ActiveSentenceNumber 3, for example, reads QSMSentence[4].
                case (int)TEST_STATE.QS_PLAY:
                    {
                        _quickSINTestControl.SetTestSentence(_quickSINTestControl.ActiveSentenceNumber, true);

                        // The branch is decided on each play from the connected device as it is at
                        // that moment. ATM4 devices get their routing and level from channel
                        // registers and play audio through the patient sound card. Other devices
                        // play the WAV themselves.
                        if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                        {
                            USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = 11;
                            USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Output_selector.Value = 4;
                            // The level comes from ATM4_Calculated_Speech_dB_10del_val and is
                            // written together with the routing and both channels' Intr values.
                            // Execute runs only after all of these are set, and before the audio
                            // starts.
                            USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                            USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                            USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = false;
                            USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();

                            // The WaveOut and reader of the previous sentence are released here
                            // rather than at playback end. PlaybackStopped is unhooked first, so a
                            // stop raised while disposing cannot re-enter the state machine as if
                            // the new sentence had already finished.
                            if (ATM4outputSound != null)
                            {
                                ATM4outputSound.PlaybackStopped -= new EventHandler<StoppedEventArgs>(ATM4outputSound_PlaybackStopped);
                                ATM4outputSound.Dispose();
                            }
                            if (ATM4waveReader != null) ATM4waveReader.Dispose();
                            // Every sentence of a list reads the same file, found by joining the
                            // material folder with the list's FileName. A new reader is opened for
                            // each sentence.
                            ATM4waveReader = new AudioFileReader(SpeechMaterialManager.GetInstance.GetSpeechMaterial((int)MatType.quickSIN).SpeechMaterialPath + "\\" + _quickSINTestControl.CurrentQSList.QSMaterialList.FileName);
                            var offsetSampleProvider = new NAudio.Wave.SampleProviders.OffsetSampleProvider(ATM4waveReader);
                            // SkipOver and Take are built with TimeSpan.FromMilliseconds, so
                            // StartPos and Length count as milliseconds. A sentence at 12000 with
                            // length 2500 plays from 12.0 s to 14.5 s of the file and then ends,
                            // which raises PlaybackStopped.
                            offsetSampleProvider.SkipOver = TimeSpan.FromMilliseconds(_quickSINTestControl.CurrentQSList.QSMaterialList.QSMSentence[_quickSINTestControl.ActiveSentenceNumber + 1].StartPos); //Start
                            offsetSampleProvider.Take = TimeSpan.FromMilliseconds(_quickSINTestControl.CurrentQSList.QSMaterialList.QSMSentence[_quickSINTestControl.ActiveSentenceNumber + 1].Length);
                            ATM4outputSound = new WaveOut();
                            ATM4outputSound.PlaybackStopped += new EventHandler<StoppedEventArgs>(ATM4outputSound_PlaybackStopped);
                            // Output goes to the patient sound card chosen in the operation
                            // control container, not to the default Windows device.
                            ATM4outputSound.DeviceNumber = MainForm.GetInstance.RightControl.OperationControlContainer.PatientSoundCardNew.DeviceNumberOut;
                            ATM4outputSound.Init(offsetSampleProvider);
                            // Play returns at once. The QS_TEST state set below is what the
                            // PlaybackStopped callback finds when the sentence has ended.
                            ATM4outputSound.Play();
                        }
                        else
                        {
                            // Input 0 and the session's EarIndex as output are set before
                            // WavOpenFile. Start and play time are set after it and before
                            // PlayWav.
                            _USBcont.WavTrack = _quickSINTestControl.CurrentQSList.QSMaterialList.FileName;
                            _USBcont.WavTrackInput = (Byte)0;
                            _USBcont.WavTrackOutput = _SA0.EarIndex;
                            _USBcont.WavOpenFile();

                            _USBcont.WaveStartTime = _quickSINTestControl.CurrentQSList.QSMaterialList.QSMSentence[_quickSINTestControl.ActiveSentenceNumber + 1].StartPos;
                            // For sentences 0 to 4 the play time is the sentence length plus the
                            // gap up to the next sentence, which reduces to the next StartPos
                            // minus this StartPos. For example, start 1000, length 2500 and next
                            // start 4200 give 2500 + (4200 - 3500) = 3200. The last sentence has
                            // no successor to measure against, so it gets twice its length. The
                            // ATM4 path above plays the length alone, with no gap.
                            if (_quickSINTestControl.ActiveSentenceNumber < 5) _USBcont.WavePlayTime = (_quickSINTestControl.CurrentQSList.QSMaterialList.QSMSentence[_quickSINTestControl.ActiveSentenceNumber + 1].Length + (_quickSINTestControl.CurrentQSList.QSMaterialList.QSMSentence[_quickSINTestControl.ActiveSentenceNumber + 2].StartPos - (_quickSINTestControl.CurrentQSList.QSMaterialList.QSMSentence[_quickSINTestControl.ActiveSentenceNumber + 1].StartPos + _quickSINTestControl.CurrentQSList.QSMaterialList.QSMSentence[_quickSINTestControl.ActiveSentenceNumber + 1].Length)));
                            else _USBcont.WavePlayTime = 2 * _quickSINTestControl.CurrentQSList.QSMaterialList.QSMSentence[_quickSINTestControl.ActiveSentenceNumber + 1].Length;
                            _USBcont.WavSetTime();
                            _USBcont.PlayWav();
                        }

                        // The method returns here. The playback-end event later re-enters it in
                        // QS_TEST.
                        _State = (int)TEST_STATE.QS_TEST;             //lets see what happens next
                        break;
                    }

                // Runs once a sentence has finished. It moves the marker to the next sentence, or
                // after the sixth sentence (index 5) it resets all markers and hands over to
                // QS_AUTOSTEP.
                case (int)TEST_STATE.QS_TEST:
                    {
                        if (_quickSINTestControl.ActiveSentenceNumber == 5)
                        {
                            //Satzzähler zurücksetzen, warten auf nächsten Wechsel der Liste
                            _quickSINTestControl.SetTestSentence(0, false);
                            _quickSINTestControl.SetTestSentence(1, false);
                            _quickSINTestControl.SetTestSentence(2, false);
                            _quickSINTestControl.SetTestSentence(3, false);
                            _quickSINTestControl.SetTestSentence(4, false);
                            _quickSINTestControl.SetTestSentence(5, false);
                            _quickSINTestControl.ActiveSentenceNumber = 0;      //positions radio button to sentences label in winforms

                            _State = (int)TEST_STATE.QS_AUTOSTEP;
                        }

                        else
                        {
                            _quickSINTestControl.SetTestSentence(_quickSINTestControl.ActiveSentenceNumber, false);
                            _quickSINTestControl.ActiveSentenceNumber = _quickSINTestControl.ActiveSentenceNumber + 1;
                            _quickSINTestControl.SetTestSentence(_quickSINTestControl.ActiveSentenceNumber, true);
                            _State = (int)TEST_STATE.QS_PLAY;
                        }

                        // Both branches call this method again at once, so the next sentence or
                        // list starts without waiting for user input.
                        QuickSIN_StateTest(sender, e);

                        break;
                    }

                // Leaves _State at QS_PAUSE and does not dispose the WaveOut, which the next
                // QS_PLAY disposes. StopWav is called on ATM4 devices as well.
                case (int)TEST_STATE.QS_PAUSE:
                    {
                        // Stops the ATM4 WaveOut without advancing the test, then the USB device
                        // path.
                        if (ATM4outputSound != null)
                        {
                            // Unhooked before Stop, so the stop cannot reach USBcont_OnPlayWav_End
                            // and advance the test.
                            ATM4outputSound.PlaybackStopped -= new EventHandler<StoppedEventArgs>(ATM4outputSound_PlaybackStopped);
                            ATM4outputSound.Stop();
                        }
                        _USBcont.StopWav();
                        break;
                    }

                // Asks the test control for the next list. If it returns true, playback starts at
                // sentence 0 of that list, which QS_TEST has already set as active and which
                // QS_PLAY marks. Otherwise the run stops.
                case (int)TEST_STATE.QS_AUTOSTEP:
                    {
                        if (_quickSINTestControl.NextList())
                        {
                            _State = (int)TEST_STATE.QS_PLAY;
                        }
                        else
                        {
                            _State = (int)TEST_STATE.QS_STOP;
                        }
                        QuickSIN_StateTest(sender, e);
                        break;
                    }

                // Final state. It clears the markers, marks the test as not running so later end
                // events are ignored, and lets the test control reset itself. It does not stop
                // playback, which is why End_Session runs QS_PAUSE first.
                case (int)TEST_STATE.QS_STOP:
                    {
                        //Satzzähler zurücksetzen, warten auf nächsten Wechsel der Liste
                        _quickSINTestControl.SetTestSentence(0, false);
                        _quickSINTestControl.SetTestSentence(1, false);
                        _quickSINTestControl.SetTestSentence(2, false);
                        _quickSINTestControl.SetTestSentence(3, false);
                        _quickSINTestControl.SetTestSentence(4, false);
                        _quickSINTestControl.SetTestSentence(5, false);
                        _quickSINTestControl.ActiveSentenceNumber = 0;      //positions radio button to sentences label in winforms

                        _quickSINTestControl.QuickSINTestRunning = false;
                        _quickSINTestControl.ResetTest();

                        break;
                    }
            }
        }
        #endregion

        #region internal public procedures
        /// <summary>
        /// Hooks the device and session events once per start/stop cycle. ATM4 devices need no
        /// device subscription here, because QS_PLAY hooks each new WaveOut as it creates it.
        /// </summary>
        public void StartUSBCon()
        {
            //eventually start communication over USB
            if (!_USBConActive)
            {
                _USBConActive = true;
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                }
                else
                {
                    _USBcont.OnOpenWavFile_done += new System.EventHandler(USBcont_OnOpenWavFile_done);
                    _USBcont.OnPlayWav_End += new System.EventHandler(USBcont_OnPlayWav_End);
                }
                // The session change hook is added for both kinds of device.
                _SA0.OnAudioSessionChanged += new EventHandler<AudioSessionChangedEventArgs>(_SA0_OnSpeechSessionChanged);
            }
        }

        /// <summary>
        /// Must run while the same kind of device is connected as at StartUSBCon, because
        /// Device_is_ATM4 is read again to choose which handlers to remove. Removing with a newly
        /// built delegate works because delegates compare equal by target and method.
        /// </summary>
        public void StopUSBCon()
        {
            //eventually stop communication over USB
            if (_USBConActive)
            {
                _USBConActive = false;
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4) 
                {
                }
                else
                {
                    _USBcont.OnOpenWavFile_done -= new System.EventHandler(USBcont_OnOpenWavFile_done);
                    _USBcont.OnPlayWav_End -= new System.EventHandler(USBcont_OnPlayWav_End);
                }
                _SA0.OnAudioSessionChanged -= new EventHandler<AudioSessionChangedEventArgs>(_SA0_OnSpeechSessionChanged);
            }
        }
        #endregion
        
        #region interface methods
        /// <summary>
        /// Part of IMultiLanguage and does no work at this level. InitOneTime calls the SetLanguage
        /// of each child control separately.
        /// </summary>
        public void SetLanguage()
        {
        }

        /// <summary>
        /// Per-session setup, skipped once _initializedForThisSession is true. InitOneTime must
        /// have run first, because its _USBcont is passed on to the children here. The panel must
        /// also sit directly inside an OperationControlContainer.
        /// </summary>
        public void InitEachSessionStart()
        {
            //if no session running before QuickSIN was selected, initialize for this session
            if (!_initializedForThisSession)
            {
                //get reference to current OperationControlContainer
                Ocont = this.Parent as OperationControlContainer;
                // Ocont is null when the parent is of another type, and this line then throws
                // NullReferenceException. The container's height follows this panel's height after
                // DPI correction.
                Ocont.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(this.Height);

                //initialize binaural by default for quickSIN
                SA0.SignalOutputSpeech = SignalOutput.AirConductorBinaural;

                // A new session always opens on the start view, with the test view hidden.
                _quickSINStartControl.Visible = true;
                _quickSINTestControl.Visible = false;

                // Passed by ref, so each child receives this panel's field itself rather than a
                // copy of its current value.
                _quickSINStartControl.SetAudioSession(ref _SA0);
                _quickSINStartControl.SetUSBCont(ref _USBcont);
                _quickSINStartControl.SetDefaultPresentationLevel();
                _quickSINStartControl.SetStandardSignalOutput();

                //inititalize communication modul if present
                _quickSINStartControl.CommunicationControl1.Visible = false;
                // The communication control is shown only when the instrument has the module
                // feature and the operator headset is found and ready. The same check is repeated
                // for the test view below, and otherwise each view keeps the control hidden.
                if (InstrumentManager.GetInstance.Feature.CommunicationModul && Ocont.OperatorHeadsetNew.FoundAndReady)
                {
                    _quickSINStartControl.CommunicationControl1.StreamingEngineOprToPatientNew = Ocont.StreamingEngineOprToPatientNew;
                    _quickSINStartControl.CommunicationControl1.StreamingEnginePatientToOprNew = Ocont.StreamingEnginePatientToOprNew;
                    //initialize cccess to module functions
                    _quickSINStartControl.CommunicationControl1.InitOneTime();
                    _quickSINStartControl.CommunicationControl1.Visible = true;
                }

                // Cleared so that stray playback-end events from an earlier session cannot advance
                // the test.
                _quickSINTestControl.QuickSINTestRunning = false;

                _quickSINTestControl.SetAudioSession(ref _SA0);
                _quickSINTestControl.SetUSBCont(ref _USBcont);

                //inititalize communication modul if present
                _quickSINTestControl.CommunicationControl1.Visible = false;
                if (InstrumentManager.GetInstance.Feature.CommunicationModul && Ocont.OperatorHeadsetNew.FoundAndReady)
                {
                    //initialize cccess to module functions
                    _quickSINTestControl.CommunicationControl1.StreamingEngineOprToPatientNew = Ocont.StreamingEngineOprToPatientNew;
                    _quickSINTestControl.CommunicationControl1.StreamingEnginePatientToOprNew = Ocont.StreamingEnginePatientToOprNew;
                    _quickSINTestControl.CommunicationControl1.InitOneTime();
                    _quickSINTestControl.CommunicationControl1.Visible = true;
                }

                // The width comes from the instrument settings, and both children are centred in
                // it using integer division. For a client width of 998, the 486-wide start view
                // lands at 256 and the 903-wide test view at 47.
                this.Width = InstrumentManager.GetInstance.OperationControlPanelWidthQuickSIN;
                _quickSINStartControl.Left = (ClientSize.Width - _quickSINStartControl.Width) / 2;
                _quickSINTestControl.Left = (ClientSize.Width - _quickSINTestControl.Width) / 2;

                // Set before the event is raised, so any handler that calls this method again
                // returns at once instead of repeating the setup.
                _initializedForThisSession = true;
                //now execute any event required for this control, by us in this case!
                _SA0.RaiseOnQuickSINTestChangedEvent();

                //adjust height for proper positioning of control
                MainForm.GetInstance.RightControl.UpdateSize();
            }
        }

        /// <summary>
        /// One-time wiring. It takes the parent container and the connected device, builds and
        /// fills the list material shared by both child controls, and subscribes to the user events
        /// of the children. Each call adds another set of subscriptions, so after a second call
        /// every start, start/stop and cancel runs its handler twice.
        /// </summary>
        public void InitOneTime()
        {
            //get reference to current OperationControlContainer
            Ocont = this.Parent as OperationControlContainer;

            // Captured once. If USBManager later reports a different device object, the non-ATM4
            // path keeps playing through this earlier reference, while QS_PLAY reads
            // Device_is_ATM4 from the current one.
            _USBcont = USBManager.GetInstance.ConnectedDevice;

            // A fresh material object is filled and then given to both children, so the two views
            // share the same list entries.
            _QSMaterial = new QuickSINMaterial();
            InitQSMaterial();
            _quickSINStartControl.QSMaterial = _QSMaterial;
            _quickSINStartControl.FillSignalOutputDropDown();
            _quickSINTestControl.QSMaterial = _QSMaterial;

            _quickSINStartControl.OnStartedByUser += new System.EventHandler(_quickSINStartControl_OnStartedByUser);
            _quickSINTestControl.OnStartStopByUser += new System.EventHandler(_quickSINTestControl_OnStartStopByUser);
            _quickSINTestControl.OnCancelledByUser += new System.EventHandler(_quickSINTestControl_OnCancelledByUser);

            SetLanguage();
            _quickSINStartControl.SetLanguage();
            _quickSINTestControl.SetLanguage();
        }

        /// <summary>
        /// Refreshes state each time the QuickSIN pane is clicked. The signal output dropdown is
        /// rebuilt only while the start view shows, and the communication buttons are reset for
        /// whichever view has its communication control visible.
        /// </summary>
        public void InitEachClickOnQuickSINFane()
        {
            if (_quickSINStartControl.Visible)  _quickSINStartControl.InitSignalOutputDropdown();

            if (_quickSINStartControl.CommunicationControl1.Visible) _quickSINStartControl.CommunicationControl1.InitButtons();
            if (_quickSINTestControl.CommunicationControl1.Visible) _quickSINTestControl.CommunicationControl1.InitButtons();
        }

        /// <summary>
        /// Leaving the pane during a run first stops the audio with QS_PAUSE and then resets with
        /// QS_STOP, since QS_STOP alone leaves playback going. Afterwards all four communication
        /// checkboxes are unchecked, whether or not a test was running.
        /// </summary>
        public void End_Session()
        {
            if (_quickSINTestControl.QuickSINTestRunning)
            {
                //When switching from Workingarea of the different materials, quickSIN is stopped
                _State = (int)TEST_STATE.QS_PAUSE;
                // The sender and event arguments only fill the parameters. The state machine
                // passes them along without reading them.
                QuickSIN_StateTest(new object(), new System.EventArgs());
                //then reset
                _State = (int)TEST_STATE.QS_STOP;
                QuickSIN_StateTest(new object(), new System.EventArgs());
            }
            if (_quickSINStartControl.CommunicationControl1.CbOperatorToPatientComm.Checked) _quickSINStartControl.CommunicationControl1.CbOperatorToPatientComm.Checked = false;
            if (_quickSINStartControl.CommunicationControl1.CbPatientToOperatorComm.Checked) _quickSINStartControl.CommunicationControl1.CbPatientToOperatorComm.Checked = false;
            if (_quickSINTestControl.CommunicationControl1.CbOperatorToPatientComm.Checked) _quickSINTestControl.CommunicationControl1.CbOperatorToPatientComm.Checked = false;
            if (_quickSINTestControl.CommunicationControl1.CbPatientToOperatorComm.Checked) _quickSINTestControl.CommunicationControl1.CbPatientToOperatorComm.Checked = false;
        }
        #endregion

        #region private procedures
        /// <summary>
        /// Nothing is filled when the material is missing (a speech card without it), disabled or
        /// not loaded, so QSList entries then stay as QuickSINMaterial creates them.
        /// </summary>
        private void InitQSMaterial()
        {
            // GetSpeechMaterial may return null here, and this method checks for it. QS_PLAY and
            // ATM4_Calculated_Speech_dB_10del_val call it again without a check, so running a test
            // needs this material to be present.
            SpeechMaterialObject sm = SpeechMaterialManager.GetInstance.GetSpeechMaterial((int)MatType.quickSIN);

            // Lists 1 to 12 come from Types[0].Groups[0] to [11] and go to QSList[3] to [14], with
            // TrackID and Description reusing the slot index. Lists A, B and C come from
            // Types[1].Groups[0] to [2] and go to QSList[21] to [23].
            if (sm != null && sm.Enabled && sm.Loaded)
            {
                //List 1
                SpeechMaterialGroup smg0;
                // Each group must hold at least six words. Words 0 to 5 fill sentence slots 1 to
                // 6, and slot 0 is left untouched to match the +1 offset used in QS_PLAY.
                smg0 = sm.Types[0].Groups[0];
                _QSMaterial.QSList[3].Listnumber = "1";
                _QSMaterial.QSList[3].TrackID = 3;
                // The list's file name is taken from the first word only. All six sentences are
                // cut from that one file by their StartPos and TimeLenght.
                _QSMaterial.QSList[3].FileName = smg0.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[3].Description = "(Track 3)";
                _QSMaterial.QSList[3].QSMSentence[1].Init((ushort)1, smg0.SpeechWords[0].word, smg0.SpeechWords[0].Selections, smg0.SpeechWords[0].SNR, smg0.SpeechWords[0].StartPos, smg0.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[3].QSMSentence[2].Init((ushort)2, smg0.SpeechWords[1].word, smg0.SpeechWords[1].Selections, smg0.SpeechWords[1].SNR, smg0.SpeechWords[1].StartPos, smg0.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[3].QSMSentence[3].Init((ushort)3, smg0.SpeechWords[2].word, smg0.SpeechWords[2].Selections, smg0.SpeechWords[2].SNR, smg0.SpeechWords[2].StartPos, smg0.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[3].QSMSentence[4].Init((ushort)4, smg0.SpeechWords[3].word, smg0.SpeechWords[3].Selections, smg0.SpeechWords[3].SNR, smg0.SpeechWords[3].StartPos, smg0.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[3].QSMSentence[5].Init((ushort)5, smg0.SpeechWords[4].word, smg0.SpeechWords[4].Selections, smg0.SpeechWords[4].SNR, smg0.SpeechWords[4].StartPos, smg0.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[3].QSMSentence[6].Init((ushort)6, smg0.SpeechWords[5].word, smg0.SpeechWords[5].Selections, smg0.SpeechWords[5].SNR, smg0.SpeechWords[5].StartPos, smg0.SpeechWords[5].TimeLenght);

                //List 2
                SpeechMaterialGroup smg1;
                // Same pattern as list 1, one group and one QSList slot further on; lists 3 to 12
                // below continue it.
                smg1 = sm.Types[0].Groups[1];
                _QSMaterial.QSList[4].Listnumber = "2";
                _QSMaterial.QSList[4].TrackID = 4;
                _QSMaterial.QSList[4].FileName = smg1.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[4].Description = "(Track 4)";
                _QSMaterial.QSList[4].QSMSentence[1].Init((ushort)1, smg1.SpeechWords[0].word, smg1.SpeechWords[0].Selections, smg1.SpeechWords[0].SNR, smg1.SpeechWords[0].StartPos, smg1.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[4].QSMSentence[2].Init((ushort)2, smg1.SpeechWords[1].word, smg1.SpeechWords[1].Selections, smg1.SpeechWords[1].SNR, smg1.SpeechWords[1].StartPos, smg1.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[4].QSMSentence[3].Init((ushort)3, smg1.SpeechWords[2].word, smg1.SpeechWords[2].Selections, smg1.SpeechWords[2].SNR, smg1.SpeechWords[2].StartPos, smg1.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[4].QSMSentence[4].Init((ushort)4, smg1.SpeechWords[3].word, smg1.SpeechWords[3].Selections, smg1.SpeechWords[3].SNR, smg1.SpeechWords[3].StartPos, smg1.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[4].QSMSentence[5].Init((ushort)5, smg1.SpeechWords[4].word, smg1.SpeechWords[4].Selections, smg1.SpeechWords[4].SNR, smg1.SpeechWords[4].StartPos, smg1.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[4].QSMSentence[6].Init((ushort)6, smg1.SpeechWords[5].word, smg1.SpeechWords[5].Selections, smg1.SpeechWords[5].SNR, smg1.SpeechWords[5].StartPos, smg1.SpeechWords[5].TimeLenght);

                //List 3
                SpeechMaterialGroup smg2;
                smg2 = sm.Types[0].Groups[2];
                _QSMaterial.QSList[5].Listnumber = "3";
                _QSMaterial.QSList[5].TrackID = 5;
                _QSMaterial.QSList[5].FileName = smg2.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[5].Description = "(Track 5)";
                _QSMaterial.QSList[5].QSMSentence[1].Init((ushort)1, smg2.SpeechWords[0].word, smg2.SpeechWords[0].Selections, smg2.SpeechWords[0].SNR, smg2.SpeechWords[0].StartPos, smg2.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[5].QSMSentence[2].Init((ushort)2, smg2.SpeechWords[1].word, smg2.SpeechWords[1].Selections, smg2.SpeechWords[1].SNR, smg2.SpeechWords[1].StartPos, smg2.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[5].QSMSentence[3].Init((ushort)3, smg2.SpeechWords[2].word, smg2.SpeechWords[2].Selections, smg2.SpeechWords[2].SNR, smg2.SpeechWords[2].StartPos, smg2.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[5].QSMSentence[4].Init((ushort)4, smg2.SpeechWords[3].word, smg2.SpeechWords[3].Selections, smg2.SpeechWords[3].SNR, smg2.SpeechWords[3].StartPos, smg2.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[5].QSMSentence[5].Init((ushort)5, smg2.SpeechWords[4].word, smg2.SpeechWords[4].Selections, smg2.SpeechWords[4].SNR, smg2.SpeechWords[4].StartPos, smg2.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[5].QSMSentence[6].Init((ushort)6, smg2.SpeechWords[5].word, smg2.SpeechWords[5].Selections, smg2.SpeechWords[5].SNR, smg2.SpeechWords[5].StartPos, smg2.SpeechWords[5].TimeLenght);

                //List 4
                SpeechMaterialGroup smg3;
                smg3 = sm.Types[0].Groups[3];
                _QSMaterial.QSList[6].Listnumber = "4";
                _QSMaterial.QSList[6].TrackID = 6;
                _QSMaterial.QSList[6].FileName = smg3.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[6].Description = "(Track 6)";
                _QSMaterial.QSList[6].QSMSentence[1].Init((ushort)1, smg3.SpeechWords[0].word, smg3.SpeechWords[0].Selections, smg3.SpeechWords[0].SNR, smg3.SpeechWords[0].StartPos, smg3.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[6].QSMSentence[2].Init((ushort)2, smg3.SpeechWords[1].word, smg3.SpeechWords[1].Selections, smg3.SpeechWords[1].SNR, smg3.SpeechWords[1].StartPos, smg3.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[6].QSMSentence[3].Init((ushort)3, smg3.SpeechWords[2].word, smg3.SpeechWords[2].Selections, smg3.SpeechWords[2].SNR, smg3.SpeechWords[2].StartPos, smg3.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[6].QSMSentence[4].Init((ushort)4, smg3.SpeechWords[3].word, smg3.SpeechWords[3].Selections, smg3.SpeechWords[3].SNR, smg3.SpeechWords[3].StartPos, smg3.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[6].QSMSentence[5].Init((ushort)5, smg3.SpeechWords[4].word, smg3.SpeechWords[4].Selections, smg3.SpeechWords[4].SNR, smg3.SpeechWords[4].StartPos, smg3.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[6].QSMSentence[6].Init((ushort)6, smg3.SpeechWords[5].word, smg3.SpeechWords[5].Selections, smg3.SpeechWords[5].SNR, smg3.SpeechWords[5].StartPos, smg3.SpeechWords[5].TimeLenght);

                //List 5
                SpeechMaterialGroup smg4;
                smg4 = sm.Types[0].Groups[4];
                _QSMaterial.QSList[7].Listnumber = "5";
                _QSMaterial.QSList[7].TrackID = 7;
                _QSMaterial.QSList[7].FileName = smg4.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[7].Description = "(Track 7)";
                _QSMaterial.QSList[7].QSMSentence[1].Init((ushort)1, smg4.SpeechWords[0].word, smg4.SpeechWords[0].Selections, smg4.SpeechWords[0].SNR, smg4.SpeechWords[0].StartPos, smg4.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[7].QSMSentence[2].Init((ushort)2, smg4.SpeechWords[1].word, smg4.SpeechWords[1].Selections, smg4.SpeechWords[1].SNR, smg4.SpeechWords[1].StartPos, smg4.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[7].QSMSentence[3].Init((ushort)3, smg4.SpeechWords[2].word, smg4.SpeechWords[2].Selections, smg4.SpeechWords[2].SNR, smg4.SpeechWords[2].StartPos, smg4.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[7].QSMSentence[4].Init((ushort)4, smg4.SpeechWords[3].word, smg4.SpeechWords[3].Selections, smg4.SpeechWords[3].SNR, smg4.SpeechWords[3].StartPos, smg4.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[7].QSMSentence[5].Init((ushort)5, smg4.SpeechWords[4].word, smg4.SpeechWords[4].Selections, smg4.SpeechWords[4].SNR, smg4.SpeechWords[4].StartPos, smg4.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[7].QSMSentence[6].Init((ushort)6, smg4.SpeechWords[5].word, smg4.SpeechWords[5].Selections, smg4.SpeechWords[5].SNR, smg4.SpeechWords[5].StartPos, smg4.SpeechWords[5].TimeLenght);

                //List 6
                SpeechMaterialGroup smg5;
                smg5 = sm.Types[0].Groups[5];
                _QSMaterial.QSList[8].Listnumber = "6";
                _QSMaterial.QSList[8].TrackID = 8;
                _QSMaterial.QSList[8].FileName = smg5.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[8].Description = "(Track 8)";
                _QSMaterial.QSList[8].QSMSentence[1].Init((ushort)1, smg5.SpeechWords[0].word, smg5.SpeechWords[0].Selections, smg5.SpeechWords[0].SNR, smg5.SpeechWords[0].StartPos, smg5.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[8].QSMSentence[2].Init((ushort)2, smg5.SpeechWords[1].word, smg5.SpeechWords[1].Selections, smg5.SpeechWords[1].SNR, smg5.SpeechWords[1].StartPos, smg5.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[8].QSMSentence[3].Init((ushort)3, smg5.SpeechWords[2].word, smg5.SpeechWords[2].Selections, smg5.SpeechWords[2].SNR, smg5.SpeechWords[2].StartPos, smg5.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[8].QSMSentence[4].Init((ushort)4, smg5.SpeechWords[3].word, smg5.SpeechWords[3].Selections, smg5.SpeechWords[3].SNR, smg5.SpeechWords[3].StartPos, smg5.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[8].QSMSentence[5].Init((ushort)5, smg5.SpeechWords[4].word, smg5.SpeechWords[4].Selections, smg5.SpeechWords[4].SNR, smg5.SpeechWords[4].StartPos, smg5.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[8].QSMSentence[6].Init((ushort)6, smg5.SpeechWords[5].word, smg5.SpeechWords[5].Selections, smg5.SpeechWords[5].SNR, smg5.SpeechWords[5].StartPos, smg5.SpeechWords[5].TimeLenght);

                //List 7
                SpeechMaterialGroup smg6;
                smg6 = sm.Types[0].Groups[6];
                _QSMaterial.QSList[9].Listnumber = "7";
                _QSMaterial.QSList[9].TrackID = 9;
                _QSMaterial.QSList[9].FileName = smg6.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[9].Description = "(Track 9)";
                _QSMaterial.QSList[9].QSMSentence[1].Init((ushort)1, smg6.SpeechWords[0].word, smg6.SpeechWords[0].Selections, smg6.SpeechWords[0].SNR, smg6.SpeechWords[0].StartPos, smg6.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[9].QSMSentence[2].Init((ushort)2, smg6.SpeechWords[1].word, smg6.SpeechWords[1].Selections, smg6.SpeechWords[1].SNR, smg6.SpeechWords[1].StartPos, smg6.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[9].QSMSentence[3].Init((ushort)3, smg6.SpeechWords[2].word, smg6.SpeechWords[2].Selections, smg6.SpeechWords[2].SNR, smg6.SpeechWords[2].StartPos, smg6.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[9].QSMSentence[4].Init((ushort)4, smg6.SpeechWords[3].word, smg6.SpeechWords[3].Selections, smg6.SpeechWords[3].SNR, smg6.SpeechWords[3].StartPos, smg6.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[9].QSMSentence[5].Init((ushort)5, smg6.SpeechWords[4].word, smg6.SpeechWords[4].Selections, smg6.SpeechWords[4].SNR, smg6.SpeechWords[4].StartPos, smg6.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[9].QSMSentence[6].Init((ushort)6, smg6.SpeechWords[5].word, smg6.SpeechWords[5].Selections, smg6.SpeechWords[5].SNR, smg6.SpeechWords[5].StartPos, smg6.SpeechWords[5].TimeLenght);

                //List 8
                SpeechMaterialGroup smg7;
                smg7 = sm.Types[0].Groups[7];
                _QSMaterial.QSList[10].Listnumber = "8";
                _QSMaterial.QSList[10].TrackID = 10;
                _QSMaterial.QSList[10].FileName = smg7.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[10].Description = "(Track 10)";
                _QSMaterial.QSList[10].QSMSentence[1].Init((ushort)1, smg7.SpeechWords[0].word, smg7.SpeechWords[0].Selections, smg7.SpeechWords[0].SNR, smg7.SpeechWords[0].StartPos, smg7.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[10].QSMSentence[2].Init((ushort)2, smg7.SpeechWords[1].word, smg7.SpeechWords[1].Selections, smg7.SpeechWords[1].SNR, smg7.SpeechWords[1].StartPos, smg7.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[10].QSMSentence[3].Init((ushort)3, smg7.SpeechWords[2].word, smg7.SpeechWords[2].Selections, smg7.SpeechWords[2].SNR, smg7.SpeechWords[2].StartPos, smg7.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[10].QSMSentence[4].Init((ushort)4, smg7.SpeechWords[3].word, smg7.SpeechWords[3].Selections, smg7.SpeechWords[3].SNR, smg7.SpeechWords[3].StartPos, smg7.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[10].QSMSentence[5].Init((ushort)5, smg7.SpeechWords[4].word, smg7.SpeechWords[4].Selections, smg7.SpeechWords[4].SNR, smg7.SpeechWords[4].StartPos, smg7.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[10].QSMSentence[6].Init((ushort)6, smg7.SpeechWords[5].word, smg7.SpeechWords[5].Selections, smg7.SpeechWords[5].SNR, smg7.SpeechWords[5].StartPos, smg7.SpeechWords[5].TimeLenght);

                //List 9
                SpeechMaterialGroup smg8;
                smg8 = sm.Types[0].Groups[8];
                _QSMaterial.QSList[11].Listnumber = "9";
                _QSMaterial.QSList[11].TrackID = 11;
                _QSMaterial.QSList[11].FileName = smg8.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[11].Description = "(Track 11)";
                _QSMaterial.QSList[11].QSMSentence[1].Init((ushort)1, smg8.SpeechWords[0].word, smg8.SpeechWords[0].Selections, smg8.SpeechWords[0].SNR, smg8.SpeechWords[0].StartPos, smg8.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[11].QSMSentence[2].Init((ushort)2, smg8.SpeechWords[1].word, smg8.SpeechWords[1].Selections, smg8.SpeechWords[1].SNR, smg8.SpeechWords[1].StartPos, smg8.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[11].QSMSentence[3].Init((ushort)3, smg8.SpeechWords[2].word, smg8.SpeechWords[2].Selections, smg8.SpeechWords[2].SNR, smg8.SpeechWords[2].StartPos, smg8.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[11].QSMSentence[4].Init((ushort)4, smg8.SpeechWords[3].word, smg8.SpeechWords[3].Selections, smg8.SpeechWords[3].SNR, smg8.SpeechWords[3].StartPos, smg8.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[11].QSMSentence[5].Init((ushort)5, smg8.SpeechWords[4].word, smg8.SpeechWords[4].Selections, smg8.SpeechWords[4].SNR, smg8.SpeechWords[4].StartPos, smg8.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[11].QSMSentence[6].Init((ushort)6, smg8.SpeechWords[5].word, smg8.SpeechWords[5].Selections, smg8.SpeechWords[5].SNR, smg8.SpeechWords[5].StartPos, smg8.SpeechWords[5].TimeLenght);

                //List 10
                SpeechMaterialGroup smg9;
                smg9 = sm.Types[0].Groups[9];
                _QSMaterial.QSList[12].Listnumber = "10";
                _QSMaterial.QSList[12].TrackID = 12;
                _QSMaterial.QSList[12].FileName = smg9.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[12].Description = "(Track 12)";
                _QSMaterial.QSList[12].QSMSentence[1].Init((ushort)1, smg9.SpeechWords[0].word, smg9.SpeechWords[0].Selections, smg9.SpeechWords[0].SNR, smg9.SpeechWords[0].StartPos, smg9.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[12].QSMSentence[2].Init((ushort)2, smg9.SpeechWords[1].word, smg9.SpeechWords[1].Selections, smg9.SpeechWords[1].SNR, smg9.SpeechWords[1].StartPos, smg9.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[12].QSMSentence[3].Init((ushort)3, smg9.SpeechWords[2].word, smg9.SpeechWords[2].Selections, smg9.SpeechWords[2].SNR, smg9.SpeechWords[2].StartPos, smg9.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[12].QSMSentence[4].Init((ushort)4, smg9.SpeechWords[3].word, smg9.SpeechWords[3].Selections, smg9.SpeechWords[3].SNR, smg9.SpeechWords[3].StartPos, smg9.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[12].QSMSentence[5].Init((ushort)5, smg9.SpeechWords[4].word, smg9.SpeechWords[4].Selections, smg9.SpeechWords[4].SNR, smg9.SpeechWords[4].StartPos, smg9.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[12].QSMSentence[6].Init((ushort)6, smg9.SpeechWords[5].word, smg9.SpeechWords[5].Selections, smg9.SpeechWords[5].SNR, smg9.SpeechWords[5].StartPos, smg9.SpeechWords[5].TimeLenght);

                //List 11
                SpeechMaterialGroup smg10;
                smg10 = sm.Types[0].Groups[10];
                _QSMaterial.QSList[13].Listnumber = "11";
                _QSMaterial.QSList[13].TrackID = 13;
                _QSMaterial.QSList[13].FileName = smg10.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[13].Description = "(Track 13)";
                _QSMaterial.QSList[13].QSMSentence[1].Init((ushort)1, smg10.SpeechWords[0].word, smg10.SpeechWords[0].Selections, smg10.SpeechWords[0].SNR, smg10.SpeechWords[0].StartPos, smg10.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[13].QSMSentence[2].Init((ushort)2, smg10.SpeechWords[1].word, smg10.SpeechWords[1].Selections, smg10.SpeechWords[1].SNR, smg10.SpeechWords[1].StartPos, smg10.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[13].QSMSentence[3].Init((ushort)3, smg10.SpeechWords[2].word, smg10.SpeechWords[2].Selections, smg10.SpeechWords[2].SNR, smg10.SpeechWords[2].StartPos, smg10.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[13].QSMSentence[4].Init((ushort)4, smg10.SpeechWords[3].word, smg10.SpeechWords[3].Selections, smg10.SpeechWords[3].SNR, smg10.SpeechWords[3].StartPos, smg10.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[13].QSMSentence[5].Init((ushort)5, smg10.SpeechWords[4].word, smg10.SpeechWords[4].Selections, smg10.SpeechWords[4].SNR, smg10.SpeechWords[4].StartPos, smg10.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[13].QSMSentence[6].Init((ushort)6, smg10.SpeechWords[5].word, smg10.SpeechWords[5].Selections, smg10.SpeechWords[5].SNR, smg10.SpeechWords[5].StartPos, smg10.SpeechWords[5].TimeLenght);

                //List 12
                SpeechMaterialGroup smg11;
                smg11 = sm.Types[0].Groups[11];
                _QSMaterial.QSList[14].Listnumber = "12";
                _QSMaterial.QSList[14].TrackID = 14;
                _QSMaterial.QSList[14].FileName = smg11.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[14].Description = "(Track 14)";
                _QSMaterial.QSList[14].QSMSentence[1].Init((ushort)1, smg11.SpeechWords[0].word, smg11.SpeechWords[0].Selections, smg11.SpeechWords[0].SNR, smg11.SpeechWords[0].StartPos, smg11.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[14].QSMSentence[2].Init((ushort)2, smg11.SpeechWords[1].word, smg11.SpeechWords[1].Selections, smg11.SpeechWords[1].SNR, smg11.SpeechWords[1].StartPos, smg11.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[14].QSMSentence[3].Init((ushort)3, smg11.SpeechWords[2].word, smg11.SpeechWords[2].Selections, smg11.SpeechWords[2].SNR, smg11.SpeechWords[2].StartPos, smg11.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[14].QSMSentence[4].Init((ushort)4, smg11.SpeechWords[3].word, smg11.SpeechWords[3].Selections, smg11.SpeechWords[3].SNR, smg11.SpeechWords[3].StartPos, smg11.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[14].QSMSentence[5].Init((ushort)5, smg11.SpeechWords[4].word, smg11.SpeechWords[4].Selections, smg11.SpeechWords[4].SNR, smg11.SpeechWords[4].StartPos, smg11.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[14].QSMSentence[6].Init((ushort)6, smg11.SpeechWords[5].word, smg11.SpeechWords[5].Selections, smg11.SpeechWords[5].SNR, smg11.SpeechWords[5].StartPos, smg11.SpeechWords[5].TimeLenght);

                #region TalkerA - List1 (Quick Phrase List 1)
                SpeechMaterialGroup smg21;
                // The lettered lists read the second material type. QSList slots 0 to 2 and 15 to
                // 20 are not touched in this method, so they keep whatever QuickSINMaterial gave
                // them.
                smg21 = sm.Types[1].Groups[0];
                // Listnumber is a string, so it can hold letters as well as the numbers used for
                // lists 1 to 12.
                _QSMaterial.QSList[21].Listnumber = "A";
                _QSMaterial.QSList[21].TrackID = 21;
                _QSMaterial.QSList[21].FileName = smg21.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[21].Description = "(Track 21)";
                _QSMaterial.QSList[21].QSMSentence[1].Init((ushort)1, smg21.SpeechWords[0].word, smg21.SpeechWords[0].Selections, smg21.SpeechWords[0].SNR, smg21.SpeechWords[0].StartPos, smg21.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[21].QSMSentence[2].Init((ushort)2, smg21.SpeechWords[1].word, smg21.SpeechWords[1].Selections, smg21.SpeechWords[1].SNR, smg21.SpeechWords[1].StartPos, smg21.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[21].QSMSentence[3].Init((ushort)3, smg21.SpeechWords[2].word, smg21.SpeechWords[2].Selections, smg21.SpeechWords[2].SNR, smg21.SpeechWords[2].StartPos, smg21.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[21].QSMSentence[4].Init((ushort)4, smg21.SpeechWords[3].word, smg21.SpeechWords[3].Selections, smg21.SpeechWords[3].SNR, smg21.SpeechWords[3].StartPos, smg21.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[21].QSMSentence[5].Init((ushort)5, smg21.SpeechWords[4].word, smg21.SpeechWords[4].Selections, smg21.SpeechWords[4].SNR, smg21.SpeechWords[4].StartPos, smg21.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[21].QSMSentence[6].Init((ushort)6, smg21.SpeechWords[5].word, smg21.SpeechWords[5].Selections, smg21.SpeechWords[5].SNR, smg21.SpeechWords[5].StartPos, smg21.SpeechWords[5].TimeLenght);
                #endregion

                #region TalkerB - List1 (Quick Phrase List 2)
                SpeechMaterialGroup smg22;
                smg22 = sm.Types[1].Groups[1];
                _QSMaterial.QSList[22].Listnumber = "B";
                _QSMaterial.QSList[22].TrackID = 22;
                _QSMaterial.QSList[22].FileName = smg22.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[22].Description = "(Track 22)";
                _QSMaterial.QSList[22].QSMSentence[1].Init((ushort)1, smg22.SpeechWords[0].word, smg22.SpeechWords[0].Selections, smg22.SpeechWords[0].SNR, smg22.SpeechWords[0].StartPos, smg22.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[22].QSMSentence[2].Init((ushort)2, smg22.SpeechWords[1].word, smg22.SpeechWords[1].Selections, smg22.SpeechWords[1].SNR, smg22.SpeechWords[1].StartPos, smg22.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[22].QSMSentence[3].Init((ushort)3, smg22.SpeechWords[2].word, smg22.SpeechWords[2].Selections, smg22.SpeechWords[2].SNR, smg22.SpeechWords[2].StartPos, smg22.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[22].QSMSentence[4].Init((ushort)4, smg22.SpeechWords[3].word, smg22.SpeechWords[3].Selections, smg22.SpeechWords[3].SNR, smg22.SpeechWords[3].StartPos, smg22.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[22].QSMSentence[5].Init((ushort)5, smg22.SpeechWords[4].word, smg22.SpeechWords[4].Selections, smg22.SpeechWords[4].SNR, smg22.SpeechWords[4].StartPos, smg22.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[22].QSMSentence[6].Init((ushort)6, smg22.SpeechWords[5].word, smg22.SpeechWords[5].Selections, smg22.SpeechWords[5].SNR, smg22.SpeechWords[5].StartPos, smg22.SpeechWords[5].TimeLenght);
                #endregion

                #region TalkerC - List1 (Quick Phrase List 3)
                SpeechMaterialGroup smg23;
                smg23 = sm.Types[1].Groups[2];
                _QSMaterial.QSList[23].Listnumber = "C";
                _QSMaterial.QSList[23].TrackID = 23;
                _QSMaterial.QSList[23].FileName = smg23.SpeechWords[0].WavFileName;
                _QSMaterial.QSList[23].Description = "(Track 23)";
                _QSMaterial.QSList[23].QSMSentence[1].Init((ushort)1, smg23.SpeechWords[0].word, smg23.SpeechWords[0].Selections, smg23.SpeechWords[0].SNR, smg23.SpeechWords[0].StartPos, smg23.SpeechWords[0].TimeLenght);
                _QSMaterial.QSList[23].QSMSentence[2].Init((ushort)2, smg23.SpeechWords[1].word, smg23.SpeechWords[1].Selections, smg23.SpeechWords[1].SNR, smg23.SpeechWords[1].StartPos, smg23.SpeechWords[1].TimeLenght);
                _QSMaterial.QSList[23].QSMSentence[3].Init((ushort)3, smg23.SpeechWords[2].word, smg23.SpeechWords[2].Selections, smg23.SpeechWords[2].SNR, smg23.SpeechWords[2].StartPos, smg23.SpeechWords[2].TimeLenght);
                _QSMaterial.QSList[23].QSMSentence[4].Init((ushort)4, smg23.SpeechWords[3].word, smg23.SpeechWords[3].Selections, smg23.SpeechWords[3].SNR, smg23.SpeechWords[3].StartPos, smg23.SpeechWords[3].TimeLenght);
                _QSMaterial.QSList[23].QSMSentence[5].Init((ushort)5, smg23.SpeechWords[4].word, smg23.SpeechWords[4].Selections, smg23.SpeechWords[4].SNR, smg23.SpeechWords[4].StartPos, smg23.SpeechWords[4].TimeLenght);
                _QSMaterial.QSList[23].QSMSentence[6].Init((ushort)6, smg23.SpeechWords[5].word, smg23.SpeechWords[5].Selections, smg23.SpeechWords[5].SNR, smg23.SpeechWords[5].StartPos, smg23.SpeechWords[5].TimeLenght);
                #endregion
            }
        }
        #endregion
        
        #region ATM4 methods
        /// <summary>
        /// Builds the attenuation value that QS_PLAY writes to the first ATM4 channel. It adds the
        /// session's speech level times ten, the material's WAVFileOffSet10 and, depending on a
        /// setup option, the material's Speech_RETSPL.
        /// </summary>
        public short ATM4_Calculated_Speech_dB_10del_val()
        {
            short ret;

            // Example: a cursor of 65 gives 650. With WAVFileOffSet10 at -20 and Speech_RETSPL at
            // 125, the result is 630 when SPLSpeechAudiogram is on and 755 when it is off. If the
            // cursor carries a fraction, the cast to short drops it, so 65.55 gives 655.
            ret = (short)(10 * _SA0.Cursor_dB_Speech);
            ret += (short)SpeechMaterialManager.GetInstance.GetSpeechMaterial((int)MatType.quickSIN).WAVFileOffSet10;

            // The RETSPL term is added only when the SPL speech audiogram setting is off. With it
            // on, the cursor and file offset alone set the value.
            if (!SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
            {
                ret += (short)SpeechMaterialManager.GetInstance.GetSpeechMaterial((int)MatType.quickSIN).Speech_RETSPL;
            }

            return ret;
        }
        #endregion
    }
}
