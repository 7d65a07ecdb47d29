namespace OximeterBleHelper
{
    /// <summary>
    /// Called once the asynchronous operation it was passed to has finished.
    /// </summary>
    public delegate void FinishedHandler();
    public delegate void DeviceChangeHandler(IBluetoothDevice device);
    public delegate void DeviceModifyHandler(string deviceID);
    /// <summary>
    /// Receives true when the device is connected and false when it is not.
    /// </summary>
    public delegate void DeviceConnectionUpdatedHandler(bool isConnected);
    public delegate void ReceiveDataHandler(byte[] received);
    /// <summary>
    /// Receives the raw notification bytes. The Berry service reads pleth, pulse rate and SpO2 from
    /// fixed offsets in them.
    /// </summary>
    public delegate void ValueChangedHandler(byte[] data);
    /// <summary>
    /// The interface for wrepper of delegate of Bluetooth Device Port.
    /// </summary>
    public interface IBluetoothPort
    {
        /// <summary>
        /// The event, it's fired when bluetooth port add new device
        /// </summary>
        event DeviceChangeHandler AddDevice;

        /// <summary>
        /// The event, it's fired when bluetootj port update exist device
        /// </summary>
        event DeviceModifyHandler UpdateDevice;
        /// <summary>
        /// The event, it's fired when bluetooth port remove exist device
        /// </summary>
        event DeviceModifyHandler RemoveDevice;

        bool LowEnergy { get; set; }

        /// <summary>
        /// Starts discover process.
        /// </summary>
        void StartWatch(FinishedHandler finished);
        /// <summary>
        /// Stops discover process.
        /// </summary>
        void StopWatch();
        /// <summary>
        /// Starts pairing of delegated device.
        /// </summary>
        void PairRequest(IBluetoothDevice device, FinishedHandler finished);
        /// <summary>
        /// Starts unpairing of delegated device.
        /// </summary>
        void UnpairRequest(IBluetoothDevice device, FinishedHandler finished);

        /// <summary>
        /// Starts connecting of delegated device.
        /// </summary>
        void ConnectToDevice(IBluetoothDevice device, FinishedHandler finished);
    }
}
