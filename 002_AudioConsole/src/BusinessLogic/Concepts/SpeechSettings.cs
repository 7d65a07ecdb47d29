/*
 * Holds speech settings: defaults for material, type, group, source and test, timing and volume
 * values, integer calibration offsets with dB display strings, and four norm curves kept apart by
 * output (Phone or FF) and by type (single or multi syllabic). LoadNormCurves parses text points
 * into one of the four lists, padding short ones to ten entries. GetCurveString writes a chosen
 * list back to text through the private GetCurve lookup. The two paths match names differently:
 * loading ignores case, while reading needs the exact spellings Phone, FF, MultiSyllabic and
 * SingleSyllabic.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class SpeechSettings
    {

        /// <summary>
        /// All defaults live in these initializers; a new instance starts with SpeechTableIndex 4,
        /// SpeechSource 1 and SpeechTest 1, and the empty constructor changes none of them.
        /// </summary>
        private int _defaultSpeechMaterial = 0;
        private int _defaultSpeechType = 0;
        private int _speechTableIndex = 4;
        private int _defaultSpeechGroup = 0;
        private int _speechSource = 1;

        private int _wordTimeInterval = 3000;
        private int _wordDelay = 3000;
        private int _volumeTalkBackMic = 100;
        private int _volumeTalkThroughMic = 100;
        private int _volumeMonitorWavFile = 100;
        private int _volumeOperatorHeadset = 100;
        /// <summary>
        /// These offsets are stored as ints. The *_FriendlyString properties divide the two speech
        /// offsets by ten only for display and never write back.
        /// </summary>
        private int _SpeechCalibrationOffsetHeadPhones = 0;
        private int _SpeechCalibrationOffsetFreeField = 0;
        private int _DefaultStartSpeechdBLevel = 65;
        private int _DefaultStartSpeechMaskingdBLevel = 65;
        private int _TalkForwardCalibrationOffset = 300;
        private bool _speechMaterialInitialized = true;
        private string _cardID = "";
        private string _cardVersion = "";
        private List<SpeechMaterialObject> _speechTestsAssociation = new List<SpeechMaterialObject>();
        /// <summary>
        /// Eleven flags, all false at construction. The setter accepts an array of any length or
        /// null, and nothing here checks that it stays eleven long.
        /// </summary>
        private bool[] _PTAFrequencies = new bool[11];
        private int _bufferMultiplier = 4;
        private bool _autoTalkBack = true;
        private bool _displayNoOperatorHeadsetWarning = true;
        private int _speechTest = 1;

        private List<AudioPoint> _normCurvePhoneSingleSyllabic = new List<AudioPoint>();
        private List<AudioPoint> _normCurvePhoneMultiSyllabic = new List<AudioPoint>();
        private List<AudioPoint> _normCurveFFSingleSyllabic = new List<AudioPoint>();
        private List<AudioPoint> _normCurveFFMultiSyllabic = new List<AudioPoint>();
        /// <summary>
        /// This is the minimum size LoadNormCurves leaves in a curve: shorter inputs are padded up
        /// to it, and longer ones are never trimmed.
        /// </summary>
        private const short NOFNORMCURVEPOINTS = 10;

        /// <summary>
        /// Each entry must look like "intensity,score". An entry that doesn't split into exactly
        /// two non-blank parts is skipped, while two parts that aren't valid 16-bit integers make
        /// Convert.ToInt16 throw, aborting the load with no curve replaced. Example: {"40,20",
        /// "50,", "60,80"} gives two points, since "50," splits into "50" and a blank, and then
        /// eight default points are added to reach ten. The finished list replaces one stored
        /// curve; an unrecognised output or type discards it and leaves all four curves unchanged.
        /// </summary>
        public void LoadNormCurves(string output, string type, String[] normCurvePoints)
        {
            List<AudioPoint> normCurve = new List<AudioPoint>();
            foreach (String x in normCurvePoints)
            {
                string[] vals = x.Split(',');
                if (vals.Length == 2 && vals[0].Trim() != "" && vals[1].Trim() != "")
                {
                    AudioPoint pt = new AudioPoint();
                    pt.Intensity1 = Convert.ToInt16(vals[0]);
                    pt.NormCurveScore = Convert.ToInt16(vals[1]);
                    // Parsed points are marked Heard; padding points keep whatever AudioPoint's
                    // own constructor sets.
                    pt.Status = AudioPointStatus.Heard;
                    normCurve.Add(pt);
                }
            }

            // With 12 valid entries this block is skipped and all 12 points are kept; with 0 valid
            // entries the curve becomes ten default points.
            if (normCurve.Count < NOFNORMCURVEPOINTS)
            {
                int i = normCurve.Count;
                for (; i < NOFNORMCURVEPOINTS; i++)
                {
                    normCurve.Add(new AudioPoint());
                }
            }
            // ToUpperInvariant makes "phone", "Phone" and "PHONE" equivalent here, unlike the
            // exact comparisons in GetCurve.
            if (output.ToUpperInvariant() == "PHONE")
            {
                if (type.ToUpperInvariant() == "MULTISYLLABIC")
                    _normCurvePhoneMultiSyllabic = normCurve;
                else if (type.ToUpperInvariant() == "SINGLESYLLABIC")
                    _normCurvePhoneSingleSyllabic = normCurve;
            }
            if (output.ToUpperInvariant() == "FF")
            {
                if (type.ToUpperInvariant() == "MULTISYLLABIC")
                    _normCurveFFMultiSyllabic = normCurve;
                else if (type.ToUpperInvariant() == "SINGLESYLLABIC")
                    _normCurveFFSingleSyllabic = normCurve;
            }
        }
        /// <summary>
        /// Appends "intensity,score#" for each point whose Enabled is true, so a non-empty result
        /// ends with '#' and the result is empty when no point is enabled. If output or type isn't
        /// one of GetCurve's exact spellings, GetCurve returns null and the foreach throws
        /// NullReferenceException. A curve set to null through its property has the same effect.
        /// </summary>
        public string GetCurveString(string output, string type)
        {
            StringBuilder sb = new StringBuilder();
            List<AudioPoint> normCurve = GetCurve(output, type);
            foreach (AudioPoint p in normCurve)
            {
                if (p.Enabled)
                    sb.Append(p.Intensity1 + "," + p.Score + "#");
            }
            return sb.ToString();
        }

        /// <summary>
        /// This lookup is case-sensitive: "phone" or "multisyllabic" fall through to null even
        /// though LoadNormCurves accepted them. On a match it returns the stored list itself, not a
        /// copy.
        /// </summary>
        private List<AudioPoint> GetCurve(string output, string type)
        {
            if (output == "Phone")
            {
                if (type == "MultiSyllabic")
                    return _normCurvePhoneMultiSyllabic;
                else if (type == "SingleSyllabic")
                    return _normCurvePhoneSingleSyllabic;
            }
            if (output == "FF")
            {
                if (type == "MultiSyllabic")
                    return _normCurveFFMultiSyllabic;
                else if (type == "SingleSyllabic")
                    return _normCurveFFSingleSyllabic;
            }
            return null;

        }
        public List<SpeechMaterialObject> SpeechTestsAssociation
        {
            get { return _speechTestsAssociation; }
            set { _speechTestsAssociation = value; }
        }
        public int DefaultStartSpeechMaskingdBLevel
        {
            get { return _DefaultStartSpeechMaskingdBLevel; }
            set
            {
                _DefaultStartSpeechMaskingdBLevel = value;
            }
        }
        public int DefaultStartSpeechdBLevel
        {
            get { return _DefaultStartSpeechdBLevel; }
            set
            {
                _DefaultStartSpeechdBLevel = value;
            }
        }
        public int SpeechCalibrationOffsetHeadPhones
        {
            get { return _SpeechCalibrationOffsetHeadPhones; }
            set
            {
                _SpeechCalibrationOffsetHeadPhones = value;
            }
        }
        public int SpeechCalibrationOffsetFreeField
        {
            get { return _SpeechCalibrationOffsetFreeField; }
            set
            {
                _SpeechCalibrationOffsetFreeField = value;
            }
        }
        /// <summary>
        /// Shows the stored integer divided by ten with "dB" appended: 25 gives "2.5dB", -30 gives
        /// "-3dB" and 0 gives "0dB". The float is formatted with the current culture, so the
        /// decimal separator can vary.
        /// </summary>
        public string SpeechCalibrationOffsetHeadPhones_FriendlyString
        {
            get
            {
                float x = SpeechCalibrationOffsetHeadPhones;
                float y = x / 10.0f;
                return y + "dB";
            }
        }
        /// <summary>
        /// Applies the same divide-by-ten conversion as the headphone string, to the free-field
        /// offset.
        /// </summary>
        public string SpeechCalibrationOffsetFreeField_FriendlyString
        {
            get
            {
                float x = SpeechCalibrationOffsetFreeField;
                float y = x / 10.0f;
                return y + "dB";
            }
        }
        public int DefaultSpeechMaterial
        {
            get { return _defaultSpeechMaterial; }
            set
            {
                _defaultSpeechMaterial = value;
            }
        }

        public int DefaultSpeechType
        {
            get { return _defaultSpeechType; }
            set
            {
                _defaultSpeechType = value;
            }
        }

        public int DefaultSpechGroup
        {
            get { return _defaultSpeechGroup; }
            set { _defaultSpeechGroup = value; }
        }

        public int SpeechTableIndex
        {
            get { return _speechTableIndex; }
            set { _speechTableIndex = value; }
        }

        public int SpeechSource
        {
            get { return _speechSource; }
            set { _speechSource = value; }
        }
        public int SpeechTest
        {
            get { return _speechTest; }
            set { _speechTest = value; }
        }
        /// <summary>
        /// default 3000
        /// </summary>
        public int WordTimeInterval
        {
            get { return _wordTimeInterval; }
            set { _wordTimeInterval = value; }
        }
        /// <summary>
        /// default 3000
        /// </summary>
        public int WordDelay
        {
            get { return _wordDelay; }
            set { _wordDelay = value; }
        }

        public int VolumeTalkBackMic
        {
            get { return _volumeTalkBackMic; }
            set { _volumeTalkBackMic = value; }
        }
        public int VolumeTalkThroughMic
        {
            get { return _volumeTalkThroughMic; }
            set { _volumeTalkThroughMic = value; }
        }
        public int VolumeMonitorWavFile
        {
            get { return _volumeMonitorWavFile; }
            set { _volumeMonitorWavFile = value; }
        }
        public int VolumeOperatorHeadset
        {
            get { return _volumeOperatorHeadset; }
            set { _volumeOperatorHeadset = value; }
        }
        public bool DisplayNoOperatorHeadsetWarning
        {
            get { return _displayNoOperatorHeadsetWarning; }
            set { _displayNoOperatorHeadsetWarning = value; }
        }
        public int TalkForwardCalibrationOffset
        {
            get { return _TalkForwardCalibrationOffset; }
            set { _TalkForwardCalibrationOffset = value; }
        }

        public bool[] PTAFrequencies
        {
            get { return _PTAFrequencies; }
            set { _PTAFrequencies = value; }
        }
        public int BufferMultiplier
        {
            get { return _bufferMultiplier; }
            set { _bufferMultiplier = value; }
        }


        public bool AutoTalkBack
        {
            get { return _autoTalkBack; }
            set { _autoTalkBack = value; }
        }
        public bool SpeechMaterialInitialized
        {
            get { return _speechMaterialInitialized; }
            set { _speechMaterialInitialized = value; }
        }


        public string CardID
        {
            get { return _cardID; }
            set { _cardID = value; }
        }
        public string CardVersion
        {
            get { return _cardVersion; }
            set { _cardVersion = value; }
        }
        /// <summary>
        /// The four curve properties hand out and accept list references directly. A setter can
        /// install a curve of any length, bypassing the ten-point padding. LoadNormCurves later
        /// swaps the reference rather than editing the list, so a caller holding the old list keeps
        /// seeing old data.
        /// </summary>
        public List<AudioPoint> NormCurvePhoneSingleSyllabic
        {
            get { return _normCurvePhoneSingleSyllabic; }
            set { _normCurvePhoneSingleSyllabic = value; }
        }
        public List<AudioPoint> NormCurvePhoneMultiSyllabic
        {
            get { return _normCurvePhoneMultiSyllabic; }
            set { _normCurvePhoneMultiSyllabic = value; }
        }
        public List<AudioPoint> NormCurveFFSingleSyllabic
        {
            get { return _normCurveFFSingleSyllabic; }
            set { _normCurveFFSingleSyllabic = value; }
        }
        public List<AudioPoint> NormCurveFFMultiSyllabic
        {
            get { return _normCurveFFMultiSyllabic; }
            set { _normCurveFFMultiSyllabic = value; }
        }
    }



}
