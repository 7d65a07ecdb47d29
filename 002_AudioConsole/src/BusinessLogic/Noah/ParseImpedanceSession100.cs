/*
 * Converts between bytes and an ImpedanceSession100. ParseData wraps the bytes in a MemoryStream
 * and BlobReader for the session constructor to read, and EncodeData has the session write through
 * a BlobWriter and then returns the stream's bytes.
 */
using System.IO;

namespace AudioConsole.BusinessLogic.Noah
{
	/// <summary>Turns a Noah ImpedanceSession100 blob into its object and back.</summary>
	public static class ParseImpedanceSession100
	{
		public static ImpedanceSession100 ParseData(byte[] data)
		{
			using (MemoryStream ms = new MemoryStream(data))
			using (BlobReader br = new BlobReader(ms))
			{
				return new ImpedanceSession100(br);
			}
		}

		public static byte[] EncodeData(ImpedanceSession100 session)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (BlobWriter bw = new BlobWriter(ms))
				{
					session.EncodeData(bw);
				}
				return ms.ToArray();
			}
		}
	}
}
