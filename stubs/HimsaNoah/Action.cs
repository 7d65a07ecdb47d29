// Stand-in for Himsa.Noah.Modules (the Noah module SDK): a Noah action, one stored measurement
// with its data type and its public and private data blocks.
using System;

namespace Himsa.Noah.Modules
{
	public class DataType
	{
		public int Code { get; set; }
		public int Format { get; set; }
		public int FormatExt { get; set; }
	}

	public class Action
	{
		private byte[] _publicData = new byte[0];
		private byte[] _privateData = new byte[0];

		/// <summary>0 until the action is stored in a session.</summary>
		public int Id { get; set; }
		public DateTime CreateDate { get; set; } = DateTime.Now;
		public DateTime ActionGroup { get; set; }
		public string Description { get; set; } = "";
		public string UserInitials { get; set; } = "";
		public int DeviceType { get; set; }
		/// <summary>The module that stored the action (0 until it is stored).</summary>
		public int ModuleId { get; set; }
		public DataType DataType { get; set; } = new DataType();

		public byte[] GetPublicData() { return _publicData; }
		public void SetPublicData(byte[] data) { _publicData = data ?? new byte[0]; }
		public byte[] GetPrivateData() { return _privateData; }
		public void SetPrivateData(byte[] data) { _privateData = data ?? new byte[0]; }

		/// <summary>
		/// The action in the given data format. Converting between Noah data formats is the host's
		/// work; the stand-in holds no converter, so it gives a copy only when the action is
		/// already in that format and refuses any other conversion.
		/// </summary>
		public Action ConvertData(int format)
		{
			if (DataType.Format != format)
				throw new NotSupportedException("The Noah stand-in cannot convert format " + DataType.Format + " to " + format + ".");
			Action copy = (Action)MemberwiseClone();
			copy.DataType = new DataType { Code = DataType.Code, Format = DataType.Format, FormatExt = DataType.FormatExt };
			copy._publicData = (byte[])_publicData.Clone();
			copy._privateData = (byte[])_privateData.Clone();
			return copy;
		}
	}
}
