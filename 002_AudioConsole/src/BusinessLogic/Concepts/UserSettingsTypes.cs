/*
 * Plain settings holders, one class per area: general test and report options, the SISI test, the
 * manage-audiograms window and the speech audiogram layout. The classes hold only auto-properties,
 * with no logic and no links between them. Unset values keep the language defaults of false and
 * zero. The exceptions are the strings, which start empty rather than null, and the three
 * mark-line colours, which start black.
 */
using System.Drawing;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>General test and report settings of an operator (UserSettings.xml).</summary>
    public class GeneralSettings
    {
        public bool AppendOperatorAndTimeAndDateToNotes { get; set; }
        public bool AutoGeneratePdfReport { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, so reading it before any value is set gives
        /// an empty path instead of a null.
        /// </summary>
        public string AutoGeneratePdfReportPath { get; set; } = "";
        public bool CollapseLeftAndTopSide { get; set; }
        /// <summary>
        /// These default report indexes and the default operator index start at zero, the first
        /// position of whatever list each one indexes.
        /// </summary>
        public int DefaultAudReportIndex { get; set; }
        public int DefaultTympReportIndex { get; set; }
        public int DefaultSpeechReportIndex { get; set; }
        public int DefaultCombiReportIndex { get; set; }
        public int DefaultOperatorIndex { get; set; }
        public bool HideSensitiveInfoInReport { get; set; }
        public bool ShowShadowOnNewTest { get; set; }
        public bool ShowSwapLeftRightButton { get; set; }
        public bool SwapLeftRight { get; set; }
        public int TestToneType { get; set; }
    }

    /// <summary>SISI test settings.</summary>
    public class SisiTestSetting
    {
        public int SisiLevelFromTreshold { get; set; }
        public int SisiNumbersOfPreTest2dB { get; set; }
        public int SisiNumbersOfPreTest5dB { get; set; }
        public bool SisiTestOnBothEars { get; set; }
        public int SisiTimeAfterTone { get; set; }
        public int SisiTimeBeforeTone { get; set; }
        /// <summary>
        /// Unlike the other SISI values, the tone length is a double, so it can hold a fraction of
        /// a second such as 0.2.
        /// </summary>
        public double SisiToneLengthSecond { get; set; }
    }

    /// <summary>Layout of the manage-audiograms window.</summary>
    public class ManageAudiogramsSettings
    {
        public bool DisplayAudiogramInManageAudiograms { get; set; }
        public int SplitterDistanceInManageAudiograms { get; set; }
    }

    /// <summary>Layout of the speech audiogram (scales, norm curves, ICA mark lines).</summary>
    public class SpeechAudiogramLayout
    {
        public bool AudiogramRotated { get; set; }
        public bool DualAudiogram { get; set; }
        public bool ShowIcaMarkLineSoft { get; set; }
        public bool ShowIcaMarkLineModerate { get; set; }
        public bool ShowIcaMarkLineHard { get; set; }
        public int IcaMarkLineSoftVal { get; set; }
        public int IcaMarkLineModerateVal { get; set; }
        public int IcaMarkLineHardVal { get; set; }
        /// <summary>
        /// Without these initialisers a Color property would hold Color.Empty, whose ARGB value is
        /// zero and so fully transparent; black gives each ICA mark line a visible default.
        /// </summary>
        public Color IcaMarkLineSoftColor { get; set; } = Color.Black;
        public Color IcaMarkLineModerateColor { get; set; } = Color.Black;
        public Color IcaMarkLineHardColor { get; set; } = Color.Black;
        public int LineBetweenSymbolsTransparency { get; set; }
        public bool LockSpeechViewSplitter { get; set; }
        /// <summary>
        /// The graph letters start empty rather than null.
        /// </summary>
        public string MultiSyllabicGraphLetter { get; set; } = "";
        public string SingleSyllabicGraphLetter { get; set; } = "";
        public int PTAMiniatureSplitterDistance { get; set; }
        public bool Show50procentHelpCutLine { get; set; }
        public bool ShowHLmidleSPLbottomscale { get; set; }
        public bool ShowHVscale { get; set; }
        public bool ShowNormCurvMultiSyllabicFF { get; set; }
        public bool ShowNormCurvMultiSyllabicPhone { get; set; }
        public bool ShowNormCurvSingleSyllabicFF { get; set; }
        public bool ShowNormCurvSingleSyllabicPhone { get; set; }
        public bool ShowPTAMiniature { get; set; }
        public bool ShowSpeechAudioGram { get; set; }
    }
}
