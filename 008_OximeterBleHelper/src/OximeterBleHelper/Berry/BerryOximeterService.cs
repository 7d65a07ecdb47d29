/*
 * Wraps the GATT service of a Berry oximeter: it lists devices offering the comm service, opens
 * that service for a chosen device, enables notifications on the send characteristic and turns
 * each notification into a PulseOximetryMeasurement raised through OxiValueChangeCompleted.
 * InitializeService must succeed before readings arrive; Disconnect disposes the service and
 * clears IsInitializated so that the next InitializeService starts over.
 */
using OximeterBleHelper.Core;
using System;
using System.Collections.Generic;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
namespace OximeterBleHelper.Berry
{
    class BerryOximeterService
    {
        private static Guid CommService = new Guid("49535343-FE7D-4AE5-8FA9-9FAFD205E455");
        private static Guid SendCharacteristic = new Guid("49535343-1E4D-4BD9-BA61-23C647249616");
        private static Guid ReceiveCharacteristic = new Guid("49535343-8841-43F4-A8D4-ECBE34729BB3");
        private static Guid RenameCharacteristic = new Guid("00005343-0000-1000-8000-00805F9B34FB");
        private static Guid MACAddressCharacteristic = new Guid("00005344-0000-1000-8000-00805F9B34FB");

        private const int CHARACTERISTIC_INDEX = 0;
        private GattDeviceService service;
        private DeviceNotifyService oximeterNotifyService;
        public bool IsInitializated { get; private set; }
        public BerryOximeterService()
        {
            // Created once per instance and reused across reconnects; notifications come from the
            // send characteristic at index 0, configured for Notify at the Plain protection level.
            oximeterNotifyService = new DeviceNotifyService(SendCharacteristic, CHARACTERISTIC_INDEX)
            {
                CharastericNotification = GattClientCharacteristicConfigurationDescriptorValue.Notify,
                ProtectionLevel = GattProtectionLevel.Plain
            };

            oximeterNotifyService.DeviceConnectionUpdate += OximeterNotifyService_DeviceConnectionUpdate;
            oximeterNotifyService.ValueChanged += OximeterNotifyService_ValueChanged;
        }

        private void OximeterNotifyService_DeviceConnectionUpdate(bool isConnected)
        {
        }

        /// <summary>
        /// Reads fixed offsets, so a packet needs at least five bytes, or IndexOutOfRangeException
        /// is thrown here. Example: bytes {0, 80, 0, 72, 98} give Pleth 80, PulseRate 72 and
        /// SpO2Value 98; bytes 0 and 2 are not read.
        /// </summary>
        private void OximeterNotifyService_ValueChanged(byte[] data)
        {
            PulseOximetryMeasurement rate = new PulseOximetryMeasurement();

            rate.Pleth = (UInt16)data[1];
            rate.PulseRate = (ushort)data[3];
            rate.SpO2Value = (ushort)data[4];
            OxiValueChangeCompleted?.Invoke(rate);
        }

        /// <summary>
        /// Discovery is filtered by the comm service; BerryDevice treats an empty result as nothing
        /// to connect to.
        /// </summary>
        public IEnumerable<IBluetoothDevice> GetDevices()
        {
            return WinBluetoothLEDevice.GetDevices(CommService);
        }

        /// <summary>
        /// Returns at once when already initialized. The GATT service is fetched only while the
        /// field is null, so after a failed configure the next call reuses it; IsInitializated
        /// becomes true only once notifications are configured without an exception.
        /// </summary>
        public void InitializeService(IBluetoothDevice device)
        {
            if (IsInitializated)
                return;

            if (service == null)
                service = GattDeviceService.FromIdAsync(device.ID).GetObject();
            if (service != null)
            {
                configureServiceForNotifications(device);
                IsInitializated = true;
            }
        }
        // Set up all the notifications that we need for an authenticated device.  
        private void configureServiceForNotifications(IBluetoothDevice device)
        {
            oximeterNotifyService.ConfigureServiceForNotifications(service);
            oximeterNotifyService.ConfigureDeviceConnection(device);
        }

        /// <summary>
        /// Each step waits up to 1000 ms and throws if it has not completed, or if the service did
        /// not open, then lists the characteristics to the console.
        /// </summary>
        public void Connect()
        {
            var op = service.OpenAsync(GattSharingMode.SharedReadOnly);
            op.Wait(1000);
            if (op.Status != Windows.Foundation.AsyncStatus.Completed)
            {
                throw new Exception("Can not connected.");
            }
            var openStatus = op.GetResults();
            if (openStatus != GattOpenStatus.Success && openStatus != GattOpenStatus.AlreadyOpened)
            {
                throw new Exception("Can not connected.");
            }
            var charop = service.GetCharacteristicsAsync();
            charop.Wait(1000);
            if (charop.Status != Windows.Foundation.AsyncStatus.Completed)
            {
                throw new Exception("Can not send to device.");
            }

            foreach (var c in charop.GetObject().Characteristics)
            {
                var prop = c.CharacteristicProperties;
                Console.WriteLine("UUID: " + c.Uuid + " prop:" + prop.ToString());
            }
        }

        /// <summary>
        /// After the first call the field is null, so repeated calls only clear the flag again;
        /// with the flag cleared, InitializeService fetches and configures a new service.
        /// </summary>
        public void Disconnect()
        {
            if (service != null)
                service.Dispose();
            service = null;

            IsInitializated = false;
        }

        public event ValueChangeCompletedHandler OxiValueChangeCompleted;
    }
}
