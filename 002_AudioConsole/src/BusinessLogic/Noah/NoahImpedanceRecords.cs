/*
 * Plain data records for impedance measurements: complex values with their units, fixed-size
 * compliance and reflex curves, tympanogram and reflex measurement conditions, and Eustachian tube
 * test results. Larger records nest the smaller ones; for example, a tympanogram object holds a
 * compliance curve, compliance values, a gradient and its measurement conditions. A
 * default-constructed record has every short set to -32767 and every nested object or array slot
 * filled with a fresh instance, so none of them is null. The parameterized constructors store the
 * objects they are given without copying them.
 */
namespace AudioConsole.BusinessLogic.Noah
{
	/// <summary>Unit of a Noah complex value: two 16-bit arguments (-32767 = not set).</summary>
	public class ComplUnit
	{
		public ComplUnit() { }
		public ComplUnit(short argUnit1, short argUnit2) { ArgUnit1 = argUnit1; ArgUnit2 = argUnit2; }
		public short ArgUnit1 { get; set; } = -32767;
		public short ArgUnit2 { get; set; } = -32767;
	}

	/// <summary>A Noah complex value: two 16-bit arguments (-32767 = not set).</summary>
	public class ComplVal
	{
		public ComplVal() { }
		public ComplVal(short argCompl1, short argCompl2) { ArgCompl1 = argCompl1; ArgCompl2 = argCompl2; }
		public short ArgCompl1 { get; set; } = -32767;
		public short ArgCompl2 { get; set; } = -32767;

		/// <summary>
		/// Gives the two arguments separated by a comma; for example, 12 and an unset second value
		/// give "12,-32767", so an unset argument shows as -32767.
		/// </summary>
		public override string ToString()
		{
			return ArgCompl1 + "," + ArgCompl2;
		}
	}

	public class Compliance
	{
		public Compliance() { }
		/// <summary>
		/// Keeps the given objects themselves, so a ComplVal passed both here and elsewhere is
		/// shared between them; a null argument stays null and makes ToString throw.
		/// </summary>
		public Compliance(ComplVal complVal, ComplUnit complUnit) { ComplVal = complVal; ComplUnit = complUnit; }
		public ComplVal ComplVal { get; set; } = new ComplVal();
		public ComplUnit ComplUnit { get; set; } = new ComplUnit();

		public override string ToString()
		{
			// For example, value (5,3) with unit (1,2) gives "(5,3)(1,2)".
			return "(" + ComplVal.ArgCompl1 + "," + ComplVal.ArgCompl2 + ")(" + ComplUnit.ArgUnit1 + "," + ComplUnit.ArgUnit2 + ")";
		}
	}

	public class Gradient
	{
		public Gradient() { }
		/// <summary>
		/// Unlike Compliance, the unit here is a single short rather than a ComplUnit.
		/// </summary>
		public Gradient(ComplVal gradiantVal, short gradiantUnit) { GradiantVal = gradiantVal; GradiantUnit = gradiantUnit; }
		public ComplVal GradiantVal { get; set; } = new ComplVal();
		public short GradiantUnit { get; set; } = -32767;
	}

	public class ComplPoint
	{
		public ComplPoint() { }
		/// <summary>
		/// Pairs a pressure reading with the compliance value measured at it, and fills one slot of
		/// a ComplCrv.
		/// </summary>
		public ComplPoint(short daPaPressure, ComplVal compliance) { DaPa_pressure = daPaPressure; Compliance = compliance; }
		public short DaPa_pressure { get; set; } = -32767;
		public ComplVal Compliance { get; set; } = new ComplVal();
	}

	public class ReflexPoint
	{
		public ReflexPoint() { }
		/// <summary>
		/// Pairs a time reading with a compliance value, and fills one slot of a ReflexCrv.
		/// </summary>
		public ReflexPoint(short time1000, ComplVal compliance) { Time1000 = time1000; Compliance = compliance; }
		public short Time1000 { get; set; } = -32767;
		public ComplVal Compliance { get; set; } = new ComplVal();
	}

	public class PressurePoint
	{
		/// <summary>
		/// Has no constructor: both values start unset and are assigned one at a time.
		/// </summary>
		public short Pressure { get; set; } = -32767;
		public short Time { get; set; } = -32767;
	}

	/// <summary>Compliance curve: 250 points and a unit.</summary>
	public class ComplCrv
	{
		public ComplCrv()
		{
			// Every slot gets its own ComplPoint, so code can write into any point without a null
			// check, and no two points share an object.
			ComplPoints = new ComplPoint[250];
			for (int i = 0; i < ComplPoints.Length; i++) ComplPoints[i] = new ComplPoint();
		}
		/// <summary>
		/// Keeps the array as given; its length is not checked, so it need not hold 250 points.
		/// </summary>
		public ComplCrv(ComplPoint[] complPoints, ComplUnit complUnit) { ComplPoints = complPoints; ComplUnit = complUnit; }
		public ComplPoint[] ComplPoints { get; set; }
		public ComplUnit ComplUnit { get; set; } = new ComplUnit();
	}

	/// <summary>Reflex curve: 128 points and a unit.</summary>
	public class ReflexCrv
	{
		public ReflexCrv()
		{
			// Filled the same way as ComplCrv: 128 distinct ReflexPoint objects, all unset.
			ReflexPoints = new ReflexPoint[128];
			for (int i = 0; i < ReflexPoints.Length; i++) ReflexPoints[i] = new ReflexPoint();
		}
		public ReflexCrv(ReflexPoint[] reflexPoints, ComplUnit complUnit) { ReflexPoints = reflexPoints; ComplUnit = complUnit; }
		public ReflexPoint[] ReflexPoints { get; set; }
		public ComplUnit ComplUnit { get; set; } = new ComplUnit();
	}

