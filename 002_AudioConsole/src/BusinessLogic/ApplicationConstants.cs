namespace AudioConsole.BusinessLogic
{
	/// <summary>Widths (in wide characters) of the description fields of a measurement condition.</summary>
	public static class ApplicationConstants
	{
		public const int _TransDescrMaxLength = 16;
		public const int _HiDescrMaxLength = 16;
		public const int _AUXParmMaxLength = 16;
		public const int _WordListMaxLength = 16;
	}
}

namespace AudioConsole.Globals
{
	public static class Constants
	{
		/// <summary>Value of a field that is not set (Noah "NA").</summary>
		public const short Masking_NA = -32767;
	}
}
