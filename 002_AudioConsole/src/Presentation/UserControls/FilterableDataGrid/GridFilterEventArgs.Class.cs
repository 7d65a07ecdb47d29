using System;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	/// <summary>
	/// Data of an event concerning an <see cref="IGridFilter"/>; a handler may replace the filter.
	/// </summary>
	public class GridFilterEventArgs : EventArgs
	{
		public GridFilterEventArgs(DataGridViewColumn column, IGridFilter gridFilter)
		{
			Column = column;
			GridFilter = gridFilter;
		}

		/// <summary>The column the filter belongs to.</summary>
		public DataGridViewColumn Column { get; private set; }

		/// <summary>The filter; a handler may set another one.</summary>
		public IGridFilter GridFilter { get; set; }
	}
}
