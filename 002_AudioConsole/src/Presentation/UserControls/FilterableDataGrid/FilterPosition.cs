namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	/// <summary>
	/// Specifies the position of the filter controls inside a cell header.
	/// </summary>
	public enum FilterPosition
	{
		/// <summary>
		/// At the top of the cell header.
		/// </summary>
		Top,
		/// <summary>
		/// At the bottom of the cell header.
		/// </summary>
		Bottom,
		/// <summary>
		/// Invokes no filter.
		/// </summary>
		Off
	}
}
