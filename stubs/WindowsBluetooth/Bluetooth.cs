// Stand-in for the WinRT Windows.Devices.Bluetooth, .GenericAttributeProfile and .Rfcomm members
// that 008 and 014 call: GATT services and characteristics of the simulated oximeters
// (SimulatedOximeter.cs), their client configuration descriptors, writes and notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Storage.Streams;
using WindowsBluetooth.Simulation;

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattClientCharacteristicConfigurationDescriptorValue
    {
        None = 0,
        Notify = 1,
        Indicate = 2
    }

    public enum GattProtectionLevel
    {
        Plain = 0,
        AuthenticationRequired = 1,
        EncryptionRequired = 2,
        EncryptionAndAuthenticationRequired = 3
    }

    public enum GattCommunicationStatus
    {
        Success = 0,
        Unreachable = 1,
        ProtocolError = 2,
        AccessDenied = 3
    }

    public enum GattSharingMode
    {
        Unspecified = 0,
        Exclusive = 1,
        SharedReadOnly = 2,
        SharedReadAndWrite = 3
    }

    public enum GattOpenStatus
    {
        Unspecified = 0,
        Success = 1,
        AlreadyOpened = 2,
        NotFound = 3,
        SharingViolation = 4,
        AccessDenied = 5
    }

    [Flags]
    public enum GattCharacteristicProperties : uint
    {
        None = 0,
        Read = 2,
        WriteWithoutResponse = 4,
        Write = 8,
        Notify = 16,
        Indicate = 32
    }

    public sealed class GattDeviceService : IDisposable
    {
        private readonly SimulatedOximeter device;
        private readonly List<GattCharacteristic> characteristics = new List<GattCharacteristic>();
        private bool disposed;

        internal GattDeviceService(SimulatedOximeter device, Guid uuid)
        {
            this.device = device;
            Uuid = uuid;
            var profile = device.Profile;
            characteristics.Add(new GattCharacteristic(this, profile.Measurement, GattCharacteristicProperties.Notify));
            if (profile.ControlPoint != Guid.Empty)
            {
                characteristics.Add(new GattCharacteristic(this, profile.ControlPoint,
                    GattCharacteristicProperties.Notify | GattCharacteristicProperties.Write));
            }
            device.Open(this);
        }

        public Guid Uuid { get; }

        internal SimulatedOximeter Device
        {
            get
            {
                if (disposed) throw new ObjectDisposedException("GattDeviceService");
                return device;
            }
        }

        public static string GetDeviceSelectorFromUuid(Guid serviceUuid)
        {
            return "System.Devices.InterfaceClassGuid:=\"" + DeviceEntry.GattInterfaceClass + "\""
                + " AND System.DeviceInterface.Bluetooth.ServiceGuid:=\"{" + serviceUuid + "}\""
                + " AND System.Devices.InterfaceEnabled:=System.StructuredQueryType.Boolean#True";
        }

        /// <summary>Opens the GATT service interface with the given id; null when there is none.</summary>
        public static IAsyncOperation<GattDeviceService> FromIdAsync(string deviceId)
        {
            return new AsyncWork<GattDeviceService>(() =>
            {
                var entry = DeviceEntry.Find(deviceId);
                return entry == null || entry.Kind != DeviceInformationKind.DeviceInterface
                    ? null : new GattDeviceService(entry.Device, entry.Service);
            });
        }

        public IReadOnlyList<GattCharacteristic> GetCharacteristics(Guid characteristicUuid)
        {
            return characteristics.Where(c => c.Uuid == characteristicUuid).ToList();
        }

        public IAsyncOperation<GattCharacteristicsResult> GetCharacteristicsAsync()
        {
            return new AsyncWork<GattCharacteristicsResult>(() => new GattCharacteristicsResult(
                Device.InRange ? GattCommunicationStatus.Success : GattCommunicationStatus.Unreachable,
                characteristics.AsReadOnly()));
        }

        /// <summary>
        /// The sharing mode is ignored, so even a second Exclusive open answers Success while the
        /// device is in range; WinRT can answer AlreadyOpened or SharingViolation instead.
        /// </summary>
        public IAsyncOperation<GattOpenStatus> OpenAsync(GattSharingMode sharingMode)
        {
            return new AsyncWork<GattOpenStatus>(() => Device.InRange ? GattOpenStatus.Success : GattOpenStatus.NotFound);
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            device.Close(this);
        }
    }

    public sealed class GattCharacteristicsResult
    {
        internal GattCharacteristicsResult(GattCommunicationStatus status, IReadOnlyList<GattCharacteristic> characteristics)
        {
            Status = status;
            Characteristics = characteristics;
        }

        public GattCommunicationStatus Status { get; }
        public IReadOnlyList<GattCharacteristic> Characteristics { get; }
    }

    public sealed class GattDeviceServicesResult
    {
        internal GattDeviceServicesResult(GattCommunicationStatus status, IReadOnlyList<GattDeviceService> services)
        {
            Status = status;
            Services = services;
        }

        public GattCommunicationStatus Status { get; }
        public IReadOnlyList<GattDeviceService> Services { get; }
    }

    public sealed class GattReadClientCharacteristicConfigurationDescriptorResult
    {
        internal GattReadClientCharacteristicConfigurationDescriptorResult(GattCommunicationStatus status,
            GattClientCharacteristicConfigurationDescriptorValue value)
        {
            Status = status;
            ClientCharacteristicConfigurationDescriptor = value;
        }

        public GattCommunicationStatus Status { get; }
        public GattClientCharacteristicConfigurationDescriptorValue ClientCharacteristicConfigurationDescriptor { get; }
    }

    public sealed class GattValueChangedEventArgs
    {
        internal GattValueChangedEventArgs(IBuffer value)
        {
            CharacteristicValue = value;
        }

        public IBuffer CharacteristicValue { get; }
    }

    public sealed class GattCharacteristic
    {
        private readonly GattDeviceService service;

        internal GattCharacteristic(GattDeviceService service, Guid uuid, GattCharacteristicProperties properties)
        {
            this.service = service;
            Uuid = uuid;
            CharacteristicProperties = properties;
        }

        public Guid Uuid { get; }
        public GattCharacteristicProperties CharacteristicProperties { get; }
        public GattProtectionLevel ProtectionLevel { get; set; }

        public event TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        internal void Notify(byte[] value)
        {
            ValueChanged?.Invoke(this, new GattValueChangedEventArgs(new ByteBuffer(value)));
        }

        public IAsyncOperation<GattReadClientCharacteristicConfigurationDescriptorResult> ReadClientCharacteristicConfigurationDescriptorAsync()
        {
            return new AsyncWork<GattReadClientCharacteristicConfigurationDescriptorResult>(() =>
            {
                var device = service.Device;
                return device.InRange
                    ? new GattReadClientCharacteristicConfigurationDescriptorResult(GattCommunicationStatus.Success, device.ReadCccd(Uuid))
                    : new GattReadClientCharacteristicConfigurationDescriptorResult(GattCommunicationStatus.Unreachable,
                        GattClientCharacteristicConfigurationDescriptorValue.None);
            });
        }

        /// <summary>Throws for a characteristic that can neither notify nor indicate.</summary>
        public IAsyncOperation<GattCommunicationStatus> WriteClientCharacteristicConfigurationDescriptorAsync(
            GattClientCharacteristicConfigurationDescriptorValue clientCharacteristicConfigurationDescriptorValue)
        {
            return new AsyncWork<GattCommunicationStatus>(() =>
            {
                var device = service.Device;
                if ((CharacteristicProperties & (GattCharacteristicProperties.Notify | GattCharacteristicProperties.Indicate)) == 0)
                {
                    throw new InvalidOperationException("The characteristic does not support notifications or indications.");
                }
                if (!device.InRange) return GattCommunicationStatus.Unreachable;
                device.WriteCccd(Uuid, clientCharacteristicConfigurationDescriptorValue);
                return GattCommunicationStatus.Success;
            });
        }

        public IAsyncOperation<GattCommunicationStatus> WriteValueAsync(IBuffer value)
        {
            // The cast accepts only this stub's ByteBuffer, and it runs at the call rather than
            // inside the returned operation, so any other IBuffer throws InvalidCastException at
            // once; WinRT takes any IBuffer.
            byte[] bytes = ((ByteBuffer)value).Bytes;
            return new AsyncWork<GattCommunicationStatus>(() =>
            {
                var device = service.Device;
                if ((CharacteristicProperties & GattCharacteristicProperties.Write) == 0) return GattCommunicationStatus.ProtocolError;
                if (!device.InRange) return GattCommunicationStatus.Unreachable;
                device.Write(Uuid, bytes);
                return GattCommunicationStatus.Success;
            });
        }
    }
}

