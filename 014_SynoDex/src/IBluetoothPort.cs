namespace SynoDex
{
    /// <summary>
    ///  handling of a Bluetooth port to control Devices and receive data from Devices that are in the reach.
    /// </summary>
    public interface IBluetoothPort
    {
        /// <summary>
        /// an iterator that iterates over the devices that are in reach and have been processed from
        /// a bluetooth device watcher. This event is O.K. for any state of the device watcher 
        /// (Enumerating, Stopped, Stopping ...) so an event handler is the right choice...
        /// </summary>
        event DeviceChangeHandler AddDevice;
        /// <summary>
        /// notify a change to an exisitng device...
        /// </summary>
        event DeviceModifyHandler UpdateDevice;
        /// <summary>
        /// notify that a once registered device is out of reach
        /// </summary>
        event DeviceModifyHandler RemoveDevice;

        /// <summary>
        /// the property to determine whether scanning low energy or conventional bt. this is an important
        /// switch that must be set before any started actions for find or communication is done.
        /// </summary>
        bool LowEnergy { get; set; }

        /// <summary>
        /// start scanning for devices that are in the reach, every found device is communicated with the AddDevice event...
        /// </summary>
        /// <param name="finished">is called when the device enumeration is finished
        /// </param>
        void StartWatch(FinishedHandler finished);

        /// <summary>
        /// stop scanning for devices
        /// </summary>
        void StopWatch();

        /// <summary>
        /// start a pairing of a device
        /// </summary>
        /// <param name="device">the paired device is sent back using callback interface</param>
        /// <param name="finished">whether completed - this is a method that must work in an asynchronous environment</param>
        void PairRequest(IBluetoothDevice device, FinishedHandler finished);
        /// <summary>
        /// start an unpair
        /// </summary>
        /// <param name="device">the device that should be unpaired</param>
        /// <param name="finished">whether completed - this is a method that must work in an asynchronous environment</param>
        void UnpairRequest(IBluetoothDevice device, FinishedHandler finished);
        /// <summary>
        /// request a connection to a device
        /// </summary>
        /// <param name="device">the device that should be connected</param>
        /// <param name="finished">is called as soon as the connection to device is ready for communication or to Nothing (null) if the connection can't be made</param>
        void ConnectToDevice(IBluetoothDevice device, FinishedHandler finished);
    }
}
