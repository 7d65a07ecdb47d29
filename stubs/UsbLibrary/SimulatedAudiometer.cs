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
        public int ResponseHoldMs = 400; // how long the patient holds the response button down
        public int StatusIntervalMs = 250;
        bool _interruptTransfer;
        byte[] _transducers = new byte[7]; // H1, Bone, FF, H2, FF angle, contralateral, tymp probe
        readonly Dictionary<string, int> _thresholds = new Dictionary<string, int>();
        readonly List<int> _calValues = new List<int>();
        // Tympanometer models: the simulated patient's middle ear per ear and the reflex thresholds
        readonly Dictionary<string, double[]> _tymp = new Dictionary<string, double[]>(); // Left/Right: pressure daPa, canal volume ml, peak compliance ml, width daPa
        readonly Dictionary<string, int> _reflex = new Dictionary<string, int>();         // "IpsiLeft@1000" -> threshold dB HL
        public int ProbeFreq = 226;
        public int[] ReflexFrequencies = { 500, 1000, 2000, 4000 };
        public int ReflexStartLevel = 70, ReflexMaxLevel = 105, ReflexStep = 5, ReflexAmplitudeNl = 80, ReflexSensitivity;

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
                    case "ResponseHoldMs": ResponseHoldMs = int.Parse(val); break;
                    case "StatusIntervalMs": StatusIntervalMs = int.Parse(val); break;
                    case "Transducers":
                        string[] t = val.Split(',');
                        for (int i = 0; i < t.Length && i < _transducers.Length; i++) _transducers[i] = byte.Parse(t[i].Trim());
                        break;
                    case "CalValues":
                        foreach (string c in val.Split(',')) _calValues.Add(int.Parse(c.Trim()));
                        break;
                    case "ProbeFreq": ProbeFreq = int.Parse(val); break;
                    case "ReflexFrequencies": ReflexFrequencies = Array.ConvertAll(val.Split(','), f => int.Parse(f.Trim())); break;
                    case "ReflexLevels": // start,max,step in dB HL
                        string[] lv = val.Split(',');
                        ReflexStartLevel = int.Parse(lv[0].Trim()); ReflexMaxLevel = int.Parse(lv[1].Trim()); ReflexStep = int.Parse(lv[2].Trim());
                        break;
                    case "ReflexAmplitudeNl": ReflexAmplitudeNl = int.Parse(val); break;
                    case "ReflexSensitivity": ReflexSensitivity = int.Parse(val); break;
                    default:
                        // Tymp.<Left|Right>=Pressure:-20,Volume:1.1,Compliance:0.8,Width:90
                        if (key.StartsWith("Tymp."))
                        {
                            double[] ear = new double[4];
                            foreach (string pair in val.Split(','))
                            {
                                string[] kv = pair.Split(':');
                                int at = Array.IndexOf(new[] { "Pressure", "Volume", "Compliance", "Width" }, kv[0].Trim());
                                if (at >= 0) ear[at] = double.Parse(kv[1].Trim(), CultureInfo.InvariantCulture);
                            }
                            _tymp[key.Substring("Tymp.".Length)] = ear;
                        }
                        // Reflex.<Ipsi|Contra><Left|Right>=500:85,1000:80,... (probe ear; frequencies left out show no reflex)
                        else if (key.StartsWith("Reflex."))
                        {
                            foreach (string pair in val.Split(','))
                            {
                                string[] fv = pair.Split(':');
                                _reflex[key.Substring("Reflex.".Length) + "@" + fv[0].Trim()] = int.Parse(fv[1].Trim());
                            }
                        }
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
                        else
                        {
                            ReadCardKey(key, val); // speech card, SISI answers: SimulatedSpeechCard.cs
                            ReadTympanometerKey(key, val); // modes and memory: SimulatedTympanometer.cs
                        }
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
            int serial = _toneSerial;
            Reply(() => PatientRelease(serial), ResponseHoldMs);
            return Status(true);
        }

        /// <summary>The patient lets the button go after holding it, as a person does.</summary>
        byte[] PatientRelease(int serial)
        {
            if (!_responseHeld || serial != _toneSerial) return null;
            _responseHeld = false;
            return Status(false);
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
            else if (p[0] == 100 && p[1] == 0) // tympanometer: probe ear and stimulus chosen, the probe goes in that ear
            {
                int ear = p[4] | p[5] << 8, stimulus = p[6] | p[7] << 8;
                if (_tymp.ContainsKey(ear == 0 ? "Left" : "Right")) MeasureEar(ear, stimulus);
                return;
            }
            else if (p[0] == 200 && p[1] == 6) // real-time clock
            {
                DateTime now = DateTime.UtcNow;
                r[4] = p[4]; r[6] = (byte)(now.Year - 2000); r[7] = (byte)now.Month; r[8] = (byte)now.Day;
                r[9] = (byte)now.Hour; r[10] = (byte)now.Minute; r[11] = (byte)now.Second;
            }
            else if (p[0] == 100) { ReceiveTympanometer(p); return; } // modes and memory: SimulatedTympanometer.cs
            else return; // groups this audiometer does not implement stay unanswered
            if (!doNotAnswer) Send(r);
        }

        // ---- Tympanometer (M100 groups): one measurement when the probe is put in an ear ----

        int _due;
        void At(byte[] payload) { _due += 20; Reply(() => payload, _due); }

        static byte[] Usb200(byte module, byte group)
        {
            byte[] r = new byte[64];
            r[0] = module; r[1] = group; r[3] = 200;
            return r;
        }

        static void Put(byte[] r, int at, int value) { r[at] = (byte)(value & 0xff); r[at + 1] = (byte)((value >> 8) & 0xff); }

        void TympState(byte state) { byte[] r = Usb200(100, 100); r[5] = state; At(r); }

        /// <summary>The compensated compliance (ml) at a pressure: a peak of the ear's compliance at its
        /// pressure, falling to half at +-width/2.</summary>
        public double ComplianceAt(double[] t, double daPa)
        {
            double x = (daPa - t[0]) / (t[3] / 2);
            return t[2] / (1 + x * x);
        }

        /// <summary>The change of compliance (nl) 25 ms apart over 1 s, stimulus on from 200 to 700 ms.</summary>
        byte[] ReflexCurve(bool found)
        {
            byte[] curve = new byte[40];
            for (int i = 0; i < 40; i++)
            {
                double ms = i * 25, nl = 0;
                if (found && ms >= 200) nl = ReflexAmplitudeNl * (1 - Math.Exp(-(Math.Min(ms, 700) - 200) / 60.0)) * (ms > 700 ? Math.Exp(-(ms - 700) / 60.0) : 1);
                curve[i] = (byte)Math.Min(255, Math.Round(nl / 0.7843137254901962));
            }
            return curve;
        }

        /// <summary>The whole curve as block transfer (M200.G10): 56 data bytes a report.</summary>
        void BlockMove(byte[] data)
        {
            for (int done = 0; done < data.Length; done += 56)
            {
                byte[] r = Usb200(200, 10);
                Put(r, 4, done == 0 ? data.Length : data.Length - done);
                r[6] = (byte)(done == 0 ? 1 : 0);
                Array.Copy(data, done, r, 8, Math.Min(56, data.Length - done));
                At(r);
            }
        }

        void MeasureEar(int ear, int stimulus)
        {
            _due = 0;
            Transmit(ear, stimulus, _tymp[ear == 0 ? "Left" : "Right"]);
            TympState(1); // ready
        }

        /// <summary>One ear's measurement (t: pressure, volume, compliance, width) as the device sends it, after the frames already due.</summary>
        void Transmit(int ear, int stimulus, double[] t)
        {
            string side = ear == 0 ? "Left" : "Right";
            TympState(2); // testing compliance

            // Compliance curve: 160 samples from -300 daPa in 3.125 daPa steps, in microlitres.
            byte[] r = Usb200(100, 3);
            Put(r, 4, 1 + ear); Put(r, 6, 160); Put(r, 10, -300); Put(r, 12, 500); Put(r, 22, ProbeFreq);
            r[34] = (byte)ear; Put(r, 60, Firmware); r[63] = 1;
            At(r);
            short[] ul = new short[160];
            byte[] block = new byte[160];
            for (int i = 0; i < 160; i++)
            {
                double ml = ComplianceAt(t, -300 + 3.125 * i);
                ul[i] = (short)Math.Round(ml * 1000);
                block[i] = (byte)Math.Max(0, Math.Min(255, Math.Round((ml + 0.5) * 64)));
            }
            for (int start = 0; start < 160; start += 10) // live curve (M100.G10)
            {
                byte[] live = Usb200(100, 10);
                Put(live, 4, 1 + ear); Put(live, 6, start); Put(live, 8, 10);
                for (int i = 0; i < 10; i++) Put(live, 10 + i * 2, ul[start + i]);
                At(live);
            }
            BlockMove(block);
            r = Usb200(100, 3);
            Put(r, 4, 1 + ear); Put(r, 6, 160); Put(r, 10, -300); Put(r, 12, 500); Put(r, 22, ProbeFreq);
            Put(r, 24, (int)Math.Round(t[0])); Put(r, 28, (int)Math.Round(t[1] * 100)); Put(r, 30, (int)Math.Round(t[3]));
            Put(r, 32, (int)Math.Round(t[2] * 100)); r[34] = (byte)ear; Put(r, 60, Firmware); r[63] = 2;
            At(r);

            // Reflexes at the peak pressure: stimulus 1 ipsi, 2 contra, 3 both; the level rises until the reflex shows.
            // A frame's ear is the stimulated one: the probe ear for ipsi, the other ear for contra.
            for (int output = 1; output <= 2; output++)
            {
                if ((stimulus & output) == 0) continue;
                foreach (int hz in ReflexFrequencies)
                {
                    int threshold, level = ReflexMaxLevel;
                    bool found = _reflex.TryGetValue((output == 1 ? "Ipsi" : "Contra") + side + "@" + hz, out threshold) && threshold <= ReflexMaxLevel;
                    if (found) for (level = ReflexStartLevel; level < threshold; level += ReflexStep) { }
                    for (int status = 1; status <= 4; status += 3)
                    {
                        r = Usb200(100, 4);
                        Put(r, 4, 1 + ear); Put(r, 6, 40); Put(r, 20, status == 4 && found ? 1 : 0); Put(r, 24, level * 10);
                        Put(r, 28, output); Put(r, 30, hz); Put(r, 32, (int)Math.Round(t[0])); Put(r, 34, ProbeFreq);
                        Put(r, 38, (int)Math.Round(t[1] * 100)); r[40] = (byte)(output == 2 ? 1 - ear : ear); r[62] = (byte)ReflexSensitivity; r[63] = (byte)status;
                        At(r);
                        if (status == 1) BlockMove(ReflexCurve(found));
                    }
                }
            }
        }
    }
}
