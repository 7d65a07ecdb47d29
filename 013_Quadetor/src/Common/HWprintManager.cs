using System;
using System.Collections.Generic;

namespace Quadetor.Common
{
	/// <summary>
	/// Maps the HW print byte a device reports with protocol 4 to its print type (enum HWprint).
	/// </summary>
	public class HWprintManager
	{
		private static HWprintManager _instance = new HWprintManager();
		private List<PrintType> _printTypes;

		public static HWprintManager GetInstance { get { return _instance; } }

		public class PrintType
		{
			public static readonly PrintType Unknown = new PrintType((int)HWprint.Unknown, HWprint.Unknown.ToString());

			public int Index;
			public string Name;

			public PrintType(int index, string name)
			{
				Index = index;
				Name = name;
			}

			public override string ToString() { return Name; }
		}

		public void Init()
		{
			_printTypes = new List<PrintType>();
			foreach (HWprint p in Enum.GetValues(typeof(HWprint)))
				_printTypes.Add(p == HWprint.Unknown ? PrintType.Unknown : new PrintType((int)p, p.ToString()));
		}

		/// <summary>
		/// A print byte with no HWprint value gives PrintType.Unknown.
		/// </summary>
		public PrintType GetPrintType(int index)
		{
			if (_printTypes == null) Init();
			foreach (PrintType p in _printTypes)
				if (p.Index == index) return p;
			return PrintType.Unknown;
		}
	}
}
