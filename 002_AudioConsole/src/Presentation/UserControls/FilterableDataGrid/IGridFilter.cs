using System;
namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	#region Usings
	using System;
	using System.Windows.Forms;
	#endregion

	#region Implementation
	/// <summary>
	/// Encapsulates a preceding control which will be used for filtering purposes.
	/// </summary>
	public interface IGridFilter : IDisposable
	{
		#region Events
		/// <summary>
		/// Occurs when value or filter statement was changed.
		/// </summary>
		event EventHandler Changed;
		#endregion Events

		#region Properties
		/// <summary>
		/// Gets the underlaying filter control.
		/// </summary>
		Control FilterControl { get; }

		/// <summary>
		/// Gets a value indicating whether this <see cref="IGridFilter"/> has any filter.
		/// </summary>
		bool HasFilter { get; }

		/// <summary>
		/// Gets or sets a value indicating whether a customized placement will be used instead of the standard position.
		/// </summary>
		/// <value>True, when a customized placement will be used instead of the standard position; otherwise false.</value>
		bool UseCustomFilterPlacement { get; set; }
		#endregion Properties

		#region Implementation
		/// <summary>
		/// Returns a filterstatement for the supplied column name.
		/// </summary>
		/// <param name="columnName">Columnname which should be represented by the returned filterstatement.</param>
		/// <returns>Valid filterstatement for filterable grid.</returns>
		string GetFilter(string columnName);

		/// <summary>
		/// Applies a filter to <see cref="FilterControl"/>.
		/// </summary>
		/// <param name="filter">Filter to be applied to <see cref="FilterControl"/>.</param>
		void SetFilter(string filter);

		/// <summary>
		/// Resets the <see cref="FilterControl"/> to the default value.
		/// </summary>
		void Clear();
		#endregion Implementation
	}
	#endregion
}
