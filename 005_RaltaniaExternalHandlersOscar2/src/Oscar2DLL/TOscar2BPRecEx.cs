/*
 * Packed 13-byte record filled by GetBPEx: four signed 16-bit values, then hour, minute and three
 * status bytes. Utils Base64-encodes its raw bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2DLL
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOscar2BPRecEx
    {
        public Int16 sys;
        public Int16 dia;
        public Int16 mean;
        public Int16 hrt;
        public byte hour;
        public byte min;
        public byte err_code;
        public byte event_flags;
        public byte crc_good;
    }
}
