// Stand-in for the audiometer behind UsbLibrary (the USB HID device itself, not available here):
// a plain simulated audiometer that answers the byte protocol as Quadetor's USBForm builds and parses it.
// Its identity, transducers and the simulated patient's thresholds come from its data file (key=value lines).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UsbLibrary
{
    /// <summary>
    /// One simulated audiometer, read from a data file. Payloads are 64 bytes; the command or
    /// control id sits at payload[3] (200 marks a USB200 frame, module in [0], group in [1]).
    /// </summary>
    public partial class SimulatedAudiometer
    {
        static readonly int[] FrequencyTable = { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };

        public readonly string DataFile;
        public int VendorId, ProductId;
        public byte DeviceTypeIndex, HWPrint, Security, Equipment;
        public string Manufacturer = "", Model = "", Serial = "", CalibrationDate = "";
        public int Firmware;
        public int ReactionTimeMs = 150;
        public int StatusIntervalMs = 250;
        bool _interruptTransfer;
        byte[] _transducers = new byte[7]; // H1, Bone, FF, H2, FF angle, contralateral, tymp probe
        readonly Dictionary<string, int> _thresholds = new Dictionary<string, int>();
        readonly List<int> _calValues = new List<int>();

        // Device state set by the host
        byte _freqIndex, _attIndex, _control, _maskIndex;
        byte[] _m0g0 = new byte[64];
        short _m200State;
        int _toneSerial;

        /// <summary>Replies go out through this callback: (payload made when due, delay in ms); a null payload sends nothing.</summary>
        public Action<Func<byte[]>, int> Reply;

        void Send(byte[] payload) { Reply(() => payload, 1); }

        public SimulatedAudiometer(string dataFile)
        {
            DataFile = dataFile;
            foreach (string raw in File.ReadAllLines(dataFile))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq).Trim(), val = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "VendorId": VendorId = Convert.ToInt32(val, 16); break;
                    case "ProductId": ProductId = Convert.ToInt32(val, 16); break;
                    case "DeviceTypeIndex": DeviceTypeIndex = byte.Parse(val); break;
                    case "HWPrint": HWPrint = byte.Parse(val); break;
                    case "Security": Security = byte.Parse(val); break;
                    case "Equipment": Equipment = byte.Parse(val); break;
                    case "Manufacturer": Manufacturer = val; break;
                    case "Model": Model = val; break;
                    case "Serial": Serial = val; break;
                    case "Firmware": Firmware = int.Parse(val); break;
                    case "CalibrationDate": CalibrationDate = val; break;
                    case "ReactionTimeMs": ReactionTimeMs = int.Parse(val); break;
                    case "StatusIntervalMs": StatusIntervalMs = int.Parse(val); break;
                    case "Transducers":
                        string[] t = val.Split(',');
                        for (int i = 0; i < t.Length && i < _transducers.Length; i++) _transducers[i] = byte.Parse(t[i].Trim());
                        break;
                    case "CalValues":
                        foreach (string c in val.Split(',')) _calValues.Add(int.Parse(c.Trim()));
                        break;
                    default:
                        // Threshold.<Left|Right|BoneLeft|BoneRight>=125:20,250:25,...
                        if (key.StartsWith("Threshold."))
                        {
                            string ear = key.Substring("Threshold.".Length);
                            foreach (string pair in val.Split(','))
                            {
                                string[] fv = pair.Split(':');
                                _thresholds[ear + "@" + fv[0].Trim()] = int.Parse(fv[1].Trim(), CultureInfo.InvariantCulture);
                            }
                        }
                        else ReadCardKey(key, val); // speech card, SISI answers: SimulatedSpeechCard.cs
                        break;
                }
            }
        }

        /// <summary>USB string descriptors: 1 manufacturer, 2 product (model), 3 and 4 calibration date.</summary>
        public string GetIndexedString(int index)
        {
            switch (index)
            {
                case 1: return Manufacturer;
                case 2: return Model;
                case 3:
                case 4: return CalibrationDate;
                default: return "";
            }
        }

        /// <summary>The simulated patient hears a tone at or above the threshold for that ear and frequency.</summary>
        public bool PatientHears(bool right, bool bone, int hz, int dB)
        {
            int threshold;
            string ear = (bone ? "Bone" : "") + (right ? "Right" : "Left");
            if (!_thresholds.TryGetValue(ear + "@" + hz, out threshold)) return false;
            return dB >= threshold;
        }

        static int IndexToDb(int index) { return index * 5 - 10; }

        /// <summary>Handles one payload written by the host.</summary>
        public void Receive(byte[] p)
        {
            byte cmd = p[3];
            if (cmd == 200) { ReceiveUsb200(p); return; }
            switch (cmd)
            {
                case 0: // tone state: freq index, att index, control byte, [4] masking att index
                    _freqIndex = p[0]; _attIndex = p[1]; _control = p[2]; _maskIndex = p[4];
                    _responseHeld = false;
                    int serial = ++_toneSerial;
                    Send(Status(false));
                    bool toneOn = (_control & 0x01) != 0;
                    if (toneOn && _freqIndex < FrequencyTable.Length &&
                        PatientHears((_control & 0x02) != 0, (_control & 0x20) != 0, FrequencyTable[_freqIndex], IndexToDb(_attIndex)))
                    {
                        // The patient presses after the reaction time, if the same tone is still on.
                        _pendingResponse = serial;
                        Reply(PatientPress, ReactionTimeMs);
                    }
                    break;
                case 1: // interrupt transfer: from now on the status report also comes unasked, every StatusIntervalMs
                    if (!_interruptTransfer)
                    {
                        _interruptTransfer = true;
                        Reply(PeriodicStatus, StatusIntervalMs);
                    }
                    break;
                case 2: // read calibration value p[0]
                    if (p[0] < _calValues.Count)
                    {
                        int v = _calValues[p[0]];
                        Send(Legacy(2, p[0], (byte)(v & 0xff), (byte)(v >> 8)));
                    }
                    break;
                case 4: // get device id
                    Send(Legacy(4, DeviceTypeIndex, HWPrint, 0));
                    break;
                case 8: // transducer EEPROM: all zero reads, p[1] = 1 writes
                    if (p[1] == 1)
                    {
                        _transducers[0] = p[0]; _transducers[1] = p[2]; _transducers[2] = p[4]; _transducers[3] = p[5]; _transducers[4] = p[6];
                    }
                    else
                    {
                        byte[] r = Legacy(8, _transducers[0], 0, _transducers[1]);
                        r[4] = _transducers[2]; r[5] = _transducers[3]; r[6] = _transducers[4];
                        Send(r);
                    }
                    break;
                default: // SISI increment, speech card: SimulatedSpeechCard.cs
                    ReceiveMore(cmd, p);
                    break;
            }
        }

        int _pendingResponse;
        bool _responseHeld;

        /// <summary>The patient's button press, due after the reaction time: a status report with the response bit.</summary>
        byte[] PatientPress()
        {
            if (_pendingResponse == 0 || _pendingResponse != _toneSerial) return null;
            _pendingResponse = 0;
            _responseHeld = true;
            return Status(true);
        }

        byte[] PeriodicStatus()
        {
            Reply(PeriodicStatus, StatusIntervalMs);
            return Status(_responseHeld);
        }

        byte[] Status(bool response)
        {
            byte bits = (byte)(_control & 0x67); // tone, right, pulse, bone, masking as set by the host
            if (response) bits |= 0x08;
            if (_attIndex >= 26) bits |= 0x10;
            if ((_control & 0x40) != 0 && _maskIndex >= 26) bits |= 0x80;
            byte[] r = Legacy(0, _freqIndex, _attIndex, bits);
            r[4] = _maskIndex;
            return r;
        }

        static byte[] Legacy(byte controlId, byte b1, byte b2, byte b3)
        {
            byte[] r = new byte[64];
            r[0] = b1; r[1] = b2; r[2] = b3; r[3] = controlId;
            return r;
        }

        void ReceiveUsb200(byte[] p)
        {
            bool doNotAnswer = (p[2] & 0x02) != 0;
            byte[] r = new byte[64];
            r[0] = p[0]; r[1] = p[1]; r[3] = 200;
            if (p[0] == 200 && p[1] == 4) // device info and transducers
            {
                r[4] = p[4]; r[5] = DeviceTypeIndex; r[6] = HWPrint; r[8] = Security; r[11] = Equipment;
                r[24] = _transducers[0]; r[25] = _transducers[1]; r[26] = _transducers[2]; r[27] = _transducers[4];
                r[28] = _transducers[3]; r[29] = _transducers[5]; r[31] = _transducers[6];
            }
            else if (p[0] == 0 && p[0 + 1] == 0) // audiometer channel state: applied and reported back
            {
                Array.Copy(p, _m0g0, 64);
                _m0g0[2] = 0;
                Array.Copy(_m0g0, r, 64);
            }
            else if (p[0] == 200 && p[1] == 0) // system state: ready for the next step
            {
                _m200State = (short)(p[4] | p[5] << 8);
                r[4] = p[4]; r[5] = p[5]; r[6] = 3;
            }
            else if (p[0] == 200 && p[1] == 6) // real-time clock
            {
                DateTime now = DateTime.UtcNow;
                r[4] = p[4]; r[6] = (byte)(now.Year - 2000); r[7] = (byte)now.Month; r[8] = (byte)now.Day;
                r[9] = (byte)now.Hour; r[10] = (byte)now.Minute; r[11] = (byte)now.Second;
            }
            else return; // groups this audiometer does not implement stay unanswered
            if (!doNotAnswer) Send(r);
        }
    }
}
