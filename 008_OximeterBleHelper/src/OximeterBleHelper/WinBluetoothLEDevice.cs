/*
 * Implements a Bluetooth LE device over a DeviceInformation record. Service, Available and
 * GetDeviceInformation each fetch a fresh BluetoothLEDevice by id and query it, blocking through
 * GetObject. Connect opens the selected GATT service and caches its characteristics, and Connected
 * reports whether that cache exists. The static GetDevices overloads enumerate devices, one
 * filtered by a service UUID, and IsConnected asks the device container whether it is connected.
 */
using System;
using Windows.Devices.Enumeration;
using System.Linq;
using System.Collections.Generic;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;

namespace OximeterBleHelper
{
    public class WinBluetoothLEDevice : AbstractWinBluetoothDevice
    {
        /// <summary>
        /// Chooses which service the Service property returns.
        /// </summary>
        public Guid ServiceID { get; set; }

        public bool CanRead { get; private set; }
        public bool CanWrite { get; private set; }
        public bool CanNotify { get; private set; }

        /// <summary>
        /// Creates a new BluetoothLEDevice from the stored id on every call, waiting up to 1000 ms.
        /// </summary>
        private BluetoothLEDevice GetDevice()
        {
            return BluetoothLEDevice.FromIdAsync(DeviceInfo.Id).GetObject();
        }

        private GattDeviceServicesResult GetServices()
        {
            return GetDevice().GetGattServicesAsync().GetObject();
        }

        /// <summary>
        /// Returns the service whose Uuid equals ServiceID, otherwise the first service, or null
        /// when there are none; with two services and no match, the first is returned. Each read
        /// repeats the device and service queries.
        /// </summary>
        public virtual GattDeviceService Service
        {
            get
            {
                var services = GetServices();

                if (services.Services.Count > 0)
                {
                    foreach (var service in services.Services)
                    {
                        if (service.Uuid == ServiceID)
                        {
                            return service;
                        }
                    }

                    return services.Services[0];
                }
                return null;
            }
        }

        protected override DeviceInformation GetDeviceInformation()
        {
            return GetDevice().DeviceInformation;
        }

        /// <summary>
        /// Sharing mode passed to OpenAsync in Connect; subclasses can override it.
        /// </summary>
        public virtual GattSharingMode GattSharingMode
        {
            get
            {
                return GattSharingMode.SharedReadOnly;
            }
        }

        public WinBluetoothLEDevice(DeviceInformation deviceInfo) : base(deviceInfo)
        {
        }

        /// <summary>
        /// ContainerId is requested because ConfigureDeviceConnection and IsConnected index that
        /// property. Both overloads request it. Select is deferred, so each
        /// enumeration creates new device objects.
        /// </summary>
        public static IEnumerable<IBluetoothDevice> GetDevices(Guid serviceUID)
        {
            return DeviceInformation.FindAllAsync(
                                     GattDeviceService.GetDeviceSelectorFromUuid(serviceUID),
                                     new string[] { "System.Devices.ContainerId"}
                        ).GetObject().Select(i => new WinBluetoothLEDevice(i));
        }

        public static IEnumerable<IBluetoothDevice> GetDevices()
        {
            return DeviceInformation.FindAllAsync(
                                      BluetoothLEDevice.GetDeviceSelector(),
                                      new string[] { "System.Devices.ContainerId"}
                        ).GetObject().Select(i => new WinBluetoothLEDevice(i));
        }


        /// <summary>
        /// Any exception, such as a failed device lookup, reports false instead of propagating.
        /// </summary>
        public override bool Available
        {
            get
            {
                try
                {
                    var services = GetServices();
                    return services != null && services.Services.Count > 0;
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Characteristics is only assigned in Connect, so this reflects a past successful Connect,
        /// not the current link state.
        /// </summary>
        public override bool Connected
        {
            get { return Characteristics != null; }
        }

        public IReadOnlyList<GattCharacteristic> Characteristics { get; private set; }

        /// <summary>
        /// Returns at once if already connected. A null Service makes OpenAsync throw, which lands
        /// in the catch like the explicit failures.
        /// </summary>
        public override void Connect()
        {
            try
            {
                if (Connected)
                {
                    return;
                }

                var service = Service;
                var serviceOpenOp = service.OpenAsync(GattSharingMode);

                // The default wait is 1000 ms. The Completed check turns a timeout or failure into
                // an exception, which leads to Disconnect and a rethrow; so does an open that
                // completes with a status other than Success or AlreadyOpened (e.g. AccessDenied).
                serviceOpenOp.Wait();

                if (serviceOpenOp.Status != Windows.Foundation.AsyncStatus.Completed)
                {
                    throw new Exception("Can not connected.");
                }

                var openStatus = serviceOpenOp.GetResults();
                if (openStatus != GattOpenStatus.Success && openStatus != GattOpenStatus.AlreadyOpened)
                {
                    throw new Exception("Can not connected.");
                }


                var characteristicsOp = service.GetCharacteristicsAsync();
                characteristicsOp.Wait();

                if (characteristicsOp.Status != Windows.Foundation.AsyncStatus.Completed)
                {
                    throw new Exception("Can not send to device.");
                }

                // The operation has already completed, so GetObject's wait exits on its first
                // check and the result is returned.
                var characteristicsResult = characteristicsOp.GetObject();

                Characteristics = characteristicsResult.Characteristics;

            }
            catch (Exception e)
            {
                Disconnect();
                throw e;
            }
        }

        public override void Disconnect()
        {
        }


        public event ReceiveDataHandler ReceiveData;

        private void Characteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            byte[] data = new byte[args.CharacteristicValue.Length];
            DataReader.FromBuffer(args.CharacteristicValue).ReadBytes(data);

            ReceiveData?.Invoke(data);
        }

        /// <summary>
        /// Loops until responseLength bytes are counted or timeout ms pass, calling the
        /// two-argument Read each pass with a 1024-byte scratch array and ignoring its exceptions.
        /// size counts every byte read, but only what fits is copied: with a 20-byte buffer and two
        /// 16-byte reads, 16 then 4 bytes are copied and 32 is returned.
        /// </summary>
        public override uint Read(byte[] buffer, int responseLength = int.MaxValue, int timeout = 500)
        {
            uint size = 0;

            int endTime = Environment.TickCount + timeout;

            while (Environment.TickCount < endTime && (size < responseLength))
            {
                var value = new byte[1024];
                uint readSize = 0;
                try
                {
                    readSize = Read(value, timeout);
                }
                catch
                {
                }

                if (readSize > 0)
                {
                    if (size < buffer.Length)
                        Array.Copy(value, 0, buffer, size, Math.Min(readSize, buffer.Length - size));
                    size += readSize;
                }
                Thread.Sleep(1);
            }

            return size;

        }

        /// <summary>
        /// Needs the ContainerId property requested at enumeration. The return value says whether
        /// System.Devices.Connected parsed as a bool; isConnected holds the parsed value, and stays
        /// false if parsing failed.
        /// </summary>
        public override bool IsConnected(out bool isConnected)
        {
            var device = Windows.Devices.Enumeration.Pnp.PnpObject.CreateFromIdAsync(Windows.Devices.Enumeration.Pnp.PnpObjectType.DeviceContainer, DeviceInfo.Properties["System.Devices.ContainerId"].ToString()
                , new string[] { "System.Devices.Connected" }).GetObject<Windows.Devices.Enumeration.Pnp.PnpObject>();
            isConnected = false;
            return bool.TryParse(device.Properties["System.Devices.Connected"].ToString(), out isConnected);
        }
    }
}
