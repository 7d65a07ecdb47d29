/*
 * Carries jagged int[][] sample data plus integer markers and sizes; NumSamples and NumChannels
 * are not tied to Data's real lengths, so readers should check array bounds.
 */
using System;

namespace Raltania.Integration.Remoting.Diagnosis
{
    [Serializable]
    public class MedianData
    {
        public int Begin { get; set; }
        public int End { get; set; }
        public int Iso { get; set; }
        public int STBegin { get; set; }
        public int STEnd { get; set; }
        public int NumSamples { get; set; }
        public int NumChannels { get; set; }
        public int[][] Data { get; set; }
    }
}
