/*
 * Input for a diagnosis request: age, height, weight, gender and a stress flag, raw short[][] ECG
 * samples with their declared counts, sample rate and resolution, an output language and two
 * enable flags. No property checks another, so nothing here makes NumChannels and NumSamples match
 * Ecg's actual dimensions.
 */
using System;

namespace Raltania.Integration.Remoting.Diagnosis
{
    /// <summary>
    /// Request sent by value to ITorvariaDiagnosisService.GetDiagnostics; Ecg is a jagged array of
    /// samples.
    /// </summary>
    [Serializable]
    public class TorvariaDiagnosisParams
    {
        public int Age { get; set; }
        public int Height { get; set; }
        public int Weight { get; set; }
        public bool Stress { get; set; }
        public EGender Gender { get; set; }
        public int NumSamples { get; set; }
        public int NumChannels { get; set; }
        public int SampleRate { get; set; }
        public int Resolution { get; set; }
        public short[][] Ecg { get; set; }
        /// <summary>
        /// Takes a TorvariaLanguage value; the enum defines 0 through 16, and the default 0 is
        /// CRXDIAGN_HUN.
        /// </summary>
        public TorvariaLanguage Language { get; set; }
        public bool EnablePossible { get; set; }
        public bool EnableUnspec { get; set; }
    }
}
