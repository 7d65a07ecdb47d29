namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	/// <summary>
	/// Represents the method that handles an event concerning a <see cref="IGridFilter"/>.
	/// </summary>
	public delegate void GridFilterEventHandler(object sender, GridFilterEventArgs args);
}
