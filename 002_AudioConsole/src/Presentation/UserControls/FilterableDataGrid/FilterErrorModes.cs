using System;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	/// <summary>
	/// Specifies the way errors are handled inside a filter.
	/// </summary>
	[Flags]
	public enum FilterErrorModes
	{
		/// <summary>
		/// No error handling.
		/// </summary>
		Off = 0,
		/// <summary>
		/// An information about an error is displayed.
		/// </summary>
		General = 1,
		/// <summary>
		/// Exception messages are displayed.
		/// </summary>
		ExceptionMessage = 2,
		/// <summary>
		/// StackTraces are displayed.
		/// </summary>
		StackTrace = 4,
		/// <summary>
		/// See General | ExceptionMessage | StackTrace
		/// </summary>
		All = 7
	}
}
