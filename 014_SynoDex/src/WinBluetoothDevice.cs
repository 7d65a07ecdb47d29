/*
 * Turns a classic Bluetooth device with a serial-port RFCOMM service into a blocking byte stream.
 * Connect opens a StreamSocket to the first RFCOMM service and builds a DataReader and DataWriter
 * over it, and Write and both Read overloads use those objects. Each lookup of the device or its
 * services queries Windows again by the stored Id and blocks through GetObject. Disconnect
 * disposes and clears the socket, reader, writer and pending load, which makes Connected false
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using Windows.Devices.Enumeration.Pnp;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace SynoDex
{
    public class WinBluetoothDevice : AbstractWinBluetoothDevice
    {
        StreamSocket socket;
        DataWriter writer;
        DataReader reader;
        /// <summary>
        /// Holds the pending one-byte load on the reader across Read calls, so a load still running
        /// from an earlier call is reused instead of being started a second time.
        /// </summary>
        Windows.Foundation.IAsyncOperation<uint> load;

        /// <summary>
        /// Starts a one-byte load unless one is still pending, then waits up to 1000 ms for it.
        /// </summary>
        private void Load()
        {
            if (load == null || load.Status != Windows.Foundation.AsyncStatus.Started)
            {
                load = reader.LoadAsync(1);
            }
            load.Wait(1000);
        }

        private BluetoothDevice GetDevice()
        {
            return BluetoothDevice.FromIdAsync(DeviceInfo.Id).GetObject();
        }

        private RfcommDeviceServicesResult GetServices()
        {
            var device = GetDevice();

            return device.GetRfcommServicesAsync().GetObject();
        }


        public RfcommDeviceService Service
        {
            get
            {
                // Takes the first RFCOMM service the device reports. The indexer throws if the
                // list is empty, which is why Connect checks Available first.
                return GetServices().Services[0];
            }
        }

        public WinBluetoothDevice(DeviceInformation deviceInfo)
            : base(deviceInfo)
        {
        }

        public static new IEnumerable<IBluetoothDevice> GetDevices()
        {
            var selector = RfcommDeviceService.GetDeviceSelector(RfcommServiceId.SerialPort);
            // Matches only serial-port RFCOMM services and requests the container id with each
            // result. Select is lazy, so each enumeration of the result creates new wrappers.
            var devices = DeviceInformation.FindAllAsync(selector, new string[] { "System.Devices.ContainerId" }).GetObject();
            
            return devices.Select(i => new WinBluetoothDevice(i));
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
                var services = GetServices();

                return services != null && services.Services.Count > 0;
            }
        }

        public override bool Connected
        {
            get
            {
                // Shows only whether Connect left a socket in place, not the live radio link;
                // IsConnected asks Windows for the link state.
                return socket != null;
            }
        }

        public override void Connect()
        {
            try
            {
                // Both early returns are silent, so a caller gets no exception when no service is
                // available and learns the outcome only from Connected.
                if (Connected)
                {
                    return;
                }
                if (!Available)
                {
                    return;
                }
                
                var service = this.Service;
                
                socket = new StreamSocket();

                var connect = socket.ConnectAsync(service.ConnectionHostName, service.ConnectionServiceName);
                connect.Wait(1000);
                // Any status other than Completed after the 1000 ms wait is reported as a timeout,
                // whether the connect is still running or has failed.
                if (connect.Status != Windows.Foundation.AsyncStatus.Completed)
                {
                    throw new TimeoutException();
                }
                reader = new DataReader(socket.InputStream);
                writer = new DataWriter(socket.OutputStream);
            }
            catch (Exception ex)
            {
                Disconnect();

                throw (ex);
            }
        }

        public override void Disconnect()
        {
            if (socket != null)
            {
                socket.Dispose();
            }
            socket = null;
            
            if (reader != null)
            {
                reader.Dispose();
            }
            reader = null;
            load = null;
            
            if (writer != null)
            {
                writer.Dispose();
            }
            writer = null;
        }

        public override bool Write(byte[] buffer, int timeout = 500)
        {
            writer.WriteBytes(buffer);
            var async = writer.StoreAsync();
            async.Wait(timeout);

            return async.Status == Windows.Foundation.AsyncStatus.Completed;
        }
        
        public override uint Read(byte[] buffer, int timeout = 500)
        {
            uint bufferIndex = 0;

            // Partial lets the pending load complete as soon as any byte arrives, instead of
            // waiting for the full requested count.
            reader.InputStreamOptions = InputStreamOptions.Partial;
            Load();

            // Always runs for the whole timeout, and queues a new load after each chunk so later
            // bytes keep arriving. The returned count also includes bytes that did not fit: with a
            // 4-byte buffer and 6 bytes received, 4 are copied and 6 is returned.
            long end = Environment.TickCount + timeout;
            while (Environment.TickCount < end)
            {
                if (reader.UnconsumedBufferLength > 0)
                {
                    var length = reader.UnconsumedBufferLength;
                    var data = new byte[length];

                    reader.ReadBytes(data);
                    Load();

                    if (bufferIndex < buffer.Length)
                    {
                        Array.Copy(data, 0, buffer, bufferIndex, Math.Min(length, buffer.Length - bufferIndex));
                    }
                    bufferIndex += length;
                }

                System.Threading.Thread.Sleep(10);
            }

            return bufferIndex;
        }

        public override uint Read(byte[] buffer, int responseLength, int timeout = 500)
        {
            uint bufferIndex = 0;

            var end = Environment.TickCount + timeout;
            // Collects 1024-byte chunks, ignoring read errors, until responseLength bytes have
            // arrived or time runs out. Each inner Read uses up its full timeout, which ends after
            // this loop's own deadline, so the loop makes only one pass unless the inner Read
            // throws.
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
                    if (bufferIndex < buffer.Length)
                    {
                        Array.Copy(data, 0, buffer, bufferIndex, Math.Min(length, buffer.Length - bufferIndex));
                    }
                    bufferIndex += length;
                }

                System.Threading.Thread.Sleep(1);
            }

            return bufferIndex;
        }

        public override bool IsConnected(out bool isConnected)
        {
            try
            {
                var bluetoothDeviceGetter = GetDevice();
                // The return value tells whether the query succeeded. isConnected holds the
                // answer, and is false whenever the lookup throws.
                isConnected = bluetoothDeviceGetter.ConnectionStatus == BluetoothConnectionStatus.Connected;

                return true;
            }
            catch
            {
                isConnected = false;
            }

            return false;
        }
    }
}
