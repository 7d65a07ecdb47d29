// Stand-in for the WinRT Windows.Devices.Enumeration and Windows.Devices.Enumeration.Pnp members
// that 008 and 014 call: device lookup by AQS selector, device watchers, pairing and the PnP
// device-container objects, answered from the simulated radio (SimulatedOximeter.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using WindowsBluetooth.Simulation;

namespace Windows.Devices.Enumeration
{
    public enum DeviceInformationKind
    {
        Unknown = 0,
        DeviceInterface = 1,
        DeviceContainer = 2,
        Device = 3,
        DeviceInterfaceClass = 4,
        AssociationEndpoint = 5,
        AssociationEndpointContainer = 6,
        AssociationEndpointService = 7
    }

    [Flags]
    public enum DevicePairingKinds
    {
        None = 0,
        ConfirmOnly = 1,
        DisplayPin = 2,
        ProvidePin = 4,
        ConfirmPinMatch = 8
    }

    public enum DevicePairingResultStatus
    {
        Paired = 0,
        NotReadyToPair = 1,
        NotPaired = 2,
        AlreadyPaired = 3,
        AuthenticationFailure = 10,
        Failed = 19
    }

    public enum DeviceUnpairingResultStatus
    {
        Unpaired = 0,
        AlreadyUnpaired = 1,
        Failed = 4
    }

    public sealed class DevicePairingResult
    {
        internal DevicePairingResult(DevicePairingResultStatus status)
        {
            Status = status;
        }

        public DevicePairingResultStatus Status { get; }
    }

    public sealed class DeviceUnpairingResult
    {
        internal DeviceUnpairingResult(DeviceUnpairingResultStatus status)
        {
            Status = status;
        }

        public DeviceUnpairingResultStatus Status { get; }
    }

    /// <summary>
    /// Pairing state of a simulated device as the data file gives it. The simulated devices bond
    /// without a PIN; a pairing request only reports the state they are in.
    /// </summary>
    public sealed class DeviceInformationPairing
    {
        private readonly SimulatedOximeter device;

        internal DeviceInformationPairing(SimulatedOximeter device)
        {
            this.device = device;
            Custom = new DeviceInformationCustomPairing(device);
        }

        public bool IsPaired
        {
            get { return device.Paired; }
        }

        public bool CanPair
        {
            get { return !device.Paired && device.InRange; }
        }

        public DeviceInformationCustomPairing Custom { get; }

        /// <summary>
        /// WinRT runs the pairing and answers Paired on success; this never changes device.Paired,
        /// so an unpaired device always gets NotPaired.
        /// </summary>
        public IAsyncOperation<DevicePairingResult> PairAsync()
        {
            return new AsyncWork<DevicePairingResult>(() => new DevicePairingResult(
                device.Paired ? DevicePairingResultStatus.AlreadyPaired : DevicePairingResultStatus.NotPaired));
        }

        /// <summary>
        /// WinRT removes the pairing and answers Unpaired; here a paired device gets Failed and
        /// stays paired.
        /// </summary>
        public IAsyncOperation<DeviceUnpairingResult> UnpairAsync()
        {
            return new AsyncWork<DeviceUnpairingResult>(() => new DeviceUnpairingResult(
                device.Paired ? DeviceUnpairingResultStatus.Failed : DeviceUnpairingResultStatus.AlreadyUnpaired));
        }
    }

    public sealed class DeviceInformationCustomPairing
    {
        private readonly SimulatedOximeter device;

        internal DeviceInformationCustomPairing(SimulatedOximeter device)
        {
            this.device = device;
        }

        public event TypedEventHandler<DeviceInformationCustomPairing, DevicePairingRequestedEventArgs> PairingRequested;

