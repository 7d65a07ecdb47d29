/*
 * Holds one element of DiagnosticsData.Params: a flat set of integer properties with no checks, so
 * each reads 0 until set. [Serializable] lets remoting copy it by value to the caller across the
 * IPC channel.
 */
using System;

namespace Raltania.Integration.Remoting.Diagnosis
{
    [Serializable]
    public class ChannelParams
    {
        public int ST_J { get; set; }
        public int ST_M { get; set; }
        public int ST_E { get; set; }
        public int ST_J30 { get; set; }
        public int ST_J40 { get; set; }
        public int ST_J60 { get; set; }
        public int ST_J80 { get; set; }
        public int Pa { get; set; }
        public int P1a { get; set; }
        public int Qa { get; set; }
        public int Qd { get; set; }
        public int Ra { get; set; }
        public int Rd { get; set; }
        public int Sa { get; set; }
        public int Sd { get; set; }
        public int R1a { get; set; }
        public int R1d { get; set; }
        public int S1a { get; set; }
        public int S1d { get; set; }
        public int Slp { get; set; }
        public int Ta { get; set; }
        public int T1a { get; set; }
    }
}
