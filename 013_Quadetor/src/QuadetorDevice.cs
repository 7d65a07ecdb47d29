/*
 * Wraps one connected device: it subscribes to a HID port's data and removal events, passes each
 * incoming report to a USB200_class parser, and watches for a specific reply to mark the device
 * ready and publish its identity. The constructor only creates the parser, and SetHidport attaches
 * the port and registers both handlers. On arrival, the device index, serial number, firmware
 * version and calibration date are read, and the ready flag is set. Removal clears the flag and
 * the serial so that a later reply can trigger arrival again. A singleton QuadetorDeviceType maps
 * id and equipment bytes to names and enum values, and USBcommand_class sends fixed commands
 * through the USBForm singleton.
 */
using System;
using System.Windows.Forms;
using UsbLibrary;

using Microsoft.Win32.SafeHandles;
using System.Windows.Forms.Design;
using System.Collections.Generic;

using System.Drawing.Printing;


namespace Quadetor
{
    namespace Common
    {
        /// <summary>
        /// Common class for a connected Quadetor device
        /// </summary>
        public class QuadetorDevice
        {
            /// <summary>
            /// Set to true when the device is 100% up and running and sending data to us
            /// </summary>
            public bool QuadetorDeviceArrivedAndReady = false;

            /// <summary>
            /// When set to true, the USB200 device have to be a virgin
            /// </summary>
            private bool _VirginMode = false;

            /// <summary>
            /// The relative hid port
            /// </summary>
            private UsbLibrary.UsbHidPort _HIDport;

            /// <summary>
            /// Returns the relative Hid port
            /// </summary>
            public UsbLibrary.UsbHidPort HIDport
            {
                get
                {
                    // Stays null until SetHidport has been called.
                    return _HIDport;
                }
            }

            /// <summary>
            /// The device number goes only to the USB200 parser; no port is attached and no events
            /// are hooked until SetHidport runs.
            /// </summary>
            public QuadetorDevice(string _QuadetorDeviceNumber)
            {
                USB200 = new USB200_class(_QuadetorDeviceNumber);
            }

            /// <summary>
            /// SetHidport
            /// </summary>
            /// <param name="_hi"></param>
            public void SetHidport(ref UsbLibrary.UsbHidPort _hi)
            {
                // The port's SpecifiedDevice is dereferenced right after this to subscribe the
                // handlers, so it must already be set when the port is passed in.
                _HIDport = _hi;

                // Register to Hid port events
                _HIDport.SpecifiedDevice.DataRecieved += new DataRecievedEventHandler(SpecifiedDevice_DataRecieved);
                _HIDport.SpecifiedDevice.OnDeviceRemoved += new EventHandler(SpecifiedDevice_OnDeviceRemoved);
            }

            /// <summary>
            /// SpecifiedDevice_OnDeviceRemoved
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void SpecifiedDevice_OnDeviceRemoved(object sender, System.EventArgs e)
            {
                // Resetting the flag matters because the data handler only looks for the
                // identification reply while the flag is false, so a reconnect can raise the
                // arrival event again.
                QuadetorDeviceArrivedAndReady = false;
                Serielnumber = "";

                if (OnQuadetorDeviceRemoved != null)
                    OnQuadetorDeviceRemoved(this, System.EventArgs.Empty);

            }

