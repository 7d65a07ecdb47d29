using System.Windows;
using System.Windows.Forms;
using OximeterBleHelper.Core;
namespace OximeterBleHelper
{
    /// <summary>
    /// This interface has to be implemented to support the special device.
    /// </summary>
    public interface IOximeterDevice : System.IDisposable
    {
        string SerialNumber { get; }
        EDeviceStatus Status { get; }
        /// <summary>
        /// The implementations shown read this under lock(this), and it can be null after the port
        /// closes.
        /// </summary>
        IOximeterData Data { get; }
        /// <summary>
        /// Device is running.
        /// </summary>
        bool Running { get; }

        void Start();
        /// <summary>
        /// Stops device.
        /// </summary>
        void Stop();
    }
}
