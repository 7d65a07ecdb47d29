using System;

namespace SynoDex
{
    /// <summary>
    /// interface to all platform specific implementations of bluetooth devices
    /// </summary>
    public interface IBluetoothDevice : IDisposable
    {
        /// <summary>
        /// determine whether the device is authenticated (paired) with this machine
        /// </summary>
        bool Authenticated { get; }
        /// <summary>
        /// read only name of the device
        /// </summary>
        string DeviceName { get; }
        /// <summary>
        /// the pin if maintained by the user
        /// </summary>
        string Pin { get; set; }
        /// <summary>
        /// the devices bluetooth address
        /// </summary>
        string ID { get; }
        /// <summary>
        /// determine whether the device has a bond with this machine ...
        /// like Authenticated, but some platforms may not be able to determine this....
        /// </summary>
        bool Paired { get; }
        /// <summary>
        /// determine whether the device has a connected socket with this machine ...
        /// this is a state every platform MUST be able to determine
        /// </summary>
        bool Connected { get; }
        /// <summary>
        /// determine whether the device has been discovered by this machine and is in its reach
        /// </summary>
        bool Available { get; }
        /// <summary>
        /// start the pairing process to this device
        /// </summary>
        void Pairing();
        /// <summary>
        /// start the unpairing of this device
        /// </summary>
        void Unpairing();
        /// <summary>
        /// start an asynchronous connection request to the device
        /// </summary>
        void Connect();
        /// <summary>
        /// disconnect from this device 
        /// </summary>
        void Disconnect();
        /// <summary>
        /// write a sequence of bytes to the connected device ...
        /// attention: for Windows, the read must be started before(!!) .....
        /// a subsequent read is done.... This is what the "timeout" value is good for...
        /// it defines the time the read must have been initiated before proceed with the write
        /// </summary>
        /// <param name="buffer">the data to write</param>
        /// <param name="timeout">return after timeout, if desired value of bytes is not available. unit: ms. Looks like 200 works well.</param>
        /// <returns>true if the write was successful, false otherwise</returns>
        bool Write(byte[] buffer, int timeout);
        /// <summary>
        /// read a sequence of bytes from the connected device. read is done when timeout is expired or the requested buffer is full.
        /// </summary>
        /// <param name="buffer">the buffer to read into</param>
        /// <param name="timeout">return after timeout, if desired value of bytes is not available. unit: ms. Looks like 200 works well.</param>
        /// <returns>the amount of bytes that have been read.</returns>
        uint Read(byte[] buffer, int timeout);
        /// <summary>
        /// read a sequence of bytes from the connected device. read is done when timeout or responseLength bytes are read or if buffer is full before timeout or receivedLength is reached.
        /// </summary>
        /// <param name="buffer">the buffer to read into</param>
        /// <param name="responseLength">the number of bytes to read</param>
        /// <param name="timeout">return after timeout, if desired value of bytes is not available. unit: ms. Looks like 200 works well.</param>
        /// <returns>the amount of bytes that have been read.</returns>
        uint Read(byte[] buffer, int responseLength, int timeout);
        /// <summary>
        /// special to Windows
        /// </summary>
        object Information { get; }
        /// <summary>
        /// a more sophisticated method to determine whether the connection is still open
        /// </summary>
        /// <param name="connected"></param>
        /// <returns></returns>
        bool IsConnected(out bool connected);
    }
}
