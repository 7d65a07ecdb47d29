/*
 * Holds four short values, two per ear, each starting at -32767, which is marked as invalid until
 * set. The properties read and write the fields without any check.
 */
namespace AudioConsole.BusinessLogic.Noah
{
	public class ToneAvgCalcValues
	{
		private short _leftEar1				= -32767;	// Value is Invalid 
		private short _leftEar2				= -32767;	// Value is Invalid 
		private short _rightEar1			= -32767;	// Value is Invalid 
		private short _rightEar2			= -32767;	// Value is Invalid 
	
		/// <summary>
		/// Leaves all four values at the invalid marker.
		/// </summary>
		public ToneAvgCalcValues()
		{
			// empty constructor
		}

		#region Property Methods

		public short LeftEar1 
		{
			get { return _leftEar1; }
			set { _leftEar1 = value; }
		}

		public short LeftEar2 
		{
			get { return _leftEar2; }
			set { _leftEar2 = value; }
		}

		public short RightEar1 
		{
			get { return _rightEar1; }
			set { _rightEar1 = value; }
		}

		public short RightEar2 
		{
			get { return _rightEar2; }
			set { _rightEar2 = value; }
		}
		#endregion
	}
}
