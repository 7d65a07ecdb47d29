/*
 * Declares a 13-byte record of four 16-bit fields, then five byte fields, packed for byte-exact
 * interop marshaling.
 */
namespace Oscar2 {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pack = 1 removes alignment padding, so the size is 4 × 2 + 5 × 1 = 13 bytes, in field order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOscar2BPRecEx
    {
        public short sys;
        public short dia;
        public short mean;
        public short hrt;
        public byte hour;
        public byte min;
        public byte err_code;
        public byte event_flags;
        public byte crc_good;
    }
}
