/*
 * Models a tympanogram result: a curve of pressure/compliance points, maximum compliance, canal
 * volume, gradient, pressure, resonance frequency, a result code and the measuring conditions. A
 * test is built with the number of curve points to expect. ParseCompliancePointCurve then reads
 * that many points from a BlobReader and appends them to the curve. The other classes are value
 * holders that create their nested objects eagerly, so a fresh object graph has no null members,
 * and their short fields start at -32767 while enum fields start at Unknown.
 */
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts
{
    public class TympanogramTest
    {
        /// <summary>
        /// The curve is created as a field initializer, before the constructor sets its Capacity.
        /// The ComplianceCurve setter replaces the whole curve, Capacity included.
        /// </summary>
        ComplianceCurve _complianceCurve = new ComplianceCurve();
        Compliance _maxCompliance = new Compliance();
        Compliance _canalVolume = new Compliance();
        Gradient _gradient = new Gradient();
        short _pressure = -32767;
        short _resonanceFrequency = -32767;
        TympanogramResult _result = TympanogramResult.Unknown;
        MeasureConditions _measureConditions = new MeasureConditions();
        bool _isInitialized = false;
        bool _hasdata = false;

        /// <summary>
        /// curveCapacity becomes the curve's Capacity and decides how many points
        /// ParseCompliancePointCurve reads; zero or a negative value makes that loop read nothing.
        /// </summary>
        public TympanogramTest(short curveCapacity)
        {
            _complianceCurve.Capacity = curveCapacity;
        }
        /// <summary>
        /// Reads three Int16 values per point, in the order pressure, first compliance argument,
        /// second compliance argument, so the reader must be positioned at the start of the curve
        /// data. For Capacity 3 it makes nine ReadInt16 calls and adds three points. Points are
        /// appended and the list is never cleared, so a second call adds Capacity more points.
        /// </summary>
        public void ParseCompliancePointCurve(BlobReader br)
        {
            CompliancePoint cp = null;
            for (int i = 0; i < _complianceCurve.Capacity; i++)
            {
                cp = new CompliancePoint();
                cp.Pressure = br.ReadInt16();
                cp.Compliance.ArgumentCompliance1 = br.ReadInt16();
                cp.Compliance.ArgumentCompliance2 = br.ReadInt16();
                _complianceCurve.CompliancePoints.Add(cp);
            }
        }

        public ComplianceCurve ComplianceCurve
        {
            get { return _complianceCurve; }
            set { _complianceCurve = value; }
        }
        public Compliance MaxCompliance
        {
            get { return _maxCompliance; }
            set { _maxCompliance = value; }
        }
        public Compliance CanalVolume
        {
            get { return _canalVolume; }
            set { _canalVolume = value; }
        }
        public Gradient Gradient
        {
            get { return _gradient; }
            set { _gradient = value; }
        }
        public short Pressure
        {
            get { return _pressure; }
            set { _pressure = value; }
        }
        public short ResonanceFrequency
        {
            get { return _resonanceFrequency; }
            set { _resonanceFrequency = value; }
        }
        public TympanogramResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
        public MeasureConditions MeasureConditions
        {
            get { return _measureConditions; }
            set { _measureConditions = value; }
        }
    }
    /// <summary>
    /// One curve sample: a pressure plus a two-argument compliance value, as filled by
    /// ParseCompliancePointCurve.
    /// </summary>
    public class CompliancePoint
    {
        short _pressure = -32767;
        ComplianceValue _compliance = new ComplianceValue();

        public CompliancePoint()
        { }
        public short Pressure
        {
            get { return _pressure; }
            set { _pressure = value; }
        }
        public ComplianceValue Compliance
        {
            get { return _compliance; }
            set { _compliance = value; }
        }

    }
    /// <summary>
    /// Holds one unit per compliance argument; both are Unknown until set.
    /// </summary>
    public class ComplianceUnit
    {
        Unit _argumentUnit1 = Unit.Unknown;
        Unit _argumentUnit2 = Unit.Unknown;

        public ComplianceUnit()
        { }

        public Unit ArgumentUnit1
        {
            get { return _argumentUnit1; }
            set { _argumentUnit1 = value; }
        }
        public Unit ArgumentUnit2
        {
            get { return _argumentUnit2; }
            set { _argumentUnit2 = value; }
        }
    }
    public class ComplianceValue 
    {
        short _argumentCompliance1 = -32767;
        short _argumentCompliance2 = -32767;

        public ComplianceValue()
        { }
        public short ArgumentCompliance1
        {
            get{ return _argumentCompliance1;}
            set{ _argumentCompliance1 = value;}
        }
        public short ArgumentCompliance2
        {
            get{ return _argumentCompliance2;}
            set{ _argumentCompliance2 = value;}
        }
    }

    /// <summary>
    /// Capacity is stored separately and is not tied to CompliancePoints.Count. In this code only
    /// ParseCompliancePointCurve uses it, as its loop bound.
    /// </summary>
    public class ComplianceCurve
    {
        short _capacity = 0;
        List<CompliancePoint> _compliancePoints = new List<CompliancePoint>();
        ComplianceUnit _complianceUnit = new ComplianceUnit();

        public ComplianceCurve()
        {}
        public short Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }
        public List<CompliancePoint> CompliancePoints
        {
            get { return _compliancePoints; }
            set { _compliancePoints = value; }
        }
        public ComplianceUnit ComplianceUnit
        {
            get { return _complianceUnit; }
            set { _complianceUnit = value; }
        }
    }
    /// <summary>
    /// Pairs a two-argument value with its two-argument unit. Gradient below reuses the value type
    /// but carries a single Unit.
    /// </summary>
    public class Compliance
    {
        ComplianceValue _complianceValue = new ComplianceValue();
        ComplianceUnit _complianceUnit = new ComplianceUnit();

        public Compliance()
        {}

        public ComplianceValue ComplianceValue
        {
            get { return _complianceValue; }
            set { _complianceValue = value; }
        }
        public ComplianceUnit ComplianceUnit
        {
            get { return _complianceUnit; }
            set { _complianceUnit = value; }
        }
    }

    public class Gradient
    {
        ComplianceValue _gradientValue = new ComplianceValue();
        Unit _gradientUnit = Unit.Unknown;

        public Gradient()
        {}

        public ComplianceValue GradientValue
        {
            get { return _gradientValue; }
            set { _gradientValue = value; }
        }
        public Unit GradientUnit
        {
            get { return _gradientUnit; }
            set { _gradientUnit = value; }
        }
    }

    /// <summary>
    /// Sweep speed and probe frequency start at -32767 and recording mode starts at Unknown; the
    /// class only stores them.
    /// </summary>
    public class MeasureConditions 
    {
        short _sweepSpeed = -32767;
        RecordingMode _recordingMode = RecordingMode.Unknown;
        short _probeFrequency = -32767;

        public MeasureConditions()
        {}
        public short SweepSpeed
        {
            get { return _sweepSpeed; }
            set { _sweepSpeed = value; }
        }
        public RecordingMode RecordingMode
        {
            get { return _recordingMode; }
            set { _recordingMode = value; }
        }
        public short ProbeFrequency
        {
            get { return _probeFrequency; }
            set { _probeFrequency = value; }
        }
    }
}