            ///
            /// SpecifiedDevice_DataRecieved
            ///
            private void SpecifiedDevice_DataRecieved(object sender, DataRecievedEventArgs args)
            {
                // Copies args.data[1] through args.data[64] into databuffer[0] through
                // databuffer[63], dropping the first byte; the last two entries stay zero.
                // args.data must hold at least 65 bytes, or the loop throws
                // IndexOutOfRangeException.
                byte[] databuffer = new byte[66];
                for (int i = 1; i < 65; i++)
                {
                    databuffer[i - 1] = args.data[i];
                }
                // Every report goes to the parser first, before any arrival check, so the USB200
                // values read below already reflect this report.
                USB200.ReceiveData(databuffer);

                // The test reads args.data, so its offsets are one higher than in databuffer:
                // args.data[1] is databuffer[0]. The pattern C8 04 00 C8 is only acted on while
                // the device is not ready; after arrival, replies of the same shape are passed to
                // the parser but raise no event.
                if (args.data[1] == 0xC8 && args.data[2] == 4 && args.data[3] == 0x00 && args.data[4] == 0xC8 && QuadetorDeviceArrivedAndReady == false)
                {
                    // When args.data[6] is zero, the ready flag stays false, so every further
                    // matching reply raises the no-id event again.
                    if (args.data[6] == 0x00)
                    {
                        if(OnQuadetorDeviceArrivedNoId != null)
                            OnQuadetorDeviceArrivedNoId(this, System.EventArgs.Empty);
                    }
                    else
                    {
                        // These are read before the ready flag is set, so handlers of
                        // OnQuadetorDeviceArrivedAndReady already see the serial number, firmware
                        // and calibration date.
                        _UsbDeviceIndex = USB200.M200.G4.DeviceID;
                        // This is stored in _HWPrinttype, but the HWPrinttype getter reads USB200
                        // directly instead of this field.
                        _HWPrinttype = USB200.M200.G4.HWID;
                        // This writes the backing field and bypasses the setter, so any '/' is
                        // kept here; the split-based properties accept both '/' and '-' as
                        // separators.
                        _Serielnumber = _HIDport.SpecifiedDevice.GetSerialNumber();
                        _FirmwareVersion = _HIDport.SpecifiedDevice.GetFirmwareVersion().ToString();
                        // The calibration date is taken from indexed string 4 of the device.
                        _CalibrationDate = _HIDport.SpecifiedDevice.GetIndexedString(4);

                        QuadetorDeviceArrivedAndReady = true;

                        if (OnQuadetorDeviceArrivedAndReady != null)
                            OnQuadetorDeviceArrivedAndReady(this, System.EventArgs.Empty);
                    }
                }
            }

            /// <summary>
            /// Raised once per arrival, because the ready flag blocks repeats until removal clears
            /// it.
            /// </summary>
            public event System.EventHandler OnQuadetorDeviceArrivedAndReady;

            public event System.EventHandler OnQuadetorDeviceArrivedNoId;

            public event System.EventHandler OnQuadetorDeviceRemoved;

            /// <summary>
            /// USB200 with all properties
            /// </summary>
            public Common.USB200_class USB200;

            /// <summary>
            /// Returns the VirginMode.
            /// </summary>
            public bool VirginMode
            {
                get
                {
                    return _VirginMode;
                }
            }

            /// <summary>
            /// HWPrinttype
            /// </summary>
            private int _HWPrinttype;
            /// <summary>
            /// The getter returns the live USB200.M200.G4.HWID, not _HWPrinttype, so its value
            /// follows the parser rather than what was stored at arrival.
            /// </summary>
            public int HWPrinttype
            {
                get
                {
                    return USB200.M200.G4.HWID;
                }
                private set
                {
                    _HWPrinttype = value;
                }
            }

            /// <summary>
            /// The Quadetor device index
            /// This index points to a type, and can be converted.
            /// </summary>
            private int _UsbDeviceIndex = 0;
            public int UsbDeviceIndex
            {
                get
                {
                    return _UsbDeviceIndex;
                }
            }

            /// <summary>
            /// USB device string
            /// Converted index to type.
            /// </summary>
            private string _UsbDeviceType = "";
            /// <summary>
            /// The getter ignores any value given to the setter and always converts
            /// _UsbDeviceIndex. The cast to byte keeps only the low eight bits, so 24 gives "T830"
            /// and 280 also gives "T830".
            /// </summary>
            public string UsbDeviceType
            {
                get
                {
                    return QuadetorDeviceType.GetInstance.Index_to_type((byte)_UsbDeviceIndex);
                }
                set
                {
                    _UsbDeviceType = value;
                }
            }

            /// <summary>
            /// Serielnumber
            /// </summary>
            private string _Serielnumber = "";
            public string Serielnumber
            {
                get
                {
                    return _Serielnumber;
                }
                // The setter normalises slashes, so "AB/2105/XYZ" is stored as "AB-2105-XYZ".
                set
                {
                    _Serielnumber = value;
                    _Serielnumber = _Serielnumber.Replace('/', '-');
                }
            }

