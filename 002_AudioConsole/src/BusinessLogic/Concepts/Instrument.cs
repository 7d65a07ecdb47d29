/*
 * Keeps an instrument's serial number, make and model and last calibration date as strings, and
 * orders instruments by make and model alone.
 */
using System;

namespace AudioConsole.BusinessLogic.Concepts
{
	/// <summary>
	/// A class encapsulates a given instrument
	/// </summary>
	public class Instrument : IComparable
	{
		/// <summary>
		/// Starts empty so the parameterless constructor leaves no null strings; the other
		/// constructor and the setters can still store null.
		/// </summary>
		private string _serialNo = "";
		private string _makeModel = "";
		private string _lastCalibrationDate = "";

		public Instrument(string serialNo, string makeModel, string lastCalibrationDate)
		{
			_serialNo = serialNo;
			_makeModel = makeModel;
			_lastCalibrationDate = lastCalibrationDate;
		}

		public Instrument()
		{
		}

		/// <summary>
		/// For make "A", serial "7" and an empty date the result is "A:7:".
		/// </summary>
		public override string ToString()
		{
			return this.MakeModel + ":"+ this.SerialNo + ":" + this.LastCalibrationDate ;
		}

		public string SerialNo
		{
			get
			{
				return _serialNo;
			}

			set
			{
				_serialNo = value;
			}

		}

		public string MakeModel
		{
			get
			{
				return _makeModel;
			}

			set
			{
				_makeModel = value;
			}

		}

		public string LastCalibrationDate
		{
			get
			{
				return _lastCalibrationDate;
			}

			set
			{
				_lastCalibrationDate = value;
			}

		}
		#region IComparable Members

		/// <summary>
		/// Any argument that is not an Instrument, null included, throws ArgumentException.
		/// Otherwise only MakeModel is compared, so instruments with different serials can compare
		/// equal.
		/// </summary>
		public int CompareTo(object right)
		{
			if(!(right is Instrument)) throw new ArgumentException("Argument is not an Instrument", "right");
			
			Instrument r = right as Instrument;
			return this.MakeModel.ToString().CompareTo(r.MakeModel.ToString());
		}

		#endregion
	}
}
