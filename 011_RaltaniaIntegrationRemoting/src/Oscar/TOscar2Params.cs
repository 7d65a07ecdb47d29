using System;
using System.Runtime.InteropServices;

namespace Raltania.Integration.Remoting.Oscar
{
    /// <summary>
    /// Layout is packed with no padding and fields keep declaration order, so reordering or
    /// resizing any field shifts every later byte in the marshalled block.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOscar2Params
    {
        /// <summary>
        /// Scratchpad bytes
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] scratchpad;

        /// <summary>
        /// Version
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] version;

        /// <summary>
        /// Start key enable
        /// </summary>
        public byte start_key_enable;

        /// <summary>
        /// Display enable
        /// </summary>
        public byte display_enable;

        /// <summary>
        /// Scheduler on
        /// </summary>
        public byte scheduler_on;

        /// <summary>
        /// Config byte
        /// </summary>
        public byte config_byte;

        /// <summary>
        /// Max pressure
        /// </summary>
        public ushort max_pressure;

        /// <summary>
        /// Schedule
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ScheduleTableEntry[] schedule;

        /// <summary>
        /// Timestamp
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public TTimeStampEntry[] timestamp;

        /// <summary>
        /// Clock
        /// </summary>
        public TTimeStampEntry clock;

        /// <summary>
        /// Bp counter
        /// </summary>
        public ushort bp_count;
    }
}
