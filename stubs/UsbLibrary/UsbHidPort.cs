// Stand-in for UsbLibrary's UsbHidPort component (USB HID port with plug/unplug notification, not served): the called members only.
// A device is "plugged in" while its data file (*.sim) lies in the device folder: $USBLIBRARY_DEVICES, else "usbdevices"
// beside this assembly. Removing the file unplugs it. The port watches the folder and, like a WM_DEVICECHANGE
// notice, re-checks on the thread of the window registered with RegisterHandle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace UsbLibrary
{
    public class UsbHidPort : Component
    {
        const int WM_DEVICECHANGE = 0x0219;
        static readonly HashSet<string> Claimed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public List<VenPro> VenProList = new List<VenPro>();
        public bool ShareHandle;
        public bool FilterForIdenticalData;

        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;
        public event DataSendEventHandler OnDataSend;

        SpecifiedDevice _device;
        IntPtr _handle = IntPtr.Zero;
        System.Threading.Timer _watch;
        byte[] _lastReport;

        public UsbHidPort() { }
        public UsbHidPort(IContainer container) { container.Add(this); }

        public SpecifiedDevice SpecifiedDevice { get { return _device; } }

        public static string DeviceFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("USBLIBRARY_DEVICES");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Path.GetDirectoryName(typeof(UsbHidPort).Assembly.Location), "usbdevices");
                return dir;
            }
        }

        /// <summary>The window whose thread receives the device-change re-checks.</summary>
        public void RegisterHandle(IntPtr handle) { _handle = handle; }

        public void ParseMessages(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE) CheckDevicePresent();
        }

        /// <summary>Claims a matching device that is plugged in, or lets go of one that was unplugged.</summary>
        public void CheckDevicePresent()
        {
            if (_watch == null) _watch = new System.Threading.Timer(Watch, null, 300, 300);
            if (_device != null)
            {
                if (File.Exists(_device.DataFile)) return;
                SpecifiedDevice gone = _device;
                _device = null;
                lock (Claimed) Claimed.Remove(gone.DataFile);
                gone.Dispose();
                gone.RaiseRemoved();
                if (OnSpecifiedDeviceRemoved != null) OnSpecifiedDeviceRemoved(this, EventArgs.Empty);
                if (OnDeviceRemoved != null) OnDeviceRemoved(this, EventArgs.Empty);
                return;
            }
            SimulatedAudiometer found = FindMatching();
            if (found == null) return;
            lock (Claimed) if (!ShareHandle) Claimed.Add(found.DataFile);
            _lastReport = null;
            _device = new SpecifiedDevice(found);
            _device.DataRecieved += Device_DataRecieved;
            _device.DataSend += Device_DataSend;
            if (OnDeviceArrived != null) OnDeviceArrived(this, EventArgs.Empty);
            if (OnSpecifiedDeviceArrived != null) OnSpecifiedDeviceArrived(this, EventArgs.Empty);
        }

        SimulatedAudiometer FindMatching()
        {
            if (!Directory.Exists(DeviceFolder)) return null;
            string[] files = Directory.GetFiles(DeviceFolder, "*.sim");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                lock (Claimed) if (Claimed.Contains(file)) continue;
                SimulatedAudiometer device;
                try { device = new SimulatedAudiometer(file); }
                catch (IOException) { continue; }
                foreach (VenPro vp in VenProList)
                    if (vp.Matches(device.VendorId, device.ProductId)) return device;
            }
            return null;
        }

        void Device_DataRecieved(object sender, DataRecievedEventArgs args)
        {
            if (FilterForIdenticalData && _lastReport != null && Same(_lastReport, args.data)) return;
            _lastReport = args.data;
            if (OnDataRecieved != null) OnDataRecieved(this, args);
        }

        void Device_DataSend(object sender, DataSendEventArgs args)
        {
            if (OnDataSend != null) OnDataSend(this, args);
        }

        static bool Same(byte[] a, byte[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
            return true;
        }

        /// <summary>Polls the device folder; a change is handled like a device-change message.</summary>
        void Watch(object state)
        {
            bool changed = _device != null ? !File.Exists(_device.DataFile) : (VenProList.Count > 0 && FindMatching() != null);
            if (!changed) return;
            Control window = _handle != IntPtr.Zero ? Control.FromHandle(_handle) : null;
            if (window != null && window.IsHandleCreated && !window.IsDisposed)
            {
                try { window.BeginInvoke(new MethodInvoker(CheckDevicePresent)); } catch (InvalidOperationException) { }
            }
            else if (_handle == IntPtr.Zero) CheckDevicePresent();
        }

        protected override void Dispose(bool disposing)
        {
            if (_watch != null) _watch.Dispose();
            if (_device != null) { lock (Claimed) Claimed.Remove(_device.DataFile); _device.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
