/*
 * Drives the oximeter's GATT service through two DeviceNotifyService instances, one for the
 * measurement characteristic and one for the control-point characteristic. InitializeService binds
 * the service from the device id, enables notifications on both characteristics, and then sets up
 * connection tracking on the measurement one only. Measurement notifications are decoded into
 * PulseOximetryMeasurement and raised as OxiValueChangeCompleted. Control-point notifications are
 * wrapped unparsed in ControlPointResponse and raised as CP_ValueChangeCompleted.
 */
using OximeterBleHelper;
using System;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

namespace SynoDex
{
    /// <summary>
    /// Decoded pulse rate and SpO2, together with the raw notification bytes they came from.
    /// </summary>
    public class PulseOximetryMeasurement
    {
        public ushort PulseRateValue { get; set; }
        public ushort SpO2Value { get; set; }

        public byte[] DF19Packet { get; set; }
    }



    public class ElratroPulseOximetryService
    {
        #region Private Objects
        private Guid OXI_CHARACTERISTIC_UUID = new Guid("0aad7ea0-0d60-11e2-8e3c-0002a5d5c51b");
        private Guid CP_CHARACTERISTIC_UUID = new Guid("1447af80-0d60-11e2-88b6-0002a5d5c51b");
        /// <summary>
        /// Static because the static GetDevices uses it; both characteristic UUIDs are looked up
        /// inside this service.
        /// </summary>
        static Guid OXI_SERVICE_UUID = new Guid("46a970e0-0d5f-11e2-8b5e-0002a5d5c51b");
        /// <summary>
        /// Both characteristics take the first match for their UUID.
        /// </summary>
        private const int CHARACTERISTIC_INDEX = 0;

        GattDeviceService service = null;

        DeviceNotifyService OxiNotifyService;
        public DeviceNotifyService CPNotifyService;

        #endregion



        #region Public Properties

        /// <summary>
        /// Set only after the characteristics are configured; once it is true, InitializeService
        /// returns at once.
        /// </summary>
        public Boolean IsInitializated { get; private set; } = false;

        public event Data_ValueChangeCompletedHandler OxiValueChangeCompleted;
        public event CP_ValueChangeCompletedHandler CP_ValueChangeCompleted;
        public event DeviceConnectionUpdatedHandler DeviceConnectionUpdated;

        #endregion

        public ElratroPulseOximetryService()
        {
            // Only the measurement service's connection updates are forwarded, since only it gets
            // ConfigureDeviceConnection and so can start a watcher.
            OxiNotifyService = new DeviceNotifyService( OXI_CHARACTERISTIC_UUID, CHARACTERISTIC_INDEX){
                CharastericNotification = GattClientCharacteristicConfigurationDescriptorValue.Notify,
                ProtectionLevel = GattProtectionLevel.EncryptionAndAuthenticationRequired
            };
            OxiNotifyService.DeviceConnectionUpdate += OxiNotifyService_DeviceConnectionUpdate;
            OxiNotifyService.ValueChanged += OxiNotifyService_ValueChanged;

            CPNotifyService = new DeviceNotifyService(CP_CHARACTERISTIC_UUID, CHARACTERISTIC_INDEX){
                CharastericNotification = GattClientCharacteristicConfigurationDescriptorValue.Notify,
                ProtectionLevel = GattProtectionLevel.EncryptionAndAuthenticationRequired
            };
            CPNotifyService.ValueChanged += CpNotifyService_ValueChanged;
        }


        /// <summary>
        /// Parsing errors and exceptions thrown by OxiValueChangeCompleted subscribers are caught
        /// here, so none escapes into the notification callback.
        /// </summary>
        private void OxiNotifyService_ValueChanged(byte[] data)
        {
            try
            {
                PulseOximetryMeasurement po = ProcessDF19Data(data);

                OxiValueChangeCompleted?.Invoke(po);

            }
            catch (Exception ex)
            {
                 NotifyUser("ERROR: " + ex.Message, EMessageType.ErrorMessage);
            }
        }

        private void OxiNotifyService_DeviceConnectionUpdate(bool isConnected)
        {
            DeviceConnectionUpdated?.Invoke(isConnected);
        }


        private void CpNotifyService_ValueChanged(byte[] data)
        {
            try
            {
                ControlPointResponse cpResp = ProcessResponseData(data);

                CP_ValueChangeCompleted?.Invoke(cpResp);
            }
            catch (Exception ex)
            {
                 NotifyUser("ERROR: " + ex.Message, EMessageType.ErrorMessage);
            }
        }

