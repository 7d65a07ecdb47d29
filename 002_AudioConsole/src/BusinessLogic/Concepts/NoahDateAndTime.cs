/*
 * Holds a date-time and a time differential as strings, each with its own length field. Lengths
 * start at 0 and strings start empty, and setting a string does not update its length.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
	public class NoahDateAndTime 
	{
		private short _lenDateAndTime = 0;
		private short _lenTimeDifferential = 0;
		private string _dateTime = "";
		private string _timeDifferential = "";
		public NoahDateAndTime()
		{}

		public short LenDateAndTime
		{
			get { return _lenDateAndTime; }
			set { _lenDateAndTime = value; }
		}
		public string TimeDifferential
		{
			get { return _timeDifferential; }
			set { _timeDifferential = value; }
		}
		public string DateTime
		{
			get { return _dateTime; }
			set { _dateTime = value; }
		}
		public short LenTimeDifferential
		{
			get { return _lenTimeDifferential; }
			set { _lenTimeDifferential = value; }
		}
	}
}
