/*
 * Holds the speech-test panel's state properties and its button and drop-down handlers. Setting
 * SpeechTestRunning switches the panel between a running test and idle: it resets or restores word
 * statuses, lock states, icons and tooltips, then raises SA0's changed event so listeners refresh.
 * SetLanguage reloads the localized label texts and rebuilds every tooltip with its bound shortcut
 * key. The step-size setters snap the speech or masking cursor level onto a 5 dB grid. The level
 * and masking mouse-down handlers forward to the Keypress_ methods, so buttons and keyboard
 * shortcuts run the same code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using Quadetor.Common;
using AudioConsole.Presentation.Forms;
using AudioConsole.BusinessLogic.Concepts;
using NAudio.Wave;
using NAudio.Mixer;
using AudioConsole.Interfaces;
using Quadetor.Presentation;


namespace AudioConsole.Presentation.UserControls
{
    public partial class SpeechControlPanel : UserControl, IMultiLanguage
    {
        #region Public properties
        /// <summary>
        /// Setting this property does more than store the flag: it reconfigures the whole panel for
        /// running or idle, in both cases ending with SA0's changed event.
        /// </summary>
        public bool SpeechTestRunning
        {
            get
            {
                return _speechTestRunning;
            }
            set
            {
                _speechTestRunning = value;
                // The main form's stop button is disabled for as long as a speech test runs and is
                // enabled again when it ends.
                MainForm.GetInstance.LeftControl.StopButton.Enabled = !_speechTestRunning;
                if (_speechTestRunning)
                {
                    // Every word in the current group is marked NotTested at start, so statuses
                    // from an earlier run don't carry into this one.
                    foreach (WordsControlStruct word in SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroup.SpeechWords)
                        word.Status = SpeechWordStatus.NotTested;
                    _SA0.showCursor_dB = true;
                    // The answer counters and the score cursor are zeroed here, before the
                    // test-specific setup below, which may overwrite them.
                    WrongAnswer = 0;
                    RightAnswer = 0;
                    _SA0.CursorScore = 0;
                    // Word-list, side, source, output and curve-type selection is locked while a
                    // test runs and unlocked again in the idle branch.
                    buttonLeftRight.Enabled = false;
                    buttonSelectWordList.Enabled = false;
                    buttonWordDown.Enabled = false;
                    buttonWordUp.Enabled = false;
                    SourceDrobdown.Enabled = false;
                    SignalOutputDrobDown.Enabled = false;
                    this.buttonStartStopTest.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Stop, new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(23), GeneralHelper.GetInstance.GetDPICorrectedVal(23)), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                    buttonStore.Enabled = true;
                    toolTip.SetToolTip(buttonStartStopTest, LanguageManager.GetInstance.GetItem(811) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["PlayFile"].ToString() + "]");
                    this.SpeechCurveTypeDrobDown.Enabled = false;
                    // Test indices 0, 1, 4 and 5 show the score cursor and 2, 3, 6 and 7 hide it.
                    // Any other index leaves ShowCursor_Score and the level buttons as they were.
                    switch (SA0.SpeechTestIndex)
                    {
                        case 0:
                        case 1:
                        case 4:
                        case 5:
                            // Material ID 2 with test index 0 starts with the score cursor hidden
                            // and with preset values: WrongAnswer 2, RightAnswer 3, CursorScore
                            // 66. These replace the zeros set above.
                            if (SpeechMaterialManager.GetInstance.CurrentSpeechMaterialID == 2 && SA0.SpeechTestIndex==0)
                            {
                                this.buttonLevelUp.Enabled = true;
                                this.buttonLevelDown.Enabled = true;
                                _SA0.ShowCursor_Score = false;
                                WrongAnswer = 2;
                                RightAnswer = 3;
                                _SA0.CursorScore = 66;
                            }
                            else
                            {
                                this.buttonLevelUp.Enabled = true;
                                this.buttonLevelDown.Enabled = true;
                                _SA0.ShowCursor_Score = true;
                            }
                            break;
                        case 2:
                        case 3:
                        case 6:
                        case 7:
                            this.buttonLevelUp.Enabled = true;
                            this.buttonLevelDown.Enabled = true;
                            _SA0.ShowCursor_Score = false;
                            break;
                    }
                }
                else
                {
                    // The idle branch restores the play icon and the start tooltip, using the same
                    // shortcut key as the stop tooltip.
                    this.buttonStartStopTest.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_play, new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(23), GeneralHelper.GetInstance.GetDPICorrectedVal(23)), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                    toolTip.SetToolTip(buttonStartStopTest, LanguageManager.GetInstance.GetItem(768) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["PlayFile"].ToString() + "]");
                    _SA0.showCursor_dB = true;
                    _SA0.ShowCursor_Score = false;
                    buttonStore.Enabled = false;
                    // Repeat, wrong and heard-OK are disabled when the test stops. Nothing in this
                    // setter enables them again.
                    button_repeat.Enabled = false;
                    buttonWrong.Enabled = false;
                    buttonHeardOk.Enabled = false;
                    // When EarIndex is 2, the left/right button is not enabled here. Because the
                    // start branch disabled it, it stays off after the test.
                    if (SA0.EarIndex != 2) this.buttonLeftRight.Enabled = true;
                    buttonSelectWordList.Enabled = true;
                    buttonWordDown.Enabled = true;
                    buttonWordUp.Enabled = true;
                    SpeechCurveTypeDrobDown.Enabled = true;
                    SourceDrobdown.Enabled = true;
                    SignalOutputDrobDown.Enabled = true;
                    this.buttonLevelUp.Enabled = true;
                    this.buttonLevelDown.Enabled = true;
                    // The word list display is reset so the next test starts from a fresh list.
                    wordListControl2.ResetWordList();
                    
                    // Only non-ATM4 devices stop WAV playback here through USBcont. An ATM4
                    // device's playback is not stopped by this setter.
                    if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBcont.StopWav();
                    }
                }
                // Raised in both branches, after all control state has been updated, so listeners
                // see the final state.
                _SA0.RaiseOnChangedEvent();
            }
            
        }
        #endregion
        /// <summary>
        /// The cached mask, side, binaural and test texts are assigned before the communication
        /// control and the top indicator are refreshed.
        /// </summary>
        public void SetLanguage()
        {
            SetupManager setupManager = SetupManager.GetInstance;
            _TextMask = LanguageManager.GetInstance.GetItem(301);
            _TextLeft = LanguageManager.GetInstance.GetItem(304);
            _TextRight = LanguageManager.GetInstance.GetItem(305);
            _TextBinaural = LanguageManager.GetInstance.GetItem(790);
            _TextSpeechTest = LanguageManager.GetInstance.GetItem(820);

            _communicationControl1.SetLanguage();
            SetTopIndicator();

            lblWordList.Text = LanguageManager.GetInstance.GetItem(773)+":";
            _TextWR1 = LanguageManager.GetInstance.GetItem(795);
            _TextWR2 = LanguageManager.GetInstance.GetItem(796);
            _TextMCL = LanguageManager.GetInstance.GetItem(797);
            _TextUCL = LanguageManager.GetInstance.GetItem(798);
            // Rebuilt on each call, so the test names follow the current language. The order is
            // WR1, WR2, MCL, UCL.
            _TextTestName = new string[] { _TextWR1, _TextWR2, _TextMCL, _TextUCL };

            // Each tooltip appends its shortcut key from SpeechControlKeys in brackets. Any
            // exception inside this block ends it silently, and tooltips after that point keep
            // their earlier text.
            try
            {
                toolTip.SetToolTip(button_repeat, LanguageManager.GetInstance.GetItem(770) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["RepeatWord"].ToString() + "]");
                toolTip.SetToolTip(buttonStore, LanguageManager.GetInstance.GetItem(750) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["Store"].ToString() + "]");
                toolTip.SetToolTip(buttonHeardOk, LanguageManager.GetInstance.GetItem(776) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["WordOK"].ToString() + "]");
                toolTip.SetToolTip(buttonWrong, LanguageManager.GetInstance.GetItem(751) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["WordWrong"].ToString() + "]");
                toolTip.SetToolTip(buttonLevelDown, LanguageManager.GetInstance.GetItem(370) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelDown"].ToString() + "]");
                toolTip.SetToolTip(buttonLevelUp, LanguageManager.GetInstance.GetItem(371) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelUp"].ToString() + "]");
                toolTip.SetToolTip(buttonLeftRight, LanguageManager.GetInstance.GetItem(303) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechLeftRight"].ToString() + "]");
                toolTip.SetToolTip(buttonSetup, LanguageManager.GetInstance.GetItem(309) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechSetup"].ToString() + "]");

                // The word-list button has no shortcut entry, so its tooltip has no bracketed key.
                toolTip.SetToolTip(buttonSelectWordList, LanguageManager.GetInstance.GetItem(773));

                toolTip.SetToolTip(buttonMaskingOnOff, LanguageManager.GetInstance.GetItem(375) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechMaskingOnOff"].ToString() + "]");
                toolTip.SetToolTip(buttonMaskingLevelDown, LanguageManager.GetInstance.GetItem(377) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechMaskingDBLevelDown"].ToString() + "]");
                toolTip.SetToolTip(buttonMaskingLevelUp, LanguageManager.GetInstance.GetItem(376) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechMaskingDBLevelUp"].ToString() + "]");
                toolTip.SetToolTip(MaskingTypeDrobdown1.button, LanguageManager.GetInstance.GetItem(804) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechMaskingType"].ToString() + "]");
                toolTip.SetToolTip(buttonPauseDk, LanguageManager.GetInstance.GetItem(1025));
                toolTip.SetToolTip(buttonStartStopTest, LanguageManager.GetInstance.GetItem(768) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["PlayFile"].ToString() + "]");
                toolTip.SetToolTip(SpeechCurveTypeDrobDown.button, LanguageManager.GetInstance.GetItem(752) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechTestType"].ToString() + "]");
                toolTip.SetToolTip(SourceDrobdown.button, LanguageManager.GetInstance.GetItem(772) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SourceType"].ToString() + "]");
                toolTip.SetToolTip(SignalOutputDrobDown.button, LanguageManager.GetInstance.GetItem(307) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["Output_Transducer"].ToString() + "]");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Toggling the aided check box re-runs the speech test selection.
        /// </summary>
        private void cbAided_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSpeechTestSelection();
        }
        /// <summary>
        /// Changes are acted on only once InitializedForThisSession is true, so selection changes
        /// made during setup do not trigger updates. Selection is updated before the signal output.
        /// </summary>
        private void SpeechCurveTypeDrobDown_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_initializedForThisSession)
            {
                UpdateSpeechTestSelection();
                UpdateSelectSignaloutput();
            }
        }
        #region Public properties
        /// <summary>
        /// Setting the step to 5 while the speech cursor is positive and off the 5 dB grid moves
        /// the cursor up to the next multiple of 5. Any other step size is only stored.
        /// </summary>
        public int Att1StepSize
        {
            get
            {
                return _attStepSize1;
            }
            set
            {
                this._attStepSize1 = value;
                if (SA0.Cursor_dB_Speech > 0 && _attStepSize1 == 5 && SA0.Cursor_dB_Speech % _attStepSize1 > 0)
                {
                    // Adding one step and then counting down finds the next multiple above. For
                    // example, 23 + 5 = 28, which counts down to 25. A level already on the grid,
                    // such as 25, never enters this branch.
                    int maskingAtt2 = SA0.Cursor_dB_Speech + _attStepSize1;
                    while (maskingAtt2 % _attStepSize1 > 0) maskingAtt2--;
                    SA0.Cursor_dB_Speech = maskingAtt2;
                }
            }
        }
        /// <summary>
        /// The new ATT2 stepping size in dB
        /// </summary>
        public int Att2StepSize
        {
            get
            {
                return _attStepSize2;
            }
            set
            {
                this._attStepSize2 = value;
                // The masking cursor is snapped the same way as the speech cursor, but only for a
                // step of 5 and a positive level. For example, 12 becomes 17 and then counts down
                // to 15.
                if (SA0.Cursor_masking_dB > 0 && _attStepSize2 == 5 && SA0.Cursor_masking_dB % _attStepSize2 > 0)
                {
                    int maskingAtt2 = SA0.Cursor_masking_dB + _attStepSize2;
                    while (maskingAtt2 % _attStepSize2 > 0) maskingAtt2--;
                    SA0.Cursor_masking_dB = maskingAtt2;
                }
            }
        }

        /// <summary>
        /// SpeechCurveTypeDrobDown_OnSelectedIndexChanged reads this flag to decide whether to act.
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
        #endregion Public properties
        /// <summary>
        /// Toggles WordDelay's Enabled flag. While it is enabled, the button shows a pause icon and
        /// the main form shows a wait cursor. When it is disabled, both revert to the play icon and
        /// the default cursor.
        /// </summary>
        private void buttonPauseDk_Click(object sender, EventArgs e)
        {
            WordDelay.Enabled = !WordDelay.Enabled;
            if (WordDelay.Enabled)
            {
                buttonPauseDk.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Pause_48x48, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Pause_48x48.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                MainForm.GetInstance.Cursor = Cursors.WaitCursor;

            }
            else
            {
                buttonPauseDk.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.play_48x48, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.play_48x48.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                MainForm.GetInstance.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Flips Ipsilateral_Speech and writes Ipsi or Contra into the button text only. The Tag
        /// that btn_MaskingOutput_Click cycles through is left untouched.
        /// </summary>
        private void button5_Click_2(object sender, EventArgs e)
        {
            Ipsilateral_Speech = !Ipsilateral_Speech;
            if (Ipsilateral_Speech) btn_MaskingOutput.Text = "Ipsi";
            else btn_MaskingOutput.Text = "Contra";
        }

        /// <summary>
        /// Passes the new value through the Att1StepSize setter, so the speech cursor gets snapped
        /// to the new step.
        /// </summary>
        private void attStepButton1_StepValueChanged(object sender, EventArgs e)
        {
            Att1StepSize = attStepButton1.AttStepValue;
        }

        private void attStepButton2_StepValueChanged(object sender, EventArgs e)
        {
        }

        private void _communicationControl1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only on ATM4 devices. Channels 1 and 2 of G0.C0 get input selector 11, output
        /// selectors 2 and 3, the same calculated speech attenuation, and the interrupt flag.
        /// Execute is called once, after both channels are set.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = 11;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Output_selector.Value = 2;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = true;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Input_selector_1.Value = 11;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Output_selector.Value = 3;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = true;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
            }
        }

        /// <summary>
        /// NAudio raises PlaybackStopped both when playback ends and when it fails. Both cases go
        /// to the same end handler as USB playback, and the exception in e is not examined.
        /// </summary>
        private void ATM4outputSound_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            USBcont_OnPlayWav_End(this, EventArgs.Empty);
        }

        /// <summary>
        /// MouseDown rather than Click triggers the level change on press, through the same method
        /// as the keyboard shortcut.
        /// </summary>
        private void buttonLevelDown_MouseDown(object sender, MouseEventArgs e)
        {
            Keypress_dB_LevelDown();
        }

        private void buttonLevelUp_MouseDown(object sender, MouseEventArgs e)
        {
            Keypress_dB_LevelUp();
        }

        private void buttonMaskingLevelUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards to the masking level-up routine that the keyboard shortcut also uses.
            Keypress_MaskingLevelUp();
        }

        private void buttonMaskingLevelDown_MouseDown(object sender, MouseEventArgs e)
        {
            Keypress_MaskingLevelDown();
        }

        private void buttonMaskingOnOff_MouseDown(object sender, MouseEventArgs e)
        {
            // The masking on/off toggle goes through the shared keypress routine as well.
            Keypress_MaskingOnOff();
        }

        private void SignalOutputDrobDown_Load(object sender, EventArgs e)
        {

        }

        private void MaskingTypeDrobdown1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the group index changes, the word list is refreshed first and then both the
        /// changed and the layout-changed events are raised, so listeners read the new group.
        /// </summary>
        private void buttonWordDown_MouseDown(object sender, MouseEventArgs e)
        {
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex -= 1;
            wordListControl2.UpdateWordList();
            SA0.RaiseOnChangedEvent();
            _SA0.RaiseOnAudioSessionLayoutChangedEvent();
        }

        private void buttonWordUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as word-down but one group forward. This method does not check the index
            // against the number of groups.
            SpeechMaterialManager.GetInstance.CurrentSpeechMaterialGroupIndex += 1;
            wordListControl2.UpdateWordList();
            SA0.RaiseOnChangedEvent();
            _SA0.RaiseOnAudioSessionLayoutChangedEvent();
        }

        private void btn_MaskingOutput_Click(object sender, EventArgs e)
        {
            // Cycles the Tag from Contra to Ipsi to Binaural and back to Contra. Any other tag
            // value resets to Contra.
            switch (btn_MaskingOutput.Tag.ToString())
            {
                case "Contra":
                    btn_MaskingOutput.Tag = "Ipsi";
                    break;
                case "Ipsi":
                    btn_MaskingOutput.Tag = "Binaural";
                    break;
                case "Binaural":
                    btn_MaskingOutput.Tag = "Contra";
                    break;
                default:
                    btn_MaskingOutput.Tag = "Contra";
                    break;
            }
            
            // The button text mirrors the new Tag. The output handler is then re-run with this
            // control as sender, so the signal routing follows the new setting.
            btn_MaskingOutput.Text = btn_MaskingOutput.Tag.ToString();
            SignalOutputDrobDown_OnSelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, and always
        /// before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
