using System;
using System.Windows.Forms;
using AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilterFactories
{
	/// <summary>
	/// Makes the filter of a column from the column's value type: a <see cref="DateGridFilter"/>
	/// for dates, else a filter of <see cref="DefaultGridFilterType"/>.
	/// </summary>
	public class DefaultGridFilterFactory : IGridFilterFactory
	{
		private Type _defaultGridFilterType = typeof(TextGridFilter);
		private int _creationDepth;

		public event EventHandler Changed;

		public event GridFilterEventHandler GridFilterCreated;

		/// <summary>Filter type used for columns of no special type; must implement IGridFilter.</summary>
		public Type DefaultGridFilterType
		{
			get { return _defaultGridFilterType; }
			set
			{
				if (value == null || !typeof(IGridFilter).IsAssignableFrom(value))
					throw new ArgumentException("The type must implement IGridFilter.", "value");
				_defaultGridFilterType = value;
				OnChanged();
			}
		}

		/// <summary>Whether new date filters offer the "between" operator.</summary>
		public bool DefaultShowDateInBetweenOperator { get; set; }

		public bool DefaultShowNumericInBetweenOperator { get; set; }

		public bool HandleEnumerationTypes { get; set; }

		public bool CreateDistinctGridFilters { get; set; }

		public int MaximumDistinctValues { get; set; }

		/// <summary>True between BeginGridFilterCreation and EndGridFilterCreation.</summary>
		public bool IsCreatingGridFilters
		{
			get { return _creationDepth > 0; }
		}

		public void BeginGridFilterCreation()
		{
			_creationDepth++;
		}

		public void EndGridFilterCreation()
		{
			if (_creationDepth > 0)
				_creationDepth--;
		}

		public IGridFilter CreateGridFilter(DataGridViewColumn column)
		{
			Type valueType = column.ValueType;
			if (valueType != null)
				valueType = Nullable.GetUnderlyingType(valueType) ?? valueType;

			IGridFilter filter;
			if (valueType == typeof(DateTime))
			{
				DateGridFilter dateFilter = new DateGridFilter();
				dateFilter.ShowInBetweenOperator = DefaultShowDateInBetweenOperator;
				filter = dateFilter;
			}
			else
			{
				filter = (IGridFilter)Activator.CreateInstance(_defaultGridFilterType);
			}

			GridFilterEventArgs args = new GridFilterEventArgs(column, filter);
			GridFilterCreated?.Invoke(this, args);
			return args.GridFilter;
		}

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
