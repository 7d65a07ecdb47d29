using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
namespace AudioConsole.Interfaces
{
	/// <summary>
	/// Interface for Audiograms ability to be serialized to or deserialized from binary form.
	/// </summary>
	public interface ISerializeAbstractAudiogram
	{
        /// <summary>
        /// Parses an masurememnt conductions' Presented and Response settings from given
        /// Blobreader.
        /// </summary>
        /// <param name="br">a BlobReader object which has had a read pointer 
        /// set to point to the start of the data for the Presented and Response settings.</param>
        void ParseMeasCond(BlobReader br);

		/// <summary>
		/// Parses an audiogram's data from a byte array / stream.
		/// </summary>
		/// <param name="br">Blob reader to read the serialized audiogram from</param>
		void Parse(BlobReader br);

        /// <summary>
        /// Parses audiopoints and markers.
        /// </summary>
        /// <param name="br">Blob reader to read data from.</param>
        void ParseAudioPointCurve(BlobReader br);
	}
}
