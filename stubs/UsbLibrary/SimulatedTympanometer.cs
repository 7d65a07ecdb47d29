// Stand-in for the tympanometer's own modes and memory (inside the USB device, not available here): the M100.G1
// actions (settings, printing, cavity calibration, clearing, ending a mode) and the stored measurements that
// M100.G20 asks for and M100.G21 lists. Mode times, the calibration cavity and the stored measurements come from
// the data file (Mode.*, Cavity*, Stored.* keys).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UsbLibrary
{
    public partial class SimulatedAudiometer
    {
        /// <summary>One measurement in the device's memory.</summary>
        class StoredMeasurement
        {
            public short RecordID;
            public byte Type;
            public DateTime When;
            public int Stimulus;                                   // 0 none, 1 ipsi, 2 contra, 3 both
            public readonly double[][] Ears = new double[2][];    // left, right: pressure, volume, compliance, width
        }

        readonly Dictionary<string, int> _modeMs = new Dictionary<string, int> { { "Settings", 1500 }, { "Print", 2000 }, { "Clear", 300 }, { "Cavity", 3000 } };
        double _cavityVolume = 2.0, _cavityLevelAt1Ml = 12000;
        readonly List<StoredMeasurement> _stored = new List<StoredMeasurement>();
        int _mode, _modeSerial;                                   // the G1 action now running (0: none)

        /// <summary>Data-file keys of the tympanometer's modes and memory.</summary>
        void ReadTympanometerKey(string key, string val)
        {
            if (key.StartsWith("Mode.")) _modeMs[key.Substring(5)] = int.Parse(val);
            else if (key == "CavityVolume") _cavityVolume = double.Parse(val, CultureInfo.InvariantCulture);
            else if (key == "CavityLevelAt1ml") _cavityLevelAt1Ml = double.Parse(val, CultureInfo.InvariantCulture);
            else if (key.StartsWith("Stored."))
            {
                // Stored.<record id>=Type:1,Date:2025-11-04 09:12:30,Stimulus:1,Left:-20/1.10/0.85/90,Right:...
                StoredMeasurement m = new StoredMeasurement { RecordID = short.Parse(key.Substring(7)) };
                foreach (string pair in val.Split(','))
                {
                    int colon = pair.IndexOf(':');
                    string name = pair.Substring(0, colon).Trim(), v = pair.Substring(colon + 1).Trim();
                    if (name == "Type") m.Type = byte.Parse(v);
                    else if (name == "Date") m.When = DateTime.ParseExact(v, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    else if (name == "Stimulus") m.Stimulus = int.Parse(v);
                    else if (name == "Left" || name == "Right")
                        m.Ears[name == "Left" ? 0 : 1] = Array.ConvertAll(v.Split('/'), x => double.Parse(x, CultureInfo.InvariantCulture));
                }
                _stored.Add(m);
            }
        }

        /// <summary>M100 groups beyond the probe ear: G1 actions and G20 memory requests.</summary>
        void ReceiveTympanometer(byte[] p)
        {
            if (p[1] == 1) ModeAction(p[4] | p[5] << 8);
            else if (p[1] == 20 && p[4] == 3) // transmit: record 0 lists the memory, a record id sends that measurement
            {
                short id = (short)(p[6] | p[7] << 8);
                if (id == 0) SendList();
                else
                {
                    StoredMeasurement m = _stored.Find(s => s.RecordID == id);
                    if (m == null) return;
                    _due = 0;
                    for (int ear = 0; ear < 2; ear++)
                        if (m.Ears[ear] != null) Transmit(ear, m.Stimulus, m.Ears[ear]);
                    TympState(1); // ready: the whole measurement is sent
                }
            }
        }

        /// <summary>G1 actions: 1 settings, 7 printing (icon and text) then 2 print, 4 cavity calibration, 3 clear
        /// the stored curves, 0 end the mode. The device leaves the ready state while in a mode and reports the mode
        /// complete (G100 byte 6: 1 settings, 2 printing, 4 cleared, 8 calibrated) when its time is over.</summary>
        void ModeAction(int action)
        {
            string mode;
            byte complete;
            switch (action)
            {
                case 0: // end of the mode: ready, no mode complete flag
                    _mode = 0; _modeSerial++;
                    Send(ModeState(1, 0));
                    return;
                case 1: mode = "Settings"; complete = 1; break;
                case 2: mode = "Print"; complete = 2; break;
                case 3: mode = "Clear"; complete = 4; break;
                case 4: mode = "Cavity"; complete = 8; break;
                default: return; // 7 (print text), 5/6 (cavity key) only set up the next step
            }
            _mode = action;
            int serial = ++_modeSerial, ms = _modeMs[mode];
            Send(ModeState(0, 0)); // entered: busy in the mode
            if (action == 4)
                for (int t = 100; t < ms; t += 100) { int at = t; Reply(() => serial == _modeSerial ? CavityLevel(at) : null, at); }
            Reply(() => serial == _modeSerial ? ModeState(1, complete) : null, ms);
        }

        static byte[] ModeState(byte state, byte complete)
        {
            byte[] r = Usb200(100, 100);
            r[5] = state; r[6] = complete;
            return r;
        }

        /// <summary>The probe's level in the calibration cavity (M100.G255): inversely proportional to the
        /// cavity's volume, settling over the first 300 ms.</summary>
        byte[] CavityLevel(int ms)
        {
            int level = (int)Math.Round(_cavityLevelAt1Ml / _cavityVolume * (1 - Math.Exp(-ms / 300.0)));
            byte[] r = Usb200(100, 255);
            PutInt(r, 4, level * 16); // raw converter value
            PutInt(r, 8, level);
            return r;
        }

        static void PutInt(byte[] r, int at, int value) { Put(r, at, value & 0xffff); Put(r, at + 2, (value >> 16) & 0xffff); }

        /// <summary>The memory's list in G21 frames of three records (ID, type, date and time, measured curves
        /// of the left and right probe ear, probe frequency).</summary>
        void SendList()
        {
            int delay = 0;
            for (int first = 0; first == 0 || first < _stored.Count; first += 3)
            {
                byte[] r = Usb200(100, 21);
                for (int i = 0; i < 3 && first + i < _stored.Count; i++)
                {
                    StoredMeasurement m = _stored[first + i];
                    int at = 4 + 20 * i;
                    Put(r, at, m.RecordID); r[at + 2] = m.Type; Put(r, at + 3, m.When.Year);
                    r[at + 5] = (byte)m.When.Month; r[at + 6] = (byte)m.When.Day; r[at + 7] = (byte)m.When.Hour;
                    r[at + 8] = (byte)m.When.Minute; r[at + 9] = (byte)m.When.Second;
                    for (int ear = 0; ear < 2; ear++) Put(r, at + 10 + 2 * ear, Curves(m, ear));
                    Put(r, at + 14, ProbeFreq);
                }
                delay += 100;
                Reply(() => r, delay);
            }
        }

        /// <summary>The curves a record holds for a probe ear: bit 0 compliance, 1-5 ipsi and 6-10 contra 500-4000 Hz.</summary>
        int Curves(StoredMeasurement m, int ear)
        {
            if (m.Ears[ear] == null) return 0;
            int bits = 1;
            foreach (int hz in ReflexFrequencies)
            {
                int at = Array.IndexOf(new[] { 500, 1000, 2000, 3000, 4000 }, hz);
                if (at < 0) continue;
                if ((m.Stimulus & 1) != 0) bits |= 2 << at;
                if ((m.Stimulus & 2) != 0) bits |= 64 << at;
            }
            return bits;
        }
    }
}
