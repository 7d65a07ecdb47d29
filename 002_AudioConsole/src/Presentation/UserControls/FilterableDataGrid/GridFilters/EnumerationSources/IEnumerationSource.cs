using System;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters.EnumerationSources
{
	#region Usings
	#endregion

	#region Implementation
	/// <summary>
	/// Represents a set of <see cref="Enum"/> such as a field
	/// of an entity or a lookup table.
	/// </summary>
	public interface IEnumerationSource
	{
		#region Implementation
		/// <summary>
		/// Gets a collection of all values.
		/// </summary>
		object[] AllValues { get; }

		/// <summary>
		/// Returns a filterstatement for a supplied value.
		/// </summary>
		/// <param name="value">A value used for filtering.</param>
		/// <returns>Filterstatement for a supplied value.</returns>
		string GetFilterFromValue(object value);

		/// <summary>
		/// Returns a value for a valid supplied filterstatement.
		/// </summary>
		/// <param name="filter">Filterstatement to convert to value.</param>
		/// <returns>Value for a valid supplied filterstatement.</returns>
		object GetValueFromFilter(string filter);
		#endregion Implementation
	}
	#endregion
}
