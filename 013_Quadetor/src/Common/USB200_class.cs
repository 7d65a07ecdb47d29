/*
 * Models a device protocol built from fixed 64-byte reports as a tree of command objects.
 * USB200_class owns five groups (M0, M100, M200, M240, M250), and each group holds numbered
 * command classes. An incoming report enters USB200_class.ReceiveData, which routes on byte 0 (the
 * group) and byte 1 (the command) to that class's ReceiveData. That method unpacks fixed offsets
 * into observable wrappers whose setters raise change events. Outgoing reports are built by each
 * class's Execute from the same wrappers and handed to baseCmdClass.SendData together with the
 * device name from the shared Info_class. Many Execute methods skip a report identical to the last
 * one sent, and many then wait in Sleep while pumping the Windows Forms message loop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quadetor.Presentation;

namespace Quadetor.Common
{
    /// <summary>
    /// Root object for one device. The constructor creates one Info_class and passes that same
    /// instance to every group, so all commands of this device send under one name.
    /// </summary>
    public class USB200_class
    {
        /// <summary>
        /// Handed to every command class as its untyped obj, and each Execute casts it back to
        /// Info_class to read Name when sending. Renaming through Info.Name reaches all commands.
        /// Assigning a new Info_class to this field does not, because the commands keep the
        /// reference they got in the constructor.
        /// </summary>
        public USB200_class.Info_class Info;
        /// <summary>
        /// Backing stopwatch for Watchdog. It is created stopped in the constructor and only runs
        /// after Start_Watchdog.
        /// </summary>
        System.Diagnostics.Stopwatch _sw;
        /// <summary>
        /// One object per report group, chosen in ReceiveData by report byte 0: 0 for M0, 100 for
        /// M100, 200 for M200, 240 for M240 and 250 for M250.
        /// </summary>
        public M0_class M0;
        public M100_class M100;
        public M200_class M200;
        public M240_class M240;
        public M250_class M250;
        /// <summary>
        /// Lets callers read elapsed time since the last Start_Watchdog or swap the stopwatch.
        /// Start_Watchdog uses whatever instance is stored here, so that instance must be non-null
        /// when it is called.
        /// </summary>
        public System.Diagnostics.Stopwatch Watchdog
        {
            get { return _sw; }
            set { _sw = value; }
        }
        /// <summary>
        /// Reset stops the stopwatch and clears it to zero, then Start resumes counting, so Elapsed
        /// afterwards measures time since this call only. Calling it while the stopwatch is running
        /// simply restarts the measurement.
        /// </summary>
        public void Start_Watchdog()
        {
            _sw.Reset();
            _sw.Start();
        }

        /// <summary>
        /// The argument becomes Info.Name before any group is built. Commands read the name only
        /// when they send, so a later change to Info.Name also applies to every following report.
        /// </summary>
        public USB200_class(string _QuadetorDeviceNumber)
        {
            Info = new Info_class();
            Info.Name = _QuadetorDeviceNumber;
            M0 = new M0_class(Info);
            M100 = new M100_class(Info);
            M200 = new M200_class(Info);
            M240 = new M240_class(Info);
            M250 = new M250_class(Info);
            _sw = new System.Diagnostics.Stopwatch();
        }

        public static void GetMy()
        {
        }

        /// <summary>
        /// Dispatches one received report by its first two bytes; for example, a report starting
        /// 100, 3 goes to M100.G3.ReceiveData. A pair with no matching if is dropped silently,
        /// which includes commands whose classes have a ReceiveData but are not listed here, such
        /// as M0.G20, M100.G2 or M240.G5. The array needs at least two bytes, and every handler
        /// reads fixed offsets up to 63, so a full 64-byte report is expected.
        /// </summary>
        public void ReceiveData(byte[] B)
        {
            switch (B[0])
            {
                case 0:
                    // The ifs in each case are independent, but byte 1 holds a single value, so at
                    // most one handler runs per report.
                    if (B[1] == 0) M0.G0.ReceiveData(B);
                    if (B[1] == 1) M0.G1.ReceiveData(B);
                    if (B[1] == 21) M0.G21.ReceiveData(B);
                    if (B[1] == 100) M0.G100.ReceiveData(B);
                    break;
                case 100:
                    if (B[1] == 3) M100.G3.ReceiveData(B);
                    if (B[1] == 4) M100.G4.ReceiveData(B);
                    if (B[1] == 10) M100.G10.ReceiveData(B);
                    if (B[1] == 20) M100.G20.ReceiveData(B);
                    if (B[1] == 21) M100.G21.ReceiveData(B);
                    if (B[1] == 100) M100.G100.ReceiveData(B);
                    if (B[1] == 255) M100.G255.ReceiveData(B);
                    break;
                case 200:
                    if (B[1] == 0) M200.G0.ReceiveData(B);
                    if (B[1] == 4) M200.G4.ReceiveData(B);
                    if (B[1] == 6) M200.G6.ReceiveData(B);
                    if (B[1] == 8) M200.G8.ReceiveData(B);
                    if (B[1] == 10) M200.G10.ReceiveData(B);
                    if (B[1] == 100) M200.G100.ReceiveData(B);
                    break;
                case 240:
                    if (B[1] == 0) M240.G0.ReceiveData(B);
                    break;
                case 250:
                    if (B[1] == 80) M250.G80.ReceiveData(B);
                    if (B[1] == 81) M250.G81.ReceiveData(B);
                    if (B[1] == 84) M250.G84.ReceiveData(B);
                    if (B[1] == 90) M250.G90.ReceiveData(B);
                    if (B[1] == 91) M250.G91.ReceiveData(B);
                    if (B[1] == 92) M250.G92.ReceiveData(B);
                    if (B[1] == 100) M250.G100.ReceiveData(B);
                    break;
            }
        }

        #region Conversion
        /// <summary>
        /// Little-endian decode where byte1 is the low byte and byte2 the high byte. For example
        /// 0x34, 0x12 gives 0x1234 = 4660. The bytes 0xFF, 0xFF give -1, because the cast to short
        /// keeps bit 15 as the sign.
        /// </summary>
        private static short ToShort(byte byte1, byte byte2)
        {
            short value = (short)(byte2 << 8 | byte1);
            return value;
        }
        /// <summary>
        /// Same little-endian order over four bytes, with byte1 the lowest. Shifting byte4 by 24
        /// puts its top bit in the int sign bit, so 0x00, 0x00, 0x00, 0x80 decodes to int.MinValue
        /// and no unsigned range is available.
        /// </summary>
        private static int ToInt(byte byte1, byte byte2, byte byte3, byte byte4)
        {
            return byte4 << 24 | byte3 << 16 | byte2 << 8 | byte1;
        }
        /// <summary>
        /// Uses the .NET ASCII encoding, which turns every byte above 127 into '?'. Zero bytes are
        /// kept as '\0' characters and do not end the string.
        /// </summary>
        private static string ToASCIIString(byte[] bytes)
        {
            return System.Text.Encoding.ASCII.GetString(bytes);
        }
        /// <summary>
        /// Inverse of ToShort with the low byte first. For example 400 = 0x0190 splits into 0x90,
        /// 0x01, and -1 splits into 0xFF, 0xFF. The shift is arithmetic, but each byte cast keeps
        /// only the low eight bits, so negative values round-trip through ToShort unchanged.
        /// </summary>
        private static void FromShort(short number, out byte byte1, out byte byte2)
        {
            byte2 = (byte)(number >> 8);
            byte1 = (byte)(number & 255);
        }
        /// <summary>
        /// Produces one byte per character, with '?' for anything outside ASCII. No terminator is
        /// appended, so callers that need a zero after the text must rely on the zeroed report
        /// array.
        /// </summary>
        private static void FromASCIIString(string s, out byte[] bytes)
        {
            bytes = System.Text.Encoding.ASCII.GetBytes(s);
        }
        /// <summary>
        /// Decodes a short from the two bytes and writes it into the caller's variable only when it
        /// differs from the value already there. Returns true exactly when the variable changed, so
        /// a caller can skip a refresh for a repeated value.
        /// </summary>
        private static bool RecivedAttVal(ref short ExistingAttval, byte LowByte, byte HighByte)
        {
            short value = ToShort(LowByte, HighByte);
            if (value != ExistingAttval)
            {
                ExistingAttval = value;
                return true;
            }
            else return false;
        }
        /// <summary>
        /// bitNumber is a mask, not a bit position; for example, 8 tests bit 3. With a multi-bit
        /// mask such as 3, the result is true only when every masked bit is set, so 0x01 tested
        /// against 3 gives false.
        /// </summary>
        private static bool RecivedBitInByte(byte InByte, int bitNumber)
        {
            bool isSet = false;
            if ((InByte & bitNumber) == bitNumber) isSet = true; else isSet = false;
            return isSet;
        }
        /// <summary>
        /// bitNumber is again a mask, and 255 - mask is its complement within a byte. Clearing mask
        /// 2 from 0x07 gives 0x05, and setting it on 0x05 gives 0x07, while all other bits pass
        /// through. This lets Execute methods pack several flags into one report byte by chaining
        /// calls on the same byte.
        /// </summary>
        private static byte SetBitInByte(bool val, byte InByte, byte bitNumber)
        {
            if (!val) InByte &= (byte)(255 - bitNumber); else InByte |= bitNumber;
            return InByte;
        }
        #endregion

        #region BasisKlasse
        /// <summary>
        /// Base of every command class. It holds the header flags that Execute packs into report
        /// byte 2, the last report sent for duplicate suppression, a per-object timer behind Sleep,
        /// and SendData, through which every report leaves.
        /// </summary>
        public class baseCmdClass
        {
            /// <summary>
            /// Milliseconds that many Execute methods pass to Sleep after a send or a suppressed
            /// send. The default is 30, and a value of 0 or below makes Sleep throw when the timer
            /// interval is set.
            /// </summary>
            public int UsbTimingDelay { get { return _UsbTimingDelay; } set { _UsbTimingDelay = value; } }
            private int _UsbTimingDelay = 30;
            /// <summary>
            /// Written as mask 1 of report byte 2 by the Execute methods that call SetBitInByte on
            /// that byte. Commands that write 0 into byte 2 never send it.
            /// </summary>
            public USB200_class.Boolean_class LaterExecution;
            /// <summary>
            /// Written as mask 2 of report byte 2. The Execute methods that use it clear it to
            /// false right after a send, so it affects only the next report that actually goes out.
            /// </summary>
            public USB200_class.Boolean_class DoNotAnswer;
            /// <summary>
            /// When true, the M240 commands and M250.G80 send even if the report equals
            /// LastByteArray, and they reset it to false after sending. It is a one-shot flag per
            /// command object.
            /// </summary>
            public bool ForceExecute;
            /// <summary>
            /// Holds the report last handed to SendData by the duplicate-checking Execute methods.
            /// It starts as 64 zero bytes, but every report built in this file sets byte 3 to 200,
            /// so the first Execute on a command never matches it.
            /// </summary>
            public byte[] LastByteArray;
            /// <summary>
            /// Timer driving Sleep. Each command object has its own timer, so a Sleep on one
            /// command does not block Sleep on another.
            /// </summary>
            private System.Timers.Timer SleepTimer = new System.Timers.Timer();
            public baseCmdClass()
            {
                SleepTimer.Elapsed += new System.Timers.ElapsedEventHandler(SleepTimer_Elapsed);
                LaterExecution = new USB200_class.Boolean_class();
                DoNotAnswer = new USB200_class.Boolean_class();
                LastByteArray = new byte[64];
            }
            /// <summary>
            /// Runs on a thread-pool thread, because no SynchronizingObject is set. Setting Enabled
            /// to false both stops further ticks and ends the wait loop in Sleep.
            /// </summary>
            void SleepTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) { SleepTimer.Enabled = false; }
            /// <summary>
            /// Waits about milisec milliseconds without freezing the UI. It enables the timer and
            /// spins on Application.DoEvents until the Elapsed handler disables the timer. Because
            /// DoEvents runs queued messages, other UI handlers, including ones that call Execute
            /// again, can run during the wait. A call on the same object while its timer is still
            /// running returns at once without waiting. The timer's Interval setter rejects 0 and
            /// negative values by throwing.
            /// </summary>
            public void Sleep(int milisec)
            {
                if (!SleepTimer.Enabled)
                {
                    SleepTimer.Interval = milisec;
                    SleepTimer.Enabled = true;
                    while (SleepTimer.Enabled)
                    {
                    System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            #region SendDataRegion New
            /// <summary>
            /// Every Execute funnels its report and the device name from Info_class through here to
            /// the form singleton's Senddata200. The report array is passed as is, and this method
            /// does not wait.
            /// </summary>
            public void SendData(byte[] B, string _objname)
            {
                USBForm.GetInstance.Senddata200(B, _objname);
            }
            #endregion
        }
        #endregion

        #region class Definition
        /// <summary>
        /// Holds the device name that every command sends with its reports. It starts as "D1" and
        /// is overwritten by the USB200_class constructor.
        /// </summary>
        public class Info_class
        {
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }

            private string _name = "D1";
        }
        /// <summary>
        /// Observable byte. OnChanged fires after the new value is stored, and only when it differs
        /// from the old one, so re-applying the same received value raises nothing. The empty
        /// delegate initialiser lets the setter raise the event without a null check.
        /// </summary>
        public class Byte_class
        {
            /// <summary>
            /// Subscribers run synchronously inside the setter, so a handler that reads Value sees
            /// the new value.
            /// </summary>
            public event EventHandler OnChanged = delegate { };
            public byte Value
            {
                get
                {
                    return _Value;
                }
                set
                {
                    bool has_Changed = false;
                    if (_Value != value)
                        has_Changed = true;
                    _Value = value;
                    if (has_Changed)
                        OnChanged(this, EventArgs.Empty);
                }
            }

            private byte _Value;
        }
        /// <summary>
        /// Observable bool with three events. On a change, OnValChange fires first and then OnValOn
        /// or OnValrOff according to the new value. Setting the same value raises none, so a flag
        /// that a device reports as true in every report raises OnValOn only once until it goes
        /// false again.
        /// </summary>
        public class Boolean_class
        {
            public event EventHandler OnValChange = delegate { };
            public event EventHandler OnValOn = delegate { };
            public event EventHandler OnValrOff = delegate { };
            public bool Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    bool has_Changed = false;
                    if (_value != value)
                        has_Changed = true;
                    _value = value;
                    if (has_Changed)
                    {
                        OnValChange(this, EventArgs.Empty);
                        if (value)
                        {
                            OnValOn(this, EventArgs.Empty);
                        }
                        else
                        {
                            OnValrOff(this, EventArgs.Empty);
                        }
                    }
                }
            }

            private bool _value;
        }
        /// <summary>
        /// Same changed-only pattern as Byte_class, applied to a short. It holds the 16-bit values
        /// decoded by ToShort.
        /// </summary>
        public class Short_class
        {
            public event EventHandler OnChanged = delegate { };
            public short Value
            {
                get
                {
                    return _Value;
                }
                set
                {
                    bool has_Changed = false;
                    if (_Value != value) has_Changed = true;
                    _Value = value;
                    if (has_Changed) OnChanged(this, EventArgs.Empty);
                }
            }
            private short _Value;
        }
        /// <summary>
        /// Same changed-only pattern for a 32-bit value. The data-transfer commands use it for
        /// lengths decoded by ToInt.
        /// </summary>
        public class Int_class
        {
            public event EventHandler OnChanged = delegate { };
            public int Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    bool has_Changed = false;
                    if (_value != value) has_Changed = true;
                    _value = value;
                    if (has_Changed) OnChanged(this, EventArgs.Empty);
                }
            }
            private int _value;
        }

        /// <summary>
        /// Observable string. Besides raising OnChanged, the setter records in OnChangedBoolean
        /// whether this particular set changed the value. The comparison is by string content, not
        /// by reference. The value starts as an empty string, so Length checks in Execute methods
        /// work before any assignment.
        /// </summary>
        public class String_class
        {
            /// <summary>
            /// Holds its value until the next set or until a caller clears it; M200.G8.Execute
            /// clears it after sending. Callers can therefore read it as "edited since last
            /// cleared".
            /// </summary>
            public bool OnChangedBoolean;
            public event EventHandler OnChanged = delegate { };
            public string Value
            {
                get
                {
                    return _Value;
                }
                set
                {
                    bool has_Changed = false;
                    if (_Value != value)
                        has_Changed = true;
                    _Value = value;
                    OnChangedBoolean = has_Changed;
                    if (has_Changed)
                        OnChanged(this, EventArgs.Empty);
                }
            }
            private string _Value = "";
        }
        /// <summary>
        /// Holds an array of shorts. The setter compares references, not contents, so assigning a
        /// new array raises OnChanged even when its elements equal the old ones. Writing into the
        /// existing array's elements raises nothing.
        /// </summary>
        public class Short_Array_class
        {
            public event EventHandler OnChanged = delegate { };
            public short[] Values
            {
                get
                {
                    return _Values;
                }
                set
                {
                    bool has_Changed = false;
                    if (_Values != value) has_Changed = true;
                    _Values = value;
                    if (has_Changed) OnChanged(this, EventArgs.Empty);
                }
            }
            /// <summary>
            /// Starts as 21 zeros, the table size that M250.G80 and M250.G90 expect when they send.
            /// </summary>
            private short[] _Values = new short[21];
        }
        /// <summary>
        /// Tone frequency in Hz, clamped to 1..20000. It also offers a mapping to a 21-entry index
        /// scale used for stepping, and a display string.
        /// </summary>
        public class Frequency_class
        {
            public event EventHandler OnChange = delegate { };
            public short Hz
            {
                get { return _Hz; }
                // Whether the value changed is decided before clamping. Setting 30000 and then
                // 25000 therefore raises OnChange twice, although both store 20000. Any value
                // below 1, including 0 and negative values, is stored as 1.
                set
                {
                    bool has_Changed = false;
                    if (_Hz != value) has_Changed = true;
                    _Hz = value;
                    if (_Hz < 1) _Hz = 1;
                    if (_Hz > 20000) _Hz = 20000;
                    if (has_Changed)
                        OnChange(this, EventArgs.Empty);
                }
            }
            /// <summary>
            /// Default 1000 Hz. ToneGenerator_class sets this value again explicitly in its
            /// constructor.
            /// </summary>
            short _Hz = 1000;
            short _Hz_decimal = 0;
            /// <summary>
            /// The getter sorts Hz into bands around each nominal frequency and returns that
            /// frequency's index. Indices are not in frequency order: 226 Hz is 19 and 678 Hz is
            /// 20, though they lie between 125/250 and 500/750. For example, 1100 Hz is below 1250,
            /// so it maps to 4, whose setter value is 1000 Hz. An unknown index given to the setter
            /// falls to the default case and sets 1000 Hz.
            /// </summary>
            public int Index
            {
                get
                {
                    // Because Hz is clamped to 20000, values from 19000 up always land in the band
                    // for index 18, and the final else is not reached.
                    if (_Hz < 188) return 0;//125
                    else if (_Hz < 235) return 19;//226;
                    else if (_Hz < 375) return 1;//250 
                    else if (_Hz < 625) return 2;//500
                    else if (_Hz < 700) return 20;//678;
                    else if (_Hz < 875) return 3;//750 
                    else if (_Hz < 1250) return 4;//1000
                    else if (_Hz < 1750) return 5;//1500
                    else if (_Hz < 2500) return 6;//2000
                    else if (_Hz < 3500) return 7;//3000
                    else if (_Hz < 5000) return 8;//4000
                    else if (_Hz < 7000) return 9;//6000
                    else if (_Hz < 8500) return 10;//8000
                    else if (_Hz < 9500) return 11;//9000
                    else if (_Hz < 10500) return 12;//10000
                    else if (_Hz < 11700) return 13;//11200
                    else if (_Hz < 13000) return 14;//12500
                    else if (_Hz < 15000) return 15;//14000
                    else if (_Hz < 17000) return 16;//16000
                    else if (_Hz < 19000) return 17;//18000
                    else if (_Hz < 21000) return 18;//20000
                    else return 0;
                }
                set
                {
                    // Each case goes through the Hz setter, so clamping and OnChange apply exactly
                    // as for a direct assignment.
                    switch (value)
                    {
                        case 0:
                            Hz = 125;
                            break;
                        case 1:
                            Hz = 250;
                            break;
                        case 2:
                            Hz = 500;
                            break;
                        case 3:
                            Hz = 750;
                            break;
                        case 4:
                            Hz = 1000;
                            break;
                        case 5:
                            Hz = 1500;
                            break;
                        case 6:
                            Hz = 2000;
                            break;
                        case 7:
                            Hz = 3000;
                            break;
                        case 8:
                            Hz = 4000;
                            break;
                        case 9:
                            Hz = 6000;
                            break;
                        case 10:
                            Hz = 8000;
                            break;
                        case 11:
                            Hz = 9000;
                            break;
                        case 12:
                            Hz = 10000;
                            break;
                        case 13:
                            Hz = 11200;
                            break;
                        case 14:
                            Hz = 12500;
                            break;
                        case 15:
                            Hz = 14000;
                            break;
                        case 16:
                            Hz = 16000;
                            break;
                        case 17:
                            Hz = 18000;
                            break;
                        case 18:
                            Hz = 20000;
                            break;
                        case 19:
                            Hz = 226;
                            break;
                        case 20:
                            Hz = 678;
                            break;
                        default:
                            Hz = 1000;
                            break;
                    }
                }
            }
            /// <summary>
            /// Moves up one index only while the current index is below 10. For example, 1000 Hz
            /// (index 4) becomes 1500 Hz (index 5), and stepping stops at 8000 Hz (index 10).
            /// Higher frequencies can only be reached by setting Hz or Index directly.
            /// </summary>
            public void StepUp()
            {
                if (Index < 10) Index += 1;
            }
            /// <summary>
            /// Moves down one index and stops at index 0 (125 Hz). For example, 250 Hz (index 1)
            /// becomes 125 Hz.
            /// </summary>
            public void StepDown()
            {
                if (Index > 0) Index -= 1;
            }
            /// <summary>
            /// Below 1000 it shows whole Hz, for example "500 Hz". Otherwise it shows kHz with at
            /// most one decimal in the current culture: 1500 gives "1.5 KHz", or "1,5 KHz" under a
            /// comma-decimal culture, and 2000 gives "2 KHz" because "#.#" drops a zero fraction.
            /// </summary>
            public string Friendly_string_Khz
            {
                get
                {
                    if (_Hz < 1000) return _Hz.ToString() + " Hz";
                    else
                    {
                        double d = _Hz;
                        return (d / 1000).ToString("#.#") + " KHz";
                    }
                }
            }
        }
        /// <summary>
        /// A level stored in tenths of a dB, with a whole-dB view, a 27-entry index in 5 dB steps
        /// from -10 to 120, and stepping bounded to that range.
        /// </summary>
        public class Attenuator_class
        {
            public event EventHandler OnAttChange = delegate { };
            #region Value
            /// <summary>
            /// Default 400 tenths, which is 40 dB. This unit is what reports carry: M0.G0 and
            /// M0.G50 move it as a little-endian short.
            /// </summary>
            short _dB_10del = 400; public short dB_10del
            {
                get { return _dB_10del; }
                set
                {
                    bool has_Changed = false;
                    if (_dB_10del != value)
                        has_Changed = true;
                    _dB_10del = value;
                    if (has_Changed)
                        OnAttChange(this, EventArgs.Empty);
                }
            }
            /// <summary>
            /// Reading divides by 10 with truncation toward zero, so 455 tenths read as 45 dB and
            /// -55 as -5 dB. Writing multiplies by 10, so a level written here always has a zero
            /// tenths digit.
            /// </summary>
            public short dB { get { return (short)(dB_10del / 10); } set { dB_10del = (short)(value * 10); } }
            #endregion
            #region Konvert
            public int Index
            {
                // The getter is the inverse of the setter table below, where index 0 is -10 dB
                // and steps are 5 dB.
                get { return (dB + 10) / 5; }
                // Index values outside 0..26 match no case and leave the level and its event
                // untouched.
                set
                {
                    switch (value)
                    {
                        case 0: dB = -10; break;
                        case 1: dB = -5; break;
                        case 2: dB = 0; break;
                        case 3: dB = 5; break;
                        case 4: dB = 10; break;
                        case 5: dB = 15; break;
                        case 6: dB = 20; break;
                        case 7: dB = 25; break;
                        case 8: dB = 30; break;
                        case 9: dB = 35; break;
                        case 10: dB = 40; break;
                        case 11: dB = 45; break;
                        case 12: dB = 50; break;
                        case 13: dB = 55; break;
                        case 14: dB = 60; break;
                        case 15: dB = 65; break;
                        case 16: dB = 70; break;
                        case 17: dB = 75; break;
                        case 18: dB = 80; break;
                        case 19: dB = 85; break;
                        case 20: dB = 90; break;
                        case 21: dB = 95; break;
                        case 22: dB = 100; break;
                        case 23: dB = 105; break;
                        case 24: dB = 110; break;
                        case 25: dB = 115; break;
                        case 26: dB = 120; break;
                    }
                }
            }
            #endregion
            #region Methoden
            /// <summary>
            /// Whole-dB step used by StepUp and StepDown. With the default of 5, a level that
            /// starts on the Index grid stays on it; a level such as 42 dB steps to 47 dB and off
            /// the grid.
            /// </summary>
            public int AttStepSize = 5;
            public void StepUp()
            {
                // Steps by AttStepSize whole dB, staying at or below 120 dB.
                if (dB + AttStepSize <= 120) dB = (short)(dB + AttStepSize);
            }
            public void StepDown()
            {
                // Repeated steps stop at -10 dB and do not go below it.
                if (dB - AttStepSize >= -10) dB = (short)(dB - AttStepSize);
            }
            #endregion
        }
        #endregion Class Definition
        #region Diodes_class
        /// <summary>
        /// Seven indicator flags that M0.G0 packs into report byte 22, taking masks 1 through 64 in
        /// declaration order: mono response 1, left 2, right 4, setup 8, not heard 16, print 32,
        /// autotest start 64.
        /// </summary>
        public class Diodes_class
        {
            public Boolean_class Patient_Response_mono;
            public Boolean_class Patient_Response_Left;
            public Boolean_class Patient_Response_Right;
            public Boolean_class Setup;
            public Boolean_class NotHeard;
            public Boolean_class Print;
            public Boolean_class AutoTestStart;

            public Diodes_class()
            {
                Patient_Response_mono = new Boolean_class();
                Patient_Response_Left = new Boolean_class();
                Patient_Response_Right = new Boolean_class();
                Setup = new Boolean_class();
                NotHeard = new Boolean_class();
                Print = new Boolean_class();
                AutoTestStart = new Boolean_class();
            }
        }
        #endregion
        #region Channel_class
        /// <summary>
        /// State of one channel as carried in M0.G0. Five mode flags share one byte (masks 1, 2, 4,
        /// 8, 16), followed by the attenuator level, input and output selector bytes, and a cursor
        /// level, all in tenths of a dB where levels apply.
        /// </summary>
        public class Channel_class
        {
            public Boolean_class Intr;
            public Boolean_class Const;
            public Boolean_class Pulse;
            public Boolean_class Presentation_Indicator;
            public Boolean_class Toggle;

            public Attenuator_class Att_1;
            public Byte_class Input_selector_1;
            public Byte_class Output_selector;

            public Attenuator_class Cursor_dB;

            public Channel_class()
            {
                Intr = new Boolean_class();
                Const = new Boolean_class();
                Pulse = new Boolean_class();
                Presentation_Indicator = new Boolean_class();
                Toggle = new Boolean_class();

                Att_1 = new Attenuator_class();
                Input_selector_1 = new Byte_class();
                Output_selector = new Byte_class();
                Cursor_dB = new Attenuator_class();
            }
        }
        #endregion
        #region ToneGenerator_class
        /// <summary>
        /// Tone settings for M0.G0. The frequency starts at 1000 Hz, and the warble rate and
        /// percentage are plain bytes (defaults 25 and 1). They are copied to and from report bytes
        /// 48 and 49 with no range check.
        /// </summary>
        public class ToneGenerator_class
        {
            public Frequency_class Frequency;
            public Boolean_class Warble;
            byte _WarbleFrequency = 25;
            byte _WarbleProcent = 1;
            public ToneGenerator_class()
            {
                Frequency = new Frequency_class();
                Frequency.Hz = 1000;
                Warble = new Boolean_class();
            }
            public byte WarbleProcent
            {
                get
                {
                    return _WarbleProcent;
                }
                set
                {
                    _WarbleProcent = value;
                }
            }

            public byte WarbleFrequency
            {
                get
                {
                    return _WarbleFrequency;
                }
                set
                {
                    _WarbleFrequency = value;
                }
            }
        }
        #endregion
        #region MaskingGenerator_class
        public class MaskingGenerator_class
        {
        }
        #endregion
        #region CompliaceCurve_class
        /// <summary>
        /// Header values and graphic data for one compliance curve. M100.G3 fills the header fields
        /// from a report, and CurveReadyAction stores the graphic data and signals completion.
        /// </summary>
        public class ComplianceCurve_class
        {
            public event EventHandler OnCurveReady = delegate { };
            public short CurvePointsX, CurvePointsY;
            public short CurvePStart, CurvePwidth;
            public short CurveVmin, CurveVheight;
            public short DaPaSec;
            public short RecordMode;
            public short ProbeFreq;
            public short Pressure, ResFreq, CanalVolume, Gradient, MaxCompl;
            public byte Ear;
            public short FirmwareVersion;
            public byte TransmissionStatus;
            /// <summary>
            /// Starts as 160 zero bytes. CurveReadyAction replaces this reference with the caller's
            /// array rather than copying into it, so later changes to that array show up here.
            /// </summary>
            public byte[] Graphic_Compliance_Curve;

            public ComplianceCurve_class()
            {
                Graphic_Compliance_Curve = new byte[160];
            }

            /// <summary>
            /// Stores the finished curve, then sets M100.G2.Status to 1 and sends it through the
            /// form singleton before raising OnCurveReady. Subscribers therefore run after that
            /// report has been handed off. IndexType is not read. The signature matches
            /// M100_class.CurveCompleteAction_delegate, so this method can be assigned to
            /// M100.G10.CompleteMethode.
            /// </summary>
            public void CurveReadyAction(byte[] _CurveArray, short IndexType)
            {
                Graphic_Compliance_Curve = _CurveArray;
                USBForm.GetInstance.USB200.M100.G2.Status = 1;
                USBForm.GetInstance.USB200.M100.G2.Execute();

                OnCurveReady(this, EventArgs.Empty);
            }
        }
        #endregion
        #region Measure_class
        /// <summary>
        /// Eleven curve-presence flags mapped to bits 0..10 of a short. SetBoolsFromShort and
        /// GetShortFromBools are exact inverses over those bits.
        /// </summary>
        public class Tymp_Measures_class : ICloneable
        {
            public bool
                Compliance_Curve,
                IPSI_Curve_500,
                IPSI_Curve_1000,
                IPSI_Curve_2000,
                IPSI_Curve_3000,
                IPSI_Curve_4000,
                Contra_Curve_500,
                Contra_Curve_1000,
                Contra_Curve_2000,
                Contra_Curve_3000,
                Contra_Curve_4000;
            #region-------------
            /// <summary>
            /// Shallow copy. Every field is a bool, so the copy is fully independent of the
            /// original.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }

            #endregion
            /// <summary>
            /// Bits above mask 1024 are ignored. For example 67 (0x0043) sets Compliance_Curve (1),
            /// IPSI_Curve_500 (2) and Contra_Curve_500 (64) and clears the other eight.
            /// </summary>
            public void SetBoolsFromShort(short M_L)
            {
                Compliance_Curve = (M_L & 1) == 1;
                IPSI_Curve_500 = (M_L & 2) == 2;
                IPSI_Curve_1000 = (M_L & 4) == 4;
                IPSI_Curve_2000 = (M_L & 8) == 8;
                IPSI_Curve_3000 = (M_L & 16) == 16;
                IPSI_Curve_4000 = (M_L & 32) == 32;
                Contra_Curve_500 = (M_L & 64) == 64;
                Contra_Curve_1000 = (M_L & 128) == 128;
                Contra_Curve_2000 = (M_L & 256) == 256;
                Contra_Curve_3000 = (M_L & 512) == 512;
                Contra_Curve_4000 = (M_L & 1024) == 1024;
            }
            /// <summary>
            /// Adds each set flag's weight; with all eleven set the result is 2047. That fits in a
            /// short, so the cast never overflows, and bits 11-15 are always zero.
            /// </summary>
            public short GetShortFromBools()
            {
                int i = 0;
                if (this.Compliance_Curve) i = i + 1;
                if (this.IPSI_Curve_500) i = i + 2;
                if (this.IPSI_Curve_1000) i = i + 4;
                if (this.IPSI_Curve_2000) i = i + 8;
                if (this.IPSI_Curve_3000) i = i + 16;
                if (this.IPSI_Curve_4000) i = i + 32;
                if (this.Contra_Curve_500) i = i + 64;
                if (this.Contra_Curve_1000) i = i + 128;
                if (this.Contra_Curve_2000) i = i + 256;
                if (this.Contra_Curve_3000) i = i + 512;
                if (this.Contra_Curve_4000) i = i + 1024;
                return (short)i;
            }
        }
        /// <summary>
        /// Common header of a stored-measurement entry. Clone is shallow, so cloning a
        /// MeasureList_T_class copies the ID, type and date, but the copy shares the same MeasuresL
        /// and MeasuresR objects.
        /// </summary>
        public class MeasureList : ICloneable
        {
            public object Clone()
            {
                return this.MemberwiseClone();
            }
            public short RecordID;
            public byte Type;
            public DateTime datetime;
        }
        public class MeasureList_T_class : MeasureList
        {
            /// <summary>
            /// Treats record IDs 1..200 as present. An ID of 0, a negative ID or one above 200
            /// means no measurement. The private field only caches the last answer, and each read
            /// recomputes it from RecordID.
            /// </summary>
            public bool MeasureFound
            {
                get
                {
                    if (RecordID < 1 || RecordID > 200) _MeasureFound = false; else _MeasureFound = true;
                    return _MeasureFound;
                }
            }
            /// <summary>
            /// Created in the constructor and filled in place by M100.G21 from the received curve
            /// masks.
            /// </summary>
            public Tymp_Measures_class MeasuresL;
            public Tymp_Measures_class MeasuresR;
            public short ProbeFreq;

            /// <summary>
            /// The raw masks as received, kept alongside the expanded flags in MeasuresL and
            /// MeasuresR.
            /// </summary>
            public short MeasuresL_short;
            public short MeasuresR_short;

            bool _MeasureFound;

            public MeasureList_T_class()
            {
                MeasuresL = new Tymp_Measures_class();
                MeasuresR = new Tymp_Measures_class();
            }
        }
        /// <summary>
        /// Audiometry list entry with the same 1..200 presence rule as MeasureList_T_class.
        /// blobSize is not written by any code shown here.
        /// </summary>
        public class MeasureList_A_class : MeasureList
        {
            public bool MeasureFound
            {
                get
                {
                    if (RecordID < 1 || RecordID > 200) _MeasureFound = false; else _MeasureFound = true;
                    return _MeasureFound;
                }
            }

            bool _MeasureFound;
            public short blobSize;
        }
        #endregion
        #region ReflexCurve_class
        /// <summary>
        /// Carries a compliance curve to ComplCurvEventHandler subscribers. The field is readonly,
        /// but the object it points to is mutable, and for curve types 1 and 2 it is one of M100's
        /// stored curves.
        /// </summary>
        public class ComplCurvDataSendEventArgs : EventArgs
        {
            public readonly ComplianceCurve_class curv;

            public ComplCurvDataSendEventArgs(ComplianceCurve_class curv)
            {
                this.curv = curv;
            }
        }
        /// <summary>
        /// Carries a reflex curve to ReflexCurvEventHandler subscribers. As with the compliance
        /// arguments, types 1 and 2 pass M100's stored objects.
        /// </summary>
        public class ReflexCurvDataSendEventArgs : EventArgs
        {
            public readonly ReflexCurve_class curv;

            public ReflexCurvDataSendEventArgs(ReflexCurve_class curv)
            {
                this.curv = curv;
            }
        }
        /// <summary>
        /// Header values and graphic data for one reflex curve. M100.G4 fills the header, and
        /// CurveReadyAction stores the graphic data the same way as for compliance curves.
        /// </summary>
        public class ReflexCurve_class
        {
            public event EventHandler OnCurveReady = delegate { };
            public short CurvePointsX;
            public short CurvePointsY;
            public short CurveXStart;
            public short CurveXwidth;
            public short CurveYmin;
            public short CurveYheight;
            public short ReflexTestType;
            public short ReflexResult;
            public short SignalLevel;
            public short SignalType;
            public short SignalOutput;
            public short Frequency;
            public short Pressure;
            public short ProbeFreq;
            public short TestType;
            public short CanalVolume;
            public byte Ear;
            public byte ReflxResSens;
            public byte TransmissionStatus;
            public byte[] Graphic_Reflex_Curve;

            public ReflexCurve_class()
            {
                // Starts as 40 zero bytes. CurveReadyAction replaces the reference, so the size is
                // not enforced.
                Graphic_Reflex_Curve = new byte[40];
            }

            /// <summary>
            /// Same order as in the compliance curve: store the array, send M100.G2 with Status 1,
            /// then raise OnCurveReady. IndexType is not read.
            /// </summary>
            public void CurveReadyAction(byte[] _CurveArray, short IndexType)
            {
                Graphic_Reflex_Curve = _CurveArray;
                USBForm.GetInstance.USB200.M100.G2.Status = 1;
                USBForm.GetInstance.USB200.M100.G2.Execute();

                OnCurveReady(this, EventArgs.Empty);

            }
        }
        #endregion

        /// <summary>
        /// Group 0 commands. Each command receives the same shared object and casts it to
        /// Info_class when it sends.
        /// </summary>
        public class M0_class
        {
            /// <summary>
            /// Element-wise comparison that lets Execute skip an unchanged report. The same
            /// reference, including both null, counts as equal; one null or different lengths count
            /// as unequal.
            /// </summary>
            static bool ArraysEqual<T>(T[] a1, T[] a2)
            {
                if (ReferenceEquals(a1, a2))
                    return true;

                if (a1 == null || a2 == null)
                    return false;

                if (a1.Length != a2.Length)
                    return false;

                EqualityComparer<T> comparer = EqualityComparer<T>.Default;
                for (int i = 0; i < a1.Length; i++)
                {
                    if (!comparer.Equals(a1[i], a2[i])) return false;
                }
                return true;
            }

            public M0_class(object _obj)
            {
                G0 = new G0_class(_obj);
                G1 = new G1_class(_obj);
                G20 = new G20_class(_obj);
                G21 = new G21_class(_obj);
                G50 = new G50_class(_obj);
                G100 = new G100_class(_obj);
            }

            #region class G0_class
            public G0_class G0;
            /// <summary>
            /// Full panel state report, group 0 command 0. ReceiveData spreads a device report over
            /// the channel, diode, tone and cursor objects. Execute rebuilds the same byte layout
            /// from those objects and sends it only when it differs from the last one sent.
            /// </summary>
            public class G0_class : baseCmdClass
            {
                public object obj;
                public Channel_class CH1;
                public Channel_class CH2;
                public ToneGenerator_class ToneGenerator;
                public MaskingGenerator_class MaskingGenerator;
                public Frequency_class Cursor_Frequency;
                public Diodes_class Diodes;

                public Byte_class AutTestMode;

                public Boolean_class Diode_PatientResponse;
                public Byte_class Cursor_Ear;
                public Byte_class CurvType;

                public G0_class(object _obj)
                {
                    obj = _obj;
                    CH1 = new Channel_class();
                    CH2 = new Channel_class();
                    ToneGenerator = new ToneGenerator_class();
                    MaskingGenerator = new MaskingGenerator_class();
                    Diodes = new Diodes_class();
                    Diode_PatientResponse = new Boolean_class();
                    AutTestMode = new Byte_class();
                    Cursor_Frequency = new Frequency_class();
                    CurvType = new Byte_class();
                    Cursor_Ear = new Byte_class();
                }

                /// <summary>
                /// Offsets used: 4 and 24 hold channel flags, 5-10 and 25-30 channel levels and
                /// selectors, 22 the diodes, 23 the autotest mode, 44-45 the tone frequency, 48-49
                /// the warble settings and 60-63 the cursor. Each assignment goes through a
                /// wrapper, so only fields that really changed raise events, in the order written
                /// here.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    CH1.Intr.Value = RecivedBitInByte(B[4], 1);
                    CH1.Const.Value = RecivedBitInByte(B[4], 2);
                    CH1.Pulse.Value = RecivedBitInByte(B[4], 4);
                    CH1.Presentation_Indicator.Value = RecivedBitInByte(B[4], 8);
                    CH1.Toggle.Value = RecivedBitInByte(B[4], 16);

                    // Levels arrive in tenths of a dB; for example, bytes 0x90, 0x01 give 400,
                    // which is 40 dB.
                    CH1.Att_1.dB_10del = ToShort(B[5], B[6]);
                    CH1.Input_selector_1.Value = B[7];
                    CH1.Output_selector.Value = B[8];

                    CH1.Cursor_dB.dB_10del = ToShort(B[9], B[10]);

                    Diodes.Patient_Response_mono.Value = RecivedBitInByte(B[22], 1);
                    Diodes.Patient_Response_Left.Value = RecivedBitInByte(B[22], 2);
                    Diodes.Patient_Response_Right.Value = RecivedBitInByte(B[22], 4);
                    Diodes.Setup.Value = RecivedBitInByte(B[22], 8);
                    Diodes.NotHeard.Value = RecivedBitInByte(B[22], 16);
                    Diodes.Print.Value = RecivedBitInByte(B[22], 32);
                    Diodes.AutoTestStart.Value = RecivedBitInByte(B[22], 64);

                    AutTestMode.Value = B[23];


                    CH2.Intr.Value = RecivedBitInByte(B[24], 1);
                    CH2.Const.Value = RecivedBitInByte(B[24], 2);
                    CH2.Pulse.Value = RecivedBitInByte(B[24], 4);
                    CH2.Presentation_Indicator.Value = RecivedBitInByte(B[24], 8);
                    CH2.Toggle.Value = RecivedBitInByte(B[24], 16);

                    CH2.Att_1.dB_10del = ToShort(B[25], B[26]);
                    CH2.Input_selector_1.Value = B[27];
                    CH2.Output_selector.Value = B[28];
                    CH2.Cursor_dB.dB_10del = ToShort(B[29], B[30]);

                    // Frequency_class clamps the decoded value to 1..20000, so a received 0 is
                    // stored as 1, and a negative short such as from 0xFF, 0xFF is also stored as
                    // 1.
                    ToneGenerator.Frequency.Hz = ToShort(B[44], B[45]);
                    ToneGenerator.WarbleFrequency = B[48];
                    ToneGenerator.WarbleProcent = B[49];
                    CurvType.Value = B[60];
                    Cursor_Ear.Value = B[61];
                    Cursor_Frequency.Hz = ToShort(B[62], B[63]);
                }

                /// <summary>
                /// Builds a fresh 64-byte array on every call, so bytes without an assignment are
                /// 0. Byte 0 is the group (0), byte 1 the command (0), byte 2 the flags and byte 3
                /// is 200.
                /// </summary>
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 0; B[1] = 0;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;

                    B[4] = SetBitInByte(CH1.Intr.Value, B[4], 1);
                    B[4] = SetBitInByte(CH1.Const.Value, B[4], 2);
                    B[4] = SetBitInByte(CH1.Pulse.Value, B[4], 4);
                    B[4] = SetBitInByte(CH1.Presentation_Indicator.Value, B[4], 8);


                    FromShort(CH1.Att_1.dB_10del, out B[5], out B[6]);
                    B[7] = CH1.Input_selector_1.Value;
                    B[8] = CH1.Output_selector.Value;
                    FromShort(CH1.Cursor_dB.dB_10del, out B[9], out B[10]);

                    B[22] = SetBitInByte(Diodes.Patient_Response_mono.Value, B[22], 1);
                    B[22] = SetBitInByte(Diodes.Patient_Response_Left.Value, B[22], 2);
                    B[22] = SetBitInByte(Diodes.Patient_Response_Right.Value, B[22], 4);
                    B[22] = SetBitInByte(Diodes.Setup.Value, B[22], 8);
                    B[22] = SetBitInByte(Diodes.NotHeard.Value, B[22], 16);
                    B[22] = SetBitInByte(Diodes.Print.Value, B[22], 32);
                    B[22] = SetBitInByte(Diodes.AutoTestStart.Value, B[22], 64);

                    B[23] = AutTestMode.Value;

                    B[24] = SetBitInByte(CH2.Intr.Value, B[24], 1);
                    B[24] = SetBitInByte(CH2.Const.Value, B[24], 2);
                    B[24] = SetBitInByte(CH2.Pulse.Value, B[24], 4);
                    B[24] = SetBitInByte(CH2.Presentation_Indicator.Value, B[24], 8);


                    FromShort(CH2.Att_1.dB_10del, out B[25], out B[26]);
                    B[27] = CH2.Input_selector_1.Value;
                    B[28] = CH2.Output_selector.Value;
                    FromShort(CH2.Cursor_dB.dB_10del, out B[29], out B[30]);

                    FromShort(ToneGenerator.Frequency.Hz, out B[44], out B[45]);
                    B[48] = ToneGenerator.WarbleFrequency;
                    B[49] = ToneGenerator.WarbleProcent;
                    B[60] = CurvType.Value;
                    B[61] = Cursor_Ear.Value;
                    FromShort(Cursor_Frequency.Hz, out B[62], out B[63]);

                    // Suppresses an unchanged report. LastByteArray is replaced only after a send,
                    // so repeated calls with the same state send once. DoNotAnswer is cleared only
                    // when a report actually goes out.
                    if (!ArraysEqual<byte>(LastByteArray, B))
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false;
                        // Keeps the new array itself. Each Execute allocates its own array, so
                        // this one is not written again after the send.
                        LastByteArray = B;
                    }

                }
            }

            #endregion
            #region class G1_class
            public G1_class G1;
            /// <summary>
            /// Dialog or action command, group 0 command 1. Execute sends an action code with an
            /// icon name and text, and ReceiveData turns the reply's action code into the Succeed
            /// or Failure flag.
            /// </summary>
            public class G1_class : baseCmdClass
            {
                public object obj;
                public Short_class Action;
                public String_class IconBitmapName;
                public String_class DialogText;
                public Boolean_class Succeed;
                public Boolean_class Failure;
                public G1_class(object _obj)
                {
                    obj = _obj;
                    Action = new Short_class();
                    IconBitmapName = new String_class();
                    DialogText = new String_class();
                    Succeed = new Boolean_class();
                    Failure = new Boolean_class();
                }

                /// <summary>
                /// A reply of 0xFF, 0xFF (-1) sets Succeed, and 0xFE, 0xFF (-2) sets Failure.
                /// Neither flag is reset here. Execute clears both before sending, so each can go
                /// true once per command sent.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Action.Value = ToShort(B[4], B[5]);
                    if ((B[4] == 0xFF && B[5] == 0xFF)) Succeed.Value = true;
                    if (Action.Value == unchecked((short)0xFFFE)) Failure.Value = true;
                }
                /// <summary>
                /// Clearing both flags first means OnValOn fires again when the reply arrives, even
                /// if the previous command had the same outcome.
                /// </summary>
                public void Execute()
                {
                    Succeed.Value = false;
                    Failure.Value = false;
                    byte[] B = new byte[64];
                    B[0] = 0; B[1] = 1;
                    B[2] = 0;
                    B[3] = 200;
                    FromShort(Action.Value, out B[4], out B[5]);
                    // The icon name is cut to 8 characters, written from byte 6 and followed by a
                    // zero. With 8 characters the terminator lands in byte 14, just before the
                    // text field at 15. Truncating writes back through IconBitmapName.Value, which
                    // raises its OnChanged.
                    if (IconBitmapName.Value.Length > 8) IconBitmapName.Value = IconBitmapName.Value.Substring(0, 8);
                    char[] Cs = IconBitmapName.Value.ToCharArray();
                    // Each char is cast to a byte, which keeps only its low 8 bits. Characters
                    // above 255 therefore arrive altered.
                    for (int i = 0; i < Cs.Length; i++)
                        B[6 + i] = (byte)Cs[i];
                    B[Cs.Length + 6] = (byte)0;
                    // The text is cut to 48 characters and written from byte 15. A 48-character
                    // text puts its terminator at byte 63, the last byte of the report.
                    if (DialogText.Value.Length > 48) DialogText.Value = DialogText.Value.Substring(0, 48);
                    char[] Cs2 = DialogText.Value.ToCharArray();
                    for (int i = 0; i < Cs2.Length; i++)
                        B[15 + i] = (byte)Cs2[i];
                    // Cs2.Length + 6 + 9 equals 15 + length, the byte right after the text.
                    B[Cs2.Length + 6 + 9] = (byte)0;
                    SendData(B, ((Info_class)obj).Name);

                    // Unlike G0, this command sends on every call with no duplicate check, then
                    // waits UsbTimingDelay milliseconds.
                    Sleep(UsbTimingDelay);
                }
            }
            #endregion
            #region class G20_class
            public G20_class G20;
            /// <summary>
            /// Record-access command. A function code, a status and a record ID sit in bytes 4-7 in
            /// both directions, and Execute sends on every call without waiting.
            /// USB200_class.ReceiveData has no case for command 20 in group 0, so this ReceiveData
            /// runs only when called directly.
            /// </summary>
            public class G20_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class Status;
                public Short_class RecordID;
                public G20_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    Status = new Byte_class();
                    RecordID = new Short_class();
                }

                /// <summary>
                /// The same offsets as Execute writes, so a received report can be echoed back
                /// unchanged by calling Execute.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    Status.Value = B[5];
                    RecordID.Value = ToShort(B[6], B[7]);
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 0; B[1] = 20;
                    B[2] = 0; B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = Status.Value;
                    FromShort(RecordID.Value, out B[6], out B[7]);

                    SendData(B, ((Info_class)obj).Name);
                }
            }
            #endregion
            #region class G21_class
            public G21_class G21;
            /// <summary>
            /// Receives a list of up to three stored measurements in 20-byte slots starting at
            /// bytes 4, 24 and 44. OnMeasureListReady is raised once, after all three slots are
            /// decoded.
            /// </summary>
            public class G21_class : baseCmdClass
            {
                public object obj; public MeasureList_A_class Measure1;
                public MeasureList_A_class Measure2;
                public MeasureList_A_class Measure3;

                /// <summary>
                /// A plain delegate field, not an event, so it is null until assigned and can be
                /// replaced by any caller. ReceiveData checks for null before calling it.
                /// </summary>
                public EventHandler OnMeasureListReady;
                public G21_class(object _obj)
                {
                    obj = _obj;
                    Measure1 = new MeasureList_A_class();
                    Measure2 = new MeasureList_A_class();
                    Measure3 = new MeasureList_A_class();
                }

                /// <summary>
                /// Each slot holds the record ID (2 bytes), the type, the year (2 bytes), then
                /// month, day, hour, minute and second.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Measure1.RecordID = ToShort(B[4], B[5]);
                    Measure1.Type = B[6];

                    short y = 0; byte M = 0; byte D = 0; byte h = 0; byte m = 0; byte s = 0;
                    // The date is read only when the ID is nonzero and below 201; this also admits
                    // negative IDs decoded from bytes above 0x7FFF. Otherwise datetime keeps
                    // whatever value it had before. A zero year, month or day stores
                    // DateTime.MinValue. Other out-of-range parts, such as month 13, make the
                    // DateTime constructor throw out of ReceiveData before the list event is
                    // raised.
                    if (Measure1.RecordID != 0 && Measure1.RecordID < 201)
                    {
                        y = ToShort(B[7], B[8]); M = B[9]; D = B[10]; h = B[11]; m = B[12]; s = B[13];
                        if (y != 0 && M != 0 && D != 0)
                            Measure1.datetime = new DateTime(y, M, D, h, m, s);
                        else Measure1.datetime = DateTime.MinValue;
                    }
                    Measure2.RecordID = ToShort(B[24], B[25]);
                    Measure2.Type = B[26];
                    if (Measure2.RecordID != 0 && Measure2.RecordID < 201)
                    {
                        y = ToShort(B[27], B[28]); M = B[29]; D = B[30]; h = B[31]; m = B[32]; s = B[33];
                        if (y != 0 && M != 0 && D != 0)
                            Measure2.datetime = new DateTime(y, M, D, h, m, s);
                        else Measure2.datetime = DateTime.MinValue;

                    }
                    Measure3.RecordID = ToShort(B[44], B[45]);
                    Measure3.Type = B[46];
                    if (Measure3.RecordID != 0 && Measure3.RecordID < 201)
                    {
                        y = ToShort(B[47], B[48]); M = B[49]; D = B[50]; h = B[51]; m = B[52]; s = B[53];
                        if (y != 0 && M != 0 && D != 0)
                            Measure3.datetime = new DateTime(y, M, D, h, m, s);

                        else Measure3.datetime = DateTime.MinValue;
                    }
                    if (OnMeasureListReady != null) OnMeasureListReady(this, EventArgs.Empty);
                }
            }
            #endregion
            #region class G50_class
            public G50_class G50;
            /// <summary>
            /// Two-signal stimulus setup, group 0 command 50, send only. Signal 1 fields occupy
            /// bytes 4-11, signal 2 fields bytes 24-31, and curve type, status and shadow bytes
            /// 44-46.
            /// </summary>
            public class G50_class : baseCmdClass
            {
                public object obj;
                public Byte_class SignalType1;
                public Byte_class SignalOutput1;
                public Byte_class PresentationType1;
                public Byte_class dBWeighting1;
                public Frequency_class Freq1;
                public Attenuator_class Intensity1;
                public Byte_class SignalType2;
                public Byte_class SignalOutput2;
                public Byte_class PresentationType2;
                public Byte_class dBWeighting2;
                public Frequency_class Freq2;
                public Attenuator_class Intensity2;
                public Byte_class CurveType;
                public Byte_class Status;
                public Byte_class Shadow;

                public G50_class(object _obj)
                {
                    obj = _obj;
                    SignalType1 = new Byte_class();
                    SignalOutput1 = new Byte_class();
                    PresentationType1 = new Byte_class();
                    dBWeighting1 = new Byte_class();
                    Freq1 = new Frequency_class();
                    Intensity1 = new Attenuator_class();
                    SignalType2 = new Byte_class();
                    SignalOutput2 = new Byte_class();
                    PresentationType2 = new Byte_class();
                    dBWeighting2 = new Byte_class();
                    Freq2 = new Frequency_class();
                    Intensity2 = new Attenuator_class();
                    CurveType = new Byte_class();
                    Status = new Byte_class();
                    Shadow = new Byte_class();
                }

                /// <summary>
                /// Normally waits 10 ms before building the report and 100 ms before comparing it,
                /// pumping UI messages both times. A call therefore takes at least about 110 ms
                /// even when nothing is sent, and UI handlers can change the fields during the
                /// first wait.
                /// </summary>
                public void Execute()
                {
                    Sleep(10);
                    byte[] B = new byte[64];
                    B[0] = 0; B[1] = 50;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;

                    B[4] = SignalType1.Value;
                    B[5] = SignalOutput1.Value;
                    B[6] = PresentationType1.Value;
                    B[7] = dBWeighting1.Value;
                    // Frequency goes out in Hz and intensity in tenths of a dB, both as
                    // little-endian shorts.
                    FromShort(Freq1.Hz, out B[8], out B[9]);
                    FromShort(Intensity1.dB_10del, out B[10], out B[11]);
                    B[24] = SignalType2.Value;
                    B[25] = SignalOutput2.Value;
                    B[26] = PresentationType2.Value;
                    B[27] = dBWeighting2.Value;
                    // A frequency of exactly 1 Hz, the floor that Frequency_class clamps to, is
                    // sent as 0x01, 0x80 (short 0x8001) instead of its plain encoding 0x01, 0x00.
                    // Any other value uses FromShort.
                    if (Freq2.Hz == 1) { B[28] = 0x01; B[29] = 0x80; }
                    else
                    {
                        FromShort(Freq2.Hz, out B[28], out B[29]);
                    }
                    FromShort(Intensity2.dB_10del, out B[30], out B[31]);
                    B[44] = CurveType.Value;
                    B[45] = Status.Value;
                    B[46] = Shadow.Value;
                    Sleep(100);
                    // Compared after the second wait, so the report reflects the fields as they
                    // were when it was built, not as they are after the wait.
                    if (!ArraysEqual<byte>(LastByteArray, B))
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false;
                        LastByteArray = B;
                    }
                }
            }
            #endregion
            #region class G100_class
            public G100_class G100;
            /// <summary>
            /// Button and key state report from the device. ReceiveData maps bits of bytes 4 to 10
            /// onto flags, and this class has no Execute.
            /// </summary>
            public class G100_class : baseCmdClass
            {
                public object obj;
                public Boolean_class Att1_up_button;
                public Boolean_class Att1_down_button;
                public Boolean_class Interupter1_button;
                public Boolean_class Input1_button;
                public Boolean_class Output1_button;
                public Boolean_class Att2_up_button;
                public Boolean_class Att2_down_button;
                public Boolean_class Interupter2_button;
                public Boolean_class Input2_button;
                public Boolean_class Output2_button;
                public Boolean_class Freq_Down_button;
                public Boolean_class Freq_up_button;
                public Boolean_class Response_button;
                public Boolean_class Response_button_L;
                public Boolean_class Response_button_R;
                public Boolean_class Setup_button;
                public Boolean_class AutoTest_Select_button;
                public Boolean_class AutoTest_Start_button;
                public Boolean_class Air_LR_button;
                public Boolean_class Bone_LR_button;
                public Boolean_class Air_Bone_button;
                public Boolean_class Masking_OnOff_button;
                public Boolean_class Masking_Down_button;
                public Boolean_class Masking_Up_button;
                public Boolean_class Stimulus_button;
                public Boolean_class Not_Heard_button;
                public Boolean_class LeftRight_button;
                public Boolean_class Clear_button;
                public Boolean_class Data_button;
                public Boolean_class Print_button;
                public Boolean_class Shift_button;
                public Boolean_class Clear_Complete_Aud_button;
                public Boolean_class Audio_button;
                public Boolean_class Tymp_button;
                public Boolean_class Print_Audio_button;
                public Boolean_class Print_Tymp_button;
                public Boolean_class Print_Combi_button;
                public Boolean_class Curvetype_button;
                public Boolean_class Exit_Save_AudioSession_button;

                public Boolean_class EnterAutoTest;
                public Boolean_class ExitAutoTest;
                public Boolean_class StopAutoTest;

                public G100_class(object _obj)
                {
                    obj = _obj;
                    Att1_down_button = new Boolean_class();
                    Att1_up_button = new Boolean_class();
                    Interupter1_button = new Boolean_class();
                    Input1_button = new Boolean_class();
                    Output1_button = new Boolean_class();
                    Att2_up_button = new Boolean_class();
                    Att2_down_button = new Boolean_class();
                    Interupter2_button = new Boolean_class();
                    Input2_button = new Boolean_class();
                    Output2_button = new Boolean_class();
                    Freq_Down_button = new Boolean_class();
                    Freq_up_button = new Boolean_class();
                    Response_button = new Boolean_class();
                    Response_button_L = new Boolean_class();
                    Response_button_R = new Boolean_class();
                    Setup_button = new Boolean_class();
                    AutoTest_Select_button = new Boolean_class();
                    AutoTest_Start_button = new Boolean_class();
                    Air_LR_button = new Boolean_class();
                    Bone_LR_button = new Boolean_class();
                    Air_Bone_button = new Boolean_class();
                    Masking_OnOff_button = new Boolean_class();
                    Masking_Down_button = new Boolean_class();
                    Masking_Up_button = new Boolean_class();
                    Stimulus_button = new Boolean_class();
                    Not_Heard_button = new Boolean_class();
                    LeftRight_button = new Boolean_class();
                    Clear_button = new Boolean_class();
                    Data_button = new Boolean_class();
                    Print_button = new Boolean_class();
                    Shift_button = new Boolean_class();
                    Clear_Complete_Aud_button = new Boolean_class();
                    Audio_button = new Boolean_class();
                    Tymp_button = new Boolean_class();
                    Print_Audio_button = new Boolean_class();
                    Print_Tymp_button = new Boolean_class();
                    Print_Combi_button = new Boolean_class();
                    Curvetype_button = new Boolean_class();
                    Exit_Save_AudioSession_button = new Boolean_class();
                    EnterAutoTest = new Boolean_class();
                    ExitAutoTest = new Boolean_class();
                    StopAutoTest = new Boolean_class();
                }

                /// <summary>
                /// Every flag is rewritten from each report. A held button therefore stays true and
                /// raises OnValOn once, and releasing it raises OnValrOff once.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Att1_down_button.Value = RecivedBitInByte(B[4], 1);
                    Att1_up_button.Value = RecivedBitInByte(B[4], 2);
                    Interupter1_button.Value = RecivedBitInByte(B[4], 4);
                    Input1_button.Value = RecivedBitInByte(B[4], 8);
                    Output1_button.Value = RecivedBitInByte(B[4], 16);

                    Att2_up_button.Value = RecivedBitInByte(B[5], 1);
                    Att2_down_button.Value = RecivedBitInByte(B[5], 2);
                    Interupter2_button.Value = RecivedBitInByte(B[5], 4);
                    Input2_button.Value = RecivedBitInByte(B[5], 8);
                    Output2_button.Value = RecivedBitInByte(B[5], 16);

                    Freq_Down_button.Value = RecivedBitInByte(B[6], 1);
                    Freq_up_button.Value = RecivedBitInByte(B[6], 2);
                    Response_button.Value = RecivedBitInByte(B[6], 4);
                    Response_button_L.Value = RecivedBitInByte(B[6], 8);
                    Response_button_R.Value = RecivedBitInByte(B[6], 16);
                    Setup_button.Value = RecivedBitInByte(B[6], 32);
                    AutoTest_Select_button.Value = RecivedBitInByte(B[6], 64);
                    AutoTest_Start_button.Value = RecivedBitInByte(B[6], 128);

                    Air_LR_button.Value = RecivedBitInByte(B[7], 1);
                    Bone_LR_button.Value = RecivedBitInByte(B[7], 2);
                    Air_Bone_button.Value = RecivedBitInByte(B[7], 4);
                    Masking_OnOff_button.Value = RecivedBitInByte(B[7], 8);
                    Masking_Down_button.Value = RecivedBitInByte(B[7], 16);
                    Masking_Up_button.Value = RecivedBitInByte(B[7], 32);
                    Stimulus_button.Value = RecivedBitInByte(B[7], 64);
                    Not_Heard_button.Value = RecivedBitInByte(B[7], 128);

                    LeftRight_button.Value = RecivedBitInByte(B[8], 1);
                    Clear_button.Value = RecivedBitInByte(B[8], 2);
                    Data_button.Value = RecivedBitInByte(B[8], 4);
                    Print_button.Value = RecivedBitInByte(B[8], 8);
                    Shift_button.Value = RecivedBitInByte(B[8], 16);
                    Clear_Complete_Aud_button.Value = RecivedBitInByte(B[8], 32);

                    Audio_button.Value = RecivedBitInByte(B[9], 1);
                    Tymp_button.Value = RecivedBitInByte(B[9], 2);
                    Print_Audio_button.Value = RecivedBitInByte(B[9], 4);
                    Print_Tymp_button.Value = RecivedBitInByte(B[9], 8);
                    Print_Combi_button.Value = RecivedBitInByte(B[9], 16);
                    Curvetype_button.Value = RecivedBitInByte(B[9], 32);
                    Exit_Save_AudioSession_button.Value = RecivedBitInByte(B[9], 64);

                    // Byte 10 carries the EnterAutoTest, ExitAutoTest and StopAutoTest flags in
                    // masks 1, 2 and 4 rather than panel buttons.
                    EnterAutoTest.Value = RecivedBitInByte(B[10], 1);
                    ExitAutoTest.Value = RecivedBitInByte(B[10], 2);
                    StopAutoTest.Value = RecivedBitInByte(B[10], 4);
                }
            }
            #endregion
        }

        /// <summary>
        /// Group 100 commands plus the four stored curve objects that G3 and G4 fill in place for
        /// curve types 1 and 2. Those stored objects are reached through the form singleton, so the
        /// instance used is the one under USBForm.GetInstance.USB200.
        /// </summary>
        public class M100_class
        {
            /// <summary>
            /// The signature is shared with CurveReadyAction in both curve classes, so
            /// G10.CompleteMethode can point at either one.
            /// </summary>
            public delegate void CurveCompleteAction_delegate(byte[] _CurveArray, short IndexType);

            public ComplianceCurve_class ComplianceCurve_Left;
            public ComplianceCurve_class ComplianceCurve_Right;
            public ReflexCurve_class ReflexCurve_500_Left;
            public ReflexCurve_class ReflexCurve_500_Right;
            public G0_class G0;
            public G1_class G1;
            public G2_class G2;
            public G3_class G3;
            public G4_class G4;
            public G10_class G10;
            public G20_class G20;
            public G21_class G21;
            public G100_class G100;
            public G255_class G255;

            public M100_class(object _obj)
            {
                G0 = new G0_class(_obj);
                G1 = new G1_class(_obj);
                G2 = new G2_class(_obj);
                G3 = new G3_class(_obj);
                G4 = new G4_class(_obj);
                G10 = new G10_class(_obj);
                G20 = new G20_class(_obj);
                G21 = new G21_class(_obj);
                G100 = new G100_class(_obj);
                G255 = new G255_class(_obj);
                // Subscribes G3_OnComplianceValueReady to G3's compliance event; G3 raises it at
                // the end of each compliance report.
                G3.OnComplianceValueReady += new ComplCurvEventHandler(G3_OnComplianceValueReady);

                ComplianceCurve_Left = new ComplianceCurve_class();
                ComplianceCurve_Right = new ComplianceCurve_class();
                ReflexCurve_500_Left = new ReflexCurve_class();
                ReflexCurve_500_Right = new ReflexCurve_class();
            }

            private void G3_OnComplianceValueReady(object sender, ComplCurvDataSendEventArgs args)
            {
            }

            #region class G0_class
            /// <summary>
            /// Sends the probe ear and stimulus as two shorts in bytes 4-7 on every call, with no
            /// duplicate check, no wait and no reply handling.
            /// </summary>
            public class G0_class : baseCmdClass
            {
                public object obj;
                public Short_class ProbeEar;
                public Short_class Stimulus;

                public G0_class(object _obj)
                {
                    obj = _obj;
                    ProbeEar = new Short_class();
                    Stimulus = new Short_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 100; B[1] = 0; B[2] = 0; B[3] = 200;
                    FromShort(ProbeEar.Value, out B[4], out B[5]);
                    FromShort(Stimulus.Value, out B[6], out B[7]);
                    SendData(B, ((Info_class)obj).Name);
                }
            }
            #endregion
            #region class G1_class
            /// <summary>
            /// Same layout as M0.G1 under group 100, and it also waits UsbTimingDelay after
            /// sending. Here Execute does not clear Succeed or Failure. Once set true by a reply, a
            /// flag raises no further event on later successes until a caller resets it.
            /// </summary>
            public class G1_class : baseCmdClass
            {
                public object obj;
                public Short_class Action;
                public String_class IconBitmapName;
                public String_class DialogText;
                public Boolean_class Succeed;
                public Boolean_class Failure;

                public G1_class(object _obj)
                {
                    obj = _obj;
                    Action = new Short_class();
                    IconBitmapName = new String_class();
                    DialogText = new String_class();
                    Succeed = new Boolean_class();
                    Failure = new Boolean_class();
                }

                /// <summary>
                /// Action -1 (0xFF, 0xFF) sets Succeed and -2 (0xFE, 0xFF) sets Failure. Any other
                /// code only updates Action.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Action.Value = ToShort(B[4], B[5]);
                    if (Action.Value == unchecked((short)0xFFFF))
                        Succeed.Value = true;
                    if (Action.Value == unchecked((short)0xFFFE))
                        Failure.Value = true;
                }
                /// <summary>
                /// Text fields and limits are the same as in M0.G1: an icon name of up to 8
                /// characters from byte 6 and text of up to 48 characters from byte 15, each
                /// zero-terminated.
                /// </summary>
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 100; B[1] = 1; B[2] = 0; B[3] = 200;
                    FromShort(Action.Value, out B[4], out B[5]);
                    if (IconBitmapName.Value.Length > 8) IconBitmapName.Value = IconBitmapName.Value.Substring(0, 8);
                    char[] Cs = IconBitmapName.Value.ToCharArray();
                    for (int i = 0; i < Cs.Length; i++)
                        B[6 + i] = (byte)Cs[i];
                    B[Cs.Length + 6] = (byte)0;
                    if (DialogText.Value.Length > 48) DialogText.Value = DialogText.Value.Substring(0, 48);
                    char[] Cs2 = DialogText.Value.ToCharArray();
                    for (int i = 0; i < Cs2.Length; i++)
                        B[15 + i] = (byte)Cs2[i];
                    B[Cs2.Length + 6 + 9] = (byte)0;
                    SendData(B, ((Info_class)obj).Name);

                    Sleep(UsbTimingDelay);
                }
            }
            #endregion
            #region class G2_class
            /// <summary>
            /// Status byte in report byte 4. The curve classes set Status to 1 and call Execute
            /// when a curve is complete. USB200_class.ReceiveData has no case for this command, so
            /// ReceiveData here runs only when called directly.
            /// </summary>
            public class G2_class : baseCmdClass
            {
                public object obj;
                public byte Status;

                public G2_class(object _obj)
                {
                    obj = _obj;
                }

                public void ReceiveData(byte[] B)
                {
                    Status = B[4];
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 100; B[1] = 2; B[2] = 0; B[3] = 200;
                    B[4] = Status;
                    SendData(B, ((Info_class)obj).Name);
                }
            }

            #endregion
            #region class G3_class
            /// <summary>
            /// Receives a compliance curve header and raises OnComplianceValueReady with the filled
            /// object.
            /// </summary>
            public class G3_class : baseCmdClass
            {
                public Short_class Type;
                public Short_class FirstIndex;
                public Short_class LastIndex;
                public object obj;

                public event ComplCurvEventHandler OnComplianceValueReady = delegate { };

                public G3_class(object _obj)
                {
                    obj = _obj;
                }

                /// <summary>
                /// Type 1 fills ComplianceCurve_Left and type 2 fills ComplianceCurve_Right in
                /// place, so every holder of those objects sees the change. Any other type fills
                /// the fresh local object, which only the event arguments carry. The group is
                /// looked up through the form singleton, not through obj.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    ComplianceCurve_class C = new ComplianceCurve_class();
                    M100_class M = USBForm.GetInstance.USB200.M100;
                    short Type = ToShort(B[4], B[5]);

                    if (Type == 1)
                    {
                        C = M.ComplianceCurve_Left;
                    }
                    if (Type == 2)
                    {
                        C = M.ComplianceCurve_Right;
                    }

                    C.CurvePointsX = ToShort(B[6], B[7]);
                    C.CurvePointsY = ToShort(B[8], B[9]);
                    C.CurvePStart = ToShort(B[10], B[11]);
                    C.CurvePwidth = ToShort(B[12], B[13]);
                    C.CurveVmin = ToShort(B[14], B[15]);
                    C.CurveVheight = ToShort(B[16], B[17]);
                    C.DaPaSec = ToShort(B[18], B[19]);
                    C.RecordMode = ToShort(B[20], B[21]);
                    C.ProbeFreq = ToShort(B[22], B[23]);
                    C.Pressure = ToShort(B[24], B[25]);
                    C.ResFreq = ToShort(B[26], B[27]);
                    C.CanalVolume = ToShort(B[28], B[29]);
                    C.Gradient = ToShort(B[30], B[31]);
                    C.MaxCompl = ToShort(B[32], B[33]);
                    C.Ear = B[34];
                    // Bytes 35-59 are not read. The firmware version sits at 60-61 and the
                    // transmission status in the last byte, 63.
                    C.FirmwareVersion = ToShort(B[60], B[61]);
                    C.TransmissionStatus = B[63];

                    if (OnComplianceValueReady != null) OnComplianceValueReady(this, new ComplCurvDataSendEventArgs(C));
                }
            }
            #endregion
            #region class G4_class
            /// <summary>
            /// Receives a reflex curve header. It follows the same in-place rule as G3, using
            /// ReflexCurve_500_Left for type 1 and ReflexCurve_500_Right for type 2.
            /// </summary>
            public class G4_class : baseCmdClass
            {
                public object obj;
                public Short_class Type;
                public Short_class FirstIndex;
                public Short_class LastIndex;

                public event ReflexCurvEventHandler
                  OnReflexValueReady = delegate { };

                public G4_class(object _obj)
                {
                    obj = _obj;
                }

                public void ReceiveData(byte[] B)
                {
                    ReflexCurve_class C = new ReflexCurve_class();
                    M100_class M = USBForm.GetInstance.USB200.M100;
                    short Type = ToShort(B[4], B[5]);
                    if (Type == 1)
                    {
                        C = M.ReflexCurve_500_Left;
                    }
                    if (Type == 2)
                    {
                        C = M.ReflexCurve_500_Right;
                    }
                    // Bytes 22-23 are skipped. The ear is at 40, a result sensitivity at 62 and
                    // the transmission status at 63.
                    C.CurvePointsX = ToShort(B[6], B[7]);
                    C.CurvePointsY = ToShort(B[8], B[9]);
                    C.CurveXStart = ToShort(B[10], B[11]);
                    C.CurveXwidth = ToShort(B[12], B[13]);
                    C.CurveYmin = ToShort(B[14], B[15]);
                    C.CurveYheight = ToShort(B[16], B[17]);
                    C.ReflexTestType = ToShort(B[18], B[19]);
                    C.ReflexResult = ToShort(B[20], B[21]);
                    C.SignalLevel = ToShort(B[24], B[25]);
                    C.SignalType = ToShort(B[26], B[27]);
                    C.SignalOutput = ToShort(B[28], B[29]);
                    C.Frequency = ToShort(B[30], B[31]);
                    C.Pressure = ToShort(B[32], B[33]);
                    C.ProbeFreq = ToShort(B[34], B[35]);
                    C.TestType = ToShort(B[36], B[37]);
                    C.CanalVolume = ToShort(B[38], B[39]);
                    C.Ear = B[40];
                    C.ReflxResSens = B[62];
                    C.TransmissionStatus = B[63];

                    // A transmission status of 2 also logs frequency, result and status to the
                    // console before the event is raised.
                    if (C.TransmissionStatus == 0x02) Console.WriteLine("USB200: M.Frequency:" + C.Frequency + "  M.ReflexResult:" + C.ReflexResult + "  M.TransmissionStatus:" + C.TransmissionStatus);
                    if (OnReflexValueReady != null) OnReflexValueReady(this, new ReflexCurvDataSendEventArgs(C));
                }
            }
            #endregion
            #region class G10_class
            /// <summary>
            /// Receives a block of curve samples: type, start index and length, followed by up to
            /// 27 little-endian shorts from byte 10.
            /// </summary>
            public class G10_class : baseCmdClass
            {
                public object obj;
                public CurveCompleteAction_delegate CompleteMethode;
                public Short_class Type;
                public Short_class StartIndex;
                public Short_class DataLength;
                public Boolean_class DataReady;
                public short[] CurveArray;

                public G10_class(object _obj)
                {
                    obj = _obj;
                    Type = new Short_class();
                    StartIndex = new Short_class();
                    DataLength = new Short_class();
                    DataReady = new Boolean_class();
                }
                /// <summary>
                /// DataReady is dropped to false first and raised to true at the end, so each
                /// report produces an OnValrOff (if it was true) and then an OnValOn. StartIndex is
                /// only stored, and samples always begin at CurveArray[0]. CompleteMethode is not
                /// called here.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    DataReady.Value = false;
                    Type.Value = ToShort(B[4], B[5]);
                    StartIndex.Value = ToShort(B[6], B[7]);
                    DataLength.Value = ToShort(B[8], B[9]);
                    int count = DataLength.Value;
                    if (count < 0) count = 0;
                    // The count is clamped to what fits after byte 10. With a 64-byte report that
                    // is (64 - 10) / 2 = 27, so a declared length of 40 yields 27 samples, and a
                    // negative length yields an empty array.
                    if (count > (B.Length - 10) / 2) count = (B.Length - 10) / 2;
                    CurveArray = new short[count];

                    for (int i = 0; i < count; i++)
                    {
                        CurveArray[i] = ToShort(B[10 + i * 2], B[11 + i * 2]);
                    }
                    DataReady.Value = true;
                }
            }
            #endregion
            #region class G20_class
            /// <summary>
            /// Record-access command for tympanometry. It works like M0.G20, but Execute also sends
            /// the left and right curve selections as 11-bit masks in bytes 8-11 and then waits
            /// UsbTimingDelay.
            /// </summary>
            public class G20_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class Status;
                public Short_class RecordID;
                public Tymp_Measures_class MeasuresL;
                public Tymp_Measures_class MeasuresR;

                public G20_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    Status = new Byte_class();
                    RecordID = new Short_class();
                    MeasuresL = new Tymp_Measures_class();
                    MeasuresR = new Tymp_Measures_class();
                }
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    Status.Value = B[5];
                    RecordID.Value = ToShort(B[6], B[7]);
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 100; B[1] = 20;
                    B[2] = 0; B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = Status.Value;
                    FromShort(RecordID.Value, out B[6], out B[7]);
                    // GetShortFromBools packs each side. For example, only Compliance_Curve and
                    // IPSI_Curve_1000 set gives 5, which is sent as 0x05, 0x00.
                    FromShort(MeasuresL.GetShortFromBools(), out B[8], out B[9]);
                    FromShort(MeasuresR.GetShortFromBools(), out B[10], out B[11]);

                    SendData(B, ((Info_class)obj).Name);
                    Sleep(UsbTimingDelay);
                }
            }

            #endregion
            #region class G21_class

            /// <summary>
            /// Tympanometry measurement list with three 20-byte slots at 4, 24 and 44. Each slot
            /// holds an ID, a type, a date, the left and right curve masks and the probe frequency.
            /// OnMeassureListReady fires after all three are decoded.
            /// </summary>
            public class G21_class : baseCmdClass
            {
                public object obj; public MeasureList_T_class Measure1;
                public MeasureList_T_class Measure2;
                public MeasureList_T_class Measure3;

                public event EventHandler
                    OnMeassureListReady = delegate { };
                public G21_class(object _obj)
                {
                    obj = _obj;
                    Measure1 = new MeasureList_T_class();
                    Measure2 = new MeasureList_T_class();
                    Measure3 = new MeasureList_T_class();
                }

                /// <summary>
                /// Unlike M0.G21, an invalid date here falls back to DateTime.Now instead of
                /// throwing. A zero year lands in that fallback too, because the DateTime
                /// constructor rejects year 0. The curve masks and probe frequency are decoded
                /// whatever the ID is, so an empty slot still overwrites them.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Measure1.RecordID = ToShort(B[4], B[5]);
                    Measure1.Type = B[6];
                    // This if has no braces and governs only the try statement that follows; the
                    // mask lines after it always run.
                    if (Measure1.RecordID != 0 && Measure1.RecordID < 201)
                        try
                        {
                            Measure1.datetime = new DateTime(ToShort(B[7], B[8]), B[9], B[10], B[11], B[12], B[13]);
                        }
                        catch (Exception)
                        {
                            Measure1.datetime = DateTime.Now;
                        }
                    Measure1.MeasuresL_short = ToShort(B[14], B[15]);
                    Measure1.MeasuresR_short = ToShort(B[16], B[17]);
                    // The same two bytes are kept raw in MeasuresL_short and expanded into flags
                    // here, so both forms always agree after a report.
                    Measure1.MeasuresL.SetBoolsFromShort(ToShort(B[14], B[15]));
                    Measure1.MeasuresR.SetBoolsFromShort(ToShort(B[16], B[17]));
                    Measure1.ProbeFreq = ToShort(B[18], B[19]);
                    Measure2.RecordID = ToShort(B[24], B[25]);
                    Measure2.Type = B[26];
                    if (Measure2.RecordID != 0 && Measure2.RecordID < 201)
                    {
                        try
                        {
                            Measure2.datetime = new DateTime(ToShort(B[27], B[28]), B[29], B[30], B[31], B[32], B[33]);
                        }
                        catch (Exception)
                        {
                            Measure2.datetime = DateTime.Now;
                        }
                    }
                    Measure2.MeasuresL_short = ToShort(B[34], B[35]);
                    Measure2.MeasuresR_short = ToShort(B[36], B[37]);
                    Measure2.MeasuresL.SetBoolsFromShort(ToShort(B[34], B[35]));
                    Measure2.MeasuresR.SetBoolsFromShort(ToShort(B[36], B[37]));
                    Measure2.ProbeFreq = ToShort(B[38], B[39]);
                    Measure3.RecordID = ToShort(B[44], B[45]);
                    Measure3.Type = B[46];
                    if (Measure3.RecordID != 0 && Measure3.RecordID < 201)
                    {
                        try
                        {
                            Measure3.datetime = new DateTime(ToShort(B[47], B[48]), B[49], B[50], B[51], B[52], B[53]);
                        }
                        catch (Exception)
                        {
                            Measure3.datetime = DateTime.Now;
                        }
                    }
                    Measure3.MeasuresL_short = ToShort(B[54], B[55]);
                    Measure3.MeasuresR_short = ToShort(B[56], B[57]);
                    Measure3.MeasuresL.SetBoolsFromShort(ToShort(B[54], B[55]));
                    Measure3.MeasuresR.SetBoolsFromShort(ToShort(B[56], B[57]));
                    Measure3.ProbeFreq = ToShort(B[58], B[59]);

                    if (OnMeassureListReady != null)
                        OnMeassureListReady(this, EventArgs.Empty);

                }
            }

            #endregion
            #region class G100_class
            /// <summary>
            /// Tympanometry status report. Byte 4 holds button bits, byte 5 a single status code
            /// and byte 6 a single completion code.
            /// </summary>
            public class G100_class : baseCmdClass
            {
                public object obj;
                public Boolean_class Button_Probe_LR,
                                     Button_Stim_ICB,
                                        Button_Print,
                                        Button_Setup,
                                        Button_ClearTymp,
                                        Button_ExitSave,
                                        Button_StartCavityCalibration;
                public Boolean_class Ready,
                                        Leake,
                                        Blocked,
                                        Testing_Compliance,
                                        RemoveProbe;
                public Boolean_class SettingsComplete,
                                        PrintingComplete,
                                        DeleteTympComplete,
                                        CavityCalibrationComplete;

                public Boolean_class Button_ShiftKey, Button_TransmitCurrentTymp, Button_StartTympSession, Button_AudioSession;
                public Boolean_class Button_FindMeasurement;
                public G100_class(object _obj)
                {
                    obj = _obj;
                    Button_Probe_LR = new Boolean_class();
                    Button_Stim_ICB = new Boolean_class();
                    Button_Print = new Boolean_class();
                    Button_Setup = new Boolean_class();
                    Button_ClearTymp = new Boolean_class();
                    Button_ExitSave = new Boolean_class();
                    Button_StartCavityCalibration = new Boolean_class();

                    Ready = new Boolean_class();
                    Leake = new Boolean_class();
                    Blocked = new Boolean_class();
                    RemoveProbe = new Boolean_class();
                    Testing_Compliance = new Boolean_class();

                    SettingsComplete = new Boolean_class();
                    PrintingComplete = new Boolean_class();
                    DeleteTympComplete = new Boolean_class();
                    CavityCalibrationComplete = new Boolean_class();
                    Button_ShiftKey = new Boolean_class();
                    Button_TransmitCurrentTymp = new Boolean_class();
                }

                public void ReceiveData(byte[] B)
                {
                    // Byte 4 is tested bit by bit, so several of these seven buttons can be true
                    // at once.
                    Button_Probe_LR.Value = RecivedBitInByte(B[4], 1);
                    Button_Stim_ICB.Value = RecivedBitInByte(B[4], 2);
                    Button_Print.Value = RecivedBitInByte(B[4], 4);
                    Button_Setup.Value = RecivedBitInByte(B[4], 8);
                    Button_ClearTymp.Value = RecivedBitInByte(B[4], 16);
                    Button_ExitSave.Value = RecivedBitInByte(B[4], 32);
                    Button_StartCavityCalibration.Value = RecivedBitInByte(B[4], 64);

                    // Byte 5 is compared as a whole value, not masked, so at most one of these
                    // five flags is true. For example, 3 sets Leake and clears the other four, and
                    // 0 or anything above 5 clears all five.
                    Ready.Value = (B[5] == 1);
                    Testing_Compliance.Value = (B[5] == 2);
                    Leake.Value = (B[5] == 3);
                    Blocked.Value = (B[5] == 4);
                    RemoveProbe.Value = (B[5] == 5);

                    // Byte 6 is also matched as a whole value. A value such as 3 that combines 1
                    // and 2 sets none of these six flags.
                    SettingsComplete.Value = (B[6] == 1);
                    PrintingComplete.Value = (B[6] == 2);
                    DeleteTympComplete.Value = (B[6] == 4);
                    CavityCalibrationComplete.Value = (B[6] == 8);
                    Button_ShiftKey.Value = (B[6] == 16);
                    Button_TransmitCurrentTymp.Value = (B[6] == 32);
                }
            }

            #endregion
            #region class G255_class
            /// <summary>
            /// Receives two 32-bit levels and marks DataReady. ReceiveData only ever sets DataReady
            /// to true, so OnValOn fires again only if a caller resets it to false in between.
            /// </summary>
            public class G255_class : baseCmdClass
            {
                public object obj;
                public int RawLevel;
                public int LevelInput;
                public Boolean_class DataReady;
                public G255_class(object _obj)
                {
                    obj = _obj;
                    DataReady = new Boolean_class();
                }

                public void ReceiveData(byte[] B)
                {
                    // Both levels are signed little-endian ints from bytes 4-7 and 8-11.
                    RawLevel = ToInt(B[4], B[5], B[6], B[7]);
                    LevelInput = ToInt(B[8], B[9], B[10], B[11]);
                    DataReady.Value = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// Group 200 commands: device state, configuration, clock, strings, multi-report data
        /// transfers and session buttons.
        /// </summary>
        public class M200_class
        {
            public M200_class(object _obj)
            {
                G0 = new G0_class(_obj);
                G4 = new G4_class(_obj);
                G6 = new G6_class(_obj);
                G8 = new G8_class(_obj);
                G10 = new G10_class(_obj);
                G12 = new G12_class(_obj);
                G13 = new G13_class(_obj);
                G100 = new G100_class(_obj);
            }

            #region class G0_class
            public G0_class G0;
            /// <summary>
            /// Device state command, with the State short and the Function byte at bytes 4-6 in
            /// both directions. It declares its own LaterExecution and DoNotAnswer, which hide the
            /// base-class fields, and Execute writes neither: byte 2 is always 0.
            /// </summary>
            public class G0_class : baseCmdClass
            {
                public object obj;
                public Short_class State;
                public Boolean_class LaterExecution;
                public Boolean_class DoNotAnswer;
                public byte Function;
                public bool LicensKey_ok;


                public G0_class(object _obj)
                {
                    obj = _obj;
                    State = new Short_class();
                    LaterExecution = new Boolean_class();
                    DoNotAnswer = new Boolean_class();
                    LicensKey_ok = false;
                    Function = 0;
                }

                public void ReceiveData(byte[] B)
                {
                    State.Value = ToShort(B[4], B[5]);
                    Function = B[6];
                }

                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 200; B[1] = 0;
                    B[2] = 0;
                    B[3] = 200;
                    FromShort(State.Value, out B[4], out B[5]);
                    B[6] = Function;
                    SendData(B, ((Info_class)obj).Name);
                    // Waits 100 ms after every send, longer than the default UsbTimingDelay.
                    Sleep(100);
                }
            }
            #endregion
            #region class G4_class
            public G4_class G4;
            /// <summary>
            /// Device configuration: identifiers, the printer baud setting, an equipment byte and
            /// per-output transducer bytes. ReceiveData stores them and raises
            /// OnQuadetorDeviceIDChange. Execute writes them back in the same layout plus three
            /// set-only bytes at 61-63.
            /// </summary>
            public class G4_class : baseCmdClass
            {
                public object obj;
                public byte Function;
                public byte DeviceID;
                byte _HWID;
                public byte HWID
                {
                    get
                    {
                        return _HWID;
                    }
                }
                byte _SDcardID;
                public byte SDcardID
                {
                    get
                    {
                        return _SDcardID;
                    }
                }
                byte _Security;
                public byte Security
                {
                    get
                    {
                        return _Security;
                    }
                }
                short _BaudrateThermoPrinter;
                public short BaudrateThermoPrinter
                {
                    get { return _BaudrateThermoPrinter; }
                    set { _BaudrateThermoPrinter = value; }
                }
                byte _equipment;
                public byte Equipment
                {
                    get
                    {
                        return _equipment;
                    }
                }


                public event EventHandler OnQuadetorDeviceIDChange = delegate { };
                public byte HeadPhone1;
                public byte BoneConducter;
                public byte FreeField;
                public byte FreeFieldAngle;
                public byte HeadPhone2;
                public byte ContralateralPhone;
                public byte TympProbe;
                /// <summary>
                /// Set-only values echoed into bytes 61-63 by Execute. They start at 0 and are
                /// never filled from received reports.
                /// </summary>
                byte _Magic1; public byte Magic1
                {
                    set { _Magic1 = value; }
                }
                byte _Magic2; public byte Magic2
                {
                    set { _Magic2 = value; }
                }
                byte _Magic3; public byte Magic3
                {
                    set { _Magic3 = value; }
                }

                public G4_class(object _obj)
                {
                    obj = _obj;
                }

                public void ReceiveData(byte[] B)
                {
                    Function = B[4];
                    DeviceID = B[5];
                    _HWID = B[6];
                    _SDcardID = B[7];
                    _Security = B[8];
                    BaudrateThermoPrinter = ToShort(B[9], B[10]);
                    _equipment = B[11];
                    HeadPhone1 = B[24];
                    BoneConducter = B[25];
                    FreeField = B[26];
                    FreeFieldAngle = B[27];
                    HeadPhone2 = B[28];
                    ContralateralPhone = B[29];
                    TympProbe = B[31];
                    // Transducer bytes above 70 are stored as 0. FreeFieldAngle is not checked and
                    // is kept as received.
                    if (HeadPhone1 > 70) HeadPhone1 = 0;
                    if (BoneConducter > 70) BoneConducter = 0;
                    if (FreeField > 70) FreeField = 0;
                    if (HeadPhone2 > 70) HeadPhone2 = 0;
                    if (ContralateralPhone > 70) ContralateralPhone = 0;
                    if (TympProbe > 70) TympProbe = 0;

                    // Raised on every report, changed or not, after all fields are updated, so
                    // handlers see a complete set.
                    OnQuadetorDeviceIDChange(this, EventArgs.Empty);
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 200; B[1] = 4;
                    B[2] = 0;
                    B[3] = 200;
                    B[4] = Function;
                    B[5] = DeviceID;

                    // HWID, SDcardID, Security and the equipment byte can only come from the last
                    // received report. Sending before any reply therefore writes zeros in those
                    // bytes.
                    B[6] = HWID;
                    B[7] = SDcardID;
                    B[8] = Security;
                    FromShort(BaudrateThermoPrinter, out B[9], out B[10]);
                    B[11] = _equipment;
                    B[24] = HeadPhone1;
                    B[25] = BoneConducter;
                    B[26] = FreeField;
                    B[27] = FreeFieldAngle;
                    B[28] = HeadPhone2;
                    B[29] = ContralateralPhone;
                    B[31] = TympProbe;
                    B[61] = _Magic1;
                    B[62] = _Magic2;
                    B[63] = _Magic3;
                    SendData(B, ((Info_class)obj).Name);
                    Sleep(UsbTimingDelay);
                }
            }
            #endregion
            #region class G6_class
            public G6_class G6;
            /// <summary>
            /// Device clock. ReceiveData builds a UTC DateTime from the received fields and raises
            /// OnDateTimeReceived; Execute sends the datetime field back with the timezone and
            /// summer-time bytes.
            /// </summary>
            public class G6_class : baseCmdClass
            {
                public event EventHandler OnDateTimeReceived = delegate { };

                public object obj;

                public Byte_class Function;
                public byte State;
                public byte Year;
                public byte Month;
                public byte Day;
                public byte Hour;
                public byte Minute;
                public byte sec;
                public sbyte TimezoneHH;
                public sbyte TimezoneMM;
                public byte SummerTime;
                public sbyte Calib;
                public DateTime datetime;

                public G6_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                }
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    State = B[5];
                    Year = B[6];
                    Month = B[7];
                    Day = B[8];
                    Hour = B[9];
                    Minute = B[10];
                    sec = B[11];
                    // Timezone and calibration bytes are reinterpreted as signed, so 0xFE reads as
                    // -2.
                    TimezoneHH = (sbyte)B[12];
                    TimezoneMM = (sbyte)B[13];
                    SummerTime = B[14];
                    Calib = (sbyte)B[15];
                    // The year byte is an offset from 2000. Invalid parts such as month 0 or day
                    // 32 make the DateTime constructor throw, and then the event is not raised.
                    Int32 y = 2000 + Year;
                    datetime = new DateTime(y, Month, Day, Hour, Minute, sec, DateTimeKind.Utc);
                    OnDateTimeReceived(this, EventArgs.Empty);
                }

                /// <summary>
                /// Reads the public datetime field, not the Year..sec fields, so callers set
                /// datetime before calling. The year goes out as datetime.Year - 2000 cast to a
                /// byte, which keeps only the low 8 bits. Calibration is written only when State is
                /// 2; otherwise byte 15 stays 0.
                /// </summary>
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 200;
                    B[1] = 6;
                    B[2] = 0;
                    B[3] = 200;
                    Int32 y = (Int32)datetime.Year - 2000;
                    B[4] = Function.Value;
                    B[5] = State;
                    B[6] = (byte)y;
                    B[7] = (byte)datetime.Month;
                    B[8] = (byte)datetime.Day;
                    B[9] = (byte)datetime.Hour;
                    B[10] = (byte)datetime.Minute;
                    B[11] = (byte)datetime.Second;
                    B[12] = (byte)TimezoneHH;
                    B[13] = (byte)TimezoneMM;
                    B[14] = SummerTime;
                    if (State == 2) B[15] = (byte)Calib;
                    SendData(B, ((Info_class)obj).Name);
                    Sleep(UsbTimingDelay);
                }
            }
            #endregion
            #region class G8_class
            public G8_class G8;
            /// <summary>
            /// Reads or writes one device string chosen by StringID, with text of up to 56
            /// characters from byte 6.
            /// </summary>
            public class G8_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class StringID;
                public String_class Text;

                public G8_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    StringID = new Byte_class();
                    Text = new String_class();
                }
                /// <summary>
                /// Copies bytes 6-62 (57 characters) and keeps the text up to the first zero. When
                /// none of those bytes is zero, IndexOf returns -1 and Substring throws
                /// ArgumentOutOfRangeException.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    StringID.Value = B[5];
                    Char[] C = new char[57];

                    for (int i = 6; i < 63; i++)
                    {
                        try
                        {
                            C[i - 6] = (char)B[i];
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                    string s = new string(C);
                    Text.Value = s.Substring(0, s.IndexOf('\0'));
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 200; B[1] = 8;
                    B[2] = 0; B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = StringID.Value;
                    // Cut to 56 characters so that the terminator at 6 + length lands at byte 62
                    // at most. Truncating writes through Text.Value and raises its OnChanged
                    // before OnChangedBoolean is cleared below.
                    if (Text.Value.Length > 56) Text.Value = Text.Value.Substring(0, 56);
                    Char[] C = Text.Value.ToCharArray();
                    for (int i = 0; i < C.Length; i++)
                    {
                        B[6 + i] = (byte)C[i];
                    }
                    B[C.Length + 6] = (byte)0;
                    // Clearing the flag marks the current text as sent, so OnChangedBoolean
                    // afterwards signals only edits made since this Execute.
                    Text.OnChangedBoolean = false;
                    SendData(B, ((Info_class)obj).Name);
                    Sleep(UsbTimingDelay);
                }
            }
            #endregion
            #region class G10_class
            public G10_class G10;
            /// <summary>
            /// Reassembles a data block that arrives over several reports, with up to 56 payload
            /// bytes per report starting at byte 8.
            /// </summary>
            public class G10_class : baseCmdClass
            {
                public object obj;
                public Short_class TotalLenght;
                public Short_class Lenght;
                public bool FirstTransmission;
                public byte[] BlockMoverArray;
                public Boolean_class DataReady;

                public G10_class(object _obj)
                {
                    obj = _obj;
                    TotalLenght = new Short_class();
                    Lenght = new Short_class();
                    DataReady = new Boolean_class();
                }
                /// <summary>
                /// Byte 6 = 1 marks the first report: bytes 4-5 then hold the total length, a
                /// buffer of that size is allocated and the first chunk copied. Later reports hold
                /// in bytes 4-5 the length still remaining, so their chunk starts at TotalLenght -
                /// remaining. For a total of 120: the first report fills 0-55, the next says 64 and
                /// fills 56-111, and the last says 8, fills 112-119 and sets DataReady because 8 is
                /// at most 56.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    if (B[6] == 1) FirstTransmission = true; else FirstTransmission = false;
                    short NumberOfBytes = 0;
                    if (FirstTransmission)
                    {
                        DataReady.Value = false;
                        TotalLenght.Value = ToShort(B[4], B[5]);
                        // A negative total allocates an empty buffer, and the copy count below is
                        // then capped to 0.
                        BlockMoverArray = new byte[TotalLenght.Value < 0 ? 0 : TotalLenght.Value];
                        Lenght.Value = TotalLenght.Value;

                        NumberOfBytes = Lenght.Value;
                        if (NumberOfBytes > 56) NumberOfBytes = 56;
                        if (NumberOfBytes > BlockMoverArray.Length) NumberOfBytes = (short)BlockMoverArray.Length;
                        for (int i = 0; i < NumberOfBytes; i++)
                        {
                            BlockMoverArray[i] = B[i + 8];
                        }
                    }
                    else
                    {
                        Lenght.Value = ToShort(B[4], B[5]);
                        int i_first = TotalLenght.Value - Lenght.Value;
                        NumberOfBytes = Lenght.Value;
                        if (NumberOfBytes > 56) NumberOfBytes = 56;
                        // A continuation that arrives before any first report, or one whose
                        // remaining length exceeds the total, copies nothing. Otherwise the copy
                        // is trimmed so it never runs past the end of the buffer.
                        if (BlockMoverArray == null || i_first < 0) NumberOfBytes = 0;
                        else if (i_first + NumberOfBytes > BlockMoverArray.Length) NumberOfBytes = (short)(BlockMoverArray.Length - i_first);
                        for (int i = 0; i < NumberOfBytes; i++)
                        {
                            BlockMoverArray[i + i_first] = B[i + 8];
                        }
                    }
                    // DataReady goes true once the length in the current report fits in one
                    // report. It is set false only on a first report, so each new transfer
                    // produces a fresh OnValOn.
                    if (Lenght.Value <= 56)
                    {
                        DataReady.Value = true;
                    }
                }
            }
            #endregion
            #region class G12_class
            public G12_class G12;
            /// <summary>
            /// Starts a data transfer with a 32-bit total length. Only the first 56 bytes are
            /// copied here, and DataReady is set only when the whole block fits in this one report.
            /// </summary>
            public class G12_class : baseCmdClass
            {
                public object obj;
                public Byte_class Behave;
                public Int_class TotalLength;
                public byte[] BlockMoverArray;
                public Boolean_class DataReady;

                public G12_class(object _obj)
                {
                    obj = _obj;
                    TotalLength = new Int_class();
                    DataReady = new Boolean_class();
                }
                /// <summary>
                /// For a length of 200, 56 bytes land at 0-55 and DataReady stays false. A negative
                /// length gives an empty buffer and no copy, yet it still sets DataReady because it
                /// is at most 56.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    DataReady.Value = false;
                    TotalLength.Value = ToInt(B[4], B[5], B[6], B[7]);
                    BlockMoverArray = new byte[Math.Max(0, TotalLength.Value)];

                    int NumberOfBytes = TotalLength.Value;

                    if (NumberOfBytes > 56) NumberOfBytes = 56;
                    for (int i = 0; i < NumberOfBytes; i++)
                    {
                        BlockMoverArray[i] = B[i + 8];
                    }
                    if (TotalLength.Value <= 56) DataReady.Value = true;
                }
            }
            #endregion
            #region class G13_class
            public G13_class G13;
            /// <summary>
            /// Handles only reports whose byte 2 is 2. Any other value is stored in Behave and
            /// otherwise ignored. When it does handle a report, it works like G12 but with a
            /// remaining length instead of a total.
            /// </summary>
            public class G13_class : baseCmdClass
            {
                public object obj;
                public Byte_class Behave;
                public Int_class RemainingLength;
                public byte[] BlockMoverArray;
                public Boolean_class DataReady;

                public G13_class(object _obj)
                {
                    obj = _obj;
                    Behave = new Byte_class();
                    RemainingLength = new Int_class();
                    DataReady = new Boolean_class();
                }
                /// <summary>
                /// Byte 2 is the flags byte in outgoing reports; here it is read as a selector on
                /// incoming ones.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Behave.Value = B[2];
                    if (Behave.Value == 2)
                    {
                        DataReady.Value = false;
                        RemainingLength.Value = ToInt(B[4], B[5], B[6], B[7]);
                        BlockMoverArray = new byte[Math.Max(0, RemainingLength.Value)];
                        int NumberOfBytes = RemainingLength.Value;

                        if (NumberOfBytes > 56) NumberOfBytes = 56;
                        for (int i = 0; i < NumberOfBytes; i++)
                        {
                            BlockMoverArray[i] = B[i + 8];
                        }
                        if (RemainingLength.Value <= 56) DataReady.Value = true;
                    }
                }
            }
            #endregion
            #region class G100_class
            public G100_class G100;
            /// <summary>
            /// Session start buttons in masks 1 and 2 of byte 4, decoded independently, so both can
            /// be true at once.
            /// </summary>
            public class G100_class : baseCmdClass
            {
                public object obj;
                public Boolean_class Button_StartTympSession, Button_StartAudioSession;
                public G100_class(object _obj)
                {
                    obj = _obj;
                    Button_StartTympSession = new Boolean_class();
                    Button_StartAudioSession = new Boolean_class();
                }

                public void ReceiveData(byte[] B)
                {
                    Button_StartTympSession.Value = RecivedBitInByte(B[4], 1);
                    Button_StartAudioSession.Value = RecivedBitInByte(B[4], 2);
                }
            }
            #endregion

        }

        /// <summary>
        /// Group 240 commands. Every Execute here follows one pattern: a header with LaterExecution
        /// and DoNotAnswer in byte 2, a few payload bytes, a send only when the report differs from
        /// the last or ForceExecute is set, then a UsbTimingDelay wait whether or not anything was
        /// sent.
        /// </summary>
        public class M240_class
        {
            public M240_class(object _obj)
            {
                G0 = new G0_class(_obj);
                G1 = new G1_class(_obj);
                G2 = new G2_class(_obj);
                G5 = new G5_class(_obj);
                G8 = new G8_class(_obj);
                G10 = new G10_class(_obj);
                G11 = new G11_class(_obj);
                G12 = new G12_class(_obj);
                G13 = new G13_class(_obj);
                G15 = new G15_class(_obj);
                G20 = new G20_class(_obj);
                G21 = new G21_class(_obj);
                G22 = new G22_class(_obj);
                G42 = new G42_class(_obj);
                G45 = new G45_class(_obj);
                G170 = new G170_class(_obj);
            }

            /// <summary>
            /// Same comparison as in M0_class, used here for the duplicate check together with
            /// ForceExecute.
            /// </summary>
            static bool ArraysEqual<T>(T[] a1, T[] a2)
            {
                if (ReferenceEquals(a1, a2))
                    return true;

                if (a1 == null || a2 == null)
                    return false;

                if (a1.Length != a2.Length)
                    return false;

                EqualityComparer<T> comparer = EqualityComparer<T>.Default;
                for (int i = 0; i < a1.Length; i++)
                {
                    if (!comparer.Equals(a1[i], a2[i])) return false;
                }
                return true;
            }

            #region class G0_class
            public G0_class G0;
            /// <summary>
            /// Header-only command 0. Its report differs only by the two flag bits, so after the
            /// first send it goes out again only when ForceExecute is set or a flag bit changes.
            /// </summary>
            public class G0_class : baseCmdClass
            {
                public object obj;
                public Byte_class Type;


                public G0_class(object _obj)
                {
                    obj = _obj;
                }
                /// <summary>
                /// With no payload, the duplicate check compares just the header bytes.
                /// </summary>
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 0;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                { 
                }
            }
            #endregion
            #region class G1_class
            public G1_class G1;
            /// <summary>
            /// Header-only command 1. Like G0, it repeats only when forced or when a header flag
            /// changes.
            /// </summary>
            public class G1_class : baseCmdClass
            {
                public object obj;
                public Byte_class Type;

                public G1_class(object _obj)
                {
                    obj = _obj;
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 1;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {

                }
            }
            #endregion
            #region class G2_class
            public G2_class G2;
            /// <summary>
            /// Header-only command 2, with the same repeat rule as G0 and G1.
            /// </summary>
            public class G2_class : baseCmdClass
            {
                public object obj;
                public Byte_class Type;

                public G2_class(object _obj)
                {
                    obj = _obj;
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 2;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {

                }
            }
            #endregion
            #region class G5_class
            public G5_class G5;
            /// <summary>
            /// Sends a frequency short in bytes 4-5 and reads it back from the same place.
            /// USB200_class.ReceiveData routes only command 0 of group 240, so this ReceiveData
            /// runs only when called directly.
            /// </summary>
            public class G5_class : baseCmdClass
            {
                public object obj;
                public Short_class Freq;

                public G5_class(object _obj)
                {
                    obj = _obj;
                    Freq = new Short_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 5;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    FromShort(Freq.Value, out B[4], out B[5]);
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Freq.Value = ToShort(B[4], B[5]);
                }
            }
            #endregion
            #region class G8_class
            public G8_class G8;
            /// <summary>
            /// A level short, a route byte and an interrupter byte at bytes 4-7, read back from the
            /// same offsets.
            /// </summary>
            public class G8_class : baseCmdClass
            {
                public object obj;
                public Short_class Level;
                public Byte_class Route;
                public Byte_class Interrupter;


                public G8_class(object _obj)
                {
                    obj = _obj;
                    Level = new Short_class();
                    Route = new Byte_class();
                    Interrupter = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 8;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    FromShort(Level.Value, out B[4], out B[5]);
                    B[6] = Route.Value;
                    B[7] = Interrupter.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Level.Value = ToShort(B[4], B[5]);
                    Route.Value = B[6];
                    Interrupter.Value = B[7];
                }
            }
            #endregion
            #region class G10_class
            public G10_class G10;
            /// <summary>
            /// A single mode byte at byte 4. Because of the duplicate check, setting the same mode
            /// twice sends once unless ForceExecute is set.
            /// </summary>
            public class G10_class : baseCmdClass
            {
                public object obj;
                public Byte_class mode;

                public G10_class(object _obj)
                {
                    obj = _obj;
                    mode = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 10;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = mode.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    mode.Value = B[4];
                }
            }
            #endregion
            #region class G11_class
            public G11_class G11;
            /// <summary>
            /// A single type byte at byte 4 in both directions.
            /// </summary>
            public class G11_class : baseCmdClass
            {
                public object obj;
                public Byte_class Type;

                public G11_class(object _obj)
                {
                    obj = _obj;
                    Type = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 11;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Type.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Type.Value = B[4];
                }
            }
            #endregion
            #region class G12_class
            public G12_class G12;
            /// <summary>
            /// A single gain byte at byte 4 in both directions.
            /// </summary>
            public class G12_class : baseCmdClass
            {
                public object obj;
                public Byte_class Gain;

                public G12_class(object _obj)
                {
                    obj = _obj;
                    Gain = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 12;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Gain.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Gain.Value = B[4];
                }
            }
            #endregion
            #region class G13_class
            public G13_class G13;
            /// <summary>
            /// Sensor and input bytes at 4 and 5 in both directions.
            /// </summary>
            public class G13_class : baseCmdClass
            {
                public object obj;
                public Byte_class Sensor;
                public Byte_class Input;

                public G13_class(object _obj)
                {
                    obj = _obj;
                    Sensor = new Byte_class();
                    Input = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 13;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Sensor.Value;
                    B[5] = Input.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Sensor.Value = B[4];
                    Input.Value = B[5];
                }
            }
            #endregion
            #region class G15_class
            public G15_class G15;
            /// <summary>
            /// Header-only command 15, with the same repeat rule as G0.
            /// </summary>
            public class G15_class : baseCmdClass
            {
                public object obj;
                public Byte_class Type;

                public G15_class(object _obj)
                {
                    obj = _obj;
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 15;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {

                }
            }
            #endregion
            #region class G20_class
            public G20_class G20;
            /// <summary>
            /// Header-only command 20, with the same repeat rule as G0.
            /// </summary>
            public class G20_class : baseCmdClass
            {
                public object obj;
                public Byte_class Type;

                public G20_class(object _obj)
                {
                    obj = _obj;
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 20;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    
                }
            }
            #endregion
            #region class G21_class
            public G21_class G21;
            /// <summary>
            /// Window and content bytes at 4 and 5. G22 uses the same layout under command 22.
            /// </summary>
            public class G21_class : baseCmdClass
            {
                public object obj;
                public Byte_class Window;
                public Byte_class Content;

                public G21_class(object _obj)
                {
                    obj = _obj;
                    Window = new Byte_class();
                    Content = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 21;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Window.Value;
                    B[5] = Content.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Window.Value = B[4];
                    Content.Value = B[5];
                }
            }
            #endregion
            #region class G22_class
            public G22_class G22;
            /// <summary>
            /// Same window and content layout as G21, but under command 22.
            /// </summary>
            public class G22_class : baseCmdClass
            {
                public object obj;
                public Byte_class Window;
                public Byte_class Content;

                public G22_class(object _obj)
                {
                    obj = _obj;
                    Window = new Byte_class();
                    Content = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 22;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Window.Value;
                    B[5] = Content.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Window.Value = B[4];
                    Content.Value = B[5];
                }
            }
            #endregion
            #region class G42_class
            public G42_class G42;
            /// <summary>
            /// Port and flag bytes at 4 and 5 in both directions.
            /// </summary>
            public class G42_class : baseCmdClass
            {
                public object obj;
                public Byte_class Port;
                public Byte_class Flag;

                public G42_class(object _obj)
                {
                    obj = _obj;
                    Port = new Byte_class();
                    Flag = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 42;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Port.Value;
                    B[5] = Flag.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Port.Value = B[4];
                    Flag.Value = B[5];
                }
            }
            #endregion
            #region class G45_class
            public G45_class G45;
            /// <summary>
            /// Header-only command 45. The duplicate check shares a line with the byte 3
            /// assignment, but it still runs after the header is complete.
            /// </summary>
            public class G45_class : baseCmdClass
            {
                public object obj;


                public G45_class(object _obj)
                {
                    obj = _obj;
                }
                public void Execute()
                {

                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 45;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);

                    B[3] = 200; if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {

                }
            }
            #endregion
            #region class G100_class
            /// <summary>
            /// A test type byte at byte 4 in both directions, under command 100 of group 240.
            /// </summary>
            public class G100_class : baseCmdClass
            {
                public object obj;
                public Byte_class TestType;

                public G100_class(object _obj)
                {
                    obj = _obj;
                    TestType = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 100;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200; B[4] = TestType.Value;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    TestType.Value = B[4];
                }
            }
            #endregion
            #region class G170_class
            public G170_class G170;
            /// <summary>
            /// A function byte at byte 4 plus three fixed bytes at 61-63 on every send. Those fixed
            /// bytes take part in the duplicate check like the rest of the report.
            /// </summary>
            public class G170_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;

                public G170_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();

                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 170;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Function.Value;
                    B[61] = 219;
                    B[62] = 57;
                    B[63] = 197;
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                }
            }
            #endregion
            #region class G180_class
            /// <summary>
            /// File-operation command: a function byte, a CRC16 short at 5-6, a result byte at 7
            /// and an ASCII path from byte 8.
            /// </summary>
            public class G180_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Short_class CRC16;
                public Byte_class FRESULT;
                public String_class AbsolutePath;

                public G180_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    CRC16 = new Short_class();
                    FRESULT = new Byte_class();
                    AbsolutePath = new String_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 240; B[1] = 180;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Function.Value;
                    FromShort(CRC16.Value, out B[5], out B[6]);
                    B[7] = FRESULT.Value;
                    byte[] ASCII_Bytes;
                    // The path is written with no terminator and no length limit. Bytes after it
                    // stay 0 from the fresh array, and a path longer than 56 characters indexes
                    // past byte 63 and throws IndexOutOfRangeException.
                    FromASCIIString(AbsolutePath.Value, out ASCII_Bytes);
                    int i = 8;
                    for (int j = 0; j < ASCII_Bytes.Length; j++)
                    {
                        B[i] = ASCII_Bytes[j];
                        i++;
                    }
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                /// <summary>
                /// Reads all 56 bytes after byte 8 as ASCII. The resulting path keeps any trailing
                /// '\0' characters instead of stopping at the first zero, so it differs from a path
                /// set without them.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    CRC16.Value = ToShort(B[5], B[6]);
                    FRESULT.Value = B[7];
                    byte[] _AbsolutePath = new byte[56];
                    Array.Copy(B, 8, _AbsolutePath, 0, _AbsolutePath.Length);
                    AbsolutePath.Value = System.Text.Encoding.ASCII.GetString(_AbsolutePath);
                }
            }
            #endregion
        }

        /// <summary>
        /// Group 250: calibration tables, reference values, pressure, table names and mode. G80
        /// honours ForceExecute, G81, G84, G90 and G91 only suppress duplicates, and G92 and G100
        /// send on every call.
        /// </summary>
        public class M250_class
        {
            public M250_class(object _obj)
            {
                G80 = new G80_class(_obj);
                G81 = new G81_class(_obj);
                G84 = new G84_class(_obj);
                G90 = new G90_class(_obj);
                G91 = new G91_class(_obj);
                G92 = new G92_class(_obj);
                G100 = new G100_class(_obj);
            }

            /// <summary>
            /// Same comparison as in M0_class.
            /// </summary>
            static bool ArraysEqual<T>(T[] a1, T[] a2)
            {
                if (ReferenceEquals(a1, a2))
                    return true;

                if (a1 == null || a2 == null)
                    return false;

                if (a1.Length != a2.Length)
                    return false;

                EqualityComparer<T> comparer = EqualityComparer<T>.Default;
                for (int i = 0; i < a1.Length; i++)
                {
                    if (!comparer.Equals(a1[i], a2[i])) return false;
                }
                return true;
            }

            #region class G80_class
            public G80_class G80;
            /// <summary>
            /// Calibration table command. Function, transducer, ear and input sit at bytes 4-7, and
            /// the 21 calibration shorts follow from byte 10 to byte 51.
            /// </summary>
            public class G80_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class Transducer;
                public Byte_class Ear;
                public Byte_class Input;
                public Short_Array_class Calibration;


                public G80_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    Transducer = new Byte_class();
                    Ear = new Byte_class();
                    Input = new Byte_class();
                    Calibration = new Short_Array_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 250; B[1] = 80;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = Transducer.Value;
                    B[6] = Ear.Value;
                    B[7] = Input.Value;
                    // Loops over however many values the array holds. 21 values end at byte 51,
                    // and an array of more than 27 values would need bytes past 63.
                    for (int i = 0; i < Calibration.Values.Length; i++)
                    {
                        int j = 10;
                        FromShort(Calibration.Values[i], out B[j + i * 2], out B[j + i * 2 + 1]);
                    }
                    if (!ArraysEqual<byte>(LastByteArray, B) || ForceExecute)
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false; ForceExecute = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                /// <summary>
                /// Always decodes exactly 21 values into a new array, so Calibration.OnChanged
                /// fires on every report, even an identical one.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    Transducer.Value = B[5];
                    Ear.Value = B[6];
                    Input.Value = B[7];
                    short[] _Calibration_Values = new short[21];
                    for (int i = 0; i < 21; i++)
                    {
                        int j = 10 + i * 2;
                        _Calibration_Values[i] = ToShort(B[j], B[j + 1]);
                    }
                    Calibration.Values = _Calibration_Values;
                }
            }
            #endregion
            #region class G81_class
            public G81_class G81;
            /// <summary>
            /// A single calibration value for one frequency index. Byte 8 selects the index, bytes
            /// 10-11 carry the value, and byte 9 stays 0.
            /// </summary>
            public class G81_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class Transducer;
                public Byte_class Ear;
                public Byte_class Input;
                public Byte_class Frequency;
                public Short_class CalValue;


                public G81_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    Transducer = new Byte_class();
                    Ear = new Byte_class();
                    Input = new Byte_class();
                    Frequency = new Byte_class();
                    CalValue = new Short_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 250; B[1] = 81;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = Transducer.Value;
                    B[6] = Ear.Value;
                    B[7] = Input.Value;
                    B[8] = Frequency.Value;
                    FromShort(CalValue.Value, out B[10], out B[11]);
                    if (!ArraysEqual<byte>(LastByteArray, B))
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    Transducer.Value = B[5];
                    Ear.Value = B[6];
                    Input.Value = B[7];
                    Frequency.Value = B[8];
                    CalValue.Value = ToShort(B[10], B[11]);
                }
            }
            #endregion
            #region class G84_class
            public G84_class G84;
            /// <summary>
            /// Pressure command with mode, status and a signed pressure short at 4-7. Byte 2 is
            /// always 0 here, so the header flags are never sent, even though DoNotAnswer is
            /// cleared after a send.
            /// </summary>
            public class G84_class : baseCmdClass
            {
                public object obj;
                public Byte_class Mode;
                public Byte_class Status;
                public Short_class Pressure;

                public G84_class(object _obj)
                {
                    obj = _obj;
                    Mode = new Byte_class();
                    Status = new Byte_class();
                    Pressure = new Short_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 250; B[1] = 84;
                    B[2] = 0;
                    B[3] = 200;
                    B[4] = Mode.Value;
                    B[5] = Status.Value;
                    FromShort(Pressure.Value, out B[6], out B[7]);
                    if (!ArraysEqual<byte>(LastByteArray, B))
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false;
                        LastByteArray = B;
                    } Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Mode.Value = B[4];
                    Status.Value = B[5];
                    Pressure.Value = ToShort(B[6], B[7]);
                }
            }
            #endregion
            #region class G90_class
            public G90_class G90;
            /// <summary>
            /// Reference table command. Execute writes every element of RETSPL.Values from byte 10,
            /// in the same layout as G80.
            /// </summary>
            public class G90_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class Transducer;
                public Byte_class Ear;
                public Byte_class Input;
                public Short_Array_class RETSPL;

                public G90_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    Transducer = new Byte_class();
                    Ear = new Byte_class();
                    Input = new Byte_class();
                    RETSPL = new Short_Array_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 250; B[1] = 90;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = Transducer.Value;
                    B[6] = Ear.Value;
                    B[7] = Input.Value;
                    for (int i = 0; i < RETSPL.Values.Length; i++)
                    {
                        int j = 10;
                        FromShort(RETSPL.Values[i], out B[j + i * 2], out B[j + i * 2 + 1]);
                    }
                    if (!ArraysEqual<byte>(LastByteArray, B))
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                /// <summary>
                /// Decodes only the first 11 values (bytes 10-31) into a fresh 21-element array, so
                /// elements 11-20 are 0 after each report. As with G80, the new array raises
                /// OnChanged every time.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    Transducer.Value = B[5];
                    Ear.Value = B[6];
                    Input.Value = B[7];
                    short[] _RETSPL_Values = new short[21];
                    for (int i = 0; i < 11; i++)
                    {
                        int j = 10 + i * 2;
                        _RETSPL_Values[i] = ToShort(B[j], B[j + 1]);
                    }
                    RETSPL.Values = _RETSPL_Values;
                }
            }
            #endregion
            #region class G91_class
            public G91_class G91;
            /// <summary>
            /// A single reference value for one frequency index, in the same layout as G81.
            /// </summary>
            public class G91_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class Transducer;
                public Byte_class Ear;
                public Byte_class Input;
                public Byte_class Frequency;
                public Short_class RETSPL;

                public G91_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    Transducer = new Byte_class();
                    Ear = new Byte_class();
                    Input = new Byte_class();
                    Frequency = new Byte_class();
                    RETSPL = new Short_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 250; B[1] = 91;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = Transducer.Value;
                    B[6] = Ear.Value;
                    B[7] = Input.Value;
                    B[8] = Frequency.Value;
                    FromShort(RETSPL.Value, out B[10], out B[11]);
                    if (!ArraysEqual<byte>(LastByteArray, B))
                    {
                        SendData(B, ((Info_class)obj).Name);
                        DoNotAnswer.Value = false;
                        LastByteArray = B;
                    }
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    Transducer.Value = B[5];
                    Ear.Value = B[6];
                    Input.Value = B[7];
                    Frequency.Value = B[8];
                    RETSPL.Value = ToShort(B[10], B[11]);
                }
            }
            #endregion
            #region class G92_class
            public G92_class G92;
            /// <summary>
            /// Names a table for a transducer and an input. Byte 6 stays 0, and the name starts at
            /// byte 10.
            /// </summary>
            public class G92_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class Transducer;
                public Byte_class Input;
                public String_class NameOfTable;

                public G92_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    Transducer = new Byte_class();
                    Input = new Byte_class();
                    NameOfTable = new String_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 250; B[1] = 92;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = Transducer.Value;
                    B[7] = Input.Value;
                    // The name is cut to 49 characters, so its terminator at 10 + length lands at
                    // byte 59 at most. Truncating writes through NameOfTable.Value and raises its
                    // OnChanged.
                    if (NameOfTable.Value.Length > 49) NameOfTable.Value = NameOfTable.Value.Substring(0, 49);
                    Char[] Cs = NameOfTable.Value.ToCharArray();
                    for (int i = 0; i < Cs.Length; i++)
                    {
                        B[10 + i] = (byte)Cs[i];
                    }
                    B[Cs.Length + 10] = (byte)0;
                    // Sent on every call. LastByteArray is still updated, so switching this
                    // command to a duplicate check would compare against the last report sent.
                    SendData(B, ((Info_class)obj).Name);
                    DoNotAnswer.Value = false;
                    LastByteArray = B;
                    Sleep(UsbTimingDelay);
                }
                /// <summary>
                /// Copies bytes 10-63 and keeps the text up to the first zero. When none of those
                /// 54 bytes is zero, IndexOf gives -1 and Substring throws. Input at byte 7 is not
                /// read back.
                /// </summary>
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    Transducer.Value = B[5];
                    Char[] C = new char[54];
                    for (int i = 10; i < 64; i++)
                    {
                        try
                        {
                            C[i - 10] = (char)B[i];
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                    string s = new string(C);
                    NameOfTable.Value = s.Substring(0, s.IndexOf('\0'));
                }
            }
            #endregion
            #region class G100_class
            public G100_class G100;
            /// <summary>
            /// Function and SPL/HL mode bytes at 4 and 5, sent on every call and read back from the
            /// same offsets.
            /// </summary>
            public class G100_class : baseCmdClass
            {
                public object obj;
                public Byte_class Function;
                public Byte_class Mode_SPL_HL;

                public G100_class(object _obj)
                {
                    obj = _obj;
                    Function = new Byte_class();
                    Mode_SPL_HL = new Byte_class();
                }
                public void Execute()
                {
                    byte[] B = new byte[64];
                    B[0] = 250; B[1] = 100;
                    B[2] = SetBitInByte(LaterExecution.Value, B[2], 1);
                    B[2] = SetBitInByte(DoNotAnswer.Value, B[2], 2);
                    B[3] = 200;
                    B[4] = Function.Value;
                    B[5] = Mode_SPL_HL.Value;
                    SendData(B, ((Info_class)obj).Name);
                    Sleep(UsbTimingDelay);
                }
                public void ReceiveData(byte[] B)
                {
                    Function.Value = B[4];
                    Mode_SPL_HL.Value = B[5];
                }
            }
            #endregion
        }

        /// <summary>
        /// Handler type for M100.G3.OnComplianceValueReady; the arguments carry the filled curve.
        /// </summary>
        public delegate void ComplCurvEventHandler(object sender, ComplCurvDataSendEventArgs args);
        /// <summary>
        /// Handler type for M100.G4.OnReflexValueReady; the arguments carry the filled reflex
        /// curve.
        /// </summary>
        public delegate void ReflexCurvEventHandler(object sender, ReflexCurvDataSendEventArgs args);

        /// <summary>
        /// Action values for M0.G1.Action. They are not in the repository: COMPLETE_AUDIOGRAM takes
        /// 3 and AUTOTEST_ENDS 0, as "clear all stored curves" and "end current mode" do on M100.G1;
        /// AUTOTEST_START takes 9, which no panel uses for another M0.G1 action.
        /// </summary>
        public class G1Class
        {
            public enum Aon1Action : short
            {
                AUTOTEST_ENDS = 0,
                COMPLETE_AUDIOGRAM = 3,
                AUTOTEST_START = 9,
            }
        }

        /// <summary>
        /// Names the source of a change as an int-backed value, where 0 means unknown.
        /// </summary>
        public enum EventSenderEnum : int
        {
            unknown = 0,
            CursorControl = 1,
            Controlpanel = 2,
            Intrument = 3,
        }

        /// <summary>
        /// Output routes. The values jump from 13 to 21 and from 23 to 50, so code that converts
        /// numbers to this enum must not assume a contiguous range.
        /// </summary>
        public enum OutputEnum : int
        {
            Unknown = 0,
            NoSignalOutput = 1,
            AirConductorLeft = 2,
            AirConductorRight = 3,
            AirConductorBinaural = 4,
            BoneConductorLeft = 5,
            BoneConductorRight = 6,
            BoneConductorBinaural = 7,
            FreeFieldLeft = 8,
            FreeFieldRight = 9,
            FreeFieldBinaural = 10,
            InsertPhoneLeft = 11,
            InsertPhoneRight = 12,
            InsertPhoneBinaural = 13,
            User1 = 21,
            User2 = 22,
            User3 = 23,
            TympProbeSpeaker = 50,
            ContralateralHeadset = 51,
        }
    }
}
