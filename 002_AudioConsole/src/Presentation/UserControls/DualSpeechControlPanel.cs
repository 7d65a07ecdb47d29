/*
 * Runs a two-channel speech audiometry test as a Windows Forms panel. Each channel plays one track
 * of a stereo speech recording to a chosen ear at an operator-set level. The channel whose track
 * matches the material's mono-test track counts as speech, and the other counts as masking. Level,
 * routing and score changes go into the shared AudioSession (_SA0), which the audiogram views
 * draw. Hardware changes go either to the USB card object (USBcont) or, on an ATM4 device, to its
 * attenuator registers with NAudio playback. A state machine in SpeechStateTest, driven by the
 * start button, the answer buttons and WordTimer, walks the current word group and ends with a
 * save-or-discard prompt. InitOneTime must run before InitEachSessionStart, which sets the
 * session's default levels and unlocks UpdateSpeechTestSelection.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System;
using AudioConsole.Interfaces;
using System.Resources;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NAudio.Wave.SampleProviders;
using NAudio.Wave;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public class DualSpeechControlPanel : UserControl, IMultiLanguage
    {

        #region Private variables
        /// <summary>
        /// Parent container, set by InitOneTime through an 'as' cast, so it is null when the panel
        /// sits in any other parent. InitEachSessionStart reads its operator headset and streaming
        /// engines when the communication module feature is on.
        /// </summary>
        internal OperationControlContainer Ocont = null;
        /// <summary>
        /// USB device object, assigned in InitOneTime from USBManager's connected device. Every
        /// non-ATM4 call to load, seek, play, stop or set volume goes through it, so none of those
        /// paths may run before InitOneTime.
        /// </summary>
        Quadetor.Presentation.USBForm USBcont;

        /// <summary>
        /// Toggled by btnSignalOutput_Click. The output setters read it to pick the free-field or
        /// the air-conductor value of SignalOutputSpeech.
        /// </summary>
        bool _freeFieldOutput = false; // ==false means air conductor.

        // set once the panel has been initialized for the current session
        bool _initializedForThisSession = false;

        #region constant for test index setup
        /// <summary>
        /// These test indexes equal the ImageIndex that FillSignalCurvtypeDropDown gives each
        /// drop-down item, and UpdateSpeechTestSelection stores them in SA0.SpeechTestIndex. Each
        /// aided index is its unaided index plus 4, which UpdateSpeechTestSelection folds back (6
        /// becomes 2) to pick the settings association.
        /// </summary>
        private const int WR1 = 0;
        private const int WR2 = 1;
        private const int MCL = 2;
        private const int UCL = 3;
        private const int WR1_Aided = 4;
        private const int WR2_Aided = 5;
        private const int MCL_Aided = 6;
        private const int UCL_Aided = 7;
        #endregion
        #region constanc for curvetype
        /// <summary>
        /// Compared with SA0.EarIndex, which the output setters copy from the speech channel's
        /// output selector (0, 1 or 2).
        /// </summary>
        private const int LEFT_EAR = 0;
        private const int RIGHT_EAR = 1;
        private const int BINAURAL_EAR = 2;
        private const int UNAID = 0;
        private const int AID = 1;
        #endregion
        #region Constant for SignalOutput
        private const int AIR = 0;
        private const int FreeField = 1;
        private const int InsertPhone = 2;
        private const int Bone = 0;
        #endregion
        /// <summary>
        /// Backing fields of SpeechTestRunning and SpeechTestPaused. The setters of those
        /// properties also switch the controls and the playback, so code should assign the
        /// properties rather than these fields.
        /// </summary>
        bool _speechTestRunning = false;
        bool _speechTestPaused = false;
        /// <summary>
        /// Index of the word that started last. It is saved each time a word starts, so
        /// SpeechTestPaused can restore SpeechMaterialManager's current index when playback
        /// resumes.
        /// </summary>
        int _currentWordIndex = 0;
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Status that state 4 of SpeechStateTest writes into the word list. The answer methods set
        /// it, and state 5 sets it to HeardOk for MCL and UCL tests before entering state 4.
        /// </summary>
        SpeechWordStatus TempStatus = new SpeechWordStatus();
        /// <summary>
        /// Last scores stored through the RecognitionScoreWR1 and RecognitionScoreWRS setters.
        /// Outside ANL mode those setters clamp negative values to 0.
        /// </summary>
        int _RecognitionScoreWR1 = 0;
        int _RecognitionScoreWRS = 0;
        /// <summary>
        /// Answer counts for the current run. Their setters recompute SA0.CursorScore as right /
        /// (right + wrong) * 100, and starting a run through SpeechTestRunning resets both to 0.
        /// </summary>
        int _rightAnswer = 0;
        int _wrongAnswer = 0;

        /// <summary>
        /// Session shared with the audiogram displays. It holds the speech and masking cursors, the
        /// current score, the signal output, the curve type and the speech audiograms that stored
        /// points go into. Most changes here raise its changed or layout event afterwards so the
        /// other views redraw.
        /// </summary>
        AudioSession _SA0 = new AudioSession();

        /// <summary>
        /// Popup for choosing speech material. buttonSelectWordList_CheckedChanged places it above
        /// the word-list button and shows or hides it with the button's checked state.
        /// </summary>
        private Forms.SelectSpeechMaterial SelectSpeechMaterial1 = new Forms.SelectSpeechMaterial();
        public AudioSession SA0
        {
            get { return _SA0; }
            set { _SA0 = value; }
        }

        public bool InitializedForThisSession
        {
            get { return _initializedForThisSession; }
            set { _initializedForThisSession = value; }
        }

        /// <summary>
        /// Singleton that supplies the feature flags and the maximum air and free-field speech
        /// levels used for clamping.
        /// </summary>
        InstrumentManager Instrument = InstrumentManager.GetInstance; 

        /// <summary>
        /// Rebuilt by the layout-change handler from the current material, type and group.
        /// SetTopIndicator then shows it in the top bar of whichever channel carries the speech
        /// track.
        /// </summary>
        private string speechMaterialText = "";
        /// <summary>
        /// Display texts that SetLanguage replaces with translated items. _TextMask labels the top
        /// bar of a channel on the masking track, and _TextSpeechTest becomes part of
        /// speechMaterialText.
        /// </summary>
        private string _TextLeft = "Left";
        private string _TextRight = "Right";
        private string _TextBinaural = "Binaural";
        private string _TextSpeechTest = "SpeechTest";
        private string _TextMask = "Masking";

        //Tracksides

        private byte _CH1_Wav_trackSide = 0;
        /// <summary>
        /// Track sides hold 0 or 1. Output selectors hold 0, 1 or 2, shown as left, right and
        /// binaural by the CH*_Wav_Output setters. The defaults put the two channels on opposite
        /// tracks and opposite ears.
        /// </summary>
        private byte _CH2_Wav_trackSide = 1;
        private byte _CH1_Wav_Output = 0;
        private byte _CH2_Wav_Output = 1;

        /// <summary>
        /// Step selector for SpeechStateTest. 1 starts the first word, 2 marks the current word as
        /// in test and re-arms WordTimer, 3 checks for the calibration track, 4 writes TempStatus,
        /// 5 is a timer tick that advances or waits, and 6 ends the list with the save-or-discard
        /// prompt. Callers set it first and then call SpeechStateTest.
        /// </summary>
        int _State = 0;
        bool _USBConActive = false;
        /// <summary>
        /// Stays false until InitEachSessionStart sets it. Until then UpdateSpeechTestSelection
        /// returns without doing anything, even when the drop-down selection changes during
        /// startup.
        /// </summary>
        bool UpdateSpeechTestSelection_Ready = false;
        /// <summary>
        /// False means the channel is muted. The cursor setters and the on/off handlers then send
        /// -10 to the hardware instead of the cursor level, while the session cursor keeps its
        /// value for when the channel is switched on again.
        /// </summary>
        bool _ch1Active = true;
        bool _ch2Active = true;
        /// <summary>
        /// Set only after FillSignalCurvtypeDropDown completes. This keeps
        /// UpdateSpeechTestSelection from casting a drop-down item before the items exist.
        /// </summary>
        bool speechCurveTypeInitialized = false;
        /// <summary>
        /// Chosen in UpdateSpeechTestSelection from the material ID of the settings association.
        /// _anlTest turns scoring into a speech-minus-masking level and hides the answer buttons.
        /// _spinTest makes the CH1Cursor setter skip the hardware write, so
        /// UpdateSpeechTestSelection can send both levels together.
        /// </summary>
        bool _anlTest = false;
        bool _spinTest = false;
        /// <summary>
        /// Step in dB that the level up/down handlers add or subtract. The attenuator step buttons
        /// set it through the CH*AttStepSize setters.
        /// </summary>
        int _ch1AttStepSize = 5;
        int _ch2AttStepSize = 5;
        /// <summary>
        /// NAudio reader and output for patient playback on ATM4 devices, plus a second pair for
        /// the operator headset. PlayWavfileToPatientAndOperator disposes the old objects before
        /// creating new ones, and stopping a run through SpeechTestRunning stops both outputs.
        /// </summary>
        AudioFileReader ATM4waveReader = null;
        WaveOut ATM4outputSound = null;

        AudioFileReader OprHeadsetReader = null;
        WaveOut OprHeadsetoutputSound = null;

        #endregion

#region public tag propeties


        /// <summary>
        /// Write-only. It sets the group label directly; the layout-change handler also writes the
        /// current group name to the same label.
        /// </summary>
        public string Set_Label_group_index
        {
            set { label_group_index.Text = value; }
        }
#endregion
        /// <summary>
        /// Converts a cursor level into the ATM4 attenuator value: the level times 10, plus the
        /// material's WAVFileOffSet10, plus Speech_RETSPL unless the SPL speech audiogram setting
        /// is on. For example, level 60, offset -15 and Speech_RETSPL 200 give 600 - 15 + 200 = 785
        /// in HL mode and 585 in SPL mode. The result is cast to short, so sums outside its range
        /// wrap around.
        /// </summary>
        public short ATM4_Calculated_Speech_dB_10del_val(int _val)
        {
            short _temp = (short)(10 * _val);
            //*'***********************************************************************************
            //'The speech material can have a dB offset for each speech WAV-file, this offset is used
            //'to normalize the dB level to 70 dB, if the offset is minus then the level should be lower
            //'and if the offset is positive then the level should be increased.
            //'***********************************************************************************
            _temp = (short)(_temp + BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10);
            if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                _temp = (short)(_temp + BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL);
            return _temp;
        }

        /// <summary>
        /// Get or set the current cursors dB-level on the audiogram display, exclusive on left side
        /// </summary>
        public int CH1Cursor
        {
            // A channel whose track side equals the material's TrackSide_for_MonoTest reads the
            // session's speech cursor; any other channel reads the masking cursor. With CH1 on
            // track 0, CH2 on track 1 and mono track 0, CH1 shows Cursor_dB_Speech and CH2 shows
            // Cursor_masking_dB. If both channels are put on the same track, they read and write
            // the same cursor.
            get
            {
                if (CH1_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance
                    .CurrentSpeechMaterial.TrackSide_for_MonoTest)
                    return _SA0.Cursor_dB_Speech;
                else
                    return _SA0.Cursor_masking_dB;
            }
            // Stores the level in the same speech or masking cursor the getter reads, refreshes
            // the CH1 display, and then drives the hardware. The hardware write is skipped during
            // a SPIN test; UpdateSpeechTestSelection sends both levels itself after setting them.
            set
            {
                
                int _CH1Dblevel = value;

                if (CH1_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                           .TrackSide_for_MonoTest)
                    _SA0.Cursor_dB_Speech = _CH1Dblevel;
                else
                    _SA0.Cursor_masking_dB = _CH1Dblevel;

                Display_CH1.TextString = this.CH1Cursor + " dB";
                // The session cursor keeps the real level; only the value sent to the hardware
                // becomes -10 while CH1 is muted.
                if (!_ch1Active)
                    _CH1Dblevel = -10;
                if (!_spinTest)
                {
                    // On ATM4, both channel attenuators of the device get CH1's converted level,
                    // CH1's Intr flag is set, CH2's is cleared, and Execute applies the block.
                    // Other devices receive the level through USBcont's dual-channel volume call.
                    if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val(_CH1Dblevel);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val(_CH1Dblevel);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = false;
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }
                    else
                    {
                        USBcont.WaveVolume_dB = _CH1Dblevel;
                        USBcont.SetWaveVolumeDualChannel();
                    }
                }
            }
        }

        /// <summary>
        /// Get or set the current cursors dB-level on the audiogram display, exclusive on right side
        /// </summary>
        public int CH2Cursor
        {
            // Same speech-or-masking choice as CH1Cursor, but based on CH2's track side.
            get
            {
                if (CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                           .TrackSide_for_MonoTest)
                    return _SA0.Cursor_dB_Speech;
                else
                    return _SA0.Cursor_masking_dB;
            }
            // Writes the hardware in every test mode. On ATM4 only CH2's attenuator is updated,
            // with its Intr flag cleared, before Execute; other devices receive the level through
            // WaveVolume_dB_Ch2.
            set
            {
                int _CH2Dblevel = value;
                if (CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                               .TrackSide_for_MonoTest)
                    _SA0.Cursor_dB_Speech = value;
                else
                    _SA0.Cursor_masking_dB = value;

                Display_CH2.TextString = this.CH2Cursor + " dB";

                if (!_ch2Active)
                    _CH2Dblevel = -10;

                if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val(_CH2Dblevel);

                    //Execute instruction

                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = false;
                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();

                }
                else
                {
                    USBcont.WaveVolume_dB_Ch2 = _CH2Dblevel;
                    USBcont.SetWaveVolumeDualChannel();
                }


            }
        }

        /// <summary>
        /// CH1 track side , means CH1 monitores wavfiles from left or right or both side [S,M,L,R]
        /// </summary>
        public byte CH1_Wav_trackSide
        {
            get { return _CH1_Wav_trackSide; }
            // Any value other than 1 becomes 0, so the click handler's += 1 toggles 0 → 1 → 2 → 0.
            // The label then shows S when this channel carries the speech track and M otherwise.
            set
            {
                if (value > 1 || value == 0)
                    _CH1_Wav_trackSide = 0;
                else
                    _CH1_Wav_trackSide = 1;

                if (_CH1_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                                                            .TrackSide_for_MonoTest)
                    lblCH1WavTrack.Text = "S";
                else
                    lblCH1WavTrack.Text = "M";

                // Both displays are refreshed because each cursor getter depends on which track
                // its channel carries, so moving CH1 can change what CH2 shows.
                Display_CH1.TextString = this.CH1Cursor + " dB";
                Display_CH2.TextString = this.CH2Cursor + " dB";

                // Re-assigning the output re-runs its setter. That setter recomputes
                // SignalOutputSpeech and the session ear for the new track side.
                CH1_Wav_Output = this.CH1_Wav_Output;
            }
        }
        /// <summary>
        /// CH2 track side , means CH2 monitores wavfiles from left or right or both side [S,M,LR]
        /// </summary>
        public byte CH2_Wav_trackSide
        {
            get { return _CH2_Wav_trackSide; }
            // Same normalisation as CH1_Wav_trackSide. InitEachSessionStart relies on it by
            // passing CH1's side plus one: side 1 gives 2, which becomes 0, so CH2 lands on the
            // opposite track.
            set
            {
                if (value > 1 || value == 0)
                    _CH2_Wav_trackSide = 0;
                else
                    _CH2_Wav_trackSide = 1;

                if (_CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                                                            .TrackSide_for_MonoTest)
                    Button_CH2_Wav_track.Text = "S";
                else
                    Button_CH2_Wav_track.Text = "M";

                Display_CH1.TextString = this.CH1Cursor + " dB";
                Display_CH2.TextString = this.CH2Cursor + " dB";

                CH2_Wav_Output = this.CH2_Wav_Output;
            }
        }
        /// <summary>
        /// Get or Set CH1 wav_output from USB card[normal , left , right , masker]
        /// </summary>
        public byte CH1_Wav_Output
        {
            get { return _CH1_Wav_Output; }
            // Only 3 wraps to 0, so the click handler's += 1 cycles left (0), right (1) and
            // binaural (2). When this channel carries the speech track, the chosen ear also sets
            // SignalOutputSpeech, using the free-field or air-conductor value according to
            // _freeFieldOutput.
            set
            {
                _CH1_Wav_Output = value;
                if (_CH1_Wav_Output == 3)
                    _CH1_Wav_Output = 0;

                Topbar_CH1.EarIndex = _CH1_Wav_Output;
                Topbar_CH1.Refresh();
                switch (_CH1_Wav_Output)
                {
                    case 0:
                        Button_CH1_Output.Text = "L";
                        // A masking channel changes only its button and top bar. The speech
                        // output, and with it the audiogram the results go into, follows the
                        // speech channel alone.
                        if (_CH1_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                                                                .TrackSide_for_MonoTest)
                        {
                            if (_freeFieldOutput)
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.FreeFieldLeft;
                            else
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.AirConductorLeft;
                        }
                        Button_CH1_Output.Image = GeneralHelper.GetInstance.ResizeImage(
                                                    AudioConsole.Properties.Resources.leftear, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.leftear.Size), true);
                        break;
                    case 1:
                        Button_CH1_Output.Text = "R";
                        if (_CH1_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                                    .TrackSide_for_MonoTest)
                        {
                            if (_freeFieldOutput)
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.FreeFieldRight;
                            else
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.AirConductorRight;
                        }
                        Button_CH1_Output.Image = GeneralHelper.GetInstance.ResizeImage(
                                                                                   AudioConsole.Properties.Resources.rightear, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.rightear.Size), true);
                        break;
                    case 2:
                        Button_CH1_Output.Text = "";
                        if (_CH1_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                            .TrackSide_for_MonoTest)
                        {
                            if (_freeFieldOutput)
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.FreeFieldBinaural;
                            else
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.AirConductorBinaural;
                        }
                        Button_CH1_Output.Image = GeneralHelper.GetInstance.ResizeImage(
                                                    AudioConsole.Properties.Resources.binauralEars2, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.binauralEars2.Size), true);
                        break;
                }
                // Looks up the speech audiogram for the new output and curve type. When none
                // exists, it creates one and stores the result of a fresh lookup in slot 0.
                SA0.CurrentSpeechAudiogram[0] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                if (SA0.CurrentSpeechAudiogram[0] == null)
                {
                    SA0.CurrentSpeechAudiogram[0] = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                    SA0.CurrentSpeechAudiogram[0] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);

                }
                // Only the speech channel moves the session's ear index. The layout event is
                // raised in every case, so the arrows and top bars update if StartUSBCon has
                // subscribed the handler.
                if (_CH1_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_MonoTest)
                {
                    SA0.EarIndex = _CH1_Wav_Output;
                    SA0.RaiseOnChangedEvent();
                }
                SA0.RaiseOnAudioSessionLayoutChangedEvent();


            }
        }
        /// <summary>
        /// Get or Set CH2 wav_output from USB card[normal , left , right , masker]
        /// </summary>
        public byte CH2_Wav_Output
        {
            get { return _CH2_Wav_Output; }
            set
            {
                // Same routing as CH1_Wav_Output. Slot 0 of CurrentSpeechAudiogram is replaced
                // here only while it is still null.
                _CH2_Wav_Output = value;
                if (_CH2_Wav_Output == 3)
                    _CH2_Wav_Output = 0;
                Topbar_CH2.EarIndex = _CH2_Wav_Output;
                Topbar_CH2.Refresh();
                switch (_CH2_Wav_Output)
                {
                    case 0:
                        Button_CH2_Output.Text = "L";
                        if (_CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                                                            .TrackSide_for_MonoTest)
                        {
                            if (_freeFieldOutput)
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.FreeFieldLeft;
                            else
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.AirConductorLeft;
                        }
                        Button_CH2_Output.Image = GeneralHelper.GetInstance.ResizeImage(
                                                    AudioConsole.Properties.Resources.leftear, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.leftear.Size), true);
                        break;
                    case 1:
                        Button_CH2_Output.Text = "R";
                        if (_CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                                                    .TrackSide_for_MonoTest)
                        {
                            if (_freeFieldOutput)
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.FreeFieldRight;
                            else
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.AirConductorRight;
                        }
                        Button_CH2_Output.Image = GeneralHelper.GetInstance.ResizeImage(
                                                                                   AudioConsole.Properties.Resources.rightear, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.rightear.Size), true);
                        break;
                    case 2:
                        Button_CH2_Output.Text = "";
                        if (_CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial
                            .TrackSide_for_MonoTest)
                        {
                            if (_freeFieldOutput)
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.FreeFieldBinaural;
                            else
                                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.AirConductorBinaural;
                        }
                        Button_CH2_Output.Image = GeneralHelper.GetInstance.ResizeImage(
                                                    AudioConsole.Properties.Resources.binauralEars2, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.binauralEars2.Size), true);
                        break;
                }
                if (SA0.CurrentSpeechAudiogram[0] == null)
                {
                    SA0.CurrentSpeechAudiogram[0] = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                    SA0.CurrentSpeechAudiogram[0] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                }
                if (_CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_MonoTest)
                {
                    SA0.EarIndex = _CH2_Wav_Output;
                    SA0.RaiseOnChangedEvent();
                }
                SA0.RaiseOnAudioSessionLayoutChangedEvent();

            }
        }

        /// <summary>
        /// Switches the panel between a running test and idle. Starting disables the main window's
        /// stop button, resets every word of the current group to NotTested, zeroes both answer
        /// counts and the score, and locks the routing, word-list and test-type controls. Stopping
        /// restores those controls, resets the word list control, stops the ATM4 NAudio outputs or
        /// the card's wave player, and turns WordTimer off.
        /// </summary>
        public bool SpeechTestRunning
        {
            get { return _speechTestRunning; }
            set
            {
                _speechTestRunning = value;


                Forms.MainForm.GetInstance.LeftControl.StopButton.Enabled = !_speechTestRunning;
                if (_speechTestRunning)
                {
                    btnRepeat.Enabled = true;
                    buttonStartTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Pause_48x48, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Pause_48x48.Size), true);

                    // The timer stays off here. State 1 of SpeechStateTest turns it on when the
                    // first word starts.
                    WordTimer.Enabled = false;

                    foreach (var WordStruct1 in SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.SpeechWords)
                    {
                        WordStruct1.Status = SpeechWordStatus.NotTested;
                    }
                    _SA0.showCursor_dB = true;
                    WrongAnswer = 0;
                    RightAnswer = 0;
                    _SA0.CursorScore = 0;

                    lblCH1WavTrack.Enabled = false;
                    picBoxCH1WavTrack.Enabled = false;
                    Button_CH1_Output.Enabled = false;

                    Button_CH2_Wav_track.Enabled = false;
                    Button_CH2_Output.Enabled = false;

                    buttonStopTest.Enabled = true;
                    btnSignalOutput.Enabled = false;
                    buttonSelectWordList.Enabled = false;

                    buttonWordDown.Enabled = false;
                    buttonWordUp.Enabled = false;
                    buttonStore.Enabled = true;

                    // Each tooltip shows the translated action followed by the key bound to it in
                    // DualSpeechControlKeys, in brackets.
                    toolTip.SetToolTip(buttonStartTest, LanguageManager.GetInstance.GetItem(1025) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["PlayFile"].ToString() + "]");

                    SpeechCurveTypeDrobDown.Enabled = false;
                    // Both groups enable the level buttons for active channels. Only
                    // word-recognition tests show the score cursor on the audiogram.
                    switch (SA0.SpeechTestIndex)
                    {
                        case WR1:
                        case WR2:
                        case WR1_Aided:
                        case WR2_Aided:
                            Button_CH1_dBlevel_Up.Enabled   = _ch1Active;
                            Button_CH1_dBlevel_Down.Enabled = _ch1Active;
                            Button_CH2_dBlevel_Up.Enabled   = _ch2Active;
                            Button_CH2_dBlevel_Down.Enabled = _ch2Active;
                            _SA0.ShowCursor_Score = true;
                            break;
                        case MCL:
                        case UCL:
                        case MCL_Aided:
                        case UCL_Aided:
                            Button_CH1_dBlevel_Up.Enabled = _ch1Active;
                            Button_CH1_dBlevel_Down.Enabled = _ch1Active;
                            Button_CH2_dBlevel_Up.Enabled = _ch2Active;
                            Button_CH2_dBlevel_Down.Enabled = _ch2Active;

                            _SA0.ShowCursor_Score = false;
                            break;
                        default:
                            break;
                    }
                }
                else
                {

                    btnRepeat.Enabled = false;
                    buttonStartTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.play_48x48, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.play_48x48.Size), true);

                    toolTip.SetToolTip(buttonStartTest, LanguageManager.GetInstance.GetItem(768) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["PlayFile"].ToString() + "]");

                    _SA0.showCursor_dB = true;
                    _SA0.ShowCursor_Score = false;

                    buttonStore.Enabled = false;

                    buttonWrong.Enabled = false;
                    buttonHeardOk.Enabled = false;

                    buttonStopTest.Enabled = false;

                    buttonSelectWordList.Enabled = true;

                    buttonWordDown.Enabled = true;
                    buttonWordUp.Enabled = true;

                    SpeechCurveTypeDrobDown.Enabled = true;
                    btnSignalOutput.Enabled = true;

                    Button_CH1_dBlevel_Up.Enabled = _ch1Active;
                    Button_CH1_dBlevel_Down.Enabled = _ch1Active;
                    lblCH1WavTrack.Enabled = _ch1Active;
                    picBoxCH1WavTrack.Enabled = _ch1Active;
                    Button_CH1_Output.Enabled = _ch1Active;

                    Button_CH2_dBlevel_Up.Enabled = _ch2Active;
                    Button_CH2_dBlevel_Down.Enabled = _ch2Active;
                    Button_CH2_Wav_track.Enabled = _ch2Active;
                    Button_CH2_Output.Enabled = _ch2Active;

                    wordListControl2.ResetWordList();

                        // ATM4 playback runs through the NAudio outputs, so those are stopped.
                        // Other devices stop the card's wave player, if USBcont has been set.
                        if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                        {
                            if (ATM4outputSound != null)
                                ATM4outputSound.Stop();

                            if (OprHeadsetoutputSound != null)
                                OprHeadsetoutputSound.Stop();

                        }
                        else
                        {
                            if (USBcont != null)
                                USBcont.StopWav();
                        }
                        WordTimer.Enabled = false;
                    

                    Forms.MainForm.GetInstance.Cursor = Cursors.Default;
                }
                // Raised after either branch, so the audiogram reflects the cursor flags just set.
                _SA0.RaiseOnChangedEvent();
            }
        }

        /// <summary>
        /// When the step becomes 5 and the level is above -10 but not a multiple of 5, the level is
        /// raised to the next multiple: 63 + 5 = 68, counted down to 65. A negative level such as
        /// -7 has a negative remainder in C#, so it is left as it is. The new level goes through
        /// the CH1Cursor setter and reaches the hardware.
        /// </summary>
        public int CH1AttStepSize
        {
            get { return _ch1AttStepSize; }
            set
            {
                _ch1AttStepSize = value;
                
                if( ( CH1Cursor > -10) && ( _ch1AttStepSize == 5 ) && CH1Cursor % _ch1AttStepSize > 0 )
                {
                    int _temp = CH1Cursor + _ch1AttStepSize;

                    while (_temp % 5 > 0) { _temp--; }

                    CH1Cursor = _temp;
                }
            }
        }
        /// <summary>
        /// Same rounding for CH2. For example, 72 becomes 77 and is counted down to 75.
        /// </summary>
        public int CH2AttStepSize
        {
            get { return _ch2AttStepSize; }
            set
            {
                _ch2AttStepSize = value;

                if ((CH2Cursor > -10) && (_ch2AttStepSize == 5) && CH2Cursor % _ch2AttStepSize > 0)
                {
                    int _temp = CH2Cursor + _ch2AttStepSize;

                    while (_temp % 5 > 0) { _temp--; }

                    CH2Cursor = _temp;
                }
            }
        }

        /// <summary>
        /// Get or Set the played speech test to pasued or not-paused state
        /// </summary>
        public bool SpeechTestPaused
        {
            get { return _speechTestPaused; }
            // Pausing stops the card's wave playback and WordTimer, and disables replay and both
            // answer buttons. Resuming restores the saved word index, reloads and restarts that
            // word, and then enters state 2.
            set
            {
                _speechTestPaused = value;

                if (_speechTestPaused)
                {

                    USBcont.StopWav();


                    WordTimer.Enabled = false;
                    buttonStartTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.play_48x48, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.play_48x48.Size), true);
                    
                    btnRepeat.Enabled = false;
                    buttonHeardOk.Enabled = false;
                    buttonWrong.Enabled = false;
                    toolTip.SetToolTip(buttonStartTest, LanguageManager.GetInstance.GetItem(768) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["PlayFile"].ToString() + "]");
                    
                }
                else
                {
                    toolTip.SetToolTip(buttonStartTest, LanguageManager.GetInstance.GetItem(1025) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["PlayFile"].ToString() + "]");
                    buttonStartTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Pause_48x48, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Pause_48x48.Size), true);

                    // The manager's current index may have moved while paused, so it is reset to
                    // the word that was playing.
                    SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex = _currentWordIndex;
                    
                    WordsControlStruct MyWord = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];
                    btnRepeat.Enabled = true;

                    if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        System.Windows.Forms.MessageBox.Show("must continnue");
                    }
                    else
                    {
                        // Channel 1 is selected and then channel 0. Channel 0 is loaded with CH1's
                        // track side and output and channel 1 with CH2's, both at the word's start
                        // position. Channel 0 is selected again before play starts.
                        USBcont.SelectChannel(1);
                        USBcont.SelectChannel(0);
                        USBcont.WavTrack = MyWord.WavFileName;
                        USBcont.WavTrackInput = CH1_Wav_trackSide;
                        USBcont.WavTrackOutput = CH1_Wav_Output;
                        USBcont.WavOpenFile();

                        USBcont.WaveStartTime = MyWord.StartPos;
                        USBcont.WavePlayTime = 10000000;
                        USBcont.WavSetTime();

                        USBcont.SelectChannel(1);
                        USBcont.WavTrack = MyWord.WavFileName;
                        USBcont.WavTrackInput = CH2_Wav_trackSide;
                        USBcont.WavTrackOutput = CH2_Wav_Output;
                        USBcont.WavOpenFile();
                        USBcont.WaveVolume_dB = this.CH1Cursor;
                        USBcont.SetWaveVolumeDualChannel();
                        

                        USBcont.WaveStartTime = MyWord.StartPos;
                        USBcont.WavePlayTime = 10000000;
                        USBcont.WavSetTime();
                        USBcont.SelectChannel(0);
                        buttonWrong.Enabled = true;
                        buttonHeardOk.Enabled = true;
                        buttonHeardOk.Focus();

                        // The timer is armed for the word's length, and its tick moves the state
                        // machine to state 5.
                        WordTimer.Interval = MyWord.TimeLenght;

                        _currentWordIndex = SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex;
                        WordTimer.Enabled = true;

                        USBcont.PlayWav(true, true);

                    }

                    // State 2 marks the word as in test and re-arms the timer with the length
                    // minus 75 ms.
                    _State = 2;
                    SpeechStateTest(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Records a WR2 result. The score, clamped at 0, becomes the session's cursor score, and a
        /// heard point is added to the speech audiogram for the current output and curve type,
        /// created if missing. The point carries the speech level, a flag that is true when CH2 is
        /// active and not on TrackSide_for_BinauralTest, CH2's level, the score and
        /// NoOfCorrectWords. NoOfCorrectWords is then reset to 0.
        /// </summary>
        public int RecognitionScoreWRS
        {
            get
            {
                return _RecognitionScoreWRS;
            }
            set
            {
                _RecognitionScoreWRS = value;
                if (_RecognitionScoreWRS < 0) _RecognitionScoreWRS = 0;
                _SA0.CursorScore = _RecognitionScoreWRS;
                Display_RecognitionScore.Text = _RecognitionScoreWRS + "%";
                CurveType tmpCurveType = SA0.Aided ? CurveType.WR2_Aided : CurveType.WR2_UnAided;
                SignalOutput tmpSignalOutput = SignalOutput.AirConductorLeft;
                if (SA0.EarIndex == RIGHT_EAR) tmpSignalOutput = SignalOutput.AirConductorRight;
                else if (SA0.EarIndex == BINAURAL_EAR) tmpSignalOutput = SignalOutput.AirConductorBinaural;

                SpeechAudiogram speechAudiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                if (speechAudiogram == null)
                    speechAudiogram = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                // The flag argument is false whenever CH2 is muted or carries the binaural-test
                // track.
                AudioPoint newpoint = new AudioPoint(speechAudiogram, (short)SA0.Cursor_dB_Speech, _ch2Active && ((CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_BinauralTest) ? false : true), System.Convert.ToInt16(this.CH2Cursor), (short)SA0.CursorScore, (short)SA0.NoOfCorrectWords);
                newpoint.Status = AudioPointStatus.Heard;
                speechAudiogram.AddAudioPoint(newpoint);
                SA0.NoOfCorrectWords = 0;
                _SA0.RaiseOnChangedEvent();

            }
        }
        /// <summary>
        /// Records a WR1 result in the same way as RecognitionScoreWRS. Outside ANL mode the score
        /// is clamped at 0 and shown as a percentage.
        /// </summary>
        public int RecognitionScoreWR1
        {
            get
            {
                return _RecognitionScoreWR1;
            }
            set
            {
                _RecognitionScoreWR1 = value;
                if (_anlTest)
                {
                    // In ANL mode the display shows speech minus masking level, as Keypress_StorePoint
                    // does, and the score is fixed at 100. For example, speech 60 and masking 50 show "10 dB".
                    int _ANLval = SA0.Cursor_dB_Speech - SA0.Cursor_masking_dB;
                    _SA0.CursorScore = 100;
                    Display_RecognitionScore.Text = _ANLval + " dB";
                }
                else
                {
                    if (_RecognitionScoreWR1 < 0) _RecognitionScoreWR1 = 0;
                    _SA0.CursorScore = _RecognitionScoreWR1;
                    Display_RecognitionScore.Text = _RecognitionScoreWR1 + "%";
                }
                // The point is built after the score is set, so in ANL mode it carries CursorScore
                // 100.
                SpeechAudiogram speechAudiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                if (speechAudiogram == null)
                    speechAudiogram = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                AudioPoint newpoint = new AudioPoint(speechAudiogram, (short)SA0.Cursor_dB_Speech, _ch2Active && ((CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_BinauralTest) ? false : true), System.Convert.ToInt16(this.CH2Cursor), (short)SA0.CursorScore, (short)SA0.NoOfCorrectWords);
                newpoint.Status = AudioPointStatus.Heard;
                speechAudiogram.AddAudioPoint(newpoint);
                SA0.NoOfCorrectWords = 0;
                _SA0.RaiseOnChangedEvent();
            }
        }
        /// <summary>
        /// Setting either count recomputes the percentage from both: 7 right and 3 wrong give 7 /
        /// 10 * 100 = 70, and 2 right with 1 wrong give 66.67, stored as 66. With no right answers
        /// the score is 0. In ANL mode the count is stored, but the display and score are left
        /// unchanged.
        /// </summary>
        public int RightAnswer
        {
            get { return _rightAnswer; }
            set
            {
                _rightAnswer = value;
                if (!_anlTest)
                {
                    Display_RecognitionScore.Text_RightAnswer = _rightAnswer.ToString();
                    float _ScorePointPercent = 0;
                    if (_rightAnswer > 0) _ScorePointPercent = ((float)_rightAnswer / ((float)_wrongAnswer + (float)_rightAnswer)) * 100;
                    if (_ScorePointPercent >= 0 & _ScorePointPercent <= 100)
                        SA0.CursorScore = (int)_ScorePointPercent;
                    Display_RecognitionScore.TextString = SA0.CursorScore.ToString() + "%";
                    _SA0.RaiseOnChangedEvent();

                }
            }
        }
        /// <summary>
        /// The percentage is computed only while the wrong count is above 0. Setting it to 0, as
        /// the reset code does, therefore also sets the stored score to 0.
        /// </summary>
        public int WrongAnswer
        {
            get { return _wrongAnswer; }
            set
            {
                _wrongAnswer = value;
                if (!_anlTest)
                {
                    Display_RecognitionScore.Text_WrongAnswer = _wrongAnswer.ToString();
                    float _ScorePointPercent = 0;
                    if (_wrongAnswer > 0) _ScorePointPercent = ((float)_rightAnswer / ((float)_wrongAnswer + (float)_rightAnswer)) * 100;
                    if (_ScorePointPercent >= 0 & _ScorePointPercent <= 100)
                        SA0.CursorScore = (int)_ScorePointPercent;
                    Display_RecognitionScore.TextString = SA0.CursorScore.ToString() + "%";
                    _SA0.RaiseOnChangedEvent();

                }
            }
        }

        #region Methods

        /// <summary>
        /// Only builds the designer controls. Hardware, session and drop-down setup wait for
        /// InitOneTime and InitEachSessionStart.
        /// </summary>
        public DualSpeechControlPanel()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Shows the attenuator step buttons only when the instrument has the multi-step feature,
        /// and resets both to 5. It then reapplies the test selection, puts the channels on
        /// opposite tracks starting from the group's mono-test track, and on non-ATM4 devices
        /// recalculates the card's calibration offset.
        /// </summary>
        public void InitEachClickOnDualSpeechTab()
        {
            // things that have to be reset each time we click on a specific tab..

            if (_communicationControl1.Visible )
                _communicationControl1.InitButtons();

            attStepButton1.Visible = Instrument.Feature.MultiStepAttenuator;
            attStepButton1.AttStepValue = 5;

            attStepButton2.Visible = Instrument.Feature.MultiStepAttenuator;
            attStepButton2.AttStepValue = 5;

            _SA0.SignalInputSpeech = SignalType.AuxiliarySignal;

            /////////////dual speech control panel/////////
            
            UpdateSpeechTestSelection();
            // CH2 gets CH1's side plus one, and the CH2 setter turns 2 into 0, so the channels end
            // on different tracks.
            CH1_Wav_trackSide = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
            byte _temptrackSide;
            _temptrackSide = CH1_Wav_trackSide; _temptrackSide++;
            CH2_Wav_trackSide = _temptrackSide;
            
                if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                }
                else
                {
                    SetCardPlaybackLevelCalibrationOffsetForTransducer();
                }
        }

        /// <summary>
        /// Replaces the designer images with copies resized for the screen DPI; the Load handler
        /// calls it once. Images that depend on state, such as the output and start buttons, are
        /// set again later by their setters.
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            this.picBoxCH1WavTrack.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.wavfile_gray, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.wavfile_gray.Size), true);
            this.pictureBox1.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.BlackArrowLeft, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.BlackArrowLeft.Size), true);
            this.buttonCH1Enable.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.tone3, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tone3.Size), true);
            this.Button_CH1_Output.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.leftear, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.leftear.Size), true);
            
            this.btnSignalOutput.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.headset_square, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.headset_square.Size), true);

            this.buttonStore.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.storesymbol, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.storesymbol.Size), true);
            this.buttonHeardOk.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.correct_black, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.correct_black.Size), true);
            this.buttonWrong.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.incorrect_black, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.incorrect_black.Size), true);
            this.buttonSetup.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.audiosetup2, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.audiosetup2.Size), true);
            this.btnRepeat.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.repeat, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.repeat.Size), true);
            this.buttonStartTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.play_48x48, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.play_48x48.Size), true);
            this.buttonStopTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Stop_48x48, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Stop_48x48.Size), true);
            this.buttonWordDown.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Triangle_left, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Triangle_left.Size), true);
            this.buttonWordUp.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Triangle_right, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Triangle_right.Size), true);
            this.buttonSelectWordList.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.browseFolder, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.browseFolder.Size), true);
            this.Button_CH2_Wav_track.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.wavfile_gray, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.wavfile_gray.Size), true);

            this.pictureBox2.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.BlackArrowLeft, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.BlackArrowLeft.Size), true);
            this.buttonCH2Enable.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.tone3, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tone3.Size), true);
            this.Button_CH2_Output.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.leftear, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.leftear.Size), true);

        }

        /// <summary>
        /// Each call adds another subscription to the session's layout event. Calls should
        /// therefore alternate with StopUSBCon, or the handler runs once per extra subscription.
        /// </summary>
        public void StartUSBCon()
        {
            if (!_USBConActive)
                _USBConActive = true;

            SA0.OnAudioSessionLayoutChange += _SA0_OnSpeechSessionAudiogramLayoutChange;
        }
        public void StopUSBCon()
        {
            if (_USBConActive)
                _USBConActive = false;

            SA0.OnAudioSessionLayoutChange -= _SA0_OnSpeechSessionAudiogramLayoutChange;
        }

        /// <summary>
        /// When the instrument has speech audiometry and the device is not ATM4, stops both
        /// streaming engines of the main window's operation container if they exist and are
        /// running. A failure is shown in a message box instead of propagating. The communication
        /// settings form is hidden in every case.
        /// </summary>
        public void CloseDownStreaming()
        {
            if (AudioConsole.BusinessLogic.InstrumentManager.GetInstance.Feature.SpeechAudiometri)
            {
                OperationControlContainer tempOcont = AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.OperationControlContainer;

                if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                }
                else
                {
                    try
                    {
                        if (tempOcont.StreamingEngineOprToPatientNew != null)
                        {
                            if (tempOcont.StreamingEngineOprToPatientNew.Running)
                                tempOcont.StreamingEngineOprToPatientNew.Stop();
                        }
                        if (tempOcont.StreamingEnginePatientToOprNew != null)
                        {
                            if (tempOcont.StreamingEnginePatientToOprNew.Running)
                                tempOcont.StreamingEnginePatientToOprNew.Stop();
                        }
                    }

                    catch (System.Exception err)
                    {
                        System.Windows.Forms.MessageBox.Show(err.Message);
                    }


                }
            }
            _communicationControl1.Form_CommunicateSettings.Visible = false;
        }

        #region Calls from shortcut keys
        /// <summary>
        /// Acts only when the start button is enabled and visible. From idle, it first applies the
        /// idle state again, which stops playback and resets the list. It then makes sure the
        /// speech audiogram exists with the auxiliary signal type, labels the MCL/UCL display, and
        /// starts the run at state 1. While a run is active, it toggles pause instead.
        /// </summary>
        public void Keypress_StartPauseTest()
        {
            if (buttonStartTest.Enabled && buttonStartTest.Visible)
            {
                if (!SpeechTestRunning)
                {
                    SpeechTestRunning = false;
                    SpeechAudiogram speechAudiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                    if (speechAudiogram == null)
                    {
                        speechAudiogram = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                        speechAudiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                    }
                    speechAudiogram.MeasCond.SignalType1 = SignalType.AuxiliarySignal;

                    switch (SA0.SpeechTestIndex)
                    {
                        case MCL:
                        case UCL:
                        case MCL_Aided:
                        case UCL_Aided:
                            Display_Mcl_Ucl.TextString = (SA0.SpeechTestIndex == UCL || SA0.SpeechTestIndex == UCL_Aided) ? LanguageManager.GetInstance.GetItem(785) : LanguageManager.GetInstance.GetItem(786);
                            break;
                        default:
                            break;
                    }

                    // SpeechTestRunning was set to false just above, so this always turns the run
                    // on and the check below always starts state 1.
                    SpeechTestRunning = !SpeechTestRunning;

                    if (SpeechTestRunning)
                    {
                        _State = 1;
                        SpeechStateTest(this, EventArgs.Empty);
                    }
                    wordListControl2.UpdateWordList();
                }
                else
                {
                    SpeechTestPaused = !SpeechTestPaused;
                }
            }
        }
        /// <summary>
        /// Ends a run and stores its result. The score comes from the answer counts, or in ANL mode
        /// from the level difference. WR1 and WR2 results go through their score setters, which add
        /// a point. MCL and UCL results are inserted as a zero-score point at position 0 of the
        /// speech audiogram. The run is then stopped and the dual speech graphics table refreshed.
        /// </summary>
        public void Keypress_StorePoint()
        {
            if (buttonStore.Visible && buttonStore.Enabled)
            {
                bool _handled = false;
                float _ScorePointPercent = 0;
                int _ANLval = 0;
                if (_anlTest)
                {
                    _ANLval = SA0.Cursor_dB_Speech - SA0.Cursor_masking_dB;
                    _ScorePointPercent = 100;
                    Display_RecognitionScore.TextString = _ANLval + " dB";
                }
                else
                {
                    // With no answers both counts are 0 and the division gives NaN. The range
                    // check then fails, so CursorScore keeps its last value.
                    _ScorePointPercent = _rightAnswer / ((float)_wrongAnswer + (float)_rightAnswer) * 100;
                    if (_ScorePointPercent >= 0 & _ScorePointPercent <= 100) SA0.CursorScore = (int)_ScorePointPercent;
                    Display_RecognitionScore.TextString = SA0.CursorScore.ToString() + "%";
                }
                _SA0.RaiseOnChangedEvent();

                SpeechAudiogram speechAudiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                if (speechAudiogram == null)
                {
                    speechAudiogram = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                    speechAudiogram = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, SignalType.AuxiliarySignal);
                }
                // The signal type is set on the measurement conditions before any point is added
                // or inserted.
                speechAudiogram.MeasCond.SignalType1 = SignalType.AuxiliarySignal;
                switch (SA0.SpeechTestIndex)
                {
                    case WR1:
                    case WR1_Aided:
                        RecognitionScoreWR1 = (int)_ScorePointPercent;
                        _handled = true;
                        break;
                    case WR2:
                    case WR2_Aided:
                        RecognitionScoreWRS = (int)_ScorePointPercent;
                        _handled = true;
                        break;
                    case MCL:
                    case MCL_Aided:
                        AudioPoint mclpoint = new AudioPoint(speechAudiogram, (short)SA0.Cursor_dB_Speech, _ch2Active && ((CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_BinauralTest) ? false : true), System.Convert.ToInt16(this.CH2Cursor), (short)0, (short)0);
                        mclpoint.Status = AudioPointStatus.Heard;
                        // Inserting at position 0 keeps the latest MCL at Curve[0], which
                        // GetMCLInDB reads for the ANL and SPIN start levels.
                        speechAudiogram.InsertAudioPoint(mclpoint, 0);
                        _handled = true;
                        break;
                    case UCL:
                    case UCL_Aided:
                        AudioPoint uclpoint = new AudioPoint(speechAudiogram, (short)SA0.Cursor_dB_Speech, _ch2Active && ((CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_BinauralTest) ? false : true), System.Convert.ToInt16(this.CH2Cursor), (short)0, (short)0);
                        uclpoint.Status = AudioPointStatus.Heard;
                        speechAudiogram.InsertAudioPoint(uclpoint, 0);
                        _handled = true;
                        break;
                    default:
                        break;
                }
                buttonHeardOk.Enabled = false;
                buttonWrong.Enabled = false;
                // Stopping through the property returns every control to idle and stops playback
                // before the extra point below is considered.
                SpeechTestRunning = false;
                wordListControl2.UpdateWordList();
                SA0.ShowCursor_Score = false;
                SA0.showCursor_dB = true;

                // Reached only for a test index outside the eight handled cases. That point also
                // records the masking level and whether masking is on.
                if (!_handled)
                {
                    AudioPoint smoothpoint = new AudioPoint(speechAudiogram, (short)SA0.Cursor_dB_Speech, _ch2Active && ((CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_BinauralTest) ? false : true), System.Convert.ToInt16(this.CH2Cursor), (short)SA0.CursorScore, (short)3);
                    smoothpoint.Status = AudioPointStatus.Heard;
                    smoothpoint.SetMaskingDBLevel = SA0.Cursor_masking_dB;
                    smoothpoint.MaskingEnabled = SA0.Masking;
                    speechAudiogram.AddAudioPoint(smoothpoint);
                }
                _SA0.RaiseOnChangedEvent();

                Forms.MainForm.GetInstance.RightControl.MainSpeechGraphicsDual.SpeechTableControl.Refresh();
            }
        }
        /// <summary>
        /// For each index from the session's ear index up to 3, finds the first point at the
        /// current speech cursor level in the WR1 and WR2 curves and resets it to Init, disabled,
        /// with score 0. Points at other levels are left untouched. For example, with EarIndex 1
        /// the curves at indexes 1, 2 and 3 are searched.
        /// </summary>
        public void Keypress_DeleteSymbol()
        {
            for (int i = _SA0.EarIndex; i <= 3; i++)
            {
                foreach (AudioPoint point in _SA0.WR1[i].Curve)
                {
                    if (point.dBLevel == _SA0.Cursor_dB_Speech)
                    {
                        point.Status = AudioPointStatus.Init;
                        point.Enabled = false;
                        point.ScorePoints = 0;
                        break;
                    }
                }
                foreach (AudioPoint point in _SA0.WR2[i].Curve)
                {
                    if (point.dBLevel == _SA0.Cursor_dB_Speech)
                    {
                        point.Status = AudioPointStatus.Init;
                        point.Enabled = false;
                        point.ScorePoints = 0;
                        break;
                    }
                }
            }
            _SA0.RaiseOnChangedEvent();
            Forms.MainForm.GetInstance.RightControl.MainSpeechGraphicsDual.SpeechTableControl.Refresh();
        }
        /// <summary>
        /// Counts the current word as heard. Before the last word, it marks the word HeardOk,
        /// advances the index and plays the next word at once: on ATM4 through NAudio after setting
        /// CH1's Intr flag, and on other devices by seeking the file opened when the run started.
        /// It then re-arms WordTimer and enters state 2. On the last word it only updates the
        /// counts and TempStatus and goes to state 6 for the save-or-discard prompt.
        /// </summary>
        public void Keypress_HeardOk()
        {
            if (buttonHeardOk.Enabled && buttonHeardOk.Visible)
            {
                // Count - 1 is the last index, so this branch runs only while a next word exists.
                if (SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex < SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count - 1)
                {
                    
                    SA0.NoOfCorrectWords += 1;

                    RightAnswer += 1;
                    buttonHeardOk.Enabled = false;
                    buttonWrong.Enabled = false;

                    // The old word's status is written before the index advances, so the lookup
                    // below fetches the following word.
                    TempStatus = SpeechWordStatus.HeardOk;
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, TempStatus);

                    SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex += 1;
                    WordsControlStruct MyWord = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];
                    if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();

                        PlayWavfileToPatientAndOperator(MyWord, SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest);
                    }
                    else
                    {
                        USBcont.WaveStartTime = MyWord.StartPos;
                        USBcont.WavSetTime();
                        // The level is sent again with each word, taken from CH1Cursor.
                        USBcont.WaveVolume_dB = this.CH1Cursor;
                        USBcont.SetWaveVolumeDualChannel();

                        USBcont.PlayWav(true, true);
                    }

                    WordTimer.Interval = MyWord.TimeLenght;
                    WordTimer.Enabled = true;
                    wordListControl2.UpdateWordList();
                    _State = 2;
                    SpeechStateTest(this, EventArgs.Empty);
                }
                else
                {
                    SA0.NoOfCorrectWords += 1;
                    RightAnswer += 1;
                    TempStatus = SpeechWordStatus.HeardOk;
                    wordListControl2.UpdateWordList();
                    _State = 6;
                    SpeechStateTest(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Mirrors Keypress_HeardOk for a missed word. NoOfCorrectWords is decreased instead of
        /// increased, WrongAnswer goes up, and the word is marked NotHeard.
        /// </summary>
        public void Keypress_Wrong()
        {
            if (buttonWrong.Enabled && buttonWrong.Visible)
            {
                if (SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex < SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count - 1)
                {
                    SA0.NoOfCorrectWords -= 1;

                    WrongAnswer += 1;
                    buttonHeardOk.Enabled = false;
                    buttonWrong.Enabled = false;

                    TempStatus = SpeechWordStatus.NotHeard;
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, TempStatus);

                    SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex += 1;
                    WordsControlStruct MyWord = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];

                    if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();

                        PlayWavfileToPatientAndOperator(MyWord, SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest);
                    }
                    else
                    {
                        USBcont.WaveStartTime = MyWord.StartPos;
                        USBcont.WavSetTime();
                        USBcont.WaveVolume_dB = this.CH1Cursor;
                        USBcont.SetWaveVolumeDualChannel();

                        USBcont.PlayWav(true, true);
                    }

                    WordTimer.Interval = MyWord.TimeLenght;
                    WordTimer.Enabled = true;
                    wordListControl2.UpdateWordList();
                    _State = 2;
                    SpeechStateTest(this, EventArgs.Empty);
                }
                else
                {
                    SA0.NoOfCorrectWords -= 1;

                    WrongAnswer += 1;
                    TempStatus = SpeechWordStatus.NotHeard;
                    wordListControl2.UpdateWordList();
                    _State = 6;
                    SpeechStateTest(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Opens the dual-channel speech setup modally, centred on the parent, when the setup
        /// button is enabled and visible.
        /// </summary>
        public void Keypress_OpenSpeechSetup()
        {
            if (buttonSetup.Enabled && buttonSetup.Visible)
            {
                Form dualSpeechSetup = new Forms.DualChannelSpeechSetup();
                dualSpeechSetup.StartPosition = FormStartPosition.CenterParent;
                dualSpeechSetup.ShowDialog();
            }
        }
        /// <summary>
        /// Steps the test-type drop-down to the next item, wrapping from the last item to the
        /// first. There are 4 or 8 items, depending on the Aided feature.
        /// </summary>
        public void Keypress_DualSpeechTestType()
        {
            if (SpeechCurveTypeDrobDown.Enabled && SpeechCurveTypeDrobDown.Visible)
            {
                if (SpeechCurveTypeDrobDown.SelectedIndex == SpeechCurveTypeDrobDown.ComboBoxEx.Items.Count - 1)
                {
                    SpeechCurveTypeDrobDown.SelectedIndex = 0;
                }
                else
                {
                    SpeechCurveTypeDrobDown.SelectedIndex++;
                }

            }
        }
        /// <summary>
        /// Toggles the communication control's talk checkboxes when they are enabled and visible.
        /// </summary>
        public void Keypress_TalkThrough()
        {

            if (_communicationControl1.CbOperatorToPatientComm.Enabled && _communicationControl1.CbOperatorToPatientComm.Visible)
            {
                _communicationControl1.CbOperatorToPatientComm.Checked = !_communicationControl1.CbOperatorToPatientComm.Checked;
            }
        }
        public void Keypress_TalkBack()
        {
            if (_communicationControl1.CbPatientToOperatorComm.Enabled && _communicationControl1.CbPatientToOperatorComm.Visible)
            {
                _communicationControl1.CbPatientToOperatorComm.Checked = !_communicationControl1.CbPatientToOperatorComm.Checked;
            }
        }
        /// <summary>
        /// Raises the level by the current step only while it is below the air-conductor speech
        /// maximum. The change reaches the hardware through the CH1Cursor setter, and both displays
        /// are refreshed because both channels may share one cursor.
        /// </summary>
        public void Keypress_CH1_dB_LevelUp()
        {
            if (CH1Cursor < Instrument.MaxdBLevelSpeechAir) CH1Cursor += CH1AttStepSize;
            Display_CH1.TextString = this.CH1Cursor + " dB";
            Display_CH2.TextString = this.CH2Cursor + " dB";
            _SA0.RaiseOnChangedEvent();
            _SA0.RaiseOnAudioSessionLayoutChangedEvent();
        }
        /// <summary>
        /// Lowers the level by one step only while it is above 0.
        /// </summary>
        public void Keypress_CH1_dB_LevelDown()
        {
            if (CH1Cursor > 0) CH1Cursor -= CH1AttStepSize;

            Display_CH1.TextString = this.CH1Cursor + " dB";
            Display_CH2.TextString = this.CH2Cursor + " dB";
            _SA0.RaiseOnChangedEvent();
            _SA0.RaiseOnAudioSessionLayoutChangedEvent();
        }
        /// <summary>
        /// CH2 counterpart of Keypress_CH1_dB_LevelUp, using the same air-conductor maximum.
        /// </summary>
        public void Keypress_CH2_dB_LevelUp()
        {
            if (CH2Cursor < Instrument.MaxdBLevelSpeechAir) CH2Cursor += CH2AttStepSize;

            Display_CH1.TextString = this.CH1Cursor + " dB";
            Display_CH2.TextString = this.CH2Cursor + " dB";
            _SA0.RaiseOnChangedEvent();
        }
        public void Keypress_CH2_dBLevelDown()
        {
            if (CH2Cursor > 0) CH2Cursor -= CH2AttStepSize;

            Display_CH1.TextString = this.CH1Cursor + " dB";
            Display_CH2.TextString = this.CH2Cursor + " dB";
            _SA0.RaiseOnChangedEvent();
        }
        /// <summary>
        /// Toggles between left and right; from binaural (2) it goes to left.
        /// </summary>
        public void Keypress_CH1_LeftRight()
        {
            if (Button_CH1_Output.Enabled && Button_CH1_Output.Visible)
            {
                if (CH1_Wav_Output == 0) CH1_Wav_Output = 1;
                else if (CH1_Wav_Output == 1 || CH1_Wav_Output == 2) CH1_Wav_Output = 0;
            }
        }
        /// <summary>
        /// Switches to binaural, or from binaural back to left.
        /// </summary>
        public void Keypress_CH1_Binaural()
        {
            if (Button_CH1_Output.Enabled && Button_CH1_Output.Visible)
            {
                if (CH1_Wav_Output != 2) CH1_Wav_Output = 2;
                else CH1_Wav_Output = 0;
            }
        }
        public void Keypress_CH1_TrackSide()
        {
        }
        /// <summary>
        /// Reads the level back from the display text, so "65 dB" gives 65. It then flips CH1's
        /// active flag, swaps the arrow and speaker images, and greys the display when muted. Track
        /// and output controls change only while no test runs, because running mode keeps them
        /// locked. The card volume becomes the level read back, or -10 when muted, the same value
        /// the cursor setters use for a muted channel.
        /// </summary>
        public void Keypress_CH1OnOff()
        {
            int _temp = int.Parse(Display_CH1.TextString.Split(' ')[0]);

            _ch1Active = !_ch1Active;

            pictureBox1.Image = (_ch1Active) ? GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.BlackArrowLeft, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.BlackArrowLeft.Size), true) :
                                                GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.TransparentArrowLeft, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.TransparentArrowLeft.Size), true);
            buttonCH1Enable.Image = (_ch1Active) ? GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.tone3, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tone3.Size), true) :
                                                    GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.channel_muted, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.channel_muted.Size), true);
                                                
            if (!SpeechTestRunning)
            {
                lblCH1WavTrack.Enabled = _ch1Active;
                picBoxCH1WavTrack.Enabled = _ch1Active;
                Button_CH1_Output.Enabled = _ch1Active;
            }
            Button_CH1_dBlevel_Up.Enabled = _ch1Active;
            Button_CH1_dBlevel_Down.Enabled = _ch1Active;
            Display_CH1.ForeColor = _ch1Active ? Color.White : Color.Gray;

            if (_ch1Active)
                USBcont.WaveVolume_dB = _temp;
            else
                USBcont.WaveVolume_dB = -10;
            USBcont.SetWaveVolumeDualChannel();
        }
        /// <summary>
        /// Same as Keypress_CH1OnOff for CH2, but acts only when CH2's enable button is enabled and
        /// visible.
        /// </summary>
        public void Keypress_CH2OnOff()
        {
            if (buttonCH2Enable.Enabled && buttonCH2Enable.Visible)
            {
                int _temp = int.Parse(Display_CH2.TextString.Split(' ')[0]);
                _ch2Active = !_ch2Active;
                pictureBox2.Image = (_ch2Active) ? GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.BlackArrowLeft, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.BlackArrowLeft.Size), true) :
                                                    GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.TransparentArrowLeft, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.TransparentArrowLeft.Size), true);
                buttonCH2Enable.Image = (_ch2Active) ? GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.tone3, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.tone3.Size), true) :
                                                        GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.channel_muted, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.channel_muted.Size), true);
                if (!SpeechTestRunning)
                {
                    Button_CH2_Wav_track.Enabled = _ch2Active;
                    Button_CH2_Output.Enabled = _ch2Active;
                }
                Button_CH2_dBlevel_Up.Enabled = _ch2Active;
                Button_CH2_dBlevel_Down.Enabled = _ch2Active;
                Display_CH2.ForeColor = _ch2Active ? Color.White : Color.Gray;

                if (_ch2Active)
                    USBcont.WaveVolume_dB_Ch2 = _temp;
                else
                    USBcont.WaveVolume_dB_Ch2 = -10;
                USBcont.SetWaveVolumeDualChannel();
            }
        }
        public void Keypress_CH2_LeftRight()
        {
            if (Button_CH2_Output.Enabled && Button_CH2_Output.Visible)
            {
                if (CH2_Wav_Output == 0) CH2_Wav_Output = 1;
                else if (CH2_Wav_Output == 1 || CH2_Wav_Output == 2) CH2_Wav_Output = 0;
            }
        }
        public void Keypress_CH2_Binaural()
        {
            if (Button_CH2_Output.Enabled && Button_CH2_Output.Visible)
            {
                if (CH2_Wav_Output != 2) CH2_Wav_Output = 2;
                else CH2_Wav_Output = 0;
            }
        }
        /// <summary>
        /// Toggles CH2 between tracks 0 and 1. The setter then relabels the channel and re-routes
        /// its output.
        /// </summary>
        public void Keypress_CH2_TrackSide()
        {
            if (Button_CH2_Wav_track.Enabled && Button_CH2_Wav_track.Visible)
            {
                if (CH2_Wav_trackSide == 0) CH2_Wav_trackSide = 1;
                else CH2_Wav_trackSide = 0;
            }
        }
        #endregion

        /// <summary>
        /// Overload that passes an empty command.
        /// </summary>
        void SpeechStateTest(Object sender, EventArgs e)
        {
            SpeechStateTest(sender, e, "");
        }

        /// <summary>
        /// Runs one step of the word-by-word test for the current _State. Several states set _State
        /// and call this method again, so one call can chain, for example 1 → 2, or 5 → 4 → 2 for
        /// MCL and UCL tests.
        /// </summary>
        void SpeechStateTest(Object sender, EventArgs e, String command)
        {

            switch (_State)
            {
                case 1:
                    // State 1 starts at the first word and switches off operator-to-patient talk.
                    SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex = 0;

                    _communicationControl1.CbOperatorToPatientComm.Checked = false;
                    WordsControlStruct MyWord = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];

                    if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        // On ATM4, the CH1 input selector gets the group's mono-test track plus
                        // 11, the output selector gets the CH1 output plus 2, and the attenuator
                        // gets CH1's converted level. Execute applies these before NAudio plays
                        // the word.
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = (byte)(SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest + 11);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Output_selector.Value = (byte)(CH1_Wav_Output + 2);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val(CH1Cursor);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;

                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();

                        PlayWavfileToPatientAndOperator(MyWord, SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest);

                        buttonWrong.Enabled = true;
                        buttonHeardOk.Enabled = true;
                        buttonHeardOk.Focus();

                        WordTimer.Interval = MyWord.TimeLenght;

                        _currentWordIndex = SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex;
                        WordTimer.Enabled = true;
                    }
                    else
                    {
                    // Card path: the same loading sequence as resuming from pause. Both channels
                    // are opened at the word's start, and channel 0 is selected before playback.
                    USBcont.SelectChannel(1);
                    USBcont.SelectChannel(0);
                    USBcont.WavTrack = MyWord.WavFileName;
                    USBcont.WavTrackInput = CH1_Wav_trackSide;
                    USBcont.WavTrackOutput = CH1_Wav_Output;
                    USBcont.WavOpenFile();

                    USBcont.WaveStartTime = MyWord.StartPos;
                    USBcont.WavePlayTime = 10000000;
                    USBcont.WavSetTime();

                    USBcont.SelectChannel(1);
                    USBcont.WavTrack = MyWord.WavFileName;
                    USBcont.WavTrackInput = CH2_Wav_trackSide;
                    USBcont.WavTrackOutput = CH2_Wav_Output;
                    USBcont.WavOpenFile();

                    USBcont.WaveStartTime = MyWord.StartPos;
                    USBcont.WavePlayTime = 10000000;
                    USBcont.WavSetTime();

                    USBcont.SelectChannel(0);

                    buttonWrong.Enabled = true;
                    buttonHeardOk.Enabled = true;
                    buttonHeardOk.Focus();

                    WordTimer.Interval = MyWord.TimeLenght;

                    _currentWordIndex = SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex;

                    WordTimer.Enabled = true;

                    USBcont.PlayWav(true, true);
                    }

                    _State = 2;
                    SpeechStateTest(sender, e);

                    break;
                // State 2 marks the current word InTest, refreshes the list and re-enables the
                // answer buttons. It then arms WordTimer for the word length minus 75 ms, so a
                // 1000 ms word ticks after 925 ms. A timer interval must be at least 1, so word
                // lengths need to exceed 75.
                case 2:
                    WordsControlStruct MyWord1 = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, SpeechWordStatus.InTest);

                    if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        PlayWavfileToPatientAndOperator(MyWord1, SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest);
                    }
                    
                    wordListControl2.UpdateWordList();
                    // Pumps pending window messages so the list repaints now. Queued clicks and
                    // ticks can also run inside this call.
                    System.Windows.Forms.Application.DoEvents();
                    buttonHeardOk.Enabled = true;
                    buttonWrong.Enabled = true;

                    WordTimer.Interval = MyWord1.TimeLenght - 75;
                    _currentWordIndex = SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex;

                    Forms.MainForm.GetInstance.Cursor = Cursors.Default;

                    WordTimer.Enabled = true;
                    break;
                case 3:
                    if (SpeechTestRunning)
                    {
                        if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Name == "Calibration_Track")
                            SpeechTestRunning = false;
                        break;
                    }
                    else
                    {
                        break;
                    }

                    

                // State 4 writes TempStatus to the current word and shows the wait cursor, which
                // state 2 resets to the default.
                case 4:
                    SpeechMaterialManager.GetInstance.ChangeStatusInSpeechWordsArrayList(SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex, TempStatus);
                    wordListControl2.UpdateWordList();
                    Forms.MainForm.GetInstance.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    break;
                // State 5 is the WordTimer tick. Before the last word, MCL and UCL tests mark the
                // word heard through state 4 and move to the next word automatically.
                // Word-recognition tests instead set the card volume to 0 on non-ATM4 devices,
                // stop the timer, and wait for Keypress_HeardOk or Keypress_Wrong to advance. On
                // the last word, state 6 follows.
                case 5:
                    if (SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex < SpeechMaterialManager.GetInstance.SpeechWordsArrayList.Count - 1)
                    {
                        if (SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex].Status != SpeechWordStatus.HeardOk ||
                            SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex].Status != SpeechWordStatus.NotHeard)
                        {
                            if (SA0.SpeechTestIndex == MCL || SA0.SpeechTestIndex == UCL || SA0.SpeechTestIndex == MCL_Aided || SA0.SpeechTestIndex == UCL_Aided)
                            {
                                TempStatus = SpeechWordStatus.HeardOk;
                                wordListControl2.UpdateWordList();
                                _State = 4;
                                SpeechStateTest(this, EventArgs.Empty);
                            }
                            else
                            {
                                if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                                {
                                }
                                else
                                {
                                    USBcont.WaveVolume_dB = 0;
                                    USBcont.SetWaveVolumeDualChannel();
                                }
                                WordTimer.Enabled = false;
                                break;
                            }
                        }
                        // Reached on the MCL and UCL path after state 4; the index moves on and
                        // state 2 starts the next word.
                        SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex += 1;
                        _State = 2;
                        SpeechStateTest(sender, e);
                    }
                    else
                    {
                        _State = 6;
                        SpeechStateTest(sender, e);
                    }
                    break;
                // State 6: with the calibration track the run just stops. Otherwise WordTimer
                // stops and a modal Save/Discard box appears. Its first button calls
                // buttonStore_Click (Keypress_StorePoint) and its second calls button6_Click
                // (Keypress_StartPauseTest).
                case 6:
                    if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialType.Name == "Calibration_Track")
                        SpeechTestRunning = false;
                    else
                    {
                        WordTimer.Enabled = false;

                        Forms.FlexibleMessageBox FMSG;
                        FMSG = new Forms.FlexibleMessageBox(Forms.MessageBoxDisplayTypes.YESNO);

                        FMSG.BtnOneText = LanguageManager.GetInstance.GetItem(83);//Save
                        FMSG.BtnTwoText = LanguageManager.GetInstance.GetItem(84);//Discard

                        FMSG.HeaderText = LanguageManager.GetInstance.GetItem(820);
                        FMSG.MessageText = LanguageManager.GetInstance.GetItem(825);

                        FMSG.BtnOneClicked += buttonStore_Click;
                        FMSG.BtnTwoClicked += button6_Click;
                        FMSG.StartPosition = FormStartPosition.CenterParent;
                        FMSG.Set_btnone_focus();
                        FMSG.ShowDialog();
                    }
                    break;
            }
        }

        public void UpdateWordListControl2()
        {
            wordListControl2.UpdateWordList();
        }

        private void ATM4outputSound_PlaybackStopped(object sender, StoppedEventArgs e)
        {
        }

        /// <summary>
        /// Plays one word from the material's folder through NAudio. The patient output gets the
        /// file unchanged, trimmed to the word: for TimeOffset 200, StartPos 1500 and TimeLenght
        /// 1200 ms it skips 1700 ms and plays 1200 ms. If an operator headset is present (device
        /// number not -1), a second reader plays only the chosen track, folded to mono, on that
        /// device. Previous readers and outputs are disposed first, which ends any word still
        /// playing.
        /// </summary>
        private void PlayWavfileToPatientAndOperator(WordsControlStruct MyWord, byte InputTrackside)
        {
            if (ATM4outputSound != null) ATM4outputSound.Dispose();
            if (ATM4waveReader != null) ATM4waveReader.Dispose();
            if (OprHeadsetoutputSound != null) OprHeadsetoutputSound.Dispose();
            if (OprHeadsetReader != null) OprHeadsetReader.Dispose();
            //contruct waveout for Patient at CH2
            ATM4waveReader = new AudioFileReader(BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialPath + "\\" + MyWord.WavFileName);
            // OffsetSampleProvider skips and then limits the samples, so the device stops by
            // itself when the word ends.
            var trimmedWaveProvider = new OffsetSampleProvider(ATM4waveReader);
            trimmedWaveProvider.SkipOver = TimeSpan.FromMilliseconds(MyWord.TimeOffset + MyWord.StartPos);
            trimmedWaveProvider.Take = TimeSpan.FromMilliseconds(MyWord.TimeLenght);
            ATM4outputSound = new WaveOut();
            ATM4outputSound.PlaybackStopped += ATM4outputSound_PlaybackStopped;
            ATM4outputSound.DeviceNumber = Forms.MainForm.GetInstance.RightControl.OperationControlContainer.PatientSoundCardNew.DeviceNumberOut;
            ATM4outputSound.Init(trimmedWaveProvider);

            //construct waveout for the operator headset
            if (Forms.MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.DeviceNumberOut != -1)
            {
                OprHeadsetReader = new AudioFileReader(BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.SpeechMaterialPath + "\\" + MyWord.WavFileName);

                // StereoToMonoSampleProvider needs a two-channel source. Weighting one side 1 and
                // the other 0 selects track 0 (left), or the right track for any other value.
                var tempTrimmedWaveProvider = new StereoToMonoSampleProvider(OprHeadsetReader);
                if (InputTrackside == 0)
                {
                    tempTrimmedWaveProvider.LeftVolume = 1;
                    tempTrimmedWaveProvider.RightVolume = 0;
                }
                else
                {
                    tempTrimmedWaveProvider.LeftVolume = 0;
                    tempTrimmedWaveProvider.RightVolume = 1;
                }
                var OprtrimmedWaveProvider = new OffsetSampleProvider(tempTrimmedWaveProvider);
                OprtrimmedWaveProvider.SkipOver = TimeSpan.FromMilliseconds(MyWord.TimeOffset + MyWord.StartPos);
                OprtrimmedWaveProvider.Take = TimeSpan.FromMilliseconds(MyWord.TimeLenght);
                OprHeadsetoutputSound = new WaveOut();
                OprHeadsetoutputSound.DeviceNumber = Forms.MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.DeviceNumberOut;
                OprHeadsetoutputSound.Init(OprtrimmedWaveProvider);
                Forms.MainForm.GetInstance.RightControl.OperationControlContainer.OperatorHeadsetNew.OutputDevice.AudioEndpointVolume.Mute = false;
                // The operator copy starts just before the patient copy, and the headset endpoint
                // is unmuted first.
                OprHeadsetoutputSound.Play();
            }

            ATM4outputSound.Play();
        }

        /// <summary>
        /// Labels each top bar with the ear from its output selector, plus either the speech
        /// material text or the masking text depending on whether its track matches the mono-test
        /// track.
        /// </summary>
        private void SetTopIndicator()
        {
            string strCH1 = "CH1: ";
            string strCH2 = "CH2: ";

            Topbar_CH1.EarIndex = CH1_Wav_Output;
            Topbar_CH2.EarIndex = CH2_Wav_Output;

            if (CH1_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_MonoTest)
                strCH1 += speechMaterialText;
            else
                strCH1 += _TextMask;

            if (CH2_Wav_trackSide == BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.TrackSide_for_MonoTest)
                strCH2 += speechMaterialText;
            else
                strCH2 += _TextMask;

            Topbar_CH1.TextString = strCH1;

            Topbar_CH2.TextString = strCH2;
            Topbar_CH1.Refresh();
            Topbar_CH2.Refresh();
        }

        /// <summary>
        /// Refreshes the translated texts and the tooltips, each showing its bound key in brackets.
        /// Any exception while building the tooltips is swallowed, leaving the remaining tooltips
        /// unchanged.
        /// </summary>
        public void SetLanguage()
        {
            _communicationControl1.SetLanguage();

            lblWordList.Text = LanguageManager.GetInstance.GetItem(773) + ":";
            _TextMask = LanguageManager.GetInstance.GetItem(301);
            _TextLeft = LanguageManager.GetInstance.GetItem(304);
            _TextRight = LanguageManager.GetInstance.GetItem(305);
            _TextBinaural = LanguageManager.GetInstance.GetItem(790);
            _TextSpeechTest = LanguageManager.GetInstance.GetItem(820); //"SpeechTest";

            try
            {

                toolTip.SetToolTip(buttonStore, LanguageManager.GetInstance.GetItem(750) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["Store"].ToString() + "]");
                toolTip.SetToolTip(buttonHeardOk, LanguageManager.GetInstance.GetItem(776) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["WordOK"].ToString() + "]");
                toolTip.SetToolTip(buttonWrong, LanguageManager.GetInstance.GetItem(751) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["WordWrong"].ToString() + "]");
                toolTip.SetToolTip(Button_CH1_dBlevel_Down, "CH1 " + LanguageManager.GetInstance.GetItem(370) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1DBLevelDown"].ToString() + "]");
                toolTip.SetToolTip(Button_CH1_dBlevel_Up, "CH1 " + LanguageManager.GetInstance.GetItem(371) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1DBLevelUp"].ToString() + "]");
                toolTip.SetToolTip(Button_CH2_dBlevel_Down, "CH2 " + LanguageManager.GetInstance.GetItem(370) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2DBLevelDown"].ToString() + "]");
                toolTip.SetToolTip(Button_CH2_dBlevel_Up, "CH2 " + LanguageManager.GetInstance.GetItem(371) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2DBLevelUp"].ToString() + "]");
                toolTip.SetToolTip(Button_CH1_Output, "CH1 " + LanguageManager.GetInstance.GetItem(303) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1LeftRight"].ToString() + "]");
                toolTip.SetToolTip(Button_CH2_Output, "CH2 " + LanguageManager.GetInstance.GetItem(303) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2LeftRight"].ToString() + "]");
                toolTip.SetToolTip(Button_CH2_Wav_track, "CH2 " + LanguageManager.GetInstance.GetItem(774) + " " + LanguageManager.GetInstance.GetItem(303) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2TrackSide"].ToString() + "]");
                toolTip.SetToolTip(buttonCH1Enable, "CH1 " + LanguageManager.GetInstance.GetItem(1022) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH1OnOff"].ToString() + "]");
                toolTip.SetToolTip(buttonCH2Enable, "CH2 " + LanguageManager.GetInstance.GetItem(1022) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["CH2OnOff"].ToString() + "]");
                toolTip.SetToolTip(buttonSetup, LanguageManager.GetInstance.GetItem(309) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["DualSpeechSetup"].ToString() + "]");
                toolTip.SetToolTip(buttonSelectWordList, LanguageManager.GetInstance.GetItem(773));
                toolTip.SetToolTip(SpeechCurveTypeDrobDown.button, LanguageManager.GetInstance.GetItem(752) + "  [" + UserSettingsManager.GetInstance.DualSpeechControlKeys["DualSpeechTestType"].ToString() + "]");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs once per session, guarded by _initializedForThisSession, which other code can reset
        /// through InitializedForThisSession. It needs InitOneTime first because it uses USBcont
        /// and Ocont.
        /// </summary>
        public void InitEachSessionStart()
        {
            if (!_initializedForThisSession)
            {
                _initializedForThisSession = true;
                // Without the free-field feature, the signal-output column gets 0% width, which
                // hides btnSignalOutput.
                if (BusinessLogic.InstrumentManager.GetInstance.Feature.FreeField)
                {
                    this.tableLayoutPanel1.ColumnStyles[0].Width = 35;
                    this.tableLayoutPanel1.ColumnStyles[1].Width = 65;
                }
                else
                {
                    this.tableLayoutPanel1.ColumnStyles[0].Width = 0;
                    this.tableLayoutPanel1.ColumnStyles[1].Width = 100;
                }

                // Default start levels go into the speech and masking cursors and straight to the
                // card, bypassing the cursor setters.
                _SA0.Cursor_dB_Speech = UserSettingsManager.GetInstance.DualSpeechSettings.DefaultStartCH1dBLevel;
                Display_CH1.TextString = _SA0.Cursor_dB_Speech + " dB";

                _SA0.Cursor_masking_dB = UserSettingsManager.GetInstance.DualSpeechSettings.DefaultStartCH2dBLevel;
                Display_CH2.TextString = _SA0.Cursor_masking_dB + " dB";
                USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                USBcont.WaveVolume_dB_Ch2 = _SA0.Cursor_masking_dB;
                USBcont.SetWaveVolumeDualChannel();
                
                
                
                // The session starts on the left air conductor, the auxiliary signal and the
                // unaided WR1 curve, before any drop-down choice is applied.
                _SA0.SignalOutputSpeech = BusinessLogic.Concepts.SignalOutput.AirConductorLeft;
                _SA0.SignalInputSpeech = BusinessLogic.Concepts.SignalType.AuxiliarySignal;

                _SA0.CurveTypeSpeech = CurveType.WR1_UnAided;
                ////////////////////

                if (BusinessLogic.SpeechMaterialManager.GetInstance.CurrentCardId == "07") // SDA CardC_07
                    SpeechCurveTypeDrobDown.ComboBoxEx.SelectedIndex = 2;
                else
                    SpeechCurveTypeDrobDown.ComboBoxEx.SelectedIndex = 0;

                // The ready flag must be set before this call, or UpdateSpeechTestSelection
                // returns without doing anything.
                UpdateSpeechTestSelection_Ready = true;
                UpdateSpeechTestSelection();

                CH1_Wav_trackSide = SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.TrackSide_for_MonoTest;
                byte _temptrackSide;
                _temptrackSide = CH1_Wav_trackSide; _temptrackSide++;
                CH2_Wav_trackSide = _temptrackSide;
                ///////////////////
                _SA0.RaiseOnChangedEvent();
                // The word list is refreshed only when a word group is current.
                if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup != null)
                    wordListControl2.UpdateWordList();

                _communicationControl1.Visible = false;

                // The panel width ends at panel2. It also includes the communication control, plus
                // a DPI-corrected 3-pixel gap, when the instrument has the communication module
                // and the operator headset is ready. The final width is stored in
                // InstrumentManager.
                this.Width = panel2.Location.X + panel2.Width;
                if (BusinessLogic.InstrumentManager.GetInstance.Feature.CommunicationModul && Ocont.OperatorHeadsetNew.FoundAndReady)
                {
                    this._communicationControl1.StreamingEngineOprToPatientNew = Ocont.StreamingEngineOprToPatientNew;
                    this._communicationControl1.StreamingEnginePatientToOprNew = Ocont.StreamingEnginePatientToOprNew;
                    this._communicationControl1.InitOneTime();
                    this._communicationControl1.Visible = true;
                    this.Width = panel2.Location.X + panel2.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(3) + _communicationControl1.Width;
                }

                BusinessLogic.InstrumentManager.GetInstance.OperationControlPanelWidthDualSpeech = this.Width;

                // Puts the controls into the idle state.
                SpeechTestRunning = false;
            }

        }

        /// <summary>
        /// Sets the display units to HL or SPL and sends the card a playback offset: minus
        /// WAVFileOffSet10, minus the transducer's RETSPL_1000, plus the material's calibration
        /// offset, plus Speech_RETSPL in HL mode. For example, 15, 40, 5 and 200 give -15 - 40 + 5
        /// + 200 = 150. Air-conductor outputs use Headphone1 and CalOffset; free-field outputs use
        /// USBcont's free-field transducer and CalOffset_FF. Any other output sends nothing.
        /// </summary>
        public void SetCardPlaybackLevelCalibrationOffsetForTransducer()
        {
            if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
            {
                Display_CH1.Text_HL_SPL = "HL";
                Display_CH2.Text_HL_SPL = "HL";
            }
            else
            {
                Display_CH1.Text_HL_SPL = "SPL";
                Display_CH2.Text_HL_SPL = "SPL";

            }
            int cal_val;
            switch (SA0.SignalOutputSpeech)
            {
                case BusinessLogic.Concepts.SignalOutput.AirConductorLeft:
                case BusinessLogic.Concepts.SignalOutput.AirConductorRight:
                case BusinessLogic.Concepts.SignalOutput.AirConductorBinaural:
                    cal_val = 0;

                    ////'*****************************************************
                    ////'To give the same amplitude for all wavfiles
                    ////'the wavfiles must be normalised so that the offset is
                    ////'0dB in the file (seen in software WavGain.exe)
                    ////'****************************************************
                    cal_val = -1 * BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10;

                    ////'**********************************************************************************************
                    ////'This can then be compensated for if the card is calibrated, (100dB input gives 100000 output)
                    ////'The needed calibration then is -40dB or (−1)*Transducer_MM.EarPhoneAC.RETSPL_1000.
                    ////'That is 100+(−40)=60 dB as output at 1kHz at the test level = 0dB input
                    ////'(in the Cal_track the level is 85dB for speech so in this case the final
                    ////'output will be 100dB+ speech reference level if -40dB is used for compensation)
                    ////'***********************************************************************************************

                    cal_val = cal_val - Quadetor.Common.TransducerManager.GetInstance.Headphone1.RETSPL_1000;

                    ////'***********************************************************
                    ////'The speechmaterial has a dB offset for calibration reasons
                    ////'***********************************************************


                    cal_val = cal_val + BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset;

                    if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                        cal_val = cal_val + BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;

                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(cal_val);

                    break;
                case BusinessLogic.Concepts.SignalOutput.FreeFieldLeft:
                case BusinessLogic.Concepts.SignalOutput.FreeFieldRight:
                case BusinessLogic.Concepts.SignalOutput.FreeFieldBinaural:
                    cal_val = 0;
                    cal_val = -1 * BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10;

                    ////'**********************************************************************************************
                    ////'This can then be compensated for if the card is calibrated, (100dB input gives 100000 output)
                    ////'The needed calibration then is -40dB or (−1)*Transducer_MM.EarPhoneAC.RETSPL_1000.
                    ////'That is 100+(−40)=60 dB as output at 1kHz at the test level = 0dB input
                    ////'(in the Cal_track the level is 85dB for speech so in this case the final
                    ////'output will be 100dB+ speech reference level if -40dB is used for compensation)
                    ////'***********************************************************************************************

                    cal_val = cal_val - USBcont.TransducerMM.FreeFieldAngle.RETSPL_1000;

                    ////'***********************************************************
                    ////'The speechmaterial has a dB offset for calibration reasons
                    ////'***********************************************************
                    cal_val = cal_val + BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset_FF;

                    if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                        cal_val = cal_val + BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;

                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(cal_val);

                    break;
            }
        }

        /// <summary>
        /// Stops the run through the SpeechTestRunning setter, which also stops playback and resets
        /// the controls.
        /// </summary>
        public void EndSession()
        {
            SpeechTestRunning = false;
        }
        #endregion METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Create an image of the ear symbol followed by the given text
        /// </summary>
        private Image CurveTypeItemImage(Image earImage, string HLtext, int ImgWidth, int ImgHeight)
        {
            //Create a Bitmap object and initialize it.
            Image CombinedImage = new Bitmap(ImgWidth, ImgHeight);

            // Draws the ear image at the left, vertically centred and raised by 2 DPI-scaled
            // pixels, with the text to its right. Two-character texts start at 27 instead of 22
            // before scaling.
            Font drawFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            int y_offset = (CombinedImage.Height - earImage.Height) / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(2);

            int TextHeight = (int)drawFont.GetHeight();
            int y_textoffset = (ImgHeight - TextHeight) / 2 + GeneralHelper.GetInstance.GetDPICorrectedVal(1);
            int x_textoffset = GeneralHelper.GetInstance.GetDPICorrectedVal(22);
            if (HLtext.Length == 2)
                x_textoffset = GeneralHelper.GetInstance.GetDPICorrectedVal(27);
            x_textoffset = GeneralHelper.GetInstance.GetDPICorrectedVal(x_textoffset);
            Graphics objGraphics = Graphics.FromImage(CombinedImage);
            objGraphics.DrawImageUnscaled(earImage,
                                            0,
                                            y_offset
                                            );
            objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            objGraphics.DrawString(HLtext,
                                     drawFont,
                                     Brushes.Black,
                                     x_textoffset,
                                     y_textoffset
                                    );
            return CombinedImage;
        }
        /// <summary>
        /// Builds the eight drop-down images: four unaided and four aided, labelled with the short
        /// names of settings associations 0–3. The aided items are added only with the Aided
        /// feature. Each item's image index is its test index, which UpdateSpeechTestSelection
        /// reads back as SpeechTestIndex. On an exception the message is shown and the exception
        /// rethrown, so speechCurveTypeInitialized stays false.
        /// </summary>
        private void FillSignalCurvtypeDropDown()
        {

            ImageList imgList = new ImageList();
            BusinessLogic.Concepts.DualSpeechSettings tempDualSpeech = UserSettingsManager.GetInstance.DualSpeechSettings;

            try
            {
                int img_height = SpeechCurveTypeDrobDown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                int img_width = GeneralHelper.GetInstance.GetDPICorrectedVal(70);
                imgList.ImageSize = new System.Drawing.Size(img_width,img_height);
                imgList.ColorDepth = ColorDepth.Depth32Bit;

                // The image list always holds eight entries, so aided indexes 4–7 have images even
                // when the aided items are not added.
                imgList.Images.Add(CurveTypeItemImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.UnAided, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.UnAided.Size), true), tempDualSpeech.SpeechTestsAssociation[0].SpeechShortTestName, img_width, img_height));
                imgList.Images.Add(CurveTypeItemImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.UnAided, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.UnAided.Size), true), tempDualSpeech.SpeechTestsAssociation[1].SpeechShortTestName, img_width, img_height));
                imgList.Images.Add(CurveTypeItemImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.UnAided, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.UnAided.Size), true), tempDualSpeech.SpeechTestsAssociation[2].SpeechShortTestName, img_width, img_height));
                imgList.Images.Add(CurveTypeItemImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.UnAided, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.UnAided.Size), true), tempDualSpeech.SpeechTestsAssociation[3].SpeechShortTestName, img_width, img_height));
                imgList.Images.Add(CurveTypeItemImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Aided, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Aided.Size), true), tempDualSpeech.SpeechTestsAssociation[0].SpeechShortTestName, img_width, img_height));
                imgList.Images.Add(CurveTypeItemImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Aided, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Aided.Size), true), tempDualSpeech.SpeechTestsAssociation[1].SpeechShortTestName, img_width, img_height));
                imgList.Images.Add(CurveTypeItemImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Aided, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Aided.Size), true), tempDualSpeech.SpeechTestsAssociation[2].SpeechShortTestName, img_width, img_height));
                imgList.Images.Add(CurveTypeItemImage(GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Aided, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.Aided.Size), true), tempDualSpeech.SpeechTestsAssociation[3].SpeechShortTestName, img_width, img_height));
                SpeechCurveTypeDrobDown.ComboBoxEx.ImageList = imgList;


                SpeechCurveTypeDrobDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Clear();

                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempDualSpeech.SpeechTestsAssociation[0].SpeechAssociation, 0, "", CurveType.WR1_UnAided));
                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempDualSpeech.SpeechTestsAssociation[1].SpeechAssociation, 1,"", CurveType.WR2_UnAided));
                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempDualSpeech.SpeechTestsAssociation[2].SpeechAssociation, 2, "", CurveType.MCL_UnAided));
                SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempDualSpeech.SpeechTestsAssociation[3].SpeechAssociation, 3, "", CurveType.UCL_UnAided));

                if (InstrumentManager.GetInstance.Feature.Aided)
                {
                    SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempDualSpeech.SpeechTestsAssociation[0].SpeechAssociation + " " + LanguageManager.GetInstance.GetItem(834), 4, "", CurveType.WR1_Aided));
                    SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempDualSpeech.SpeechTestsAssociation[1].SpeechAssociation + " " + LanguageManager.GetInstance.GetItem(834), 5, "", CurveType.WR2_Aided));
                    SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempDualSpeech.SpeechTestsAssociation[2].SpeechAssociation + " " + LanguageManager.GetInstance.GetItem(834), 6, "", CurveType.MCL_Aided));
                    SpeechCurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(tempDualSpeech.SpeechTestsAssociation[3].SpeechAssociation + " " + LanguageManager.GetInstance.GetItem(834), 7, "", CurveType.UCL_Aided));
                }




                // Centres item text and images vertically within the control's height.
                int TextHeight = (int)SpeechCurveTypeDrobDown.ComboBoxEx.Font.GetHeight();
                int y_textoffset = (SpeechCurveTypeDrobDown.Height - TextHeight) / 2;
                SpeechCurveTypeDrobDown.ComboBoxEx.Y_offset = y_textoffset;
                SpeechCurveTypeDrobDown.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                SpeechCurveTypeDrobDown.ComboBoxEx.Y_pic_offset = (SpeechCurveTypeDrobDown.Height - img_height) / 2;
                SpeechCurveTypeDrobDown.ComboBoxEx.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                throw;
            }
            speechCurveTypeInitialized = true;
        }

        /// <summary>
        /// Applies the selected test type. It resets the answer counts, stores the test index,
        /// picks the speech material from the settings association, sets the test name, aided flag,
        /// ANL and SPIN modes and curve type, and adjusts which buttons and displays are shown. It
        /// returns at once until both the ready flag and the drop-down flag are set.
        /// </summary>
        private void UpdateSpeechTestSelection()
        {
            if (UpdateSpeechTestSelection_Ready)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (speechCurveTypeInitialized)
                {
                    WrongAnswer = 0;
                    RightAnswer = 0;
                    _SA0.CursorScore = 0;

                    Stopwatch _sw = new Stopwatch();
                    _sw.Start();

                    // The ImageIndex of the selected item, not its position, is the test index.
                    // Without the Aided feature the two are the same.
                    var selectedInddex = ((ComboBoxExItem)SpeechCurveTypeDrobDown.ComboBoxEx.Items[SpeechCurveTypeDrobDown.SelectedIndex]).ImageIndex;

                    SA0.SpeechTestIndex = selectedInddex;
                    // Aided indexes 4–7 share associations 0–3.
                    if (selectedInddex > 3) selectedInddex = selectedInddex - 4;
                    bool speechtestenabled = UserSettingsManager.GetInstance.DualSpeechSettings.SpeechTestsAssociation[selectedInddex].Enabled;
                    BusinessLogic.Concepts.SpeechMaterialObject tempsma = UserSettingsManager.GetInstance.DualSpeechSettings.SpeechTestsAssociation[selectedInddex];
                    Console.WriteLine(tempsma.ToString());

                    // If the manager returns null for the association's material ID, the first
                    // two-channel material is used with the association's type and group. A known,
                    // enabled ID other than -1 is used directly. Otherwise the first enabled,
                    // loaded material other than IDs 17 and 22 is taken, with type and group 0.
                    if (SpeechMaterialManager.GetInstance.GetSpeechMaterial(tempsma.SpeechMaterialID) == null)
                    {
                        SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = SpeechMaterialManager.GetInstance.GetFirstSpeechMaterialByChannels(2);
                        SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex = tempsma.SpeechMaterialType;
                        SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex = tempsma.SpeechMaterialGroup;
                    }
                    else
                    {
                        if (tempsma.SpeechMaterialID != -1 && SpeechMaterialManager.GetInstance.GetSpeechMaterial(tempsma.SpeechMaterialID).Enabled)
                        {
                            SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial(tempsma.SpeechMaterialID);
                            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex = tempsma.SpeechMaterialType;
                            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex = tempsma.SpeechMaterialGroup;
                        }
                        else if (SpeechMaterialManager.GetInstance.SpeechMaterial.Count > 0)
                        {
                            foreach (var tempSpeechMaterialObject in SpeechMaterialManager.GetInstance.SpeechMaterial)
                            {
                                if (tempSpeechMaterialObject != null)
                                {
                                    if (tempSpeechMaterialObject.Enabled && 
                                        tempSpeechMaterialObject.Loaded && 
                                        tempSpeechMaterialObject.SpeechMaterialID != 17 && 
                                        tempSpeechMaterialObject.SpeechMaterialID != 22)
                                    {
                                        SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = tempSpeechMaterialObject;
                                        break;
                                    }
                                }
                            }
                            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialTypeIndex = 0;
                            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex = 0;
                        }
                    }
                    _sw.Stop();
                    wordListControl2.UpdateWordList();

                    Stopwatch _sw1 = new Stopwatch();
                    _sw1.Start();
                    SA0.Aided = false;

                    var tempDualSpeech = UserSettingsManager.GetInstance.DualSpeechSettings;
                    var AidedAppendix = " " + LanguageManager.GetInstance.GetItem(834);
                    // Both modes are cleared before the switch, so each stays on only for the test
                    // index that sets it.
                    _anlTest = false;
                    _spinTest = false;

                    switch (SA0.SpeechTestIndex)
                    {
                        case 0:
                            SA0.CurrentSpeechtestShortName = tempDualSpeech.SpeechTestsAssociation[0].SpeechShortTestName;
                            SA0.Aided = false;
                            // ANL mode applies to the first association (WR1 tests) and SPIN mode
                            // to the second (WR2 tests), each when that association's material ID
                            // is 25.
                            _anlTest = (tempDualSpeech.SpeechTestsAssociation[0].SpeechMaterialID == 25);
                            break;
                        case 1:
                            SA0.CurrentSpeechtestShortName = tempDualSpeech.SpeechTestsAssociation[1].SpeechShortTestName;
                            SA0.Aided = false;
                            _spinTest = (tempDualSpeech.SpeechTestsAssociation[1].SpeechMaterialID == 25);
                            break;
                        case 2:
                            SA0.CurrentSpeechtestShortName = tempDualSpeech.SpeechTestsAssociation[2].SpeechShortTestName;
                            SA0.Aided = false;
                            break;
                        case 3:
                            SA0.CurrentSpeechtestShortName = tempDualSpeech.SpeechTestsAssociation[3].SpeechShortTestName;
                            SA0.Aided = false;
                            break;
                        case 4:
                            SA0.CurrentSpeechtestShortName = tempDualSpeech.SpeechTestsAssociation[0].SpeechShortTestName + AidedAppendix;
                            SA0.Aided = true;
                            _anlTest = (tempDualSpeech.SpeechTestsAssociation[0].SpeechMaterialID == 25); ;
                            break;
                        case 5:
                            SA0.CurrentSpeechtestShortName = tempDualSpeech.SpeechTestsAssociation[1].SpeechShortTestName + AidedAppendix;
                            SA0.Aided = true;
                            _spinTest = (tempDualSpeech.SpeechTestsAssociation[1].SpeechMaterialID == 25);
                            break;
                        case 6:
                            SA0.CurrentSpeechtestShortName = tempDualSpeech.SpeechTestsAssociation[2].SpeechShortTestName + AidedAppendix;
                            SA0.Aided = true;
                            break;
                        case 7:
                            SA0.CurrentSpeechtestShortName = tempDualSpeech.SpeechTestsAssociation[3].SpeechShortTestName + AidedAppendix;
                            SA0.Aided = true;
                            break;
                    }

                    switch (SA0.SpeechTestIndex)
                    {
                        case WR1:
                        case WR1_Aided:
                            SA0.CurveTypeSpeech = (SA0.Aided) ? CurveType.WR1_Aided : CurveType.WR1_UnAided;
                            // ANL start: hides the answer and repeat buttons, sets both step
                            // buttons to 5, puts CH1 at the stored MCL and CH2 10 dB lower, and
                            // makes both outputs binaural. With no heard MCL point, GetMCLInDB
                            // returns 60, giving 60 and 50.
                            if (_anlTest)
                            {
                                buttonHeardOk.Visible = false;
                                buttonWrong.Visible = false;
                                btnRepeat.Visible = false;
                                Display_RecognitionScore.Visible = true;
                                Display_RecognitionScore.DisplayMode = 0;// GlossyDisplay.DisplayType.ANLGraph;
                                Display_RecognitionScore.TextString = "0 dB";
                                Display_Mcl_Ucl.Visible = false;
                                this.attStepButton1.AttStepValue = 5;
                                this.attStepButton2.AttStepValue = 5;
                                this.CH1Cursor = GetMCLInDB();
                                this.CH2Cursor = GetMCLInDB() - 10;
                                this.CH1_Wav_Output = 2;
                                this.CH2_Wav_Output = 2;

                            }
                            else
                            {
                                buttonHeardOk.Visible = true;
                                buttonWrong.Visible = true;
                                btnRepeat.Visible = true;
                                Display_Mcl_Ucl.Visible = false;
                            }
                            break;
                        case WR2:
                        case WR2_Aided:

                            // SPIN start: CH2 at the MCL and CH1 20 dB below, both binaural, with
                            // both step buttons at 3. Because _spinTest makes the CH1Cursor setter
                            // skip the hardware, both session levels are sent to the card
                            // explicitly afterwards.
                            if (_spinTest)
                            {
                                this.CH2Cursor = GetMCLInDB();
                                this.CH1Cursor = GetMCLInDB() - 20;
                                this.CH1_Wav_Output = 2;
                                this.CH2_Wav_Output = 2;
                                this.attStepButton1.AttStepValue = 3;
                                this.attStepButton2.AttStepValue = 3;
                                USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                                USBcont.WaveVolume_dB_Ch2 = _SA0.Cursor_masking_dB;
                                USBcont.SetWaveVolumeDualChannel();
                            }
                            SA0.CurveTypeSpeech = (SA0.Aided) ? CurveType.WR2_Aided : CurveType.WR2_UnAided;
                            buttonHeardOk.Visible = true;
                            buttonWrong.Visible = true;
                            Display_RecognitionScore.Visible = true;
                            // Display mode 1 shows the score graph, and its text starts at "0%"
                            // for the new test.
                            Display_RecognitionScore.DisplayMode = 1;// GlossyDisplay.DisplayType.ScoreGraph;
                            Display_RecognitionScore.TextString = "0%";
                            Display_Mcl_Ucl.Visible = false;
                            btnRepeat.Visible = true;
                            break;
                        case MCL:
                        case MCL_Aided:
                            SA0.CurveTypeSpeech = (SA0.Aided) ? CurveType.MCL_Aided : CurveType.MCL_UnAided;
                            buttonHeardOk.Visible = false;
                            buttonWrong.Visible = false;
                            // For card ID "07", MCL starts with CH1 at 60, CH2 at 0, both outputs
                            // binaural, and step 5.
                            if (SpeechMaterialManager.GetInstance.CurrentCardId == "07")
                            {
                                this.attStepButton1.AttStepValue = 5;
                                this.attStepButton2.AttStepValue = 5;
                                this.CH1Cursor = 60;
                                this.CH2Cursor = 0;
                                this.CH1_Wav_Output = 2;
                                this.CH2_Wav_Output = 2;
                            }
                            btnRepeat.Visible = false;
                            Display_RecognitionScore.Visible = false;
                            Display_Mcl_Ucl.DisplayMode = 2;// GlossyDisplay.DisplayType.TextOnly;
                            Display_Mcl_Ucl.Visible = true;
                            Display_Mcl_Ucl.TextString = "";
                            // The MCL/UCL display takes the place of the hidden score display.
                            Display_Mcl_Ucl.Left = Display_RecognitionScore.Left;
                            break;
                        case UCL:
                        case UCL_Aided:
                            SA0.CurveTypeSpeech = (SA0.Aided) ? CurveType.UCL_Aided : CurveType.UCL_UnAided;
                            buttonHeardOk.Visible = false;
                            buttonWrong.Visible = false;
                            Display_Mcl_Ucl.DisplayMode = 2;// GlossyDisplay.DisplayType.TextOnly;
                            if (SpeechMaterialManager.GetInstance.CurrentCardId == "07")
                            {
                                this.attStepButton1.AttStepValue = 5;
                                this.attStepButton2.AttStepValue = 5;
                            }
                            btnRepeat.Visible = false;
                            Display_RecognitionScore.Visible = false;
                            Display_Mcl_Ucl.Visible = true;
                            Display_Mcl_Ucl.TextString = "";
                            Display_Mcl_Ucl.Left = Display_RecognitionScore.Left;
                            break;
                    }
                    Console.WriteLine("Setup Speech test by Curvtype stop: " + _sw1.Elapsed.Milliseconds + "ms.");
                    // Audiograms that already hold data keep their material; only empty ones take
                    // the newly chosen one.
                    foreach (var speechAudiogram1 in _SA0.CurrentSpeechAudiogram)
                        if (speechAudiogram1 != null && !speechAudiogram1.HasData)
                            speechAudiogram1.SpeechMaterial = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial;
                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();
                }
            }
        }
        /// <summary>
        /// Returns the level of the first point of the MCL curve, aided or unaided as the session
        /// is, for the current output, when that point is heard. Otherwise it returns 60.
        /// Keypress_StorePoint inserts MCL points at index 0, so this is the most recently stored
        /// one.
        /// </summary>
        private int GetMCLInDB()
        {
            CurveType makecurvetype = (SA0.Aided) ? CurveType.MCL_Aided : CurveType.MCL_UnAided;

            SpeechAudiogram speechAudiogram = _SA0.GetSpeechAudiogram(_SA0.SignalOutputSpeech, makecurvetype,
                                                                        SignalType.AuxiliarySignal);
            int _tempMCL = 60;
            if (speechAudiogram != null && speechAudiogram.HasData)
                if (speechAudiogram.Curve[0].Status == AudioPointStatus.Heard)
                    _tempMCL = speechAudiogram.Curve[0].dBLevel;
            return _tempMCL;
        }

       #endregion

        /// <summary>
        /// Must run before InitEachSessionStart and before any playback. It links the parent
        /// container and the USB device and fills the test-type drop-down, which sets
        /// speechCurveTypeInitialized.
        /// </summary>
        public void InitOneTime()
        {
            Ocont = this.Parent as OperationControlContainer;
            USBcont = BusinessLogic.USBManager.GetInstance.ConnectedDevice;
            FillSignalCurvtypeDropDown();
        }

        /// <summary>
        /// Called everytime the audiogram gets updated in some way,
        /// after updated some UI controls..
        /// </summary>
        private void _SA0_OnSpeechSessionAudiogramLayoutChange(object sender, EventArgs e)
        {
            //if rotated, get the new pictures...
            if (Forms.MainForm.GetInstance.RightControl.MainSpeechGraphics.Audiogram_Layout_Rotated)
            {
                // In the rotated layout the up button gets the down arrow and the down button the
                // up arrow; otherwise right and left arrows are used.
                this.Button_CH1_dBlevel_Up.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.ArrowDown, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.ArrowDown.Size), true);
                this.Button_CH1_dBlevel_Down.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.ArrowUp, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.ArrowUp.Size), true);

                this.Button_CH2_dBlevel_Up.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.ArrowDown, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.ArrowDown.Size), true);
                this.Button_CH2_dBlevel_Down.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.ArrowUp, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.ArrowUp.Size), true);

            }
            else
            {
                this.Button_CH1_dBlevel_Up.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.ArrowRight2, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.ArrowRight2.Size), true);
                this.Button_CH1_dBlevel_Down.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.ArrowLeft2, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.ArrowLeft2.Size), true);

                this.Button_CH2_dBlevel_Up.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.ArrowRight2, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.ArrowRight2.Size), true);
                this.Button_CH2_dBlevel_Down.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.ArrowLeft2, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.ArrowLeft2.Size), true);
            }

            // Builds speechMaterialText as "(Material, Type, <item 780> Group : Description)". The
            // description part is dropped when empty, and nothing is rebuilt when no group is
            // current.
            SpeechMaterialManager _instance = SpeechMaterialManager.GetInstance;
            string StrStatusGroup = "";

            // check if CurrentSpeechMaterialGroup is null, and if so then don't add it to speechMaterialText
            if (_instance.CurrentSpeechMaterialGroup != null)
                StrStatusGroup = _instance.CurrentSpeechMaterialGroup.Description;

            if (StrStatusGroup != "")
                StrStatusGroup = " : " + StrStatusGroup;

            if (_instance.CurrentSpeechMaterialGroup != null)
            speechMaterialText = "(" + _instance.CurrentSpeechMaterial.SpeechMaterialFriendlyName + ", " +
                                  _instance.CurrentSpeechMaterialType.Name + ", " +
                                  LanguageManager.GetInstance.GetItem(780) + " " + _instance.CurrentSpeechMaterialGroup.Name + 
                                  StrStatusGroup + ")";


            // Then prefixes the test's short name and the speech test text, updates the group
            // label, and relabels the top bars.
            if (_instance.CurrentSpeechMaterial != null && _instance.CurrentSpeechMaterialGroup != null)
                {
                    speechMaterialText = SA0.CurrentSpeechtestShortName + " " + _TextSpeechTest + " " + speechMaterialText;
                    label_group_index.Text = _instance.CurrentSpeechMaterialGroup.Name.ToString();
                
                    SetTopIndicator();
                }
        }

        private void buttonHeardOk_Click(object sender, EventArgs e)
        {
            Keypress_HeardOk();

        }
        private void buttonWrong_Click(object sender, EventArgs e)
        {
            Keypress_Wrong();
        }
        /// <summary>
        /// Each tick runs state 5, which either moves on to the next word or stops the timer to
        /// wait for an answer.
        /// </summary>
        private void WordTimer_Tick(object sender, EventArgs e)
        {
            _State = 5;
            SpeechStateTest(this, e);
        }
        private void buttonStore_Click(object sender, EventArgs e)
        {
            Keypress_StorePoint();
        }
        /// <summary>
        /// Replays the current word on the card from its start position at CH1's level, then
        /// re-enters state 2, which re-arms the timer.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            WordsControlStruct MyWord = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex];

            USBcont.WaveVolume_dB = this.CH1Cursor;
            USBcont.SetWaveVolumeDualChannel();

            USBcont.WaveStartTime = MyWord.StartPos;
            USBcont.WavSetTime();
            USBcont.PlayWav(true, true);

            WordTimer.Interval = MyWord.TimeLenght;
            
            wordListControl2.UpdateWordList();
            _State = 2;
            SpeechStateTest(this, EventArgs.Empty);
        }
        /// <summary>
        /// Rescales the images, applies the texts, and hooks the drop-down's DropDown event so its
        /// list width fits the longest item.
        /// </summary>
        private void DualSpeechControlPanel_Load(object sender, EventArgs e)
        {
            RescaleDPISensitiveControls();
            SetLanguage();
            SpeechCurveTypeDrobDown.ComboBoxEx.DropDown += CurveTypeDrobDown_DropDown;
            SelectSpeechMaterial1.ShowDualChannelMaterial = true;
        }
        /// <summary>
        /// Widens the list, never narrows it, to the widest item text plus 70 DPI-scaled pixels for
        /// the image. A scrollbar width is added when there are more items than MaxDropDownItems.
        /// </summary>
        private void CurveTypeDrobDown_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;

            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;

            int vertScrollBarWidth =
                (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;
            int newWidth;

            foreach (ComboBoxExItem s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s.Text, font).Width
                    + vertScrollBarWidth + GeneralHelper.GetInstance.GetDPICorrectedVal(70);
                if (width < newWidth)
                    width = newWidth;
            }
            senderComboBox.DropDownWidth = width;
        }
        private void buttonCH1Enable_Click(object sender, EventArgs e)
        {
            Keypress_CH1OnOff();
        }
        private void buttonCH2Enable_Click(object sender, EventArgs e)
        {
            Keypress_CH2OnOff();
        }
        /// <summary>
        /// Each change of test type runs UpdateSpeechTestSelection again.
        /// </summary>
        private void SpeechCurveTypeDrobDown_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSpeechTestSelection();
        }
        /// <summary>
        /// Start/pause button. The Discard button of state 6 is wired to this handler too.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            Keypress_StartPauseTest();
        }
        /// <summary>
        /// The += 1 relies on the track-side setter mapping 2 back to 0.
        /// </summary>
        private void Button_CH1_Wav_track_Click(object sender, EventArgs e)
        {
            CH1_Wav_trackSide += 1;
        }
        private void Button_CH2_Wav_track_Click(object sender, EventArgs e)
        {
            CH2_Wav_trackSide += 1;
        }
        /// <summary>
        /// The += 1 relies on the output setter mapping 3 back to 0.
        /// </summary>
        private void Button_CH1_Output_Click(object sender, EventArgs e)
        {
            CH1_Wav_Output += 1;
        }
        private void Button_CH2_Output_Click(object sender, EventArgs e)
        {
            CH2_Wav_Output += 1;
        }
        private void Button_CH1_dBlevel_Up_Click(object sender, EventArgs e)
        {
            Keypress_CH1_dB_LevelUp();
        }
        private void Button_CH1_dBlevel_Down_Click(object sender, EventArgs e)
        {
            Keypress_CH1_dB_LevelDown();
        }
        private void Button_CH2_dBlevel_Up_Click(object sender, EventArgs e)
        {
            Keypress_CH2_dB_LevelUp();
        }
        private void Button_CH2_dBlevel_Down_Click(object sender, EventArgs e)
        {
            Keypress_CH2_dBLevelDown();
        }
        /// <summary>
        /// Moves to the previous word group in the manager, refreshes the list, and raises both
        /// session events so the top bars and label follow.
        /// </summary>
        private void buttonWordDown_Click(object sender, EventArgs e)
        {
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex -= 1;
            wordListControl2.UpdateWordList();
            SA0.RaiseOnChangedEvent();
            _SA0.RaiseOnAudioSessionLayoutChangedEvent();
        }
        private void buttonWordUp_Click(object sender, EventArgs e)
        {
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex += 1;
            wordListControl2.UpdateWordList();
            SA0.RaiseOnChangedEvent();
            _SA0.RaiseOnAudioSessionLayoutChangedEvent();
        }
        /// <summary>
        /// Places the popup centred over the button and directly above it. With a 300-pixel popup
        /// and a 35-pixel button, it sits (300 - 35) / 2 = 132 pixels left of the button's screen
        /// X.
        /// </summary>
        private void buttonSelectWordList_CheckedChanged(object sender, EventArgs e)
        {
            Point p = buttonSelectWordList.PointToScreen(Point.Empty);
            int central_offset = (SelectSpeechMaterial1.Width - this.buttonSelectWordList.Width) / 2;
            
            SelectSpeechMaterial1.Location = new Point(p.X - central_offset, p.Y - SelectSpeechMaterial1.Height);
            SelectSpeechMaterial1.Visible = buttonSelectWordList.Checked;
        }
        private void buttonSetup_Click(object sender, EventArgs e)
        {
            Keypress_OpenSpeechSetup();
        }
        private void buttonStopTest_Click(object sender, EventArgs e)
        {
            EndSession();
        }
        /// <summary>
        /// Forwards the step chosen on each attenuator step button. The setter may round the level
        /// to the new step.
        /// </summary>
        private void attStepButton1_StepValueChanged(object sender, EventArgs e)
        {
            CH1AttStepSize = attStepButton1.AttStepValue;
        }
        private void attStepButton2_StepValueChanged(object sender, EventArgs e)
        {
            CH2AttStepSize = attStepButton2.AttStepValue;
        }
        /// <summary>
        /// Toggles between free-field and air output. It clamps both levels to the new mode's
        /// maximum and runs both output setters again, so SignalOutputSpeech switches between
        /// free-field and air-conductor values. It then stores the card volumes (-10 for muted
        /// channels) and finally recalculates the calibration offset, which depends on the
        /// SignalOutputSpeech just set.
        /// </summary>
        private void btnSignalOutput_Click(object sender, EventArgs e)
        {
            _freeFieldOutput = !_freeFieldOutput;
            int _MaxDBlevel = 0;
            if (_freeFieldOutput)
            {
                btnSignalOutput.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.speaker_square, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.speaker_square.Size), true);
                _MaxDBlevel = InstrumentManager.GetInstance.MaxdBLevelSpeechFF;
                // The first argument is 1 in free-field mode and 0 in air mode; the others are the
                // same in both.
                USBcont.send_command(1, 0, 0, 9,0);
            }
            else
            {
                btnSignalOutput.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.headset_square, GeneralHelper.GetInstance.GetDPICorrectedSize(AudioConsole.Properties.Resources.headset_square.Size), true);
                _MaxDBlevel = InstrumentManager.GetInstance.MaxdBLevelSpeechAir;
                USBcont.send_command(0, 0, 0, 9,0);
            }
            if (this.CH1Cursor > _MaxDBlevel) this.CH1Cursor = _MaxDBlevel;
            if (this.CH2Cursor > _MaxDBlevel) this.CH2Cursor = _MaxDBlevel;

            // Assigning each output to itself runs its setter again with the new _freeFieldOutput
            // value.
            CH1_Wav_Output = CH1_Wav_Output;
            CH2_Wav_Output = CH2_Wav_Output;

            if (_ch1Active) USBcont.WaveVolume_dB = this.CH1Cursor;
            else USBcont.WaveVolume_dB = -10;
            if (_ch2Active) USBcont.WaveVolume_dB_Ch2 = this.CH2Cursor;
            else USBcont.WaveVolume_dB_Ch2 = -10;
            SetCardPlaybackLevelCalibrationOffsetForTransducer();
           
        }

        #region Windows

        /// <summary>
        /// Designer container holding WordTimer; it is disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DualSpeechControlPanel));
            this.Button_CH1_Output = new System.Windows.Forms.Button();
            this.Button_CH1_dBlevel_Down = new System.Windows.Forms.Button();
            this.Button_CH1_dBlevel_Up = new System.Windows.Forms.Button();
            this.buttonCH1Enable = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picBoxCH1WavTrack = new System.Windows.Forms.PictureBox();
            this.lblCH1WavTrack = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Button_CH2_Wav_track = new System.Windows.Forms.Button();
            this.Button_CH2_Output = new System.Windows.Forms.Button();
            this.Button_CH2_dBlevel_Up = new System.Windows.Forms.Button();
            this.buttonCH2Enable = new System.Windows.Forms.Button();
            this.Button_CH2_dBlevel_Down = new System.Windows.Forms.Button();
            this.buttonStore = new System.Windows.Forms.Button();
            this.buttonWrong = new System.Windows.Forms.Button();
            this.buttonHeardOk = new System.Windows.Forms.Button();
            this.buttonStartTest = new System.Windows.Forms.Button();
            this.WordTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonWordDown = new System.Windows.Forms.Button();
            this.buttonWordUp = new System.Windows.Forms.Button();
            this.label_group_index = new System.Windows.Forms.Label();
            this.buttonSelectWordList = new System.Windows.Forms.CheckBox();
            this.lblWordList = new System.Windows.Forms.Label();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.buttonStopTest = new System.Windows.Forms.Button();
            this.btnRepeat = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSignalOutput = new System.Windows.Forms.Button();
            this.SpeechCurveTypeDrobDown = new AudioConsole.Presentation.UserControls.GlossyDrobDown();
            this.Topbar_CH1 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.Display_Mcl_Ucl = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.Display_RecognitionScore = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.wordListControl2 = new AudioConsole.Presentation.UserControls.WordListControl();
            this.attStepButton2 = new attStepButton();
            this.Topbar_CH2 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.Display_CH2 = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this.attStepButton1 = new attStepButton();
            this.Display_CH1 = new AudioConsole.Presentation.UserControls.GlossyDisplay();
            this._communicationControl1 = new AudioConsole.Presentation.UserControls.CommunicationControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCH1WavTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_CH1_Output
            // 
            this.Button_CH1_Output.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_CH1_Output.Image = global::AudioConsole.Properties.Resources.leftear;
            this.Button_CH1_Output.Location = new System.Drawing.Point(106, 21);
            this.Button_CH1_Output.Name = "Button_CH1_Output";
            this.Button_CH1_Output.Size = new System.Drawing.Size(54, 49);
            this.Button_CH1_Output.TabIndex = 56;
            this.Button_CH1_Output.Text = " L";
            this.Button_CH1_Output.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.Button_CH1_Output.UseVisualStyleBackColor = true;
            this.Button_CH1_Output.Click += new System.EventHandler(this.Button_CH1_Output_Click);
            // 
            // Button_CH1_dBlevel_Down
            // 
            this.Button_CH1_dBlevel_Down.Image = ((System.Drawing.Image)(resources.GetObject("Button_CH1_dBlevel_Down.Image")));
            this.Button_CH1_dBlevel_Down.Location = new System.Drawing.Point(53, 142);
            this.Button_CH1_dBlevel_Down.Name = "Button_CH1_dBlevel_Down";
            this.Button_CH1_dBlevel_Down.Size = new System.Drawing.Size(54, 54);
            this.Button_CH1_dBlevel_Down.TabIndex = 60;
            this.Button_CH1_dBlevel_Down.UseVisualStyleBackColor = true;
            this.Button_CH1_dBlevel_Down.Click += new System.EventHandler(this.Button_CH1_dBlevel_Down_Click);
            // 
            // Button_CH1_dBlevel_Up
            // 
            this.Button_CH1_dBlevel_Up.Image = ((System.Drawing.Image)(resources.GetObject("Button_CH1_dBlevel_Up.Image")));
            this.Button_CH1_dBlevel_Up.Location = new System.Drawing.Point(106, 142);
            this.Button_CH1_dBlevel_Up.Name = "Button_CH1_dBlevel_Up";
            this.Button_CH1_dBlevel_Up.Size = new System.Drawing.Size(54, 54);
            this.Button_CH1_dBlevel_Up.TabIndex = 59;
            this.Button_CH1_dBlevel_Up.UseVisualStyleBackColor = true;
            this.Button_CH1_dBlevel_Up.Click += new System.EventHandler(this.Button_CH1_dBlevel_Up_Click);
            // 
            // buttonCH1Enable
            // 
            this.buttonCH1Enable.Image = global::AudioConsole.Properties.Resources.tone3;
            this.buttonCH1Enable.Location = new System.Drawing.Point(0, 142);
            this.buttonCH1Enable.Name = "buttonCH1Enable";
            this.buttonCH1Enable.Size = new System.Drawing.Size(54, 54);
            this.buttonCH1Enable.TabIndex = 62;
            this.buttonCH1Enable.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonCH1Enable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonCH1Enable.UseVisualStyleBackColor = true;
            this.buttonCH1Enable.Click += new System.EventHandler(this.buttonCH1Enable_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.attStepButton1);
            this.panel1.Controls.Add(this.picBoxCH1WavTrack);
            this.panel1.Controls.Add(this.lblCH1WavTrack);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.Button_CH1_Output);
            this.panel1.Controls.Add(this.Button_CH1_dBlevel_Up);
            this.panel1.Controls.Add(this.buttonCH1Enable);
            this.panel1.Controls.Add(this.Button_CH1_dBlevel_Down);
            this.panel1.Controls.Add(this.Display_CH1);
            this.panel1.Location = new System.Drawing.Point(3, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 197);
            this.panel1.TabIndex = 65;
            // 
            // picBoxCH1WavTrack
            // 
            this.picBoxCH1WavTrack.Image = global::AudioConsole.Properties.Resources.wavfile_gray;
            this.picBoxCH1WavTrack.Location = new System.Drawing.Point(23, 24);
            this.picBoxCH1WavTrack.Name = "picBoxCH1WavTrack";
            this.picBoxCH1WavTrack.Size = new System.Drawing.Size(32, 46);
            this.picBoxCH1WavTrack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxCH1WavTrack.TabIndex = 68;
            this.picBoxCH1WavTrack.TabStop = false;
            // 
            // lblCH1WavTrack
            // 
            this.lblCH1WavTrack.AutoSize = true;
            this.lblCH1WavTrack.Location = new System.Drawing.Point(3, 39);
            this.lblCH1WavTrack.Name = "lblCH1WavTrack";
            this.lblCH1WavTrack.Size = new System.Drawing.Size(13, 13);
            this.lblCH1WavTrack.TabIndex = 67;
            this.lblCH1WavTrack.Text = "L";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AudioConsole.Properties.Resources.BlackArrowLeft;
            this.pictureBox1.Location = new System.Drawing.Point(61, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(41, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 66;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.attStepButton2);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.Topbar_CH2);
            this.panel2.Controls.Add(this.Button_CH2_Wav_track);
            this.panel2.Controls.Add(this.Button_CH2_Output);
            this.panel2.Controls.Add(this.Button_CH2_dBlevel_Up);
            this.panel2.Controls.Add(this.buttonCH2Enable);
            this.panel2.Controls.Add(this.Button_CH2_dBlevel_Down);
            this.panel2.Controls.Add(this.Display_CH2);
            this.panel2.Location = new System.Drawing.Point(581, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(161, 197);
            this.panel2.TabIndex = 66;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::AudioConsole.Properties.Resources.BlackArrowLeft;
            this.pictureBox2.Location = new System.Drawing.Point(61, 32);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(41, 31);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 66;
            this.pictureBox2.TabStop = false;
            // 
            // Button_CH2_Wav_track
            // 
            this.Button_CH2_Wav_track.Image = global::AudioConsole.Properties.Resources.wavfile_gray;
            this.Button_CH2_Wav_track.Location = new System.Drawing.Point(0, 21);
            this.Button_CH2_Wav_track.Name = "Button_CH2_Wav_track";
            this.Button_CH2_Wav_track.Size = new System.Drawing.Size(54, 49);
            this.Button_CH2_Wav_track.TabIndex = 54;
            this.Button_CH2_Wav_track.Text = "R";
            this.Button_CH2_Wav_track.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_CH2_Wav_track.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.Button_CH2_Wav_track.UseVisualStyleBackColor = true;
            this.Button_CH2_Wav_track.Click += new System.EventHandler(this.Button_CH2_Wav_track_Click);
            // 
            // Button_CH2_Output
            // 
            this.Button_CH2_Output.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_CH2_Output.Image = global::AudioConsole.Properties.Resources.rightear;
            this.Button_CH2_Output.Location = new System.Drawing.Point(106, 21);
            this.Button_CH2_Output.Name = "Button_CH2_Output";
            this.Button_CH2_Output.Size = new System.Drawing.Size(54, 49);
            this.Button_CH2_Output.TabIndex = 56;
            this.Button_CH2_Output.Text = "R";
            this.Button_CH2_Output.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.Button_CH2_Output.UseVisualStyleBackColor = true;
            this.Button_CH2_Output.Click += new System.EventHandler(this.Button_CH2_Output_Click);
            // 
            // Button_CH2_dBlevel_Up
            // 
            this.Button_CH2_dBlevel_Up.Image = ((System.Drawing.Image)(resources.GetObject("Button_CH2_dBlevel_Up.Image")));
            this.Button_CH2_dBlevel_Up.Location = new System.Drawing.Point(106, 142);
            this.Button_CH2_dBlevel_Up.Name = "Button_CH2_dBlevel_Up";
            this.Button_CH2_dBlevel_Up.Size = new System.Drawing.Size(54, 54);
            this.Button_CH2_dBlevel_Up.TabIndex = 59;
            this.Button_CH2_dBlevel_Up.UseVisualStyleBackColor = true;
            this.Button_CH2_dBlevel_Up.Click += new System.EventHandler(this.Button_CH2_dBlevel_Up_Click);
            // 
            // buttonCH2Enable
            // 
            this.buttonCH2Enable.Image = ((System.Drawing.Image)(resources.GetObject("buttonCH2Enable.Image")));
            this.buttonCH2Enable.Location = new System.Drawing.Point(0, 142);
            this.buttonCH2Enable.Name = "buttonCH2Enable";
            this.buttonCH2Enable.Size = new System.Drawing.Size(54, 54);
            this.buttonCH2Enable.TabIndex = 62;
            this.buttonCH2Enable.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonCH2Enable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonCH2Enable.UseVisualStyleBackColor = true;
            this.buttonCH2Enable.Click += new System.EventHandler(this.buttonCH2Enable_Click);
            // 
            // Button_CH2_dBlevel_Down
            // 
            this.Button_CH2_dBlevel_Down.Image = ((System.Drawing.Image)(resources.GetObject("Button_CH2_dBlevel_Down.Image")));
            this.Button_CH2_dBlevel_Down.Location = new System.Drawing.Point(53, 142);
            this.Button_CH2_dBlevel_Down.Name = "Button_CH2_dBlevel_Down";
            this.Button_CH2_dBlevel_Down.Size = new System.Drawing.Size(54, 54);
            this.Button_CH2_dBlevel_Down.TabIndex = 60;
            this.Button_CH2_dBlevel_Down.UseVisualStyleBackColor = true;
            this.Button_CH2_dBlevel_Down.Click += new System.EventHandler(this.Button_CH2_dBlevel_Down_Click);
            // 
            // buttonStore
            // 
            this.buttonStore.Enabled = false;
            this.buttonStore.Image = global::AudioConsole.Properties.Resources.storesymbol;
            this.buttonStore.Location = new System.Drawing.Point(170, 143);
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.Size = new System.Drawing.Size(54, 54);
            this.buttonStore.TabIndex = 71;
            this.buttonStore.UseVisualStyleBackColor = true;
            this.buttonStore.Click += new System.EventHandler(this.buttonStore_Click);
            // 
            // buttonWrong
            // 
            this.buttonWrong.Enabled = false;
            this.buttonWrong.Image = global::AudioConsole.Properties.Resources.incorrect_black;
            this.buttonWrong.Location = new System.Drawing.Point(276, 143);
            this.buttonWrong.Name = "buttonWrong";
            this.buttonWrong.Size = new System.Drawing.Size(54, 54);
            this.buttonWrong.TabIndex = 70;
            this.buttonWrong.UseVisualStyleBackColor = true;
            this.buttonWrong.Click += new System.EventHandler(this.buttonWrong_Click);
            // 
            // buttonHeardOk
            // 
            this.buttonHeardOk.Enabled = false;
            this.buttonHeardOk.Image = global::AudioConsole.Properties.Resources.correct_black;
            this.buttonHeardOk.Location = new System.Drawing.Point(223, 143);
            this.buttonHeardOk.Name = "buttonHeardOk";
            this.buttonHeardOk.Size = new System.Drawing.Size(54, 54);
            this.buttonHeardOk.TabIndex = 69;
            this.buttonHeardOk.UseVisualStyleBackColor = true;
            this.buttonHeardOk.Click += new System.EventHandler(this.buttonHeardOk_Click);
            // 
            // buttonStartTest
            // 
            this.buttonStartTest.Image = global::AudioConsole.Properties.Resources.play_48x48;
            this.buttonStartTest.Location = new System.Drawing.Point(336, 87);
            this.buttonStartTest.Name = "buttonStartTest";
            this.buttonStartTest.Size = new System.Drawing.Size(54, 54);
            this.buttonStartTest.TabIndex = 72;
            this.buttonStartTest.UseVisualStyleBackColor = true;
            this.buttonStartTest.Click += new System.EventHandler(this.button6_Click);
            // 
            // WordTimer
            // 
            this.WordTimer.Interval = 10;
            this.WordTimer.Tick += new System.EventHandler(this.WordTimer_Tick);
            // 
            // buttonWordDown
            // 
            this.buttonWordDown.Image = global::AudioConsole.Properties.Resources.Triangle_right;
            this.buttonWordDown.Location = new System.Drawing.Point(471, 4);
            this.buttonWordDown.Name = "buttonWordDown";
            this.buttonWordDown.Size = new System.Drawing.Size(23, 23);
            this.buttonWordDown.TabIndex = 81;
            this.buttonWordDown.UseVisualStyleBackColor = true;
            this.buttonWordDown.Click += new System.EventHandler(this.buttonWordDown_Click);
            // 
            // buttonWordUp
            // 
            this.buttonWordUp.Image = global::AudioConsole.Properties.Resources.Triangle_left;
            this.buttonWordUp.Location = new System.Drawing.Point(509, 4);
            this.buttonWordUp.Name = "buttonWordUp";
            this.buttonWordUp.Size = new System.Drawing.Size(23, 23);
            this.buttonWordUp.TabIndex = 80;
            this.buttonWordUp.UseVisualStyleBackColor = true;
            this.buttonWordUp.Click += new System.EventHandler(this.buttonWordUp_Click);
            // 
            // label_group_index
            // 
            this.label_group_index.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_group_index.Location = new System.Drawing.Point(489, 8);
            this.label_group_index.Name = "label_group_index";
            this.label_group_index.Size = new System.Drawing.Size(25, 14);
            this.label_group_index.TabIndex = 82;
            this.label_group_index.Text = "10";
            this.label_group_index.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSelectWordList
            // 
            this.buttonSelectWordList.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonSelectWordList.Image = global::AudioConsole.Properties.Resources.browseFolder;
            this.buttonSelectWordList.Location = new System.Drawing.Point(531, 4);
            this.buttonSelectWordList.Name = "buttonSelectWordList";
            this.buttonSelectWordList.Size = new System.Drawing.Size(35, 23);
            this.buttonSelectWordList.TabIndex = 79;
            this.buttonSelectWordList.UseVisualStyleBackColor = true;
            this.buttonSelectWordList.CheckedChanged += new System.EventHandler(this.buttonSelectWordList_CheckedChanged);
            // 
            // lblWordList
            // 
            this.lblWordList.AutoSize = true;
            this.lblWordList.Location = new System.Drawing.Point(397, 7);
            this.lblWordList.Name = "lblWordList";
            this.lblWordList.Size = new System.Drawing.Size(52, 13);
            this.lblWordList.TabIndex = 78;
            this.lblWordList.Text = "WordList:";
            // 
            // buttonSetup
            // 
            this.buttonSetup.Image = global::AudioConsole.Properties.Resources.audiosetup2;
            this.buttonSetup.Location = new System.Drawing.Point(336, 0);
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.Size = new System.Drawing.Size(54, 62);
            this.buttonSetup.TabIndex = 83;
            this.buttonSetup.UseVisualStyleBackColor = true;
            this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
            // 
            // buttonStopTest
            // 
            this.buttonStopTest.Enabled = false;
            this.buttonStopTest.Image = global::AudioConsole.Properties.Resources.Stop_48x48;
            this.buttonStopTest.Location = new System.Drawing.Point(336, 143);
            this.buttonStopTest.Name = "buttonStopTest";
            this.buttonStopTest.Size = new System.Drawing.Size(54, 54);
            this.buttonStopTest.TabIndex = 84;
            this.buttonStopTest.UseVisualStyleBackColor = true;
            this.buttonStopTest.Click += new System.EventHandler(this.buttonStopTest_Click);
            // 
            // btnRepeat
            // 
            this.btnRepeat.Enabled = false;
            this.btnRepeat.Image = global::AudioConsole.Properties.Resources.repeat;
            this.btnRepeat.Location = new System.Drawing.Point(336, 61);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(54, 27);
            this.btnRepeat.TabIndex = 86;
            this.btnRepeat.UseVisualStyleBackColor = true;
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.Controls.Add(this.btnSignalOutput, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.SpeechCurveTypeDrobDown, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(171, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(159, 49);
            this.tableLayoutPanel1.TabIndex = 87;
            // 
            // btnSignalOutput
            // 
            this.btnSignalOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSignalOutput.Image = global::AudioConsole.Properties.Resources.headset_square;
            this.btnSignalOutput.Location = new System.Drawing.Point(0, 0);
            this.btnSignalOutput.Margin = new System.Windows.Forms.Padding(0);
            this.btnSignalOutput.Name = "btnSignalOutput";
            this.btnSignalOutput.Size = new System.Drawing.Size(55, 49);
            this.btnSignalOutput.TabIndex = 87;
            this.btnSignalOutput.UseVisualStyleBackColor = true;
            this.btnSignalOutput.Click += new System.EventHandler(this.btnSignalOutput_Click);
            // 
            // SpeechCurveTypeDrobDown
            // 
            this.SpeechCurveTypeDrobDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpeechCurveTypeDrobDown.Location = new System.Drawing.Point(55, 0);
            this.SpeechCurveTypeDrobDown.Margin = new System.Windows.Forms.Padding(0);
            this.SpeechCurveTypeDrobDown.MouseClickEnabled = true;
            this.SpeechCurveTypeDrobDown.Name = "SpeechCurveTypeDrobDown";
            this.SpeechCurveTypeDrobDown.SelectedIndex = -1;
            this.SpeechCurveTypeDrobDown.Size = new System.Drawing.Size(104, 49);
            this.SpeechCurveTypeDrobDown.TabIndex = 86;
            this.SpeechCurveTypeDrobDown.OnSelectedIndexChanged += new System.EventHandler(this.SpeechCurveTypeDrobDown_OnSelectedIndexChanged);
            // 
            // Topbar_CH1
            // 
            this.Topbar_CH1.EarIndex = 0;
            this.Topbar_CH1.Location = new System.Drawing.Point(3, 0);
            this.Topbar_CH1.Margin = new System.Windows.Forms.Padding(4);
            this.Topbar_CH1.MaximumSize = new System.Drawing.Size(1024, 22);
            this.Topbar_CH1.Name = "Topbar_CH1";
            this.Topbar_CH1.PatientResponseIndicator = false;
            this.Topbar_CH1.ResponseTxtStr = "Response";
            this.Topbar_CH1.Size = new System.Drawing.Size(327, 22);
            this.Topbar_CH1.TabIndex = 61;
            this.Topbar_CH1.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Leftside;
            this.Topbar_CH1.TextString = "CH1";
            this.Topbar_CH1.ToneIndicator = false;
            this.Topbar_CH1.ToneTxtStr = "Tone";
            // 
            // Display_Mcl_Ucl
            // 
            this.Display_Mcl_Ucl.BackColor = System.Drawing.Color.Black;
            this.Display_Mcl_Ucl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Display_Mcl_Ucl.DisplayMode = 0;
            this.Display_Mcl_Ucl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Display_Mcl_Ucl.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Display_Mcl_Ucl.ForeColor = System.Drawing.Color.White;
            this.Display_Mcl_Ucl.Location = new System.Drawing.Point(171, 73);
            this.Display_Mcl_Ucl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Display_Mcl_Ucl.Name = "Display_Mcl_Ucl";
            this.Display_Mcl_Ucl.PenColor = System.Drawing.Color.Aqua;
            this.Display_Mcl_Ucl.Size = new System.Drawing.Size(159, 69);
            this.Display_Mcl_Ucl.TabIndex = 76;
            this.Display_Mcl_Ucl.Text_HL_SPL = "";
            this.Display_Mcl_Ucl.Text_RightAnswer = "66";
            this.Display_Mcl_Ucl.Text_WrongAnswer = "88";
            this.Display_Mcl_Ucl.TextString = "MCL/UCL";
            this.Display_Mcl_Ucl.UseRoundedCorners = true;
            this.Display_Mcl_Ucl.Visible = false;
            // 
            // Display_RecognitionScore
            // 
            this.Display_RecognitionScore.BackColor = System.Drawing.Color.Black;
            this.Display_RecognitionScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Display_RecognitionScore.DisplayMode = 1;
            this.Display_RecognitionScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Display_RecognitionScore.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 18.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Display_RecognitionScore.ForeColor = System.Drawing.Color.White;
            this.Display_RecognitionScore.Location = new System.Drawing.Point(171, 73);
            this.Display_RecognitionScore.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Display_RecognitionScore.Name = "Display_RecognitionScore";
            this.Display_RecognitionScore.PenColor = System.Drawing.Color.Aqua;
            this.Display_RecognitionScore.Size = new System.Drawing.Size(159, 69);
            this.Display_RecognitionScore.TabIndex = 68;
            this.Display_RecognitionScore.Text_HL_SPL = "";
            this.Display_RecognitionScore.Text_RightAnswer = "-";
            this.Display_RecognitionScore.Text_WrongAnswer = "-";
            this.Display_RecognitionScore.TextString = "100%";
            this.Display_RecognitionScore.UseRoundedCorners = true;
            // 
            // wordListControl2
            // 
            this.wordListControl2.BackColor = System.Drawing.SystemColors.Control;
            this.wordListControl2.Location = new System.Drawing.Point(397, 33);
            this.wordListControl2.Margin = new System.Windows.Forms.Padding(4);
            this.wordListControl2.Name = "wordListControl2";
            this.wordListControl2.Size = new System.Drawing.Size(177, 163);
            this.wordListControl2.TabIndex = 67;
            // 
            // attStepButton2
            // 
            this.attStepButton2.AttStepValue = 5;
            this.attStepButton2.BackColor = System.Drawing.Color.Black;
            this.attStepButton2.Border_Bottom = false;
            this.attStepButton2.Border_Left = false;
            this.attStepButton2.Border_Right = false;
            this.attStepButton2.Border_Top = false;
            this.attStepButton2.Location = new System.Drawing.Point(125, 123);
            this.attStepButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.attStepButton2.Name = "attStepButton2";
            this.attStepButton2.Size = new System.Drawing.Size(32, 17);
            this.attStepButton2.TabIndex = 86;
            this.attStepButton2.StepValueChanged += new System.EventHandler(this.attStepButton2_StepValueChanged);
            // 
            // Topbar_CH2
            // 
            this.Topbar_CH2.EarIndex = 1;
            this.Topbar_CH2.Location = new System.Drawing.Point(0, -1);
            this.Topbar_CH2.Margin = new System.Windows.Forms.Padding(4);
            this.Topbar_CH2.MaximumSize = new System.Drawing.Size(1024, 22);
            this.Topbar_CH2.Name = "Topbar_CH2";
            this.Topbar_CH2.PatientResponseIndicator = false;
            this.Topbar_CH2.ResponseTxtStr = "Response";
            this.Topbar_CH2.Size = new System.Drawing.Size(159, 22);
            this.Topbar_CH2.TabIndex = 61;
            this.Topbar_CH2.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Leftside;
            this.Topbar_CH2.TextString = "CH2";
            this.Topbar_CH2.ToneIndicator = false;
            this.Topbar_CH2.ToneTxtStr = "Tone";
            // 
            // Display_CH2
            // 
            this.Display_CH2.BackColor = System.Drawing.Color.Black;
            this.Display_CH2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Display_CH2.DisplayMode = 0;
            this.Display_CH2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Display_CH2.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
            this.Display_CH2.ForeColor = System.Drawing.Color.White;
            this.Display_CH2.Location = new System.Drawing.Point(1, 72);
            this.Display_CH2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Display_CH2.Name = "Display_CH2";
            this.Display_CH2.PenColor = System.Drawing.Color.Aqua;
            this.Display_CH2.Size = new System.Drawing.Size(158, 69);
            this.Display_CH2.TabIndex = 58;
            this.Display_CH2.Text_HL_SPL = "";
            this.Display_CH2.Text_RightAnswer = "66";
            this.Display_CH2.Text_WrongAnswer = "88";
            this.Display_CH2.TextString = "120 dB";
            this.Display_CH2.UseRoundedCorners = true;
            // 
            // attStepButton1
            // 
            this.attStepButton1.AttStepValue = 5;
            this.attStepButton1.BackColor = System.Drawing.Color.Black;
            this.attStepButton1.Border_Bottom = false;
            this.attStepButton1.Border_Left = false;
            this.attStepButton1.Border_Right = false;
            this.attStepButton1.Border_Top = false;
            this.attStepButton1.Location = new System.Drawing.Point(126, 123);
            this.attStepButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.attStepButton1.Name = "attStepButton1";
            this.attStepButton1.Size = new System.Drawing.Size(32, 17);
            this.attStepButton1.TabIndex = 85;
            this.attStepButton1.StepValueChanged += new System.EventHandler(this.attStepButton1_StepValueChanged);
            // 
            // Display_CH1
            // 
            this.Display_CH1.BackColor = System.Drawing.Color.Black;
            this.Display_CH1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Display_CH1.DisplayMode = 0;
            this.Display_CH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Display_CH1.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
            this.Display_CH1.ForeColor = System.Drawing.Color.White;
            this.Display_CH1.Location = new System.Drawing.Point(1, 72);
            this.Display_CH1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Display_CH1.Name = "Display_CH1";
            this.Display_CH1.PenColor = System.Drawing.Color.Aqua;
            this.Display_CH1.Size = new System.Drawing.Size(158, 69);
            this.Display_CH1.TabIndex = 58;
            this.Display_CH1.Text_HL_SPL = "";
            this.Display_CH1.Text_RightAnswer = "66";
            this.Display_CH1.Text_WrongAnswer = "88";
            this.Display_CH1.TextString = "120 dB";
            this.Display_CH1.UseRoundedCorners = true;
            // 
            // _communicationControl1
            // 
            this._communicationControl1.Location = new System.Drawing.Point(748, 4);
            this._communicationControl1.Margin = new System.Windows.Forms.Padding(4);
            this._communicationControl1.Name = "_communicationControl1";
            this._communicationControl1.Size = new System.Drawing.Size(88, 151);
            this._communicationControl1.StreamingEngineOprToPatientNew = null;
            this._communicationControl1.StreamingEnginePatientToOprNew = null;
            this._communicationControl1.TabIndex = 64;
            this._communicationControl1.Visible = false;
            // 
            // DualSpeechControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnRepeat);
            this.Controls.Add(this.buttonStopTest);
            this.Controls.Add(this.buttonSetup);
            this.Controls.Add(this.buttonWordDown);
            this.Controls.Add(this.buttonWordUp);
            this.Controls.Add(this.label_group_index);
            this.Controls.Add(this.buttonSelectWordList);
            this.Controls.Add(this.lblWordList);
            this.Controls.Add(this.Topbar_CH1);
            this.Controls.Add(this.Display_Mcl_Ucl);
            this.Controls.Add(this.buttonStartTest);
            this.Controls.Add(this.buttonStore);
            this.Controls.Add(this.buttonWrong);
            this.Controls.Add(this.buttonHeardOk);
            this.Controls.Add(this.Display_RecognitionScore);
            this.Controls.Add(this.wordListControl2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._communicationControl1);
            this.Name = "DualSpeechControlPanel";
            this.Size = new System.Drawing.Size(841, 200);
            this.Load += new System.EventHandler(this.DualSpeechControlPanel_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCH1WavTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.Button Button_CH1_Output;
        private AudioConsole.Presentation.UserControls.GlossyDisplay Display_CH1;
        private System.Windows.Forms.Button Button_CH1_dBlevel_Down;
        private System.Windows.Forms.Button Button_CH1_dBlevel_Up;
        private AudioConsole.Presentation.UserControls.LRB_TOP Topbar_CH1;
        private System.Windows.Forms.Button buttonCH1Enable;
        private AudioConsole.Presentation.UserControls.CommunicationControl _communicationControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private AudioConsole.Presentation.UserControls.LRB_TOP Topbar_CH2;
        private System.Windows.Forms.Button Button_CH2_Wav_track;
        private System.Windows.Forms.Button Button_CH2_Output;
        private System.Windows.Forms.Button Button_CH2_dBlevel_Up;
        private System.Windows.Forms.Button buttonCH2Enable;
        private System.Windows.Forms.Button Button_CH2_dBlevel_Down;
        private AudioConsole.Presentation.UserControls.GlossyDisplay Display_CH2;
        private AudioConsole.Presentation.UserControls.WordListControl wordListControl2;
        private AudioConsole.Presentation.UserControls.GlossyDisplay Display_RecognitionScore;
        private System.Windows.Forms.Button buttonStore;
        private System.Windows.Forms.Button buttonWrong;
        private System.Windows.Forms.Button buttonHeardOk;
        private System.Windows.Forms.Button buttonStartTest;
        private System.Windows.Forms.Timer WordTimer;
        private AudioConsole.Presentation.UserControls.GlossyDisplay Display_Mcl_Ucl;
        private System.Windows.Forms.Button buttonWordDown;
        private System.Windows.Forms.Button buttonWordUp;
        private System.Windows.Forms.Label label_group_index;
        /// <summary>
        /// A CheckBox shown as a button; its checked state shows or hides the speech-material
        /// popup.
        /// </summary>
        private System.Windows.Forms.CheckBox buttonSelectWordList;
        private System.Windows.Forms.Label lblWordList;
        private System.Windows.Forms.Button buttonSetup;
        private System.Windows.Forms.PictureBox picBoxCH1WavTrack;
        private System.Windows.Forms.Label lblCH1WavTrack;
        private System.Windows.Forms.Button buttonStopTest;
        private attStepButton attStepButton1;
        private attStepButton attStepButton2;
        private System.Windows.Forms.Button btnRepeat;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnSignalOutput;
        /// <summary>
        /// Its items' image indexes are the test indexes 0–7 used throughout the panel.
        /// </summary>
        private AudioConsole.Presentation.UserControls.GlossyDrobDown SpeechCurveTypeDrobDown;
        #endregion

    }
}
