namespace SynoDex
{
    using System;
    using Windows.Devices.Bluetooth.GenericAttributeProfile;
    using Windows.Devices.Enumeration.Pnp;
    using Windows.Storage.Streams;

    /// <summary>
    /// Device Notify Service
    /// </summary>
    public class DeviceNotifyService
    {
        /// <summary>
        /// GATT Characteristic
        /// </summary>
        private GattCharacteristic characteristic;

        /// <summary>
        /// Characteristic UUID
        /// </summary>
        private Guid characteristic_UUID;

        /// <summary>
        /// Characteristic index
        /// </summary>
        private int characteristic_idx;

        /// <summary>
        /// Device container id
        /// </summary>
        private string deviceContainerId;

        /// <summary>
        /// PnpObjectWatcher
        /// </summary>
        private PnpObjectWatcher watcher;

        /// <summary>
        /// Notification
        /// </summary>
        public GattClientCharacteristicConfigurationDescriptorValue CharastericNotification = GattClientCharacteristicConfigurationDescriptorValue.Notify;

        /// <summary>
        /// Protect
        /// </summary>
        public GattProtectionLevel ProtectionLevel = GattProtectionLevel.EncryptionRequired;

        /// <summary>
        /// Connection update event
        /// </summary>
        public event DeviceConnectionUpdatedHandler DeviceConnectionUpdate;

        /// <summary>
        /// Value Changed
        /// </summary>
        public event ValueChangedHandler ValueChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceNotifyService" /> class.
        /// </summary>
        /// <param name="serviceUID">Service UID</param>
        /// <param name="charastericIndex">Charastetic index</param>
        public DeviceNotifyService(Guid serviceUID, int charastericIndex)
        {
            // The service UID is kept as the characteristic UUID and used to look up
            // characteristics on the service.
            characteristic_UUID = serviceUID;
            characteristic_idx = charastericIndex;
        }
        
        /// <summary>
        /// Turn on notification
        /// </summary>
        private void TurnOnNotification()
        {
            characteristic.WriteClientCharacteristicConfigurationDescriptorAsync(
                CharastericNotification).Wait(1000);
        }

        /// <summary>
        /// Configure Service For Notifications
        /// </summary>
        /// <param name="service">GATT device service</param>
        public virtual void ConfigureServiceForNotifications(GattDeviceService service)
        {
            // Must run before ConfigureDeviceConnection and WriteValue, which both use the
            // characteristic. An index beyond the matching characteristics throws.
            characteristic = service.GetCharacteristics(characteristic_UUID)[characteristic_idx];
            // Set before notifications are enabled, so the descriptor write already uses the
            // required protection (EncryptionRequired by default).
            characteristic.ProtectionLevel = ProtectionLevel;
            characteristic.ValueChanged += Characteristic_ValueChanged;
            // Waits at most 1000 ms and ignores the result. ConfigureDeviceConnection checks the
            // descriptor again.
            TurnOnNotification();
        }
        
        /// <summary>
        /// Configure Device Connection
        /// </summary>
        /// <param name="device">Input device</param>
        public void ConfigureDeviceConnection(IBluetoothDevice device)
        {
            // The container id is wrapped in braces so it compares equal to the PnpObjectUpdate.Id
            // checked in DeviceConnectionEstablished.
            this.deviceContainerId = "{" + (
                device.Information as Windows.Devices.Enumeration.DeviceInformation).Properties[
                    "System.Devices.ContainerId"] + "}";

            var readAffected = characteristic.ReadClientCharacteristicConfigurationDescriptorAsync().GetObject();
            // The descriptor is rewritten only when the read fails or returns a value other than
            // CharastericNotification.
            if (readAffected.Status != GattCommunicationStatus.Success ||
                readAffected.ClientCharacteristicConfigurationDescriptor != CharastericNotification)
            {
                var writeAffected = characteristic.WriteClientCharacteristicConfigurationDescriptorAsync(
                    CharastericNotification).GetObject(); 
                // Unreachable means the device is not connected now. The watcher waits for its
                // container to connect and then retries the write.
                if (writeAffected == GattCommunicationStatus.Unreachable)
                {
                    StartDeviceConnectionWatcher();
                }
            }
        }

        /// <summary>
        /// Characteristic_ValueChanged
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="args">Value Changed Event Args</param>
        protected virtual void Characteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            byte[] buffer = new byte[args.CharacteristicValue.Length];
            DataReader.FromBuffer(args.CharacteristicValue).ReadBytes(buffer);

            if (this.ValueChanged != null)
            {
                ValueChanged(buffer);
            }
        }

        /// <summary>
        /// Start Device Connection Watcher
        /// </summary>
        private void StartDeviceConnectionWatcher()
        {
            // Watches every device container and requests only the Connected property. Updates are
            // filtered by container id in the handler. A watcher already running is stopped first.
            if (watcher != null)
            {
                watcher.Updated -= DeviceConnectionEstablished;
                watcher.Stop();
            }
            this.watcher = PnpObject.CreateWatcher(
                PnpObjectType.DeviceContainer,
                new string[] { "System.Devices.Connected" },
                string.Empty);
            watcher.Updated += DeviceConnectionEstablished;
            watcher.Start();
        }

        /// <summary>
        /// Monitor connection status of a device.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="args">pnp object update</param>
        private void DeviceConnectionEstablished(PnpObjectWatcher sender, PnpObjectUpdate args)
        {
            var connectedObj = args.Properties["System.Devices.Connected"];
            bool isConnected = false;

            // Updates from other containers and updates that report a disconnect are ignored. The
            // boxed property value is parsed through its string form.
            if (deviceContainerId == args.Id &&
                bool.TryParse(connectedObj.ToString(), out isConnected) &&
                isConnected == true)
            {
                var writeAffected = characteristic.WriteClientCharacteristicConfigurationDescriptorAsync(
                    CharastericNotification).GetObject();
                // The watcher is stopped only after a successful write, so a failed write is
                // retried on the next connect update. Listeners are notified either way.
                if (writeAffected == GattCommunicationStatus.Success)
                {
                        watcher.Stop();
                        watcher = null;
                }
                
                if (DeviceConnectionUpdate != null)
                {
                    DeviceConnectionUpdate(isConnected);
                }
            }
        }

        /// <summary>
        /// Reset GATT Character
        /// </summary>
        public void Reset()
        {
            // Until ConfigureServiceForNotifications runs again, members that use the
            // characteristic fail.
            if (watcher != null)
            {
                watcher.Updated -= DeviceConnectionEstablished;
                watcher.Stop();
                watcher = null;
            }

            if (characteristic != null)
            {
                characteristic.ValueChanged -= Characteristic_ValueChanged;
            }
            characteristic = null;
        }

        /// <summary>
        /// Write Value
        /// </summary>
        /// <param name="data">Data to be written</param>
        public void WriteValue(byte[] data)
        {
            var writer = new DataWriter();
            writer.WriteBytes(data);

            // DetachBuffer hands the written bytes over as the buffer and leaves the writer empty.
            characteristic.WriteValueAsync(writer.DetachBuffer()).GetObject();
        }
    }
}
