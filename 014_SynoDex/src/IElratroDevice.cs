using System;

namespace SynoDex
{
    /// <summary>
    /// Read-only view of the measured values and alarm flags, exposed through Data.
    /// </summary>
    public interface IElratroData
    {
        bool Artifact { get; }

        bool HasHR { get; }

        bool HasSPO2 { get; }

        int HRValue { get; }

        bool LowBattery { get; }

        bool SensorAlarm { get; }

        int SPO2Value { get; }
    }

    //
    // Controller for the Elratro 173 BLE - the main thing is to interpret the 
    // Elratro Protocol 179
    //
    public interface IElratroDevice : IDisposable
    {
        // check the state of this device, start it or stop it
        bool Running { get; }

        //
        // state machine to elratro
        //
        bool DeviceSearch { get; }
        /// <summary>
        /// Search, found, paired, connected and ready are the steps of the device state machine.
        /// </summary>
        bool DeviceFound { get; }
        bool DevicePaired { get; }
        bool DeviceConnected { get; }
        bool DeviceReady { get; }

        // serial number of device, also used as key to specify the device
        string SerialNumber { get; }

        //
        // the data container... to get the data
        //
        IElratroData Data { get; }

        void Start();
        void Stop();
    }
}