namespace Windows.Devices.Bluetooth
{
    using Windows.Devices.Bluetooth.GenericAttributeProfile;
    using Windows.Devices.Bluetooth.Rfcomm;

    public enum BluetoothConnectionStatus
    {
        Disconnected = 0,
        Connected = 1
    }

    /// <summary>
    /// WinRT's BluetoothLEDevice is closable (IDisposable in .NET) and has ConnectionStatus and
    /// ConnectionStatusChanged; this class has none of them.
    /// </summary>
    public sealed class BluetoothLEDevice
    {
        private readonly SimulatedOximeter device;

        private BluetoothLEDevice(DeviceEntry entry)
        {
            device = entry.Device;
            DeviceInformation = new DeviceInformation(DeviceEntry.Of(device).First(),
                new[] { "System.Devices.ContainerId", "System.Devices.Aep.DeviceAddress", "System.Devices.Aep.IsConnected" });
        }

        public DeviceInformation DeviceInformation { get; }

        public static string GetDeviceSelector()
        {
            return "System.Devices.Aep.ProtocolId:=\"" + DeviceEntry.LowEnergyProtocol + "\"";
        }

        /// <summary>The LE device behind a device or service-interface id; null when there is none.</summary>
        public static IAsyncOperation<BluetoothLEDevice> FromIdAsync(string deviceId)
        {
            return new AsyncWork<BluetoothLEDevice>(() =>
            {
                var entry = DeviceEntry.Find(deviceId);
                return entry == null ? null : new BluetoothLEDevice(entry);
            });
        }

