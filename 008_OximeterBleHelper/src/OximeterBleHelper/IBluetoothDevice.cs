using System;

namespace OximeterBleHelper
{
    /// <summary>
    /// The interface for access to Bluetooth Device.
    /// </summary>
    public interface IBluetoothDevice : IDisposable
    {
        /// <summary>
        /// Device is autherticated.
        /// </summary>
        bool Authenticated { get; }

        /// <summary>
        /// Device name.
        /// </summary>
        string DeviceName { get; }

        /// <summary>
        /// Device pin.
        /// </summary>
        string Pin { get; set; }

        /// <summary>
        /// Device MAC addess.
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Device is paired.
        /// </summary>
        bool Paired { get; }

        /// <summary>
        /// Device is connected.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Device is available.
        /// </summary>
        bool Available { get; }

        void Pairing();

        void Unpairing();

        /// <summary>
        /// Device is connecting.
        /// </summary>
        void Connect();
        /// <summary>
        /// Device is disconnecting.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Sends buffer to device.
        /// </summary>
        /// <param name="buffer">Buffer for send.</param>
        /// <param name="timeout">Timeout of sending data.</param>
        /// <returns>A true if the server receive buffer on. Otherwise false.</returns>
        bool Write(byte[] buffer, int timeout);
        /// <summary>
        /// Reads from device.
        /// </summary>
        /// <param name="buffer">Buffer for recive data.</param>
        /// <param name="timeout">Timeout of recive data.</param>
        /// <returns>The bytes that reads from device.</returns>
        uint Read(byte[] buffer, int timeout);
        /// <summary>
        /// Reads exactly response.
        /// </summary>
        /// <param name="buffer">Buffer for recive data.</param>
        /// <param name="responseLength">Bytes for response.</param>
        /// <param name="timeout">Timeout of recive data.</param>
        /// <returns>The bytes that reads from device.</returns>
        uint Read(byte[] buffer, int responseLength, int timeout);
        /// <summary>
        /// Information of delegating "Device".
        /// </summary>
        object Information { get; }

        /// <summary>
        /// Returns whether the connection state could be read; the state itself comes back in
        /// connected. Callers act only when the result is true.
        /// </summary>
        bool IsConnected(out bool connected);
    }

}
