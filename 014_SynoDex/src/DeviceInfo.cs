namespace SynoDex
{
    /// <summary>
    /// Process-wide state shared with the service singleton; it holds one selected device at a
    /// time.
    /// </summary>
    public static class DeviceInfo
    {
        // Gets the current unique identifier for the device that is currently selected in the combobox
        public static IBluetoothDevice DeviceSelected
        {
            get;
            set;
        }

        // Get if the device change event has been registered or not
        public static bool isDeviceValueChangeRegistered
        {
            get;
            set;
        }
        public static bool isDeviceConnected { get; set; } = false;
        /// <summary>
        /// Set by InitializeService: true whenever no service handle could be opened.
        /// </summary>
        public static bool AccessDenied
        {
            get;
            set;
        }
    }
}
