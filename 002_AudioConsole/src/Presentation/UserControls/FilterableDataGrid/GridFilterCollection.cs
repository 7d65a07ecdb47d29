using System;
using System.Collections.Generic;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	/// <summary>
	/// The filters of a <see cref="FilterableDataGrid"/>, in column order, each known by the data
	/// property name of its column.
	/// </summary>
	public class GridFilterCollection : List<IGridFilter>
	{
		private readonly Dictionary<IGridFilter, string> _dataPropertyNames = new Dictionary<IGridFilter, string>();

		public GridFilterCollection()
		{
		}

		public void Add(IGridFilter filter, string dataPropertyName)
		{
			Add(filter);
			_dataPropertyNames[filter] = dataPropertyName;
		}

		/// <summary>The data property name of the filter's column, or null.</summary>
		public string GetDataPropertyName(IGridFilter filter)
		{
			string name;
			return filter != null && _dataPropertyNames.TryGetValue(filter, out name) ? name : null;
		}

		/// <summary>The filter of the column with this data property name (case-insensitive), or null.</summary>
		public IGridFilter GetByDataPropertyName(string dataPropertyName)
		{
			foreach (IGridFilter filter in this)
			{
				string name = GetDataPropertyName(filter);
				if (name != null && string.Equals(name, dataPropertyName, StringComparison.OrdinalIgnoreCase))
					return filter;
			}
			return null;
		}

		/// <summary>The filters of the given type (and, with includeDerivedTypes, of types derived from it).</summary>
		public GridFilterCollection FilterByGridFilterType(Type gridFilterType, bool includeDerivedTypes)
		{
			GridFilterCollection result = new GridFilterCollection();
			if (gridFilterType == null)
				return result;
			foreach (IGridFilter filter in this)
			{
				Type type = filter.GetType();
				if (type == gridFilterType || (includeDerivedTypes && gridFilterType.IsAssignableFrom(type)))
					result.Add(filter, GetDataPropertyName(filter));
			}
			return result;
		}
	}
}
