// Stand-in for UsbLibrary's HIDDevice and SpecifiedDevice (HID device handles, not served): the called members only.
// Reports go to the simulated audiometer; its replies are read back on a reader thread, as a HID read loop would.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UsbLibrary
{
    /// <summary>An open HID device: report length and string descriptors.</summary>
    public abstract class HIDDevice : IDisposable
    {
        protected readonly SimulatedAudiometer Device;

        protected HIDDevice(SimulatedAudiometer device) { Device = device; }

        /// <summary>Report id byte plus the 64-byte payload.</summary>
        public int InputReportLength { get { return 65; } }

        public string GetSerialNumber() { return Device.Serial; }

        public int GetFirmwareVersion() { return Device.Firmware; }

        public string GetIndexedString(int index) { return Device.GetIndexedString(index); }

        public abstract void Dispose();
    }

    /// <summary>The device a UsbHidPort has claimed: writes reports, raises the reports read back.</summary>
    public class SpecifiedDevice : HIDDevice
    {
        public event DataRecievedEventHandler DataRecieved;
        public event DataSendEventHandler DataSend;
        public event EventHandler OnDeviceRemoved;

        readonly List<KeyValuePair<DateTime, Func<byte[]>>> _pending = new List<KeyValuePair<DateTime, Func<byte[]>>>();
        readonly Thread _reader;
        volatile bool _open = true;

        internal SpecifiedDevice(SimulatedAudiometer device) : base(device)
        {
            device.Reply = (make, delayMs) =>
            {
                lock (_pending)
                {
                    _pending.Add(new KeyValuePair<DateTime, Func<byte[]>>(DateTime.UtcNow.AddMilliseconds(delayMs), make));
                    Monitor.PulseAll(_pending);
                }
            };
            _reader = new Thread(ReadLoop) { IsBackground = true, Name = "UsbLibrary reader" };
            _reader.Start();
        }

        public string DataFile { get { return Device.DataFile; } }

        /// <summary>Writes one report; byte 0 is the report id, the payload follows.</summary>
        public void SendData(byte[] data)
        {
            if (!_open) return;
            byte[] payload = new byte[64];
            Array.Copy(data, 1, payload, 0, Math.Min(64, data.Length - 1));
            if (DataSend != null) DataSend(this, new DataSendEventArgs(data));
            lock (Device) Device.Receive(payload);
        }

        void ReadLoop()
        {
            while (_open)
            {
                Func<byte[]> next = null;
                lock (_pending)
                {
                    DateTime now = DateTime.UtcNow;
                    int at = -1;
                    for (int i = 0; i < _pending.Count; i++)
                        if (_pending[i].Key <= now && (at < 0 || _pending[i].Key < _pending[at].Key)) at = i;
                    if (at >= 0) { next = _pending[at].Value; _pending.RemoveAt(at); }
                    else Monitor.Wait(_pending, 5);
                }
                if (next == null) continue;
                byte[] payload;
                lock (Device) payload = next();
                if (payload == null || !_open) continue;
                byte[] report = new byte[InputReportLength];
                Array.Copy(payload, 0, report, 1, 64);
                if (DataRecieved != null) DataRecieved(this, new DataRecievedEventArgs(report));
            }
        }

        internal void RaiseRemoved()
        {
            if (OnDeviceRemoved != null) OnDeviceRemoved(this, EventArgs.Empty);
        }

        public override void Dispose()
        {
            _open = false;
            lock (_pending) Monitor.PulseAll(_pending);
        }
    }
}
