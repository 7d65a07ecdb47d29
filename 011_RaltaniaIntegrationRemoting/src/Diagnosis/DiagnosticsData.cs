/*
 * Result of ITorvariaDiagnosisService.GetDiagnostics, which bundles a ChannelParams array,
 * Globals, MedianData and two strings, all copied to the caller by value.
 */
using System;

namespace Raltania.Integration.Remoting.Diagnosis
{
    [Serializable]
    public class DiagnosticsData
    {
        public ChannelParams[] Params { get; set; }
        public Globals Globals { get; set; }
        public string Diagnosis { get; set; }
        public string Error { get; set; }
        public MedianData Medians { get; set; }
    }
}
