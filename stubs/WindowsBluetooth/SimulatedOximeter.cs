// Part of the stand-in for the WinRT Bluetooth APIs (see WindowsBluetooth.csproj): the simulated
// radio and the pulse oximeters it has in range. The devices, their identity and their readings
// come from a data file (oximeters.sim beside the program, or the file named by the environment
// variable WINDOWS_BLUETOOTH_SIM). Each device offers the GATT layout of its profile and, while a
// client has notifications on, sends one measurement frame per interval.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

namespace WindowsBluetooth.Simulation
{
    public static class SimulatedRadio
    {
        private static readonly object gate = new object();
        private static List<SimulatedOximeter> devices;

        /// <summary>Raised when a device comes into or goes out of range.</summary>
        internal static event Action<SimulatedOximeter> ConnectionChanged;

        internal static string DefaultDataFile
        {
            get
            {
                return Environment.GetEnvironmentVariable("WINDOWS_BLUETOOTH_SIM")
                    ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "oximeters.sim");
            }
        }

        internal static IReadOnlyList<SimulatedOximeter> Devices
        {
            get
            {
                lock (gate)
                {
                    if (devices == null) devices = Read(DefaultDataFile);
                    return devices;
                }
            }
        }

        /// <summary>Switches the old devices off and puts the ones of the given file in range.</summary>
        public static void Load(string dataFile)
        {
            lock (gate)
            {
                if (devices != null)
                {
                    foreach (var device in devices) device.PowerOff();
                }
                devices = Read(dataFile);
            }
        }

        internal static void RaiseConnectionChanged(SimulatedOximeter device)
        {
            ConnectionChanged?.Invoke(device);
        }

