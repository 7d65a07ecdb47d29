/*
 * Holds one set of measurement conditions as plain settable fields. Most of them come in pairs
 * with suffixes 1 and 2, beside a few single values, four integer indexes and a curve type. Beyond
 * property access, the class only builds two short text forms from SignalOutput1 and CurveType.
 * Callers fill it through the setters in any order, and nothing validates or cross-checks the
 * values. Every short field starts at -32767 and every enum field except the curve type starts at
 * a No…, NotUsed or Unknown member, so a field never assigned reads -32767 rather than 0.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
	public class MeasCond 
	{
		/// <summary>
		/// The two members of each 1/2 pair have identical defaults and are stored independently,
		/// and no setter copies one side to the other, so each side must be assigned on its own.
		/// </summary>
		private SignalType _signalType1 = SignalType.NoSignalApplied;
		private SignalType _signalType2 = SignalType.NoSignalApplied;
		private short _warbleModFreq1 = -32767;
		private short _warbleModFreq2 = -32767;
		private short _warbleModSize1 = -32767;
		private short _warbleModSize2 = -32767;
		private AuxiliaryParameter_Type _AUXParm1 = AuxiliaryParameter_Type.NoAuxiliaryParameter;
		private AuxiliaryParameter_Type _AUXParm2 = AuxiliaryParameter_Type.NoAuxiliaryParameter;
		private SignalOutput _signalOutput1 = SignalOutput.NoSignalOutput;
		private SignalOutput _signalOutput2 = SignalOutput.NoSignalOutput;
		private PresentType _presentType1 =PresentType.NoPresentationType;
		private PresentType _presentType2 = PresentType.NoPresentationType;
		private short _pulseModFreq1 = -32767;
		private short _pulseModFreq2 = -32767;
		private short _pulseDutyCycle1 = -32767;
		private short _pulseDutyCycle2 = -32767;
		private short _AMModSize1 = -32767;
		private short _AMModSize2 = -32767;
		private short _FMModSize1 = -32767;
		private short _FMModSize2 = -32767;
		private short _onTime1 = -32767;
		private short _onTime2 = -32767;
		private short _offTime1 = -32767;
		private short _offTime2 = -32767;
		private short _SISIParm1 = -32767;
		private short _SISIParm2 = -32767;
		private Quadetor.Common.TransType _transType1 = Quadetor.Common.TransType.Unknown;
		private Quadetor.Common.TransType _transType2 = Quadetor.Common.TransType.Unknown;
		private TransCalStand _transCalStand1 = TransCalStand.NoTransducerCalibrationStandard;
		private TransCalStand _transCalStand2 = TransCalStand.NoTransducerCalibrationStandard;
		private dBWeighting _dbWeighting1 = dBWeighting.NodBWeighting;
		private dBWeighting _dbWeighting2 = dBWeighting.NodBWeighting;
		private HiCondition _condition1 = HiCondition.NoCondition;
		private HiCondition _condition2 = HiCondition.NoCondition;
		private SpeechThresholdType _speechThresType = SpeechThresholdType.NotUsed;
		/// <summary>
		/// Each Len* value is stored, not computed from its string. Assigning TransDescr leaves
		/// LenTransDescr at whatever it held, or -32767 if it was never set, so callers keep each
		/// length and its string consistent themselves.
		/// </summary>
		private short _lenTransDescr = -32767;
		private short _lenHIDescr = -32767;
		private short _lenAUXParmDescr = -32767;
		private short _lenWordListName = -32767;
		/// <summary>
		/// The description strings start empty rather than null, so reading Length or concatenating
		/// them needs no null check until a setter is given null.
		/// </summary>
		private string _transDescr = "";
		private string _HIDescr = "";
		private string _AUXParmDescr = "";
		private string _wordListName = "";
		/// <summary>
		/// Unlike the other enum fields, its default is not a No/NotUsed/Unknown member, so both
		/// text forms always print a named curve type.
		/// </summary>
		private CurveType _curveType = CurveType.HL_UnAided;

        /// <summary>
        /// The four index fields start at 0, not -32767, and no code here checks them against any
        /// range or combines them.
        /// </summary>
        private int testIndex = 0;
        private int earIndex = 0;
        private int aidIndex = 0;
        private int outputIndex = 0;
		public MeasCond()
		{}
        /// <summary>
        /// Joins the two enum names with no prefix. With all defaults it yields
        /// "NoSignalOutput,CurveType:HL_UnAided". Only SignalOutput1 and CurveType appear, so two
        /// conditions that differ in any other field log identically.
        /// </summary>
        public string ToStringLog()
        {
            return SignalOutput1.ToString() + ",CurveType:" + this.CurveType.ToString();
        }
        /// <summary>
        /// Declared with new, so it hides object.ToString instead of overriding it. Only calls made
        /// through a MeasCond-typed reference reach it, while string concatenation, string.Format,
        /// interpolation or a call through an object reference run the base method and give the
        /// type name. With defaults it returns "MeasCond:
        /// SignalOutput:NoSignalOutput,CurveType:HL_UnAided".
        /// </summary>
        public new string ToString()
        {
            return "MeasCond: SignalOutput:" + SignalOutput1.ToString()
                + ",CurveType:" + this.CurveType.ToString();
        }
        public CurveType CurveType
        {
            get { return _curveType; }
            set { _curveType = value; }
        }
		public short WarbleModSize2
		{
			get { return _warbleModSize2; }
			set { _warbleModSize2 = value; }
		}
		public short WarbleModSize1
		{
			get { return _warbleModSize1; }
			set { _warbleModSize1 = value; }
		}
		public short PulseModFreq2
		{
			get { return _pulseModFreq2; }
			set { _pulseModFreq2 = value; }
		}
		public short PulseModFreq1
		{
			get { return _pulseModFreq1; }
			set { _pulseModFreq1 = value; }
		}
		public HiCondition Condition2
		{
			get { return _condition2; }
			set { _condition2 = value; }
		}
		public short LenWordListName
		{
			get { return _lenWordListName; }
			set { _lenWordListName = value; }
		}
		public string WordListName
		{
			get { return _wordListName; }
			set { _wordListName = value; }
		}
		public string AUXParmDescr
		{
			get { return _AUXParmDescr; }
			set { _AUXParmDescr = value; }
		}
		public string HIDescr
		{
			get { return _HIDescr; }
			set { _HIDescr = value; }
		}
		public string TransDescr
		{
			get { return _transDescr; }
			set { _transDescr = value; }
		}
		public short LenAUXParmDescr
		{
			get { return _lenAUXParmDescr; }
			set { _lenAUXParmDescr = value; }
		}
		public short LenHIDescr
		{
			get { return _lenHIDescr; }
			set { _lenHIDescr = value; }
		}
		public short LenTransDescr
		{
			get { return _lenTransDescr; }
			set { _lenTransDescr = value; }
		}
		public SpeechThresholdType SpeechThresType
		{
			get { return _speechThresType; }
			set { _speechThresType = value; }
		}
		public HiCondition Condition1
		{
			get { return _condition1; }
			set { _condition1 = value; }
		}
		public dBWeighting DbWeighting2
		{
			get { return _dbWeighting2; }
			set { _dbWeighting2 = value; }
		}
		public dBWeighting DbWeighting1
		{
			get { return _dbWeighting1; }
			set { _dbWeighting1 = value; }
		}
		public TransCalStand TransCalStand2
		{
			get { return _transCalStand2; }
			set { _transCalStand2 = value; }
		}
		public TransCalStand TransCalStand1
		{
			get { return _transCalStand1; }
			set { _transCalStand1 = value; }
		}
		public Quadetor.Common.TransType TransType2
		{
			get { return _transType2; }
			set { _transType2 = value; }
		}
		public Quadetor.Common.TransType TransType1
		{
			get { return _transType1; }
			set { _transType1 = value; }
		}
		public short SISIParm2
		{
			get { return _SISIParm2; }
			set { _SISIParm2 = value; }
		}
		public short SISIParm1
		{
			get { return _SISIParm1; }
			set { _SISIParm1 = value; }
		}
		public short OffTime2
		{
			get { return _offTime2; }
			set { _offTime2 = value; }
		}
		public short OffTime1
		{
			get { return _offTime1; }
			set { _offTime1 = value; }
		}
		public short OnTime2
		{
			get { return _onTime2; }
			set { _onTime2 = value; }
		}
		public short OnTime1
		{
			get { return _onTime1; }
			set { _onTime1 = value; }
		}
		public short FMModSize2
		{
			get { return _FMModSize2; }
			set { _FMModSize2 = value; }
		}
		public short FMModSize1
		{
			get { return _FMModSize1; }
			set { _FMModSize1 = value; }
		}
		public short AMModSize2
		{
			get { return _AMModSize2; }
			set { _AMModSize2 = value; }
		}
		public short AMModSize1
		{
			get { return _AMModSize1; }
			set { _AMModSize1 = value; }
		}
		public short PulseDutyCycle2
		{
			get { return _pulseDutyCycle2; }
			set { _pulseDutyCycle2 = value; }
		}
		public short PulseDutyCycle1
		{
			get { return _pulseDutyCycle1; }
			set { _pulseDutyCycle1 = value; }
		}
		public PresentType PresentType2
		{
			get { return _presentType2; }
			set { _presentType2 = value; }
		}
		public PresentType PresentType1
		{
			get { return _presentType1; }
			set { _presentType1 = value; }
		}
		public SignalOutput SignalOutput2
		{
			get { return _signalOutput2; }
			set { _signalOutput2 = value; }
		}
		public SignalOutput SignalOutput1
		{
			get { return _signalOutput1; }
			set { _signalOutput1 = value; }
		}
		public AuxiliaryParameter_Type AUXParm2
		{
			get { return _AUXParm2; }
			set { _AUXParm2 = value; }
		}
		public SignalType SignalType1
		{
			get { return _signalType1; }
			set { _signalType1 = value; }
		}
		public SignalType SignalType2
		{
			get { return _signalType2; }
			set { _signalType2 = value; }
		}
		public short WarbleModFreq1
		{
			get { return _warbleModFreq1; }
			set { _warbleModFreq1 = value; }
		}
		public short WarbleModFreq2
		{
			get { return _warbleModFreq2; }
			set { _warbleModFreq2 = value; }
		}
		public AuxiliaryParameter_Type AUXParm1
		{
			get { return _AUXParm1; }
			set { _AUXParm1 = value; }
		}

        public int TestIndex
        {
            get { return testIndex; }
            set { testIndex = value; }
        }

        public int EarIndex
        {
            get { return earIndex; }
            set { earIndex = value; }
        }

        public int AidIndex
        {
            get { return aidIndex; }
            set { aidIndex = value; }
        }

        public int OutputIndex
        {
            get { return outputIndex; }
            set { outputIndex = value; }
        }
    }
}
