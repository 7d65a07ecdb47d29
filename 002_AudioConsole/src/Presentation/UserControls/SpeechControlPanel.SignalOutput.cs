/*
 * Routes the speech test's chosen signal output to the connected audiometer hardware and keeps the
 * session model, the ear display and the level calibration in step with it. It also handles the
 * hotkeys that score a word and that step through the outputs. UpdateSelectSignaloutput reads the
 * numeric tag of the selected output item and stores it in SA0.SignalOutputSpeech. Per output, it
 * sets the ear index, sends USB commands (or, on an ATM4, writes channel settings), updates
 * masking and the shared controlbyte field, and makes sure a speech audiogram exists for that ear.
 * On non-ATM4 devices it then calls SetCardPlaybackLevelCalibrationOffsetForTransducer, which
 * derives four calibration offsets from transducer and speech-material values.
 */
using System;
using System.Windows.Forms;


namespace AudioConsole.Presentation.UserControls
{
    public partial class SpeechControlPanel : System.Windows.Forms.UserControl, Interfaces.IMultiLanguage
    {
        #region Private methods
        /// <summary>
        /// Applies the output chosen in SignalOutputDrobDown. The order of steps matters: the
        /// output is stored in SA0 first, the switch then sets EarIndex, and the code after the
        /// switch reads EarIndex and SignalOutputSpeech. If the tag matches no case, nothing in the
        /// switch runs and EarIndex keeps its old value.
        /// </summary>
        private void UpdateSelectSignaloutput()
        {
            // A wave file test's talk-through output goes to all transducers. Live voice is set
            // after the switch, from the EarIndex that its cases set.
            if (WavFileTest)
            {
                // An ATM4 device is driven through its own channel settings, so the USBcont
                // talk-through command is sent only to other devices.
                if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    USBcont.TalkThroughOutput = (int)(Quadetor.Common.TalkThroughOutput.WavefileAndMicToAllT);
                    USBcont.SetTalkThroughOutput();
                }
            }
            
            // Falls back to the first item when nothing is selected (SelectedIndex -1), so the
            // list is expected to hold at least one item. For example, with no selection, the tag
            // of Items[0] decides the output.
            var comboBoxExItem = (ComboBoxExItem)SignalOutputDrobDown.ComboBoxEx.Items[0];
            if (SignalOutputDrobDown.SelectedIndex != -1) 
                comboBoxExItem = (ComboBoxExItem)SignalOutputDrobDown.ComboBoxEx.Items[SignalOutputDrobDown.SelectedIndex];

            // Item tags carry the numeric SignalOutput value. The switch below compares against
            // these integers, so each tag must equal one of the enum values it lists.
            int SignalOutputDrobDown_Tag = Convert.ToInt32( comboBoxExItem.Tag);

            // SignalOutputSpeech is stored before the switch because the non-binaural cases pass
            // it to GetSpeechAudiogram and CreateSpeechAudiogram, and the calibration method
            // called at the end switches on it.
            SA0.SignalOutputSpeech = (BusinessLogic.Concepts.SignalOutput) SignalOutputDrobDown_Tag;

            // The selected source item is read once here. Its tag, "WaveFile" or "LiveVoice",
            // later decides the signal type recorded in the audiogram's measurement conditions; a
            // null selection leaves that type unchanged.
            var comboBoxExItem1Sourcedrobdown = (ComboBoxExItem)SourceDrobdown.ComboBoxEx.SelectedItem;

