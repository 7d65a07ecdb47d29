/*
 * Binds to one GATT characteristic, chosen by UUID and index within a service, and relays each of
 * its notifications as a byte array through the ValueChanged event. A Configure method must run
 * first, because ConfigureDeviceConnection, WriteValue and TurnOnNotification all use the
 * characteristic it stores; Reset unsubscribes and clears it. When writing the client
 * configuration descriptor reports Unreachable, a device-container watcher rewrites it once the
 * device reports connected and raises DeviceConnectionUpdate. AsyncObjectExtends turns WinRT async
 * operations into blocking calls by polling their status.
 */
using System;
using Windows.Storage.Streams;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Windows.Devices.Enumeration.Pnp;

namespace OximeterBleHelper
{
    public class DeviceNotifyService
    {
        private GattCharacteristic characteristic = null;
        /// <summary>
        /// Set from the constructor's serviceUID argument but used as the characteristic UUID in
        /// GetCharacteristics.
        /// </summary>
        private Guid characteristic_UUID;
        private int characteristic_idx;

        /// <summary>
        /// Braced form of the device's ContainerId, compared with PnpObjectUpdate.Id in
        /// DeviceConnectionEstablished.
        /// </summary>
        private string deviceContainerId;
        private PnpObjectWatcher watcher;

        /// <summary>
        /// Value written to the client configuration descriptor; public so an owner can choose it
        /// before configuring.
        /// </summary>
        public GattClientCharacteristicConfigurationDescriptorValue CharastericNotification = GattClientCharacteristicConfigurationDescriptorValue.Notify;
        public GattProtectionLevel ProtectionLevel = GattProtectionLevel.EncryptionAndAuthenticationRequired;

        public event DeviceConnectionUpdatedHandler DeviceConnectionUpdate;
        public event ValueChangedHandler ValueChanged;


        public DeviceNotifyService(Guid serviceUID, int charastericIndex)
        {
            characteristic_UUID = serviceUID;
            characteristic_idx = charastericIndex;
        }


        /// <summary>
        /// Picks the characteristic_idx-th characteristic with the UUID, and too few matches makes
        /// the list indexer throw. The handler is attached before notifications are switched on, so
        /// it is in place when the device starts sending.
        /// </summary>
        public virtual void ConfigureServiceForNotifications(GattDeviceService service)
        {
            characteristic = service.GetCharacteristics(characteristic_UUID)[characteristic_idx];
            characteristic.ProtectionLevel = ProtectionLevel;
            characteristic.ValueChanged += Characteristic_ValueChanged;

            TurnOnNotification();

        }

        public virtual void ConfigureServiceValueChange(GattDeviceService service)
        {
            characteristic = service.GetCharacteristics(characteristic_UUID)[characteristic_idx];
            characteristic.ProtectionLevel = ProtectionLevel;
            characteristic.ValueChanged += Characteristic_ValueChanged;
        }


        /// <summary>
        /// device.Information must be a DeviceInformation whose ContainerId was requested at
        /// enumeration, as WinBluetoothLEDevice.GetDevices does.
        /// </summary>
        public void ConfigureDeviceConnection(IBluetoothDevice device)
        {
            // capture container id to use as connection status watcher filter
            deviceContainerId = "{" +
                (device.Information as DeviceInformation).Properties["System.Devices.ContainerId"] +
                "}";

            // The descriptor is read first and written only when the read failed or holds a
            // different value. For example, a successful read returning None while Notify is
            // wanted leads to a write, and an Unreachable write starts the watcher.
            var notifyResult = characteristic.ReadClientCharacteristicConfigurationDescriptorAsync().GetObject();

            // BT_Code: Enable notifications if Indicate or Notify is supported
            // If the characteristic can not notify, WriteClientCharacteristicConfigurationDescriptorAsync returns an exception
            if (notifyResult.Status != GattCommunicationStatus.Success ||
                notifyResult.ClientCharacteristicConfigurationDescriptor != CharastericNotification)
            {
                var result = characteristic.WriteClientCharacteristicConfigurationDescriptorAsync(CharastericNotification).GetObject();
                if (result == GattCommunicationStatus.Unreachable)
                {
                    StartDeviceConnectionWatcher();
                }
            }
        }

        public void Reset()
        {
            if (characteristic != null)
            {
                characteristic.ValueChanged -= Characteristic_ValueChanged;
            }
            characteristic = null;
        }