            /// <summary>
            /// Serielnumber: Customer (3 letter)
            /// </summary>
            public string Serielnumber_Customer
            {
                get
                {
                    string SN = "";
                    // Serials of seven characters or fewer give "". Otherwise the third field is
                    // returned, so "AB-2105-XYZ" splits into AB, 2105 and XYZ and gives "XYZ". The
                    // serial needs at least three fields for ssplit[2].
                    if (_Serielnumber.Length > 7)
                    {
                        string[] ssplit = _Serielnumber.Split('-', '/');
                        if (ssplit.GetLength(0) > 0)
                            SN = ssplit[2];
                    }
                    return SN;
                }
            }

            /// <summary>
            /// Serielnumber: YY
            /// </summary>
            public int Serielnumber_YY
            {
                get
                {
                    // Uses the first two characters of the second field, so "AB-2105-XYZ" gives
                    // "21" and then 21. For a serial of seven characters or fewer, SN stays "",
                    // and Convert.ToInt32("") throws FormatException.
                    string SN = "";
                    if (_Serielnumber.Length > 7)
                    {
                        string[] ssplit = _Serielnumber.Split('-', '/');
                        if (ssplit.GetLength(0) > 0)
                            SN = ssplit[1];

                        SN = SN.Substring(0, 2);
                    }
                    return Convert.ToInt32(SN);
                }
            }

            /// <summary>
            /// Serielnumber: nn
            /// </summary>
            public string Serielnumber_nr
            {
                get
                {
                    string SN = "";
                    string SNnummer = "";
                    if (_Serielnumber.Length > 7)
                    {
                        string[] ssplit = _Serielnumber.Split('-', '/');
                        if (ssplit.GetLength(0) > 0)
                            SN = ssplit[1];

                        // Takes everything after the first two characters of the second field, so
                        // "2105" gives a length of 2 and returns "05". When the field is exactly
                        // two characters long, length stays 1.
                        int length = 1;
                        if (SN.Length > 2)
                            length = SN.Length - 2;
                        SNnummer = SN.Substring(2, length);
                    }
                    return SNnummer;
                }
            }

            /// <summary>
            /// FirmwareVersion
            /// Warning, this is a string, not a double
            /// </summary>
            private string _FirmwareVersion;
            public string FirmwareVersion
            {
                get
                {
                    return _FirmwareVersion;
                }
            }
            public int FirmwareVersionValue
            {
                get
                {
                    // Convert.ToInt32 turns a null string into 0 and throws FormatException on
                    // non-numeric text, so this depends on what the firmware string looked like at
                    // arrival.
                    return Convert.ToInt32(FirmwareVersion);
                }
            }

            /// <summary>
            /// VersionFriendly
            /// </summary>
            public string FirmwareVersion_friendlystring
            {
                get
                {
                    string s = "";

                    // A two-character version such as "12" becomes "0.12", and a three-character
                    // one is returned unchanged. Any other length gives "". FirmwareVersion is
                    // null until arrival, so reading this earlier throws.
                    if (FirmwareVersion.Length == 2)
                        s = "0." + FirmwareVersion;

                    if (FirmwareVersion.Length == 3)
                        s = FirmwareVersion;

                    return s;
                }
            }

            /// <summary>
            /// CalibrationDate
            /// </summary>
            private string _CalibrationDate;
            public string CalibrationDate
            {
                get
                {
                    return _CalibrationDate;
                }
                set
                {
                    _CalibrationDate = value;
                }
            }
            
        }

        /// <summary>
        /// Singleton class for types
        /// </summary>
        public class QuadetorDeviceType
        {
            /// <summary>
            /// Created eagerly by the static initializer, so every caller of GetInstance shares
            /// this single object.
            /// </summary>
            private static QuadetorDeviceType _instance = new QuadetorDeviceType();

            /// <summary>
            /// GetInstance
            /// </summary>
            public static QuadetorDeviceType GetInstance
            {
                get { return _instance; }
            }

            /// <summary>
            /// Use the enum as an index
            /// </summary>
            public enum Enum : int { NoDeviceId = 0, USB100 = 1, USB300 = 2, USB300B = 3, USB300BS = 4, USB300I = 5, USB300IB = 6, USB300IBS = 7, USB310 = 8, USB330 = 9, USB350B = 10, USB350BS = 11, USB350SP = 12, SM450FF = 13, SM910S = 14, SM920P = 15, SM930 = 16, SM950 = 17, TSM500 = 18, TSM400 = 19, USB300I_DA7 = 20, USB300IB_DA7 = 21, TSM300 = 22, DA9V2MAX_UL = 23, T830 = 24, T840 = 25, C850 = 26, C860 = 27, A930 = 28, A955 = 29, A960 = 30, A450 = 31, DA9V2MAX_UL_PROTO = 32 };

