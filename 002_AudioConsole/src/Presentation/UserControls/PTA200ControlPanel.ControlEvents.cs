/*
 * Lays out the PTA200 control panel and turns on-screen buttons, hardware buttons, keys and mouse
 * clicks into audiometer actions. Each action changes fields on _acon.G0: CH1 is the test tone and
 * CH2 the masking channel, and both share one ToneGenerator frequency. Nothing is sent until
 * G0.Execute() is called. After that the handlers record the result with SetPointInAudiogram and
 * refresh the display with UpdateCursor. Hardware-button handlers forward to the same click or
 * keypress methods as the GUI, so both paths behave alike. Shared state includes _acon, _AudioSes,
 * AttStepSize, KeySetToneOnIsDown and the PulseTimer and FixedToneLengthTimer timers.
 */
namespace AudioConsole.Presentation.UserControls
{
    using BusinessLogic;
    using Quadetor.Common;
    using static Quadetor.Common.USB200_class;
    using AudioConsole.BusinessLogic.Concepts;
    using AudioConsole.Interfaces;
    using AudioConsole.Presentation.Forms;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A Panel that holds all user controls used for the PTA200.
    /// </summary>
    public partial class PTA200ControlPanel : UserControl, IMultiLanguage
    {
        #region Control events

        /// <summary>
        /// Rebuilds every button image from its original resource at the DPI-corrected size with
        /// bicubic interpolation. The size is always taken from the resource, not from the button's
        /// current image, so calling this again does not scale an image that is already scaled.
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            btnTransmit.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.transmitTSM500, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.transmitTSM500.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttonStore.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.storesymbol_black, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.storesymbol_black.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttonAutoTest.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.cogWheels, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.cogWheels.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttonLR.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.leftear, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.leftear.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttondBlevelUp.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.ArrowDown, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.ArrowDown.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttonTone.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.tone3, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.tone3.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttondBlevelDown.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.ArrowUp, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.ArrowUp.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttonFreqDown.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.ArrowLeft2, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.ArrowLeft2.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttonFreqUp.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.ArrowRight2, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.ArrowRight2.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttondBlevelUp_CH2.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.ArrowDown, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.ArrowDown.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            button_Intr2.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.maskoff4, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.maskoff4.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            buttondBlevelDown_CH2.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.ArrowUp, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.ArrowUp.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            button_LockMasking.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.UnlookMasking, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.UnlookMasking.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            button_ClearCompleteAudiogram.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.delete21, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.delete21.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
            button_AudioSetup.Image = GeneralHelper.GetInstance.ResizeImage((Image)Properties.Resources.audiosetup2, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.audiosetup2.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic); ;
        }
        /// <summary>
        /// Works out the panel width by adding the group box widths left to right, with a
        /// DPI-corrected 3-unit gap before each box after the first. At 100% DPI, with CH1 200,
        /// Freq 150, CH2 200 and setup 100, the width is 200+3+150+3+200+3+100 = 659. Without the
        /// Masking_NB_CH2 feature the CH2 box is left out, which gives 456.
        /// </summary>
        private void SetPTA200PanelSize()
        {
            int _width = 0;
            _width = CH1_groupBox.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(3) + Freq_groupBox.Width;
            if (AudioConsole.BusinessLogic.InstrumentManager.GetInstance.Feature.Masking_NB_CH2) _width += GeneralHelper.GetInstance.GetDPICorrectedVal(3) + CH2_groupBox.Width;
            _width += GeneralHelper.GetInstance.GetDPICorrectedVal(3) + groupBox_setup.Width;

            // The new width is stored before the right-hand control is asked to update its size.
            AudioConsole.BusinessLogic.InstrumentManager.GetInstance.OperationControlPanelWidthPTA200 = _width;
            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.UpdateSize();

        }

