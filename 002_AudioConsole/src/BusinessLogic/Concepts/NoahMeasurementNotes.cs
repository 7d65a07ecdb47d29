/*
 * Holds measurement notes as four strings (make and model, serial number, test method and test
 * reliability), each with its own short length field, plus a NoahDateAndTime for the last
 * calibration. Lengths start at -32767 and strings start empty, and nothing links a string to its
 * length, so callers set both. The calibration date object is created with the instance, so it
 * stays non-null unless its setter is given null.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
	public class NoahMeasurementNotes 
	{
		private NoahDateAndTime _dateOfLastCalibration = new NoahDateAndTime();
		private short _lenMakeModel = -32767;
		private short _lenSerialNo = -32767;
		private short _lenTestMethod = -32767;
		private short _lenTestReliability = -32767;
		private string _makeModel = "";
		private string _serialNo = "";
		private string _testMethod = "";
		private string _testReliability = "";
		public NoahMeasurementNotes()
		{}

		public NoahDateAndTime DateOfLastCalibration
		{
			get { return _dateOfLastCalibration; }
			set { _dateOfLastCalibration = value; }
		}
		public short LenMakeModel
		{
			get { return _lenMakeModel; }
			set { _lenMakeModel = value; }
		}
		public string TestReliability
		{
			get { return _testReliability; }
			set { _testReliability = value; }
		}
		public string TestMethod
		{
			get { return _testMethod; }
			set { _testMethod = value; }
		}
		public string SerialNo
		{
			get { return _serialNo; }
			set { _serialNo = value; }
		}
		public string MakeModel
		{
			get { return _makeModel; }
			set { _makeModel = value; }
		}
		public short LenTestReliability
		{
			get { return _lenTestReliability; }
			set { _lenTestReliability = value; }
		}
		public short LenTestMethod
		{
			get { return _lenTestMethod; }
			set { _lenTestMethod = value; }
		}
		public short LenSerialNo
		{
			get { return _lenSerialNo; }
			set {_lenSerialNo = value; }
		}
	}
}
