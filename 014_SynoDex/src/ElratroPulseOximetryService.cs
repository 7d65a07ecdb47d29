using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;

namespace SynoDex
{
    #region --[ Delegates, Enums, and Structures ]---------------------------------------------

    #region Delegates
    public delegate void DeviceChangeHandler(IBluetoothDevice device);

    public delegate void DeviceModifyHandler(string deviceID);

    public delegate void DeviceConnectionUpdatedHandler(bool isConnected);

    // Delegate for the Oximetry measurement characteristic value changed event
    public delegate void Data_ValueChangeCompletedHandler(PulseOximetryMeasurement OximetryMeasurementValue);

    // Delegate for the Control Point characteristic value changed event
    public delegate void CP_ValueChangeCompletedHandler(ControlPointResponse CP_ResponseData);
    #endregion

    #endregion

    #region  [ ElratroPulseoximetryService ]

    /// <summary>
    /// Singleton wrapping the oximeter's GATT service. Both characteristics share the one service
    /// handle and are reset together.
    /// </summary>
    public class ElratroPulseOximetryService
    {
        #region --[ define UUID of Services and Characteristics ]-------------------------------
        // hard-coded characteristic indexer
        private const int CHARACTERISTIC_INDEX = 0;
        private Guid OXI_CHARACTERISTIC_UUID = new Guid("0aad7ea0-0d60-11e2-8e3c-0002a5d5c51b");
        private Guid CP_CHARACTERISTIC_UUID = new Guid("1447af80-0d60-11e2-88b6-0002a5d5c51b");
        #endregion

        public GattDeviceService service; //Gatt device
        public DeviceNotifyService OxiNotifyService { get; private set; }
        public DeviceNotifyService CPNotifyService { get; private set; }

        /// <summary>
        /// Private, so every caller shares Instance. Handlers are attached once here, so repeated
        /// InitializeService calls never subscribe twice.
        /// </summary>
        private ElratroPulseOximetryService()
        {
            // Measurement characteristic: notifications only, on a link that requires encryption.
            OxiNotifyService = new DeviceNotifyService(OXI_CHARACTERISTIC_UUID, CHARACTERISTIC_INDEX)
            {
                CharastericNotification = GattClientCharacteristicConfigurationDescriptorValue.Notify,
                ProtectionLevel = GattProtectionLevel.EncryptionRequired
            };
            // Only the measurement characteristic reports connection changes; the control point
            // has no connection handler.
            OxiNotifyService.DeviceConnectionUpdate += OxiNotifyService_DeviceConnectionUpdate;
            OxiNotifyService.ValueChanged += OxiNotifyService_ValueChanged;

            // Uses the same characteristic index and protection as the measurement characteristic.
            CPNotifyService = new DeviceNotifyService(CP_CHARACTERISTIC_UUID, CHARACTERISTIC_INDEX)
            {
                CharastericNotification = GattClientCharacteristicConfigurationDescriptorValue.Notify,
                ProtectionLevel = GattProtectionLevel.EncryptionRequired
            };
            CPNotifyService.ValueChanged += CpNotifyService_ValueChanged;
        }

        #region -- [ ValueChanged Handlers ] -----------------------------------------------

        // Invoked when the Oximetry measurement characteristic value is updated.

        //--Demonstrates the flow for processing the updated value by specific characterisitc property profile
        private void OxiNotifyService_ValueChanged(byte[] data)
        {
            // Parse and subscriber exceptions are routed to NotifyUser rather than thrown back
            // into the notification callback.
            try
            {
                //--Notify the event listener
                // Process the raw data received from the device into Oximetry measurement.
                var Packet = ProcessDF19Data(data);

                // check if the event listener is done, then raise event
                if (OxiValueChangeCompleted != null) { OxiValueChangeCompleted(Packet); }
            }
            catch (Exception ex)
            {
                NotifyUser("ERROR: " + ex.Message, EMessageType.ErrorMessage);
            }
        }

        // Invoked when the device connection status is updated.
        private void OxiNotifyService_DeviceConnectionUpdate(bool isConnected)
        {
            // Passes the flag through unchanged, and only when something has subscribed.
            if (DeviceConnectionUpdated != null) { DeviceConnectionUpdated(isConnected); }
        }

        // Invoked when the Control Point characteristic value is updated.
        private void CpNotifyService_ValueChanged(byte[] data)
        {
            try
            {
                //--Notify the event listener
                // Process the raw data received from the device into a Control Point response.
                var CP_Response = ProcessResponseData(data);

                // check if the event listener is done, then raise event
                if (CP_ValueChangeCompleted != null) { CP_ValueChangeCompleted(CP_Response); }
            }
            catch (Exception ex)
            {
                NotifyUser("ERROR: " + ex.Message, EMessageType.ErrorMessage);
            }
        }
        #endregion

        #region -- [ event handlers ] ------------------------------------------------------

        // source of the data change event
        public event Data_ValueChangeCompletedHandler OxiValueChangeCompleted;

        // source of the Control Point response event
        public event CP_ValueChangeCompletedHandler CP_ValueChangeCompleted;

        // source of the connection change event
        public event DeviceConnectionUpdatedHandler DeviceConnectionUpdated;
        #endregion

        #region -- [ Public Properties ] -----------------------------------------------------

