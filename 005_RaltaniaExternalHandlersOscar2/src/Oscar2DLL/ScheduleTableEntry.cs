/*
 * Six one-byte fields packed without padding, so each entry marshals to exactly 6 bytes, the
 * stride TOscar2Params.ToByteArray uses.
 */
using System;
using System.Runtime.InteropServices;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2DLL
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScheduleTableEntry
    {
        public byte index;
        public byte hour;
        public byte minutes;
        public byte interval;
        public byte flags;
        public byte good;

    }
}
