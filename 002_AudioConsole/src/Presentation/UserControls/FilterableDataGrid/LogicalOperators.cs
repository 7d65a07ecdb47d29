namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	/// <summary>
	/// Specifies the logical operator used when concatenating filters.
	/// </summary>
	public enum LogicalOperators
	{
		/// <summary>
		/// And	Logical conjunction.
		/// </summary>
		And,
		/// <summary>
		/// Or	Logical include OR.
		/// </summary>
		Or
	}
}
