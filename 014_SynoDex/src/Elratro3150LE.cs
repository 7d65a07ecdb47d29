/*
 * Runs one background loop that finds a Bluetooth LE pulse oximeter through
 * ElratroPulseOximetryService, subscribes to its measurement and control-point notifications, and
 * keeps the latest SpO2 and pulse reading for the UI. Start launches Update on a task. While the
 * device is not ready, Update scans or re-initializes once a second; once it is ready, Update
 * checks the security mode and watches for more than five seconds of silence every 100 ms.
 * Measurement callbacks mark the device initialized, refresh lastRead and store a new ElratroData
 * only when the packet's sequence counter changes. ClosePort tears the service down, which sends
 * the loop back to initialization.
 */
namespace SynoDex
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Windows.Devices.Enumeration;
    using Windows.Storage.Streams;

    public class Elratro3150LE : IElratroDevice, IDisposable
    {
        #region Settings

        /// <summary>
        /// Write Timeout Number of ms
        /// </summary>
        private const int PortWriteTimeout = 500;
        /// <summary>
        /// Read Timeout Number of ms
        /// </summary>
        private const int PortReadTimeout = 4000;
        /// <summary>
        /// Max number of tiemouts allowed (error threshold)
        /// </summary>
        private const int MaxTimeoutCount = 500;
        #endregion

        #region Bluetooth UUID Constant
        private Guid GenericAttribute
        {
            get {
                return new Guid("00001801-0000-1000-8000-00805f9b34fb");
            }
        }
        private Guid GenericAccess
        {
            get {
                return new Guid("00001800-0000-1000-8000-00805f9b34fb");
            }
        }
        private Guid DeviceInformation
        {
            get {
                return new Guid("0000180a-0000-1000-8000-00805f9b34fb");
            }
        }
        private Guid OXI_SERVICE_UUID
        {
            get {
                return new Guid("46a970e0-0d5f-11e2-8b5e-0002a5d5c51b");
            }
        }
        private Guid PulseOximeter
        {
            get {
                return new Guid("00001822-0000-1000-8000-00805f9b34fb");
            }
        }
        private Guid BatteryService
        {
            get {
                return new Guid("0000180f-0000-1000-8000-00805f9b34fb");
            }
        }
        private Guid HeartRate
        {
            get {
                return new Guid("0000180d-0000-1000-8000-00805f9b34fb");
            }
        }
        #endregion

        /// <summary>
        /// Read under lock(this), the same lock that ClosePort and a disconnect take when they set
        /// current to null.
        /// </summary>
        public IElratroData Data
        {
            get
            {
                lock (this)
                {
                    return current;
                }
            }
        }

        /// <summary>
        /// Enable the read of the device
        /// </summary>
        public bool Enabled {
            get;
            set;
        }

        /// <summary>
        /// Serial Number (if exists for the device)
        /// </summary>
        public string SerialNumber { get; private set; } = "N/A";

        /// <summary>
        /// Initialize flag
        /// </summary>
        private bool initializated;

        /// <summary>
        /// Has device searching
        /// </summary>
        public bool DeviceSearch { get; private set; }

        /// <summary>
        /// Has device found
        /// </summary>
        public bool DeviceFound
        {
            get
            {
                // True once initBLEDevice has subscribed to the service's value events, and false
                // again after resetServiceObjects.
                return DeviceInfo.isDeviceValueChangeRegistered;
            }
        }

        /// <summary>
        /// Has device paired
        /// </summary>
        public bool DevicePaired
        {
            get
            {
                // Reads the same flag as DeviceFound.
                return DeviceInfo.isDeviceValueChangeRegistered;
            }
        }

        /// <summary>
        /// Has device connected
        /// </summary>
        public bool DeviceConnected
        {
            get
            {
                return DeviceInfo.isDeviceConnected;
            }
        }

        /// <summary>
        /// Has device ready
        /// </summary>
        public bool DeviceReady
        {
            get
            {
                // Requires both a connection and a successful initialization. ClosePort clears
                // initializated, which sends Update back to its re-initialization branch.
                return DeviceInfo.isDeviceConnected && initializated;
            }
        }

        /// <summary>
        /// Is device lost
        /// </summary>
        public bool DeviceLost { get; private set; } = false;

        /// <summary>
        /// Task to read the device
        /// </summary>
        private Task _task;

        /// <summary>
        /// The single shared instance. The private constructor keeps callers from creating another,
        /// and MainForm starts its loop.
        /// </summary>
        public static Elratro3150LE Instance { get; private set; } = new Elratro3150LE();

        public class ElratroData : IElratroData
        {
            /// <summary>
            /// HasSPO2 and HasHR are false when the stored value equals these constants. For
            /// example, SPO2Value 127 gives HasSPO2 false, and the form shows "--%".
            /// </summary>
            public const int kSPO2Extr = 127;
            public const int kHRExtr = 511;

            /// <summary>
            /// Copies the two ushort readings into int properties. The flag properties stay false
            /// because nothing here sets them.
            /// </summary>
            public ElratroData(PulseOximetryMeasurement oximetryMeasurementValue)
            {
                HRValue = oximetryMeasurementValue.PulseRateValue;
                SPO2Value = oximetryMeasurementValue.SpO2Value;
            }

            public bool Artifact { get; set; }

            public bool LowBattery { get; set; }

            public bool SensorAlarm { get; set; }

            public int SPO2Value { get; set; }

            public int HRValue { get; set; }

            public bool HasSPO2 { get { return SPO2Value != kSPO2Extr; } }

            public bool HasHR { get { return HRValue != kHRExtr; } }

        }

        private ElratroData current;

        /// <summary>
        /// last time received a valid SpO2/Pulse value
        /// </summary>
        private long lastRead;

        private const int SEQ_CNTR_LSB_IDX = 6;   // Sequence Counter LSB index on DF19 Report Packet.
        private const int SEQ_CNTR_MSB_IDX = 5;   // Sequence Counter MSB index on DF19 Report Packet.
        private ushort lastSeqCounter;   // Stores the Sequence Counter read from last DF19 Report Packet.


        private bool isWaitingToConnect;

        private ElratroSecurityMode currentSecurityMode;

        /// <summary>
        /// Each value is cast to a byte and sent as the last byte of the set-mode command. It is
        /// compared against the byte returned in a 0xE5 response.
        /// </summary>
        private enum ElratroSecurityMode
        {
            None = 0,
            SecMode1 = 1,
            SecMode2 = 2
        }

        /// <summary>
        /// Initialized to SecMode1 and not reassigned in this class, so LostDevice always sets
        /// DeviceLost and CheckSecurityMode always targets mode 1.
        /// </summary>
        private ElratroSecurityMode RequiredSecurityMode = ElratroSecurityMode.SecMode1;

        private Elratro3150LE() { }

        private void scanDevices() {

            
            // Once a device has been initialized, scanning is skipped. ClosePort clears the flag
            // so that another scan can run.
            if (initializated)
            {
                return;
            }

            // DeviceSearch is true only while GetDevices runs, which is what lets the form show
            // DEVICE_SEARCHING.
            DeviceSearch = true;
            var devices = ElratroPulseOximetryService.GetDevices();
            DeviceSearch = false;

            if (devices.Count() > 0)
            {
                // Devices are tried in order, and the first one whose service initializes ends the
                // loop; later devices are not touched.
                foreach (IBluetoothDevice device in devices)
                {
                    initBLEDevice(device);
                    if (initializated) break;
                }
            }
            else
            {
                NotifyUser(
                    "Could not find any Pulse Oximeter devices. Please make sure your device is paired and powered on!",
                    EMessageType.StatusMessage);
            }
        }


        /// <summary>
        /// Notify user
        /// </summary>
        /// <param name="message"></param>
        /// <param name="msgType"></param>
        private void NotifyUser(string message, EMessageType msgType)
        {
        }

        /// <summary>
        /// Retrieves the basic device properties and updates the UI with those values.
        /// </summary>
        private void initBLEDevice(IBluetoothDevice device)
        {
            if (device != null)
            {
                try
                {
                    // The flag stops the measurement and control-point handlers from being
                    // subscribed twice, since Update calls initBLEDevice again on each not-ready
                    // pass while connected.
                    if (!DeviceInfo.isDeviceValueChangeRegistered)
                    {
                        DeviceInfo.isDeviceValueChangeRegistered = true;

                        ElratroPulseOximetryService.Instance.OxiValueChangeCompleted +=
                            Instance_ValueChangeCompleted;
                        ElratroPulseOximetryService.Instance.CP_ValueChangeCompleted +=
                            Instance_CP_Characteristic_ValueChangeCompleted;
                    }
                    // Removing before adding leaves exactly one connection handler attached,
                    // however many times this runs.
                    ElratroPulseOximetryService.Instance.DeviceConnectionUpdated -=
                        OnDeviceConnectionUpdated;
                    ElratroPulseOximetryService.Instance.DeviceConnectionUpdated +=
                        OnDeviceConnectionUpdated;

                    initializated = ElratroPulseOximetryService.Instance.InitializeService(device);

                    // The out value is applied only when IsConnected returns true, so a failed
                    // query leaves the connection state unchanged.
                    if (device.IsConnected(out bool isConnected))
                    {
                        OnDeviceConnectionUpdated(isConnected);
                    }
                }
                catch (Exception ex)
                {
                    NotifyUser("Retrieving device properties failed with message: " + ex.Message, EMessageType.ErrorMessage);
                }
            }
        }
        #region Event Handlers
        /// <summary>
        /// Reconnect
        /// </summary>
        private void RunReconnect()
        {
            resetServiceObjects();
        }

        /// <summary>
        /// Update connection
        /// </summary>
        private void RunDisconnect()
        {
            // Reporting the disconnect first sets isWaitingToConnect and clears the reading before
            // the service objects are released.
            OnDeviceConnectionUpdated(false);
            resetServiceObjects();
        }

        /// <summary>
        /// Event Handler to handle Value Changes on Oximetry Service
        /// </summary>
        /// <param name="OximetryMeasurementValue"></param>
        private void Instance_ValueChangeCompleted(PulseOximetryMeasurement OximetryMeasurementValue)
        {
            byte[] data_Pkt = OximetryMeasurementValue.DF19Packet;
            // Combines byte 5 as the high byte and byte 6 as the low byte. For example, 0x01 and
            // 0x2C give 0x012C, which is 300.
            ushort seqCntr = Convert.ToUInt16((Convert.ToUInt16(data_Pkt[SEQ_CNTR_LSB_IDX]) 
                | Convert.ToUInt16(data_Pkt[SEQ_CNTR_MSB_IDX] << 8)));

            if (isWaitingToConnect)
            {
                isWaitingToConnect = false;
            }

            // Any measurement counts as proof that the device works: it marks initialization done,
            // restarts the five-second silence timer and clears DeviceLost.
            this.initializated = true;
            this.lastRead = Environment.TickCount;
            this.DeviceLost = false;

            Log("Receiving Data...");

            // A repeated counter means the same report arrived again, so the stored reading is
            // kept; only a new counter replaces current.
            if (seqCntr != lastSeqCounter)
            {
                lastSeqCounter = seqCntr;
                current = new ElratroData(OximetryMeasurementValue);
            }
            
        }

        /// <summary>
        /// Control Point
        /// </summary>
        /// <param name="responseData">Response Data</param>
        private void Instance_CP_Characteristic_ValueChangeCompleted(ControlPointResponse responseData)
        {
            this.lastRead = Environment.TickCount;
            string responseCode = responseData.ToString().Substring(6, 2);
            //If the response is 0xE5, it is a get Security Mode command.  
            //The security mode is returned.
            if (responseData.Data[0] == 0xE5)
            {
                // The second byte is cast straight to the enum. For example, 0x01 becomes
                // SecMode1, which is the value CheckSecurityMode compares against.
                this.currentSecurityMode = (ElratroSecurityMode)(responseData.Data[1]);
            }
        }

        /// <summary>
        /// On device connection updated
        /// </summary>
        /// <param name="isConnected"></param>
        private void OnDeviceConnectionUpdated(bool isConnected)
        {
            if (isConnected)
            {
                // lastRead is reset only on the transition into the connected state, so a repeated
                // connected report does not postpone the timeout.
                if (!DeviceInfo.isDeviceConnected)
                {
                    this.lastRead = Environment.TickCount;
                }
                Log("Waiting for device to send data...");
                DeviceInfo.isDeviceConnected = true;
                // Asks for the current security mode. The reply comes back through the
                // control-point handler and fills currentSecurityMode.
                this.SendGetSecurityModeCmd();
            }
            else
            {
                this.isWaitingToConnect = true;
                Log("Not connected...");
                DeviceInfo.isDeviceConnected = false;

                // Cleared under the same lock the Data getter takes.
                lock (this)
                {
                    current = null;
                }
            }
        }

        #endregion

        private void Log(string message)
        {
        }

        #region Bluetooth GATT

        /// <summary>
        /// Reset Service Objects 
        /// </summary>
        private void resetServiceObjects()
        {
            try
            {
                // Clearing isDeviceValueChangeRegistered lets the next initBLEDevice subscribe
                // again. Exceptions here are swallowed, so ClosePort and the reconnect paths carry
                // on.
                ElratroPulseOximetryService.Instance.ResetServiceObjects();

                DeviceInfo.isDeviceValueChangeRegistered = false;
                ElratroPulseOximetryService.Instance.OxiValueChangeCompleted -=
                            Instance_ValueChangeCompleted;
                ElratroPulseOximetryService.Instance.CP_ValueChangeCompleted -=
                            Instance_CP_Characteristic_ValueChangeCompleted;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Check security mode (for unlocking)
        /// </summary>
        /// <returns>locked/unlocked</returns>
        private bool CheckSecurityMode()
        {
            // On a mismatch it writes the required mode and then asks for the mode again. Update
            // calls this every 100 ms while ready, so the commands repeat until a 0xE5 reply
            // reports the required mode.
            if (this.currentSecurityMode == this.RequiredSecurityMode)
            {
                return true;
            }
            else
            {
                this.SendSecurityModeCmd(this.RequiredSecurityMode);
                this.SendGetSecurityModeCmd();
                return false;
            }
        }
        #endregion
        #region BLE Commands

        /// <summary>
        /// Send Security Mode Command
        /// </summary>
        /// <param name="mode"></param>
        private void SendSecurityModeCmd(ElratroSecurityMode mode)
        {
            Log("Sending command to oximeter...");
            byte securityMode = (byte)mode;

            // The last byte carries the mode. With SecMode1, the log shows "Command: 0x64 4E 4D 49
            // 01" once the dashes from BitConverter are replaced with spaces.
            byte[] sendData = new Byte[] { 0x64, 0x4E, 0x4D, 0x49, securityMode };
            string message = BitConverter.ToString(sendData);
            message = BitConverter.ToString(sendData).Replace("-", " ");
            Log("Command: 0x" + message);

            sendCmdToControlPoint(sendData);

        }

        /// <summary>
        /// Send Get Security Mode Command
        /// </summary>
        private void SendGetSecurityModeCmd()
        {
            // Same four leading bytes as the set command, but with no mode byte.
            byte[] sendData = new Byte[] { 0x65, 0x4E, 0x4D, 0x49 };
            this.sendCmdToControlPoint(sendData);
        }

        /// <summary>
        /// Send Command to control point
        /// </summary>
        /// <param name="sendData">Data to be written</param>
        private void sendCmdToControlPoint(byte[] sendData)
        {
            try
            {
                // Write errors are caught and reported rather than thrown, so callers such as the
                // connection handler and CheckSecurityMode carry on.
                ElratroPulseOximetryService.Instance.CPNotifyService.WriteValue(sendData);
            }
            catch (Exception ex)
            {
                NotifyUser("Error: " + ex.Message, EMessageType.ErrorMessage);
            }
        }
        #endregion

        ~Elratro3150LE()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Stopping first lets the loop end. ClosePort then releases the service and clears the
            // reading straight away, even if the loop is still sleeping.
            Stop();
            ClosePort();
        }

        public bool Running { get; private set; }

        public void Start()
        {
            // Running is set before the task starts so that the first check in Update sees true.
            this._task = new Task(Update);
            this.Running = true;
            this._task.Start();
        }

        public void Stop()
        {
            this.Running = false;
        }

        private void LostDevice()
        {
            // Only marks the device as lost. DeviceLost returns to false when the next measurement
            // arrives.
            if (RequiredSecurityMode == ElratroSecurityMode.SecMode1)
            {
                DeviceLost = true;
            }
        }

        private void Update()
        {           

            while (Running)
            {
                try
                {
                    if (!DeviceReady)
                    {
                        if (DeviceInfo.isDeviceConnected)
                        {
                            // Connected but not ready: the selected device is re-initialized each
                            // second. If no data has arrived for more than five seconds, the
                            // device is flagged as lost.
                            initBLEDevice(DeviceInfo.DeviceSelected);

                            //check
                            if (Math.Abs(Environment.TickCount - lastRead) > 5000)
                            {
                                LostDevice();
                            }
                        } else
                        {
                            // Not connected: look for devices. This does nothing once a device has
                            // initialized.
                            scanDevices();
                        }
                        Thread.Sleep(1000);
                        continue;
                    }
                    else {
                        CheckSecurityMode();
                        try {
                            // For example, lastRead 10000 and TickCount 15500 give 5500, which is
                            // past 5000. The port closes, initializated drops, and the next pass
                            // goes back to initialization.
                            if (Math.Abs(Environment.TickCount - lastRead) > 5000) {
                                ClosePort();
                                LostDevice();
                            }
                        }
                        catch (Exception)
                        {
                            ClosePort();
                        }
                        Thread.Sleep(100);
                    }
                }
                catch (Exception ex)
                {
                    Log("Error: " + ex.Message);
                    Thread.Sleep(1000);
                }
            }


            // After Stop ends the loop, the service is released once more on the way out.
            ClosePort();
        }

        private void ClosePort()
        {
            try
            {
                // initializated is cleared first so that DeviceReady turns false even if the reset
                // throws.
                initializated = false;
                resetServiceObjects();
            }
            catch (Exception)
            {
            }
            SerialNumber = "N/A";
            lock (this)
            {
                current = null;
            }
        }
    }

    /// <summary>
    /// Carries one decoded oximeter report. DF19Packet must hold at least seven bytes, because the
    /// sequence counter is read from indexes 5 and 6.
    /// </summary>
    public class PulseOximetryMeasurement
    {
        public ushort PulseRateValue { get; set; }
        public ushort SpO2Value { get; set; }
        public byte[] DF19Packet { get; set; }
    }

    public class ControlPointResponse
    {

        public byte[] Data { get; private set; }

        public ControlPointResponse(byte[] data)
        {
            this.Data = data;
        }

        /// <summary>
        /// Data must hold at least two bytes. For example, {0xE5, 0x01} gives " 0xE5 01".
        /// </summary>
        public override string ToString()
        {
            return " 0x" + this.Data[0].ToString("X2") + " " + this.Data[1].ToString("X2");
        }
    }
}
