/*
 * Keeps this audiometer control panel in step with the instrument register groups in _acon, and
 * writes test results into the audiogram. When an instrument value changes, the matching
 * OnValChange or OnChanged handler updates the checkboxes, dropdowns, images and dB displays. User
 * actions go the other way: they write G0 values and then call Execute. SetPointInAudiogram stores
 * the cursor's level, status and masking in the current AudioPoint and then mirrors it to G50
 * through TransferSymbolToInstrument. The WaitForResponseToChangeNotHeardSymbol and LastFreqIndex
 * fields tie that step to the next patient response. InitForEachSession runs at session start: it
 * calls StartUsbCon, fills the dropdowns, seeds G0 from Settings, lays out the interrupter buttons
 * and finally reads the registers through G1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;
using System.Drawing.Drawing2D;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTA200ControlPanel : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Only a bone-conductor output on CH1 is handled here. It lowers the raw selector value by
        /// 3 and sends it with DoNotAnswer set. Any other output falls through to the ordinary
        /// left/right button handler.
        /// </summary>
        private void Air_LR_button_OnValOn(object sender, EventArgs e)
        {
            switch ((SignalOutput)_acon.G0.CH1.Output_selector.Value)
            {
                case SignalOutput.BoneConductorLeft:
                case SignalOutput.BoneConductorRight:
                    _acon.G0.CH1.Output_selector.Value -= 3;
                    _acon.G0.DoNotAnswer.Value = true;
                    _acon.G0.Execute();
                    break;
                default:
                    buttonLR_Click(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Mouse control of the audiogram and constant tone on CH1 are kept mutually exclusive.
        /// Enabling mouse control clears an active Const on the instrument, and
        /// Const_CH1_OnValChange clears the checkbox in the opposite case.
        /// </summary>
        private void InterrupterCh1_MouseCursorControl_CheckedChanged(object sender, EventArgs e)
        {
            var audio = MainForm.GetInstance.RightControl.AudiogramDisplayControl;
            audio.MouseClickAndCursorEnable = InterrupterCh1_MouseCursorControl.Checked;

            if (_acon.G0.CH1.Const.Value && InterrupterCh1_MouseCursorControl.Checked)
            {
                _acon.G0.CH1.Const.Value = false;
                _acon.G0.Execute();
            }
        }

        /// <summary>
        /// Both branches write the checkbox state to Const and execute at once. The CH1
        /// interrupter-off handler then runs whichever way the box changed.
        /// </summary>
        private void InterrupterCh1_constantOn_CheckedChanged(object sender, EventArgs e)
        {
            if (InterrupterCh1_constantOn.Checked)
            {
                _acon.G0.CH1.Const.Value = true;
                _acon.G0.Execute();
            }
            else
            {
                _acon.G0.CH1.Const.Value = false;
                _acon.G0.Execute();
            }
            Interupter1_button_OnValrOff(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mirrors the CH2 Toggle register onto its two radio-style checkboxes, so exactly one of
        /// them is checked.
        /// </summary>
        private void Toggle_CH2_OnValChange(object sender, EventArgs e)
        {
            InterrupterCh2_Toggle.Checked = _acon.G0.CH2.Toggle.Value;
            InterrupterCh2_normal.Checked = !_acon.G0.CH2.Toggle.Value;
        }

        /// <summary>
        /// Reflects the instrument's Const flag in the UI, then forces Intr to follow Const.
        /// Constant on turns the interrupter on, and constant off turns it off. Each write and
        /// Execute happens only when the two flags disagree.
        /// </summary>
        private void Const_CH1_OnValChange(object sender, EventArgs e)
        {
            InterrupterCh1_constantOn.Checked = _acon.G0.CH1.Const.Value;

            if (InterrupterCh1_MouseCursorControl.Checked && InterrupterCh1_constantOn.Checked)
            {
                InterrupterCh1_MouseCursorControl.Checked = false;
            }

            if (_acon.G0.CH1.Const.Value && !_acon.G0.CH1.Intr.Value)
            {
                _acon.G0.CH1.Intr.Value = true;
                _acon.G0.Execute();
            }

            if (!_acon.G0.CH1.Const.Value && _acon.G0.CH1.Intr.Value)
            {
                _acon.G0.CH1.Intr.Value = false;
                _acon.G0.Execute();
            }
        }

        /// <summary>
        /// The normal checkbox is derived from the pulse checkbox, so the pair always stays
        /// opposite.
        /// </summary>
        private void Pulse_CH1_OnValChange(object sender, EventArgs e)
        {
            InterrupterCh1_pulse.Checked = _acon.G0.CH1.Pulse.Value;
            InterrupterCh1_normal.Checked = !InterrupterCh1_pulse.Checked;
        }

        /// <summary>
        /// Selects the dropdown item whose Tag equals the register value as a string; for example,
        /// a value of 3 selects the item tagged "3". If nothing matches, the selection is left as
        /// it was. If several items match, the last one wins.
        /// </summary>
        private void Input_selector_1_CH1_OnChanged(object sender, EventArgs e)
        {
            foreach (ComboBoxExItem item in SignalInputDropDown_CH1.ComboBoxEx.Items)
            {
                if (item.Tag == _acon.G0.CH1.Input_selector_1.Value.ToString())
                {
                    SignalInputDropDown_CH1.ComboBoxEx.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Same Tag matching as the CH1 input dropdown, driven by the CH2 input selector.
        /// </summary>
        private void Input_selector_1_CH2_OnChanged(object sender, EventArgs e)
        {
            foreach (ComboBoxExItem item in SignalInputDropDown_CH2.ComboBoxEx.Items)
            {
                if (item.Tag == _acon.G0.CH2.Input_selector_1.Value.ToString())
                {
                    SignalInputDropDown_CH2.ComboBoxEx.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Same Tag matching, driven by the CH1 output selector.
        /// </summary>
        private void Output_selector_CH1_OnChanged(object sender, EventArgs e)
        {
            foreach (ComboBoxExItem item in SignalOutputDropDown_CH1.ComboBoxEx.Items)
            {
                if (item.Tag == _acon.G0.CH1.Output_selector.Value.ToString())
                {
                    SignalOutputDropDown_CH1.ComboBoxEx.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Same Tag matching, driven by the CH2 output selector.
        /// </summary>
        private void Output_selector_CH2_OnChanged(object sender, EventArgs e)
        {
            foreach (ComboBoxExItem item in SignalOutputDropDown_CH2.ComboBoxEx.Items)
            {
                if (item.Tag == _acon.G0.CH2.Output_selector.Value.ToString())
                {
                    SignalOutputDropDown_CH2.ComboBoxEx.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Stores the point in manual mode, which honours the InsertSymbolsManually setting. When
        /// the first three AutoTestInfo entries are all non-empty, it also sets the reliability
        /// text from language item 1045 and saves the session data.
        /// </summary>
        private void SetPointInAudiogram()
        {
            SetPointInAudiogram(false, false);
            if (!String.IsNullOrEmpty(_AudioSes.AutoTestInfo[0]) && !String.IsNullOrEmpty(_AudioSes.AutoTestInfo[1]) && !String.IsNullOrEmpty(_AudioSes.AutoTestInfo[2]))
            {
                MainForm.GetInstance.RightControl.TestReliability = LanguageManager.GetInstance.GetItem(1045);
                MainForm.GetInstance.RightControl.SaveDataInternal();
            }
        }
        /// <summary>
        /// The auto flag makes the point's level and status be written even when symbols are set to
        /// be inserted manually.
        /// </summary>
        private void SetPointInAudiogramAuto()
        {
            SetPointInAudiogram(false, true);
        }

        /// <summary>
        /// Works on the point at the cursor ear and cursor frequency index. Level and status are
        /// written only when OnlyMasking is false and either auto is set or manual insertion is
        /// off. Masking fields, the level limit, the instrument transfer and the change event apply
        /// in every case.
        /// </summary>
        private void SetPointInAudiogram(bool OnlyMasking, bool auto) //set point in audiogram
        {
            AudioPoint _point = _AudioSes.CurrentAudiogram[CursorEar.Value].Curve[CursorFreq.Index];

            if ((!Settings.ManualTest.InsertSymbolsManually || auto) && !OnlyMasking)
            {
                // The default symbol is Heard. With SetNotHeardSymbol the point starts as
                // NoResponse, and the flag lets PatientResponse_OnValOn upgrade it to Heard if the
                // patient responds.
                AudioPointStatus PtStat = AudioPointStatus.Heard;

                if (Settings.ManualTest.SetNotHeardSymbol)
                {
                    PtStat = AudioPointStatus.NoResponse;
                    WaitForResponseToChangeNotHeardSymbol = true;
                }

                _point.SetdBLevel = CursordB.dB;
                _point.Status = PtStat;

            }
            // The frequency is remembered separately because the cursor may move before the
            // patient responds. PatientResponse_OnValOn uses this index, not the current cursor.
            LastFreqIndex = CursorFreq.Index;

            // Masking is recorded only while the CH2 interrupter is on, and only for the three
            // noise types. It stores the CH2 signal type, the CH2 attenuator level and
            // MaskingEnabled on the point.
            if (_acon.G0.CH2.Intr.Value)
            {
                switch ((SignalType)_acon.G0.CH2.Input_selector_1.Value)
                {
                    case SignalType.NarrowBandNoise:
                    case SignalType.SpeechNoise:
                    case SignalType.WhiteNoise:
                        _point.Parent.MeasCond.SignalType2 = (SignalType)Convert.ToInt32(_acon.G0.CH2.Input_selector_1.Value);
                        _point.SetMaskingDBLevel = _acon.G0.CH2.Att_1.dB;
                        _point.MaskingEnabled = true;
                        break;
                    default:
                        // For any other CH2 input type a message is shown, and the point's earlier
                        // masking fields are left unchanged.
                        MessageBox.Show("Unknown Signal Type");
                        break;
                }
            }
            else
            {
                // Without CH2 output the curve's second signal is marked as not applied and
                // masking is turned off for the point.
                _point.Parent.MeasCond.SignalType2 = SignalType.NoSignalApplied;
                _point.MaskingEnabled = false;
            }

            // Clamps the point to the instrument's maximum for this frequency. For example, 120 dB
            // against a 110 dB limit is stored as 110 dB.
            if (_point.dBLevel > Instrument.CurrentMaxdBLevel[CursorFreq.Index])
            {
                _point.SetdBLevel = Instrument.CurrentMaxdBLevel[CursorFreq.Index];
            }
            TransferSymbolToInstrument(_point);
            _AudioSes.RaiseOnChangedEvent();
        }

        /// <summary>
        /// Runs only when the instrument supports symbol transfer over USB. It copies both
        /// channels' measurement conditions, frequency and intensity from the point and its parent
        /// curve into G50, then sends them without waiting for an answer.
        /// </summary>
        private void TransferSymbolToInstrument(AudioPoint _point)
        {

            if (Instrument.Feature.TransferSymbolsByUSB)
            {
                Console.WriteLine("TransferSymbolToInstrument " + _point.Intensity1);
                _acon.G50.SignalType1.Value = (byte)_point.Parent.MeasCond.SignalType1;
                _acon.G50.SignalOutput1.Value = (byte)_point.Parent.MeasCond.SignalOutput1;
                _acon.G50.PresentationType1.Value = (byte)_point.Parent.MeasCond.PresentType1;
                _acon.G50.dBWeighting1.Value = (byte)_point.Parent.MeasCond.DbWeighting1;
                _acon.G50.Freq1.Hz = _point.Freq1;
                _acon.G50.Intensity1.dB_10del = _point.Intensity1;

                _acon.G50.SignalType2.Value = (byte)_point.Parent.MeasCond.SignalType2;
                _acon.G50.SignalOutput2.Value = (byte)_point.Parent.MeasCond.SignalOutput2;
                _acon.G50.PresentationType2.Value = (byte)_point.Parent.MeasCond.PresentType2;
                _acon.G50.dBWeighting2.Value = (byte)_point.Parent.MeasCond.DbWeighting2;
                _acon.G50.Freq2.Hz = _point.Freq2;
                _acon.G50.Intensity2.dB_10del = _point.Intensity2;

                // Without masking, the channel 2 frequency and intensity are sent as -32767
                // instead of the point's own values.
                if(!_point.MaskingEnabled)
                {
                    _acon.G50.Freq2.Hz = -Int16.MaxValue;
                    _acon.G50.Intensity2.dB_10del = -Int16.MaxValue;
                }
                _acon.G50.CurveType.Value = (byte)_point.Parent.MeasCond.CurveType;


                // A negative status cast straight to byte would wrap, so -1 would become 255. Any
                // negative status is sent as 0 instead.
                if (_point.Status < 0)
                {
                    _acon.G50.Status.Value = (byte)0;
                }
                else
                {
                    _acon.G50.Status.Value = (byte)_point.Status;
                }
                    
                _acon.G50.Shadow.Value = (byte)0;

                _acon.G50.DoNotAnswer.Value = true;

                _acon.G50.Execute();
            }
        }

        /// <summary>
        /// Swaps the CH2 masking button to the "on" icon, scaled for the current DPI.
        /// </summary>
        private void Intr_2_OnValOn(object sender, EventArgs e)
        {
            button_Intr2.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.maskon4, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.maskon4.Size), true, InterpolationMode.HighQualityBicubic);
        }

        /// <summary>
        /// Swaps the CH2 masking button back to the "off" icon, scaled for DPI.
        /// </summary>
        private void Intr_2_OnValOff(object sender, EventArgs e)
        {
            button_Intr2.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.maskoff4, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.maskoff4.Size), true, InterpolationMode.HighQualityBicubic);
        }

        /// <summary>
        /// Shows the active tone icon while the CH1 interrupter is on.
        /// </summary>
        private void Intr_1_OnValOn(object sender, EventArgs e)
        {
            buttonTone.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.tone3activ, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.tone3activ.Size), true, InterpolationMode.HighQualityBicubic);
        }

        /// <summary>
        /// When the tone ends, it restores the icon, redraws the audiogram and the cursor, and only
        /// then calls SetToneOff.
        /// </summary>
        private void Intr_1_OnValrOff(object sender, EventArgs e)
        {
            buttonTone.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.tone3, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.tone3.Size), true, InterpolationMode.HighQualityBicubic);
            _AudioSes.RaiseOnChangedEvent(); //update graph after tone end
            UpdateCursor();

            SetToneOff();
        }

        /// <summary>
        /// On response release it notifies a running auto test, turns the response diode off on the
        /// instrument and redraws the cursor.
        /// </summary>
        private void PatientResponse_OnValrOff(object sender, EventArgs e)
        {
            if (autotestGUI1 != null)
                autotestGUI1.auto.ResponseButtonUp();

            _acon.G0.Diodes.Patient_Response_mono.Value = false;
            _acon.G0.Execute();
            UpdateCursor();
        }

        /// <summary>
        /// On response press it lights the diode and notifies the auto test. If a not-heard symbol
        /// is pending, it revisits the stored point.
        /// </summary>
        private void PatientResponse_OnValOn(object sender, EventArgs e)
        {
            _acon.G0.Diodes.Patient_Response_mono.Value = true;
            _acon.G0.Execute();
            // The if has no braces, so its body is the single ResponseButtonDown call below the
            // blank line.
            if (autotestGUI1 != null)

                autotestGUI1.auto.ResponseButtonDown();

            if (WaitForResponseToChangeNotHeardSymbol)
            {
                // Uses LastFreqIndex for the ear at the cursor. In binaural output it uses curve
                // set 2 instead.
                AudioPoint _point = _AudioSes.CurrentAudiogram[CursorEar.Value].Curve[LastFreqIndex];

                if (_AudioSes.SignalOutputBinaural)
                    _point = _AudioSes.CurrentAudiogram[2].Curve[LastFreqIndex];

                // Only a point still marked NoResponse becomes Heard, and the instrument's
                // NotHeard diode is cleared with it. The flag is reset and the point is resent in
                // either case.
                if (_point.Status == AudioPointStatus.NoResponse)
                {
                    _point.Status = AudioPointStatus.Heard;
                    _acon.G0.Diodes.NotHeard.Value = false;
                    _acon.G0.Execute();
                }
                
                WaitForResponseToChangeNotHeardSymbol = false;
                TransferSymbolToInstrument(_point);
            }
            _AudioSes.RaiseOnChangedEvent();
            UpdateCursor();
        }

        /// <summary>
        /// CH1's top bar shows the cursor ear, and CH2's shows the other ear: ear 0 gives CH2 ear
        /// 1, and any other value gives CH2 ear 0. CH1's air or external output is then moved to
        /// the same side as the cursor, and the L/R button gets the matching image and first
        /// letter.
        /// </summary>
        private void Cursor_Ear_OnChanged(object sender, EventArgs e)
        {
            Topbar_CH1.EarIndex = _acon.G0.Cursor_Ear.Value;
            byte x = CursorEar.Value;

            if (Topbar_CH1.EarIndex == 0) Topbar_CH2.EarIndex = 1;
            else Topbar_CH2.EarIndex = 0;

            Topbar_CH1.Refresh();
            Topbar_CH2.Refresh();

            UpdateCursor(true);

            if (_acon.G0.Cursor_Ear.Value == (byte)0)
            {
                if (_acon.G0.CH1.Output_selector.Value == (byte)SignalOutput.AirConductorRight)
                {
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.AirConductorLeft;
                    _acon.G0.DoNotAnswer.Value = true;
                    _acon.G0.Execute();
                }
                    
                if (_acon.G0.CH1.Output_selector.Value == (byte)SignalOutput.ExternalTransducerRight)
                {
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.ExternalTransducerLeft;
                    _acon.G0.DoNotAnswer.Value = true;
                    _acon.G0.Execute();
                }
                buttonLR.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.leftear, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.leftear.Size), true, InterpolationMode.HighQualityBicubic);
                // Substring(0, 1) needs language item 304 to be non-empty; an empty string throws
                // here.
                buttonLR.Text = LanguageManager.GetInstance.GetItem(304).Substring(0, 1);
            }
            else
            {
                // The mirror of the left-ear case: left-side air and external outputs move to
                // their right-side equivalents.
                if (_acon.G0.CH1.Output_selector.Value == (byte)SignalOutput.AirConductorLeft)
                {
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.AirConductorRight;
                    _acon.G0.DoNotAnswer.Value = true;
                    _acon.G0.Execute();

                }
                if (_acon.G0.CH1.Output_selector.Value == (byte)SignalOutput.ExternalTransducerLeft)
                {
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.ExternalTransducerRight;
                    _acon.G0.DoNotAnswer.Value = true;
                    _acon.G0.Execute();
                }

                buttonLR.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.rightear, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.rightear.Size), true, InterpolationMode.HighQualityBicubic);
                buttonLR.Text = LanguageManager.GetInstance.GetItem(305).Substring(0, 1);
            }
        }

        /// <summary>
        /// Levels above 100 dB are labelled SPL in orange on CH1; exactly 100 dB stays white with
        /// no label. The CH2 display is then re-evaluated for a masking recommendation.
        /// </summary>
        private void Cursor_dB_OnAttChange(object sender, EventArgs e)
        {
            if (_acon.G0.CH1.Cursor_dB.dB > 100)
            {
                DisplayHL_CH1.Text_HL_SPL = LanguageManager.GetInstance.GetItem(249).ToUpperInvariant(); //SPL
                DisplayHL_CH1.ForeColor = Color.Orange;
            }
            else
            {
                DisplayHL_CH1.Text_HL_SPL = "";
                DisplayHL_CH1.ForeColor = Color.White;
            }
            DisplayHL_CH1.TextString = _acon.G0.CH1.Cursor_dB.dB + " dB";

            if (IsMaskingRecommended())
            {
                DisplayHL_CH2.Text_HL_SPL = LanguageManager.GetInstance.GetItem(909).ToUpperInvariant(); //Masking recommended
                DisplayHL_CH2.ForeColor = Color.Aqua;
            }
            else
            {
                DisplayHL_CH2.Text_HL_SPL = "";
                // Without a recommendation, the CH2 text is white while its interrupter is on and
                // dark gray while it is off.
                DisplayHL_CH2.ForeColor = _acon.G0.CH2.Intr.Value ? Color.White : Color.DarkGray;
            }
        }

        /// <summary>
        /// The CH2 version of the SPL check: above 100 dB it is orange with the SPL label,
        /// otherwise white or dark gray by the CH2 interrupter.
        /// </summary>
        private void Cursor_dB_CH2_OnAttChange(object sender, EventArgs e)
        {
            if (_acon.G0.CH2.Cursor_dB.dB > 100)
            {
                DisplayHL_CH2.Text_HL_SPL = LanguageManager.GetInstance.GetItem(249).ToUpperInvariant(); //SPL
                DisplayHL_CH2.ForeColor = Color.Orange;
            }
            else
            {
                DisplayHL_CH2.Text_HL_SPL = "";
                DisplayHL_CH2.ForeColor = _acon.G0.CH2.Intr.Value ? Color.White : Color.DarkGray;
            }
            DisplayHL_CH2.TextString = _acon.G0.CH2.Cursor_dB.dB + " dB";
        }

        /// <summary>
        /// A frequency change updates the kHz display and repeats the masking-recommendation check
        /// for the CH2 display.
        /// </summary>
        private void Cursor_Frequency_OnChange(object sender, EventArgs e)
        {
            DisplayFrequency.TextString = _acon.G0.Cursor_Frequency.Friendly_string_Khz;

            if (IsMaskingRecommended())
            {
                DisplayHL_CH2.Text_HL_SPL = LanguageManager.GetInstance.GetItem(909).ToUpperInvariant(); //Masking recommended
                DisplayHL_CH2.ForeColor = Color.Aqua;
            }
            else
            {
                DisplayHL_CH2.Text_HL_SPL = "";
                DisplayHL_CH2.ForeColor = _acon.G0.CH2.Intr.Value ? Color.White : Color.DarkGray;
            }
        }

        public void InitForEachSession()
        {
            // Runs first, so the rest of the setup writes to a live connection.
            StartUsbCon(); // reconciliate UI with Instrument
            

            FillSignalOutputDropDown(SignalOutputDropDown_CH1);
            // Index 0 is selected and the handler is called directly, so its effects apply whether
            // or not the selection changed.
            SignalOutputDropDown_CH1.ComboBoxEx.SelectedIndex = 0;
            SignalOutputDropDown_CH1_OnSelectedIndexChanged(this, EventArgs.Empty);

            FillSignalOutputDropDown(SignalOutputDropDown_CH2);
            SignalOutputDropDown_CH2.ComboBoxEx.SelectedIndex = 0;
            SignalOutputDropDown_CH2_OnSelectedIndexChanged(this, EventArgs.Empty);
            // CH2 output and input dropdowns are shown but do not react to mouse clicks.
            SignalOutputDropDown_CH2.MouseClickEnabled = false;

            FillSignalInputDropDown(SignalInputDropDown_CH1);
            FillSignalInputDropDown(SignalInputDropDown_CH2);
            SignalInputDropDown_CH2.MouseClickEnabled = false;

            FillCurveTypeDropDown();
            CurveTypeDropDown.ComboBoxEx.SelectedIndex = 0;
            CurveTypeDropDown_OnSelectedIndexChanged(this, EventArgs.Empty);
            CurveTypeDropDown.Visible = InstrumentManager.GetInstance.Feature.ShowCurveTypeSelector;

            _acon.G0.ToneGenerator.WarbleProcent = 5;
            _acon.G0.ToneGenerator.WarbleFrequency = 50;
            _acon.G0.ToneGenerator.Frequency.Index = Settings.ManualTest.StartFrequencyIndex;
            _acon.G0.CurvType.Value = (byte)CurveType.HL_UnAided;
            _acon.G0.CH1.Input_selector_1.Value = (byte)SignalType.Warble;
            _acon.G0.CH2.Input_selector_1.Value = (byte)SignalType.WhiteNoise;
            _acon.G0.CH1.Att_1.dB = (short)Settings.ManualTest.StartIntervalDB;
            _acon.G0.CH2.Att_1.dB = (short)Settings.ManualTest.MaskingStartLevelDB;
            // The cursors start at the attenuator positions; they are set again in dB further
            // down.
            _acon.G0.CH1.Cursor_dB.Index = _acon.G0.CH1.Att_1.Index;
            _acon.G0.CH2.Cursor_dB.Index = _acon.G0.CH2.Att_1.Index;

            _acon.G0.Cursor_Frequency.Index = Settings.ManualTest.StartFrequencyIndex;
            DisplayFrequency.TextString = _acon.G0.Cursor_Frequency.Friendly_string_Khz;
            // StimulusState ends as 1 when CH1 pulse mode comes from settings, otherwise 0.
            StimulusState = 0;
            _acon.G0.CH1.Pulse.Value = Settings.ManualTest.CH1_Pulse;
            _acon.G0.CH2.Pulse.Value = Settings.ManualTest.CH2_Pulse;
            _acon.G0.CH1.Toggle.Value = Settings.ManualTest.CH1_Toggle;
            _acon.G0.CH2.Toggle.Value = Settings.ManualTest.CH2_Toggle;
            if (!_acon.G0.CH1.Pulse.Value)
                StimulusState = 0;
            else
                StimulusState = 1;

            InterrupterCh1_MouseCursorControl.Checked = Settings.ManualTest.MoveMouseCursor;
            // Called directly to apply the audiogram mouse setting and clear Const if needed.
            InterrupterCh1_MouseCursorControl_CheckedChanged(this, EventArgs.Empty);

            _acon.G0.Cursor_Ear.Value = (byte)Settings.ManualTest.StartTestEar;
            Cursor_Ear_OnChanged(this, EventArgs.Empty);

            // CH2 is forced to non-constant and toggle mode, which overrides the CH2_Toggle
            // setting written above.
            _acon.G0.CH2.Const.Value = false;
            _acon.G0.CH2.Toggle.Value = true;

            autoTest_dropdown1.Init();
            // The instrument's test mode is one higher than the settings index; for example,
            // default test 0 becomes mode 1. The dropdown takes the same value.
            _acon.G0.AutTestMode.Value = (byte)(Settings.AutomaticTest.DefaultTest + 1);

            autoTest_dropdown1.TestIndex = _acon.G0.AutTestMode.Value;


            _acon.G0.CH1.Cursor_dB.dB = _acon.G0.CH1.Att_1.dB;
            _acon.G0.CH2.Cursor_dB.dB = _acon.G0.CH2.Att_1.dB;

            AudioGraphicsEngine audio = MainForm.GetInstance.RightControl.AudiogramDisplayControl;
            // Seeds the audiogram cursor's last level with the CH1 starting attenuation.
            audio.Cursorposition.LastdBlevel = _acon.G0.CH1.Att_1.dB;
            MainForm.GetInstance.RightControl.Call_tcMeasure_SelectedIndexChanged();

            InterrupterCh1_constantOn.Checked = Settings.ManualTest.TonePermanentOn;

            // Called directly so the Const value from settings is also written to the instrument.
            InterrupterCh1_constantOn_CheckedChanged(this, EventArgs.Empty);

            if (!Instrument.Feature.Interrupter_Reverse_CH1) InterrupterCh1_constantOn.Visible = false;

            InterrupterCh1_attStep.Visible = Instrument.Feature.MultiStepAttenuator;

            // Every CH1 interrupter button is placed on one DPI-corrected row. The visible ones
            // are then counted to centre them under DisplayHL_CH1.
            int VisibleInterrupers = 0;
            InterrupterCh1_pulse.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(96);
            InterrupterCh1_normal.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(96);
            InterrupterCh1_constantOn.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(96);
            InterrupterCh1_attStep.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(96);

            if (InterrupterCh1_pulse.Visible) VisibleInterrupers++;
            if (InterrupterCh1_normal.Visible) VisibleInterrupers++;
            if (InterrupterCh1_constantOn.Visible) VisibleInterrupers++;
            if (InterrupterCh1_attStep.Visible) VisibleInterrupers++;

            int offset = 0;
            // The row is centred on the display: its start is half the display width plus its left
            // edge, minus half of count × 32. For example, with Left 10, Width 200 and four
            // visible buttons at unscaled DPI, the start is 10 + 100 − 64 = 46. With fewer than
            // three visible buttons, the start stays at 0.
            if (VisibleInterrupers == 3) offset = DisplayHL_CH1.Width / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(48) + DisplayHL_CH1.Left;
            if (VisibleInterrupers == 4) offset = DisplayHL_CH1.Width / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(64) + DisplayHL_CH1.Left;
            if (VisibleInterrupers == 5) offset = DisplayHL_CH1.Width / 2 - GeneralHelper.GetInstance.GetDPICorrectedVal(80) + DisplayHL_CH1.Left;

            // Each visible button is placed at the running offset, which then advances by 32
            // DPI-corrected pixels.
            if (InterrupterCh1_pulse.Visible)
            {
                InterrupterCh1_pulse.Left = offset;
                offset += GeneralHelper.GetInstance.GetDPICorrectedVal(32);
            }

            if (InterrupterCh1_normal.Visible)
            {
                InterrupterCh1_normal.Left = offset;
                offset += GeneralHelper.GetInstance.GetDPICorrectedVal(32);
            }

            if (InterrupterCh1_constantOn.Visible)
            {
                InterrupterCh1_constantOn.Left = offset;
                offset += GeneralHelper.GetInstance.GetDPICorrectedVal(32);
            }

            if (InterrupterCh1_attStep.Visible)
            {
                InterrupterCh1_attStep.Left = offset;
                offset += GeneralHelper.GetInstance.GetDPICorrectedVal(32);
            }


            // CH2 controls are shown per instrument feature. The toggle is hidden only when
            // neither the reverse nor the normal CH2 interrupter is available.
            InterrupterCh2_normal.Visible = Instrument.Feature.Interrupter_Normal_CH2;
            InterrupterCH2_1and2.Visible = Instrument.Feature.Interrupter_1and2_CH2;
            if (!Instrument.Feature.Interrupter_Reverse_CH2 && !Instrument.Feature.Interrupter_Normal_CH2) InterrupterCh2_Toggle.Visible = false;

            // Reads the instrument registers before sizing the panel and building the buttons.
            _acon.G1.Action.Value = (short)(enActionVal.ReadRegisters);
            _acon.G1.Execute();
            SetPTA200PanelSize();
            InitGuiButtons();

            // Refreshes the CH2 level display last, after all CH2 values have been seeded.
            Cursor_dB_CH2_OnAttChange(this, EventArgs.Empty);
        }
    }
}