        /// <summary>
        /// Inits the button visibilities and positions depending on the hardware configuration (AC402, H10 (Two ch) etc) of the instrument.
        /// </summary>
        private void InitGuiButtons()
        {
            // Two-channel layout: the boxes are laid out left to right with a DPI-corrected 2-unit
            // gap between neighbours. The gaps add up, which is why later boxes use 4 and then 6.
            // Freq_groupBox is moved down 20 units, and lrB_TOP_Freq sits above it at the same
            // Left.
            if (Instrument.Feature.ToChannelAttenuator)
            {
                CH1_groupBox.Visible = true;
                CH1_groupBox.Left = 0;
                CH1_groupBox.Top = 0;

                Freq_groupBox.Left = CH1_groupBox.Left + CH1_groupBox.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                Freq_groupBox.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(20);

                CH2_groupBox.Visible = true;
                // CH1.Width + Freq.Width + 4 equals the right edge of Freq_groupBox plus 2,
                // because Freq_groupBox already starts 2 units after CH1.
                CH2_groupBox.Left = CH1_groupBox.Left + CH1_groupBox.Width + Freq_groupBox.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                CH2_groupBox.Top = 0;

                lrB_TOP_Freq.Visible = true;
                lrB_TOP_Freq.Left = CH1_groupBox.Left + CH1_groupBox.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                lrB_TOP_Freq.Top = 0;

                groupBox_setup.Top = 0;
                // With CH1 200, Freq 150 and CH2 200 at 100% DPI, the setup box starts at 556,
                // which is 2 units after the right edge of CH2 at 554.
                groupBox_setup.Left = CH1_groupBox.Left + CH1_groupBox.Width + Freq_groupBox.Width + CH2_groupBox.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(6);

            }
            else
            {

                // Single-channel layout: the Left values of CH1_groupBox, Freq_groupBox and
                // lrB_TOP_Freq are not changed here, so they keep the positions they already have.
                // Only their vertical positions are set.
                CH1_groupBox.Visible = true;
                CH1_groupBox.Top = 0;

                Freq_groupBox.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(20);

                lrB_TOP_Freq.Visible = true;
                lrB_TOP_Freq.Top = 0;

                // With CH2 hidden, the setup box moves up to follow Freq_groupBox, keeping the
                // same 2-unit gap.
                CH2_groupBox.Visible = false;

                groupBox_setup.Top = 0;
                groupBox_setup.Left = CH1_groupBox.Left + CH1_groupBox.Width + Freq_groupBox.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(4);

            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Ends the session.
        /// </summary>
        public void End_Session()
        {
            // The timers are stopped before anything else. If _acon is null, only the timers are
            // stopped.
            FixedToneLengthTimer.Enabled = false;
            PulseTimer.Enabled = false;
            if (_acon != null)
            {
                // Both channel interrupters and both pulse flags are cleared and DoNotAnswer is
                // set. All of these changes go out together in a single Execute call.
                _acon.G0.CH1.Intr.Value = false;
                _acon.G0.CH2.Intr.Value = false;
                _acon.G0.CH1.Pulse.Value = false;
                _acon.G0.CH2.Pulse.Value = false;
                _acon.G0.DoNotAnswer.Value = true;

                _acon.G0.Execute();
            }
        }
        #region Control Events
        /// <summary>
        /// The handlers from here down are hardware-button events. Most of them just forward to the
        /// GUI click or keypress method that does the same job.
        /// </summary>
        private void Stimulus_button_OnValOn(object sender, EventArgs e)
        {
            //pulse
            Keypress_Change_Steady_Pulse_Warble();
        }
        private void LeftRight_button_OnValOn(object sender, EventArgs e)
        {
            System.Console.WriteLine("LeftRight_button_OnValOn()");
            buttonLR_Click(sender, e);
        }
        private void Freq_up_button_OnValOn(object sender, EventArgs e)
        {
            buttonFreqUp_Click(sender, e);
        }
        private void Freq_Down_button_OnValOn(object sender, EventArgs e)
        {
            buttonFreqDown_Click(sender, e);
        }
        private void Not_Heard_button_OnValOn(object sender, EventArgs e)
        {
            //Toggle
            Keypress_Toggle_Heard_NotHeard();
        }
        private void Clear_button_OnValOn(object sender, EventArgs e)
        {
            Keypress_DeleteSymbol();
        }
        /// <summary>
        /// The new step size is copied to three places: the AttStepSize field, the CH1 cursor
        /// stepper and the audiogram display. This keeps them in step; Keypress_dBlevelUp uses
        /// AttStepSize to round its target level.
        /// </summary>
        private void InterrupterCh1_attStep_StepValueChanged(object sender, EventArgs e)
        {
            AttStepSize = InterrupterCh1_attStep.AttStepValue;
            _acon.G0.CH1.Cursor_dB.AttStepSize = AttStepSize;
            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl.AttStepSize = AttStepSize;
        }
        /// <summary>
        /// Release of the CH1 interrupter. In momentary mode (Const false), release stops the tone
        /// and the pulse timer, except when the tone length is fixed, because then
        /// FixedToneLengthTimer ends the tone. In constant mode the tone is switched on at release
        /// instead. The point is recorded and OnChangedEvent is raised for the session.
        /// </summary>
        private void Interupter1_button_OnValrOff(object sender, EventArgs e)
        {
            if (_acon.G0.CH1.Const.Value == false)
            {
                if (Settings.ManualTest.IsToneLengthFixed == false)
                {
                    PulseTimer.Enabled = false;
                    Set_Intr1_Off();
                }
            }
            else
            {
                Set_Intr1_On();
                SetPointInAudiogram();
                UpdateCursor(true);
                _AudioSes.RaiseOnChangedEvent();
                // The pulse timer runs only while the CH1 pulse flag is set.
                PulseTimer.Enabled = _acon.G0.CH1.Pulse.Value;
            }
        }
        /// <summary>
        /// Press of the CH1 interrupter. The current pure-tone curve type is turned into its key in
        /// AudiogramCurvesToShow. Curve types not listed keep an empty key, and for them the tone
        /// counts as shown.
        /// </summary>
        private void Interupter1_button_OnValOn(object sender, EventArgs e)
        {
            bool _showInAudiogram = true;
            string _pureType = string.Empty;
            switch (_AudioSes.CurveTypePureTone)
            {
                case CurveType.HL_Aided: _pureType = "HL_Aided"; break;
                case CurveType.HL_UnAided: _pureType = "HL_UnAided"; break;
                case CurveType.MCL_Aided: _pureType = "MCL_Aided"; break;
                case CurveType.MCL_UnAided: _pureType = "MCL_UnAided"; break;
                case CurveType.UCL_Aided: _pureType = "UCL_Aided"; break;
                case CurveType.UCL_UnAided: _pureType = "UCL_UnAided"; break;
                case CurveType.User1: _pureType = "PL1"; break;
                case CurveType.User2: _pureType = "PL2"; break;
            }
            // A hidden curve blocks the tone. Instead of starting it, the user is asked whether to
            // show the curve.
            if (_pureType != string.Empty) _showInAudiogram = UserSettingsManager.GetInstance.AudiogramCurvesToShow[_pureType];

            if (_showInAudiogram)
            {
                if (buttonTone.Enabled == true)
                {
                    // When Const is false the press starts the tone. When it is true, the press
                    // stops a tone that is already playing.
                    if (_acon.G0.CH1.Const.Value == false)
                    {

                        bool _isBoneConductor = false;
                        switch ((SignalOutput)_acon.G0.CH1.Output_selector.Value)
                        {
                            case SignalOutput.BoneConductorLeft:
                            case SignalOutput.BoneConductorRight:
                            case SignalOutput.BoneConductorBinaural:
                                _isBoneConductor = true;
                                break;
                            default:
                                _isBoneConductor = false;
                                break;
                        }
                        // A fixed tone length only applies in manual testing, not during an
                        // autotest run. The seconds are turned into milliseconds for the timer,
                        // for example 1.5 s becomes an interval of 1500.
                        if (!AutTestRun & Settings.ManualTest.IsToneLengthFixed == true)
                        {
                            double _startInterval = Settings.ManualTest.ToneLengthSeconds * 1000;
                            FixedToneLengthTimer.Interval = (int)_startInterval;
                            FixedToneLengthTimer.Enabled = true;
                        }
                        Set_Intr1_On();
                        SetPointInAudiogram();
                        UpdateCursor();
                        PulseTimer.Enabled = _acon.G0.CH1.Pulse.Value;
                    }
                    else //killtone
                    {
                        PulseTimer.Enabled = false;
                        Set_Intr1_Off();
                    }
                }
            }
            else
            {
                // If the user answers Yes, the curve is made visible and the layout is refreshed.
                // The tone is not started by this press, so the user must press again.
                DialogResult dialogResult = MessageBox.Show(this, LanguageManager.GetInstance.GetItem(1017), LanguageManager.GetInstance.GetItem(249), System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Yes)
                {
                    UserSettingsManager.GetInstance.AudiogramCurvesToShow[_pureType] = true;
                    UserSettingsManager.GetInstance.UpdateAudiogramLayout();
                }
            }
        }
        /// <summary>
        /// Release of the CH2 interrupter. In momentary mode (Toggle false), release turns masking
        /// off. The CH2 display then shows text item 909 in aqua when masking is recommended, or is
        /// cleared in dark gray otherwise. In toggle mode, release only refreshes the cursor.
        /// </summary>
        private void Interupter2_button_OnValrOff(object sender, EventArgs e)
        {
            if (_acon.G0.CH2.Toggle.Value == false)
            {
                Set_Intr2_Off();
                if (IsMaskingRecommended())
                {
                    DisplayHL_CH2.Text_HL_SPL = LanguageManager.GetInstance.GetItem(909).ToUpperInvariant();
                    DisplayHL_CH2.ForeColor = System.Drawing.Color.Aqua;
                }
                else
                {
                    DisplayHL_CH2.Text_HL_SPL = "";
                    DisplayHL_CH2.ForeColor = System.Drawing.Color.DarkGray;
                }
            }
            else
            {
                //Do nothing
            }
            UpdateCursor(true);
        }
        /// <summary>
        /// Press of the CH2 interrupter. In momentary mode the press turns masking on. In toggle
        /// mode the press flips masking using the current CH2.Intr state. The label colour follows
        /// the new state: white when on, and aqua or dark gray when off.
        /// </summary>
        private void Interupter2_button_OnValOn(object sender, EventArgs e)
        {
            if (_acon.G0.CH2.Toggle.Value == false)
            {
                Set_Intr2_On();
                UpdateCursor();
                DisplayHL_CH2.Text_HL_SPL = "";
                DisplayHL_CH2.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                if (_acon.G0.CH2.Intr.Value == false)
                {
                    Set_Intr2_On();
                    DisplayHL_CH2.Text_HL_SPL = "";
                    DisplayHL_CH2.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    Set_Intr2_Off();
                    if (IsMaskingRecommended())
                    {
                        DisplayHL_CH2.Text_HL_SPL = LanguageManager.GetInstance.GetItem(909).ToUpperInvariant();
                        DisplayHL_CH2.ForeColor = System.Drawing.Color.Aqua;
                    }
                    else
                    {
                        DisplayHL_CH2.Text_HL_SPL = "";
                        DisplayHL_CH2.ForeColor = System.Drawing.Color.DarkGray;
                    }

                }
            }
            UpdateCursor(true);
        }
        private void Att1_up_button_OnValOn(object sender, EventArgs e)
        {
            buttondBlevelUp_Click(sender, e);
        }
        private void Att1_down_button_OnValOn(object sender, EventArgs e)
        {
            buttondBlevelDown_Click(sender, e);
        }
        private void Air_Bone_button_OnValOn(object sender, EventArgs e)
        {
            button_AIR_BONE_Click(sender, e);
        }
        /// <summary>
        /// Response button presses and releases are received but do nothing.
        /// </summary>
        private void Response_button_OnValrOff(object sender, EventArgs e)
        {

        }
        private void Response_button_OnValOn(object sender, EventArgs e)
        {
        }
        #endregion
        #region Keypress actions
        /// <summary>
        ///H10 Keypress event to start autotest.
        /// </summary>
        public void Keypress_Start_AutoTest()
        {
            // Starts an autotest through the same path as a click on the AutoTest button.
            buttonAutoTest_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// H10 Keypress event to stop autotest.
        /// </summary>
        public void Keypress_StopAutoTest()
        {
            autotestGUI1.Keypress_StopAutoTest();
        }
        /// <summary>
        /// The key-down handler acts only once per physical press. Repeated key-down events while
        /// the key is held are ignored until KeyUp_Interupter_1 clears KeySetToneOnIsDown.
        /// Keypress_dBlevelDown also reads that flag.
        /// </summary>
        public void KeyDown_Interupter_1()
        {
            if (buttonTone.Enabled == true)
            {
                if (KeySetToneOnIsDown == false)
                {
                    Interupter1_button_OnValOn(this, EventArgs.Empty);
                    KeySetToneOnIsDown = true;
                }
            }
        }
        /// <summary>
        /// The release is forwarded only while buttonTone is enabled. The flag is reset in the same
        /// case.
        /// </summary>
        public void KeyUp_Interupter_1()
        {
            if (buttonTone.Enabled == true)
            {
                Interupter1_button_OnValrOff(this, EventArgs.Empty);
                KeySetToneOnIsDown = false;
            }
        }
        /// <summary>
        /// The CH2 keys act only when button_Intr2 is visible. Unlike CH1 there is no repeat guard,
        /// so in toggle mode every key-down event flips masking.
        /// </summary>
        public void KeyDown_Interupter_2()
        {
            if (button_Intr2.Visible)
            {
                Interupter2_button_OnValOn(this, EventArgs.Empty);
            }
        }
        public void KeyUp_Interupter_2()
        {
            if (button_Intr2.Visible)
            {
                Interupter2_button_OnValrOff(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Before masking is switched on, the CH2 attenuator is loaded from the CH2 cursor level
        /// and the shared tone generator is tuned to the cursor frequency.
        /// </summary>
        public void Set_Intr2_On()
        {
            _acon.G0.CH2.Att_1.dB = _acon.G0.CH2.Cursor_dB.dB;
            _acon.G0.ToneGenerator.Frequency.Hz = CursorFreq.Hz;
            _acon.G0.CH2.Intr.Value = true;
            _acon.G0.Execute();
        }
        public void Set_Intr2_Off()
        {
            _acon.G0.CH2.Intr.Value = false;
            _acon.G0.Execute();

        }
        /// <summary>
        /// Loads the CH1 attenuator from CursordB and the tone generator from CursorFreq, switches
        /// CH1 on, and sends everything in one Execute.
        /// </summary>
        public void Set_Intr1_On()
        {
            _acon.G0.CH1.Att_1.dB = CursordB.dB;
            _acon.G0.ToneGenerator.Frequency.Hz = CursorFreq.Hz;
            _acon.G0.CH1.Intr.Value = true;
            //set not heard not pressed
            if (Settings.ManualTest.SetNotHeardSymbol) _acon.G0.Diodes.NotHeard.Value = true;
            _acon.G0.Execute();
        }
        public void Set_Intr1_Off()
        {
            _acon.G0.CH1.Intr.Value = false;
            _acon.G0.Execute();
        }
        /// <summary>
        /// Does the same as Set_Intr1_Off: clears the CH1 interrupter and executes.
        /// </summary>
        public void SetToneOff()
        {
            _acon.G0.CH1.Intr.Value = false;
            _acon.G0.Execute();
        }
        /// <summary>
        /// Lowers the CH1 cursor level. The point at the current cursor frequency index is read
        /// first, because it decides whether the level is stepped or jumped.
        /// </summary>
        public void Keypress_dBlevelDown()
        {
            if (buttondBlevelDown.Visible == true)
            {
                AudioPoint _p = _AudioSes.GetPureToneAudiogram(_AudioSes.SignalOutputPureTone, _AudioSes.CurveTypePureTone)[_acon.G0.Cursor_Frequency.Index];
                // Jump case: the tone is permanently on, the tone key is not held, and the point
                // is already Heard above StartIntervalDB. The cursor then jumps straight to
                // StartIntervalDB instead of stepping. For example, with StartIntervalDB 30 and a
                // point heard at 55, the cursor goes to 30. The stored point is also reset to 30
                // unless symbols are inserted manually.
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn && !KeySetToneOnIsDown && _p.Status == AudioPointStatus.Heard && _p.dBLevel > UserSettingsManager.GetInstance.ManualTest.StartIntervalDB)
                {
                    if (!UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually) _p.SetdBLevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                    _acon.G0.CH1.Cursor_dB.dB = Convert.ToInt16(UserSettingsManager.GetInstance.ManualTest.StartIntervalDB);
                }
                else
                {
                    // Normal case: step down by the step size, then clamp to the lowest level
                    // allowed for the current CH1 output, input and frequency.
                    _acon.G0.CH1.Cursor_dB.StepDown();
                    short _curMinDB = Instrument.GetCurrentMindBLevel(_acon.G0.CH1.Output_selector.Value, _acon.G0.CH1.Input_selector_1.Value, _acon.G0.Cursor_Frequency.Index);
                    if (_acon.G0.CH1.Cursor_dB.dB < _curMinDB)
                        _acon.G0.CH1.Cursor_dB.dB = _curMinDB;
                    _acon.G0.DoNotAnswer.Value = true;
                }
                // If a tone is playing, the point is recorded and the attenuator and frequency are
                // retuned before Execute, so the new level is heard at once.
                if (_acon.G0.CH1.Const.Value == true || _acon.G0.CH1.Intr.Value == true)
                {
                    if (buttonTone.Enabled == true)
                    {
                        SetPointInAudiogram();
                        _acon.G0.CH1.Att_1.dB = CursordB.dB;
                        _acon.G0.ToneGenerator.Frequency.Hz = CursorFreq.Hz;

                    }
                }
                _acon.G0.Execute();
                // With masking locked to the cursor, the masking level is recalculated and CH2 is
                // switched on after each level change.
                if (LockMaskingToCursor)
                {
                    SetMaskingValueLockMaskingdB();
                    Set_Intr2_On();
                }
                UpdateCursor(true);
            }
        }
        public void Keypress_dBlevelUp()
        {
            // _dBVal is the level the next step would reach, rounded down to a multiple of
            // AttStepSize. For example, a cursor at 47 with step 5 gives 52, which is rounded down
            // to 50. If the cursor is already at or above the frequency's maximum, _dBVal stays 0.
            // _dBVal is used for the check below, while the cursor itself moves through StepUp.
            int _dBVal = 0;
            if (_acon.G0.CH1.Cursor_dB.dB < Instrument.CurrentMaxdBLevel[_acon.G0.Cursor_Frequency.Index])
            {
                _dBVal = _acon.G0.CH1.Cursor_dB.dB + AttStepSize;
                while (_dBVal % AttStepSize > 0) _dBVal--;
            }
            if (buttondBlevelUp.Visible == true)
            {
                // When _larm1 or _larm2 is set, the step is checked against the stored air and
                // bone points at this frequency for the ear chosen by EarIndex: 0 is right, 1 is
                // left, and any other value skips the check.
                if (_larm1 || _larm2)
                {
                    SignalOutput _signalOutput_AIR = SignalOutput.NoSignalOutput;
                    SignalOutput _signalOutput_BONE = SignalOutput.NoSignalOutput;
                    switch (_AudioSes.EarIndex)
                    {
                        case 0:
                            _signalOutput_AIR = SignalOutput.AirConductorRight;
                            _signalOutput_BONE = SignalOutput.BoneConductorRight;
                            break;
                        case 1:
                            _signalOutput_AIR = SignalOutput.AirConductorLeft;
                            _signalOutput_BONE = SignalOutput.BoneConductorLeft;
                            break;
                    }
                    if (_signalOutput_AIR != SignalOutput.NoSignalOutput && _signalOutput_BONE != SignalOutput.NoSignalOutput)
                    {
                        AudioPoint _AirDB = null;
                        AudioPoint _BoneDB = null;
                        if (_AudioSes.PureToneAudiogramExist(_signalOutput_AIR, _AudioSes.CurveTypePureTone)) _AirDB = _AudioSes.GetPureToneAudiogram(_signalOutput_AIR, _AudioSes.CurveTypePureTone)[_acon.G0.Cursor_Frequency.Index];
                        if (_AudioSes.PureToneAudiogramExist(_signalOutput_BONE, _AudioSes.CurveTypePureTone)) _BoneDB = _AudioSes.GetPureToneAudiogram(_signalOutput_BONE, _AudioSes.CurveTypePureTone)[_acon.G0.Cursor_Frequency.Index];

                        // The check runs only when both curves exist and neither point is still
                        // Init.
                        if (_AirDB != null && _BoneDB != null && (_AirDB.Status != AudioPointStatus.Init && _BoneDB.Status != AudioPointStatus.Init))
                        {
                            bool _largerror = false;
                            // For air testing, the step is blocked if the bone level is above
                            // _dBVal. For example, bone at 40 with the cursor at 30 and step 5
                            // gives _dBVal 35, so it is blocked. For bone testing, the step is
                            // blocked if the air level is below _dBVal. A blocked step shows
                            // warning 1047 and returns without changing the level.
                            switch (_AudioSes.SignalOutputPureTone)
                            {
                                case SignalOutput.AirConductorLeft:
                                case SignalOutput.AirConductorRight:
                                    _largerror = _BoneDB.dBLevel > _dBVal;

                                    break;
                                case SignalOutput.BoneConductorLeft:
                                case SignalOutput.BoneConductorRight:
                                    _largerror = _AirDB.dBLevel < _dBVal;
                                    break;
                            }
                            if (_largerror)
                            {
                                System.Windows.Forms.MessageBox.Show(MainForm.GetInstance, LanguageManager.GetInstance.GetItem(1047), LanguageManager.GetInstance.GetItem(249), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }

                // The step is applied, then clamped to the highest level allowed for the current
                // CH1 output, input and frequency.
                _acon.G0.CH1.Cursor_dB.StepUp();

                short _curMaxDB = Instrument.GetCurrentMaxdBLevel(_acon.G0.CH1.Output_selector.Value, _acon.G0.CH1.Input_selector_1.Value, _acon.G0.Cursor_Frequency.Index);
                if (_acon.G0.CH1.Cursor_dB.dB > _curMaxDB)
                    _acon.G0.CH1.Cursor_dB.dB = _curMaxDB;
                // As when stepping down, a tone that is playing is retuned before Execute so the
                // change is heard at once.
                if (_acon.G0.CH1.Const.Value == true || _acon.G0.CH1.Intr.Value == true)
                {
                    if (buttonTone.Enabled == true)
                    {
                        SetPointInAudiogram();
                        _acon.G0.CH1.Att_1.dB = CursordB.dB;
                        _acon.G0.ToneGenerator.Frequency.Hz = CursorFreq.Hz;

                    }
                }

                _acon.G0.DoNotAnswer.Value = true;
                _acon.G0.Execute();

                if (LockMaskingToCursor)
                {
                    SetMaskingValueLockMaskingdB();
                    Set_Intr2_On();
                }

                UpdateCursor(true);

            }

        }
        /// <summary>
        /// Right-click on the audiogram sets masking at the clicked point. For noise inputs on CH2,
        /// the limit is 10 dB below the pure-tone maximum of the CH2 output at the cursor
        /// frequency. For example, a maximum of 110 gives a limit of 100.
        /// </summary>
        public void MouseRightButton_down()
        {
            int _curMaxDB = 0;
            switch ((SignalType)_acon.G0.CH2.Input_selector_1.Value)
            {
                case SignalType.NarrowBandNoise:
                case SignalType.SpeechNoise:
                case SignalType.WhiteNoise:
                    _curMaxDB = Instrument.CurrentMaxdBLevelPuretone((SignalOutput)_acon.G0.CH2.Output_selector.Value)[_acon.G0.Cursor_Frequency.Index] - 10;
                    break;
                default:
                    // For any other input type a message is shown and the limit stays 0, so any
                    // positive clicked level is clamped to 0.
                    System.Windows.Forms.MessageBox.Show("Unknown Signal Type");
                    break;
            }

            AudioGraphicsEngine _AudiogramDisplayControl = AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl;
            // Clicking again where masking is already on, at the same level and frequency, turns
            // masking off. Otherwise the clicked level, capped at the limit, is loaded into the
            // attenuator and the cursor and masking is switched on.
            if (_acon.G0.CH2.Att_1.dB == (short)_AudiogramDisplayControl.Cursorposition.dBlevel && _acon.G0.CH2.Intr.Value == true && _acon.G0.ToneGenerator.Frequency.Hz == (short)_AudiogramDisplayControl.Cursorposition.freq)
            {
                _acon.G0.CH2.Intr.Value = false;
            }
            else
            {
                if (_AudiogramDisplayControl.Cursorposition.dBlevel > _curMaxDB)
                    _acon.G0.CH2.Att_1.dB = (short)_curMaxDB;
                else
                    _acon.G0.CH2.Att_1.dB = (short)_AudiogramDisplayControl.Cursorposition.dBlevel;
                _acon.G0.CH2.Cursor_dB.dB = _acon.G0.CH2.Att_1.dB;
                _acon.G0.CH2.Intr.Value = true;
            }
            // The shared tone generator is moved to the clicked frequency in both cases.
            _acon.G0.ToneGenerator.Frequency.Hz = (short)_AudiogramDisplayControl.Cursorposition.freq;
            _acon.G0.DoNotAnswer.Value = true;
            _acon.G0.Execute();

            // The first argument is marked as _setMaskingLevel, so this records the masking level
            // in the audiogram.
            SetPointInAudiogram(true /*_setMaskingLevel*/, false);
            UpdateCursor(true);
        }
        /// <summary>
        /// Turns masking off, moves the shared frequency to the clicked column, and records the
        /// masking state there.
        /// </summary>
        public void MouseRightButton_down_MaskingOff()
        {

            AudioGraphicsEngine _AudiogramDisplayControl = AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl;

            _acon.G0.CH2.Intr.Value = false;
            _acon.G0.ToneGenerator.Frequency.Hz = (short)_AudiogramDisplayControl.Cursorposition.freq;
            _acon.G0.DoNotAnswer.Value = true;
            _acon.G0.Execute();

            SetPointInAudiogram(true /*_setMaskingLevel*/, false);
            UpdateCursor(true);
        }
        public void MouseRightButton_up()
        {
        }
        /// <summary>
        /// Raises the masking (CH2) level. It acts only when buttondBlevelDown_CH2 is visible.
        /// </summary>
        public void Keypress_dBlevelUp_CH2()
        {

            if (buttondBlevelDown_CH2.Visible == true)
            {
                // With Masking20dBOffset on, the level snaps to the next value in 40, 60 and 80
                // instead of stepping. Below 40 goes to 40, 40–59 goes to 60, and 60–80 goes to
                // 80. Above 80 the level is left as it is; for example, 45 becomes 60.
                if (!UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset)
                    _acon.G0.CH2.Cursor_dB.StepUp();
                else
                {
                    if (_acon.G0.CH2.Cursor_dB.dB < 40) _acon.G0.CH2.Cursor_dB.dB = (short)40;
                    else if (_acon.G0.CH2.Cursor_dB.dB < 60) _acon.G0.CH2.Cursor_dB.dB = (short)60;
                    else if (_acon.G0.CH2.Cursor_dB.dB <= 80) _acon.G0.CH2.Cursor_dB.dB = (short)80;
                }
                _acon.G0.CH2.Att_1.dB = _acon.G0.CH2.Cursor_dB.dB;
                short _curMaxDB = Instrument.GetCurrentMaxdBLevel(_acon.G0.CH2.Output_selector.Value, _acon.G0.CH2.Input_selector_1.Value, _acon.G0.Cursor_Frequency.Index);
                if (_acon.G0.CH2.Cursor_dB.dB > _curMaxDB)
                    _acon.G0.CH2.Cursor_dB.dB = _curMaxDB;
                // The attenuator is copied again after the clamp, so the value sent matches the
                // clamped cursor.
                _acon.G0.CH2.Att_1.dB = _acon.G0.CH2.Cursor_dB.dB;

                _acon.G0.DoNotAnswer.Value = true;
                _acon.G0.Execute();
                UpdateCursor(true);
            }

        }
        /// <summary>
        /// Lowers the masking (CH2) level. It acts only when buttondBlevelUp_CH2 is visible.
        /// </summary>
        public void Keypress_dBlevelDown_CH2()
        {

            if (buttondBlevelUp_CH2.Visible == true)
            {
                // With Masking20dBOffset on, levels above 60 drop to 60 and anything else drops to
                // 40. For example, 80 goes to 60, then to 40, and stays at 40.
                if (!UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset)
                    _acon.G0.CH2.Cursor_dB.StepDown();
                else
                {
                    if (_acon.G0.CH2.Cursor_dB.dB > 60) _acon.G0.CH2.Cursor_dB.dB = (short)60;
                    else if (_acon.G0.CH2.Cursor_dB.dB <= 60) _acon.G0.CH2.Cursor_dB.dB = (short)40;
                }
                // The result is clamped to the lowest level allowed for the CH2 output, input and
                // frequency. The new level is sent without changing whether masking is on or off.
                short _curMinDB = Instrument.GetCurrentMindBLevel(_acon.G0.CH2.Output_selector.Value, _acon.G0.CH2.Input_selector_1.Value, _acon.G0.Cursor_Frequency.Index);
                if (_acon.G0.CH2.Cursor_dB.dB < _curMinDB)
                    _acon.G0.CH2.Cursor_dB.dB = _curMinDB;

                _acon.G0.CH2.Att_1.dB = _acon.G0.CH2.Cursor_dB.dB;
                _acon.G0.DoNotAnswer.Value = true;
                _acon.G0.Execute();
                UpdateCursor(true);
            }

        }
        #endregion

        #endregion
    }
}
