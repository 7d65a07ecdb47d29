/*
 * Implements the startup side of the USB form: it wires device-model change events to the form's
 * controls and brings a connected Quadetor device from detection to "arrived and ready".
 * USBForm_Load builds the device objects, subscribes handlers and registers the vendor/product
 * pairs each USB instance should claim. TimerStartUsb_Tick_1 then polls until a device and its
 * type are known, picks a transfer mode from _NewHWPrinttype, reads serial number, firmware and
 * calibration date, and hands off to the StartUp_State state machine. That machine moves through
 * speech-card, transducer and defaults steps through the shared _state and _counter fields and
 * raises the ready event once. Calibration reads, factory-calibration results and raw D2 traffic
 * are shown in list boxes, with cross-thread callbacks marshalled to the UI thread first.
 */
using Quadetor.Common;
using Quadetor.Presentation.UserControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UsbLibrary;
using System.Text.RegularExpressions;

namespace Quadetor.Presentation
{
    public partial class USBForm : Form
    {
        /// <summary>
        /// Event for tone on
        /// </summary>
        public void RaiseToneOnEvent()
        {
            // Sets the flag before raising OnToneOn, so a subscriber that reads _Bit_ToneOn sees
            // the new state; the indicator turns light green.
            _Bit_ToneOn = true;
            ToneIndicator.BackColor = Color.LightGreen;
            if (OnToneOn != null)
                OnToneOn(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event for tone off
        /// </summary>
        public void RaiseToneOffEvent()
        {
            // Mirror of RaiseToneOnEvent: the flag is cleared and the indicator reset to white
            // before subscribers run.
            _Bit_ToneOn = false;
            ToneIndicator.BackColor = Color.White;
            if (OnToneOff != null)

                OnToneOff(this, EventArgs.Empty);
         }

        /// <summary>
        /// Event for masking on
        /// </summary>
        public void RaiseMaskingOnEvent()
        {
            // Same pattern as the tone events, driving MaskIndicator and _Bit_MaskingOn instead.
            _Bit_MaskingOn = true;
            MaskIndicator.BackColor = Color.LightGreen;
            if (OnMaskingOn != null)
                OnMaskingOn(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event for masking off
        /// </summary>
        public void RaiseMaskingOffEvent()
        {
            // Clears the masking flag and whitens the indicator before OnMaskingOff subscribers
            // run.
            _Bit_MaskingOn = false;
            MaskIndicator.BackColor = Color.White;
            if (OnMaskingOff != null)
                OnMaskingOff(this, EventArgs.Empty);
        }

        /// <summary>
        /// Eventyhandler for quadetor device ID change
        /// </summary>
        /// <param name="sender">apparatet, som sender eventet</param>
        /// <param name="e">andre event arguments</param>
        private void G4_OnQuadetorDeviceIDChange(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Eventhandler for fejl i kalibrering
        /// </summary>
        /// <param name="sender">apparatet, som sender eventet</param>
        /// <param name="e">andre event arguments</param>
        private void FactoryCalib_OnReadErrorEvent(object sender, EventArgs e)
        {
            // The calibration object can raise this from a non-UI thread, and list boxes may only
            // be touched on the thread that owns the form.
            if (InvokeRequired)
            {
                try
                {
                    // Re-enters this same handler on the UI thread, passing the form and empty
                    // args rather than the original sender; any exception from Invoke is caught
                    // and ignored, so the error line is then not shown.
                    Invoke(new EventHandler(FactoryCalib_OnReadErrorEvent), new object[] { this, EventArgs.Empty });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // Runs only on the UI thread, either directly or after the Invoke above.
                listBox2.Items.Add("Calibration Read error");
            }
        }

        /// <summary>
        /// Eventhandler for kalibrering er afsluttet
        /// </summary>
        /// <param name="sender">apparatet, som sender eventet</param>
        /// <param name="e">andre event arguments</param>
        private void FactoryCalib_Complete(object sender, EventArgs e)
        {
            // Marshalled to the UI thread the same way as the read-error handler.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new EventHandler(FactoryCalib_Complete), new object[] { this, EventArgs.Empty });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                //Write Cal values to listbox
                for (int i = 0; i < FactoryCalib.CalVal.Length; i++)
                {
                    // Lists each calibration value as "index : value", e.g. "0 : 12".
                    listBox2.Items.Add(i.ToString() + " : " + FactoryCalib.CalVal[i].ToString());
                }

                //save calibration file
                string filename = @"S:\ISO9000\Kalibreringscertifikater\FactoryCalFiles\" + FactoryCalib.Serielnumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
                // The file name is the serial number, an underscore and a yyyyMMddHHmmss
                // timestamp, so repeated saves for one device get distinct names; a failed save
                // only shows a message box and the summary below is still written.
                try
                {
                    FactoryCalib.SaveToFile(filename);
                }
                catch (Exception ex)
                {
                    // The exception message is shown to the user and the handler carries on.
                    MessageBox.Show("Calibration file could not be saved: " + ex.Message);
                }


                //Write Cal file to List
                listBox2.Items.Clear();
                // The list was cleared just before this line, so the per-index values written
                // above are replaced by this file summary.
                listBox2.Items.Add("File : " + FactoryCalib.CurrentFilename);
                listBox2.Items.Add("myQuadetorDeviceType : " + FactoryCalib.myQuadetorDeviceType.ToString());
                listBox2.Items.Add("Headphone1 : " + FactoryCalib.TransducerHeadphone1.ToString());
                listBox2.Items.Add("Headphone2 : " + FactoryCalib.TransducerHeadphone2.ToString());
                listBox2.Items.Add("Bone : " + FactoryCalib.TransducerBone.ToString());
                listBox2.Items.Add("FF_speaker1 : " + FactoryCalib.TransducerFF_speaker1.ToString());
                listBox2.Items.Add("FreeFieldAngle : " + FactoryCalib.TransducerFreeFieldAngle.ToString());
                listBox2.Items.Add("Serielnumber : " + FactoryCalib.Serielnumber);
                listBox2.Items.Add("CalibrationDate : " + FactoryCalib.CalibrationDate);
                // Turns the wait cursor off as the final step of the completed calibration.
                Application.UseWaitCursor = false;
            }
        }

        #region Form Eventhandlers
        //---------------------------------------------------------------------------
        // Form Eventhandlers
        //---------------------------------------------------------------------------



        private void USBForm_Load(object sender, EventArgs e)
        {
            // D2 is offered in the device combo only in dual-channel mode; index 0 (D1) is always
            // selected.
            comboBo_USBDevices.Items.Clear();
            comboBo_USBDevices.Items.Add("D1");
            if (DualUSBchannelMode) comboBo_USBDevices.Items.Add("D2");
            comboBo_USBDevices.SelectedIndex = 0;

            // Without a second channel the D2 tab is kept but its caption is blanked.
            if (DualUSBchannelMode == false)
                tabControl1.TabPages["Tab_D2"].Text = "";

            // USB200 must exist before the subscriptions below, since every one of them reaches
            // into its M0, M100 and M200 sub-objects.
            USB200 = new USB200_class("D1");
            USB = new USBcommand_class();
            HWprintManager.GetInstance.Init();

            #region    EventHandlers

            // This is the only subscription in the other direction: the CH1 interrupt checkbox
            // writes into the device model, while the rest push device values into the GUI.
            CH1_GUI.Intr_1.CheckedChanged += new System.EventHandler(this.Intr_1_CheckedChanged);
            USB200.M0.G0.CH1.Pulse.OnValChange += new System.EventHandler(this.Pulse_OnValChange);
            USB200.M0.G0.CH1.Att_1.OnAttChange += new System.EventHandler(this.Att_1_OnAttChange);
            USB200.M0.G0.CH1.Input_selector_1.OnChanged += new System.EventHandler(this.Input_selector_1_OnChanged);
            USB200.M0.G0.CH1.Output_selector.OnChanged += new System.EventHandler(this.Output_selector_OnChanged);
            USB200.M0.G0.CH1.Presentation_Indicator.OnValChange += new System.EventHandler(this.Presentation_Indicator_OnValChange);
            USB200.M0.G0.CH1.Cursor_dB.OnAttChange += new System.EventHandler(this.Cursor_dB_OnAttChange);

            // CH2 has only its input selector mirrored to the GUI.
            USB200.M0.G0.CH2.Input_selector_1.OnChanged += new System.EventHandler(this.Input_selector_1_OnChanged_ch2);

            USB200.M0.G0.ToneGenerator.Frequency.OnChange += new System.EventHandler(this.Frequency_OnChange);
            USB200.M0.G0.ToneGenerator.Warble.OnValChange += new System.EventHandler(this.Warble_OnValChange);
            USB200.M0.G0.Cursor_Frequency.OnChange += new System.EventHandler(this.Cursor_Frequency_OnChange);
            USB200.M0.G0.Cursor_Ear.OnChanged += new System.EventHandler(this.Cursor_Ear_OnChanged);
            USB200.M200.G0.State.OnChanged += new System.EventHandler(this.State_OnChanged);


            // Subscribed to an empty handler, so a device ID change has no visible effect here.
            USB200.M200.G4.OnQuadetorDeviceIDChange += new System.EventHandler(this.G4_OnQuadetorDeviceIDChange);

            USB200.M100.ComplianceCurve_Right.OnCurveReady += new System.EventHandler(this.ComplianceCurve_Right_OnCurveReady);
            USB200.M100.ComplianceCurve_Left.OnCurveReady += new System.EventHandler(this.ComplianceCurve_Left_OnCurveReady);

            // UsbQuadetor is passed by ref, so the calibration object works with the form's own
            // USB instance.
            FactoryCalib = new FactoryCalibClass(ref UsbQuadetor);

            // Results and read errors of factory calibration reach the form only through these two
            // events.
            FactoryCalib.OnCompleteEvent += new System.EventHandler(this.FactoryCalib_Complete);
            FactoryCalib.OnReadErrorEvent += new System.EventHandler(this.FactoryCalib_OnReadErrorEvent);
            #endregion

            // In dual-channel mode product "1236" is left out of the D1 list so that the second
            // instance, UsbQuadetorD2, claims that device instead.
            UsbQuadetor.VenProList.Add(new VenPro("0925", "1234"));
            UsbQuadetor.VenProList.Add(new VenPro("0925", "1235"));
            if (DualUSBchannelMode == false)
                UsbQuadetor.VenProList.Add(new VenPro("0925", "1236"));
            UsbQuadetor.VenProList.Add(new VenPro("0C33", "1234"));//Quadetor
            UsbQuadetor.VenProList.Add(new VenPro("0C33", "1235"));//Quadetor
            if (DualUSBchannelMode == false)
                UsbQuadetor.VenProList.Add(new VenPro("0C33", "1236"));//Quadetor (for dual Quadetor device with one hand)

            // Lists are filled before CheckDevicePresent so the search matches only the registered
            // vendor/product pairs.
            UsbQuadetor.ShareHandle = false;  // we must have a handle pr. device connected
            UsbQuadetor.FilterForIdenticalData = false;
            UsbQuadetor.CheckDevicePresent();
            // The second instance is configured only in dual-channel mode and claims just product
            // "1236".
            if (DualUSBchannelMode)
            {
                UsbQuadetorD2.VenProList.Add(new VenPro("0925", "1236"));
                UsbQuadetorD2.VenProList.Add(new VenPro("0C33", "1236"));

                UsbQuadetorD2.ShareHandle = false;  // we must have a handle pr. device connected
                UsbQuadetorD2.FilterForIdenticalData = false;
                UsbQuadetorD2.CheckDevicePresent();
            }
        }
        void Input_selector_1_OnChanged(object sender, EventArgs e)
        {
            // The device value is copied as an index only while the combo already has a selection;
            // with SelectedIndex -1 the change is not shown.
            if(CH1_GUI.InputSelector_1.SelectedIndex != -1)
            {
                CH1_GUI.InputSelector_1.SelectedIndex = (int)(USB200.M0.G0.CH1.Input_selector_1.Value);
            }
        }
        /// <summary>
        /// Same rule as the CH1 handler, applied to the CH2 input selector.
        /// </summary>
        void Input_selector_1_OnChanged_ch2(object sender, EventArgs e)
        {
            if (CH2_GUI.InputSelector_1.SelectedIndex != -1)
            {
                CH2_GUI.InputSelector_1.SelectedIndex = (int)(USB200.M0.G0.CH2.Input_selector_1.Value);
            }
        }
        private void Cursor_Ear_OnChanged(object sender, EventArgs e)
        {
            label45.Text = USB200.M0.G0.Cursor_Ear.Value.ToString();
        }

        private void ComplianceCurve_Right_OnCurveReady(object sender, EventArgs e)
        {
            Gui_M100_G1_listBox.Items.Clear();
            // Each curve-ready event clears the shared list, so only the most recent curve is
            // shown; the right curve gets a blank line before its values.
            Gui_M100_G1_listBox.Items.Add(" ");
            Gui_M100_G1_listBox.Items.Add("R CurvePointsX: " + USB200.M100.ComplianceCurve_Right.CurvePointsX);
            Gui_M100_G1_listBox.Items.Add("R CurvePointsY: " + USB200.M100.ComplianceCurve_Right.CurvePointsY);
            Gui_M100_G1_listBox.Items.Add("R CurvePStart: " + USB200.M100.ComplianceCurve_Right.CurvePStart);
            Gui_M100_G1_listBox.Items.Add("R CurvePwidth: " + USB200.M100.ComplianceCurve_Right.CurvePwidth);
            Gui_M100_G1_listBox.Items.Add("R CurveVmin: " + USB200.M100.ComplianceCurve_Right.CurveVmin);
            Gui_M100_G1_listBox.Items.Add("R CurveVheight: " + USB200.M100.ComplianceCurve_Right.CurveVheight);
            Gui_M100_G1_listBox.Items.Add("R DaPaSec: " + USB200.M100.ComplianceCurve_Right.DaPaSec);
            Gui_M100_G1_listBox.Items.Add("R RecordMode: " + USB200.M100.ComplianceCurve_Right.RecordMode);
            Gui_M100_G1_listBox.Items.Add("R ProbeFreq: " + USB200.M100.ComplianceCurve_Right.ProbeFreq);
            Gui_M100_G1_listBox.Items.Add("R Pressure: " + USB200.M100.ComplianceCurve_Right.Pressure);
            Gui_M100_G1_listBox.Items.Add("R ResFreq: " + USB200.M100.ComplianceCurve_Right.ResFreq);
            Gui_M100_G1_listBox.Items.Add("R CanalVolume: " + USB200.M100.ComplianceCurve_Right.CanalVolume);
            Gui_M100_G1_listBox.Items.Add("R Gradient: " + USB200.M100.ComplianceCurve_Right.Gradient);
            Gui_M100_G1_listBox.Items.Add("R MaxCompl: " + USB200.M100.ComplianceCurve_Right.MaxCompl);
            Gui_M100_G1_listBox.Items.Add("R Ear: " + USB200.M100.ComplianceCurve_Right.Ear);
        }

        private void ComplianceCurve_Left_OnCurveReady(object sender, EventArgs e)
        {          
            // Shares Gui_M100_G1_listBox with the right-ear handler; a left curve replaces any
            // right curve shown and puts its blank line last.
            Gui_M100_G1_listBox.Items.Clear();
            Gui_M100_G1_listBox.Items.Add("L CurvePointsX: " + USB200.M100.ComplianceCurve_Left.CurvePointsX);
            Gui_M100_G1_listBox.Items.Add("L CurvePointsY: " + USB200.M100.ComplianceCurve_Left.CurvePointsY);
            Gui_M100_G1_listBox.Items.Add("L CurvePStart: " + USB200.M100.ComplianceCurve_Left.CurvePStart);
            Gui_M100_G1_listBox.Items.Add("L CurvePwidth: " + USB200.M100.ComplianceCurve_Left.CurvePwidth);
            Gui_M100_G1_listBox.Items.Add("L CurveVmin: " + USB200.M100.ComplianceCurve_Left.CurveVmin);
            Gui_M100_G1_listBox.Items.Add("L CurveVheight: " + USB200.M100.ComplianceCurve_Left.CurveVheight);
            Gui_M100_G1_listBox.Items.Add("L DaPaSec: " + USB200.M100.ComplianceCurve_Left.DaPaSec);
            Gui_M100_G1_listBox.Items.Add("L RecordMode: " + USB200.M100.ComplianceCurve_Left.RecordMode);
            Gui_M100_G1_listBox.Items.Add("L ProbeFreq: " + USB200.M100.ComplianceCurve_Left.ProbeFreq);
            Gui_M100_G1_listBox.Items.Add("L Pressure: " + USB200.M100.ComplianceCurve_Left.Pressure);
            Gui_M100_G1_listBox.Items.Add("L ResFreq: " + USB200.M100.ComplianceCurve_Left.ResFreq);
            Gui_M100_G1_listBox.Items.Add("L CanalVolume: " + USB200.M100.ComplianceCurve_Left.CanalVolume);
            Gui_M100_G1_listBox.Items.Add("L Gradient: " + USB200.M100.ComplianceCurve_Left.Gradient);
            Gui_M100_G1_listBox.Items.Add("L MaxCompl: " + USB200.M100.ComplianceCurve_Left.MaxCompl);
            Gui_M100_G1_listBox.Items.Add("L Ear: " + USB200.M100.ComplianceCurve_Left.Ear);
            Gui_M100_G1_listBox.Items.Add(" ");
        }

        private void State_OnChanged(object sender, EventArgs e)
        {
            // This handler and the ones below copy one device-model value into its GUI control,
            // casting dB and Hz values to decimal where the control needs it.
            Gui_M200_G0_state.Value = USB200.M200.G0.State.Value;
        }

        private void Pulse_OnValChange(object sender, EventArgs e)
        {
            CH1_GUI.Pulse_1.Checked = USB200.M0.G0.CH1.Pulse.Value;
        }

        private void Cursor_dB_OnAttChange(object sender, EventArgs e)
        {
            CH1_GUI.Cursor_dB.Value = (decimal)USB200.M0.G0.CH1.Cursor_dB.dB;
        }

        private void Cursor_Frequency_OnChange(object sender, EventArgs e)
        {
            Cursor_Frequency.Value = (decimal)USB200.M0.G0.Cursor_Frequency.Hz;
        }

        private void Intr_1_CheckedChanged(object sender, EventArgs e)
        {
            // GUI-to-device direction: the checkbox state is written into the CH1 interrupt value.
            USB200.M0.G0.CH1.Intr.Value = CH1_GUI.Intr_1.Checked;
        }

        private void Warble_OnValChange(object sender, EventArgs e)
        {
            cb_warble.Checked = USB200.M0.G0.ToneGenerator.Warble.Value;
        }

        private void Output_selector_OnChanged(object sender, EventArgs e)
        {
            if (CH1_GUI.OutputSelector.SelectedIndex != -1)
            {
                CH1_GUI.OutputSelector.SelectedIndex = (int)(USB200.M0.G0.CH1.Output_selector.Value);
            }
        }

        private void Presentation_Indicator_OnValChange(object sender, EventArgs e)
        {
            // Yellow marks an active presentation, light gray an inactive one.
            if (USB200.M0.G0.CH1.Presentation_Indicator.Value)
            {
                CH1_GUI.PresetationIndicator.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                CH1_GUI.PresetationIndicator.BackColor = System.Drawing.Color.LightGray;
            }
        }

        private void Intr_1_OnValChange(object sender, EventArgs e)
        {
            // Copies the device interrupt value back into the checkbox; USBForm_Load does not
            // subscribe this method to any event.
            CH1_GUI.Intr_1.Checked = USB200.M0.G0.CH1.Intr.Value;
        }

        private void Frequency_OnChange(object sender, EventArgs e)
        {
            FrequencyUpDown.Value = (decimal)USB200.M0.G0.ToneGenerator.Frequency.Hz;
        }
        private void Att_1_OnAttChange(object sender, EventArgs e)
        {
            CH1_GUI.Att_1.Value = (decimal)USB200.M0.G0.CH1.Att_1.dB;
        }

        #endregion

        #region Start up Search for device
        //---------------------------------------------------------------------------
        // Start up Search for device
        //---------------------------------------------------------------------------

        private void TimerStartUsb_Tick_1(object sender, EventArgs e)
        {
            // Nothing happens on a tick until a device has been found, so the timer keeps polling.
            if (UsbQuadetor.SpecifiedDevice != null)
            {
                // Until the device type string is known, each tick only asks for the device ID,
                // and the next tick tries again.
                if ((UsbDeviceType != null) && (UsbDeviceType != ""))
                {
                    // The hardware print type index chooses the transfer mode; unknown indexes
                    // fall to the default branch.
                    HWPrinttype = _NewHWPrinttype.Index;



                    switch (HWPrinttype)
                    {
                        
                        case 0://Old USB-201
                            label_CommunicationMode.Text = "CommunicationMode [1]: Polling";
                            break;
                        case 1: // USB-300SP - SF5
                            label_CommunicationMode.Text = "CommunicationMode [1]: Polling";
                            break;
                        case 2:// USB-350SP
                            label_CommunicationMode.Text = "CommunicationMode [1]: Polling";
                            break;
                        case 3: // USB-400
                            // Types 3, 4, 5, 7 and 11 switch the command object to interrupt
                            // transfer; 0 to 2 only label polling mode.
                            USB.SetToInterruptTransfer();
                            label_CommunicationMode.Text = "CommunicationMode [1]: InterruptTransfer";
                            break;
                        case 4: // SM450FF
                            USB.SetToInterruptTransfer();
                            label_CommunicationMode.Text = "CommunicationMode [1]: InterruptTransfer";
                            break;
                        case 5: //SM580 
                        case 7:
                        case 11:
                            USB.SetToInterruptTransfer();
                            label_CommunicationMode.Text = "CommunicationMode [1]: InterruptTransfer";
                            break;
                        case 8://SM490
                        case 9://SM780
                        case 10: //SM760
                        case 12://SMTR25
                        case 14://SM0T20HVpro
                        case 28://SM790
                            // Types 8, 9, 10, 12, 14 and 28 use the USB200 protocol and block in
                            // this tick until WaiteFor200_G4 is cleared or the retry budget runs
                            // out.
                            WaiteFor200_G4 = true;
                            label_CommunicationMode.Text = "CommunicationMode: USB200";
                            USB200.M200.G4.Function = 0;
                            USB200.M200.G4.Execute();
                            Sleep(100);
                            // Nothing in the loop body clears WaiteFor200_G4, so it relies on
                            // other handlers that run inside Application.DoEvents.
                            while (WaiteFor200_G4)
                            {
                                Application.DoEvents();                               
                                listBox1.Items.Insert(0, "##########  Recall M200.G4 ###########");
                                USB200.M200.G4.Function = 0;
                                USB200.M200.G4.Execute();
                                Sleep(100);
                                // Each retry lowers the budget; the loop stops once it reaches 1,
                                // e.g. a budget of 4 allows three resends after the first request.
                                MaxNumberOfCallWaiteFor200_G4 -= 1;
                                if (MaxNumberOfCallWaiteFor200_G4 == 1) break;
                            }
                            break;
                        // For an unsupported type the timer is stopped and the interval set to
                        // 5000 before returning, so none of the steps below run.
                        default:
                            TimerStartUsb.Stop();
                            MessageBox.Show("This version of the software doesn't support this instrument");
                            TimerStartUsb.Interval = 5000;
                            return;
                    }
                    // Every supported type disables the timer here, so the startup sequence below
                    // runs once per detection.
                    TimerStartUsb.Enabled = false;
                    // For USB-350SP this overrides the polling mode chosen in case 2, and the
                    // label is rewritten to match.
                    if ((UsbDeviceType == "USB-350SP") | (UsbDeviceType == "SM450FF"))
                    {
                        USB.SetToInterruptTransfer();
                        label_CommunicationMode.Text = "CommunicationMode [1]: InterruptTransfer";
                    }                 
                    // Identity data is read straight from the HID device; string index 3 holds the
                    // calibration date.
                    Serielnumber = ((HIDDevice)(UsbQuadetor.SpecifiedDevice)).GetSerialNumber();
                    FirmwareVersion = ((HIDDevice)(UsbQuadetor.SpecifiedDevice)).GetFirmwareVersion().ToString();
                    CalibrationDate = ((HIDDevice)(UsbQuadetor.SpecifiedDevice)).GetIndexedString(3);
                    if (UsbDeviceType == "TSM500")
                    {
                    }
                    // Command code 182 is sent to every supported device before the state machine
                    // starts.
                    send_command7(0, 0, 0, 182, 0, 0, 0);               
                    // Picks the first state: speech-capable types start at 1, identified types
                    // with print type above 7 skip straight to ready (101), and all others begin
                    // with the transducer read (4).
                    if (UsbDeviceType == "USB-350SP" | UsbDeviceType == "SM450FF")
                    {
                        WavTrackOutput = 0;
                        WavTrackInput = 0;
                        _counter = 0;
                        _state = 1;
                        StartUp_State();
                    }
                    else if ((UsbDeviceType != "No Device-id") && (HWPrinttype > 7))
                    {
                        // Skips the speech-card, transducer and default-wave steps.
                        _state = 101;
                        StartUp_State();
                    }
                    else
                    {
                        // Starts at the transducer EEPROM read.
                        _state = 4;
                        StartUp_State();
                    }
                }
                else
                {
                    // check for id
                    USB.GetDeviceId();
                }


            }
        }
        #endregion



        #region State machine
        private void StartUp_State()
        {
            // States that only send a command and break leave _state unchanged, so going on from
            // them needs _state changed and this method called again; states that set _state and
            // recurse move on at once.
            switch (_state)
            {
                case 1:
                    // Sending the speech-card ID request is all state 1 does.
                    GetSpeechCardID();
                    break;
                case 2:
                    // States 2 and 302 send the same command code, 81.
                    send_command7(0, 0, 0, 81, 0, 0, 0);
                    break;
                case 3:
                    // A valid card ID is exactly two digits: "07" passes, "7" and "107" do not.
                    Regex regex = new Regex(@"^(\d{2})$");

                    if (regex.IsMatch(SpeechCardID))
                    {
                        // A valid ID ends the search and moves on to reading the speech-card
                        // version.
                        SearchSpeecCardID = false;
                        _state = 301;
                        StartUp_State();
                    }

                    else
                    {
                        // _counter is reset to 0 in the timer tick before state 1, so three bad
                        // reads in a row (counter 1, 2, 3) lead to the error message.
                        _counter++;
                        if (_counter < 3)
                        {
                            _state = 1;
                            StartUp_State();
                        }
                        else
                        {
                            MessageBox.Show("Error reading card-ID:" + SpeechCardID);
                            // After the error the sequence still continues with the version read,
                            // using the bad ID as it is.
                            _state = 301;
                            StartUp_State();

                        }

                    }
                    break;
                case 4:
                    // Resets _counter, which state 5 uses as its retry count.
                    _counter = 0;
                    send_command(0, 0, 0, (Byte)8, 0); // read eeprom - speech-file name 8-15
                    Sleep(10);
                    // Arms a 200 interval timeout; the move to state 5 waits for that timeout or a
                    // reply.
                    CommandTimeOut.Interval = 200;
                    CommandTimeOut.Enabled = true;
                    _state = 5;
                    break;
                case 5:
                    // Each visit counts as one timeout: visits 1 and 2 resend the read, visit 3
                    // gives up.
                    _counter++;
                    if (_counter > 2)
                    {
                        listBox1.Items.Insert(0, "Transducers was not found, so it is set to default");
                        // Sends the default transducer setup before going on, so the device is
                        // never left without one.
                        send_command7(2, 1, 7, 8, 1, 1, 1);
                        Sleep(20);
                        _state = 6;


                        StartUp_State();
                    }
                    else
                    {
                        listBox1.Items.Insert(0, " TimeOut : Transducer not found");
                        send_command(0, 0, 0, (Byte)8, 0);
                        CommandTimeOut.Interval = 200;
                        CommandTimeOut.Enabled = true;
                    }
                    break;
                case 6:
                    // Stops the timeout so it cannot re-enter state 5 after the transducer step
                    // has finished.
                    CommandTimeOut.Enabled = false;
                    _state = 40;
                    StartUp_State();
                    break;
                case 40:
                    // A device without an ID is announced through its own event and the sequence
                    // ends here, without the ready event.
                    if (UsbDeviceType == "No Device-id")
                    {
                        if (OnQuadetorDeviceArrivedNoId != null)
                            OnQuadetorDeviceArrivedNoId(this, EventArgs.Empty);
                        // The flag is set after the event, so subscribers of
                        // OnQuadetorDeviceArrivedNoId still read its previous value.
                        QuadetorDeviceArrivedNoId = true;
                        listBox1.Items.Insert(0, "##########  Quadetor Device D1 Arrived NO ID ###########");
                        TimerStartUsb.Enabled = false;
                    }
                    else
                    {                   
                        _state = 100;
                        StartUp_State();
                    }
                    break;
                case 100:
                    // Default speech-wave settings: track DA01.wav, start 3100, play time 600,
                    // wave volume 75 dB and talk-through 35 dB.
                    WavTrack = "DA01.wav";
                    WaveStartTime = 3100;
                    WavePlayTime = 600;
                    WaveVolume_dB = 75;
                    TalkThrough_Volume_dB = 35;

                    // Channel 0 is selected only before the first ready, so a later pass keeps the
                    // user's channel.
                    if (!QuadetorDeviceArrivedAndReady)
                    {
                        SelectChannel(0);
                    }
                    _state = 101;
                    StartUp_State();
                    break;
                case 101:
                    // The ready event is raised only once, because QuadetorDeviceArrivedAndReady
                    // stays set afterwards.
                    if (!QuadetorDeviceArrivedAndReady)
                    {
                        listBox1.Items.Insert(0, "##########  Quadetor Device D1 Arrived And Ready  ###########");
                        // Speech is enabled only when a speech-card ID was read; an empty ID
                        // leaves SpeechEnabled as it was.
                        if (SpeechCardID != "") SpeechEnabled = true;                


                        QuadetorDeviceArrivedAndReady = true;

                        if (OnQuadetorDeviceArrivedAndReady != null)
                            OnQuadetorDeviceArrivedAndReady(this, EventArgs.Empty);
                      }
                        // The startup timer is disabled on every pass through state 101, including
                        // repeat passes.
                        TimerStartUsb.Enabled = false;
                    break;
                case 301:
                    // Reads the speech-card version; a later step through 302 and 303 rejoins the
                    // transducer read at state 4.
                    GetSpeechCardVersion();
                    break;
                case 302:
                    send_command7(0, 0, 0, 81, 0, 0, 0);
                    break;
                case 303:
                    _state = 4;
                    StartUp_State();
                    break;

            }
        }

        #endregion

        #region read cal.vals
        //---------------------------------------------------------------------------
        // read cal.vals
        //---------------------------------------------------------------------------
        public bool ReadCalValue(int val, int minimum, int maximum)
        {
            // The bounds and index are stored in fields; within this method only the minimum is
            // used, as the fallback value on timeout.
            CalByteMinimum = minimum;
            CalByteMaximum = maximum;
            CurrentCalValIndex = val;
            // Clearing the flag first means a reply left over from an earlier read of the same
            // index is not taken as this one.
            CalByteRecived[val] = false;
            // timercount starts at 1 and the wait gives up once it reaches 3.
            timercount = 1;
            send_command(val, 0, 0, 2, 0);
            ReadCalTimeOut.Interval = 100;
            ReadCalTimeOut.Enabled = true;
            bool Errors = false;
            // Busy-waits on the UI thread; the loop body does not change the flag or timercount,
            // so both depend on handlers run inside DoEvents.
            while (!CalByteRecived[val])
            {
                Application.DoEvents();
                if (timercount >= 3)
                {
                    Application.DoEvents();
                    // On timeout the minimum stands in as the read value and Errors is set, so
                    // subscribers can tell it from a real reading.
                    NewReadVal = CalByteMinimum;
                    Errors = true;
                    break; // til sidst
                }

            }

            ReadCalTimeOut.Enabled = false;
            // The event carries the index, the value and the error flag, because the method's
            // return value says nothing about success.
            CalByteEventArgs args = new CalByteEventArgs(val, NewReadVal, Errors);
            if (OnQuadetorCalibrationDataRecieved != null)
                OnQuadetorCalibrationDataRecieved(this, args);
            // Returns true in every case, timeouts included.
            return true;
        }

        
        #endregion

        #region USB 200 instance 2

        private void UsbQuadetorD2_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            // Data from the second USB instance can arrive on another thread, so the handler
            // re-invokes itself on the UI thread with the same sender and args.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new DataRecievedEventHandler(UsbQuadetorD2_OnDataRecieved), new object[] { sender, args });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // Raw bytes from D2 are logged only while the debug checkbox is ticked.
                if (checkBoxDebug.Checked)
                {
                    label_Numbers_Of_Transactions.Text = "Numbers Of Transactions: " + listBox1.Items.Count.ToString();
                    // The shared log is cleared once it holds more than 5000 entries, to keep the
                    // list box bounded.
                    if (listBox1.Items.Count > 5000)
                        listBox1.Items.Clear();
                    String strRecBuf = "";
                    // i starts at 1 and is incremented before the test, so with MaxShowenValues =
                    // 3 the first 4 bytes are formatted.
                    int i = 1;
                    foreach (byte myByte in args.data)
                    {
                        i++;
                        if (i <= (MaxShowenValues.Value + 2))
                        {
                            // Pads each byte to three digits: 7 becomes "007" and 42 becomes
                            // "042".
                            if (myByte.ToString().Length == 1)
                                strRecBuf += "00";
                            if (myByte.ToString().Length == 2)
                                strRecBuf += "0";
                            strRecBuf = strRecBuf + myByte.ToString() + " ";
                        }
                    }
                    // Drops the first formatted byte and its space; e.g. bytes 0,10,200,5 give
                    // "000 010 200 005 " and then "010 200 005 ", so MaxShowenValues bytes remain.
                    strRecBuf = strRecBuf.Substring(4, strRecBuf.Length - 4);
                    listBox1.Items.Insert(0, strRecBuf + " " + DateTime.Now.ToString("HH:mm:ss") + "   Modaget fra D2 ");
                }
            }
        }
        #endregion
    }
}