        /// <summary>Asks the handler for the PIN; the simulated devices take none and stay as they are.</summary>
        public IAsyncOperation<DevicePairingResult> PairAsync(DevicePairingKinds pairingKindsSupported)
        {
            // pairingKindsSupported is ignored and PairingRequested fires on every call, even for
            // a paired device; an accepted request still ends in NotPaired, not Paired as in
            // WinRT, and with no handler the result is AuthenticationFailure where WinRT answers
            // RequiredHandlerNotRegistered.
            return new AsyncWork<DevicePairingResult>(() =>
            {
                var args = new DevicePairingRequestedEventArgs();
                PairingRequested?.Invoke(this, args);
                if (device.Paired) return new DevicePairingResult(DevicePairingResultStatus.AlreadyPaired);
                return new DevicePairingResult(args.Accepted ? DevicePairingResultStatus.NotPaired : DevicePairingResultStatus.AuthenticationFailure);
            });
        }
    }

    public sealed class DevicePairingRequestedEventArgs
    {
        internal DevicePairingRequestedEventArgs()
        {
        }

        internal bool Accepted { get; private set; }

        /// <summary>
        /// The pin is ignored; WinRT hands it to the pairing ceremony, and its event args also
        /// offer PairingKind, Pin and GetDeferral, which this class lacks.
        /// </summary>
        public void Accept(string pin)
        {
            Accepted = true;
        }
    }

    public sealed class DeviceInformation
    {
        private readonly DeviceEntry entry;

        internal DeviceInformation(DeviceEntry entry, IEnumerable<string> requested)
        {
            this.entry = entry;
            // Only the requested properties are filled in.
            Properties = (requested ?? Enumerable.Empty<string>())
                .Where(entry.Properties.ContainsKey)
                .ToDictionary(p => p, p => entry.Properties[p]);
            Pairing = new DeviceInformationPairing(entry.Device);
        }

        public string Id
        {
            get { return entry.Id; }
        }

        public string Name
        {
            get { return entry.Device.Name; }
        }

        public IReadOnlyDictionary<string, object> Properties { get; }

        public DeviceInformationPairing Pairing { get; }

        internal DeviceEntry Entry
        {
            get { return entry; }
        }

        public static IAsyncOperation<DeviceInformationCollection> FindAllAsync(string aqsFilter)
        {
            return FindAllAsync(aqsFilter, null);
        }

        public static IAsyncOperation<DeviceInformationCollection> FindAllAsync(string aqsFilter, IEnumerable<string> additionalProperties)
        {
            // Only AND-joined := terms are understood: a term with OR, NOT or another operator
            // makes the filter match nothing, whereas WinRT evaluates full AQS.
            return new AsyncWork<DeviceInformationCollection>(() => new DeviceInformationCollection(
                DeviceEntry.All().Where(e => Aqs.Matches(aqsFilter, e.Properties))
                    .Select(e => new DeviceInformation(e, additionalProperties)).ToList()));
        }

        public static DeviceWatcher CreateWatcher(string aqsFilter, IEnumerable<string> additionalProperties, DeviceInformationKind kind)
        {
            return new DeviceWatcher(aqsFilter, additionalProperties, kind);
        }
    }

    public sealed class DeviceInformationCollection : IReadOnlyList<DeviceInformation>
    {
        private readonly List<DeviceInformation> items;

        internal DeviceInformationCollection(List<DeviceInformation> items)
        {
            this.items = items;
        }