	/// <summary>Tympanogram measurement conditions.</summary>
	public class TyMeasCond
	{
		public TyMeasCond() { }
		public TyMeasCond(short daPaSec, short recordMode, short hertz) { DaPaSec = daPaSec; RecordMode = recordMode; Hertz = hertz; }
		public short DaPaSec { get; set; } = -32767;
		public short RecordMode { get; set; } = -32767;
		public short Hertz { get; set; } = -32767;
	}

	/// <summary>Reflex measurement conditions, in the order ImpedanceSession100 reads them.</summary>
	public class ImpMeasCond
	{
		public ImpMeasCond() { }
		/// <summary>
		/// The parameters run level, type, output, frequency, pressure, probe frequency, test type,
		/// canal volume, which differs from the order of the property declarations, so positional
		/// callers must follow the parameter list.
		/// </summary>
		public ImpMeasCond(short signalLevel, short signalType, short signalOutput, short frequency, short pressure, short probeFreq, short testType, Compliance canalVolume)
		{
			SignalLevel = signalLevel;
			SignalType = signalType;
			SignalOutput = signalOutput;
			Frequency = frequency;
			Pressure = pressure;
			ProbeFreq = probeFreq;
			TestType = testType;
			CanalVolume = canalVolume;
		}
		public short SignalType { get; set; } = -32767;
		public short SignalOutput { get; set; } = -32767;
		public short Frequency { get; set; } = -32767;
		public short ProbeFreq { get; set; } = -32767;
		public short TestType { get; set; } = -32767;
		public short Pressure { get; set; } = -32767;
		public Compliance CanalVolume { get; set; } = new Compliance();
		public short SignalLevel { get; set; } = -32767;
	}

	public class NoahTympObject
	{
		public NoahTympObject() { }
		/// <summary>
		/// The parameters run curve, maximum compliance, canal volume, gradient, then the three
		/// shorts and the conditions; this is not the order of the property declarations either.
		/// </summary>
		public NoahTympObject(ComplCrv complCrv, Compliance maxCompl, Compliance canalVolume, Gradient gradient, short daPa, short hertz, short tympResult, TyMeasCond measCond)
		{
			ComplCrv = complCrv;
			MaxCompl = maxCompl;
			CanalVolume = canalVolume;
			Gradient = gradient;
			DaPa = daPa;
			Hertz = hertz;
			TympResult = tympResult;
			MeasCond = measCond;
		}
		public TyMeasCond MeasCond { get; set; } = new TyMeasCond();
		public short DaPa { get; set; } = -32767;
		public short Hertz { get; set; } = -32767;
		public Gradient Gradient { get; set; } = new Gradient();
		public Compliance CanalVolume { get; set; } = new Compliance();
		public Compliance MaxCompl { get; set; } = new Compliance();
		public ComplCrv ComplCrv { get; set; } = new ComplCrv();
		public short TympResult { get; set; } = -32767;
	}

	public class NoahReflexTestObject
	{
		public NoahReflexTestObject() { }
		public NoahReflexTestObject(ReflexCrv reflexCrv, short reflexResult, ImpMeasCond measCond)
		{
			ReflexCrv = reflexCrv;
			ReflexResult = reflexResult;
			MeasCond = measCond;
		}
		public ImpMeasCond MeasCond { get; set; } = new ImpMeasCond();
		public ReflexCrv ReflexCrv { get; set; } = new ReflexCrv();
		public short ReflexResult { get; set; } = -32767;
	}

	/// <summary>Eustachian tube test, perforated ear drum: 200 pressure points, open and close points.</summary>
	public class NoahEtfPerfTest
	{
		public NoahEtfPerfTest()
		{
			// Every slot gets its own PressurePoint, with both values unset, so no two entries
			// share an object.
			PressurePoint = new PressurePoint[200];
			for (int i = 0; i < PressurePoint.Length; i++) PressurePoint[i] = new PressurePoint();
		}
		public PressurePoint[] PressurePoint { get; set; }
		public short OpenPoint1 { get; set; } = -32767;
		public short OpenPoint2 { get; set; } = -32767;
		public short OpenPoint3 { get; set; } = -32767;
		public short ClosePoint1 { get; set; } = -32767;
		public short ClosePoint2 { get; set; } = -32767;
		public short ClosePoint3 { get; set; } = -32767;
	}

	/// <summary>Eustachian tube test, intact ear drum: three compliance curves and their pressures.</summary>
	public class NoahTEtfIntactTest
	{
		public NoahTEtfIntactTest()
		{
			// Three separate ComplCrv objects, each with its own 250 points, so writing into one
			// curve never changes another.
			ComplianceCrv = new ComplCrv[] { new ComplCrv(), new ComplCrv(), new ComplCrv() };
		}
		public TyMeasCond MeasCond { get; set; } = new TyMeasCond();
		public Compliance CanalVolume { get; set; } = new Compliance();
		public ComplCrv[] ComplianceCrv { get; set; }
		public short Pressure1 { get; set; } = -32767;
		public short Pressure2 { get; set; } = -32767;
		public short Pressure3 { get; set; } = -32767;
	}
}