            switch (SignalOutputDrobDown_Tag)
            {
                // Left and right single-ear outputs enable the left/right button and the masking
                // panel, while the binaural cases disable both.
                case (int)BusinessLogic.Concepts.SignalOutput.AirConductorLeft:
                    buttonLeftRight.Enabled = true;
                    if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.WaveOutputOn)), 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);
                    }

                    // EarIndex is set before the change events are raised, so any handler that
                    // reads it sees the new ear.
                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.LeftAir;
                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        // Clears the Right switch bit in the shared controlbyte, marking the left
                        // side. The 0xFF mask keeps the complemented value within byte range. The
                        // updated byte is sent at once, together with the current masking level
                        // index.
                        controlbyte &= 0xFF & ~((byte)Quadetor.Common.SwitchBitsControlByte.Right);
                        USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.ChangeMaskingConfigurations)), 0, controlbyte, 0, SA0.Cursor_masking_dB_index);
                    }
                    else
                    {
                        // On an ATM4, CH1 carries the speech: its input is the wave controller,
                        // its output is the left air headphone, and its attenuation comes from the
                        // calculated speech level.
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = (byte)(Quadetor.Common.ATM4.InputSelect.WaveControllerSpeech);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Output_selector.Value = (byte)(Quadetor.Common.ATM4.OutputSelectAnalog.head_ph_left_air);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                        
                        // The masking input is an offset from Speech3Spectrum by the masking-type
                        // dropdown index. The dropdown's item order must therefore follow the
                        // InputSelect order from Speech3Spectrum onward. For example, index 0
                        // selects Speech3Spectrum and index 1 selects the value after it.
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Input_selector_1.Value = (byte)(MaskingTypeDrobdown1.SelectedIndex +(int)Quadetor.Common.ATM4.InputSelect.Speech3Spectrum);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Output_selector.Value = GetMaskOutputBasedonSignal(2);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = ATM4_Calculated_SpeechMasking_dB_10del_val();
                        
                        // Execute is called once, after both CH1 and CH2 have been set up.
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }

                    // Looks up the stored speech audiogram for this output and curve type and puts
                    // it in the left-air slot.
                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] == null)
                    {
                        // When no audiogram exists yet, one is created and then fetched again. The
                        // slot therefore holds whatever GetSpeechAudiogram returns after creation,
                        // not the value CreateSpeechAudiogram returned.
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    }

                    // A wave-file source records the measurement as an auxiliary signal and a
                    // live-voice source as a microphone. These two writes assume the slot is
                    // non-null after the get/create/get sequence above.
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    Panel_Masking.Enabled = true;
                    break;
                // Mirrors the left air case, but for the right ear: it uses the RightAir slot, the
                // right air headphone output and mask selector argument 3, and it sets the Right
                // bit instead of clearing it.
                case (int)BusinessLogic.Concepts.SignalOutput.AirConductorRight:
                    buttonLeftRight.Enabled = true;
                    if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.WaveOutputOn)), 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);
                    }

                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.RightAir;
                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        // Sets the Right switch bit in controlbyte before sending the masking
                        // configuration, so the sent byte marks the right side.
                        controlbyte |= ((byte)Quadetor.Common.SwitchBitsControlByte.Right);
                        USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.ChangeMaskingConfigurations)), 0, controlbyte, 0, SA0.Cursor_masking_dB_index);
                    }
                    else
                    {
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = (byte)(Quadetor.Common.ATM4.InputSelect.WaveControllerSpeech);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Output_selector.Value = (byte)(Quadetor.Common.ATM4.OutputSelectAnalog.head_ph_right_air);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                        
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Input_selector_1.Value = (byte)(MaskingTypeDrobdown1.SelectedIndex +(int)Quadetor.Common.ATM4.InputSelect.Speech3Spectrum);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Output_selector.Value = GetMaskOutputBasedonSignal(3);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = ATM4_Calculated_SpeechMasking_dB_10del_val();
                        
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }

                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] == null)
                    {
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    }

                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    Panel_Masking.Enabled = true;
                    break;
                // Binaural air output sends speech to both ears. It turns masking off and files
                // the audiogram under the Binaural transducer slot.
                case (int)BusinessLogic.Concepts.SignalOutput.AirConductorBinaural:
                    buttonLeftRight.Enabled = false;
                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.Binaural;

                    if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.WaveOutputOn)), 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);
                        // Channels 0 and 1 each get the current speech cursor level. Channel 0 is
                        // selected again at the end, so later USBcont calls act on channel 0.
                        USBcont.SelectChannel(0);
                        USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                        USBcont.SetWaveVolume();
                        USBcont.SelectChannel(1);
                        USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                        USBcont.SetWaveVolume();
                        USBcont.SelectChannel(0);
                    }
                    else
                    {
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Input_selector_1.Value = (byte)(Quadetor.Common.ATM4.InputSelect.WaveControllerSpeech);
                        // On an ATM4, speech goes to both air headphones through CH1, and CH2 gets
                        // mask selector argument 4.
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Output_selector.Value = (byte)(Quadetor.Common.ATM4.OutputSelectAnalog.head_ph_left_and_right_air);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB_10del = ATM4_Calculated_Speech_dB_10del_val();
                        
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Input_selector_1.Value = (byte)(MaskingTypeDrobdown1.SelectedIndex +(int)Quadetor.Common.ATM4.InputSelect.Speech3Spectrum);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Output_selector.Value = GetMaskOutputBasedonSignal(4);
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB_10del = ATM4_Calculated_SpeechMasking_dB_10del_val();
                        
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
                    }

                    // Masking is switched off in the model first, and the first change event
                    // reports that. On non-ATM4 devices, SetMaskingOff then also stops it on the
                    // device.
                    SA0.Masking = false;
                    _SA0.RaiseOnChangedEvent();
                    if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        SetMaskingOff();
                    }
                    
                    // With masking disabled for binaural output, the masking panel is locked so
                    // the masking settings cannot be changed.
                    Panel_Masking.Enabled = false;

                    // Binaural audiograms are always keyed by AirConductorBinaural here, not by
                    // SA0.SignalOutputSpeech.
                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.GetSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] == null)
                    {
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.CreateSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.GetSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);
                    }

                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    // A second change event, raised after the binaural audiogram and its signal
                    // type are set, so listeners see the updated audiogram.
                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    // Applies a fixed mask of 223 to controlbyte. Unlike the single-ear cases, no
                    // masking configuration command is sent with it.
                    controlbyte &= 223;
                    break;
                // Free-field left sends WaveOutputSpeakerOff and then follows the same ear, bit
                // and audiogram steps as the air left case. There is no ATM4 branch here, so these
                // USBcont commands are sent whatever the device.
                case (int)BusinessLogic.Concepts.SignalOutput.FreeFieldLeft:
                    buttonLeftRight.Enabled = true;
                    USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.WaveOutputSpeakerOff)), 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);
                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.LeftAir;
                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    controlbyte &= 0xFF & ~((byte)Quadetor.Common.SwitchBitsControlByte.Right);
                    USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.ChangeMaskingConfigurations)), 0, controlbyte, 0, SA0.Cursor_masking_dB_index);

                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] == null)
                    {
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    }

                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    Panel_Masking.Enabled = true;
                    break;
                // Free-field right works like free-field left but on the right ear. It sets the
                // Right bit and uses the RightAir slot.
                case (int)BusinessLogic.Concepts.SignalOutput.FreeFieldRight:
                    buttonLeftRight.Enabled = true;
                    USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.WaveOutputSpeakerOff)), 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);
                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.RightAir;
                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    controlbyte |= ((byte)Quadetor.Common.SwitchBitsControlByte.Right);
                    USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.ChangeMaskingConfigurations)), 0, controlbyte, 0, SA0.Cursor_masking_dB_index);

                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] == null)
                    {
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    }

                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    Panel_Masking.Enabled = true;
                    break;
                // Free-field binaural sets both channel volumes, turns masking off and stores its
                // audiogram under the AirConductorBinaural key in the Binaural slot, as the air
                // binaural case does.
                case (int)BusinessLogic.Concepts.SignalOutput.FreeFieldBinaural:
                    buttonLeftRight.Enabled = false;

                    USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.WaveOutputSpeakerOff)), 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);

                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.Binaural;

                    // Both channels get the speech cursor level, and channel 0 is left selected at
                    // the end.
                    USBcont.SelectChannel(0);
                    USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    USBcont.SetWaveVolume();
                    USBcont.SelectChannel(1);
                    USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    USBcont.SetWaveVolume();
                    USBcont.SelectChannel(0);

                    SA0.Masking = false;
                    _SA0.RaiseOnChangedEvent();
                    // Here SetMaskingOff is called unconditionally, whereas the air binaural case
                    // calls it only for non-ATM4 devices.
                    SetMaskingOff();
                
                    Panel_Masking.Enabled = false;

                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.GetSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] == null)
                    {
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.CreateSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.GetSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);
                    }

                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    // Applies the same fixed mask of 223 to controlbyte as the other binaural
                    // cases.
                    controlbyte &= 223;
                    break;
                // Bone-conductor left first sends command 2 with WaveFile1, then sets the ear to
                // LeftAir and clears the Right bit, like the air and free-field left cases.
                case (int)BusinessLogic.Concepts.SignalOutput.BoneConductorLeft:
                    buttonLeftRight.Enabled = true;
                    USBcont.send_command(2, 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);
                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.LeftAir;
                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    controlbyte &= 0xFF & ~((byte)Quadetor.Common.SwitchBitsControlByte.Right);
                    USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.ChangeMaskingConfigurations)), 0, controlbyte, 0, SA0.Cursor_masking_dB_index);

                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] == null)
                    {
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    }

                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.LeftAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    Panel_Masking.Enabled = true;
                    break;
                // Bone-conductor right follows the bone left steps but with RightAir and the Right
                // bit set.
                case (int)BusinessLogic.Concepts.SignalOutput.BoneConductorRight:
                    buttonLeftRight.Enabled = true;
                    USBcont.send_command(2, 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);
                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.RightAir;
                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    controlbyte |= ((byte)Quadetor.Common.SwitchBitsControlByte.Right);
                    USBcont.send_command(((int)(Quadetor.Common.ATSIOCommand.ChangeMaskingConfigurations)), 0, controlbyte, 0, SA0.Cursor_masking_dB_index);

                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] == null)
                    {
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.CreateSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir] = SA0.GetSpeechAudiogram(SA0.SignalOutputSpeech, SA0.CurveTypeSpeech, 1);
                    }

                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.RightAir].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    Panel_Masking.Enabled = true;
                    break;
                // Bone-conductor binaural sets both channel volumes and turns masking off. It
                // shares the AirConductorBinaural audiogram key with the other binaural outputs.
                case (int)BusinessLogic.Concepts.SignalOutput.BoneConductorBinaural:
                    buttonLeftRight.Enabled = false;
                    USBcont.send_command(2, 0, 0, ((int)(Quadetor.Common.WaveSource.WaveFile1)), 0);

                    _SA0.EarIndex = (int)Quadetor.Common.Transducer.Binaural;

                    USBcont.SelectChannel(0);
                    USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    USBcont.SetWaveVolume();
                    USBcont.SelectChannel(1);
                    USBcont.WaveVolume_dB = _SA0.Cursor_dB_Speech;
                    USBcont.SetWaveVolume();
                    USBcont.SelectChannel(0);

                    SA0.Masking = false;
                    _SA0.RaiseOnChangedEvent();
                    SetMaskingOff();
                
                    Panel_Masking.Enabled = false;

                    // The bone binaural result goes into the same Binaural slot as the air and
                    // free-field binaural cases.
                    SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.GetSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);

                    if (SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] == null)
                    {
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.CreateSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural] = SA0.GetSpeechAudiogram(BusinessLogic.Concepts.SignalOutput.AirConductorBinaural, SA0.CurveTypeSpeech, 1);
                    }

                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "WaveFile")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.AuxiliarySignal;
                    if ((comboBoxExItem1Sourcedrobdown != null) && comboBoxExItem1Sourcedrobdown.Tag == "LiveVoice")
                        SA0.CurrentSpeechAudiogram[(int)Quadetor.Common.Transducer.Binaural].MeasCond.SignalType1 = BusinessLogic.Concepts.SignalType.Microphone;

                    _SA0.RaiseOnChangedEvent();
                    _SA0.RaiseOnAudioSessionLayoutChangedEvent();

                    LRB_TOP1.Refresh(); // EarIndex has changed so the left/right half disc has to be repainted
                    LRB_TOP2.Refresh();

                    controlbyte &= 223;
                    break;
            }
            // Live voice sends talk-through to the transducer whose index equals EarIndex, so this
            // step must run after the switch has set EarIndex.
            if(LiveVoiceTest)
            {
                if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    USBcont.TalkThroughOutput = _SA0.EarIndex;
                    USBcont.SetTalkThroughOutput();
                }
            }
            // Recomputes the calibration offsets for the newly stored output. The bone-conductor
            // outputs have no case in that method, so for them only the HL/SPL labels change.
            if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                SetCardPlaybackLevelCalibrationOffsetForTransducer();
            }
        }

        /// <summary>
        /// Sets both level displays to "HL" or "SPL" from the SPLSpeechAudiogram setting. It does
        /// not change any calibration.
        /// </summary>
        public void ATM4_Set_HL_SPL_Display()
        {
            if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
            {
                DisplaydB.Text_HL_SPL = "HL";
                DisplayMaskingdB.Text_HL_SPL = "HL";
            }
            else
            {
                DisplaydB.Text_HL_SPL = "SPL";
                DisplayMaskingdB.Text_HL_SPL = "SPL";
            }
        }
        /// <summary>
        /// Computes four calibration offsets (card playback, narrow-band, white-noise and
        /// speech-noise masking) for the current output and hands each to the connected device.
        /// Every offset starts from the negated RETSPL_1000 of the transducer in use. In HL mode
        /// (SPLSpeechAudiogram false), Speech_RETSPL is added to each.
        /// </summary>
        public void SetCardPlaybackLevelCalibrationOffsetForTransducer()
        {
            // The same HL/SPL label logic as ATM4_Set_HL_SPL_Display runs first, so the labels
            // match the mode used for the offsets below.
            if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
            {
                DisplaydB.Text_HL_SPL = "HL";
                DisplayMaskingdB.Text_HL_SPL = "HL";
            }
            else
            {
                DisplaydB.Text_HL_SPL = "SPL";
                DisplayMaskingdB.Text_HL_SPL = "SPL";
            }
            int AOffset;
            // Only air and free-field outputs have cases. Bone-conductor outputs change no offset
            // and keep the values set earlier.
            switch (SA0.SignalOutputSpeech)
            {
                case BusinessLogic.Concepts.SignalOutput.AirConductorLeft:
                case BusinessLogic.Concepts.SignalOutput.AirConductorRight:
                case BusinessLogic.Concepts.SignalOutput.AirConductorBinaural:
                    // For air outputs the offsets are set only on non-ATM4 devices, but the
                    // free-field case below applies them on any device.
                    if (!BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                    {
                        AOffset = 0;
                        // Playback offset = -WAVFileOffSet10 - RETSPL_1000 + CalOffset, plus
                        // Speech_RETSPL in HL mode. For example, with WAVFileOffSet10 4,
                        // RETSPL_1000 7, CalOffset 2 and Speech_RETSPL 20, HL gives -4-7+2+20 = 11
                        // and SPL gives -9.
                        AOffset = BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10 * -1;
                        AOffset -= Quadetor.Common.TransducerManager.GetInstance.Headphone1.RETSPL_1000;
                        AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset;
                        if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                            AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;


                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(AOffset);

                        // AOffset is reset to 0 before each following offset, so no term from the
                        // playback sum carries over into the masking offsets.
                        AOffset = 0;
                        AOffset -= Quadetor.Common.TransducerManager.GetInstance.Headphone1.RETSPL_1000;
                        if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                        {
                            AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;
                        }
                        // Narrow-band masking offset = -RETSPL_1000, plus Speech_RETSPL in HL.
                        // With the example values this gives 13 in HL and -7 in SPL.
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetNarrowBandMaskingCalibrationOffset(AOffset);

                        AOffset = 0;
                        AOffset -= Quadetor.Common.TransducerManager.GetInstance.Headphone1.RETSPL_1000;
                        if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                        {
                            AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;
                            // Only white-noise masking also adds WN_RETSPL. With WN_RETSPL 5 and
                            // the example values, HL gives -7+20+5 = 18, while SPL stays -7.
                            AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WN_RETSPL;
                        }
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetWhiteNoiseMaskingCalibrationOffset(AOffset);

                        AOffset = 0;
                        AOffset -= Quadetor.Common.TransducerManager.GetInstance.Headphone1.RETSPL_1000;
                        if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                        {
                            AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;
                        }
                        BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetSpeechNoiseMaskingCalibrationOffset(AOffset);
                    }
                    break;
                // Free field uses CalOffset_FF in the playback offset and takes RETSPL_1000 from
                // two places: USBcont.TransducerMM.FreeFieldAngle for playback and FF_speaker1 for
                // the three masking offsets.
                case BusinessLogic.Concepts.SignalOutput.FreeFieldLeft:
                case BusinessLogic.Concepts.SignalOutput.FreeFieldRight:
                case BusinessLogic.Concepts.SignalOutput.FreeFieldBinaural:
                    AOffset = 0;
                    AOffset = BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10 * -1;
                    // The free-field playback sum has the same form as the air one. With
                    // FreeFieldAngle RETSPL_1000 3, WAVFileOffSet10 4, CalOffset_FF 1 and
                    // Speech_RETSPL 20, HL gives -4-3+1+20 = 14.
                    AOffset -= USBcont.TransducerMM.FreeFieldAngle.RETSPL_1000;
                    AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset_FF;
                    if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                        AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;
                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(AOffset);
                    AOffset = 0;
                    // The three free-field masking offsets repeat the air formulas, with
                    // FF_speaker1's RETSPL_1000 in place of Headphone1's.
                    AOffset -= Quadetor.Common.TransducerManager.GetInstance.FF_speaker1.RETSPL_1000;
                    if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                    {
                        AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;
                    }
                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetNarrowBandMaskingCalibrationOffset(AOffset);
                    AOffset = 0;
                    AOffset -= Quadetor.Common.TransducerManager.GetInstance.FF_speaker1.RETSPL_1000;
                    if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                    {
                        AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;
                        AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WN_RETSPL;
                    }
                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetWhiteNoiseMaskingCalibrationOffset(AOffset);
                    AOffset = 0;
                    AOffset -= Quadetor.Common.TransducerManager.GetInstance.FF_speaker1.RETSPL_1000;
                    if (!BusinessLogic.SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                    {
                        AOffset += BusinessLogic.SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;
                    }
                    BusinessLogic.USBManager.GetInstance.ConnectedDevice.SetSpeechNoiseMaskingCalibrationOffset(AOffset);
                    break;
            }
        }

        /// <summary>
        /// Scores the current word as heard. Nothing happens unless buttonHeardOk is both enabled
        /// and visible, so the hotkey cannot score while the button is unavailable.
        /// </summary>
        public void Keypress_HeardOk()
        {
            if (buttonHeardOk.Enabled && buttonHeardOk.Visible)
            {
                // Only a correct answer increments SA0.NoOfCorrectWords; the local RightAnswer
                // count goes up as well.
                SA0.NoOfCorrectWords += 1;
                RightAnswer += 1;
                // In live voice only the counters change, and listeners are notified. Wave-file
                // tests also record the word status and advance the test sequence.
                if (LiveVoiceTest)
                {
                    SA0.RaiseOnChangedEvent();
                }
                if (WavFileTest)
                {
                    // TempStatus is set before UpdateWordList, so the word list can show the
                    // HeardOk status for the current word.
                    TempStatus = BusinessLogic.Concepts.SpeechWordStatus.HeardOk;
                    wordListControl2.UpdateWordList();
                    _WaitForAnswers = true;
                    // _WaitForAnswers and _State are set before SpeechStateTest is invoked
                    // directly, so the state handler runs with state 4 at once rather than waiting
                    // for another trigger.
                    _State = 4;
                    SpeechStateTest(this, System.EventArgs.Empty);
                }
            }
            // Focus goes back to the heard-ok button whether or not a word was scored.
            buttonHeardOk.Focus();
        }

        /// <summary>
        /// Scores the current word as not heard, under the same enabled-and-visible guard on
        /// buttonWrong. Only WrongAnswer increases; SA0.NoOfCorrectWords is left unchanged.
        /// </summary>
        public void Keypress_Wrong()
        {
            if (buttonWrong.Enabled && buttonWrong.Visible)
            {
                WrongAnswer += 1;
                if (LiveVoiceTest)
                {
                    SA0.RaiseOnChangedEvent();
                }
                if (WavFileTest)
                {
                    // Records NotHeard for the word and advances the wave-file sequence through
                    // state 4, as the heard-ok path does.
                    TempStatus = BusinessLogic.Concepts.SpeechWordStatus.NotHeard;
                    wordListControl2.UpdateWordList();
                    _WaitForAnswers = true;
                    _State = 4;
                    SpeechStateTest(this, System.EventArgs.Empty);
                }
            }
            // Focus returns to buttonHeardOk here too, not to buttonWrong.
            buttonHeardOk.Focus();
        }

        /// <summary>
        /// Steps the signal output dropdown to the next item, wrapping from the last item back to
        /// the first. It acts only when the dropdown is visible.
        /// </summary>
        public void Keypress_Output_Transducer_change()
        {
            if (SignalOutputDrobDown.Visible)
            {
                // For example, with three items, index 0 becomes 1 and index 2 wraps to 0. With no
                // selection (-1), the index moves to 0, since -1 is below the last index.
                if (SignalOutputDrobDown.SelectedIndex < SignalOutputDrobDown.ComboBoxEx.Items.Count - 1) SignalOutputDrobDown.SelectedIndex += 1;
                else SignalOutputDrobDown.SelectedIndex = 0;
            }
            buttonHeardOk.Focus();
        }
        #endregion
    }
}
