using System;
using System.Runtime.InteropServices;

namespace Raltania.Integration.Remoting.Oscar
{
    /// <summary>
    /// Schedule entry
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScheduleTableEntry
    {
        /// <summary>
        /// Index
        /// </summary>
        public byte index;

        /// <summary>
        /// Hour
        /// </summary>
        public byte hour;

        /// <summary>
        /// Minutes
        /// </summary>
        public byte minutes;

        /// <summary>
        /// Interval
        /// </summary>
        public byte interval;

        /// <summary>
        /// Flags
        /// </summary>
        public byte flags;

        /// <summary>
        /// Is valid
        /// </summary>
        public byte good;
    }
}
