using System.IO;
using System.Text;

namespace AudioConsole.BusinessLogic
{
	/// <summary>
	/// Writes the Noah binary layout: little-endian 16/32-bit values and fixed-width UTF-16 text
	/// fields.
	/// </summary>
	public class BlobWriter : BinaryWriter
	{
		public BlobWriter(Stream output) : base(output, Encoding.Unicode)
		{
		}

		/// <summary>Writes exactly <paramref name="length"/> wide characters: the text cut to that width, padded with NULs.</summary>
		public void WriteStringWChars(string value, int length)
		{
			char[] chars = new char[length];
			if (value != null)
				value.CopyTo(0, chars, 0, System.Math.Min(value.Length, length));
			Write(Encoding.Unicode.GetBytes(chars));
		}
	}
}
