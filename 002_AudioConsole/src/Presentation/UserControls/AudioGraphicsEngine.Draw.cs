using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
    public partial class AudioGraphicsEngine : UserControl, IMultiLanguage
    {
        /// <summary>
        /// The grid sizes InitAudiogramGrid sets in _AudiogramGrid_size: 0 for the normal grid,
        /// 1 and 2 for the larger screens (wider pens and symbol offsets).
        /// </summary>
        public enum AG_Layout_Size
        {
            Normal = 0,
            SmallSize = 1,
            MediumSize = 2
        }

        /// <summary>
        /// Draws the curves of an audio session onto g: first the shadow session in the shadow
        /// colour (when ShadowAudiogramVisible_0), then the session itself (when
        /// AudiogramVisible_0), left ear blue, right ear red, binaural in the layout's binaural
        /// colour. DrawLeft and DrawRight pick the ears; curve types the user switched off
        /// (AudiogramCurvesToShow) are left out.
        /// </summary>
        private void DrawAudiogram(Graphics g, bool DrawLeft, bool DrawRight, AudioSession audiogram, AudioSession shadowAudiogram)
        {
            if (_ShadowAudiogramVisible_0 && shadowAudiogram != null && shadowAudiogram != audiogram)
                DrawAudioSessionCurves(g, DrawLeft, DrawRight, shadowAudiogram, _ShadowColor, _ShadowColor, _ShadowColor);
            if (_AudiogramVisible_0 && audiogram != null)
                DrawAudioSessionCurves(g, DrawLeft, DrawRight, audiogram, Color.Blue, Color.Red, UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor);
        }

        private void DrawAudioSessionCurves(Graphics g, bool DrawLeft, bool DrawRight, AudioSession session, Color leftColor, Color rightColor, Color binauralColor)
        {
            foreach (PureToneAudiogram[] tests in new[] { session.PureToneAudiogramTests, session.MCLAudiogramTests, session.UCLAudiogramTests })
            {
                if (tests == null)
                    continue;
                foreach (PureToneAudiogram pta in tests)
                {
                    if (pta == null || pta.MeasCond == null || !CurveShown(pta.MeasCond.CurveType, pta.MeasCond.SignalOutput1))
                        continue;
                    DrawAllSymbolsAndLinesInAudiogram(pta, ref g, DrawLeft, DrawRight, leftColor, rightColor, binauralColor);
                }
            }
            if (session.WeberAudiogram != null && CurveSwitchedOn("Weber"))
                DrawAllSymbolsAndLinesInWeberAudiogram(session.WeberAudiogram, ref g, DrawLeft, DrawRight, leftColor, rightColor, binauralColor);
        }

        /// <summary>Whether the curve type is switched on; the ear-protection curves (User1/User2) also follow their layout flags.</summary>
        private bool CurveShown(CurveType curveType, SignalOutput signalOutput)
        {
            AudiogramLayout layout = UserSettingsManager.GetInstance.AudiogramLayout;
            bool freeField = signalOutput == SignalOutput.FreeFieldLeft || signalOutput == SignalOutput.FreeFieldRight || signalOutput == SignalOutput.FreeFieldBinaural;
            switch (curveType)
            {
                case CurveType.HL_UnAided: return CurveSwitchedOn("HL_UnAided");
                case CurveType.HL_Aided: return CurveSwitchedOn("HL_Aided");
                case CurveType.MCL_UnAided: return CurveSwitchedOn("MCL_UnAided");
                case CurveType.MCL_Aided: return CurveSwitchedOn("MCL_Aided");
                case CurveType.UCL_UnAided: return CurveSwitchedOn("UCL_UnAided");
                case CurveType.UCL_Aided: return CurveSwitchedOn("UCL_Aided");
                case CurveType.User1: return CurveSwitchedOn("PL1") && (freeField ? layout.ShowEarProtection1FFCurve : layout.ShowEarProtection1AirCurve);
                case CurveType.User2: return CurveSwitchedOn("PL2") && (freeField ? layout.ShowEarProtection2FFCurve : layout.ShowEarProtection2AirCurve);
                case CurveType.NoCurve: return false;
                default: return true;
            }
        }

        private static bool CurveSwitchedOn(string key)
        {
            Dictionary<string, bool> curves = UserSettingsManager.GetInstance.AudiogramCurvesToShow;
            bool shown;
            return curves == null || !curves.TryGetValue(key, out shown) || shown;
        }
    }
}
