using SynoDex;
using System;

namespace SynoDex
{
    //Type of message being sent: Error message or device status notification message
    public enum EMessageType
    {
        ErrorMessage,
        StatusMessage
    }
}

namespace OximeterBleHelper
{
    /// <summary>
    /// The polling loops scan in NOT_CONNECTED and the search and pair states, watch for loss in
    /// CONNECTED and READY, and stop on LOST.
    /// </summary>
    public enum EDeviceStatus
    {
        DEVICE_NOT_CONNECTED,
        DEVICE_LOST,
        DEVICE_SEARCHING,
        DEVICE_FOUND,
        DEVICE_UNPAIRED,
        DEVICE_PAIRED,
        DEVICE_CONNECTED,
        DEVICE_READY
    }

    //The states for the Oximeter device state machine
    enum EDeviceState
    {
        Not_connected,
        Found,
        Connected,
        Ready,
        Lost
    }
}
