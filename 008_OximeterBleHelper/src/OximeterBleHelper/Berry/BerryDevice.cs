/*
 * Runs a background polling loop that finds a Berry oximeter through BerryOximeterService,
 * subscribes to its reading notifications and exposes the newest values through Data. Start resets
 * the state and launches update on a task. update acts on Status: it scans while unconnected, and
 * on each pass checks how long it has been since the last sign of life. The notification handler
 * runs on the service's thread, refreshes lastReceiveTime and moves Status to DEVICE_READY; the
 * loop reads both. Once Status is DEVICE_LOST the loop stops itself and closes the service, so
 * measuring again needs a new Start.
 */
using OximeterBleHelper.Core;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace OximeterBleHelper.Berry
{
    /// <summary>
    /// Same polling state machine as the Elratro device, but without security-mode handling. A silent
    /// device always ends in DEVICE_LOST.
    /// </summary>
    public class BerryDevice : IOximeterDevice
    {
        #region Fields
        /// <summary>
        /// Only this class can set it, and it only does so in closePort, back to "N/A".
        /// </summary>
        public string SerialNumber { get; private set; } = "N/A";
        private Task task;
        private BerryOximeterService service;
        private BerryOximeterData data;
        /// <summary>
        /// Environment.TickCount in milliseconds when a connection or notification was last seen;
        /// update compares it with a 5000 ms limit, and both the loop thread and the notification
        /// handler write it.
        /// </summary>
        private int lastReceiveTime;


        private IBluetoothDevice device;

        #endregion Fields

        #region Init
        public BerryDevice()
        {
            this.service = new BerryOximeterService();

            lastReceiveTime = Environment.TickCount;
        }

        #endregion	

        #region Public methods

        public EDeviceStatus Status { get; private set; }
        public IOximeterData Data
        {
            // The lock only guards swapping the reference; the notification handler changes the
            // current object's properties in place, so an object a caller already holds keeps
            // showing later readings.
            get { lock (this) { return data; } }
        }

        public bool Running { get; private set; }

        #region IDevice Members
        #region IDisposable support
        /// <summary>
        /// Stop only clears the flag, so closePort runs here and again when the loop exits;
        /// Disconnect checks its service for null before disposing.
        /// </summary>
        public void Dispose()
        {
            Stop();

            closePort();
        }
        #endregion
        #region IDeviceEx Members

        /// <summary>
        /// Starts measuring.
        /// </summary>
        public void Start()
        {
            // Status must be a pre-connect state and lastReceiveTime fresh before the task starts,
            // otherwise the first pass could see a stale gap and jump straight to DEVICE_LOST.
            Running = true;
            Status = EDeviceStatus.DEVICE_NOT_CONNECTED;
            lastReceiveTime = Environment.TickCount;
            data = new BerryOximeterData();

            task = new Task(update);
            task.Start();
        }

        /// <summary>
        /// Stops measuring.
        /// </summary>
        public void Stop()
        {
            // The loop sees the cleared flag at the top of its next pass, leaves, and then calls
            // closePort.
            Running = false;
        }

        #endregion
        #endregion
        #endregion

        #region Private methods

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
                            scanDevice();
                            // Example: Start at tick 1000 and no device answers; a pass at tick
                            // 6001 sees a 5001 ms gap, over 5000, so Status becomes DEVICE_LOST
                            // and the following pass calls Stop.
                            if (Math.Abs(Environment.TickCount - lastReceiveTime) > 5000)
                                lostDevice();
                            break;
                        case EDeviceStatus.DEVICE_CONNECTED:
                            if (Math.Abs(Environment.TickCount - lastReceiveTime) > 5000)
                                lostDevice();
                            break;
                        case EDeviceStatus.DEVICE_READY:
                            if (Math.Abs(Environment.TickCount - lastReceiveTime) > 5000)
                                lostDevice();
                            // Only the ready state pauses between passes; every other state loops
                            // again at once.
                            Thread.Sleep(1000);
                            break;
                        case EDeviceStatus.DEVICE_LOST:
                            // Ends the loop after this pass; closePort then runs below the loop.
                            Stop();
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // An exception drops the connection and puts back an object with the 127
                    // defaults, but Status is left as it was, so the next pass carries on in the
                    // same state.
                    Logger.LogException(this, ex);
                    closePort();
                    lock (this)
                    {
                        data = new BerryOximeterData();
                    }
                }
            }

            closePort();
        }

        /// <summary>
        /// Tries each device offering the comm service until one initializes the service; the first
        /// success is marked DEVICE_CONNECTED without waiting for a reading. With no devices Status
        /// stays DEVICE_SEARCHING.
        /// </summary>
        private void scanDevice()
        {
            Status = EDeviceStatus.DEVICE_SEARCHING;
            var bleDevices = service.GetDevices();

            if (bleDevices.Count() > 0)
            {
                Status = EDeviceStatus.DEVICE_FOUND;
                foreach (var bleDevice in bleDevices)
                {
                    initDevice(bleDevice);

                    if (service.IsInitializated)
                    {
                        // Restarts the 5000 ms window so the first reading is timed from the
                        // connection, not from Start.
                        lastReceiveTime = System.Environment.TickCount;
                        Status = EDeviceStatus.DEVICE_CONNECTED;
                        device = bleDevice;
                        break;
                    }
                }
            }
        }

        //Helper function to initialize the BleHelperService object with information
        //that it needs about the selected device
        private void initDevice(IBluetoothDevice device)
        {
            if (device != null)
            {
                // The early return keeps the handler from being subscribed again once the service
                // is initialized; a thrown exception is logged, and scanDevice then sees the
                // service uninitialized and tries the next device.
                try
                {
                    if (service.IsInitializated)
                        return;
                    service.InitializeService(device);

                    if (service.IsInitializated)
                    {
                        //
                        // All the events are raised asynchronously with the UI, i.e. there is no synchronization with the UI,
                        // so no cross-threading exceptions while updating UI.
                        //
                        service.OxiValueChangeCompleted += Service_OxiValueChangeCompleted;
                    }

                }
                catch (Exception ex)
                {
                    Logger.LogException(this, ex);
                }
            }
        }

        /// <summary>
        /// Runs on the service's notification thread. Any reading counts as a sign of life and sets
        /// DEVICE_READY; values are copied only while a data object exists, so after closePort
        /// nulls it readings are dropped until Start makes a new one.
        /// </summary>
        private void Service_OxiValueChangeCompleted(PulseOximetryMeasurement measurement)
        {
            lastReceiveTime = Environment.TickCount;
            Status = EDeviceStatus.DEVICE_READY;
            if (data != null)
            {
                data.Pleth = measurement.Pleth;
                data.HRValue = measurement.PulseRate;
                data.SpO2Value = measurement.SpO2Value;
            }
        }


        /// <summary>
        /// Forwards the connection state to deviceConnectionUpdated only when IsConnected reports
        /// it could determine it.
        /// </summary>
        private void connectToDevice(IBluetoothDevice device)
        {
            if (device == null) return;

            bool isConnected;

            if (device.IsConnected(out isConnected))
            {
                deviceConnectionUpdated(isConnected);
            }
        }

        private void lostDevice()
        {
            Status = EDeviceStatus.DEVICE_LOST;
        }

        /// <summary>
        /// Unlike the Elratro device, a disconnect sets data to null, so Data returns null rather
        /// than default values.
        /// </summary>
        private void deviceConnectionUpdated(bool isConnected)
        {
            if (isConnected)
            {
                lastReceiveTime = System.Environment.TickCount;
                Logger.Log(this, "Waiting for device to send data...");
                Status = EDeviceStatus.DEVICE_CONNECTED;
            }
            else
            {
                Logger.Log(this, "Not connected...");
                Status = EDeviceStatus.DEVICE_NOT_CONNECTED;

                lock (this)
                {
                    data = null;
                }
            }
        }

        /// <summary>
        /// Disconnect errors are logged, and the serial number and data are reset either way, so
        /// Data returns null until Start; Disconnect also clears IsInitializated, so the next scan
        /// sets the service up anew.
        /// </summary>
        private void closePort()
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
        private class BerryOximeterData : IOximeterData
        {
            #region Init

            public BerryOximeterData()
            {

            }
            /// <summary>
            /// Start and the exception handler create this object, so all three readings show 127
            /// until the first notification overwrites them.
            /// </summary>
            public UInt16 Pleth { get; set; } = 127;

            public UInt16 HRValue { get; set; } = 127;

            public UInt16 SpO2Value { get; set; } = 127;

            #endregion
        }
        #endregion

    }
}
