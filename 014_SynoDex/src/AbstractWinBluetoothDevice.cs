/*
 * Wraps a Windows DeviceInformation record as a base Bluetooth device. Identity, name and pairing
 * state are read straight from that record, while connection and data transfer are left to
 * subclasses. Pairing and unpairing block for up to five seconds on the platform calls and then
 * refresh the record through GetDeviceInformation, which subclasses can override. When a Pin is
 * set, pairing goes through the custom pairing object and answers its pin request with that Pin.
 */
namespace SynoDex
{
    using System;
    using Windows.Devices.Enumeration;

    public abstract class AbstractWinBluetoothDevice : IBluetoothDevice, IDisposable
    {
        #region Member Variables
        protected DeviceInformation DeviceInfo;
        protected DeviceInformationCustomPairing customPairing;
        #endregion
        
        #region Properties

        public abstract bool Connected { get; }
        public abstract bool Available { get; }
        public abstract void Connect();
        public abstract void Disconnect();
        public abstract bool IsConnected(out bool connected);

        public DeviceInformation Info
        {
            get { return DeviceInfo; }
        }
        #endregion

        #region Constructor and Destructor

        public AbstractWinBluetoothDevice(DeviceInformation dev)
        {
            DeviceInfo = dev;
        }
        ~AbstractWinBluetoothDevice()
        {
            Dispose();
        }
        #endregion
        #region Member Functions

        /// <summary>
        /// The base version returns the held record unchanged. Pairing and Unpairing assign its
        /// result back to DeviceInfo, so Paired only reflects the outcome when an override returns
        /// a fresh lookup.
        /// </summary>
        protected virtual DeviceInformation GetDeviceInformation()
        {
            return DeviceInfo;
        }

        #endregion

        #region IBluetoothDevice Members

        public bool Authenticated
        {
            get
            {
                return false;
            }
        }

        public string DeviceName
        {
            get
            {
                return DeviceInfo.Name;
            }
        }

        public string Pin { get; set; }

        public string ID
        {
            get
            {
                return DeviceInfo.Id;
            }
        }

        public bool Paired
        {
            get
            {
                return DeviceInfo.Pairing.IsPaired;
            }
        }

        public object Information
        {
            get
            {
                return DeviceInfo;
            }
        }

        #endregion

        /// <summary>
        /// Only drops the references. DeviceName, ID, Paired and ToString then dereference a null
        /// DeviceInfo, so the object must not be used after disposal.
        /// </summary>
        public virtual void Dispose()
        {
            DeviceInfo = null;
            customPairing = null;
        }

        public virtual void Pairing()
        {
            // A non-null customPairing means a custom pairing is already under way, so the call
            // returns at once.
            if (customPairing != null) return;

            if (DeviceInfo.Pairing.CanPair)
            {
                if (string.IsNullOrEmpty(Pin))
                {
                    // Wait(5000) returns after five seconds even if pairing has not finished. The
                    // outcome is not checked here; it is seen later only through Paired.
                    DeviceInfo.Pairing.PairAsync().Wait(5000);
                    DeviceInfo = GetDeviceInformation();
                }
                else
                {
                    customPairing = DeviceInfo.Pairing.Custom;
                    // The handler is attached before PairAsync so that the pin request raised
                    // during pairing is answered with Pin.
                    customPairing.PairingRequested += PairingRequestedHandler;
                    customPairing.PairAsync(DevicePairingKinds.ProvidePin).Wait(5000);
                    customPairing = null;
                    DeviceInfo = GetDeviceInformation();
                }
            }
        }

        public void Unpairing()
        {
            // Refreshes the record the same way pairing does, without checking whether unpairing
            // succeeded.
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
        /// Accepts the request with the stored Pin. It is attached only on the ProvidePin path of
        /// Pairing.
        /// </summary>
        protected void PairingRequestedHandler(DeviceInformationCustomPairing sender, DevicePairingRequestedEventArgs args)
        {
            args.Accept(this.Pin);
        }

        public override string ToString()
        {
            return DeviceInfo.Name;
        }
    }
}
