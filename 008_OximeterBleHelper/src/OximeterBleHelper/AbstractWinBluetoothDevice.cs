/*
 * Wraps a DeviceInformation record as the base of a Bluetooth device: name, id and pairing state
 * are read from it, while connection and I/O are left to subclasses. Pairing and Unpairing call
 * the Windows pairing API and wait for it. They then replace the record through the overridable
 * GetDeviceInformation, so Paired reflects the outcome. The customPairing field is set only while
 * a PIN pairing is in progress.
 */
using System;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;
using System.Runtime.InteropServices.WindowsRuntime;

namespace OximeterBleHelper
{
    public abstract class AbstractWinBluetoothDevice : IBluetoothDevice, IDisposable
    {
        protected DeviceInformation DeviceInfo;


        public DeviceInformation Info
        {
            get { return DeviceInfo; }
        }

        public AbstractWinBluetoothDevice(DeviceInformation dev)
        {
            DeviceInfo = dev;
        }
        ~AbstractWinBluetoothDevice()
        {
            Dispose();
        }

        /// <summary>
        /// The base returns the cached record unchanged. A subclass overrides it to fetch a fresh
        /// one, which is what lets the refresh after pairing or unpairing pick up the new state.
        /// </summary>
        protected virtual DeviceInformation GetDeviceInformation()
        {
            return DeviceInfo;
        }


        public bool Authenticated
        {
            get
            {
                return false;
            }
        }

        public string DeviceName
        {
            get { return DeviceInfo.Name; }
        }

        public string Pin { get; set; }

        public string ID
        {
            get { return DeviceInfo.Id; }
        }

        public bool Paired
        {
            get { return DeviceInfo.Pairing.IsPaired; }
        }

        public object Information
        {
            get { return DeviceInfo; }
        }

        public abstract bool Connected { get; }

        public abstract bool Available { get; }

        public abstract void Connect();
        public abstract void Disconnect();

        public virtual void Dispose()
        {
            DeviceInfo = null;
            customPairing = null;
        }

        protected DeviceInformationCustomPairing customPairing;
        /// <summary>
        /// Does nothing when CanPair is false. Without a Pin it pairs plainly; with one it uses
        /// custom pairing with ProvidePin, and PairingRequestedHandler answers the request with
        /// Pin.
        /// </summary>
        public virtual void Pairing()
        {
            if (customPairing != null)
            {
                return;
            }

            if (DeviceInfo.Pairing.CanPair)
            {
                if (string.IsNullOrEmpty(Pin))
                {
                    // The Wait extension polls for up to 5000 ms and returns without throwing
                    // whether or not pairing completed, so the refresh below may still see the old
                    // state.
                    DeviceInfo.Pairing.PairAsync().Wait(5000);
                    DeviceInfo = GetDeviceInformation();
                    return;
                }

                customPairing = DeviceInfo.Pairing.Custom;
                customPairing.PairingRequested += PairingRequestedHandler;

                customPairing.PairAsync(DevicePairingKinds.ProvidePin).Wait(5000);
                // Cleared once the wait ends, so the early return above does not block later
                // calls.
                customPairing = null;

                DeviceInfo = GetDeviceInformation();

            }
        }

        public abstract bool IsConnected(out bool connected);

        public void Unpairing()
        {
            DeviceInfo.Pairing.UnpairAsync().Wait(5000);
            DeviceInfo = GetDeviceInformation();
        }

        public virtual bool Write(byte[] buffer, int timeout)
        {
            return false;
        }

        public virtual uint Read(byte[] buffer, int timeout)
        {
            return 0;
        }


        public virtual uint Read(byte[] buffer, int responseLength = int.MaxValue, int timeout = 500)
        {
            return 0;
        }


        /// <summary>
        /// Raised by the custom pairing started in Pairing; it supplies Pin as the requested PIN.
        /// </summary>
        protected void PairingRequestedHandler(DeviceInformationCustomPairing sender,
                                               DevicePairingRequestedEventArgs args)
        {
                args.Accept(Pin);
        }

        public override string ToString()
        {
            return DeviceInfo.Name;
        }
    }




    class Logger
    {
        internal static void LogException(object sender, Exception ex)
        {
        }

        internal static void Log(object sender, string v)
        {
        }
    }
}
