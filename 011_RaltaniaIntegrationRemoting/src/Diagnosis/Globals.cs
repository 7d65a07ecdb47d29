/*
 * Single block of integer values held in DiagnosticsData.Globals; serializable plain
 * auto-properties with no validation, defaulting to 0 until set.
 */
using System;

namespace Raltania.Integration.Remoting.Diagnosis
{
    [Serializable]
    public class Globals
    {
        public int AvgHR { get; set; }
        public int Pd { get; set; }
        public int PQ { get; set; }
        public int QRS { get; set; }
        public int QT { get; set; }
        public int QTc { get; set; }
        public int Pax { get; set; }
        public int QRSax { get; set; }
        public int Tax { get; set; }
    }
}