        /// <summary>
        /// DetachBuffer hands the written bytes to WriteValueAsync as an IBuffer. GetObject waits
        /// at most 1000 ms, and the result is true only for Success.
        /// </summary>
        public bool WriteValue(byte[] data)
        {
            var buffer = new DataWriter();
            buffer.WriteBytes(data);

            GattCommunicationStatus status = characteristic.WriteValueAsync( buffer.DetachBuffer()).GetObject();
            return status == GattCommunicationStatus.Success ? true : false;
        }


        /// <summary>
        /// Copies the whole IBuffer into a new array of its length; virtual so a subclass can
        /// reshape what ValueChanged receives.
        /// </summary>
        protected virtual void Characteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            // BT_Code: An Indicate or Notify reported that the value has changed.
            byte[] data = new byte[args.CharacteristicValue.Length];
            DataReader.FromBuffer(args.CharacteristicValue).ReadBytes(data);

            //
            //  Notify user
            //

            ValueChanged?.Invoke(data);
        }


        /// <summary>
        /// Writes the descriptor unconditionally, unlike ConfigureDeviceConnection.
        /// </summary>
        public bool TurnOnNotification()
        {
            var cccdValue = characteristic.WriteClientCharacteristicConfigurationDescriptorAsync(CharastericNotification).GetObject();
            return cccdValue == GattCommunicationStatus.Success ? true : false;
        }


        /// <summary>
        /// Watches every device container. Filtering by deviceContainerId happens in the handler. A
        /// second call stops the first watcher before replacing the field.
        /// </summary>
        private void StartDeviceConnectionWatcher()
        {
            // BT_Code: Initialize and starting a DeviceWatcher to monitor the device 
            if (watcher != null)
            {
                watcher.Updated -= DeviceConnectionEstablished;
                watcher.Stop();
            }

            watcher = PnpObject.CreateWatcher(
                                PnpObjectType.DeviceContainer,
                                new string[] { "System.Devices.Connected" },
                                String.Empty);

            watcher.Updated += DeviceConnectionEstablished;

            watcher.Start();
        }


        private void DeviceConnectionEstablished(PnpObjectWatcher sender, PnpObjectUpdate args)
        {
            // This can be either a disconnect or connect event

            var connectedNewValue = args.Properties["System.Devices.Connected"];

            // Parse should always succeed
            bool isConnected = false;

            // Acts only while a characteristic is still configured, for this device's container,
            // and when the property parses to true. Disconnect updates are ignored, so
            // DeviceConnectionUpdate is only ever raised with true.
            if ((characteristic != null) &&
                (deviceContainerId == args.Id) &&
                (Boolean.TryParse(connectedNewValue.ToString(), out isConnected)) &&
                (isConnected)) // Connect response
            {
                var notifyResult = characteristic.WriteClientCharacteristicConfigurationDescriptorAsync(CharastericNotification).GetObject();

                // If the rewrite fails, the watcher keeps running, so the next connect update
                // retries it.
                if (notifyResult == GattCommunicationStatus.Success)
                {
                    // No need to track connection establishment anymore
                    watcher.Stop();
                    watcher = null;
                }

                DeviceConnectionUpdate?.Invoke((bool)isConnected);
            }
        }

    }


    public static class AsyncObjectExtends
    {
        /// <summary>
        /// The counter grows by 10 per 10 ms sleep, so timeout bounds the number of sleeps rather
        /// than elapsed time: 1000 allows at most 100 passes. It returns without throwing, and an
        /// operation ending in Error or Canceled keeps it sleeping until the limit.
        /// </summary>
        public static void Wait<T>(this Windows.Foundation.IAsyncOperation<T> async, int timeout = 1000)
        {
            for (int i = 0; (i < timeout) && (async.Status != Windows.Foundation.AsyncStatus.Completed); i += 10)
            {
                System.Threading.Thread.Sleep(10);
            }
        }

        public static void Wait(this Windows.Foundation.IAsyncAction async, int timeout = 1000)
        {
            for (int i = 0; (i < timeout) && (async.Status != Windows.Foundation.AsyncStatus.Completed); i += 10)
            {
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits up to 1000 ms and then calls GetResults, which is where a failed operation's error
        /// is thrown.
        /// </summary>
        public static T GetObject<T>(this Windows.Foundation.IAsyncOperation<T> async) {
            async.Wait(1000);
            return async.GetResults();
        }


        public static T GetObject<T>(this Windows.Foundation.IAsyncOperation<T> async, int timeout) {
            async.Wait(timeout);
            return async.GetResults();
        }
    }
}
