namespace AudioConsole.BusinessLogic.Noah
{
	/// <summary>
	/// Frequencies, intensities and the start and end times all start at -32767, which means not
	/// set. An end time stays at the marker until it is assigned.
	/// </summary>
	public class DecayPoint
	{
		private short _freq1					= -32767;	// Value is Invalid 
		private short _freq2					= -32767;	// Value is Invalid 
		private short _intensity1				= -32767;	// Value is Invalid 
		private short _intensity2				= -32767;	// Value is Invalid 
		private short _startTimeSec			= -32767;	// Value is Invalid 
		private short _endTimeSec				= -32767;	// Value is Invalid 

		public DecayPoint()
		{
			// empty constructor
		}

		#region Property Methods

		public short StartTimeSec
		{
			get { return _startTimeSec; }
			set { _startTimeSec = value; }
		}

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

		public short EndTimeSec
		{
			get { return _endTimeSec; }
			set { _endTimeSec = value; }
		}

		#endregion
	}
}
