/*
 * Drives an Elratro 3150LE oximeter from a background polling loop and exposes its latest reading
 * through Data. Start launches update, which scans while unconnected and passes the first device
 * that initializes the service to RunConnect. Two service events feed shared state: data packets
 * refresh lastReceiveTime, set DEVICE_READY and replace Data when the sequence counter changes;
 * control-point replies record the device's security mode. While ready, each pass sends the
 * required security mode until the device reports it. Silence over 5000 ms marks the device lost,
 * which stops the loop and closes the port.
 */
using Microsoft.Win32;
using SynoDex;
using OximeterBleHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace OximeterBleHelper.Elratro
{
    /// <summary>
    /// ELRATRO 3150LE (or iOX2) Oximeter
    /// </summary>
    public class Elratro3150LE : IOximeterDevice
    {
        #region Constants
        /// <summary>
        /// Used as the pause in milliseconds between passes in the ready state.
        /// </summary>
        private const int PortWriteTimeout = 500;
        private const int PortReadTimeout = 4000;
        private const int MaxTimeoutCount = 500;
        #endregion Constants
        #region Fields

        private Task task;
        private ElratroPulseOximetryService service;
        private ElratroData data;
        private int lastReceiveTime;
        private IBluetoothDevice device;
        /// <summary>
        /// Cast straight from a reply byte and written as the mode byte of the set command, so
        /// member order fixes the values sent and read: None 0, SecMode1 1, SecMode2 2.
        /// </summary>
        private enum ElratroSecurityMode
        {
            None,
            SecMode1,
            SecMode2
        }
        /// <summary>
        /// The packet's sequence counter is big-endian: byte 5 is the high byte, byte 6 the low
        /// byte.
        /// </summary>
        const int SEQ_CNTR_LSB_IDX = 6;
        const int SEQ_CNTR_MSB_IDX = 5;
        /// <summary>
        /// Counter of the last stored packet; because it starts at 0, a first packet whose counter
        /// is 0 is treated as a repeat and not stored.
        /// </summary>
        private ushort lastSeqCounter = 0;
        #endregion Fields
        #region Init

        public bool Enabled { get; set; }
        public string SerialNumber { get; private set; } = "N/A";
        /// <summary>
        /// The mode CheckSecurityMode writes to the device; LostDevice declares the device lost
        /// only while this is SecMode1.
        /// </summary>
        ElratroSecurityMode RequiredSecurityMode = ElratroSecurityMode.SecMode1;
        /// <summary>
        /// Set on disconnect and cleared by the next data packet.
        /// </summary>
        private bool isWaitingToConnect = false;
        /// <summary>
        /// Last mode the device reported in a control-point reply; None until such a reply arrives.
        /// </summary>
        private ElratroSecurityMode currentSecurityMode = ElratroSecurityMode.None;

        public Elratro3150LE()
        {
            service = new ElratroPulseOximetryService();
            lastReceiveTime = Environment.TickCount;
        }

        #endregion	
        #region Public methods

        public EDeviceStatus Status { get; private set; }
        public IOximeterData Data
        {
            // The lock guards reading the reference against the swaps made by ClosePort and
            // OnDeviceConnectionUpdated.
            get { lock (this) { return data; } }
        }

        public bool Running { get; private set; }

        #region IDevice Members
        /// <summary>
        /// Starts measuring.
        /// </summary>
        public void Start()
        {
            // Status and lastReceiveTime are reset before the task starts so the first pass scans
            // instead of timing out on an old gap.
            Running = true;
            Status = EDeviceStatus.DEVICE_NOT_CONNECTED;
            lastReceiveTime = Environment.TickCount;
            data = new ElratroData();

            task = new Task(update);
            task.Start();
        }

        /// <summary>
        /// Stops measuring.
        /// </summary>
        public void Stop()
        {
            Running = false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Connection state comes from RunConnect asking the device; if IsConnected cannot tell,
        /// Status stays DEVICE_FOUND, and the next pass scans again, skips re-initialization and
        /// retries RunConnect.
        /// </summary>
        private void scanDevices()
        {
            Status = EDeviceStatus.DEVICE_SEARCHING;

            IEnumerable<IBluetoothDevice> bleDevices = ElratroPulseOximetryService.GetDevices();

            if (bleDevices.Count() > 0)
            {
                Status = EDeviceStatus.DEVICE_FOUND;
                foreach (IBluetoothDevice bleDevice in bleDevices)
                {
                    initBLEDevice(bleDevice);
                    if (service.IsInitializated)
                    {
                        device = bleDevice;
                        RunConnect(device);
                        break;
                    }
                }
            }
            else NotifyUser("Could not find any Pulse Oximeter devices. Please make sure your device is paired and powered on!", SynoDex.EMessageType.StatusMessage);
        }

        private void NotifyUser(string message, EMessageType msgType)
        {
        }

        // Helper function to initialize the BleHelperService object with information
        // that it needs about the selected device
        private void initBLEDevice(IBluetoothDevice device)
        {
            if (device != null)
            {
                try
                {
                    // The early return keeps both handlers from being subscribed again once the
                    // service is initialized; a failure goes to NotifyUser and scanDevices then
                    // checks IsInitializated and moves to the next device.
                    if (service.IsInitializated)
                        return;
                    service.InitializeService(device);

                    if (service.IsInitializated)
                    {
                        //
                        // All the events are raised asynchronously with the UI, i.e. there is no synchronization with the UI,
                        // so no cross-threading exceptions while updating UI.
                        //
                        service.OxiValueChangeCompleted += new SynoDex.Data_ValueChangeCompletedHandler(Instance_ValueChangeCompleted);
                        service.CP_ValueChangeCompleted += new SynoDex.CP_ValueChangeCompletedHandler(Instance_CP_Characteristic_ValueChangeCompleted);
                    }
                }
                catch (Exception ex)
                {
                    NotifyUser("Retrieving device properties failed with message: " + ex.Message, SynoDex.EMessageType.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Acts only when IsConnected reports it could determine the state; a reported disconnect
        /// sets DEVICE_NOT_CONNECTED and an empty ElratroData.
        /// </summary>
        private void RunConnect(IBluetoothDevice device)
        {
            if (device == null) return;

            bool isConnected;

            if (device.IsConnected(out isConnected))
            {
                OnDeviceConnectionUpdated(isConnected);
            }
        }

        private void RunReconnect()
        {
            resetServiceObjects();
        }

        /// <summary>
        /// Reports the disconnect first, so Data holds an empty ElratroData, then resets the
        /// service and detaches both handlers.
        /// </summary>
        private void RunDisconnect()
        {
            OnDeviceConnectionUpdated(false);
            resetServiceObjects();
        }

        //This is the event handler function that is called every time the BleHelperService alerts that it
        //has received a value from the device
        private void Instance_ValueChangeCompleted(PulseOximetryMeasurement OximetryMeasurementValue)
        {
            lastReceiveTime = Environment.TickCount;
            Status = EDeviceStatus.DEVICE_READY;
            Log("Receiving Data...");
            // This local holds the packet bytes and hides the field; the field is reached as
            // this.data below.
            byte[] data = OximetryMeasurementValue.DF19Packet;
            // Calculate sequence counter number
            UInt16 seqCntr = Convert.ToUInt16(Convert.ToUInt16(data[SEQ_CNTR_LSB_IDX]) | Convert.ToUInt16(data[SEQ_CNTR_MSB_IDX] << 8));
            if (isWaitingToConnect)
                isWaitingToConnect = false;
            // Only a changed counter replaces Data, so a repeated packet keeps the device alive
            // without overwriting the reading. Example: bytes 5 and 6 of 0x01 and 0x2C give
            // 0x012C, 300; a later packet carrying 300 again is ignored.
            if (lastSeqCounter != seqCntr)
            {
                lastSeqCounter = seqCntr;
                // Each stored packet gets a new ElratroData instead of changing the old one, so an
                // object a caller took from Data is not modified by this class afterwards.
                this.data = new ElratroData(OximetryMeasurementValue);
            }
        }

        //This is the event handler function that is called every time the BleHelperService alerts that it
        //has received a value from the device
        private void Instance_CP_Characteristic_ValueChangeCompleted(ControlPointResponse responseData)
        {
            String responseDataString;

            lastReceiveTime = Environment.TickCount;
            // The reply's string form must be at least 8 characters long, otherwise
            // ArgumentOutOfRangeException is thrown before the security check.
            responseDataString = responseData.ToString().Substring(6, 2);

            // handle get security info
            if (responseData.Data[0] == 0xE5)
            {
                // The byte after the reply code is cast without checking; a value outside 0 to 2
                // is stored as it is and never equals RequiredSecurityMode.
                this.currentSecurityMode = (ElratroSecurityMode)responseData.Data[1];
                return;
            }
        }

        /// <summary>
        /// On connect, this asks the device for its security mode; the reply comes back through the
        /// control-point handler. On disconnect, Data becomes an empty ElratroData holding the
        /// no-reading values.
        /// </summary>
        private void OnDeviceConnectionUpdated(bool isConnected)
        {
            if (isConnected)
            {
                lastReceiveTime = Environment.TickCount;
                Log("Waiting for device to send data...");
                Status = EDeviceStatus.DEVICE_CONNECTED;

                SendGetSecurityModeCmd();
            }
            else
            {
                isWaitingToConnect = true;
                Log("Not connected...");
                Status = EDeviceStatus.DEVICE_NOT_CONNECTED;

                lock (this)
                {
                    data = new ElratroData();
                }
            }
        }

        private void Log(string message)
        {
        }

        private void resetServiceObjects()
        {
            try
            {
                service.ResetServiceObjects();
                service.OxiValueChangeCompleted -= new SynoDex.Data_ValueChangeCompletedHandler(Instance_ValueChangeCompleted);
                service.CP_ValueChangeCompleted -= new SynoDex.CP_ValueChangeCompletedHandler(Instance_CP_Characteristic_ValueChangeCompleted);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// While the modes differ, each ready pass writes the required mode and queries again, so
        /// both commands repeat every pass until a reply reports the required mode. Example:
        /// reported None, required SecMode1, so bytes 64 4E 4D 49 01 go out, then the query.
        /// </summary>
        private bool CheckSecurityMode()
        {
            if (this.currentSecurityMode == this.RequiredSecurityMode)
                return true;
            else
            {
                SendSecurityModeCmd(this.RequiredSecurityMode);
                SendGetSecurityModeCmd();
                return false;
            }
        }

        // Function used to write a given security mode to a device
        private void SendSecurityModeCmd(ElratroSecurityMode mode)
        {
            Log("Sending command to oximeter...");
            byte modeValue = (byte)mode;
            byte[] sendData = { 0x64, 0x4E, 0x4D, 0x49, modeValue };
            string dataString = BitConverter.ToString(sendData);
            dataString = BitConverter.ToString(sendData).Replace("-", " ");
            Log("Command: 0x" + dataString);
            sendCmdToControlPoint(sendData);
        }
        /// <summary>
        /// Gets the security mode of the device
        /// </summary>
        private void SendGetSecurityModeCmd()
        {
            byte[] sendData = { 0x65, 0x4E, 0x4D, 0x49 };
            sendCmdToControlPoint(sendData);
        }
        //Generic function to send data over the cmd/control point
        private void sendCmdToControlPoint(byte[] sendData)
        {
            // Write failures are caught and reported here, so a failed command does not reach
            // update's catch and close the port.
            try
            {
                service.CPNotifyService.WriteValue(sendData);
            }
            catch (Exception ex)
            {
                NotifyUser("Error: " + ex.Message, EMessageType.ErrorMessage);
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// An instance dropped without Dispose still clears Running and closes the port when the
        /// finalizer runs.
        /// </summary>
        ~Elratro3150LE()
        {
            Dispose();
        }

        /// <summary>
        /// Stop only clears the flag, so ClosePort runs here and again when the loop exits.
        /// </summary>
        public void Dispose()
        {
            Stop();

            ClosePort();
        }
        #endregion
        /// <summary>
        /// With any other required mode the timeout leaves Status unchanged and polling goes on.
        /// </summary>
        private void LostDevice()
        {
            if (RequiredSecurityMode == ElratroSecurityMode.SecMode1)
                Status = EDeviceStatus.DEVICE_LOST;
        }

        private void update()
        {
            while (Running)
            {
                try
                {
                    switch (Status)
                    {
                        case EDeviceStatus.DEVICE_NOT_CONNECTED:
                        case EDeviceStatus.DEVICE_SEARCHING:
                        case EDeviceStatus.DEVICE_FOUND:
                        case EDeviceStatus.DEVICE_UNPAIRED:
                        case EDeviceStatus.DEVICE_PAIRED:
                            scanDevices();
                            // Example: lastReceiveTime 20000 and a pass at 25001 give 5001 ms, so
                            // LostDevice runs and, with SecMode1 required, the next pass stops the
                            // loop.
                            if (Math.Abs(Environment.TickCount - lastReceiveTime) > 5000)
                                LostDevice();
                            break;
                        case EDeviceStatus.DEVICE_CONNECTED:
                            if (Math.Abs(Environment.TickCount - lastReceiveTime) > 5000)
                                LostDevice();
                            break;
                        case EDeviceStatus.DEVICE_READY:
                            // Runs before the timeout check, so while the modes differ the
                            // commands are re-sent about every 500 ms.
                            CheckSecurityMode();
                            if (Math.Abs(Environment.TickCount - lastReceiveTime) > 5000)
                                LostDevice();
                            Thread.Sleep(PortWriteTimeout);
                            break;
                        case EDeviceStatus.DEVICE_LOST:
                            Stop();
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                    // The port is closed and Data becomes null, but Status is kept, so the loop
                    // continues in the same state.
                    ClosePort();
                }
            }

            ClosePort();
        }

        /// <summary>
        /// Disconnect errors are logged; SerialNumber and data are reset either way, so Data is
        /// null here, unlike the empty ElratroData a disconnect leaves.
        /// </summary>
        private void ClosePort()
        {
            try
            {
                service.Disconnect();
                Logger.Log(this, "Port closing.");
            }
            catch (Exception ex)
            {
                Logger.LogException(this, ex);
            }
            SerialNumber = "N/A";
            lock (this)
            {
                data = null;
            }
        }
        #endregion	

        #region Data class
        public class ElratroData : IOximeterData
        {
            #region Init

            /// <summary>
            /// Marker values for no reading: SpO2Value and Pleth start at 127, HRValue at 511, and
            /// HasSPO2 and HasHR compare against them.
            /// </summary>
            public const int kSPO2Extr = 127;
            public const int kHRExtr = 511;

            public ElratroData()
            {

            }

            /// <summary>
            /// Only heart rate and SpO2 come from the measurement, so Pleth keeps 127; HRValue has
            /// no setter, so a constructor is the only place it can move off 511.
            /// </summary>
            public ElratroData(PulseOximetryMeasurement oximetryMeasurementValue)
            {
                this.HRValue = oximetryMeasurementValue.PulseRateValue;
                this.SpO2Value = oximetryMeasurementValue.SpO2Value;
            }
            public UInt16 SpO2Value { get; set; } = kSPO2Extr;
            public UInt16 Pleth { get; set; } = kSPO2Extr;
            public bool Artifact { get; set; }

            public bool LowBattery { get; set; }

            public bool SensorAlarm { get; set; }

            public UInt16 HRValue { get; } = kHRExtr;

            #endregion

            /// <summary>
            /// Example: an empty ElratroData gives HasSPO2 false, one built from a measurement with
            /// SpO2Value 98 gives true; a reading equal to the marker also counts as missing.
            /// </summary>
            public bool HasSPO2 { get { return SpO2Value != kSPO2Extr; } }
            public bool HasHR { get { return HRValue != kHRExtr; } }
        }
        #endregion
    }
}
