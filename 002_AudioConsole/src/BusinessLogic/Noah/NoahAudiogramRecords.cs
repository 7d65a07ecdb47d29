/*
 * In-memory shapes of Noah measurement records: each curve type pairs its own MeasCond with an
 * array of points. Each constructor allocates the array at its fixed length (24 tone points by
 * default, 192 ABLB, 24 DL, 50 decay, 24 SISI) and fills every slot with a new point. For speech
 * curves the caller's array sets the length and only its empty slots are filled. Because every
 * slot holds an object, code that walks a curve finds no null point unless a caller replaces the
 * array.
 */
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.BusinessLogic.Noah
{
	/// <summary>
	/// Measurement conditions of one Noah audiogram curve, as AudioSession200 writes and reads
	/// them: 35 16-bit values, then four descriptions, each a length and 16 wide characters. Every
	/// value starts at -32767 (not set).
	/// </summary>
	public class MeasCond
	{
		public short SignalType1 { get; set; } = -32767;
		public short SignalType2 { get; set; } = -32767;
		public short WarbleModFreq1 { get; set; } = -32767;
		public short WarbleModFreq2 { get; set; } = -32767;
		public short WarbleModSize1 { get; set; } = -32767;
		public short WarbleModSize2 { get; set; } = -32767;
		public short AUXParm1 { get; set; } = -32767;
		public short AUXParm2 { get; set; } = -32767;
		public short SignalOutput1 { get; set; } = -32767;
		public short SignalOutput2 { get; set; } = -32767;
		public short PresentType1 { get; set; } = -32767;
		public short PresentType2 { get; set; } = -32767;
		public short PulseModFreq1 { get; set; } = -32767;
		public short PulseModFreq2 { get; set; } = -32767;
		public short PulseDutyCycle1 { get; set; } = -32767;
		public short PulseDutyCycle2 { get; set; } = -32767;
		public short AMModSize1 { get; set; } = -32767;
		public short AMModSize2 { get; set; } = -32767;
		public short FMModSize1 { get; set; } = -32767;
		public short FMModSize2 { get; set; } = -32767;
		public short OnTime1 { get; set; } = -32767;
		public short OnTime2 { get; set; } = -32767;
		public short OffTime1 { get; set; } = -32767;
		public short OffTime2 { get; set; } = -32767;
		public short SISIParm1 { get; set; } = -32767;
		public short SISIParm2 { get; set; } = -32767;
		public short TransType1 { get; set; } = -32767;
		public short TransType2 { get; set; } = -32767;
		public short TransCalStand1 { get; set; } = -32767;
		public short TransCalStand2 { get; set; } = -32767;
		public short DbWeighting1 { get; set; } = -32767;
		public short DbWeighting2 { get; set; } = -32767;
		public short Condition1 { get; set; } = -32767;
		public short Condition2 { get; set; } = -32767;
		public short SpeechThresType { get; set; } = -32767;
		/// <summary>
		/// Each length is a field of its own and starts at -32767 while its string starts empty;
		/// nothing in this class keeps a length and its string in step.
		/// </summary>
		public short LenTransDescr { get; set; } = -32767;
		public string TransDescr { get; set; } = "";
		public short LenHIDescr { get; set; } = -32767;
		public string HIDescr { get; set; } = "";
		public short LenAUXParmDescr { get; set; } = -32767;
		public string AUXParmDescr { get; set; } = "";
		public short LenWordListName { get; set; } = -32767;
		public string WordListName { get; set; } = "";
	}

	/// <summary>A tone audiogram curve of 24 points.</summary>
	public class NoahAudiogramObject
	{
		/// <summary>
		/// Without an argument a tone curve has 24 points; the other constructor takes any length.
		/// </summary>
		public NoahAudiogramObject() : this(24) { }

		public NoahAudiogramObject(int capacity)
		{
			// Every slot gets its own TonePoint, so changing one point never changes another, as
			// one shared instance would.
			Curve = new TonePoint[capacity];
			for (int i = 0; i < capacity; i++) Curve[i] = new TonePoint();
		}

		public MeasCond MeasCond { get; set; } = new MeasCond();
		/// <summary>
		/// The setter takes any array, so a replaced curve may have another length or null slots;
		/// only the constructor fills slots.
		/// </summary>
		public TonePoint[] Curve { get; set; }
	}

	/// <summary>An ABLB balance curve of 192 points.</summary>
	public class NoahABLBAudiogramObject
	{
		public NoahABLBAudiogramObject()
		{
			// The ABLB length is fixed at 192, with no constructor that takes a length.
			Curve = new TonePoint[192];
			for (int i = 0; i < Curve.Length; i++) Curve[i] = new TonePoint();
		}

		public MeasCond MeasCond { get; set; } = new MeasCond();
		public TonePoint[] Curve { get; set; }
	}

	/// <summary>A difference-limen curve of 24 points.</summary>
	public class NoahDLAudiogramObject
	{
		public NoahDLAudiogramObject()
		{
			Curve = new DLPoint[24];
			for (int i = 0; i < Curve.Length; i++) Curve[i] = new DLPoint();
		}

		public MeasCond MeasCond { get; set; } = new MeasCond();
		public DLPoint[] Curve { get; set; }
	}

	/// <summary>A tone decay curve of 50 points.</summary>
	public class NoahDecayAudiogramObject
	{
		public NoahDecayAudiogramObject()
		{
			Curve = new DecayPoint[50];
			for (int i = 0; i < Curve.Length; i++) Curve[i] = new DecayPoint();
		}

		public MeasCond MeasCond { get; set; } = new MeasCond();
		public DecayPoint[] Curve { get; set; }
	}

	/// <summary>A SISI test of 24 points.</summary>
	public class NoahSISIObject
	{
		public NoahSISIObject()
		{
			Curve = new SISIPoint[24];
			for (int i = 0; i < Curve.Length; i++) Curve[i] = new SISIPoint();
		}

		public MeasCond MeasCond { get; set; } = new MeasCond();
		public SISIPoint[] Curve { get; set; }
	}

	/// <summary>
	/// A speech curve. The given array fixes the point count; empty slots get a blank point, so a
	/// curve can always be encoded.
	/// </summary>
	public class NoahSpeechAudiogramObject
	{
		/// <summary>
		/// The new array starts all null and is filled by the other constructor; a negative length
		/// throws when the array is allocated.
		/// </summary>
		public NoahSpeechAudiogramObject(int capacity) : this(new AudioPoint[capacity]) { }

		public NoahSpeechAudiogramObject(AudioPoint[] curve)
		{
			// Fills the caller's array in place and keeps that same array as Curve, so later
			// changes the caller makes to it show in the curve; a null array throws here.
			for (int i = 0; i < curve.Length; i++)
				if (curve[i] == null) curve[i] = new AudioPoint();
			Curve = curve;
		}

		public MeasCond MeasCond { get; set; } = new MeasCond();
		public AudioPoint[] Curve { get; set; }
	}
}