        public IAsyncOperation<GattDeviceServicesResult> GetGattServicesAsync()
        {
            return new AsyncWork<GattDeviceServicesResult>(() => device.InRange
                ? new GattDeviceServicesResult(GattCommunicationStatus.Success,
                    device.Services.Select(s => new GattDeviceService(device, s)).ToList())
                : new GattDeviceServicesResult(GattCommunicationStatus.Unreachable, new GattDeviceService[0]));
        }
    }

    /// <summary>A classic (BR/EDR) device. The simulated radio has only LE devices, so none is found.</summary>
    public sealed class BluetoothDevice
    {
        private BluetoothDevice()
        {
        }

        public DeviceInformation DeviceInformation { get; private set; }

        public BluetoothConnectionStatus ConnectionStatus { get; private set; }

        public static IAsyncOperation<BluetoothDevice> FromIdAsync(string deviceId)
        {
            return new AsyncWork<BluetoothDevice>(() => null);
        }

        public IAsyncOperation<RfcommDeviceServicesResult> GetRfcommServicesAsync()
        {
            // WinRT's RfcommDeviceServicesResult also carries an Error value; this one holds only
            // the empty service list.
            return new AsyncWork<RfcommDeviceServicesResult>(() => new RfcommDeviceServicesResult(new RfcommDeviceService[0]));
        }
    }
}

namespace Windows.Devices.Bluetooth.Rfcomm
{
    using Windows.Networking;

    public sealed class RfcommServiceId
    {
        private RfcommServiceId(Guid uuid)
        {
            Uuid = uuid;
        }

        public Guid Uuid { get; }

        public static RfcommServiceId SerialPort { get; } = new RfcommServiceId(new Guid("00001101-0000-1000-8000-00805f9b34fb"));
    }

    public sealed class RfcommDeviceService
    {
        private RfcommDeviceService()
        {
        }

        public HostName ConnectionHostName { get; private set; }
        public string ConnectionServiceName { get; private set; }

        public static string GetDeviceSelector(RfcommServiceId serviceId)
        {
            return "System.Devices.InterfaceClassGuid:=\"" + DeviceEntry.RfcommInterfaceClass + "\""
                + " AND System.DeviceInterface.Bluetooth.ServiceGuid:=\"{" + serviceId.Uuid + "}\""
                + " AND System.Devices.InterfaceEnabled:=System.StructuredQueryType.Boolean#True";
        }
    }

    public sealed class RfcommDeviceServicesResult
    {
        internal RfcommDeviceServicesResult(IReadOnlyList<RfcommDeviceService> services)
        {
            Services = services;
        }

        public IReadOnlyList<RfcommDeviceService> Services { get; }
    }
}
