using System;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters
{
	/// <summary>
	/// What the grid filters share: the Changed event, custom placement and disposal of the
	/// filter control.
	/// </summary>
	public abstract class GridFilterBase : IGridFilter
	{
		public event EventHandler Changed;

		public abstract Control FilterControl { get; }

		public abstract bool HasFilter { get; }

		public bool UseCustomFilterPlacement { get; set; }

		public abstract string GetFilter(string columnName);

		public abstract void SetFilter(string filter);

		public abstract void Clear();

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>A column name as the DataView filter syntax wants it: in brackets, ] and \ escaped.</summary>
		protected static string QuoteColumn(string columnName)
		{
			return "[" + columnName.Replace("\\", "\\\\").Replace("]", "\\]") + "]";
		}

		public void Dispose()
		{
			if (FilterControl != null)
				FilterControl.Dispose();
		}
	}
}
