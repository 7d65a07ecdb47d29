using System.IO;
using System.Text;

namespace AudioConsole.BusinessLogic
{
	/// <summary>
	/// Reads the Noah binary layout: little-endian 16/32-bit values and fixed-width UTF-16 text
	/// fields.
	/// </summary>
	public class BlobReader : BinaryReader
	{
		public BlobReader(Stream input) : base(input, Encoding.Unicode)
		{
		}

		/// <summary>Reads a field of exactly <paramref name="length"/> wide characters; the text ends at the first NUL.</summary>
		public string ReadStringWChars(int length)
		{
			byte[] bytes = ReadBytes(length * 2);
			string s = Encoding.Unicode.GetString(bytes);
			int end = s.IndexOf('\0');
			return end >= 0 ? s.Substring(0, end) : s;
		}
	}
}
