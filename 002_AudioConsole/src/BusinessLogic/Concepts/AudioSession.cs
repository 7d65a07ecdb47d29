/*
 * Holds one audiometry session as fixed-size arrays of audiogram slots (pure-tone, MCL, UCL, ABLB,
 * Stenger, DL, Decay, SISI and four speech families) plus Weber, Zenrefen and QuickSIN data;
 * InitObjects fills every slot array at construction. Lookups choose the array by curve type and
 * the slot by signal output, and for speech also by channel count. The Create methods claim a free
 * slot and stamp default measurement conditions on it. The Has... checks scan the slots and
 * refresh cached flag properties, and the calculations derive PTA, SRT, HV and ICA values from
 * curves. The Encode and Parse parts write and read the same arrays as byte blobs in one fixed
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Xml;

using Quadetor.Common;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;

namespace AudioConsole.BusinessLogic.Concepts
{
    public partial class AudioSession : Measure
    {
        #region DefaultValues //

        // flags
        private bool _onlySpeech = false;
        /// <summary>
        /// _hasSpeechData and the flags below are caches behind the ...Prop properties.
        /// HasSpeechData, HasDualSpeechData, HasQuickSINData, HasWeberData, HasZenrefenData and the
        /// parse code write them, so they can be stale until one of those runs.
        /// </summary>
        private bool _hasSpeechData = false;
        private bool _hasDualSpeechData = false;
        private bool _hasQuickSINData = false;
        private bool _hasWeberData = false;
        private bool _hasZenrefenData = false;
        /// <summary>
        /// When true, ParseData skips every tone family and starts reading the public blob at the
        /// speech audiograms; it is set through OnlyParseOldSpeechSession.
        /// </summary>
        private bool _parseOldSpeechObj = false;
        private int _earIndex = 0;

        // Cursor
        private int _cursor_dB = 0;
        /// <summary>
        /// Always holds a clamped value: the Cursor_dB_Speech setter caps it by output and input
        /// type and floors it at 0.
        /// </summary>
        private int _cursor_dB_Speech = 0;
        private bool _showCursor_dB = false;
        private bool _showTableCursor = false;
        private bool _showCursor_Score = false;

        //masking
        private bool _masking = false;

        // speech test
        private int _noOfCorrectWords = 0;
        private int _cursorScore = 0;
        /// <summary>
        /// The masking level and its index are kept in step: the level setter stores level / 5 as
        /// the index, and the index setter stores index * 5 as the level.
        /// </summary>
        private int _cursor_masking_dB = 0;
        private int _cursor_masking_dB_index = 0;
        private int _speechtestindex = 0;
        /// <summary>
        /// Set only through HasToneAudiogram; no method in this class derives it from the slots.
        /// </summary>
        private bool _hasToneAudiogram = false;

        // signal types
        private SignalOutput _signalOutputPureTone = SignalOutput.NoSignalOutput;
        /// <summary>
        /// Chooses which instrument maximum the speech and masking cursor setters clamp against;
        /// with NoSignalOutput or a bone output only their lower bound of 0 applies.
        /// </summary>
        private SignalOutput _signalOutputSpeech = SignalOutput.NoSignalOutput;
        private SignalType _signalInputSpeech = SignalType.NoSignalApplied;

        // Curve
        private CurveType _curveTypePureTone = CurveType.HL_UnAided;
        /// <summary>
        /// Default speech curve type; GetSpeechAudiogramArray maps it to the WR1 family.
        /// </summary>
        private CurveType _curveTypeSpeech = CurveType.WR1_UnAided;

        // demo band
        private bool _aided = false;

        // SignalType1/2
        private short _signalType1 = (short)SignalType.Microphone;
        private short _signalType2 = (short)SignalType.RTSpeech;
		private string _CurrentSpeechtestShortName;
        private bool _PatientResponse;
        /// <summary>
        /// Null until assigned from outside; nothing in this class creates the list.
        /// </summary>
        private List<AudioSession> _childSpeechAudiograms;


        // ActiveAudiograms currently being displayed
        private PureToneAudiogram[] _currentAudiogram = new PureToneAudiogram[4];
        /// <summary>
        /// Left null here; these display slots hold whatever is assigned through
        /// CurrentSpeechAudiogram.
        /// </summary>
        private SpeechAudiogram[] _currentSpeechAudiogram = new SpeechAudiogram[3];

        // PresentType1/2
        private short _presentType1 = (short)PresentType.Continuous;
        private short _presentType2 = (short)PresentType.Continuous;

        // Arrays
        private byte[] _data = new byte[36128];
        /// <summary>
        /// Private blob. ParseData reads it only when asked to and when it holds at least 47120
        /// bytes; later sections need longer buffers.
        /// </summary>
        private byte[] _privateData = new byte[47120];

        /// <summary>
        /// Holds references to the family arrays themselves, in the order InitObjects adds them.
        /// Replacing an element inside an array, as ResetSpeechMeasurements does, shows through
        /// here. Assigning a new array through a property setter leaves this list holding the
        /// previous one.
        /// </summary>
        private ArrayList _dataObjects = new ArrayList();

        /// <summary>
        /// 18 slots shared by HL_UnAided, HL_Aided, User1 and User2 curves, as mapped in
        /// GetPureToneAudiogramArray; slots are told apart by SignalOutput1 and CurveType.
        /// </summary>
        private PureToneAudiogram[] _pureToneAudiogramTests = new PureToneAudiogram[18];
        /// <summary>
        /// Six slots each for pure-tone MCL and UCL curves. The speech MCL and UCL families below
        /// are separate arrays, reached by the same curve types through GetSpeechAudiogramArray.
        /// </summary>
        private PureToneAudiogram[] _MCLAudiogramTests = new PureToneAudiogram[6];
        private PureToneAudiogram[] _UCLAudiogramTests = new PureToneAudiogram[6];
        /// <summary>
        /// ABLB and Stenger have one slot each and, like the DL and Decay slots below, are never
        /// claimed through the Create methods; this class only builds, encodes and parses them.
        /// </summary>
        private PureToneAudiogram[] _ABLBAudiogramTests = new PureToneAudiogram[1];
        private PureToneAudiogram[] _StengerAudiogramTests = new PureToneAudiogram[1];
        /// <summary>
        /// DLI, DLF and Decay have two slots each.
        /// </summary>
        private DLAudiogram[] _DLIAudiogramTests = new DLAudiogram[2];
        private DLAudiogram[] _DLFAudiogramTests = new DLAudiogram[2];
        private DecayAudiogram[] _DecayAudiogramTests = new DecayAudiogram[2];

        /// <summary>
        /// Twelve slots per speech family; EncodeSpeechMaterial and ParseSpeechMaterial index
        /// exactly 12 slots per family.
        /// </summary>
        private SpeechAudiogram[] _WR1 = new SpeechAudiogram[12];
        private SpeechAudiogram[] _WR2 = new SpeechAudiogram[12];

        /// <summary>
        /// Speech MCL and UCL slots are built with 1 instead of 24; GetMCL and GetUCL read only
        /// their first curve point.
        /// </summary>
        private SpeechAudiogram[] _MCL = new SpeechAudiogram[12];
        private SpeechAudiogram[] _UCL = new SpeechAudiogram[12];

        // SISI Audiograms
        private SISIAudiogram[] _SISIAudiogramTests = new SISIAudiogram[2];

        private WeberAudiogram _weberAudiogram = new WeberAudiogram();
        /// <summary>
        /// Encoded and parsed only in the private blob, and not registered in _dataObjects.
        /// </summary>
        private AudioConsole.BusinessLogic.Concepts.ZenrefenTest.ZenrefenTestClass _zenrefenTest = new AudioConsole.BusinessLogic.Concepts.ZenrefenTest.ZenrefenTestClass();
       
        /// <summary>
        /// Both notes objects are written into the public blob, but ParseData skips their bytes, so
        /// their contents are not restored on load. The XML export and import work on the
        /// instrument properties, not on these objects.
        /// </summary>
        private NoahMeasurementNotes _toneMeasurementNotes = new NoahMeasurementNotes();
        private NoahMeasurementNotes _speechNotes = new NoahMeasurementNotes();
        /// <summary>
        /// Its four ear values are written at the end of the public blob; ParseData skips those
        /// bytes as well.
        /// </summary>
        private ToneAvgCalcValues _toneAvgCalcValues = new ToneAvgCalcValues();

        /// <summary>
        /// -1 until set through ToneAudiogramID; nothing here assigns it otherwise.
        /// </summary>
        private int toneAudiogramID = -1;
        private bool _hasSisiTest = false;
        #endregion //

        #region Events //

        /// <summary>
        /// The parameterless RaiseOnChangedEvent sends -1 as the left/right index; the overload
        /// passes the caller's index through.
        /// </summary>
        public event EventHandler<AudioSessionChangedEventArgs> OnAudioSessionChanged;
        public event EventHandler OnAudioSessionLayoutChange;
        public event EventHandler OnAudioSessionResponseChange;
        public event EventHandler OnQuickSINTestChanged;

        #endregion //

        #region Constructor //

        /// <summary>
        /// Both constructors run the same setup; they differ only in whether the base Measure
        /// receives an ID.
        /// </summary>
        public AudioSession() : base(MeasureTypes.AudioSession)
        {
            InitCategories();
            InitObjects();
        }

        public AudioSession(int ID) : base(ID, MeasureTypes.AudioSession)
        {
            InitCategories();
            InitObjects();
        }

        #endregion //

        #region SessionManagement //

        /// <summary>
        /// Marks points 0 to 10 of the displayed audiograms as untested and disabled. Left and
        /// right (slots 0 and 1) are cleared when the pure-tone output is one-sided, and binaural
        /// (slot 2) when it is binaural. The displayed curves must therefore hold at least 11
        /// points. The change event is raised even when neither branch runs, for example with
        /// NoSignalOutput.
        /// </summary>
        public void ClearCurrentAudiogram()
        {
            int i;

            if (this.SignalOutputLeftRight)
            {
                // Left and right are always cleared together, whichever side the output names.
                for (i = 0; i <= 10; i++)
                {
                    this.CurrentAudiogram[0].Curve[i].Status = AudioPointStatus.DidNotTest;
                    this.CurrentAudiogram[0].Curve[i].Enabled = false;

                    this.CurrentAudiogram[1].Curve[i].Status = AudioPointStatus.DidNotTest;
                    this.CurrentAudiogram[1].Curve[i].Enabled = false;
                }
            }

            if (this.SignalOutputBinaural)
            {
                for (i = 0; i <= 10; i++)
                {
                    this.CurrentAudiogram[2].Curve[i].Status = AudioPointStatus.DidNotTest;
                    this.CurrentAudiogram[2].Curve[i].Enabled = false;
                }
            }

            // Listeners are told of the change once, after all points are cleared.
            this.RaiseOnChangedEvent();
        }

        // Initialize default objects.
        private void InitObjects()
        {
            int i = 0;

            // Every slot gets a fresh object. Pure-tone, MCL and UCL slots also get their default
            // unaided curve type, which the lookups match on together with SignalOutput1.
            for (i = 0; i < this._pureToneAudiogramTests.Length; i++)
            {
                this._pureToneAudiogramTests[i] = new PureToneAudiogram(24, "PureToneAudiogram");
                this._pureToneAudiogramTests[i].MeasCond.CurveType = CurveType.HL_UnAided;
            }
            for (i = 0; i < this._MCLAudiogramTests.Length; i++)
            {
                this._MCLAudiogramTests[i] = new PureToneAudiogram(24, "MCLAudiogram");
                this._MCLAudiogramTests[i].MeasCond.CurveType = CurveType.MCL_UnAided;
            }
            for (i = 0; i < this._UCLAudiogramTests.Length; i++)
            {
                this._UCLAudiogramTests[i] = new PureToneAudiogram(24, "UCLAudiogram");
                this._UCLAudiogramTests[i].MeasCond.CurveType = CurveType.UCL_UnAided;
            }
            for (i = 0; i < this._ABLBAudiogramTests.Length; i++)
                this._ABLBAudiogramTests[i] = new PureToneAudiogram(192, "ABLBAudiogram");
            for (i = 0; i < this._StengerAudiogramTests.Length; i++)
                this._StengerAudiogramTests[i] = new PureToneAudiogram(24, "StengerAudiogram");
            for (i = 0; i < this._DLIAudiogramTests.Length; i++)
                this._DLIAudiogramTests[i] = new DLAudiogram(24, "DLIAudiogram");
            for (i = 0; i < this._DLFAudiogramTests.Length; i++)
                this._DLFAudiogramTests[i] = new DLAudiogram(24, "DLFAudiogram");
            for (i = 0; i < this._DecayAudiogramTests.Length; i++)
                this._DecayAudiogramTests[i] = new DecayAudiogram(50, "DecayAudiogram");


            for (i = 0; i < this._WR1.Length; i++)
            {
                this._WR1[i] = new SpeechAudiogram(24, "WR1SpeechAudiogram");
                // Speech slots also get their family's unaided curve type. ParseData switches it
                // to the aided type when the stored condition is aided.
                this._WR1[i].MeasCond.CurveType = CurveType.WR1_UnAided;
            }
            for (i = 0; i < this._WR2.Length; i++)
            {
                this._WR2[i] = new SpeechAudiogram(24, "WR2SpeechAudiogram");
                this._WR2[i].MeasCond.CurveType = CurveType.WR2_UnAided;
            }
            for (i = 0; i < this._MCL.Length; i++)
            {
                this._MCL[i] = new SpeechAudiogram(1, "MCLSpeechAudiogram");
                this._MCL[i].MeasCond.CurveType = CurveType.MCL_UnAided;
            }
            for (i = 0; i < this._UCL.Length; i++)
            {
                this._UCL[i] = new SpeechAudiogram(1, "UCLSpeechAudiogram");
                this._UCL[i].MeasCond.CurveType = CurveType.UCL_UnAided;
            }

            for (i = 0; i < this._SISIAudiogramTests.Length; i++)
                this._SISIAudiogramTests[i] = new SISIAudiogram(24);
            // SISI slot 0 is fixed to the left air conductor and slot 1 to the right; HasSisiTest
            // checks exactly these two slots.
            this._SISIAudiogramTests[0].MeasCond.SignalOutput1 = SignalOutput.AirConductorLeft;
            this._SISIAudiogramTests[1].MeasCond.SignalOutput1 = SignalOutput.AirConductorRight;

            // Weber is a single bone-Weber audiogram, encoded apart from the slot arrays in the
            // private blob.
            this._weberAudiogram.MeasCond.SignalOutput1 = SignalOutput.BoneWeber;
            this._weberAudiogram.MeasCond.CurveType = CurveType.HL_UnAided;
            

            // Registers the arrays and single objects in a fixed order. The blob layout in
            // EncodeData does not follow this order; for example, it writes WR2 before WR1.
            _dataObjects.Add(_pureToneAudiogramTests);
            _dataObjects.Add(_MCLAudiogramTests);
            _dataObjects.Add(_UCLAudiogramTests);
            _dataObjects.Add(_ABLBAudiogramTests);
            _dataObjects.Add(_StengerAudiogramTests);
            _dataObjects.Add(_DLIAudiogramTests);
            _dataObjects.Add(_DLFAudiogramTests);
            _dataObjects.Add(_DecayAudiogramTests);

            _dataObjects.Add(_WR1);
            _dataObjects.Add(_WR2);
            _dataObjects.Add(_MCL);
            _dataObjects.Add(_UCL);

            _dataObjects.Add(_SISIAudiogramTests);
            _dataObjects.Add(_toneMeasurementNotes);
            _dataObjects.Add(_speechNotes);
            _dataObjects.Add(_toneAvgCalcValues);
            _dataObjects.Add(_weberAudiogram);

            // These calls must come after the slots exist. Each claims a slot of
            // _pureToneAudiogramTests through CreatePureToneAudiogram. The right and binaural
            // calls cannot take the left slot, because that slot is already initialized with
            // another output.
            this.CurrentAudiogram[0] = this.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided);
            this.CurrentAudiogram[1] = this.CreatePureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided);
            this.CurrentAudiogram[2] = this.CreatePureToneAudiogram(SignalOutput.AirConductorBinaural, CurveType.HL_UnAided);
        }

        // Get the value at a specific frequencyIndex
        public AudioPoint GetValue(SignalOutput signalOutput, CurveType curveType, int freqIndex)
        {
            // Returns null both when no audiogram matches and when the point at freqIndex is null;
            // freqIndex is narrowed to short for the indexer.
            PureToneAudiogram pta = GetPureToneAudiogram(signalOutput, curveType);
            if (pta != null && pta[(short)freqIndex] != null)
            {
                return pta[(short)freqIndex];
            }
            else
                return null;
        }

        // Gets the FIRST audiogram matching the given output Type
        public PureToneAudiogram GetPureToneAudiogram(SignalOutput signalOutput, CurveType curveType)
        {
            // Payload
            PureToneAudiogram[] ptaList = this.GetPureToneAudiogramArray(curveType);
            // Returns null when no slot matches. curveType must be one that
            // GetPureToneAudiogramArray maps, since for other types ptaList is null and the loop
            // throws.
            PureToneAudiogram _pureToneAudiogram = null;

            foreach (PureToneAudiogram pta in ptaList)
            {
                // Output and curve type must both match, because one array serves several curve
                // types; for example, HL_UnAided and HL_Aided share the 18 pure-tone slots.
                if (pta != null && pta.MeasCond.SignalOutput1 == signalOutput && pta.MeasCond.CurveType == curveType)
                {
                    _pureToneAudiogram = pta;
                    break;
                }
            }
            return _pureToneAudiogram;
        }

        // Get the first audiogram in the list matching output and curve type
        private AbstractAudiogram HandleAbstractAudiogram(AbstractAudiogram[] aaList, SignalOutput signalOutput, CurveType curveType)
        {
            // Same first-match search as GetPureToneAudiogram, but over any audiogram array.
            // CreatePureToneAudiogram uses it to pick the slot it configures. It returns null when
            // nothing matches.
            AbstractAudiogram aa = null;

            foreach (AbstractAudiogram paa in aaList)
            {
                if (paa != null && paa.MeasCond.SignalOutput1 == signalOutput && paa.MeasCond.CurveType == curveType)
                {
                    aa = paa;
                    break;
                }
            }
            return aa;
        }

        /// <summary>
        /// A matching audiogram is returned as is; only when none exists does the loop below claim
        /// a free slot.
        /// </summary>
        private AbstractAudiogram HandlePureToneAudiogram(AbstractAudiogram[] aaList, SignalOutput signalOutput, CurveType curveType)
        {
            AbstractAudiogram aa = null;
            bool exists = false;

            foreach (AbstractAudiogram paa in aaList)
            {
                if (paa != null && paa.MeasCond.SignalOutput1 == signalOutput && paa.MeasCond.CurveType == curveType)
                {
                    aa = paa; exists = true; break;
                }
            }

            // With no match and every slot already initialized, the loop below claims nothing and
            // null is returned.
            if (!exists)
            {
                int index = 0;
                for (int i = 0; i < aaList.Length; i++)
                {
                    // The claimed slot is stamped with output and curve type so that the search
                    // above finds it on the next call.
                    if (aaList[i] == null || !aaList[i].IsInitialized)
                    {
                        index = i;
                        aaList[i].IsInitialized = true;
                        aaList[index].MeasCond.SignalOutput1 = signalOutput;
                        aaList[index].MeasCond.CurveType = curveType;
                        aa = aaList[index];

                        break;
                    }
                }
            }
            return aa;
        }

        /// <summary>
        /// True when any slot of the array for curveType has this output and curve type, whether or
        /// not it holds data. Any exception, such as a null array for an unmapped curve type or a
        /// null slot, gives false.
        /// </summary>
        public bool PureToneAudiogramExist(SignalOutput signalOutput, CurveType curveType)
        {
            try
            {
                PureToneAudiogram[] ptaList = this.GetPureToneAudiogramArray(curveType);
                bool _exist = false;

                foreach (PureToneAudiogram pta in ptaList)
                {
                    if (pta.MeasCond.SignalOutput1 == signalOutput && pta.MeasCond.CurveType == curveType)
                    {
                        _exist = true;
                        break;
                    }
                }

                return _exist;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Despite its name, this returns a list: every speech slot with data whose output, curve
        /// type and channel count match, in slot order. The list is empty when nothing matches or
        /// when the lookup throws.
        /// </summary>
        public List<SpeechAudiogram> SpeechAudiogramsExist(SignalOutput signalOutput, CurveType curveType, int channels)
        {
            try
            {
                SpeechAudiogram[] saList = this.GetSpeechAudiogramArray(curveType);

                List<SpeechAudiogram> speechAudiograms = new List<SpeechAudiogram>();

                foreach (SpeechAudiogram sa in saList)
                {
                    if (
                            sa.MeasCond.SignalOutput1 == signalOutput
                            && sa.MeasCond.CurveType == curveType
                            && sa.HasData
                            && sa.SpeechMaterialChannels == channels
                        )
                    {
                        speechAudiograms.Add(sa);
                    }
                }

                return speechAudiograms;
            }
            catch (Exception)
            {
                return new List<SpeechAudiogram>();
            }
        }

        /// <summary>
        /// Merges in place. The first audiogram of the list is returned after every point of the
        /// others has been appended through AddAudioPointFromBlob, so the first input is modified.
        /// For [A, B, C], A receives B's points, then C's. An empty list gives null. The caller's
        /// list is not changed, because the work is done on a copy.
        /// </summary>
        public SpeechAudiogram MergeSpeechAudiograms(List<SpeechAudiogram> speechAudiograms)
        {
            List<SpeechAudiogram> mergedList = new List<SpeechAudiogram>(speechAudiograms);
            SpeechAudiogram mergedOutput = null;

            if (speechAudiograms.Count > 0)
            {
                mergedOutput = speechAudiograms[0];
                mergedList.Remove(mergedOutput);

                for(int i = 0; i < mergedList.Count; i++)
                {
                    foreach (AudioPoint ap in mergedList[i].Curve)
                        mergedOutput.AddAudioPointFromBlob(ap);
                }
            }

            return mergedOutput;
        }

        // Creates a PureToneAudiogram with the specified signalOutput & curveType
        // Note, it will create a new if the existing has no data
        public PureToneAudiogram CreatePureToneAudiogram(SignalOutput signalOutput, CurveType curveType)
        {
            PureToneAudiogram _pureToneAudiogram = null;
            PureToneAudiogram[] _pureToneList = this.GetPureToneAudiogramArray(curveType);
            int index = 0;
            // A slot is claimed when it is not yet initialized, or when it already has this output
            // but no data, so an empty audiogram for the same ear is reused rather than
            // duplicated. Null is returned when no slot qualifies.
            for (int i = 0; i < _pureToneList.Length; i++)
            {
                if (_pureToneList[i] == null || !_pureToneList[i].IsInitialized ||
                    (_pureToneList[i].MeasCond.SignalOutput1 == signalOutput && !_pureToneList[i].HasData))
                {
                    index = i;
                    _pureToneList[i].IsInitialized = true;
                    _pureToneList[index].MeasCond.SignalOutput1 = signalOutput;
                    _pureToneList[index].MeasCond.CurveType = curveType;
                    _pureToneAudiogram = _pureToneList[index];
                    break;
                }
            }

            if (_pureToneAudiogram != null)
            {
                // Set Hi Cond incase aided
                HiCondition hiCondition = HiCondition.UnAided;
                // Aided is decided from the enum name. HL_Aided becomes HL_AIDED, which contains
                // AID but not UNAID, so it gets Aided1. HL_UnAided contains UNAID and User1
                // contains neither, so both stay UnAided.
                if (curveType.ToString().ToUpperInvariant().IndexOf("AID") != -1 && curveType.ToString().ToUpperInvariant().IndexOf("UNAID") == -1)
                    hiCondition = HiCondition.Aided1;

                // The conditions below go to the first slot matching output and curve type, found
                // again through HandleAbstractAudiogram.
                _pureToneAudiogram = HandleAbstractAudiogram(_pureToneList, signalOutput, curveType) as PureToneAudiogram;
                _pureToneAudiogram.MeasCond.Condition1 = hiCondition;
                // Defaults for both channels: HL weighting, continuous presentation, ISO389
                // calibration, TDH49 transducer and a pure-tone signal. The switch below overrides
                // the transducer for bone, free-field and insert outputs.
                _pureToneAudiogram.MeasCond.DbWeighting1 = dBWeighting.HL;
                _pureToneAudiogram.MeasCond.DbWeighting2 = dBWeighting.HL;
                _pureToneAudiogram.MeasCond.PresentType1 = (PresentType)PresentType.Continuous;
                _pureToneAudiogram.MeasCond.PresentType2 = (PresentType)PresentType.Continuous;
                _pureToneAudiogram.MeasCond.TransCalStand1 = TransCalStand.ISO389;
                _pureToneAudiogram.MeasCond.TransCalStand2 = TransCalStand.ISO389;
                _pureToneAudiogram.MeasCond.TransType1 = TransType.TDH49;
                _pureToneAudiogram.MeasCond.TransType2 = TransType.TDH49;
                _pureToneAudiogram.MeasCond.SignalType1 = (SignalType)SignalType.PureTone;
                
                // Link points to the audiogram and mark aided points
                foreach (AudioPoint ap in _pureToneAudiogram.Curve)
                {
                    ap.Parent = _pureToneAudiogram;
                }
                if (hiCondition == HiCondition.Aided1)
                {
                    foreach (AudioPoint ap in _pureToneAudiogram.Curve)
                    {
                        ap.Aided = true;
                    }
                }

                // Update SignalOutput2/TransType2
                switch (signalOutput)
                {
                    // SignalOutput2 becomes the opposite ear for one-sided outputs and the same
                    // output for binaural ones. Air outputs keep TDH49, and any output not listed
                    // leaves SignalOutput2 as it was.
                    case SignalOutput.AirConductorLeft:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.AirConductorRight;
                        break;

                    case SignalOutput.AirConductorRight:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.AirConductorLeft;
                        break;

                    case SignalOutput.AirConductorBinaural:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.AirConductorBinaural;
                        break;

                    case SignalOutput.BoneConductorLeft:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.BoneConductorRight;
                        // Bone outputs switch both transducer types to Bone; the insert cases
                        // below use Insert.
                        _pureToneAudiogram.MeasCond.TransType1 = TransType.Bone;
                        _pureToneAudiogram.MeasCond.TransType2 = TransType.Bone;
                        break;

                    case SignalOutput.BoneConductorRight:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.BoneConductorLeft;
                        _pureToneAudiogram.MeasCond.TransType1 = TransType.Bone;
                        _pureToneAudiogram.MeasCond.TransType2 = TransType.Bone;
                        break;

                    case SignalOutput.BoneConductorBinaural:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.BoneConductorBinaural;
                        _pureToneAudiogram.MeasCond.TransType1 = TransType.Bone;
                        _pureToneAudiogram.MeasCond.TransType2 = TransType.Bone;
                        break;

                    case SignalOutput.FreeFieldLeft:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.FreeFieldRight;
                        // Free-field outputs take their transducer type from the index of the
                        // first free-field speaker in TransducerManager, cast to TransType, for
                        // both channels.
                        _pureToneAudiogram.MeasCond.TransType1 = (TransType)TransducerManager.GetInstance.FF_speaker1.Index;
                        _pureToneAudiogram.MeasCond.TransType2 = (TransType)TransducerManager.GetInstance.FF_speaker1.Index;
                        break;

                    case SignalOutput.FreeFieldRight:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.FreeFieldLeft;
                        _pureToneAudiogram.MeasCond.TransType1 = (TransType)TransducerManager.GetInstance.FF_speaker1.Index;
                        _pureToneAudiogram.MeasCond.TransType2 = (TransType)TransducerManager.GetInstance.FF_speaker1.Index;
                        break;

                    case SignalOutput.FreeFieldBinaural:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.FreeFieldBinaural;
                        _pureToneAudiogram.MeasCond.TransType1 = (TransType)TransducerManager.GetInstance.FF_speaker1.Index;
                        _pureToneAudiogram.MeasCond.TransType2 = (TransType)TransducerManager.GetInstance.FF_speaker1.Index;
                        break;

                    case SignalOutput.InsertPhoneLeft:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.InsertPhoneRight;
                        _pureToneAudiogram.MeasCond.TransType1 = TransType.Insert;
                        _pureToneAudiogram.MeasCond.TransType2 = TransType.Insert;
                        break;

                    case SignalOutput.InsertPhoneRight:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.InsertPhoneLeft;
                        _pureToneAudiogram.MeasCond.TransType1 = TransType.Insert;
                        _pureToneAudiogram.MeasCond.TransType2 = TransType.Insert;
                        break;

                    case SignalOutput.InsertPhoneBinaural:
                        _pureToneAudiogram.MeasCond.SignalOutput2 = SignalOutput.InsertPhoneBinaural;
                        _pureToneAudiogram.MeasCond.TransType1 = TransType.Insert;
                        _pureToneAudiogram.MeasCond.TransType2 = TransType.Insert;
                        break;
                }
            }

            return _pureToneAudiogram;
        }

        // Creates a SpeechAudiogram with the specified signalOutput, curveType & speechMaterialcarrier
        // Note, it takes the first audiogram that is not yet initialized
        public SpeechAudiogram CreateSpeechAudiogram(SignalOutput signalOutput, CurveType curveType, int channels)
        {
            SpeechAudiogram _speechAudiogram = null;
            SpeechAudiogram[] _speechList = this.GetSpeechAudiogramArray(curveType);
            int index = 0;
            // Unlike CreatePureToneAudiogram, only uninitialized slots are claimed, so each call
            // takes a new slot even when an empty one with the same output exists. Null is
            // returned when all slots of the family are taken.
            for (int i = 0; i < _speechList.Length; i++)
            {
                if (_speechList[i] == null || !_speechList[i].IsInitialized)
                {
                    index = i;
                    _speechList[i].IsInitialized = true;
                    _speechList[index].MeasCond.SignalOutput1 = signalOutput;
                    _speechList[index].MeasCond.CurveType = curveType;
                    _speechAudiogram = _speechList[index];
                    break;
                }
            }

            if (_speechAudiogram != null)
            {
                // Set Hi Cond incase aided
                HiCondition hiCondition = HiCondition.UnAided;
                if (curveType.ToString().ToUpperInvariant().IndexOf("AID") != -1 && curveType.ToString().ToUpperInvariant().IndexOf("UNAID") == -1)
                    hiCondition = HiCondition.Aided1;

                _speechAudiogram.MeasCond.Condition1 = hiCondition;
                _speechAudiogram.MeasCond.DbWeighting1 = dBWeighting.HL;
                _speechAudiogram.MeasCond.DbWeighting2 = dBWeighting.HL;
                _speechAudiogram.MeasCond.PresentType1 = (PresentType)PresentType.Continuous;
                _speechAudiogram.MeasCond.PresentType2 = (PresentType)PresentType.Continuous;
                _speechAudiogram.MeasCond.TransCalStand1 = TransCalStand.ISO389;
                _speechAudiogram.MeasCond.TransCalStand2 = TransCalStand.ISO389;
                _speechAudiogram.MeasCond.SpeechThresType = SpeechThresholdType.Unknown;
                _speechAudiogram.MeasCond.TransType1 = TransType.TDH49;
                _speechAudiogram.MeasCond.TransType2 = TransType.TDH49;
                // SignalType1 is PureTone here; the SignalType overload of CreateSpeechAudiogram
                // overwrites it afterwards.
                _speechAudiogram.MeasCond.SignalType1 = (SignalType)SignalType.PureTone;
                _speechAudiogram.SpeechMaterial = SpeechMaterialManager.GetInstance.CurrentSpeechMaterial;
                // The speech material is whatever SpeechMaterialManager has selected at this
                // moment. The channel count is what the speech lookups and
                // HasSpeechData/HasDualSpeechData use to separate single from dual speech.
                _speechAudiogram.SpeechMaterialChannels = channels;


                // Link points to the audiogram and mark aided points
                foreach (AudioPoint ap in _speechAudiogram.Curve)
                {
                    ap.Parent = _speechAudiogram;
                }
                if (hiCondition == HiCondition.Aided1)
                {
                    foreach (AudioPoint ap in _speechAudiogram.Curve)
                    {
                        ap.Aided = true;
                    }
                }

                // Update SignalOutput2
                switch (signalOutput)
                {
                    // Only SignalOutput2 is set per output here; the transducer type stays TDH49
                    // for every output, bone and free field included.
                    case SignalOutput.AirConductorLeft:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.AirConductorRight;
                        break;

                    case SignalOutput.AirConductorRight:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.AirConductorLeft;
                        break;

                    case SignalOutput.AirConductorBinaural:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.AirConductorBinaural;
                        break;

                    case SignalOutput.BoneConductorLeft:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.BoneConductorRight;
                        break;

                    case SignalOutput.BoneConductorRight:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.BoneConductorLeft;
                        break;

                    case SignalOutput.BoneConductorBinaural:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.BoneConductorBinaural;
                        break;

                    case SignalOutput.FreeFieldLeft:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.FreeFieldRight;
                        break;

                    case SignalOutput.FreeFieldRight:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.FreeFieldLeft;
                        break;

                    case SignalOutput.FreeFieldBinaural:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.FreeFieldBinaural;
                        break;

                    case SignalOutput.InsertPhoneLeft:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.InsertPhoneRight;
                        break;

                    case SignalOutput.InsertPhoneRight:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.InsertPhoneLeft;
                        break;

                    case SignalOutput.InsertPhoneBinaural:
                        _speechAudiogram.MeasCond.SignalOutput2 = SignalOutput.InsertPhoneBinaural;
                        break;
                }
            }

            return _speechAudiogram;
        }

        // Gets PureToneAudiogram Array by type
        private PureToneAudiogram[] GetPureToneAudiogramArray(CurveType curveType)
        {
            // Speech curve types such as WR1 and WR2 map to nothing and give null. MCL and UCL
            // curve types select the pure-tone MCL and UCL arrays here, but the speech arrays in
            // GetSpeechAudiogramArray.
            PureToneAudiogram[] _pureToneList = null;

            switch (curveType)
            {
                case CurveType.HL_UnAided:
                case CurveType.HL_Aided:
                case CurveType.User1:
                case CurveType.User2:
                    _pureToneList = this._pureToneAudiogramTests;
                    break;

                case CurveType.MCL_UnAided:
                case CurveType.MCL_Aided:
                    _pureToneList = this._MCLAudiogramTests;
                    break;

                case CurveType.UCL_UnAided:
                case CurveType.UCL_Aided:
                    _pureToneList = this._UCLAudiogramTests;
                    break;
            }

            return _pureToneList;
        }

        /// <summary>
        /// True when no slot for the current CurveTypePureTone is both uninitialized and empty,
        /// meaning no free slot remains. With one such slot among the 18 HL slots, the result is
        /// false. A curve type without a pure-tone array makes the loop throw.
        /// </summary>
        public bool PureToneAudiogramsExeeded()
        {
            PureToneAudiogram[] ptaList = this.GetPureToneAudiogramArray(CurveTypePureTone);

            foreach (PureToneAudiogram pta in ptaList)
            {
                if (!pta.IsInitialized && !pta.HasData) return false;
            }
            return true;
        }

        // Raise GUI-update event, all listeners get a notify
        public void RaiseOnChangedEvent()
        {
            // Does nothing without subscribers; the -1 index is what AudioSessionChangedEventArgs
            // receives when no side is named.
            if (this.OnAudioSessionChanged != null)
            {
                this.OnAudioSessionChanged(this, new AudioSessionChangedEventArgs(-1));
            }
        }

        public void RaiseOnChangedEvent(int leftRightIndex)
        {
            if (this.OnAudioSessionChanged != null)
            {
                this.OnAudioSessionChanged(this, new AudioSessionChangedEventArgs(leftRightIndex));
            }
        }

        public void RaiseOnAudioSessionLayoutChangedEvent()
        {
            if (this.OnAudioSessionLayoutChange != null)
            {
                this.OnAudioSessionLayoutChange(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raised from the PatientResponse setter on every assignment.
        /// </summary>
        public void RaiseOnSpeechSessionUSBevent()
        {
            if (this.OnAudioSessionResponseChange != null)
            {
                this.OnAudioSessionResponseChange(this, new EventArgs());
            }
        }

        public void RaiseOnQuickSINTestChangedEvent()
        {
            if (OnQuickSINTestChanged != null)
            {
                OnQuickSINTestChanged(this, new EventArgs());
            }
        }

        #endregion //

        #region Categories //

        // Categories provide specialised views and calculations on the session data.
        private void InitCategories()
        {
            // Stdlista osuus maksuille
            _categories[0] = new AudioConsole.BusinessLogic.Categories.HSE_cat("HSE");

            // 'Kuulolistaus  Kuuloluokka
            _categories[1] = new AudioConsole.BusinessLogic.Categories.Kuuloluokka_Cat("Kuu");

            // FR calculations
            _categories[3] = new AudioConsole.BusinessLogic.Categories.FR_calculations("FR");

            // NR07 form
            _categories[4] = new AudioConsole.BusinessLogic.Categories.NR07_cat("NR07");
        }

        #endregion //

        #region CheckHasDataAndParse //

        /// <summary>
        /// Refreshes HasWeberDataProp as a side effect and returns the same value.
        /// </summary>
        public bool HasWeberData()
        {
            HasWeberDataProp = _weberAudiogram.HasData;
            return _weberAudiogram.HasData;
        }

        /// <summary>
        /// Refreshes HasZenrefenDataProp as a side effect and returns the same value.
        /// </summary>
        public bool HasZenrefenData()
        {
            HasZenrefenDataProp = _zenrefenTest.HasData;
            return _zenrefenTest.HasData;
        }

        /// <summary>
        /// Scans WR1, WR2, MCL, then UCL, and returns true at the first slot with single-channel
        /// data. Each slot with data along the way overwrites HasSpeechDataProp. If WR1[0] holds
        /// two-channel data, the flag is set false; a later single-channel WR2 slot then sets it
        /// true and returns. When no slot has data, the flag is left untouched and false is
        /// returned.
        /// </summary>
        public bool HasSpeechData()
        {
            bool _hasData = false;

            for (int i = 0; i < this._WR1.Length; i++)
            {
                if (this._WR1[i].HasData)
                {
                    _hasData = this._WR1[i].SpeechMaterialChannels == 1;
                    HasSpeechDataProp = _hasData;
                    if (_hasData)
                        return _hasData;
                }
            }
            for (int i = 0; i < this._WR2.Length; i++)
            {
                if (this._WR2[i].HasData)
                {
                    _hasData = this._WR2[i].SpeechMaterialChannels == 1;
                    HasSpeechDataProp = _hasData;
                    if (_hasData)
                        return _hasData;
                }
            }
            for (int i = 0; i < this._MCL.Length; i++)
            {
                if (this._MCL[i].HasData)
                {
                    _hasData = this._MCL[i].SpeechMaterialChannels == 1;
                    HasSpeechDataProp = _hasData;
                    if (_hasData)
                        return _hasData;
                }
            }
            for (int i = 0; i < this._UCL.Length; i++)
            {
                if (this._UCL[i].HasData)
                {
                    _hasData = this._UCL[i].SpeechMaterialChannels == 1;
                    HasSpeechDataProp = _hasData;
                    if (_hasData)
                        return _hasData;
                }
            }

            return _hasData;
        }

        /// <summary>
        /// Same scan as HasSpeechData, but looking for two-channel data and writing
        /// HasDualSpeechDataProp with the same overwrite pattern.
        /// </summary>
        public bool HasDualSpeechData()
        {
            bool _hasData = false;

            for (int i = 0; i < this._WR1.Length; i++)
            {
                if (this._WR1[i].HasData)
                {
                    _hasData = this._WR1[i].SpeechMaterialChannels == 2;
                    HasDualSpeechDataProp = _hasData;
                    if (_hasData)
                        return _hasData;
                }
            }
            for (int i = 0; i < this._WR2.Length; i++)
            {
                if (this._WR2[i].HasData)
                {
                    _hasData = this._WR2[i].SpeechMaterialChannels == 2;
                    HasDualSpeechDataProp = _hasData;
                    if (_hasData)
                        return _hasData;
                }
            }
            for (int i = 0; i < this._MCL.Length; i++)
            {
                if (this._MCL[i].HasData)
                {
                    _hasData = this._MCL[i].SpeechMaterialChannels == 2;
                    HasDualSpeechDataProp = _hasData;
                    if (_hasData)
                        return _hasData;
                }
            }
            for (int i = 0; i < this._UCL.Length; i++)
            {
                if (this._UCL[i].HasData)
                {
                    _hasData = this._UCL[i].SpeechMaterialChannels == 2;
                    HasDualSpeechDataProp = _hasData;
                    if (_hasData)
                        return _hasData;
                }
            }

            return _hasData;
        }

        /// <summary>
        /// True when any QuickSIN test has an ear index other than NA. HasQuickSINDataProp is only
        /// ever set to true here, never cleared.
        /// </summary>
        public bool HasQuickSINData()
        {
            if (_quickSINTests.Count > 0)
            {
                foreach (QuickSINTest qsT in _quickSINTests)
                {
                    if (qsT.EarIndex != (short)NoiseTestType.NA)
                    {
                        HasQuickSINDataProp = true;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts pure-tone, MCL and UCL data, single-channel speech, QuickSIN, SISI and Weber.
        /// Dual-channel speech, Zenrefen, ABLB, Stenger, DL and Decay data are not consulted. It
        /// returns at the first hit, so the flag properties that later checks would refresh are
        /// left as they were.
        /// </summary>
        public bool HasData()
        {
            foreach (PureToneAudiogram pta in _pureToneAudiogramTests)
            {
                if (pta.HasData) return true;
            }
            foreach (PureToneAudiogram pta in _MCLAudiogramTests)
            {
                if (pta.HasData) return true;
            }
            foreach (PureToneAudiogram pta in _UCLAudiogramTests)
            {
                if (pta.HasData) return true;
            }
            if (this.HasSpeechData()) return true;
            if (this.HasQuickSINData()) return true;
            if (this.HasSisiTest) return true;
            if (this.HasWeberData()) return true;
            return false;
        }

        #endregion //

        #region ExportImport //

        // Creates Xml parseble from Notes-object (ConfigObject)
        public void ExportToneNotesToXML(XmlElement currAction, XmlDocument xmlDoc)
        {
            XmlElement subElement = xmlDoc.CreateElement("ToneNotes");

            // Make and model is the setup's brand string, a space and InstrumentType; it is empty
            // when InstrumentType is empty.
            XmlElement deepElement = xmlDoc.CreateElement("AudiometerMakeModel");
            if (InstrumentType != string.Empty)
                deepElement.InnerText = SetupManager.GetInstance.BrandString + " " + InstrumentType;
            else
                deepElement.InnerText = string.Empty;
            subElement.AppendChild(deepElement);
            deepElement = xmlDoc.CreateElement("AudiometerSerialNumber");
            deepElement.InnerText = InstrumentSerialNumber;
            subElement.AppendChild(deepElement);
            deepElement = xmlDoc.CreateElement("AudiometerLastCalibration");
            deepElement.InnerText = InstrumentCalibrationDate;
            subElement.AppendChild(deepElement);
            deepElement = xmlDoc.CreateElement("TestMethod");
            deepElement.InnerText = TestMethod;
            subElement.AppendChild(deepElement);
            deepElement = xmlDoc.CreateElement("TestReliability");
            deepElement.InnerText = TestReliability;
            subElement.AppendChild(deepElement);

            currAction.AppendChild(subElement);
        }

        /// <summary>
        /// Writes the same element structure as the tone notes under SpeechNotes, but TestMethod
        /// and TestReliability are always empty.
        /// </summary>
        public void ExportSpeechNotesToXML(XmlElement currAction, XmlDocument xmlDoc)
        {
            XmlElement subElement = xmlDoc.CreateElement("SpeechNotes");

            XmlElement deepElement = xmlDoc.CreateElement("AudiometerMakeModel");
            if (InstrumentType != string.Empty)
                deepElement.InnerText = SetupManager.GetInstance.BrandString + " " + InstrumentType;
            else
                deepElement.InnerText = string.Empty;

            subElement.AppendChild(deepElement);

            deepElement = xmlDoc.CreateElement("AudiometerSerialNumber");
            deepElement.InnerText = InstrumentSerialNumber;
            subElement.AppendChild(deepElement);

            deepElement = xmlDoc.CreateElement("AudiometerLastCalibration");
            deepElement.InnerText = InstrumentCalibrationDate;
            subElement.AppendChild(deepElement);

            deepElement = xmlDoc.CreateElement("TestMethod");
            deepElement.InnerText = "";
            subElement.AppendChild(deepElement);

            deepElement = xmlDoc.CreateElement("TestReliability");
            deepElement.InnerText = "";
            subElement.AppendChild(deepElement);

            currAction.AppendChild(subElement);
        }

        // Parses Xml into the measurement notes properties
        public void ParseMeasurementNotesFromXML(XmlNode node)
        {
            // Maps child elements by name onto the instrument and method properties.
            // TestReliability and unknown names are read past and dropped, and make and model is
            // stored as found, brand prefix included.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                XmlNode childnode = node.ChildNodes[i];

                switch (childnode.Name)
                {
                    case "AudiometerMakeModel":
                        InstrumentType = childnode.InnerText;
                        break;
                    case "AudiometerSerialNumber":
                        InstrumentSerialNumber = childnode.InnerText;
                        break;
                    case "AudiometerLastCalibration":
                        InstrumentCalibrationDate = childnode.InnerText;
                        break;
                    case "TestMethod":
                        TestMethod = childnode.InnerText;
                        break;
                    case "TestReliability":
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// True when no pure-tone, MCL or UCL slot is both initialized and holding data. Speech
        /// data is not checked, so an empty session also returns true.
        /// </summary>
        public bool OnlySpeech()
        {
            bool hasData = false;
            foreach (PureToneAudiogram pta in _pureToneAudiogramTests)
            {
                if (pta.IsInitialized && pta.HasData)
                {
                    hasData = true;
                    break;
                }
            }

            foreach (PureToneAudiogram pta in _MCLAudiogramTests)
            {
                if (pta.IsInitialized && pta.HasData)
                {
                    hasData = true;
                    break;
                }
            }

            foreach (PureToneAudiogram pta in _UCLAudiogramTests)
            {
                if (pta.IsInitialized && pta.HasData)
                {
                    hasData = true;
                    break;
                }
            }

            return !hasData;
        }

        public override string ToString()
        {
            return string.Format("AudSes {0}, {1}", this.ID, this.DateAndTime);
        }

        #endregion //

        #region SpeechAudiogram_Properties //

        /// <summary>
        /// Returns the first curve point of the matching speech audiogram unless it still has Init
        /// status. Otherwise it returns a placeholder on a NullAudiogram whose Intensity1 of -32767
        /// marks that there is no value. The body matches GetMCL, so which family is read depends
        /// only on curveType.
        /// </summary>
        public AudioPoint GetUCL(SignalOutput signalOutput, CurveType curveType, int channels)
        {
            AudioPoint NullPoint = new AudioPoint(new NullAudiogram(), 0, false, 0, 0, 0);
            NullPoint.Intensity1 = -32767;

            SpeechAudiogram sa = GetSpeechAudiogram(signalOutput, curveType, channels);

            if (sa != null && sa.Curve.Count > 0)
            {
                if (sa.Curve[0].Status != AudioPointStatus.Init)
                    NullPoint = sa.Curve[0];
            }

            return NullPoint;
        }

        /// <summary>
        /// Same lookup and placeholder as GetUCL; pass an MCL curve type to read the speech MCL
        /// family.
        /// </summary>
        public AudioPoint GetMCL(SignalOutput signalOutput, CurveType curveType, int channels)
        {
            AudioPoint NullPoint = new AudioPoint(new NullAudiogram(), 0, false, 0, 0, 0);
            NullPoint.Intensity1 = -32767;

            SpeechAudiogram sa = GetSpeechAudiogram(signalOutput, curveType, channels);

            if (sa != null && sa.Curve.Count > 0)
            {
                if (sa.Curve[0].Status != AudioPointStatus.Init)
                    NullPoint = sa.Curve[0];
            }

            return NullPoint;
        }

        // Gets the point with the best score and level, assuming objects has value Init from the start.
        public AudioPoint GetDSOptimal(SpeechAudiogram sa)
        {
            AudioPoint NullPoint = new AudioPoint(new NullAudiogram(), 0, false, 0, 0, 0);
            NullPoint.Enabled = false;

            if (sa != null && sa.HasData)
            {
                // Sorts the audiogram's own Curve in place with ScoreAndDbComparison, so the
                // stored point order changes for every later reader. The last point after sorting
                // is returned unless it is still Init.
                sa.Curve.Sort(AudioPoint.ScoreAndDbComparison);

                if (sa.Curve.Count > 0)
                {
                    if (sa.Curve[sa.Curve.Count-1].Status == AudioPointStatus.Init)
                        return NullPoint;
                    else
                        return sa.Curve[sa.Curve.Count - 1];
                }
                else
                    return NullPoint;

            }
            else
                return NullPoint;
        }

        // Returns the pure-tone average over the selected frequencies.
        public AudioPoint Get_PTA(SignalOutput signalOutput, CurveType curveType, int speechChannels)
        {
            // The placeholder is returned disabled whenever no average can be formed.
            AudioPoint NullPoint = new AudioPoint(new NullAudiogram(), 0, false, 0, 0, 0);
            NullPoint.Enabled = false;

            PureToneAudiogram pta = GetPureToneAudiogram(signalOutput, curveType);

            if (pta == null || !pta.HasData)
                return NullPoint;

            int ptaTemp = 0;
            int ptaCount = 0;

            // The loop length comes from SpeechSettings.PTAFrequencies even when the dual-speech
            // flags are used. Both flag arrays must be at least that long, and their indices
            // address the audiogram's points directly.
            for (int i = 0; i < UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies.Length; i++)
            {
                bool useFrequencyTemp = false;
                // Two channels select the dual-speech frequency flags; any other channel count
                // selects the single-speech ones.
                if (speechChannels == 2)
                    useFrequencyTemp = UserSettingsManager.GetInstance.DualSpeechSettings.PTAFrequencies[i];
                else
                    useFrequencyTemp = UserSettingsManager.GetInstance.SpeechSettings.PTAFrequencies[i];

                if (useFrequencyTemp)
                {
                    // Any selected frequency that was not heard makes the whole average
                    // unavailable, not just that frequency.
                    if (pta[i].Status == AudioPointStatus.Heard)
                    {
                        ptaTemp += pta[i].dBLevel;
                        ptaCount++;
                    }
                    else
                        return NullPoint;
                }
            }

            // No selected frequency gives the placeholder rather than dividing by zero.
            if (ptaCount == 0)
                return NullPoint;

            // Integer division truncates: 20, 25 and 30 dB give 75 / 3 = 25, and 20 and 25 dB give
            // 45 / 2 = 22. The result is a Heard point whose parent is the pure-tone audiogram.
            NullPoint = new AudioPoint(pta, (short)(ptaTemp / ptaCount), false, 0, 0, 0);
            NullPoint.Status = AudioPointStatus.Heard;

            return NullPoint;
        }

        // Gets first point where score is at least 50, assuming unordered AudioPoint.
        public AudioPoint GetSRT50(SpeechAudiogram sa)
        {
            AudioPoint NullPoint = new AudioPoint(new NullAudiogram(), 0, false, 0, 0, 0);

            if (sa != null && sa.HasData)
            {
                List<AudioPoint> filteredOnScore50 = new List<AudioPoint>();

                foreach (AudioPoint ap in sa.Curve)
                    if (ap.Score >= 50)
                        filteredOnScore50.Add(ap);

                // Sorted with AudioPoint's own comparison, on a separate list so sa.Curve keeps
                // its order. The first point after sorting wins unless it is still Init, and an
                // audiogram with no score of 50 or more gives the placeholder.
                filteredOnScore50.Sort();

                if (filteredOnScore50.Count > 0)
                {
                    if (filteredOnScore50[0].Status == AudioPointStatus.Init)
                        return NullPoint;
                    else
                        return filteredOnScore50[0];
                }
            }
            
            return NullPoint;
        } 

        // Gets the last point in sort order whose status is not Init, assuming objects has value Init from the start.
        public AudioPoint GetFirstSRTPointWithData(SpeechAudiogram sa)
        {
            AudioPoint NullPoint = new AudioPoint(new NullAudiogram(), 0, false, 0, 0, 0);

            if (sa != null && sa.HasData)
            {
                // Works on a copy, so unlike GetDSOptimal it leaves sa.Curve unsorted; a
                // placeholder is returned when every point is Init.
                List<AudioPoint> filteredWithDataAndAscending = new List<AudioPoint>(sa.Curve);
                filteredWithDataAndAscending.Sort();

                foreach (AudioPoint ap in filteredWithDataAndAscending)
                {
                    // The loop keeps overwriting, so the last non-Init point in sort order is the
                    // one returned.
                    if (ap.Status != AudioPointStatus.Init)
                        NullPoint = ap;
                }
            }
            return NullPoint;
        }

        // Gets the FIRST speech-audiogram matching the given output Type
        public SpeechAudiogram GetSpeechAudiogram(SignalOutput signalOutput, CurveType curveType, int channels)
        {
            // Null when no slot matches output, curve type and channel count. With channels 2,
            // this returns the first dual audiogram whatever its signal type; the SignalType
            // overload tells those apart.
            SpeechAudiogram[] saList = this.GetSpeechAudiogramArray(curveType);
            SpeechAudiogram _speechAudiogram = null;

            foreach (SpeechAudiogram sa in saList)
            {
                if (sa != null && sa.MeasCond.SignalOutput1 == signalOutput && sa.MeasCond.CurveType == curveType && sa.SpeechMaterialChannels == channels)
                {
                    _speechAudiogram = sa;
                    break;
                }
            }
            return _speechAudiogram;
        }

        // Dual speech names its audiograms by the signal carrying the material: a two-channel
        // speech audiogram whose stimulus signal is signalType.
        public SpeechAudiogram GetSpeechAudiogram(SignalOutput signalOutput, CurveType curveType, SignalType signalType)
        {
            foreach (SpeechAudiogram sa in this.GetSpeechAudiogramArray(curveType))
            {
                if (sa != null && sa.MeasCond.SignalOutput1 == signalOutput && sa.MeasCond.CurveType == curveType
                    && sa.SpeechMaterialChannels == 2 && sa.MeasCond.SignalType1 == signalType)
                    return sa;
            }
            return null;
        }

        // Creates the two-channel (dual speech) audiogram carried by signalType.
        public SpeechAudiogram CreateSpeechAudiogram(SignalOutput signalOutput, CurveType curveType, SignalType signalType)
        {
            // Null when no slot is free; otherwise the slot's PureTone signal type is replaced by
            // signalType.
            SpeechAudiogram sa = CreateSpeechAudiogram(signalOutput, curveType, 2);
            if (sa != null)
                sa.MeasCond.SignalType1 = signalType;
            return sa;
        }

        // Gets speechAudiograms Array by type
        private SpeechAudiogram[] GetSpeechAudiogramArray(CurveType curveType)
        {
            // HL and User curve types map to nothing here, so speech lookups with them get a null
            // array.
            SpeechAudiogram[] _speechList = null;

            switch (curveType)
            {
                case CurveType.WR1_UnAided:
                case CurveType.WR1_Aided:
                    _speechList = this._WR1;
                    break;

                case CurveType.WR2_UnAided:
                case CurveType.WR2_Aided:
                    _speechList = this._WR2;
                    break;

                case CurveType.MCL_UnAided:
                case CurveType.MCL_Aided:
                    _speechList = this._MCL;
                    break;

                case CurveType.UCL_UnAided:
                case CurveType.UCL_Aided:
                    _speechList = this._UCL;
                    break;
            }

            return _speechList;
        }

        public string Get_DV_procent(AudioPoint ap)
        {
            string _DV = "";

            // Reports 100 minus the score: a score of 80 gives "20%", a score of 0 gives "-", and
            // a null or disabled point gives an empty string.
            if (ap != null && ap.Enabled)
            {
                if (ap.Score != 0)
                    _DV = (100 - ap.Score).ToString() + "%";
                else
                    _DV = "-";
            }

            return _DV;
        }

        public string Get_HV_start(SpeechAudiogram sa)
        {
            // Reads the point at index 3 through the audiogram's indexer, so sa must not be null.
            // When that point was heard, the start level is its level plus 20: 35 dB gives "55
            // dB". Otherwise the result is "--".
            AudioPoint ap = sa[3];
            string _HV = "--";
            int hvStart = 0;

            if (ap.Status == AudioPointStatus.Heard)
            {
                hvStart = ap.dBLevel + 20;
                _HV = hvStart.ToString() + " dB";
            }

            return _HV;
        }

        // Replaces all speech audiograms with empty ones.
        public void ResetSpeechMeasurements()
        {
            int i = 0;

            // Replaces the elements inside the existing arrays, so _dataObjects and anyone holding
            // the arrays see the new empty slots. Each new slot has no speech material and the
            // unaided curve type.
            for (i = 0; i < this._WR1.Length; i++)
            {
                this._WR1[i] = new SpeechAudiogram(24, "WR1SpeechAudiogram");
                this._WR1[i].MeasCond.CurveType = CurveType.WR1_UnAided;
                this._WR1[i].SpeechMaterial = null;
            }
            for (i = 0; i < this._WR2.Length; i++)
            {
                this._WR2[i] = new SpeechAudiogram(24, "WR2SpeechAudiogram");
                this._WR2[i].MeasCond.CurveType = CurveType.WR2_UnAided;
                this._WR2[i].SpeechMaterial = null;
            }
            for (i = 0; i < this._MCL.Length; i++)
            {
                this._MCL[i] = new SpeechAudiogram(1, "MCLSpeechAudiogram");
                this._MCL[i].MeasCond.CurveType = CurveType.MCL_UnAided;
                this._MCL[i].SpeechMaterial = null;
            }
            for (i = 0; i < this._UCL.Length; i++)
            {
                this._UCL[i] = new SpeechAudiogram(1, "UCLSpeechAudiogram");
                this._UCL[i].MeasCond.CurveType = CurveType.UCL_UnAided;
                this._UCL[i].SpeechMaterial = null;
            }

            // Both cached speech flags end false, matching the now empty families.
            HasSpeechDataProp = false;
            HasDualSpeechDataProp = false;
        }
       
        #endregion //

        #region Calculations //

        /// <summary>
        /// Interpolates linearly between two (score, dB) points to the dB level at a score of 50,
        /// rounds up and subtracts 19. For (40, 30) and (60, 40), the slope is (30 - 40) / (40 -
        /// 60) = 0.5, so (50 - 40) * 0.5 + 30 = 35, giving 16. Equal scores would make the divisor
        /// zero; CalculateHV_50_from_SpeechAudiogram only calls this when one score is below 50 and
        /// the other above.
        /// </summary>
        public int CalculateHVlinearFunction(int scoore1, int dB1, int scoore2, int dB2)
        {
            float HV_50 = ((float)dB1 - (float)dB2) / ((float)scoore1 - (float)scoore2);
            return (int) Math.Ceiling((double)(((50f - (float)scoore1) * HV_50) + (float)dB1)) - 19;
        }

        /// <summary>
        /// Linear map from score to a dB offset, rounded down: score 40 gives 4.67 + 12.67 = 17.33,
        /// so 17, and score 60 gives 19.67, so 19.
        /// </summary>
        public int Calculate_HearingLossScoore_Single_dBpoint(int score)
        {
            float dBpoint = (float)score * 0.11666667f + 12.666667f;
            return (int)(Math.Floor(dBpoint));
        }

        public int CalculateHV_50_from_SpeechAudiogram(SpeechAudiogram _SpeechAudiogram)
        {
            // 999 stands for no result; CalculateSRT_50_from_SpeechAudiogram_FriendlyString tests
            // for it.
            int hv_50 = 999;
            if (_SpeechAudiogram != null && _SpeechAudiogram.HasData)
            {
                List<AudioPoint> HVdata = _SpeechAudiogram.Curve;

                if (_SpeechAudiogram.GetCurveCount() > 0)
                {
                    AudioPoint APC;
                    if (_SpeechAudiogram.GetCurveCount() == 1)
                    {
                        // With a single point, a score of exactly 50 gives dBLevel - 19. A score
                        // from 30 to 69 at 5 dB or more gives dBLevel minus the single-point
                        // offset, so score 40 at 45 dB gives 45 - 17 = 28. Anything else keeps
                        // 999.
                        APC = _SpeechAudiogram.Curve[0];

                        if (APC.Score == 50)
                        {
                            hv_50 = APC.dBLevel - 19;
                        }
                        else
                        {
                            if ((APC.Score > 29 && APC.Score < 70)
                                & APC.dBLevel >= 5)
                            {
                                hv_50 = APC.dBLevel - Calculate_HearingLossScoore_Single_dBpoint(APC.Score);
                            }
                        }
                    }
                    else
                    {
                        AudioPoint APP;

                        ArrayList APCValResList = new ArrayList();
                        // Walks consecutive pairs (i-1, i) of the stored curve, up to the
                        // enabled-point count, in stored order without sorting. Each point at
                        // exactly 50 and each crossing of 50 adds a candidate. A point at 50
                        // shared by two pairs can be added twice, which leaves the maximum
                        // unchanged.
                        for (int i = 1; i <= _SpeechAudiogram.GetNumberofEnabledAudioPoints() - 1; i++)
                        {

                            APP = _SpeechAudiogram.Curve[i - 1];
                            APC = _SpeechAudiogram.Curve[i];

                            if (APP.Score == 50)
                                APCValResList.Add(APP.dBLevel - 19);
                            if (APC.Score == 50)
                                APCValResList.Add(APC.dBLevel - 19);

                            if (APP.Score < 50 && APC.Score > 50)
                                APCValResList.Add(CalculateHVlinearFunction(APP.Score, APP.dBLevel, APC.Score, APC.dBLevel));
                            if (APP.Score > 50 && APC.Score < 50)
                                APCValResList.Add(CalculateHVlinearFunction(APP.Score, APP.dBLevel, APC.Score, APC.dBLevel));

                        }
                        // The largest candidate wins. For (30%, 20 dB), (60%, 40 dB), (40%, 50
                        // dB), the upward crossing gives 34 - 19 = 15 and the downward one 45 - 19
                        // = 26, so 26 is returned.
                        APCValResList.Sort();
                        if (APCValResList.Count > 0)
                            hv_50 = (int)APCValResList[APCValResList.Count - 1];

                    }
                }
            }
            return hv_50;

        }

        public int Calculate_french_ICA_from_SpeechAudioGram(SpeechAudiogram _SpeechAudiogram)
        {
            // _SpeechAudiogram must not be null here; the friendly-string wrapper checks for null
            // and for missing data first.
            int softVal = 0;
            int ModerateVal = 0;
            int DifficultVal = 0;

            // Takes the score of the points whose dB level equals each of the three ICA mark
            // levels from the speech layout settings. A level with no point counts as 0, and when
            // several points share a level the last one wins.
            foreach (AudioPoint AP in _SpeechAudiogram.Curve)
            {
                if (AP.dBLevel == UserSettingsManager.GetInstance.SpeechAudiogramLayout.IcaMarkLineSoftVal)
                    softVal = AP.Score;
                if (AP.dBLevel == UserSettingsManager.GetInstance.SpeechAudiogramLayout.IcaMarkLineModerateVal)
                    ModerateVal = AP.Score;
                if (AP.dBLevel == UserSettingsManager.GetInstance.SpeechAudiogramLayout.IcaMarkLineHardVal)
                    DifficultVal = AP.Score;
            }

            double ICA = (double) (softVal + ModerateVal + DifficultVal);
            // The sum is divided by 3 only when it exceeds 3, then rounded up: scores 80, 60 and
            // 30 give 170 / 3 = 56.7, so 57. A sum of 3 or less is returned undivided.
            if (ICA > 3)
            {
                ICA = ICA / 3;
            }

            return (int)Math.Ceiling(ICA);
        }

        /// <summary>
        /// Returns "--" when there is no data or the index comes out as 0; otherwise a percentage
        /// string such as "57%".
        /// </summary>
        public string Calculate_french_ICA_from_SpeechAudioGram_FriendlyString(SpeechAudiogram _SpeechAudiogram)
        {
            string ICA_string = "--";

            if (_SpeechAudiogram != null && _SpeechAudiogram.HasData)
            {
                int ica = Calculate_french_ICA_from_SpeechAudioGram(_SpeechAudiogram);

                if (ica != 0)
                {
                    ICA_string = ica.ToString() + "%";
                }
            }

            return ICA_string;
        }

        /// <summary>
        /// Adds back the 19 subtracted in the HV calculation, so an HV of 26 shows as "45dB". A
        /// result of 999, or no data, gives "--".
        /// </summary>
        public string CalculateSRT_50_from_SpeechAudiogram_FriendlyString(SpeechAudiogram _SpeechAudiogram)
        {
            string SRT_50s = "--";

            if (_SpeechAudiogram != null && _SpeechAudiogram.HasData)
            {
                int SRT_50 = CalculateHV_50_from_SpeechAudiogram(_SpeechAudiogram);
                if (SRT_50 != 999)
                {
                    SRT_50 = SRT_50 + 19;
                    SRT_50s = SRT_50.ToString() + "dB";
                }
            }

            return SRT_50s;
        }

        #endregion //

        #region Properties //

        /// <summary>
        /// Ten category slots. InitCategories fills only indices 0, 1, 3 and 4, so readers of
        /// Categories meet null entries.
        /// </summary>
        private object[] _categories = new object[10];            //How many categories, change number according to your needs
        /// <summary>
        /// Replaced wholesale by ParseQuickSINTests. EncodeQuickSINTests removes tests with ear
        /// index NA from this list in place.
        /// </summary>
        private List<QuickSINTest> _quickSINTests = new List<QuickSINTest>();

        // ActiveAudiograms currently being displayed
        public PureToneAudiogram[] CurrentAudiogram
        {
            get { return this._currentAudiogram; }
            set { this._currentAudiogram = value; }
        }

        public SpeechAudiogram[] CurrentSpeechAudiogram
        {
            get { return this._currentSpeechAudiogram; }
            set { this._currentSpeechAudiogram = value; }
        }

        public List<QuickSINTest> QuickSINTests
        {
            get { return this._quickSINTests; }
            set { this._quickSINTests = value; }
        }

        public WeberAudiogram WeberAudiogram
        {
            get
            {
                return this._weberAudiogram;
            }
        }

        /// <summary>Automatic test that produced the session: name, description, duration.</summary>
        public string[] AutoTestInfo { get; } = new string[3];

        public AudioConsole.BusinessLogic.Concepts.ZenrefenTest.ZenrefenTestClass ZenrefenTest
        {
            get
            {
                return this._zenrefenTest;
            }
            set
            {
                this._zenrefenTest = value;
            }
        }
        /// <summary>
        /// Microphone here switches Cursor_dB_Speech to the live-voice limits for air, insert and
        /// free-field outputs.
        /// </summary>
        public SignalType SignalInputSpeech
        {
            get { return this._signalInputSpeech; }
            set { this._signalInputSpeech = value; }
        }

        public int SpeechTestIndex
        {
            get { return this._speechtestindex; }
            set { this._speechtestindex = value; }
        }

        public string CurrentSpeechtestShortName
        {
            get { return this._CurrentSpeechtestShortName; }
            set { this._CurrentSpeechtestShortName = value; }
        }

        public int CursorScore
        {
            get { return this._cursorScore; }
            set { this._cursorScore = value; }
        }

        /// <summary>
        /// Clamped to the range -10 to 100 dB: 105 is stored as 100, and -15 as -10.
        /// </summary>
        public int Cursor_DB
        {
            get { return _cursor_dB; }
            set
            {
                _cursor_dB = value;
                if (_cursor_dB > 100) _cursor_dB = 100;
                if (_cursor_dB < -10) _cursor_dB = -10;
            }
        }

        /// <summary>
        /// The stored value is capped by the instrument maximum for the current speech output and
        /// input. Air with microphone uses the live-voice air limit, raised by 20 dB when the SPL
        /// speech audiogram setting is on. Other air inputs use the air limit, free field has its
        /// own pair of limits, and insert phones use the air limits without the raise. Bone and
        /// other outputs get no upper cap, and the floor of 0 is applied last, so -5 becomes 0.
        /// </summary>
        public int Cursor_dB_Speech
        {
            get { return this._cursor_dB_Speech; }
            set
            {
                this._cursor_dB_Speech = value;

                switch (_signalOutputSpeech)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.AirConductorBinaural:
                        if (this.SignalInputSpeech == SignalType.Microphone)
                        {
                            if (SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                            {
                                if (_cursor_dB_Speech > (InstrumentManager.GetInstance.MaxdBLevelSpeechAirLiveVoice + 20)) this._cursor_dB_Speech = (InstrumentManager.GetInstance.MaxdBLevelSpeechAirLiveVoice + 20);
                            }
                            else
                            {
                                if (_cursor_dB_Speech > InstrumentManager.GetInstance.MaxdBLevelSpeechAirLiveVoice) this._cursor_dB_Speech = InstrumentManager.GetInstance.MaxdBLevelSpeechAirLiveVoice;
                            }
                        }
                        else
                        {
                            if (_cursor_dB_Speech > InstrumentManager.GetInstance.MaxdBLevelSpeechAir) this._cursor_dB_Speech = InstrumentManager.GetInstance.MaxdBLevelSpeechAir;
                        }
                        break;

                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.FreeFieldBinaural:
                        if (this.SignalInputSpeech == SignalType.Microphone)
                        {
                            if (_cursor_dB_Speech > InstrumentManager.GetInstance.MaxdBLevelSpeechFFLiveVoice) this._cursor_dB_Speech = InstrumentManager.GetInstance.MaxdBLevelSpeechFFLiveVoice;
                        }
                        else
                        {
                            if (_cursor_dB_Speech > InstrumentManager.GetInstance.MaxdBLevelSpeechFF) this._cursor_dB_Speech = InstrumentManager.GetInstance.MaxdBLevelSpeechFF;
                        }
                        break;

                    case SignalOutput.InsertPhoneLeft:
                    case SignalOutput.InsertPhoneRight:
                    case SignalOutput.InsertPhoneBinaural:
                        if (this.SignalInputSpeech == SignalType.Microphone)
                        {
                            if (_cursor_dB_Speech > InstrumentManager.GetInstance.MaxdBLevelSpeechAirLiveVoice) this._cursor_dB_Speech = InstrumentManager.GetInstance.MaxdBLevelSpeechAirLiveVoice;
                        }
                        else
                        {
                            if (_cursor_dB_Speech > InstrumentManager.GetInstance.MaxdBLevelSpeechAir) this._cursor_dB_Speech = InstrumentManager.GetInstance.MaxdBLevelSpeechAir;
                        }
                        break;
                }

                if (_cursor_dB_Speech < 0) _cursor_dB_Speech = 0;
            }
        }

        public int NoOfCorrectWords
        {
            get { return _noOfCorrectWords; }
            set { _noOfCorrectWords = value; }
        }

        /// <summary>
        /// The floor of 0 is applied before the cap for the speech output. The index is then the
        /// level divided by 5 with truncation, so 37 dB gives index 7; the zero branch gives the
        /// same as 0 / 5.
        /// </summary>
        public int Cursor_masking_dB
        {
            get { return _cursor_masking_dB; }
            set
            {
                _cursor_masking_dB = value;

                if (_cursor_masking_dB < 0) _cursor_masking_dB = 0;

                switch (_signalOutputSpeech)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.AirConductorBinaural:
                        if (_cursor_masking_dB > InstrumentManager.GetInstance.MaxdBLevelSpeechAir) _cursor_masking_dB = InstrumentManager.GetInstance.MaxdBLevelSpeechAir;
                        break;

                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.FreeFieldBinaural:
                        if (_cursor_masking_dB > InstrumentManager.GetInstance.MaxdBLevelSpeechFF) _cursor_masking_dB = InstrumentManager.GetInstance.MaxdBLevelSpeechFF;
                        break;

                    case SignalOutput.InsertPhoneLeft:
                    case SignalOutput.InsertPhoneRight:
                    case SignalOutput.InsertPhoneBinaural:
                        if (_cursor_masking_dB > InstrumentManager.GetInstance.MaxdBLevelSpeechAir) _cursor_masking_dB = InstrumentManager.GetInstance.MaxdBLevelSpeechAir;
                        break;
                }

                if (_cursor_masking_dB == 0)
                {
                    _cursor_masking_dB_index = 0;
                }
                else
                {
                    _cursor_masking_dB_index = _cursor_masking_dB / 5;
                }
            }
        }

        /// <summary>
        /// Sets the level to index * 5 without any clamping, so index 7 stores 35 dB.
        /// </summary>
        public int Cursor_masking_dB_index
        {
            get { return _cursor_masking_dB_index; }
            set
            {
                _cursor_masking_dB_index = value;
                _cursor_masking_dB = _cursor_masking_dB_index * 5;
            }
        }

        public bool Masking
        {
            get { return this._masking; }
            set { this._masking = value; }
        }

        public int EarIndex
        {
            get { return this._earIndex; }
            set { this._earIndex = value; }
        }

        public bool showCursor_dB
        {
            get { return this._showCursor_dB; }
            set { this._showCursor_dB = value; }
        }

        public bool ShowCursor_Score
        {
            get { return this._showCursor_Score; }
            set { this._showCursor_Score = value; }
        }

        public bool ShowTableCursor
        {
            get { return this._showTableCursor; }
            set { this._showTableCursor = value; }
        }

        /// <summary>
        /// Setting it replaces the blob ParseData reads; that blob's length decides whether the
        /// tone families are parsed.
        /// </summary>
        public byte[] Data
        {
            get { return this._data; }
            set { this._data = value; }
        }

        /// <summary>
        /// True for every one-sided pure-tone output and false for binaural ones and
        /// NoSignalOutput; ClearCurrentAudiogram uses it to choose the left and right displays.
        /// </summary>
        public bool SignalOutputLeftRight
        {
            get
            {
                bool stereo = false;
                switch (this.SignalOutputPureTone)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.BoneConductorLeft:
                    case SignalOutput.BoneConductorRight:
                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.InsertPhoneLeft:
                    case SignalOutput.InsertPhoneRight:
                        stereo = true;
                        break;
                }

                return stereo;
            }
        }

        /// <summary>
        /// True only for bone outputs, binaural bone included.
        /// </summary>
        public bool SignalOutputBone
        {
            get
            {
                bool Bone = false;
                switch (this.SignalOutputPureTone)
                {
                    case SignalOutput.BoneConductorLeft:
                    case SignalOutput.BoneConductorRight:
                    case SignalOutput.BoneConductorBinaural:
                        Bone = true;
                        break;
                }

                return Bone;
            }
        }

        /// <summary>
        /// True for the four binaural outputs. No output is both one-sided and binaural, and
        /// NoSignalOutput is neither.
        /// </summary>
        public bool SignalOutputBinaural
        {
            get
            {
                bool binaural = false;
                switch (this.SignalOutputPureTone)
                {
                    case SignalOutput.AirConductorBinaural:
                    case SignalOutput.BoneConductorBinaural:
                    case SignalOutput.FreeFieldBinaural:
                    case SignalOutput.InsertPhoneBinaural:
                        binaural = true;
                        break;
                }

                return binaural;
            }
        }

        //SISI Audiograms
        public SISIAudiogram[] SisiTest
        {
            get { return this._SISIAudiogramTests; }
            set { this._SISIAudiogramTests = value; }
        }

        /// <summary>
        /// True when either SISI slot holds data; only slots 0 and 1 are checked, which matches the
        /// array size InitObjects sets.
        /// </summary>
        public bool HasSisiTest
        {
            get
            {
                if ((this._SISIAudiogramTests[0] != null && this._SISIAudiogramTests[0].HasData) || (this._SISIAudiogramTests[1] != null && this._SISIAudiogramTests[1].HasData)) return true;
                return false;
            }
        }

        /// <summary>
        /// True as soon as any pure-tone slot carries a User1 or User2 curve type, whether or not
        /// it holds data.
        /// </summary>
        public bool HasEarProtectionData
        {
            get
            {
                foreach (PureToneAudiogram pta in _pureToneAudiogramTests)
                {
                    if (pta.MeasCond.CurveType == CurveType.User1 || pta.MeasCond.CurveType == CurveType.User2)
                        return true;
                }
                return false;
            }
        }

        // Category Array used to access and work with all categories supportted
        public Object[] Categories
        {
            get { return this._categories; }
            set { this._categories = value; }
        }

        public List<AudioSession> ChildSpeechAudiograms
        {
            get { return _childSpeechAudiograms; }
            set { _childSpeechAudiograms = value; }
        }

        // SignalType1
        public short SignalType1
        {
            get { return this._signalType1; }
            set { this._signalType1 = value; }
        }

        // SignalType2
        public short SignalType2
        {
            get { return this._signalType2; }
            set { this._signalType2 = value; }
        }

        // PresentType1
        public short PresentType1
        {
            get { return this._presentType1; }
            set { this._presentType1 = value; }
        }

        // PresentType2
        public short PresentType2
        {
            get { return this._presentType2; }
            set { this._presentType2 = value; }
        }

        // DataObjects
        public ArrayList DataObjects
        {
            // Setting it replaces only the list, not the family fields. Nothing else in this class
            // reads the list.
            get { return this._dataObjects; }
            set { this._dataObjects = value; }
        }

        // PureToneAudiograms
        public PureToneAudiogram[] PureToneAudiogramTests
        {
            get { return this._pureToneAudiogramTests; }
            set { this._pureToneAudiogramTests = value; }
        }

        // MCLAudiograms
        public PureToneAudiogram[] MCLAudiogramTests
        {
            get { return this._MCLAudiogramTests; }
            set { this._MCLAudiogramTests = value; }
        }

        // UCLAudiograms
        public PureToneAudiogram[] UCLAudiogramTests
        {
            get { return this._UCLAudiogramTests; }
            set { this._UCLAudiogramTests = value; }
        }

        public SignalOutput SignalOutputPureTone
        {
            get { return this._signalOutputPureTone; }
            set { this._signalOutputPureTone = value; }
        }

        public SignalOutput SignalOutputSpeech
        {
            get { return this._signalOutputSpeech; }
            set { this._signalOutputSpeech = value; }
        }

        public CurveType CurveTypePureTone
        {
            get { return this._curveTypePureTone; }
            set { this._curveTypePureTone = value; }
        }

        public CurveType CurveTypeSpeech
        {
            get { return this._curveTypeSpeech; }
            set { this._curveTypeSpeech = value; }
        }

        public bool Aided
        {
            get { return this._aided; }
            set { this._aided = value; }
        }

        // SISI Audiograms
        public SISIAudiogram[] SISIAudiogramTests
        {
            get { return this._SISIAudiogramTests; }
            set { this._SISIAudiogramTests = value; }
        }

        public bool HasToneAudiogram
        {
            get { return this._hasToneAudiogram; }
            set { this._hasToneAudiogram = value; }
        }

        /// <summary>
        /// Every assignment, whether or not the value changes, raises OnAudioSessionResponseChange.
        /// </summary>
        public bool PatientResponse
        {
            get { return this._PatientResponse; }
            set { this._PatientResponse = value; RaiseOnSpeechSessionUSBevent(); }
        }

        // SpeechAudiograms
        public SpeechAudiogram[] WR1
        {
            get { return this._WR1; }
            set { this._WR1 = value; }
        }
        public SpeechAudiogram[] WR2
        {
            get { return this._WR2; }
            set { this._WR2 = value; }
        }
        public SpeechAudiogram[] MCL
        {
            get { return this._MCL; }
            set { this._MCL = value; }
        }
        public SpeechAudiogram[] UCL
        {
            get { return this._UCL; }
            set { this._UCL = value; }
        }

        // OnlySpeechProp
        public bool OnlySpeechProp
        {
            get { return this._onlySpeech; }
            set { this._onlySpeech = value; }
        }

        //OnlyParseOldSpeechObj
        /*
        * This is for parsing old sessions and only load one Speech object.
        * It should only be used when importing an old session.
        */
        public bool OnlyParseOldSpeechSession
        {
            get { return this._parseOldSpeechObj; }
            set { this._parseOldSpeechObj = value; }
        }

        // ToneAudiogramID
        public int ToneAudiogramID
        {
            get { return this.toneAudiogramID; }
            set { this.toneAudiogramID = value; }
        }

        //HasSpeechDataProp
        public bool HasSpeechDataProp
        {
            // These ...Prop flags are plain caches; the Has... methods and ParseData write them,
            // and reading them never rescans the slots.
            get { return this._hasSpeechData; }
            set { this._hasSpeechData = value; }
        }

        public bool HasDualSpeechDataProp
        {
            get { return this._hasDualSpeechData; }
            set { this._hasDualSpeechData = value; }
        }

        //HasWeberDataProp
        public bool HasWeberDataProp
        {
            get { return this._hasWeberData; }
            set { this._hasWeberData = value; }
        }

        //HasQuickSINData
        public bool HasQuickSINDataProp
        {
            get { return this._hasQuickSINData; }
            set { this._hasQuickSINData = value; }
        }

        //HasZenrefenDataProp
        public bool HasZenrefenDataProp
        {
            get { return this._hasZenrefenData; }
            set { this._hasZenrefenData = value; }
        }

        //PrivateData
        public byte[] PrivateData
        {
            get { return this._privateData; }
            set { this._privateData = value; }
        }
        // ABLBAudiogramTests
        public PureToneAudiogram[] ABLBAudiogramTests
        {
            get { return this._ABLBAudiogramTests; }
            set { this._ABLBAudiogramTests = value; }
        }

        // StengerAudiograms
        public PureToneAudiogram[] StengerAudiogramTests
        {
            get { return this._StengerAudiogramTests; }
            set { this._StengerAudiogramTests = value; }
        }

        // DLI Audiograms
        public DLAudiogram[] DLIAudiogramTests
        {
            get { return this._DLIAudiogramTests; }
            set { this._DLIAudiogramTests = value; }
        }

        // DLF Audiograms
        public DLAudiogram[] DLFAudiogramTests
        {
            get { return this._DLFAudiogramTests; }
            set { this._DLFAudiogramTests = value; }
        }

        // Decay Audiograms
        public DecayAudiogram[] DecayAudiogramTests
        {
            get { return this._DecayAudiogramTests; }
            set { this._DecayAudiogramTests = value; }
        }

        public ToneAvgCalcValues ToneAvgCalcValues
        {
            get { return this._toneAvgCalcValues; }
            set { this._toneAvgCalcValues = value; }
        }

        #endregion //

        #region IComparable //

        // Comparison procedure for sorting if needed..
        public int CompareTo(Object right)
        {
            // Orders sessions by ID. Any argument that is not an AudioSession, null included,
            // throws ArgumentException.
            if ((right is AudioSession) == false)
                throw new ArgumentException("Argument is not an AudioSession", "right");

            AudioSession audioSession = right as AudioSession;
            return this.ID.CompareTo(audioSession.ID);
        }

        #endregion //
    }
}
