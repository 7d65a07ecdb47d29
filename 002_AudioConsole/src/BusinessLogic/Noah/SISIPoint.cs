namespace AudioConsole.BusinessLogic.Noah
{
	/// <summary>
	/// All seven fields, including the hit and increment counts, start at -32767, which means not
	/// set. Counts must be checked for the marker before they are used in any calculation.
	/// </summary>
	public class SISIPoint
	{
		private short _freq1					= -32767;	// Value is Invalid 
		private short _freq2					= -32767;	// Value is Invalid 
		private short _intensity1				= -32767;	// Value is Invalid 
		private short _intensity2				= -32767;	// Value is Invalid 
		private short _modSize				= -32767;	// Value is Invalid 
		private short _NOFHits				= -32767;	// Value is Invalid 
		private short _NOFIncrements			= -32767;	// Value is Invalid 

		public SISIPoint()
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

		public short ModSize
		{
			get { return _modSize; }
			set { _modSize = value; }
		}

		public short NOFHits
		{
			get { return _NOFHits; }
			set { _NOFHits = value; }
		}
		
		public short NOFIncrements
		{
			get { return _NOFIncrements; }
			set { _NOFIncrements = value; }
		}

		#endregion
	}
}
