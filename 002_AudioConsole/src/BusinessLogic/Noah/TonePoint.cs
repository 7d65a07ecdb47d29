namespace AudioConsole.BusinessLogic.Noah
{
	/// <summary>
	/// All fields start at -32767, which marks a value as not set. Callers must test for it before
	/// using a field as a real frequency, intensity or status.
	/// </summary>
	public class TonePoint
	{
		private short _freq1				= -32767;	// Value is Invalid 
		private short _freq2				= -32767;	// Value is Invalid 
		private short _intensity1			= -32767;	// Value is Invalid 
		private short _intensity2			= -32767;	// Value is Invalid 
		private short _status				= -32767;	// Value is Invalid 

		public TonePoint()
		{
			// empty constructor
		}

		#region Property Methods

		public short Freq1 
		{
			get { return _freq1; }
			set { _freq1 = value; }
		}

		public short Freq2
		{
			get { return _freq2; }
			set { _freq2 = value; }
		}

		public short Intensity1
		{
			get { return _intensity1; }
			set { _intensity1 = value; }
		}

		public short Intensity2
		{
			get { return _intensity2; }
			set { _intensity2 = value; }
		}

		public short Status
		{
			get { return _status; }
			set { _status = value; }
		}

		#endregion

	}
}
