/*
 * Decodes the HID input reports a device sends over USB and builds the short command reports sent
 * back to it. The byte at index 4 of a received report picks a protocol handler. The handlers
 * update the form's state fields, indicator colours and labels, and raise the form's events.
 * CheckBuffer and ControlByte keep bytes from the previous report so handlers can tell what
 * changed. txtFileStatus and _state tie a file-open request to the replies that come back as
 * protocols 78 and 81, and those replies drive StartUp_State. HWPrinttype, set from protocol 4
 * replies, decides how long each send waits.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices; //DLLImport
using System.Timers; //Timer
using Quadetor.Common;//FIRMWARE_TYPE 
using UsbLibrary;

namespace Quadetor.Presentation
{
    public partial class USBForm : Form
    {
        /// <summary>
        /// Runs once for every received report, on the UI thread. Report byte 0 is the report id,
        /// bytes 1 to 3 and 5 to 7 are payload, and byte 4 is the protocol id. Handlers read
        /// CheckBuffer as it was for the previous report, because CheckBuffer is refreshed only
        /// after all of them have run.
        /// </summary>
        private void usb1_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            // Invoke runs this same method again on the thread that owns the form and blocks the
            // USB thread until it returns. Any exception from that call, including one thrown
            // inside the re-entered handler, is caught here and goes no further.
            if (this.InvokeRequired)//if we changed GUI from another thread
            {
                try
                {
                    //Invoke an event on the thread which owns the control
                    this.Invoke(new DataRecievedEventHandler(usb1_OnDataRecieved), new object[2] { sender, args });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // Subscribers get the raw report before any decoding, so the state fields and
                // CheckBuffer still hold the values from the previous report.
                if (OnDataRecieved != null)
                {
                    OnDataRecieved(this, args);
                }
                //----------------GUI Debug-------------
                if (checkBoxDebug.Checked == true)
                {
                    // The count shown is taken before this report's line is inserted, so it lags
                    // the list by one entry.
                    label_Numbers_Of_Transactions.Text = "Numbers Of Transactions: " + listBox1.Items.Count.ToString();
                    // Once the list passes 5000 entries it is emptied, so the count starts again
                    // from the line inserted below.
                    if (listBox1.Items.Count > 5000)
                        listBox1.Items.Clear();
                    string str = "";
                    // i is raised before the test, so the byte at index k is shown while k + 2 <=
                    // MaxShowenValues + 2. That means indexes 0 to MaxShowenValues are kept, the
                    // report id included. With a maximum of 3, four bytes are formatted.
                    int i = 1;
                    foreach (byte b in args.data)
                    {
                        i++;
                        if (i <= MaxShowenValues.Value + 2)
                        {
                            // Each value is zero-padded to three digits and followed by a space,
                            // so every entry takes exactly four characters. For example, 4 becomes
                            // "004 " and 17 becomes "017 ".
                            if (b.ToString().Length == 1)
                                str = str + "00";
                            if (b.ToString().Length == 2)
                                str = str + "0";
                            str = str + b.ToString() + " ";
                        }
                    }
                    // Dropping the first four characters removes the report id entry. For data {0,
                    // 200, 4, 17} with a maximum of 3, "000 200 004 017 " becomes "200 004 017 ".
                    str = str.Substring(4, str.Length - 4);
                    listBox1.Items.Insert(0, str + " " + DateTime.Now.ToString("HH:mm:ss") + "   Modaget fra USB ");
                }
                // During factory calibration every report goes to FactoryCalib only, and none of
                // the protocol handlers below run. CheckBuffer is still refreshed at the end.
                if (FactoryCalib.Active)
                {
                    FactoryCalib.ReceiveData(args.data);
                }
                else
                {
                    // Reports shorter than five bytes cannot reach this point without an
                    // exception, because index 4 is always read.
                    byte byte1 = (byte)args.data.GetValue(1);
                    byte byte2 = (byte)args.data.GetValue(2);
                    byte byte3 = (byte)args.data.GetValue(3);
                    byte byte5 = 0;
                    byte byte6 = 0;
                    byte byte7 = 0;

                    byte ControlId = (byte)args.data.GetValue(4);

                    // Bytes 5 to 7 stay zero unless the report is long enough. Handlers that use
                    // them (8, 180) therefore see zero on short reports.
                    if (args.data.Length >= 6)
                    {
                        byte5 = (byte)args.data.GetValue(5);
                        byte6 = (byte)args.data.GetValue(6);
                        byte7 = (byte)args.data.GetValue(7);
                    }

                    //---------------------------------
                    //            G4
                    //---------------------------------
                    if (ControlId == 200)
                    {
                        // The report id is dropped, so report bytes 1 to 64 land at indexes 0 to
                        // 63. The last two slots stay zero. This handler needs a report of at
                        // least 65 bytes.
                        byte[] GlobalBuffer = new byte[66];
                        for (int i = 1; i < 65; i++)
                        {
                            GlobalBuffer[i - 1] = args.data[i];//args.data[0] indeholder reportid.
                        }
                        USB200.ReceiveData(GlobalBuffer);

                        // GlobalBuffer[0] and [1] are report bytes 1 and 2. The block below runs
                        // only when those are 200 and 4, on top of byte 4 being 200.
                        if ((GlobalBuffer[0] == 200 && GlobalBuffer[1] == 4))//04 for global
                        {
                            WaiteFor200_G4 = false;
                            // The device type comes from the G4 block that USB200.ReceiveData
                            // filled from this same buffer. Clearing WaiteFor200_G4 marks that
                            // this reply has arrived.
                            UsbDeviceType = Quadetor.Common.QuadetorDeviceType.GetInstance.Index_to_type(USB200.M200.G4.DeviceID); //set it only one time.

                            TransducerMM.Headphone1 = TransducerMM.GetTranducer((int)USB200.M200.G4.HeadPhone1);
                            TransducerMM.Bone = TransducerMM.GetTranducer((int)USB200.M200.G4.BoneConducter);
                            TransducerMM.FF_speaker1 = TransducerMM.GetTranducer((int)USB200.M200.G4.FreeField);
                            TransducerMM.FreeFieldAngle.Index = USB200.M200.G4.FreeFieldAngle;
                            TransducerMM.Headphone2 = TransducerMM.GetTranducer((int)USB200.M200.G4.HeadPhone2);
                            TransducerMM.Contralateral = TransducerMM.GetTranducer((int)USB200.M200.G4.ContralateralPhone);
                            TransducerMM.TympProbe = TransducerMM.GetTympProbe((int)USB200.M200.G4.TympProbe);

                            label_Transducer.Text = "Headphone1: " + TransducerMM.Headphone1.Name + "   Bone: " + TransducerMM.Bone.Name;
                            label_Transducer2.Text = "FF Speaker: " + TransducerMM.FF_speaker1.Name + "   Headphone2: " + TransducerMM.Headphone2.Name;
                            label_FF_angle.Text = "FF_angle: " + TransducerMM.FreeFieldAngle.Friendly_name;

                            // This call comes last, after the device type, transducers and labels
                            // have been updated from the G4 data.
                            G4_OnQuadetorDeviceIDChange(this, EventArgs.Empty);
                                        
                        }
                    }

                    //---------------------------------
                    //            Protokol 0
                    //---------------------------------
                    if (ControlId == 0) //Protokol 0-10; 2=Atten 3=ControlByte 4=0...
                    {
                        // Frequency and attenuation objects are recreated only when their byte
                        // differs from the previous report, or that report was another protocol.
                        if (byte1 != CheckBuffer[1] || CheckBuffer[4] != 0)
                            Freq = new Freq_Point() { Index = byte1 };
                        if (byte2 != CheckBuffer[2] || CheckBuffer[4] != 0)
                            AirBone_Att = new Att_Point() { Index = byte2 };
                        // The mask attenuation byte exists only in reports longer than five bytes.
                        // On shorter reports Mask_Att keeps its last value.
                        if (args.data.Length > 5)
                        {
                            if (byte5 != CheckBuffer[5] || CheckBuffer[4] != 0)
                                Mask_Att = new Att_Point() { Index = byte5 };
                        }

                        //--------------  Check bit data / protocol 10 ---------------------
                        // Bits are compared with ControlByte, the last protocol 0 or 23 control byte; after
                        // another protocol, byte 3 of the previous report is unrelated.
                        if ((byte3 & 0x01) != (ControlByte & 0x01))//Bit_ToneOn (Bit 0)
                        {
                            // Each control bit is acted on only when it differs from the same bit
                            // of ControlByte. A bit that stays set across reports raises its event
                            // once, not once per report.
                            if ((byte3 & 0x01) == 0x01)
                            {
                                _Bit_ToneOn = true;
                                ToneIndicator.BackColor = Color.LightGreen;
                                if (OnToneOn != null)
                                    OnToneOn(this, EventArgs.Empty);
                            }
                            else
                            {
                                _Bit_ToneOn = false;
                                ToneIndicator.BackColor = Color.White;
                                if (OnToneOff != null)
                                    OnToneOff(this, EventArgs.Empty);
                            }
                        }

                        if ((byte3 & 0x02) != (ControlByte & 0x02))
                        {
                            //LeftRight
                            if ((byte3 & 0x02) == 0x02)
                            {
                                _Bit_LeftRight = true;
                                SetInvokeLabel(LR_Indicator, "Right");
                                if (OnRightEar != null)
                                    OnRightEar(this, EventArgs.Empty);
                            }
                            else
                            {
                                _Bit_LeftRight = false;
                                SetInvokeLabel(LR_Indicator, "Left");
                                if (OnLeftEar != null)
                                    OnLeftEar(this, EventArgs.Empty);
                            }
                        }
                        // Pulse, patient response, bone and masking raise their event before the
                        // indicator colour changes. Tone changes the colour first.
                        if ((byte3 & 0x04) != (ControlByte & 0x04))//Bit_PulseOn (Bit 2)
                        {
                            if ((byte3 & 0x04) == 0x04)
                            {
                                _Bit_PulseOn = true;
                                if (OnPulseOn != null)
                                    OnPulseOn(this, EventArgs.Empty);
                                PulseIndicator.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                _Bit_PulseOn = false;
                                if (OnPulseOff != null)
                                    OnPulseOff(this, EventArgs.Empty);
                                PulseIndicator.BackColor = Color.White;
                            }
                        }
                        if ((byte3 & 0x08) != (ControlByte & 0x08))//Bit_PatientResponseOn (Bit 3)
                        {
                            if ((byte3 & 0x08) == 0x08)
                            {
                                // az fires only when the flag is already true as the bit rises.
                                // That happens when the flag was left set by a protocol 23 report
                                // or some other path while ControlByte had this bit clear.
                                if (_Bit_PatientResponseOn == true)//Det er ok, for at kunne modtage hurtigere klik
                                    if (az != null)
                                        az(this, EventArgs.Empty);

                                _Bit_PatientResponseOn = true;
                                if (OnPatientResponseOn != null)
                                    OnPatientResponseOn(this, EventArgs.Empty);
                                PatientResponseIndicator.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                _Bit_PatientResponseOn = false;
                                if (OnPatientResponseOff != null)
                                    OnPatientResponseOff(this, EventArgs.Empty);
                                PatientResponseIndicator.BackColor = Color.White;
                            }
                        }
                        // Bits 4 and 7 only set their flags. They change no indicator and raise no
                        // event.
                        if ((byte3 & 0x10) != (ControlByte & 0x10))//Bit_ToneMaxdB (Bit 4)
                        {
                            if ((byte3 & 0x10) == 0x10)
                            {
                                _Bit_ToneMaxdB = true;
                            }
                            else
                            {
                                _Bit_ToneMaxdB = false;
                            }
                        }
                        if ((byte3 & 0x20) != (ControlByte & 0x20))//Bit_BoneOn (Bit 5)
                        {
                            if ((byte3 & 0x20) == 0x20)
                            {
                                _Bit_BoneOn = true;
                                if (OnBoneOn != null)
                                    OnBoneOn(this, EventArgs.Empty);
                                BoneIndicator.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                _Bit_BoneOn = false;
                                if (OnBoneOff != null)
                                    OnBoneOff(this, EventArgs.Empty);
                                BoneIndicator.BackColor = Color.White;
                            }
                        }

                        // The extra test makes a clear masking bit re-run the off branch whenever
                        // _Bit_MaskingOn is true, even if ControlByte already had the bit clear.
                        // For example, if masking was switched on elsewhere and this report
                        // carries 0 in bit 6, the flag, colour and OnMaskingOff are all reset.
                        if (((byte3 & 0x40) != (ControlByte & 0x40)) || (((byte3 & 0x40) == 0) && (_Bit_MaskingOn == true)))//Bit_Masking (Bit 6)
                        {
                            if ((byte3 & 0x40) == 0x40)
                            {
                                _Bit_MaskingOn = true;
                                MaskIndicator.BackColor = Color.LightGreen;
                                if (OnMaskingOn != null)
                                    OnMaskingOn(this, EventArgs.Empty);
                            }
                            else
                            {
                                _Bit_MaskingOn = false;
                                MaskIndicator.BackColor = Color.White;
                                if (OnMaskingOff != null)
                                    OnMaskingOff(this, EventArgs.Empty);
                            }
                        }

                        if ((byte3 & 0x80) != (ControlByte & 0x80))//Bit_MaskingMaxdB (Bit 7)
                        {
                            if ((byte3 & 0x80) == 0x80)
                            {
                                _Bit_MaskingMaxdB = true;
                            }
                            else
                            {
                                _Bit_MaskingMaxdB = false;
                            }
                        }
                        // Stored only after all eight bits are checked, so every comparison above
                        // uses the previous control byte.
                        ControlByte = byte3;

                    }

                    //---------------------------------
                    //            Protokol 2
                    //            Atten Cal 
                    //---------------------------------
                    if (ControlId == 2)  //protokol 2
                    {
                        // Little-endian 16-bit value. For example, byte2 = 16 and byte3 = 2 give
                        // 16 + 2 * 256 = 528.
                        NewReadVal = byte2 + byte3 * 256;

                        // byte1 picks the CalByteRecived entry. A value outside the CalByteMinimum
                        // to CalByteMaximum range leaves that entry as it was.
                        if (NewReadVal <= CalByteMaximum && NewReadVal >= CalByteMinimum)
                        {
                            CalByteRecived[byte1] = true;//Det er klaret
                        }
                    }
                    //---------------------------------
                    //            Protokol 4
                    //            HW_PrintType 
                    //---------------------------------
                    if (ControlId == 4)// protokol 4
                    {
                        //QuadetorDeviceType  
                        if (byte1 == 0)
                            UsbDeviceType = "No Device-id";
                        // CheckBuffer[1] is byte 1 of the previous report of any protocol. If the
                        // previous byte 1 was 5 and this one is 0, "No Device-id" is replaced by
                        // Index_to_type(0). If the previous byte 1 was also 0, "No Device-id"
                        // stays, because it is not empty.
                        if (byte1 != CheckBuffer[1] || UsbDeviceType == "")//hvis einheden har sendt tilbage, at den ikke har nogen device ID,
                        {
                            UsbDeviceType = Quadetor.Common.QuadetorDeviceType.GetInstance.Index_to_type(byte1);
                        }

                        // When byte 2 is zero, the print type is guessed from the report length: 1
                        // for reports of five bytes or fewer, 2 for longer ones. HWPrinttype 1 or
                        // 2 keeps send_command7 at its 40 ms wait.
                        if (byte2 == 0)
                        {
                            if (args.data.Length <= 5)//hvis det er en af de gamle HW, som ikke har ID på protokol 4 synkront med protokol zero)
                                HWPrinttype = 1; //4G Harmony
                            if (args.data.Length > 5)
                                HWPrinttype = 2; //V3.0
                            if (args.data.Length <= 5)
                                _NewHWPrinttype = Quadetor.Common.HWprintManager.GetInstance.GetPrintType(1);//
                            if (args.data.Length > 5)
                                _NewHWPrinttype = Quadetor.Common.HWprintManager.GetInstance.GetPrintType(2);//
                        }
                        else
                        {
                            //Er Principet som de nye HW har implementeret
                            _NewHWPrinttype = Quadetor.Common.HWprintManager.GetInstance.GetPrintType(byte2);//
                            // A nonzero byte 2 is used as the print type directly. Any value above
                            // 2 shortens every later send_command7 wait to 1 ms.
                            HWPrinttype = byte2;
                        }

                    }
                    //---------------------------------
                    //            Protokol 8
                    //          Transducer version
                    //---------------------------------
                    if (ControlId == 8)	//8
                    {
                        // Headphone1, Bone, Headphone2 and the angle each replace a zero byte with
                        // a fixed default. Any nonzero byte is passed on unchecked.
                        if (byte1 == 0) // 0 er ikke brugt. Så vi skal vælge et fornuftigt
                        {
                            TransducerMM.Headphone1 = TransducerMM.Type_TDH_39;
                        }
                        else
                        {
                            TransducerMM.Headphone1 = TransducerMM.GetTranducer(byte1);
                        }

                        if (byte3 == 0) // 0 er ikke brugt. Så vi skal vælge et fornuftigt
                        {
                            TransducerMM.Bone = TransducerMM.Type_B71;
                        }
                        else
                        {
                            TransducerMM.Bone = TransducerMM.GetTranducer(byte3);
                        }

                        // The free-field speaker also falls back to its default for values above
                        // 45, which covers bytes that GetTranducer is not given.
                        if ((byte5 == 0) || (byte5 > 45))//TransducerMM.AntalTransduser
                        {
                            TransducerMM.FF_speaker1 = TransducerMM.Type_Berringer_MS16;
                        }
                        else
                        {
                            TransducerMM.FF_speaker1 = TransducerMM.GetTranducer(byte5);
                        }

                        if (byte6 == 0) // 0 er ikke brugt. Så vi skal vælge et fornuftigt
                        {
                            TransducerMM.Headphone2 = TransducerMM.Type_Not_used;
                        }
                        else
                        {
                            TransducerMM.Headphone2 = TransducerMM.GetTranducer(byte6);
                        }

                        if (byte7 == 0) // 0 er ikke brugt. Så vi skal vælge et fornuftigt
                        {
                            TransducerMM.FreeFieldAngle.Enum = TransducerManager.enumFreeFieldAngle.Angle_0_Degrees;
                        }
                        else
                        {
                            // byte7 is used directly as an index into AngleList, so it must be
                            // lower than that list's count.
                            TransducerMM.FreeFieldAngle = TransducerMM.AngleList[byte7];
                        }

                        //H71,TDH39, ER3B, DD45
                        TransducerMM.ProbeSpeaker = TransducerMM.Type_N71;
                        // These three transducers get fixed types on every protocol 8 report,
                        // whatever the report holds.
                        TransducerMM.Contralateral = TransducerMM.Type_DD45;
                        TransducerMM.TympProbe = TransducerMM.ProbeType_OP1;

                        label_Transducer.Text = "Headphone1: " + TransducerMM.Headphone1.Name + "   Bone: " + TransducerMM.Bone.Name;
                        label_Transducer2.Text = "FF Speaker: " + TransducerMM.FF_speaker1.Name + "   Headphone2: " + TransducerMM.Headphone2.Name;
                        label_FF_angle.Text = "FF_angle: " + TransducerMM.FreeFieldAngle.Friendly_name;

                        // Only the first protocol 8 report seen while _state is 5 moves it to 6
                        // and calls StartUp_State. Later reports update the transducers but leave
                        // the start-up sequence alone.
                        if (_state == 5)// Sikrer, at der ikke frie rundt i mange kald
                        {
                            _state = 6;
                            StartUp_State();
                        }
                    }

                    //---------------------------------
                    //            Protokol 23
                    //            Control Data - Bit data
                    //---------------------------------
                    if (ControlId == 23)  //protokol 23
                    {

                        // Protocol 23 carries its control bits in byte1. Each bit is compared
                        // with byte 1 of the previous report when that was protocol 23, otherwise
                        // with CheckBuffer[3], the byte 3 slot of whatever report came before.
                        // That slot is the control byte when the previous report was protocol 0.
                        int prevControl = (CheckBuffer[4] == 23) ? CheckBuffer[1] : CheckBuffer[3];
                        if ((byte1 & 0x01) != (prevControl & 0x01))//Bit_ToneOn
                        {
                            if ((byte1 & 0x01) == 0x01)
                            {
                                _Bit_ToneOn = true;
                                ToneIndicator.BackColor = Color.LightGreen;
                                if (OnToneOn != null)
                                    OnToneOn(this, EventArgs.Empty);
                            }
                            else
                            {
                                _Bit_ToneOn = false;
                                ToneIndicator.BackColor = Color.White;
                                if (OnToneOff != null)
                                    OnToneOff(this, EventArgs.Empty);
                            }
                        }
                        if ((byte1 & 0x02) != (prevControl & 0x02))//Bit_LeftRight
                        {
                            if ((byte1 & 0x02) == 0x02)
                            {
                                _Bit_LeftRight = true;
                                SetInvokeLabel(LR_Indicator, "Right");
                                if (OnRightEar != null)
                                    OnRightEar(this, EventArgs.Empty);
                            }
                            else
                            {
                                _Bit_LeftRight = false;
                                SetInvokeLabel(LR_Indicator, "Left");
                                if (OnLeftEar != null)
                                    OnLeftEar(this, EventArgs.Empty);
                            }
                        }
                        if ((byte1 & 0x04) != (prevControl & 0x04))//Bit_PulseOn (Bit 2)
                        {
                            if ((byte1 & 0x04) == 0x04)
                            {
                                _Bit_PulseOn = true;
                                if (OnPulseOn != null)
                                    OnPulseOn(this, EventArgs.Empty);
                                PulseIndicator.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                _Bit_PulseOn = false;
                                if (OnPulseOff != null)
                                    OnPulseOff(this, EventArgs.Empty);
                                PulseIndicator.BackColor = Color.White;
                            }
                        }
                        if ((byte1 & 0x08) != (prevControl & 0x08))//Bit_PatientResponseOn (Bit 3)
                        {
                            if ((byte1 & 0x08) == 0x08)
                            {
                                if (_Bit_PatientResponseOn == true)//Det er ok, for at kunne modtage hurtigere klik
                                    if (az != null)
                                        az(this, EventArgs.Empty);

                                _Bit_PatientResponseOn = true;
                                if (OnPatientResponseOn != null)
                                    OnPatientResponseOn(this, EventArgs.Empty);
                                PatientResponseIndicator.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                _Bit_PatientResponseOn = false;
                                if (OnPatientResponseOff != null)
                                    OnPatientResponseOff(this, EventArgs.Empty);
                                PatientResponseIndicator.BackColor = Color.White;
                            }
                        }
                        if ((byte1 & 0x10) != (prevControl & 0x10))//Bit_ToneMaxdB (Bit 4)
                        {
                            if ((byte1 & 0x10) == 0x10)
                            {
                                _Bit_ToneMaxdB = true;
                            }
                            else
                            {
                                _Bit_ToneMaxdB = false;
                            }
                        }
                        if ((byte1 & 0x20) != (prevControl & 0x20))//Bit_BoneOn (Bit 5)
                        {
                            if ((byte1 & 0x20) == 0x20)
                            {
                                _Bit_BoneOn = true;
                                if (OnBoneOn != null)
                                    OnBoneOn(this, EventArgs.Empty);
                                BoneIndicator.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                _Bit_BoneOn = false;
                                if (OnBoneOff != null)
                                    OnBoneOff(this, EventArgs.Empty);
                                BoneIndicator.BackColor = Color.White;
                            }
                        }

                        // Same masking rule as protocol 0. A clear bit 6 while _Bit_MaskingOn is
                        // true always runs the off branch.
                        if (((byte1 & 0x40) != (prevControl & 0x40)) || (((byte1 & 0x40) == 0) && (_Bit_MaskingOn == true)))//Bit_Masking (Bit 6)
                        {
                            if ((byte1 & 0x40) == 0x40)
                            {
                                _Bit_MaskingOn = true;
                                MaskIndicator.BackColor = Color.LightGreen;
                                if (OnMaskingOn != null)
                                    OnMaskingOn(this, EventArgs.Empty);
                            }
                            else
                            {
                                _Bit_MaskingOn = false;
                                MaskIndicator.BackColor = Color.White;
                                if (OnMaskingOff != null)
                                    OnMaskingOff(this, EventArgs.Empty);
                            }
                        }

                        if ((byte1 & 0x80) != (prevControl & 0x80))//Bit_MaskingMaxdB (Bit 7)
                        {
                            if ((byte1 & 0x80) == 0x80)
                            {
                                _Bit_MaskingMaxdB = true;
                            }
                            else
                            {
                                _Bit_MaskingMaxdB = false;
                            }
                        }

                        // Protocol 23 also stores its byte into ControlByte, so a protocol 0
                        // report that follows compares its bits against this value.
                        ControlByte = byte1;

                    }



                    //---------------------------------
                    //            Protokol 75
                    //           Card_Playing
                    //---------------------------------
                    if (ControlId == 75) //75
                    {
                        // Only bit 0 of byte 1 counts. Set calls bd and marks playback busy; clear
                        // calls be and marks it idle.
                        if ((byte1 & 0x01) == 1)
                        {
                            if (bd != null)
                                bd(this, EventArgs.Empty);
                            WavPlaying_busy = true;
                        }
                        else
                        {
                            if (be != null)
                                be(this, EventArgs.Empty);
                            WavPlaying_busy = false;
                        }
                    }


                    //---------------------------------
                    //            Protokol 78
                    //            Speech card status
                    //---------------------------------
                    if (ControlId == 78) //78
                    {
                        // Bit 0 calls bf whatever file is being opened. The checks below may call
                        // StartUp_State or bf again for the same report.
                        if ((byte1 & 0x01) == 1)
                        {
                            if (bf != null)
                                bf(this, EventArgs.Empty);
                        }
                        // A zero status while id.txt is pending calls StartUp_State with _state
                        // unchanged when SearchSpeecCardID is true, and otherwise calls bf.
                        if (byte1 == 0)//Noget er gået galt i læsningen
                        {
                            if (txtFileStatus == "id.txt")
                            {
                                if (SearchSpeecCardID == true)
                                {
                                    StartUp_State();
                                }
                                else
                                {
                                    if (bf != null)
                                        bf(this, EventArgs.Empty);
                                }
                            }
                        }

                        //--------id.txt------------
                        if (txtFileStatus == "id.txt")
                        {
                            // id.txt was found. _state moves to 2 before StartUp_State runs, and
                            // bh is raised afterwards.
                            if ((byte1 & 0x02) == 0x02)//SpeechcardID file ID read
                            {
                                _state = 2;
                                StartUp_State();
                                if (bh != null)
                                    bh(this, EventArgs.Empty);
                            }
                        }
                        //--------version.txt------------
                        if (txtFileStatus == "version.txt")
                        {
                            // Both checks can match the same report. With both bits set,
                            // StartUp_State runs at 302 and then at 303, so _state ends at 303.
                            if ((byte1 & 0x02) == 0x02)//SpeechcardVersion file reading
                            {
                                _state = 302; StartUp_State();
                            }
                            if ((byte1 & 0x01) == 0x01)
                            {
                                _state = 303; StartUp_State();//Fillength used 
                            }
                        }
                    }

                    //---------------------------------
                    //            Protokol 79
                    //            Read Level of Calibration file
                    //---------------------------------
                    if (ControlId == 79) //79
                    {
                        // Bit 0 of byte 3 marks a reply without a level: only bj is raised, and
                        // the label stays in its orange "Reading" state.
                        if ((byte3 & 0x01) == 1)
                        {
                            if (bj != null)
                                bj(this, EventArgs.Empty);
                        }
                        else
                        {
                            // Bytes 1 and 2 form a little-endian value whose Int16 view makes
                            // values from 32768 up negative. For example, byte1 = 56 and byte2 =
                            // 255 give 56 + 65280 = 65336, which reads as -200.
                            _CalibrationFileLevel = byte1;
                            _CalibrationFileLevel += byte2 * 256;
                            _CalibrationFileLevel = (Int16)_CalibrationFileLevel;
                            label2.BackColor = Color.Black;

                            label2.Text = "Level of Calibration file [79]: " + _CalibrationFileLevel.ToString();

                            if (bi != null)
                                bi(this, EventArgs.Empty);

                        }
                    }

                    //---------------------------------
                    //            Protokol 81
                    //            Read SpeecsCardID - lukket ned til txt
                    //---------------------------------
                    if (ControlId == 81) //81
                    {
                        string text81;//Her laves om til text

                        // Each payload byte becomes one character by its code, so 65 and 66 give
                        // "AB". Only two characters come per report.
                        text81 = Convert.ToString((char)byte1);
                        text81 += Convert.ToString((char)byte2);
                        text81.Trim();

                        // The two characters go to whichever file request set txtFileStatus,
                        // either the card id or the card version.
                        if (txtFileStatus == "id.txt")
                        {
                            SpeechCardID = text81;
                            _state = 3;
                            StartUp_State();
                        }
                        else if (txtFileStatus == "version.txt")
                        {
                            SpeechCardVersion = text81;	//Fillength used
                            _state = 303;	//Fillength used
                            StartUp_State();
                        }
                    }

                    //Streaming Audio - for XTrim
                    if (ControlId == 180)
                    {
                        // Only the value 1 enables a direction. Any other byte, 2 included,
                        // disables it.
                        if (byte1 == 1) SteamingInputEnabled = true; else SteamingInputEnabled = false;
                        // The two VU values use opposite byte orders. The input takes byte3 as low
                        // and byte2 as high, so byte2 = 1 and byte3 = 44 give 300. The output
                        // takes byte5 as low and byte6 as high.
                        SteamingInputVU = ToShort(byte3, byte2);
                        SteamingOutputVU = ToShort(byte5, byte6);
                        if (byte7 == 1) SteamingOutputEnabled = true; else SteamingOutputEnabled = false;
                        DrawVu(pictureBox1);
                        label46.Text = "InStartet:" + SteamingInputEnabled + " InVu: " + SteamingInputVU + "OutStartet:" + SteamingOutputEnabled + " OutVu: " + SteamingOutputVU;
                    }

                    //XTrim AC impedance
                    if (ControlId == 182)
                    {

                        // OnFirmwareError is raised only when both bytes are nonzero. A zero in
                        // either one raises nothing.
                        if (byte1 != 0 && byte2 != 0)
                        {
                            if (OnFirmwareError != null)
                                OnFirmwareError(this, byte1, byte2);
                        }

                    }

                }//if factory calib active

                // Runs for every report, the factory calibration path included. Each byte is
                // copied to the same index. Index 0 (the report id) is never written, and bytes
                // beyond CheckBuffer's length are dropped.
                for (int i = 1; i < args.data.Length; i++)
                {
                    if (i < CheckBuffer.Length)
                    {
                        CheckBuffer[i] = (byte)args.data.GetValue(i);
                    }
                }
            }//end else InvokeRequired

        }//end usb1_OnDataRecieved

        /// <summary>
        /// Logs each outgoing report in the debug list, using the same marshalling onto the UI
        /// thread as the receive handler.
        /// </summary>
        private void usb1_OnDataSend(object sender, DataSendEventArgs args)
        {
            if (this.InvokeRequired)//if we changed GUI from another thread
            {
                try
                {
                    //Invoke an event on the thread which owns the control 
                    this.Invoke(new DataSendEventHandler(usb1_OnDataSend), new object[] { sender, args });
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                if (checkBoxDebug.Checked == true)
                {
                    string str = "";
                    int i = 0;
                    foreach (byte b in args.data)
                    {
                        // Here i is tested before it is raised, so indexes 0 to MaxShowenValues
                        // are formatted. After the report id is cut off, MaxShowenValues values
                        // remain.
                        if (i <= MaxShowenValues.Value)
                        {
                            if (b.ToString().Length == 1)
                                str = str + "00";
                            if (b.ToString().Length == 2)
                                str = str + "0";
                            str = str + b.ToString() + " ";
                        }
                        i++;
                    }
                    // Cuts off the four-character report id entry, the same as on the receive
                    // side.
                    str = str.Substring(4, str.Length - 4);
                    listBox1.Items.Insert(0, str + "   " + DateTime.Now.ToString("HH:mm:ss") + "   Sendt til USB ");
                }
            }
        }

        private void usb1_OnDeviceArrived_1(object sender, EventArgs e)
        {
            listBox1.Items.Add("Device Arrived");
        }

        /// <summary>
        /// Clears everything learned from the device. HWPrinttype 0 sets later sends back to the 40
        /// ms wait.
        /// </summary>
        private void usb1_OnQuadetorDeviceRemoved(object sender, EventArgs e)
        {
            HWPrinttype = 0;
            // The transducers are reset before the labels below read their names, so the labels
            // show the unknown types.
            TransducerMM.SetAllTransducersToUnKnown();

            UsbDeviceType = "";
            label_CommunicationMode.Text = "CommunicationMode:";
            label_Transducer.Text = "Headphone1: " + TransducerMM.Headphone1.Name + "   Bone: " + TransducerMM.Bone.Name;
            label_Transducer2.Text = "FF Speaker: " + TransducerMM.FF_speaker1.Name + "   Headphone2: " + TransducerMM.Headphone2.Name;
            label_FF_angle.Text = "FF angle: Unknown";

            Serielnumber = "";
            FirmwareVersion = "";
            CalibrationDate = "";
            SpeechCardID = "";
            label_WavOutput2.Text = "";
            label_WavOutput2.BackColor = Color.Black;

            label_WavInput2.Text = "";
            label_WavInput2.BackColor = Color.Black;

            listBox1.Items.Insert(0, "Quadetor Device Removed");


            TimerStartUsb.Enabled = false;
            SpeechEnabled = false;
            QuadetorDeviceArrivedAndReady = false;
            QuadetorDeviceArrivedNoId = false;
            // Raised last, so subscribers see the cleared fields and flags.
            if (OnQuadetorDeviceRemoved != null)
                OnQuadetorDeviceRemoved(this, EventArgs.Empty);

        }

        private void usb1_OnDeviceRemoved(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empties the debug list and sets the count label to zero.
        /// </summary>
        public void ClearDebugList()
        {
            listBox1.Items.Clear();
            label_Numbers_Of_Transactions.Text = "Numbers Of Transactions: " + listBox1.Items.Count.ToString();
        }

        public void SelectChannel(int _Channel)
        {
            // _HuskChannel is updated before sending. If no device is attached, nothing is sent,
            // but a later call with the same channel still sends nothing.
            if (_HuskChannel != _Channel)
            {
                _HuskChannel = _Channel;
                label_ChannelSelector.Text = "Channel Selector: " + _Channel.ToString();
                // Channel select is command 70. The 50 ms sleep comes on top of send_command7's
                // own wait.
                send_command((byte)_Channel, 0, 0, 70, 0);
                Sleep(50);
            }
        }

        public void WavSetTime()
        {
            // Splits a 24-bit value into low, middle and high bytes. For example, 70000 gives 112,
            // 17 and 1, since 112 + 17 * 256 + 65536 = 70000. Values above 16777215 lose their top
            // bits.
            int lowByte = WaveStartTime % 256;
            int midByte = WaveStartTime / 256 % 256;
            int highByte = WaveStartTime / 65536 % 256;
            // The start time goes with command 72 and the play time with command 73, one report
            // each.
            send_command7((byte)lowByte, (byte)midByte, (byte)highByte, 72, 0, 0, 0);

            lowByte = WavePlayTime % 256;
            midByte = WavePlayTime / 256 % 256;
            highByte = WavePlayTime / 65536 % 256;
            send_command7((byte)lowByte, (byte)midByte, (byte)highByte, 73, 0, 0, 0);
        }

        public void PlayWav()
        {
            PlayWav(true, false);
        }

        public void PlayWav(bool channel1, bool channel2)
        {
            byte channels = 0;
            // Channel 1 is bit 0 and channel 2 is bit 1, so both give 3. Neither gives 0, which is
            // the same report that StopWav sends.
            if (channel1) channels |= 0x01;
            if (channel2) channels |= 0x02;
            send_command7(channels, 0, 0, 75, 0, 0, 0);
        }

        public void SetCardPlaybackLevelCalibrationOffset(int _val)
        {
            _CardPlaybackLevelCalibrationOffset = _val;
            byte lowByte, highByte;
            // The int is first cut to 16 bits, then split into its two's-complement bytes. For
            // example, -5 becomes low 251 and high 255. 40000 wraps to -25536 before the split.
            FromShort((short)_val, out lowByte, out highByte);
            // Only this offset is also kept in a field, and it waits 50 ms. The three masking
            // offsets below wait 5 ms.
            send_command(lowByte, highByte, 0, 80, 0);
            Sleep(50);
        }

        public void SetNarrowBandMaskingCalibrationOffset(int _val)
        {
            byte lowByte, highByte;
            FromShort((short)_val, out lowByte, out highByte);
            send_command(lowByte, highByte, 0, 83, 0);
            Sleep(5);
        }

        public void SetSpeechNoiseMaskingCalibrationOffset(int _val)
        {
            byte lowByte, highByte;
            FromShort((short)_val, out lowByte, out highByte);
            send_command(lowByte, highByte, 0, 84, 0);
            Sleep(5);
        }

        private void FromShort(short number, out byte byte1, out byte byte2)
        {
            // The arithmetic shift keeps the sign, and the byte casts keep the low eight bits of
            // each part.
            byte2 = (byte)(number >> 8);
            byte1 = (byte)(number & 0xff);
        }

        public void SetWhiteNoiseMaskingCalibrationOffset(int _val)
        {
            byte lowByte, highByte;
            FromShort((short)_val, out lowByte, out highByte);
            send_command(lowByte, highByte, 0, 85, 0);
            Sleep(5);
        }

        public void StopWav()
        {
            // Command 75 with a zero channel mask.
            send_command(0, 0, 0, 75, 0);
        }

        public void WavOpenFile()
        {
            OpenWavFile_busy = true;
            byte routing = 0;
            // Routing bits: input track 1 sets bit 0, output 0 sets bit 1, output 1 sets bit 2,
            // and output 2 sets both. Input 1 with output 2 gives 7. Other track values add no
            // bits.
            if (WavTrackInput == 1) routing |= 0x01;
            if (WavTrackOutput == 0) routing |= 0x02;
            if (WavTrackOutput == 1) routing |= 0x04;
            if (WavTrackOutput == 2)
            {
                routing |= 0x02;
                routing |= 0x04;
            }
            // The added spaces make sure at least twelve bytes exist. Names longer than twelve
            // characters are cut at twelve, and non-ASCII characters become '?' under ASCII
            // encoding.
            string fileName = WavTrack + "                     ";
            byte[] nameBytes = Encoding.ASCII.GetBytes(fileName);
            // The name travels six bytes per report, around the command byte. "id.txt" puts "id."
            // before command 76 and "txt" after it, and the next report carries six spaces.
            send_command7(nameBytes[0], nameBytes[1], nameBytes[2], 76, nameBytes[3], nameBytes[4], nameBytes[5]);
            send_command7(nameBytes[6], nameBytes[7], nameBytes[8], 77, nameBytes[9], nameBytes[10], nameBytes[11]);
            // The routing byte goes in the third slot with command 78. The device answers with
            // protocol 78 status reports, which the receive handler routes by txtFileStatus.
            send_command7(0, 0, routing, 78, 0, 0, 0);
        }

        public void GetSpeechCardID()
        {
            // txtFileStatus must be set before the file is opened, so the protocol 78 and 81
            // replies reach the id branches and move _state to 2 and then 3.
            txtFileStatus = "id.txt";
            SearchSpeecCardID = true;
            SelectChannel(0);
            WavTrack = "id.txt";
            WavOpenFile();
        }

        public void GetSpeechCardVersion()
        {
            txtFileStatus = "version.txt";
            SearchSpeecCardID = true;
            SelectChannel(0);
            WavTrack = "version.txt";
            WavOpenFile();
        }

        public void SetWaveVolume()
        {
            // The volume in 0.1 dB steps is offset by 100 and sent as two bytes with command 74.
            // For example, 200 becomes 300, which is sent as 44 and 1.
            int value = WaveVolume_0_1_dB_steps + 100;
            int lowByte = value % 256;
            int highByte = value / 256 % 256;
            send_command7((byte)lowByte, highByte, 0, 74, 0, 0, 0);
        }

        public void CloseDownAllOutput()
        {
            // Sends command 0 with every payload byte zero.
            send_command7(0, 0, 0, 0, 0, 0, 0);
        }

        public void SetWaveVolumeDualChannel()
        {
            int value = WaveVolume_0_1_dB_steps + 100;
            int lowByte1 = value % 256;
            int highByte1 = value / 256 % 256;
            value = WaveVolume_0_1_dB_steps_CH2 + 100;
            int lowByte2 = value % 256;
            int highByte2 = value / 256 % 256;
            // Channel 1 goes in slots 0 and 1 and channel 2 in slots 4 and 5, each with the same
            // +100 offset, using command 82.
            send_command7((byte)lowByte1, highByte1, 0, 82, (byte)lowByte2, highByte2, 0);
            Sleep(20);
        }

        public void GetSoundLevelOfCalibrationFile()
        {
            // The orange label marks a pending request. The protocol 79 reply turns it black and
            // shows the level.
            label2.BackColor = Color.DarkOrange;
            label2.Text = "Level of Calibration file [79]:  Reading....... ";
            send_command7(0, 0, 0, 79, 0, 0, 0);
        }

        public void SetTalkBackMicVolume()
        {
            // When muted, 0 is sent instead of the stored volume. Both paths use command 61 and
            // wait 50 ms.
            if (!MuteTalkBackMic)
            {
                send_command((byte)_TalkBackMic_Volume, 0, 0, 61, 0);
                Sleep(50);
            }
            else
            {
                send_command(0, 0, 0, 61, 0);
                Sleep(50);
            }
        }

        public void SetMonitoWavefileVolume()
        {
            double volume = 0;
            double factor = 1.35;
            // Positive volumes are scaled and offset, and the cast to byte drops the fraction. For
            // example, 50 gives 50 * 1.35 + 120 = 187.5, which is sent as 187. Zero or negative
            // sends 0.
            if (Monitor_weavfile_Volume > 0)
                volume = Monitor_weavfile_Volume * factor + 120;
            send_command((byte)volume, 0, 0, 62, 0);
            Sleep(50);
        }

        public void SetTalkThroughOutput()
        {
            SetTalkThroughVolume();
        }

        public void SetTalkThroughVolume()
        {
            // Offsets the dB value by 10 and scales it by 10. For example, -3 gives 70, and 20
            // gives 300, which is sent as 44 and 1. The output selector goes in slot 2 with
            // command 60.
            int value = (_TalkThrough_Volume_dB + 10) * 10;
            int lowByte = value % 256;
            int highByte = value / 256 % 256;
            send_command((byte)lowByte, highByte, _TalkThroughOutput, 60, 0);
            Sleep(50);
        }

        /// <summary>
        /// byte2 is the high byte and byte1 the low one, so 0x80 or more in byte2 gives a negative
        /// result.
        /// </summary>
        private short ToShort(byte byte1, byte byte2)
        {
            return (short)((byte2 << 8) | byte1);
        }

        public void SetToneAtt_1dBsteps(int value)
        {
            if (value < -10) value = -10;
            if (value > 110) value = 110;
            // The input is clamped to -10..110 and then doubled and offset, so the sent byte
            // ranges from 0 to 240. For example, 35 gives 90.
            int attValue = value * 2 + 20;
            send_command(attValue, 0, 0, 20, 0);
        }

        public void Send_commandXX_D2(byte[] InByte)
        {
            if (UsbQuadetorD2.SpecifiedDevice != null)
            {
                // The report takes the device's InputReportLength, and index 0 stays zero as the
                // report id. With length 65, seven bytes fill indexes 1 to 7 and the rest stay
                // zero.
                byte[] report = new byte[UsbQuadetorD2.SpecifiedDevice.InputReportLength];
                int count = InByte.Length;
                // Input longer than the report minus its id byte is cut to fit.
                if (count >= report.Length) count = report.Length - 1;
                for (int n = 0; n < count; n++)
                {
                    report[n + 1] = InByte[n];//report[0] er reportid
                }
                if (UsbQuadetorD2.SpecifiedDevice != null)
                    UsbQuadetorD2.SpecifiedDevice.SendData(report);
            }
        }

        /// <summary>
        /// Same packing as the D2 version, but it targets the UsbQuadetor device.
        /// </summary>
        public void Send_commandXX(byte[] InByte)
        {
            if (UsbQuadetor.SpecifiedDevice != null)
            {
                byte[] report = new byte[UsbQuadetor.SpecifiedDevice.InputReportLength];
                int count = InByte.Length;
                if (count >= report.Length) count = report.Length - 1;
                for (int n = 0; n < count; n++)
                {
                    report[n + 1] = InByte[n];//report[0] er reportid
                }
                if (UsbQuadetor.SpecifiedDevice != null)
                    UsbQuadetor.SpecifiedDevice.SendData(report);
            }
        }

        public void send_command7(int byte0, int byte1, int byte2, int byte3_command, int byte4, int byte5, int byte6)
        {
            if (UsbQuadetor.SpecifiedDevice != null)
            {
                // Each int keeps only its low eight bits, so 300 is sent as 44. The command lands
                // at report index 4, the same place received reports carry their protocol id.
                byte[] data = new byte[] { (byte)byte0, (byte)byte1, (byte)byte2, (byte)byte3_command, (byte)byte4, (byte)byte5, (byte)byte6 };
                Send_commandXX(data);
                // The wait after every send depends on the print type learned from protocol 4.
                // Without a device, nothing is sent and there is no wait.
                if (HWPrinttype > 2)
                    Sleep(1);
                else
                    Sleep(40);
            }
        }

        /// <summary>
        /// Five-byte form. The last two payload bytes are sent as zero.
        /// </summary>
        public void send_command(int byte0, int byte1, int byte2, int byte3_command, int byte4)
        {
            send_command7(byte0, byte1, byte2, byte3_command, byte4, 0, 0);
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        private void button6_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            label_Numbers_Of_Transactions.Text = "Numbers Of Transactions: " + listBox1.Items.Count.ToString();
        }

        private void label_CommunicationMode_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The counters are raised with no wrap here. WavOpenFile only maps input 1 and outputs 0
        /// to 2 to routing bits.
        /// </summary>
        private void button_ChangeWaveOutput_Click(object sender, EventArgs e)
        {
            WavTrackOutput += 1;
        }

        private void button_ChangeWavInput_Click(object sender, EventArgs e)
        {
            WavTrackInput += 1;
        }

        private void button_cardOpenFile_Click(object sender, EventArgs e)
        {
            WavTrack = textBox_WavTrack.Text;
            WavOpenFile();
        }

        /// <summary>
        /// Sends the start time and play time first, then starts playback on channel 1 only.
        /// </summary>
        private void button_settime_Click(object sender, EventArgs e)
        {
            WavSetTime();
            PlayWav(true, false);
        }

        /// <summary>
        /// The decimal control value is compared with the int property and written only when they
        /// differ. The cast drops any fraction.
        /// </summary>
        private void numericUpDown_volume_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_volume.Value != WaveVolume_dB)
                WaveVolume_dB = (int)numericUpDown_volume.Value;
        }

        private void numericUpDownPlayTime_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownPlayTime.Value != WavePlayTime)
                WavePlayTime = (int)numericUpDownPlayTime.Value;
        }

        private void numericUpDownStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownStartTime.Value != WaveStartTime)
                WaveStartTime = (int)numericUpDownStartTime.Value;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Att_ch1_step_up();
            Execute();
        }

        public void Att_ch1_step_up()
        {
            AirBone_Att.Index += 1;
            // After the index step, the level is capped by frequency: 70 dB at 125 Hz, 90 at 250
            // and 8000 Hz, and 100 at 6000 Hz. For example, a step to 95 dB at 250 Hz is set back
            // to 90. Other frequencies have no cap here.
            if (Freq.Hz == 125 && _AirBone_Att.dB > 70) AirBone_Att.dB = 70;
            if (Freq.Hz == 250 && _AirBone_Att.dB > 90) AirBone_Att.dB = 90;
            if (Freq.Hz == 6000 && _AirBone_Att.dB > 100) AirBone_Att.dB = 100;
            if (Freq.Hz == 8000 && _AirBone_Att.dB > 90) AirBone_Att.dB = 90;
        }

        public void Att_ch1_step_down()
        {
            AirBone_Att.Index -= 1;
        }

        /// <summary>
        /// Steps the attenuation index down directly, without the frequency caps, then calls
        /// Execute.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            AirBone_Att.Index -= 1;
            Execute();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            Freq_step_up();
            Execute();
        }

    }//end partial class USBForm
}//end namespace Quadetor.Presentation
