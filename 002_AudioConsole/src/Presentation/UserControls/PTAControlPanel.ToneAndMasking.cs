/*
 * Drives the tone and masking output of a manual pure-tone test and keeps its readouts in step.
 * The methods share a control byte: SetToneOn and SetToneOff set and clear bit 0, bit 1 follows
 * the ear index, bit 2 follows the tone-type dropdown on non-ATM4 devices, and bit 6 follows
 * masking. Whenever the byte changes it goes to the device through send_USB_command. When
 * AttStepSize is 5 this is one command carrying level indexes; otherwise three commands (codes 20,
 * 21 and 23) carry raw levels, the frequency index and the byte. The masking methods first write
 * the masking level and enabled flag into the current AudioPoint of the audiogram, then refresh
 * the displays. The display helpers format and color the level, frequency and masking readouts,
 * and the masking assistant compares the tone level with the opposite ear's threshold.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using Quadetor;
using Quadetor.Common;
using Quadetor.Presentation;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System.Linq;

using System.Data;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : System.Windows.Forms.UserControl,IMultiLanguage
    {
        /// <summary>
        /// Fills the masking output combo with two entries, each paired with an icon position in a
        /// three-image list. The list order is headset, speaker, insert phone, so item number 0
        /// shows the headset and 2 the insert phone. Any exception is shown in a message box and
        /// then rethrown, so the caller still sees it.
        /// </summary>
        private void FillMaskSignalOutputDropDown()
        {

            ImageList PresentationList = new ImageList();

            try
            {


                // Sizes are given in logical pixels (23x20) and scaled for the current DPI, so
                // icons keep their proportions on high-DPI screens.
                PresentationList.ImageSize = new System.Drawing.Size(GeneralHelper.GetInstance.GetDPICorrectedVal(23), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
                PresentationList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
                


                // The order of these Add calls fixes image indexes 0, 1 and 2, which the items
                // below refer to by number.
                PresentationList.Images.Add(AudioConsole.Properties.Resources.headset_AIR_small2);
                PresentationList.Images.Add(AudioConsole.Properties.Resources.speaker_FF_small1);
                PresentationList.Images.Add(AudioConsole.Properties.Resources.insertPhone_small);



                
                // Label texts are read from the language table at call time, so calling this again
                // after a language change relabels the entries.
                string presentLeftLabel = LanguageManager.GetInstance.GetItem(841);
                string presentRightLabel = LanguageManager.GetInstance.GetItem(843);
                string presentFFLabel = LanguageManager.GetInstance.GetItem(844);



                // The image list is attached before the items are added so that each item's image
                // index resolves against it.
                this.cmbMaskSignalOutput.ComboBoxEx.ImageList = PresentationList;
                this.cmbMaskSignalOutput.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
                // Clearing first lets this method run repeatedly without adding duplicate entries.
                this.cmbMaskSignalOutput.ComboBoxEx.Items.Clear();


                // The second argument is the position in PresentationList of the icon drawn beside
                // the text.
                this.cmbMaskSignalOutput.ComboBoxEx.Items.Add(new ComboBoxExItem(presentLeftLabel, 0));
                this.cmbMaskSignalOutput.ComboBoxEx.Items.Add(new ComboBoxExItem(presentFFLabel, 2));



                // Item height matches the 20-pixel icon height; the offsets place the icon inside
                // each row.
                this.cmbMaskSignalOutput.ComboBoxEx.ItemHeight = GeneralHelper.GetInstance.GetDPICorrectedVal(20);
                this.cmbMaskSignalOutput.ComboBoxEx.Y_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(5);
                this.cmbMaskSignalOutput.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(8);

                this.cmbMaskSignalOutput.ComboBoxEx.DropDownWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(150);


            }
            catch(Exception e)
            {
                // After showing the message the exception is rethrown unchanged, so the caller's
                // error handling still runs.
                MessageBox.Show(this, e.Message);
                throw;
            }
        
        
        }




        /// <summary>
        /// Only stores the frequency index and level and refreshes the frequency readout; it sends
        /// nothing to the device and does not redraw the dB display.
        /// </summary>
        public void SetControl(int freqIndex, int dBlevel)
        {
            
            _freqIndex = freqIndex;
            _dBlevel = dBlevel;

            Display_Set_freq(_freqIndex);
        }

        


        /// <summary>
        /// Turns the tone on by updating the control byte and sending it, with the current
        /// frequency and levels, over one or both output branches below. The order matters: the
        /// level clamp runs before the commands, so the device never receives a level above the
        /// instrument maximum for this frequency.
        /// </summary>
        public void SetToneOn()
        {

            // The flag is raised before any command is sent.
            WaitForResponseToChangeNotHeardSymbol = true;

                // Bit 0 is the tone bit; SetToneOff clears this same bit.
                controlbyte |= 1;
            // update Left-Right signal using local-remote switch
            if (leftrightIndex == 0)
                controlbyte &= 0xfd;
            else
                controlbyte |= 2;

            

            // Only non-ATM4 devices use bit 2: it is set when tone type 1 is selected and cleared
            // for any other selection.
            if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4) // ATMD
            {
                // New hybrid device feature with relay (no in ATM4)
                if (PresentationToneTypeDropDown.SelectedIndex == 1)
                    controlbyte |= 4;

                if (PresentationToneTypeDropDown.SelectedIndex != 1)
                        controlbyte &= 0b11111011;

            }


            // The point for the current ear and frequency supplies the stored level and masking
            // settings used below.
            AudioPoint audiopoint = Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex];

            // if frequency don't correspond to actual maximum hearing level onsest
            if (audiopoint.dBLevel > Instrument.CurrentMaxdBLevel[freqIndex])
            {
                // Clamps the stored level to the instrument maximum. For example, a point at 100
                // dB with a maximum of 90 is set to 90, and dBlevel is then re-read as 90.
                audiopoint.SetdBLevel = Instrument.CurrentMaxdBLevel[freqIndex];

                dBlevel = audiopoint.dBLevel;
            }


            // Left/right output branch: the masking bit follows the point's MaskingEnabled flag,
            // not the _maskingOn field.
            if (Audiogram0.SignalOutputLeftRight)
            {
                

                // -3276 marks a point with no masking level yet; it is replaced by the configured
                // start level before being used.
                if (audiopoint.MaskingLevel == -3276)
                    audiopoint.SetMaskingDBLevel = UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;

                // Copied into MaskingdBlevel before the command is built, so the masking level
                // sent matches the point.
                MaskingdBlevel = audiopoint.MaskingLevel;


                // Bit 6 mirrors the point's MaskingEnabled flag: cleared when masking is disabled,
                // set when enabled.
                if (!audiopoint.MaskingEnabled)
                {
                    controlbyte &= 0b10111111;
                }
                else
                {
                    controlbyte |= 0b01000000;
                }


                // With a step size of 5 one command carries index values; otherwise three commands
                // are sent, and the tone-on event is raised only on the three-command path.
                if (AttStepSize == 5)
                {
                    send_USB_command(this.freqIndex, _dBlevelIndex, controlbyte, 0, _MaskingdBlevelIndex);
                }
                else
                {
                    // Code 20 carries the levels as (level + 10) * 2 for the tone and level * 2
                    // for masking. For example, a 40 dB tone with 30 dB masking sends 100 and 60.
                    send_USB_command((_dBlevel + 10) * 2, (_MaskingdBlevel) * 2, 0, 20, 0);

                    // Code 21 sends the frequency index and code 23 the control byte; in this
                    // method the control byte goes last.
                    send_USB_command(this.freqIndex, 0, 0, 21, 0);

                    send_USB_command(controlbyte, 0, 0, 23, 0);

                    USBcont.RaiseToneOnEvent();
                }
            }
            // Binaural branch: bit 6 is set unless the output is bone. In the single-command form
            // the tone level index is passed in the masking slot as well.
            if (Audiogram0.SignalOutputBinaural)
            {
                if (!Audiogram0.SignalOutputBone)
                    controlbyte |= 0b01000000;

                if (AttStepSize == 5)
                    send_USB_command(this.freqIndex, _dBlevelIndex, controlbyte, 0, _dBlevelIndex);
                else
                {

                    send_USB_command((_dBlevel + 10) * 2, (_MaskingdBlevel) * 2, 0, 20, 0);

                    send_USB_command(this.freqIndex, 0, 0, 21, 0);


                    send_USB_command(controlbyte, 0, 0, 23, 0);
                    USBcont.RaiseToneOnEvent();
                }
            }
            // Records which frequency was last presented.
            LastfreqIndex = freqIndex;

            Tone = true;


            // Highlights the tone button in light yellow while the tone is on.
            buttonTone.BackColor = Color.FromArgb(255, 255, 125);

            // When TCP debugging is on, the stimulus is logged with value 1 for tone on.
            if (setupmanager.AdvancedSettings.TCP_Debug_Active)
                SEND_TO_TCP_Server(1, freqIndex, dBlevel, leftrightIndex);


        }

        /// <summary>
        /// Tests one bit of a byte. For example, value 0x42 with bit 6 gives 0x42 &amp; 0x40 =
        /// 0x40, which is nonzero, so the result is true. Bit numbers outside 0 to 7 throw.
        /// </summary>
        public static bool IsBitSet(byte value, int bitNumber)
        {
            if (bitNumber < 0 || bitNumber > 7)
            {
                throw new ArgumentOutOfRangeException("Bit number must be between 0 and 7.");
            }

            return ((value & (1 << bitNumber)) != 0);
        }


        
        /// <summary>
        /// Opens a new TCP connection for each event and writes one ASCII message. Any failure,
        /// including a port setting that does not parse, is caught and shown in a message box
        /// rather than thrown.
        /// </summary>
        private void SEND_TO_TCP_Server(int tone, int freq, int dB, int earIndex)
        {

            if (setupmanager.AdvancedSettings.TCP_Debug_Active)
            {

                try
                {
                    // Send data to the server
                    string serverIp = setupmanager.AdvancedSettings.TCP_Debug_IP.ToString();
                    // Convert.ToInt32 throws on a non-numeric port value; the catch below turns
                    // that into a message box.
                    int port = Convert.ToInt32(setupmanager.AdvancedSettings.TCP_Debug_PORT);


                    // The using block disposes the client when the message has been written, so
                    // each event opens and closes its own connection.
                    using (TcpClient client = new TcpClient(serverIp, port))
                    {

                        // The frequency is sent in Hz, converted from its index, and the timestamp
                        // has millisecond precision. The message ends with the literal characters
                        // LF, not a line break.
                        string message = "Stimuli=" + tone.ToString() + " freq=" + Conv.index_to_freq(freq).ToString() + " dB=" + dB.ToString() + " EarIndex=" + earIndex.ToString() + "    " + DateTime.Now.ToString("yyyyMMdd-HHmmssfff") + " LF";
                        byte[] data = Encoding.ASCII.GetBytes(message);

                        NetworkStream stream = client.GetStream();
                        stream.Write(data, 0, data.Length);

                        // Close the stream
                        stream.Close();



                    }


                }
                catch (Exception ex)
                {
                    // Errors are reported to the user and otherwise swallowed, so a failing debug
                    // server does not interrupt the test.
                    MessageBox.Show("TCP_Debug Error sending data to " + setupmanager.AdvancedSettings.TCP_Debug_IP + ": " + ex.Message);
                }
            }
        }


        /// <summary>
        /// Turns the tone off by clearing bit 0 and resending the control byte in the same command
        /// form as SetToneOn. The left/right bit is not recomputed here, so it keeps the value from
        /// the last send.
        /// </summary>
        public void SetToneOff()
        {
            // Clears only the tone bit; the other bits keep their last values.
            controlbyte &= 0b11111110;


            // On non-ATM4 devices the tone-type bit is cleared only when tone type 1 is selected.
            if (!USBManager.GetInstance.ConnectedDevice.Device_is_ATM4) // Hybrid
            {
                if (PresentationToneTypeDropDown.SelectedIndex == 1)
                {
                    controlbyte &= 0b11111011;
                }

            }


            // In binaural mode the masking bit, which SetToneOn sets, is cleared again.
            if (Binaural)
            {
                controlbyte &= 0b10111111;
               
            }


          



            if (AttStepSize == 5)
            {
                // Single-command form, used when the step size is 5.
                send_USB_command(freqIndex, _dBlevelIndex, controlbyte, 0, _MaskingdBlevelIndex);
            }
            else
            {

                // Three-command form in the order 20, 21, 23, followed by the tone-off event.
                send_USB_command((_dBlevel + 10) * 2, (_MaskingdBlevel) * 2, 0, 20, 0);


                send_USB_command(freqIndex, 0, 0, 21, 0);

                send_USB_command(controlbyte, 0, 0, 23, 0);


                USBcont.RaiseToneOffEvent();


            }



            // Tone goes false after the commands are sent; the debug log below records value 0 for
            // tone off.
            Tone = false;

            if (setupmanager.AdvancedSettings.TCP_Debug_Active)
                SEND_TO_TCP_Server(0, freqIndex, dBlevel, leftrightIndex);

        }


        /// <summary>
        /// Sets the masking level to the tone level plus LockMaskingdB, applied only in left/right
        /// output. Results below 0 become 0, and sums at or above the instrument maximum become
        /// that maximum. For example, 40 + 10 with a maximum of 80 gives 50, -10 + 0 gives 0, and
        /// 75 + 10 gives 80. Nothing is sent or displayed.
        /// </summary>
        public void SetMaskingValueLockMaskingdB()
        {
            if (Audiogram0.SignalOutputLeftRight)
            {
                PureToneAudiogram audiogram = Audiogram0.CurrentAudiogram[leftrightIndex];
                AudioPoint audiopoint = audiogram.Curve[freqIndex];

                if ((dBlevel + LockMaskingdB) < Instrument.MaxdBLevelMasking[freqIndex])
                {
                    audiopoint.SetMaskingDBLevel = dBlevel + LockMaskingdB;

                    if (audiopoint.MaskingLevel < 0)
                        audiopoint.SetMaskingDBLevel = 0;
                }
                else
                {
                    audiopoint.SetMaskingDBLevel = Instrument.MaxdBLevelMasking[freqIndex];
                }

            }

        }

        /// <summary>
        /// Loads the current point's masking level into MaskingdBlevel and the display, replacing
        /// the -3276 sentinel with the start level. Unlike the other masking methods, it runs
        /// without checking the output type.
        /// </summary>
        public void SetMaskingValue()
        {
            PureToneAudiogram audiogram = Audiogram0.CurrentAudiogram[leftrightIndex];
            AudioPoint audiopoint = audiogram.Curve[freqIndex];
            if (audiopoint.MaskingLevel == -3276)
                audiopoint.SetMaskingDBLevel = UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;

            MaskingdBlevel = audiopoint.MaskingLevel;


            Display_Masking_Set_dB(MaskingdBlevel);
        }


        /// <summary>
        /// Shorthand that applies masking to the current frequency only.
        /// </summary>
        public void SetMaskingOn()
        {
            SetMaskingOn(false);
        }


        /// <summary>
        /// Turns masking on for the current ear and frequency, then resends the control byte with
        /// bit 6 set. When common masking is configured and requested, it first copies
        /// MaskingdBlevel to every enabled frequency of the ear, clamped to each frequency's
        /// maximum, and enables masking there too.
        /// </summary>
        public void SetMaskingOn(bool Change_commonMasking)
        {

            if (Audiogram0.SignalOutputLeftRight)
            {

                PureToneAudiogram audiogram = Audiogram0.CurrentAudiogram[leftrightIndex];
                AudioPoint audiopoint = audiogram.Curve[freqIndex];

                if (UserSettingsManager.GetInstance.ManualTest.MaskingSeparateCommon && Change_commonMasking)
                {
                    // The 11 iterations cover frequency indexes 0 to 10; only frequencies marked
                    // enabled in the user settings are changed.
                    for (int index = 0; index < 11; index++)
                    {
                        if (FrequenciesEnabled(index))
                        {
                            audiopoint = audiogram.Curve[index];

                            audiopoint.SetMaskingDBLevel = MaskingdBlevel;

                            if (audiopoint.MaskingLevel > Instrument.MaxdBLevelMasking[index])
                                audiopoint.SetMaskingDBLevel = Instrument.MaxdBLevelMasking[index];

                            audiopoint.MaskingEnabled = true;
                        }

                    }
                }
                // The loop reuses audiopoint, so the point for the current frequency is fetched
                // again before the steps below.
                audiopoint = audiogram.Curve[freqIndex];

                // set the present method to continuous



                audiogram.MeasCond.SignalType2 = SignalType.NarrowBandNoise;
                             

                // The second channel's conditions are set to continuous narrow-band noise.
                audiogram.MeasCond.PresentType2 = PresentType.Continuous;

                // _maskingOn is set before the assistant runs at the end, because
                // IsMaskingRecommended and the display colors read it.
                _maskingOn = true;


                if (audiopoint.MaskingLevel == -3276)
                    audiopoint.SetMaskingDBLevel = UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;

                audiopoint.MaskingEnabled = true;
                MaskingdBlevel = audiopoint.MaskingLevel;
                Display_Masking_Set_dB(MaskingdBlevel);


                // Bit 6 turns masking on, and bit 1 is recomputed from the ear so it matches the
                // current side.
                controlbyte |= 0b01000000;

                // update Left-Right signal using local-remote switch
                if (leftrightIndex == 0)
                    controlbyte &= 0xfd;
                else
                    controlbyte |= 0b00000010;

                // Same command forms as the tone methods. The masking-on event is raised on both
                // paths, not only the three-command one.
                if (AttStepSize == 5)
                {
                    send_USB_command(this.freqIndex, _dBlevelIndex, controlbyte, 0, _MaskingdBlevelIndex);
                }
                else
                {
                    send_USB_command((_dBlevel + 10) * 2, (_MaskingdBlevel) * 2, 0, 20, 0);

                    send_USB_command(this.freqIndex, 0, 0, 21, 0);

                    send_USB_command(controlbyte, 0, 0, 23, 0);
                }

                USBcont.RaiseMaskingOnEvent();
                // Tells audiogram listeners that this ear's data changed, since masking values
                // were written.
                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                
                // Refreshes the masking hint now that _maskingOn is true.
                Display_Masking_assistant();
            }
        }


        public void SetMaskingOff()
        {
            SetMaskingOff(false);
        }

        /// <summary>
        /// Mirror of SetMaskingOn that disables masking and clears bit 6. When common masking is
        /// applied, this loop changes all 11 frequencies without checking FrequenciesEnabled,
        /// writing the clamped level and disabling each point.
        /// </summary>
        public void SetMaskingOff(bool Change_commonMasking)
        {
            if (Audiogram0.SignalOutputLeftRight)
            {

                PureToneAudiogram audiogram = Audiogram0.CurrentAudiogram[leftrightIndex];
                AudioPoint audiopoint = audiogram.Curve[freqIndex];



                if (UserSettingsManager.GetInstance.ManualTest.MaskingSeparateCommon && Change_commonMasking)
                {
                    for (int index = 0; index < 11; index++)
                    {
                        audiopoint = audiogram.Curve[index];

                        audiopoint.SetMaskingDBLevel = MaskingdBlevel;

                        if (audiopoint.MaskingLevel > Instrument.MaxdBLevelMasking[index])
                            audiopoint.SetMaskingDBLevel = Instrument.MaxdBLevelMasking[index];

                        audiopoint.MaskingEnabled = false;
                    }
                }
            // Re-fetch the current frequency's point, since the loop reused the variable.
            audiopoint = audiogram.Curve[freqIndex];

            // set the present method to continuous


                    audiogram.MeasCond.SignalType2 = SignalType.NarrowBandNoise;


            




            audiogram.MeasCond.PresentType2 = PresentType.Continuous;
            


                // Cleared before the display refresh so the masking readout shows the off color.
                _maskingOn = false;



                // The sentinel is still replaced so the readout shows a real number even though
                // masking is off.
                if (audiopoint.MaskingLevel == -3276)
                    audiopoint.SetMaskingDBLevel = UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;

                audiopoint.MaskingEnabled = false;
                MaskingdBlevel = audiopoint.MaskingLevel;
                Display_Masking_Set_dB(MaskingdBlevel);


                // Clears the masking bit and recomputes the ear bit.
                controlbyte &= 0b10111111;
                // update Left-Right signal using local-remote switch
                if (leftrightIndex == 0)
                    controlbyte &= 0xfd;
                else
                    controlbyte |= 0b00000010;

                if (AttStepSize == 5)
                {
                    send_USB_command(this.freqIndex, _dBlevelIndex, controlbyte, 0, _MaskingdBlevelIndex);
                }
                else
                {


                    // In this method the control byte (code 23) is sent before the levels (code
                    // 20) and the frequency (code 21), unlike the other methods, which send it
                    // last.
                    send_USB_command(controlbyte, 0, 0, 23, 0);
                    send_USB_command((_dBlevel + 10) * 2, (_MaskingdBlevel) * 2, 0, 20, 0);
                    send_USB_command(this.freqIndex, 0, 0, 21, 0);
                }

                USBcont.RaiseMaskingOffEvent();
                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                
                
                Display_Masking_assistant();
            }
        }


        /// <summary>
        /// Changes the ear only when the index differs, swapping the button icon and the first
        /// letter of the ear label. No command is sent; bit 1 of the control byte picks up the new
        /// side on the next tone or masking send.
        /// </summary>
        public void SetLeftRight(int leftrightIndex)
        {
            if (!(_leftrightIndex == leftrightIndex))
            {
                _leftrightIndex = leftrightIndex;

                if (_leftrightIndex == 0)
                {
                    // The icon is rescaled to a DPI-corrected 30x30 with bicubic interpolation.
                    buttonLR.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Ear_Left, GeneralHelper.GetInstance.GetDPICorrectedSize(30, 30), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

                    buttonLR.Text = LanguageManager.GetInstance.GetItem(304).Substring(0, 1);
                }
                else
                {
                    buttonLR.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_Curve_HL, GeneralHelper.GetInstance.GetDPICorrectedSize(30, 30), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);

                    buttonLR.Text = LanguageManager.GetInstance.GetItem(305).Substring(0, 1);
                }
            }
        }


        /// <summary>
        /// Showing the panel resets the manual test to its configured start frequency, ear and
        /// level, unless an automatic test is running. It then moves the cursor and redraws the
        /// audiogram. Hiding the panel closes the patient response form under one configuration,
        /// cancels the automatic test and sends a zero control byte. Focus returns to the tone
        /// button in both cases.
        /// </summary>
        public void ShowControlpanel(bool showpanel)
        {
            ShowUSBOperationPanel = showpanel;
            if (showpanel)
            {
                // During an automatic test the current position is kept instead of being reset to
                // the start values.
                if (!AutTestRun)
                {
                    LastfreqIndex = UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex;
                    freqIndex = UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex;
                    LastLeftRightIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;
                    dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                }


                UpdateCursor();

                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                

                
            }
            else
            {
                // The patient response form is detached from this panel before it is closed.
                if (CustomizeManager.GetInstance.SpecialConfig == 64 && setupmanager.ScreenSettings.Screen2Registered) 
                {
                    CustomizeManager.GetInstance.PatientResponseForm.SetPTAControlPanel(null);
                    CustomizeManager.GetInstance.PatientResponseForm.Close();
                }

                // Marks the automatic test as stopped and cancelled so the test can see it should
                // end.
                AutTestRun = false;
                AutTestCancel = true;

                

                // A control byte of 0 clears every bit, including the tone and masking bits. This
                // is always the single-command form, whatever AttStepSize is.
                send_USB_command(freqIndex, _dBlevelIndex, 0, 0, _MaskingdBlevelIndex);




            }

            buttonTone.Focus();
        }



        /// <summary>
        /// Covertion functions that covert index code to real values
        /// 
        /// For GUI transparency this is meant to be located at one place.
        /// 
        /// The values are hard coded in test object for performance only
        ///  
        /// </summary>
        public static int dB_to_Index(int dB)
        {
            // Maps -10 to 120 dB in 5 dB steps to indexes 0 to 26, that is (dB + 10) / 5; for
            // example 35 dB gives 9.
            switch (dB)
            {       // level conversion 5dB steps = 27 steps old ver.
                case -10: return 0;
                case -5: return 1;
                case 0: return 2;
                case 5: return 3;
                case 10: return 4;
                case 15: return 5;
                case 20: return 6;
                case 25: return 7;
                case 30: return 8;
                case 35: return 9;
                case 40: return 10;
                case 45: return 11;
                case 50: return 12;
                case 55: return 13;
                case 60: return 14;
                case 65: return 15;
                case 70: return 16;
                case 75: return 17;
                case 80: return 18;
                case 85: return 19;
                case 90: return 20;
                case 95: return 21;
                case 100: return 22;
                case 105: return 23;
                case 110: return 24;
                case 115: return 25;
                case 120: return 26;
            }
            // Any other value, including off-grid ones such as 37, falls through to 0, the same
            // index as -10 dB.
            return 0;
        }

        public static int MaskdB_to_Index(int dB)
        {
            // Maps 0 to 100 dB in 5 dB steps to indexes 0 to 20, that is dB / 5; for example 45
            // gives 9.
            switch (dB)
            {       // level conversion 5dB steps
                case 0: return 0;
                case 5: return 1;
                case 10: return 2;
                case 15: return 3;
                case 20: return 4;
                case 25: return 5;
                case 30: return 6;
                case 35: return 7;
                case 40: return 8;
                case 45: return 9;
                case 50: return 10;
                case 55: return 11;
                case 60: return 12;
                case 65: return 13;
                case 70: return 14;
                case 75: return 15;
                case 80: return 16;
                case 85: return 17;
                case 90: return 18;
                case 95: return 19;
                case 100: return 20;
            }
            // Any other value gives 20, the same index as 100 dB.
            return 20;
        }

        /// <summary>
        /// Decides whether to suggest masking. The feature must be enabled, the output must be
        /// left/right and masking must be off. It then looks up the configured margin for the
        /// transducer and frequency and checks the opposite ear's point at this frequency.
        /// </summary>
        private bool IsMaskingRecommended()
        {
            bool maskRelevant = false;

            if (SessionManager.GetInstance.A1 != null)
                if (UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EnableMaskingAssistant && InstrumentManager.GetInstance.Feature.MaskingAssistant && SessionManager.GetInstance.A1.SignalOutputLeftRight && !SessionManager.GetInstance.A1.Masking)
                {
                    // Exactly one of these flags is set by the switch; any other output leaves all
                    // three false and the margin at 0.
                    bool AC = false;
                    bool IP = false;
                    bool BC = false;
                    int maskaddlevel = 0;


                    switch (SessionManager.GetInstance.A1.SignalOutputPureTone)
                    {
                        case SignalOutput.AirConductorLeft:
                        case SignalOutput.AirConductorRight:
                            AC = true;
                            break;
                        case SignalOutput.InsertPhoneLeft:
                        case SignalOutput.InsertPhoneRight:
                            IP = true;
                            break;
                        case SignalOutput.BoneConductorLeft:
                        case SignalOutput.BoneConductorRight:
                            BC = true;
                            break;
                    }

                    if (AC)
                    {
                        // Indexes 0 to 10 select the per-frequency earphone margin; any other
                        // index leaves it at 0.
                        switch (_freqIndex)
                        {
                            case 0: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones125; break;
                            case 1: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones250; break;
                            case 2: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones500; break;
                            case 3: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones750; break;
                            case 4: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones1000; break;
                            case 5: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones1500; break;
                            case 6: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones2000; break;
                            case 7: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones3000; break;
                            case 8: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones4000; break;
                            case 9: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones6000; break;
                            case 10: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones8000; break;
                        }
                    }
                    else if (IP)
                    {
                        switch (_freqIndex)
                        {
                            case 0: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones125; break;
                            case 1: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones250; break;
                            case 2: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones500; break;
                            case 3: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones750; break;
                            case 4: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones1000; break;
                            case 5: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones1500; break;
                            case 6: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones2000; break;
                            case 7: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones3000; break;
                            case 8: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones4000; break;
                            case 9: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones6000; break;
                            case 10: maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones8000; break;
                        }
                    }
                    else if (BC)
                        maskaddlevel = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.Bone;


                    // Selects the opposite ear: index 0 checks ear 1, and any other index checks
                    // ear 0.
                    int ear = 0;

                    if (leftrightIndex == 0)
                        ear = 1;

                    // Each link is null-checked, so a missing audiogram or curve gives false
                    // rather than an exception.
                    if (SessionManager.GetInstance.A1 != null && SessionManager.GetInstance.A1.CurrentAudiogram != null && SessionManager.GetInstance.A1.CurrentAudiogram[ear] != null && SessionManager.GetInstance.A1.CurrentAudiogram[ear].Curve != null)
                    {
                        AudioPoint ap = SessionManager.GetInstance.A1.CurrentAudiogram[ear].Curve[_freqIndex];

                        // True only for a heard opposite-ear point without masking, with a
                        // threshold below the margin and a tone level above threshold plus margin.
                        // For example, with a margin of 40, a threshold of 10 and a tone of 60: 60
                        // > 50 and 10 < 40, so masking is recommended.
                        if (ap != null)
                            if (ap.Status == AudioPointStatus.Heard && this.dBlevel > ap.dBLevel + maskaddlevel && !ap.MaskingEnabled && ap.dBLevel < maskaddlevel && !_maskingOn)
                                maskRelevant = true;
                    }
                }

            return maskRelevant;
        }



        /// <summary>
        /// Writes the tone level to the main and automatic-test readouts. Above 100 dB the readout
        /// turns orange and shows a warning; otherwise it is white with no warning. In the new look
        /// the unit goes only into TextString_Unit; the old look also appends " dB" to the text.
        /// </summary>
        private void Display_Set_dB(int _temp)
        {
            StringBuilder tempString = new StringBuilder();
            tempString.Append(_temp.ToString());


            if (NewGuiLook)
            {
                // display the quasi-unit in a smaller font

            }
            else
            {
                tempString.Append(" dB");
            }


            // Strictly above 100: 105 shows the warning and 100 does not.
            if (_temp > 100)
            {
                this.DisplaydB.ForeColor = Color.Orange;

                this.DisplaydB.ShowWarning = true;
            }
            else
            {
                DisplaydB.Text_HL_SPL = "";
                this.DisplaydB.ForeColor = Color.White;
                this.DisplaydB.ShowWarning = false;
            }

            // Controls are written only when no invoke is required, that is on the UI thread;
            // calls from other threads leave these readouts unchanged.
            if (!this.DisplaydB.InvokeRequired)
            {
                this.DisplaydB.TextString = tempString.ToString();
                this.DisplaydB.TextString_Unit = "dB";
            }           
          
            if (!AutDisplaydB.InvokeRequired)
            {
                AutDisplaydB.Text = tempString.ToString();
            }

            // The automatic-test display gets the level only while an automatic test runs.
            if (AutTestRun)
            {

                if (!autoTestDisplay1.InvokeRequired)
                    autoTestDisplay1.dBlevel = _temp;
                
            }
        
        }


        /// <summary>
        /// Shows the frequency in Hz from its index. In the new look the unit goes into a separate
        /// field; the old look appends "Hz" with no space. Cross-thread calls leave the readouts
        /// unchanged.
        /// </summary>
        private void Display_Set_freq(int _freqIndex)
        {
            StringBuilder tempString = new StringBuilder();
            tempString.Append(Conv.index_to_freq(_freqIndex));

            if(NewGuiLook)
            {
                // display the quasi-unit in a smaller font
                if (!this.DisplayFreq.InvokeRequired)
                    this.DisplayFreq.TextString_Unit = "Hz";
            }
            else
            {
                tempString.Append("Hz");            
            }


            if (!this.DisplayFreq.InvokeRequired)
                this.DisplayFreq.TextString = tempString.ToString();


            if (AutTestRun)
            {
                if (!autoTestDisplay1.InvokeRequired)
                    autoTestDisplay1.Frequency_str = Conv.index_to_freq(_freqIndex);
            }
        
        }

        /// <summary>
        /// Sets the masking readout's label and color: aqua with the recommendation text when
        /// masking is advised, otherwise white when masking is on and dark gray when it is off.
        /// </summary>
        private void Display_Masking_assistant()
        {
            if (IsMaskingRecommended())
            {
                this.DisplayMaskingdB.Text_HL_SPL = LanguageManager.GetInstance.GetItem(909).ToUpperInvariant();
                this.DisplayMaskingdB.ForeColor = Color.Aqua;
            }
            else
            {
                if (_maskingOn)
                {
                    this.DisplayMaskingdB.Text_HL_SPL = "";
                    DisplayMaskingdB.ForeColor = Color.White;
                }
                else
                {
                    this.DisplayMaskingdB.Text_HL_SPL = "";
                    DisplayMaskingdB.ForeColor = Color.DarkGray;
                }
            }
        
        }

        /// <summary>
        /// Writes the masking frequency as text followed by " Hz". Unlike the other display
        /// helpers, it does not check InvokeRequired.
        /// </summary>
        private void Display_Masking_Set_freq(int _temp)
        {

            StringBuilder tempString = new StringBuilder();

            tempString.Append(Conv.index_to_freq(_temp).ToString());
            tempString.Append(" Hz");

            this.DisplayMaskingFreq.Text = tempString.ToString();
        }

        /// <summary>
        /// Shows the masking level, with a warning flag above 100 dB. Display_Masking_assistant
        /// runs afterwards and sets ForeColor and Text_HL_SPL in every branch, so those end with
        /// the assistant's values; ShowWarning keeps the value set here.
        /// </summary>
        private void Display_Masking_Set_dB(int _temp)
        {
            StringBuilder tempString = new StringBuilder();


            

           
            if (_temp > 100)
            {
                this.DisplayMaskingdB.ForeColor = Color.Orange;

                this.DisplayMaskingdB.Text_HL_SPL = LanguageManager.GetInstance.GetItem(249).ToUpperInvariant();

                this.DisplayMaskingdB.ShowWarning = true;
            }
            else
            {
               this.DisplayMaskingdB.ShowWarning =false;
            }

         

            Display_Masking_assistant();

          

            // The number is appended after the assistant call; in the old look " dB" follows it in
            // the text.
            tempString.Append(_temp.ToString());

            if (!NewGuiLook)
                tempString.Append(" dB");


            this.DisplayMaskingdB.TextString = tempString.ToString();
            this.DisplayMaskingdB.TextString_Unit = "dB";
        }

        /// <summary>
        /// Check for if a frequency index is i the local list over enabled frequency indexes
        /// 
        /// 
        /// @tos - table of settings, user
        /// </summary>
        public bool FrequenciesEnabled(int index)
        {
            // A frequency counts as enabled when its entry in the user's air-frequency table
            // equals 1. The masking loops call it with indexes 0 to 10.
            return UserSettingsManager.GetInstance.AirFrequencies[index] == 1;
        }

        /// <summary>
        /// Raises UpdataAudiogramCursor only when there are subscribers, so the audiogram view can
        /// move its cursor.
        /// </summary>
        private void UpdateCursor()
        {
            if (UpdataAudiogramCursor != null)
                UpdataAudiogramCursor(this, EventArgs.Empty);
        }

        /// <summary>
        /// Parameterless overload that calls the main method with false.
        /// </summary>
        private void ClearCurrentAudiogram()
        {
            ClearCurrentAudiogram(false);
        }
    }
}
