
/*
 * Carries four int settings and one short Transducer value, each behind a property that passes
 * straight through with no checks.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public class QuadetorNoahModuleSettings
    {
        public QuadetorNoahModuleSettings()
        {
        }
        /// <summary>
        /// Only _disableSpeechAudiograms has an explicit = 0; _DLMap, _SRTMap, _WRMap and
        /// _transducer get zero as language defaults, so a new instance reads 0 everywhere.
        /// </summary>
        private int _DLMap, _SRTMap, _WRMap, _disableSpeechAudiograms = 0;
        private short _transducer;

        public int DisableSpeechAudiograms { get { return _disableSpeechAudiograms; } set { _disableSpeechAudiograms = value; } }
        public short Transducer { get { return _transducer; } set { _transducer = value; } }
        public int DLMap { get { return _DLMap; } set { _DLMap = value; } }
        public int SRTMap { get { return _SRTMap; } set { _SRTMap = value; } }
        public int WRMap { get { return _WRMap; } set { _WRMap = value; } }
    }
}
