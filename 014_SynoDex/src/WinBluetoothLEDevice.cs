/*
 * Wraps a Bluetooth LE device behind the same abstract device type as the classic wrapper. Devices
 * are found either by GATT service UUID or as all LE devices. Connect opens the service chosen by
 * ServiceID in the GattSharingMode and caches its characteristics, and that cached list is what
 * makes Connected true. Each device or service lookup queries Windows again by the stored Id and
 * blocks through GetObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Windows.Devices.Enumeration.Pnp;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace SynoDex
{
    public class WinBluetoothLEDevice : AbstractWinBluetoothDevice
    {
        /// <summary>
        /// UUID of the GATT service that Service looks for. If no offered service matches it,
        /// Service uses the first one.
        /// </summary>
        public System.Guid ServiceID {
            get;
            set;
        }

        public bool CanRead { get; private set; }

        public bool CanWrite { get; private set; }
        public bool CanNotify { get; private set; }        
        
        private BluetoothLEDevice GetDevice()
        {
            return BluetoothLEDevice.FromIdAsync(DeviceInfo.Id).GetObject();
        }

        private GattDeviceServicesResult GetServices()
        {
            var device = GetDevice();

            return device.GetGattServicesAsync().GetObject();

        }


        public virtual GattDeviceService Service
        {
            get
            {
                var services = GetServices();
                if (services.Services.Count > 0)
                {
                    // Matches on UUID only and returns the first hit. Null comes back only when
                    // the device lists no services, and Connect then throws when it calls
                    // OpenAsync.
                    foreach(GattDeviceService svc in services.Services)
                    {
                        if (svc.Uuid == this.ServiceID)
                        {
                            return svc;
                        }
                    }
                    // Actual service could not be found. return first one found
                    return services.Services[0];
                }

                return null;
            }
        }

        public virtual GattSharingMode GattSharingMode
        {
            get
            {
                // Connect opens the service read-only and shared by default; a subclass can
                // override this to ask for another mode.
                return GattSharingMode.SharedReadOnly;
            }
        }

        public event ReceiveDataHandler ReceiveData;

        public WinBluetoothLEDevice(DeviceInformation deviceInfo)
            : base(deviceInfo)
        {
        }

        public static IEnumerable<IBluetoothDevice> GetDevices(Guid serviceUID)
        {

            //--Find the devices that support the given service
            var selector = GattDeviceService.GetDeviceSelectorFromUuid(serviceUID);

            // Requests the container id with each result, because IsConnected needs it to find the
            // device container.
            var devices = DeviceInformation.FindAllAsync(selector, new string[] { "System.Devices.ContainerId" }).GetObject();
        
            return devices.Select(i => new WinBluetoothLEDevice(i));
          
        }
        public static new IEnumerable<IBluetoothDevice> GetDevices()
        {
            var selector =BluetoothLEDevice.GetDeviceSelector();
            // Unlike the UUID overload, this matches any LE device and requests no extra
            // properties.
            var devices = DeviceInformation.FindAllAsync(selector).GetObject();

            return devices.Select(i => new WinBluetoothLEDevice(i));
        }
        protected override DeviceInformation GetDeviceInformation()
        {
            var device = GetDevice();

            return device.DeviceInformation;
        }

        public override bool Available
        {
            get
            {
                try
                {
                    var services = GetServices();

                    // Any failure while resolving the device or its services counts as unavailable
                    // instead of raising an error.
                    return services != null && services.Services.Count > 0;
                }
                catch
                {
                    return false;
                }
            }
        }

        public override bool Connected
        {
            get
            {
                // True once Connect has cached the characteristics list; the live radio link is
                // checked by IsConnected.
                return this.Characteristics != null;
            }
        }
        public IReadOnlyList<GattCharacteristic> Characteristics
        {
            get;
            private set;
        }

        public override void Connect()
        {
            try
            {
                if (Connected)
                {
                    return;
                }
                
                var service = this.Service;
                var async = service.OpenAsync(this.GattSharingMode);
                // Wait returns after about 1000 ms either way; the Status check turns a slow open
                // into an exception, and so does an open that reports a status other than
                // Success or AlreadyOpened (e.g. AccessDenied).
                async.Wait(1000);
                if (async.Status != Windows.Foundation.AsyncStatus.Completed)
                {
                    throw new Exception("Can not connected.");
                }
                var openStatus = async.GetResults();
                if (openStatus != GattOpenStatus.Success && openStatus != GattOpenStatus.AlreadyOpened)
                {
                    throw new Exception("Can not connected.");
                }

                // Characteristics are fetched only after the open succeeded and are assigned last,
                // so any exception along the way leaves Characteristics null and Connected false.
                var async2 = service.GetCharacteristicsAsync();
                async2.Wait(1000);
                if (async2.Status != Windows.Foundation.AsyncStatus.Completed)
                {
                    throw new Exception("Can not send to device.");
                }

                var result = async2.GetObject();
                this.Characteristics = result.Characteristics;
            }
            catch (Exception ex)
            {
                Disconnect();

                throw (ex);
            }
        }

        public override void Disconnect()
        {
          
        }


        private void Characteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            // Copies the whole notified value into a new array, so ReceiveData subscribers get
            // plain bytes instead of the WinRT buffer.
            byte[] data = new byte[args.CharacteristicValue.Length];
            var reader = DataReader.FromBuffer(args.CharacteristicValue);
            reader.ReadBytes(data);

            if (this.ReceiveData != null)
            {
                this.ReceiveData(data);
            }
        }

        public override uint Read(byte[] buffer, int responseLength=Int32.MaxValue, int timeout = 500)
        {
            uint bufferIndex = 0;

            var end = Environment.TickCount + timeout;
            // Reads 1024-byte chunks through the two-argument Read, ignoring its errors, until
            // responseLength bytes are stored or the timeout passes. With the default
            // responseLength, only the timeout ends the loop. Only bytes that fit are counted:
            // with an 8-byte buffer and chunks of 5 and 6 bytes, 5 and then 3 are copied, and 8 is
            // returned.
            while (Environment.TickCount < end && bufferIndex < responseLength)
            {
                var data = new byte[1024];
                uint length = 0;
                try
                {
                    length = Read(data, timeout);
                }
                catch { }

                if (length > 0)
                {
                    var copied = Math.Min(length, buffer.Length - bufferIndex);
                    Array.Copy(data, 0, buffer, bufferIndex, copied);
                    bufferIndex += (uint)copied;
                }

                System.Threading.Thread.Sleep(1);
            }

            return bufferIndex;
        }

        public override bool IsConnected(out bool isConnected)
        {
            // Finds the device container by its ContainerId and reads its Connected property. The
            // return value says whether that property parsed as a boolean, and isConnected holds
            // the parsed value, or false.
            var status = PnpObject.CreateFromIdAsync(PnpObjectType.DeviceContainer, DeviceInfo.Properties["System.Devices.ContainerId"].ToString(), new string[] { "System.Devices.Connected" }).GetObject();
            isConnected = false;

            return bool.TryParse(status.Properties["System.Devices.Connected"].ToString(), out isConnected);
        }
    }
}
