/*
 * Fixed-layout record of four shorts followed by five bytes. Pack = 1 leaves no padding, so it
 * takes 13 bytes. IOscarService.GetBPEx fills it through its ref parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace Raltania.Integration.Remoting.Oscar
{
    [Serializable]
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