        /// <summary>
        /// Reads [oximeter] sections of key = value lines; '#' starts a comment. A missing file
        /// means no device in range.
        /// </summary>
        private static List<SimulatedOximeter> Read(string dataFile)
        {
            var result = new List<SimulatedOximeter>();
            if (!File.Exists(dataFile)) return result;

            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(dataFile).Concat(new[] { "[end]" }))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                if (line.StartsWith("["))
                {
                    if (section != null) result.Add(new SimulatedOximeter(section));
                    section = line.Equals("[oximeter]", StringComparison.OrdinalIgnoreCase)
                        ? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) : null;
                    continue;
                }
                int eq = line.IndexOf('=');
                if (section != null && eq > 0)
                {
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return result;
        }
    }

    /// <summary>One reading of the data file: SpO2/pulse[/pleth]; "=" in front keeps the counter.</summary>
    internal sealed class Sample
    {
        internal int SpO2, Pulse, Pleth;
        internal bool SameCounter;

        internal static Sample Parse(string text)
        {
            var sample = new Sample { SameCounter = text.StartsWith("=") };
            int[] v = text.TrimStart('=').Split('/').Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            sample.SpO2 = v[0];
            sample.Pulse = v[1];
            sample.Pleth = v.Length > 2 ? v[2] : 0;
            return sample;
        }
    }

    /// <summary>The GATT layout of a device kind and the frame it sends.</summary>
    internal sealed class GattProfile
    {
        internal Guid Service;
        internal Guid Measurement;
        internal Guid ControlPoint;   // Guid.Empty: none
        internal Func<Sample, ushort, byte[]> Frame;

        internal static readonly GattProfile Elratro = new GattProfile
        {
            Service = new Guid("46a970e0-0d5f-11e2-8b5e-0002a5d5c51b"),
            Measurement = new Guid("0aad7ea0-0d60-11e2-8e3c-0002a5d5c51b"),
            ControlPoint = new Guid("1447af80-0d60-11e2-88b6-0002a5d5c51b"),
            // 10 bytes: 5-6 sequence counter (high, low), 7 SpO2, 8-9 pulse (high, low; the high
            // byte's bit 0 marks a pulse over 255). Bytes 0-4 are not read by the callers.
            Frame = (s, counter) => new byte[]
            {
                0, 0, 0, 0, 0, (byte)(counter >> 8), (byte)counter, (byte)s.SpO2, (byte)(s.Pulse >> 8), (byte)s.Pulse
            }
        };

        internal static readonly GattProfile Berry = new GattProfile
        {
            Service = new Guid("49535343-FE7D-4AE5-8FA9-9FAFD205E455"),
            Measurement = new Guid("49535343-1E4D-4BD9-BA61-23C647249616"),
            ControlPoint = Guid.Empty,
            // 5 bytes: 1 pleth, 3 pulse, 4 SpO2. Bytes 0 and 2 are not read by the callers.
            Frame = (s, counter) => new byte[] { 0, (byte)s.Pleth, 0, (byte)s.Pulse, (byte)s.SpO2 }
        };
    }

    internal sealed class SimulatedOximeter
    {
        private readonly object gate = new object();
        private readonly List<Sample> samples;
        private readonly int frameLimit;
        private readonly List<GattDeviceService> openServices = new List<GattDeviceService>();
        private readonly Dictionary<Guid, GattClientCharacteristicConfigurationDescriptorValue> cccd =
            new Dictionary<Guid, GattClientCharacteristicConfigurationDescriptorValue>();
        private readonly Timer timer;
        private int nextSample;
        private ushort counter;
        private bool inRange = true;

        internal readonly GattProfile Profile;

        internal SimulatedOximeter(Dictionary<string, string> data)
        {
            Profile = data["profile"].Equals("berry", StringComparison.OrdinalIgnoreCase) ? GattProfile.Berry : GattProfile.Elratro;
            Name = data["name"];
            Address = data["address"];
            ContainerId = new Guid(data["container"]);
            Paired = bool.Parse(data["paired"]);
            SecurityMode = data.ContainsKey("security_mode") ? int.Parse(data["security_mode"]) : 0;
            samples = data["samples"].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(Sample.Parse).ToList();
            frameLimit = data.ContainsKey("frames") ? int.Parse(data["frames"]) : 0;
            int interval = int.Parse(data["interval"]);
            timer = new Timer(_ => SendMeasurement(), null, interval, interval);
        }

        internal string Name { get; }
        internal string Address { get; }
        internal Guid ContainerId { get; }
        internal bool Paired { get; }
        internal int SecurityMode { get; private set; }
        internal int FramesSent { get; private set; }

        /// <summary>Out of range, GATT requests answer Unreachable and no frame goes out.</summary>
        internal bool InRange
        {
            get { return inRange; }
            set
            {
                if (inRange == value) return;
                inRange = value;
                SimulatedRadio.RaiseConnectionChanged(this);
            }
        }

        internal IEnumerable<Guid> Services
        {
            get { return new[] { Profile.Service }; }
        }

        internal void PowerOff()
        {
            timer.Dispose();
            InRange = false;
        }

        internal void Open(GattDeviceService service)
        {
            lock (gate) openServices.Add(service);
        }

        internal void Close(GattDeviceService service)
        {
            lock (gate) openServices.Remove(service);
        }

        internal GattClientCharacteristicConfigurationDescriptorValue ReadCccd(Guid characteristic)
        {
            lock (gate)
            {
                GattClientCharacteristicConfigurationDescriptorValue value;
                return cccd.TryGetValue(characteristic, out value) ? value : GattClientCharacteristicConfigurationDescriptorValue.None;
            }
        }

        internal void WriteCccd(Guid characteristic, GattClientCharacteristicConfigurationDescriptorValue value)
        {
            lock (gate) cccd[characteristic] = value;
        }

        /// <summary>
        /// The control point takes "get security mode" (65 'N' 'M' 'I'), answered with the
        /// notification E5 mode, and "set security mode" (64 'N' 'M' 'I' mode).
        /// </summary>
        internal void Write(Guid characteristic, byte[] value)
        {
            if (characteristic != Profile.ControlPoint || value.Length < 4
                || value[1] != 0x4E || value[2] != 0x4D || value[3] != 0x49)
            {
                return;
            }
            if (value[0] == 0x64 && value.Length >= 5 && value[4] <= 2)
            {
                SecurityMode = value[4];
            }
            else if (value[0] == 0x65)
            {
                Notify(Profile.ControlPoint, new byte[] { 0xE5, (byte)SecurityMode });
            }
        }

        /// <summary>
        /// One frame per interval while the device is in range, a client holds the service open
        /// with notifications on, and the frame limit of the data file is not reached.
        /// </summary>
        private void SendMeasurement()
        {
            byte[] frame;
            lock (gate)
            {
                if (!inRange || (frameLimit > 0 && FramesSent >= frameLimit) || openServices.Count == 0
                    || ReadCccd(Profile.Measurement) != GattClientCharacteristicConfigurationDescriptorValue.Notify)
                {
                    return;
                }
                Sample sample = samples[nextSample];
                nextSample = (nextSample + 1) % samples.Count;
                if (!sample.SameCounter) counter++;
                frame = Profile.Frame(sample, counter);
                FramesSent++;
            }
            Notify(Profile.Measurement, frame);
        }

        private void Notify(Guid characteristic, byte[] value)
        {
            if (ReadCccd(characteristic) != GattClientCharacteristicConfigurationDescriptorValue.Notify) return;
            GattDeviceService[] services;
            lock (gate) services = openServices.ToArray();
            foreach (var service in services)
            {
                foreach (var c in service.GetCharacteristics(characteristic))
                {
                    c.Notify(value);
                }
            }
        }
    }
}