        public static System.Collections.Generic.IEnumerable<IBluetoothDevice> GetDevices()
        {
            return WinBluetoothLEDevice.GetDevices(OXI_SERVICE_UUID) ;
        }


        #region Initialization and Configuration

        /// <summary>
        /// Ids from the service-filtered GetDevices name a GATT service, which is what
        /// GattDeviceService.FromIdAsync expects. If configuring throws, service stays set and
        /// IsInitializated stays false, so the next call skips the lookup and retries
        /// configuration.
        /// </summary>
        public Boolean InitializeService(IBluetoothDevice device)
        {
            try{
                if(IsInitializated)
                    return true;

                //
                //  Get DeviceInformationI, bind to service
                //
                if(service == null){
                    // GetObject waits up to 1000 ms; a null result takes the access-denied branch.
                    service = AsyncObjectExtends.GetObject(GattDeviceService.FromIdAsync(device.ID));
                }

                if (service != null)
                {
                    ConfigureServiceForNotifications(device);
                    IsInitializated = true;
                }
                else
                {
                    NotifyUser("Access to the device is denied, because the application was not granted " +
                               "access, or the device is currently in use by another application.", 
                               EMessageType.StatusMessage);
                }

                return service != null;
            }
            catch(Exception ex){
                NotifyUser("ERROR: Accessing device failed." + Environment.NewLine + ex.Message, EMessageType.ErrorMessage);
            }

            return false;
        }                

        /// <summary>
        /// Both characteristics are bound and notifying before ConfigureDeviceConnection runs,
        /// because it reads the measurement characteristic those calls stored.
        /// </summary>
        private void ConfigureServiceForNotifications(IBluetoothDevice device)
        {
            OxiNotifyService.ConfigureServiceForNotifications(service);
            CPNotifyService.ConfigureServiceForNotifications(service);

            OxiNotifyService.ConfigureDeviceConnection(device);
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Notify message helper function
        /// </summary>
        /// <param name="message"></param>
        private void NotifyUser(String message, EMessageType msgType)
        {
        }


        /// <summary>
        /// Bit 0 of byte 8 picks the pulse-rate format, and SpO2 always comes from byte 7. In the
        /// 16-bit case byte 8 also supplies the high byte: bytes 8 and 9 of 0x01 and 0x48 give
        /// 0x0148, or 328. In the 8-bit case byte 9 alone is the rate.
        /// </summary>
        private PulseOximetryMeasurement ProcessDF19Data(byte[] data)
        {
            int index = 8;
            int format_msk = 9; 
            int spo2_index = 7;
            int next_sample = 10;

            // This read is outside the try, so a packet shorter than 9 bytes throws to the caller.
            // A 9-byte packet gets SpO2 set and the rate left at 0 after the caught index error.
            bool sixteenBit = (data[index] & 1) != 0;
            ushort pr = 0;

            ushort spO2 = 0;
            
            try
            {
                //  spO2 is always 8-bit, regardless of packet format
                spO2 = data[spo2_index];

                if (sixteenBit)
                {
                    pr = (ushort)((data[index] << 0x08) + data[format_msk]);
                    index += next_sample;
                }
                else
                {
                    pr = data[format_msk];
                    index += next_sample;
                }
            }
            catch (Exception ex)
            {
                NotifyUser("ERROR: " + ex.Message, EMessageType.ErrorMessage);
            }


            PulseOximetryMeasurement measurement = new PulseOximetryMeasurement()
            {
                PulseRateValue = pr,

                SpO2Value = spO2,

                DF19Packet = data
            };

            return measurement;
        }


        private ControlPointResponse ProcessResponseData(byte[] data)
        {
            return new ControlPointResponse(data) ;
        }


        /// <summary>
        /// Like Disconnect, this clears IsInitializated; unlike Disconnect, it also drops both
        /// characteristics.
        /// </summary>
        public void ResetServiceObjects()
        {
            if (service != null)
            {
                service.Dispose();
            }
            service = null;
            IsInitializated = false;
            OxiNotifyService.Reset();
            CPNotifyService.Reset();
        }

        /// <summary>
        /// Releases only the GATT service; both characteristics keep their ValueChanged
        /// subscriptions.
        /// </summary>
        public void Disconnect()
        {
            if (service != null)
            {
                service.Dispose();
            }

            service = null;
            IsInitializated = false;
        }
        #endregion

    }
}