            /// <summary>
            /// Returns many options depending on the equipment, filtering out unwanted modes etc
            /// </summary>
            /// <param name="equipment"></param>
            /// <returns></returns>
            public List<Enum> EquipmentToDeviceConfigurations(byte equipment)
            {
                // Bytes not listed in the switch return an empty list. Equipment 0x07 is the only
                // case that yields two configurations; every other listed byte yields exactly one.
                List<Enum> s = new List<Enum>();

                switch (equipment)
                {
                    case 0x07: // Should be DA9V2MAX_UL and C860
                        s.Add(Enum.DA9V2MAX_UL);
                        s.Add(Enum.C860);
                        break;

                    case 0x20: // Should be DA9V2MAX_UL
                        s.Add(Enum.DA9V2MAX_UL);
                        break;

                    case 0xD7: // Should be C850
                        s.Add(Enum.C850);
                        break;

                    case 0x27: // Should be A960
                        s.Add(Enum.A960);
                        break;

                    case 0x23: // Should be A450
                        s.Add(Enum.A450);
                        break;

                    case 0xDF: s.Add(Enum.T830); break;
                    case 0xDE: s.Add(Enum.T840); break;
                    case 0xF7: s.Add(Enum.A930); break;
                    case 0xF6: s.Add(Enum.A955); break;

                    default:
                        break;

                }

                return s;
            }

            /// <summary>
            /// Convert the Quadetor id into string
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public string Index_to_type(byte index)
            {
                string type;
                // Only indexes 0–21, 24 and 25 have names here. Every other value, including enum
                // members such as 22, 23 and 26–32, falls to "-".
                switch (index)
                {
                    case 0: type = "No Device-id"; break;
                    case 1: type = "USB-100"; break;
                    case 2: type = "USB-300"; break;
                    case 3: type = "USB-300B"; break;
                    case 4: type = "USB-300BS"; break;
                    case 5: type = "USB-300I"; break;
                    case 6: type = "USB-300IB"; break;
                    case 7: type = "USB-300IBS"; break;
                    case 8: type = "USB-310"; break;
                    case 9: type = "USB-330"; break;
                    case 10: type = "USB-350B"; break;
                    case 11: type = "USB-350BS"; break;
                    case 12: type = "USB-350SP"; break;
                    case 13: type = "SM450FF"; break;
                    case 14: type = "SM910S"; break;
                    case 15: type = "SM920P"; break;
                    case 16: type = "SM930"; break;
                    case 17: type = "SM950"; break;
                    case 18: type = "TSM500"; break;
                    case 19: type = "TSM400"; break;
                    case 20: type = "USB-300I_DA7"; break;
                    case 21: type = "USB-300IB_DA7"; break;
                    case 24: type = "T830"; break;
                    case 25: type = "T840"; break;
                    default: type = "-"; break;
                }

                return type;
            }

        }

        /// <summary>
        /// Enhancement to USB200_class, containing commands for various needs
        /// </summary>
        public class USBcommand_class
        {
            /// <summary>
            /// Sends fixed argument values through the singleton USBForm's send_command7, with
            /// nothing passed in by the caller; GetDeviceId below works the same way with a
            /// different set of values.
            /// </summary>
            public void SetToInterruptTransfer()
            {
                Presentation.USBForm.GetInstance.send_command7(0, 0x00, 0, 1, 0x00, 0, 0);
            }

            public void GetDeviceId()
            {
                byte[] pBuffer = new byte[9];
                pBuffer[1] = 0x01;
                pBuffer[2] = 0x02;
                pBuffer[3] = 0x00;
                pBuffer[4] = 0x04;
                pBuffer[5] = 0x00;
                pBuffer[6] = 0x00;
                Presentation.USBForm.GetInstance.send_command7(0x1, 0x02, 0x00, 0x04, 0x00, 0, 0);
            }
        }
    }
}