        public int ErrorCode { get; private set; } = 0;
        /// <summary>
        /// Built once at type initialization, so the constructor's subscriptions exist before any
        /// caller uses the service.
        /// </summary>
        public static ElratroPulseOximetryService Instance { get; } = new ElratroPulseOximetryService();
        #endregion

        #region -- [ Public Methods ] --------------------------------------------------------


        /// <summary>
        /// Lists only devices exposing the oximeter service UUID.
        /// </summary>
        public static IEnumerable<IBluetoothDevice> GetDevices()
        {
            return WinBluetoothLEDevice.GetDevices(OXI_SERVICE_UUID);
        }

        // Initialize the pulse oximetry service for the given device.
        public bool InitializeService(IBluetoothDevice btDevice)
        {
            try
            {
                // Stored before the lookup because ConfigureServiceForNotifications reads it for
                // the connection watch.
                DeviceInfo.DeviceSelected = btDevice;

                // Matches by display name, not ID. With several devices of the same name, the last
                // match opens the service.
                foreach (IBluetoothDevice dev in GetDevices())
                {
                    if (dev.DeviceName == DeviceInfo.DeviceSelected.DeviceName)
                    {
                        this.service = GattDeviceService.FromIdAsync(dev.ID).GetObject();
                    }
                }


                // Every null result is reported as denied access, including when no listed device
                // matched the name.
                if (this.service != null)
                {
                    ConfigureServiceForNotifications();
                    DeviceInfo.AccessDenied = false;
                    return true;
                }
                else
                {
                    DeviceInfo.AccessDenied = true;
                    NotifyUser("Access to the device is denied, because the application was not granted access, or the device is currently in use by another application.", EMessageType.StatusMessage);
                }
            }
            catch (Exception ex)
            {
                NotifyUser("ERROR: Accessing device failed." + Environment.NewLine + ex.Message, EMessageType.ErrorMessage);
            }
            return false;
        }

        // Configure the pulse oximetry service being accessed to listen for notifications
        private void ConfigureServiceForNotifications()
        {
            // Both characteristics subscribe on the same service handle. Only the measurement side
            // watches the connection.
            OxiNotifyService.ConfigureServiceForNotifications(service);
            CPNotifyService.ConfigureServiceForNotifications(service);
            OxiNotifyService.ConfigureDeviceConnection(DeviceInfo.DeviceSelected);
        }

        #endregion

        #region -- [ Helper Methods ] --------------------------------------------------------
        // Notify the end user of informational, error, or status messages
        private void NotifyUser(string message, EMessageType msgType)
        {

        }


        // Process the raw data received from the device into pulse oximetry measurements.
        private PulseOximetryMeasurement ProcessDF19Data(byte[] data)
        {
            // Layout: byte 7 is SpO2, byte 8 is a flag/MSB and byte 9 is the pulse LSB. Bit 0 of
            // byte 8 selects a two-byte pulse.
            int Index_PI = 8;  // Index of Pulse Rate MSB
            int Index_Pulse = 9;  // Index of Pulse Rate LSB
            int Index_SpO2 = 7;  // Index of SpO2
            int DF19Buff_Reading_Size = 10;  // Length of One DF19 reading
            // This read is outside the try, so a packet of 8 bytes or fewer throws to the caller's
            // catch.
            bool PulseSizeIs16Bits = ((data[Index_PI] & 0x01) != 0);     // True if Pulse is 2 bytes in length, False if 1 byte
            UInt16 PulseRateValue = 0;
            UInt16 SpO2Value = 0;
            // A 9-byte packet fails inside the try. SpO2 is then kept, the pulse stays 0, and the
            // measurement is still returned.
            try
            {
                SpO2Value = (UInt16)data[Index_SpO2];


                // Example: data[8]=0x01, data[9]=0x2C gives (1<<8)+44 = 300. With data[8]=0x00 and
                // data[9]=72 the pulse is 72.
                if (PulseSizeIs16Bits)
                {
                    PulseRateValue = (UInt16)((data[Index_PI] << 8) + data[Index_Pulse]);
                    Index_PI += DF19Buff_Reading_Size;
                }
                else
                {
                    PulseRateValue = (UInt16)data[Index_Pulse];
                    Index_PI += DF19Buff_Reading_Size;
                }
            }
            catch (Exception ex)
            {
                NotifyUser("ERROR: " + ex.Message, EMessageType.ErrorMessage);
            }

            //--Return a new object encapsulating pulse oximetry measurements.
            return new PulseOximetryMeasurement()
            {
                PulseRateValue = PulseRateValue,
                SpO2Value = SpO2Value,
                DF19Packet = data
            };
        }

        // Process the raw data received from the device into a Control Point response.
        private ControlPointResponse ProcessResponseData(byte[] data)
        {
            return new ControlPointResponse(data);
        }

        /// <summary>
        /// Disposes the GATT handle before clearing both wrappers. InitializeService must run again
        /// before notifications resume.
        /// </summary>
        internal void ResetServiceObjects()
        {
            if (this.service != null)
            {
                this.service.Dispose();
            }
            this.service = null;
            OxiNotifyService.Reset();
            CPNotifyService.Reset();
        }
        #endregion

        #region -- [ Constants ] -----------------------------------------------
        /// <summary>
        /// Static so the static GetDevices can use it. The characteristic UUIDs above belong to
        /// this service.
        /// </summary>
        private static Guid OXI_SERVICE_UUID = new Guid("46a970e0-0d5f-11e2-8b5e-0002a5d5c51b");
        #endregion
    }
    #endregion
}