        public DeviceInformation this[int index]
        {
            get { return items[index]; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator<DeviceInformation> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public sealed class DeviceInformationUpdate
    {
        internal DeviceInformationUpdate(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    /// <summary>
    /// Reports the matching entries as Added, then EnumerationCompleted; afterwards each device
    /// that goes out of range as Removed and each that comes back as Added.
    /// </summary>
    public sealed class DeviceWatcher
    {
        private readonly string aqsFilter;
        private readonly IEnumerable<string> properties;
        private readonly DeviceInformationKind kind;

        internal DeviceWatcher(string aqsFilter, IEnumerable<string> properties, DeviceInformationKind kind)
        {
            this.aqsFilter = aqsFilter;
            this.properties = properties;
            this.kind = kind;
        }

        public event TypedEventHandler<DeviceWatcher, DeviceInformation> Added;
        public event TypedEventHandler<DeviceWatcher, DeviceInformationUpdate> Removed;
        /// <summary>
        /// Updated is never raised; WinRT raises it when a watched device's properties change,
        /// while this watcher reports a change of range as Removed or Added.
        /// </summary>
        public event TypedEventHandler<DeviceWatcher, DeviceInformationUpdate> Updated;
        public event TypedEventHandler<DeviceWatcher, object> Stopped;
        public event TypedEventHandler<DeviceWatcher, object> EnumerationCompleted;

        private IEnumerable<DeviceEntry> Matching(SimulatedOximeter device)
        {
            return DeviceEntry.Of(device).Where(e => e.Kind == kind && Aqs.Matches(aqsFilter, e.Properties));
        }

        public void Start()
        {
            SimulatedRadio.ConnectionChanged += OnConnectionChanged;
            new AsyncWork<bool>(() =>
            {
                foreach (var device in SimulatedRadio.Devices.Where(d => d.InRange))
                {
                    foreach (var e in Matching(device)) Added?.Invoke(this, new DeviceInformation(e, properties));
                }
                EnumerationCompleted?.Invoke(this, null);
                return true;
            });
        }

        public void Stop()
        {
            SimulatedRadio.ConnectionChanged -= OnConnectionChanged;
            Stopped?.Invoke(this, null);
        }

        private void OnConnectionChanged(SimulatedOximeter device)
        {
            foreach (var e in Matching(device))
            {
                if (device.InRange) Added?.Invoke(this, new DeviceInformation(e, properties));
                else Removed?.Invoke(this, new DeviceInformationUpdate(e.Id));
            }
        }
    }

    /// <summary>
    /// What the radio lists for one device: its association endpoint (the LE device) and, for a
    /// paired device, one GATT service interface per service it offers.
    /// </summary>
    internal sealed class DeviceEntry
    {
        internal const string GattInterfaceClass = "{6e3bb679-4372-40c8-9eaa-4509df260cd8}";
        internal const string RfcommInterfaceClass = "{b142fc3e-fa4e-460b-8abc-072b628b3c70}";
        internal const string LowEnergyProtocol = "{bb7bb05e-5972-42b5-94fc-76eaa7084d49}";

        internal string Id;
        internal DeviceInformationKind Kind;
        internal SimulatedOximeter Device;
        internal Guid Service;
        internal Dictionary<string, object> Properties;

        internal static IEnumerable<DeviceEntry> All()
        {
            return SimulatedRadio.Devices.SelectMany(Of);
        }

        internal static IEnumerable<DeviceEntry> Of(SimulatedOximeter device)
        {
            string address = device.Address.Replace(":", "").ToLowerInvariant();
            yield return new DeviceEntry
            {
                Id = "BluetoothLE#BluetoothLE" + device.Address.ToLowerInvariant(),
                Kind = DeviceInformationKind.AssociationEndpoint,
                Device = device,
                Properties = new Dictionary<string, object>
                {
                    { "System.Devices.Aep.ProtocolId", new Guid(LowEnergyProtocol) },
                    { "System.Devices.Aep.DeviceAddress", device.Address },
                    { "System.Devices.Aep.IsConnected", device.InRange },
                    { "System.Devices.Aep.IsPaired", device.Paired },
                    { "System.Devices.ContainerId", device.ContainerId }
                }
            };
            if (!device.Paired) yield break;
            foreach (Guid service in device.Services)
            {
                yield return new DeviceEntry
                {
                    Id = @"\\?\BTHLEDevice#{" + service + "}_Dev_VID&000000_PID&0000_REV&0000_" + address,
                    Kind = DeviceInformationKind.DeviceInterface,
                    Device = device,
                    Service = service,
                    Properties = new Dictionary<string, object>
                    {
                        { "System.Devices.InterfaceClassGuid", new Guid(GattInterfaceClass) },
                        { "System.DeviceInterface.Bluetooth.ServiceGuid", service },
                        { "System.Devices.InterfaceEnabled", true },
                        { "System.Devices.ContainerId", device.ContainerId }
                    }
                };
            }
        }

        internal static DeviceEntry Find(string id)
        {
            return All().FirstOrDefault(e => string.Equals(e.Id, id, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>AQS filters of "Property:=value" terms joined by AND.</summary>
    internal static class Aqs
    {
        internal static bool Matches(string filter, Dictionary<string, object> properties)
        {
            foreach (string raw in filter.Split(new[] { " AND " }, StringSplitOptions.RemoveEmptyEntries))
            {
                string term = raw.Trim().Trim('(', ')');
                int op = term.IndexOf(":=", StringComparison.Ordinal);
                if (op < 0) return false;
                string name = term.Substring(0, op).Trim();
                string value = term.Substring(op + 2).Trim().Trim('"');
                if (value.StartsWith("System.StructuredQueryType.Boolean#")) value = value.Substring(value.IndexOf('#') + 1);

                object actual;
                if (!properties.TryGetValue(name, out actual)) return false;
                Guid g1, g2;
                bool same = Guid.TryParse(value, out g1) && Guid.TryParse(actual.ToString(), out g2)
                    ? g1 == g2
                    : string.Equals(value, actual.ToString(), StringComparison.OrdinalIgnoreCase);
                if (!same) return false;
            }
            return true;
        }
    }
}

namespace Windows.Devices.Enumeration.Pnp
{
    public enum PnpObjectType
    {
        Unknown = 0,
        DeviceInterface = 1,
        DeviceContainer = 2,
        Device = 3,
        DeviceInterfaceClass = 4
    }

    /// <summary>A device container of a simulated device, with its System.Devices.Connected state.</summary>
    public sealed class PnpObject
    {
        internal PnpObject(SimulatedOximeter device)
        {
            Id = "{" + device.ContainerId + "}";
            Properties = new Dictionary<string, object> { { "System.Devices.Connected", device.InRange } };
        }

        public string Id { get; }
        public IReadOnlyDictionary<string, object> Properties { get; }

        /// <summary>
        /// Only DeviceContainer lookups succeed and any other type throws ArgumentException,
        /// whereas WinRT also opens interfaces, devices and interface classes; requestedProperties
        /// is ignored and only System.Devices.Connected is given.
        /// </summary>
        public static IAsyncOperation<PnpObject> CreateFromIdAsync(PnpObjectType type, string id, IEnumerable<string> requestedProperties)
        {
            return new AsyncWork<PnpObject>(() =>
            {
                Guid container = new Guid(id);
                var device = SimulatedRadio.Devices.FirstOrDefault(d => d.ContainerId == container);
                if (type != PnpObjectType.DeviceContainer || device == null)
                {
                    throw new ArgumentException("Element not found.", "id");
                }
                return new PnpObject(device);
            });
        }

        /// <summary>
        /// requestedProperties and aqsFilter are ignored, so the watcher reports the container of
        /// every simulated device; WinRT restricts it to matching objects.
        /// </summary>
        public static PnpObjectWatcher CreateWatcher(PnpObjectType type, IEnumerable<string> requestedProperties, string aqsFilter)
        {
            return new PnpObjectWatcher(type);
        }
    }

    public sealed class PnpObjectUpdate
    {
        internal PnpObjectUpdate(PnpObject container)
        {
            Id = container.Id;
            Properties = container.Properties;
        }

        public string Id { get; }
        public IReadOnlyDictionary<string, object> Properties { get; }
    }

    /// <summary>Reports an Updated for the container of each device that comes into or goes out of range.</summary>
    public sealed class PnpObjectWatcher
    {
        private readonly PnpObjectType type;

        internal PnpObjectWatcher(PnpObjectType type)
        {
            this.type = type;
        }

        public event TypedEventHandler<PnpObjectWatcher, PnpObjectUpdate> Updated;

        /// <summary>
        /// Nothing is enumerated at Start and Stop raises no Stopped; WinRT's PnpObjectWatcher also
        /// has Added, Removed, EnumerationCompleted and Stopped events, none of which exist here.
        /// </summary>
        public void Start()
        {
            SimulatedRadio.ConnectionChanged += OnConnectionChanged;
        }

        public void Stop()
        {
            SimulatedRadio.ConnectionChanged -= OnConnectionChanged;
        }

        private void OnConnectionChanged(SimulatedOximeter device)
        {
            if (type == PnpObjectType.DeviceContainer)
            {
                Updated?.Invoke(this, new PnpObjectUpdate(new PnpObject(device)));
            }
        }
    }
}
