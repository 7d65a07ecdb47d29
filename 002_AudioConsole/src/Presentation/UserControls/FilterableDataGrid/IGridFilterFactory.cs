namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	#region Usings
	using System;
	using System.Windows.Forms;
	#endregion

	#region Implementation
	/// <summary>
	/// Provides methods to create new filter controls.
	/// </summary>
	public interface IGridFilterFactory
	{
		#region Events

		/// <summary>
		/// Occurs when value or filter statement was changed.
		/// </summary>
		event EventHandler Changed;		

		/// <summary>
		/// Occurs when a new <see cref="IGridFilter"/> was created.
		/// </summary>
		event GridFilterEventHandler GridFilterCreated;
		#endregion Events

		#region Methods
		/// <summary>
		/// Marks the starting point of creating multiple instances of gridfilters.
		/// </summary>
		void BeginGridFilterCreation();

		/// <summary>
		/// Marks the ending point of creating multiple instances of gridfilters.
		/// </summary>
		void EndGridFilterCreation();
		#endregion Methods

		#region Implementation
		/// <summary>
		/// Returns a new instance of <see cref="IGridFilter"/>.
		/// </summary>
		/// <param name="column">The column for which the filter is created.</param>
		/// <returns>A new instance of <see cref="IGridFilter"/>.</returns>
		IGridFilter CreateGridFilter(DataGridViewColumn column);
		#endregion Implementation
	}
	#endregion
}
