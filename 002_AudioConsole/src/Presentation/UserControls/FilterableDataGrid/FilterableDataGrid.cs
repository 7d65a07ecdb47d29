/*
 * Hosts a DataGridView together with a panel of per-column filter controls made by the filter
 * factory, and turns their combined input into a row filter on the grid's data source. Binding a
 * source or changing the factory runs EnsureFilters, which keeps one filter per data property name
 * (case-insensitive), reuses filters that still have a column and disposes the rest. PlaceFilters
 * then lines each control up over its column whenever columns, scrolling or size change. Input
 * reaches RefreshFilters through Filter_Changed or focus events, depending on RefreshMode.
 * RefreshFilters builds the statement with GetFilterStatement, writes it to a DataView, a
 * DataTable's DefaultView or an IBindingListView, and raises AfterFiltersChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilterFactories;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid
{
	/// <summary>
	/// A DataGridView with a row of filter controls, one above each column, made by
	/// <see cref="FilterFactory"/>. The filters together (joined by AND) filter the rows of the
	/// bound list (a DataView, a DataTable's default view or a BindingSource).
	/// </summary>
	public class FilterableDataGrid : UserControl
	{
		private readonly DataGridView _grid;
		private readonly Panel _filterPanel;
		private readonly Label _filterLabel;
		private IGridFilterFactory _filterFactory;
		/// <summary>
		/// Looks up the live filter by column property name, so columns whose names differ only in
		/// case share one filter; it must hold the same objects as _gridFilters.
		/// </summary>
		private readonly Dictionary<string, IGridFilter> _filtersByProperty = new Dictionary<string, IGridFilter>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Holds the same filters in display order with their property names; EnsureFilters
		/// replaces it as a whole, so a list returned earlier by GetGridFilters is not updated.
		/// </summary>
		private GridFilterCollection _gridFilters = new GridFilterCollection();
		private FilterPosition _filterBoxPosition = FilterPosition.Top;
		private RefreshMode _refreshMode = RefreshMode.OnInput;
		private LogicalOperators _operator = LogicalOperators.And;
		private string _baseFilter = "";
		/// <summary>
		/// Set while RefreshFilters runs, so a nested call returns at once instead of recursing.
		/// </summary>
		private bool _refreshing;

		/// <summary>Raised after the filters were applied to the rows.</summary>
		public event EventHandler AfterFiltersChanged;

		public FilterableDataGrid()
		{
			_grid = new DataGridView();
			_grid.Dock = DockStyle.Fill;
			_grid.AllowUserToAddRows = false;
			// Columns exist only after binding completes, so filters are synced here.
			_grid.DataBindingComplete += (s, e) => EnsureFilters();
			// Any change that moves a column on screen re-places the filter controls.
			_grid.ColumnWidthChanged += (s, e) => PlaceFilters();
			_grid.ColumnDisplayIndexChanged += (s, e) => PlaceFilters();
			_grid.ColumnStateChanged += (s, e) => PlaceFilters();
			_grid.RowHeadersWidthChanged += (s, e) => PlaceFilters();
			_grid.Scroll += (s, e) => PlaceFilters();
			_grid.Resize += (s, e) => PlaceFilters();

			_filterLabel = new Label();
			_filterLabel.AutoSize = false;
			_filterLabel.TextAlign = ContentAlignment.MiddleLeft;
			_filterLabel.Text = "Filter";

			_filterPanel = new Panel();
			// The panel is a text box's preferred height plus 4, which leaves the 2-pixel top and
			// bottom margins used by PlaceFilters.
			_filterPanel.Height = new TextBox().PreferredHeight + 4;
			_filterPanel.Dock = DockStyle.Top;
			_filterPanel.Controls.Add(_filterLabel);

			// The Fill grid is added before the docked panel, so the panel docks first and the
			// grid takes the remaining space.
			Controls.Add(_grid);
			Controls.Add(_filterPanel);
			// Going through the property subscribes to the factory's Changed event and runs
			// RecreateFilters; there are no columns yet, so no filters are made.
			FilterFactory = new DefaultGridFilterFactory();
		}

		/// <summary>The grid that shows the rows.</summary>
		[Browsable(false)]
		public DataGridView EmbeddedDataGridView
		{
			get { return _grid; }
		}

		[DefaultValue(null), AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return _grid.DataSource; }
			set
			{
				_grid.DataSource = value;
				// Filters are synced right away, and the current statement is then applied to the
				// new source.
				EnsureFilters();
				RefreshFilters();
			}
		}

		public IGridFilterFactory FilterFactory
		{
			get { return _filterFactory; }
			set
			{
				// Unsubscribing stops the old factory from rebuilding this grid's filters.
				if (_filterFactory != null)
					_filterFactory.Changed -= FilterFactory_Changed;
				// A null value falls back to a default factory, so the field is never null after
				// construction.
				_filterFactory = value ?? new DefaultGridFilterFactory();
				_filterFactory.Changed += FilterFactory_Changed;
				// All filters are rebuilt, so any text typed into the filters is lost.
				RecreateFilters();
			}
		}

		/// <summary>Text in front of the filter controls (over the row headers).</summary>
		public string FilterText
		{
			get { return _filterLabel.Text; }
			set { _filterLabel.Text = value; }
		}

		public bool FilterTextVisible
		{
			get { return _filterLabel.Visible; }
			set { _filterLabel.Visible = value; }
		}

		/// <summary>Where the filter row is: above or below the grid, or not at all (no filtering).</summary>
		public FilterPosition FilterBoxPosition
		{
			get { return _filterBoxPosition; }
			set
			{
				_filterBoxPosition = value;
				// With Off, GetFilterStatement ignores the column filters, and the refresh leaves
				// only BaseFilter applied.
				_filterPanel.Visible = value != FilterPosition.Off;
				_filterPanel.Dock = value == FilterPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
				RefreshFilters();
			}
		}

		/// <summary>When input in a filter control refreshes the rows.</summary>
		public RefreshMode RefreshMode
		{
			get { return _refreshMode; }
			set { _refreshMode = value; }
		}

		/// <summary>How the column filters are joined.</summary>
		public LogicalOperators Operator
		{
			get { return _operator; }
			set { _operator = value; RefreshFilters(); }
		}

		/// <summary>A filter that always applies, besides the column filters.</summary>
		public string BaseFilter
		{
			get { return _baseFilter; }
			// Null is stored as "" because GetFilterStatement reads Length.
			set { _baseFilter = value ?? ""; RefreshFilters(); }
		}

		/// <summary>The filters, in column order.</summary>
		public GridFilterCollection GetGridFilters()
		{
			return _gridFilters;
		}

		/// <summary>The filter of a column, or null.</summary>
		public IGridFilter GetGridFilter(DataGridViewColumn column)
		{
			IGridFilter filter;
			return column != null && _filtersByProperty.TryGetValue(PropertyName(column), out filter) ? filter : null;
		}

		private static string PropertyName(DataGridViewColumn column)
		{
			// Unbound columns fall back to their Name.
			return string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
		}

		private void FilterFactory_Changed(object sender, EventArgs e)
		{
			RecreateFilters();
		}

		private void RecreateFilters()
		{
			// Every filter is unhooked, removed from the panel and disposed, so EnsureFilters
			// finds none and asks the factory for a fresh filter per column.
			foreach (IGridFilter filter in _filtersByProperty.Values)
			{
				filter.Changed -= Filter_Changed;
				_filterPanel.Controls.Remove(filter.FilterControl);
				filter.Dispose();
			}
			_filtersByProperty.Clear();
			_gridFilters = new GridFilterCollection();
			EnsureFilters();
			RefreshFilters();
		}

		/// <summary>Makes a filter for every column that has none, keeping the filters (and their input) of columns still there.</summary>
		private void EnsureFilters()
		{
			if (_filterFactory == null)
				return;
			GridFilterCollection filters = new GridFilterCollection();
			HashSet<string> present = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			// Begin/EndGridFilterCreation are called only when at least one new filter is needed,
			// and the finally block pairs End with Begin even if CreateGridFilter throws.
			bool creating = false;
			try
			{
				foreach (DataGridViewColumn column in SortedColumns())
				{
					string name = PropertyName(column);
					// When several columns have the same property name, only the first in display
					// order is added to the collection.
					if (!present.Add(name))
						continue;
					IGridFilter filter;
					if (!_filtersByProperty.TryGetValue(name, out filter))
					{
						if (!creating)
						{
							_filterFactory.BeginGridFilterCreation();
							creating = true;
						}
						filter = _filterFactory.CreateGridFilter(column);
						// A null filter leaves the column without a filter; it is not stored, so
						// the next EnsureFilters asks the factory again.
						if (filter == null)
							continue;
						_filtersByProperty[name] = filter;
						filter.Changed += Filter_Changed;
						if (filter.FilterControl != null)
						{
							// The lambdas read _refreshMode when the event fires, so a later
							// RefreshMode change takes effect without rehooking.
							filter.FilterControl.Enter += (s, e) => { if (_refreshMode == RefreshMode.OnEnter || _refreshMode == RefreshMode.OnEnterOrLeave) RefreshFilters(); };
							filter.FilterControl.Leave += (s, e) => { if (_refreshMode == RefreshMode.OnLeave || _refreshMode == RefreshMode.OnEnterOrLeave) RefreshFilters(); };
							_filterPanel.Controls.Add(filter.FilterControl);
						}
					}
					filters.Add(filter, name);
				}
			}
			finally
			{
				if (creating)
					_filterFactory.EndGridFilterCreation();
			}
			// The keys are copied first because removing entries while enumerating the dictionary
			// would throw.
			foreach (string name in new List<string>(_filtersByProperty.Keys))
			{
				if (present.Contains(name))
					continue;
				IGridFilter stale = _filtersByProperty[name];
				stale.Changed -= Filter_Changed;
				_filterPanel.Controls.Remove(stale.FilterControl);
				stale.Dispose();
				_filtersByProperty.Remove(name);
			}
			_gridFilters = filters;
			PlaceFilters();
		}

		private List<DataGridViewColumn> SortedColumns()
		{
			List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
			foreach (DataGridViewColumn column in _grid.Columns)
				columns.Add(column);
			columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
			return columns;
		}

		/// <summary>Puts each filter control over its column.</summary>
		private void PlaceFilters()
		{
			// The label covers the row-header area; when the headers are hidden its width is 0.
			int left = _grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0;
			_filterLabel.SetBounds(0, 2, Math.Max(0, left), _filterPanel.Height - 4);
			foreach (DataGridViewColumn column in _grid.Columns)
			{
				IGridFilter filter = GetGridFilter(column);
				// Filters with custom placement position their own controls.
				if (filter == null || filter.FilterControl == null || filter.UseCustomFilterPlacement)
					continue;
				// Before the handle exists, and for columns scrolled out of view, the rectangle is
				// empty, so the control is hidden. For example, a column at x 40 with width 100
				// gets bounds (40, 2, 100, panel height - 4).
				Rectangle rect = _grid.IsHandleCreated ? _grid.GetColumnDisplayRectangle(column.Index, false) : Rectangle.Empty;
				if (!column.Visible || rect.Width <= 0)
				{
					filter.FilterControl.Visible = false;
					continue;
				}
				filter.FilterControl.SetBounds(rect.Left, 2, rect.Width, _filterPanel.Height - 4);
				filter.FilterControl.Visible = true;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			PlaceFilters();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			PlaceFilters();
		}

		private void Filter_Changed(object sender, EventArgs e)
		{
			// Only OnInput reacts to every change; the other modes refresh on Enter or Leave.
			if (_refreshMode == RefreshMode.OnInput)
				RefreshFilters();
		}

		/// <summary>The filter statement made of the base filter and the column filters.</summary>
		public string GetFilterStatement()
		{
			StringBuilder columns = new StringBuilder();
			if (_filterBoxPosition != FilterPosition.Off)
			{
				// Each non-empty part is wrapped in parentheses and joined, for example "(A) OR
				// (B)".
				string joiner = _operator == LogicalOperators.And ? " AND " : " OR ";
				foreach (IGridFilter filter in _gridFilters)
				{
					if (!filter.HasFilter)
						continue;
					string part = filter.GetFilter(_gridFilters.GetDataPropertyName(filter));
					if (string.IsNullOrEmpty(part))
						continue;
					if (columns.Length > 0)
						columns.Append(joiner);
					columns.Append('(').Append(part).Append(')');
				}
			}
			if (_baseFilter.Length == 0)
				return columns.ToString();
			if (columns.Length == 0)
				return _baseFilter;
			// The base filter is always joined with AND, whatever Operator is set to: base "X = 1"
			// with "(A) OR (B)" gives "(X = 1) AND ((A) OR (B))".
			return "(" + _baseFilter + ") AND (" + columns + ")";
		}

		/// <summary>Applies the filters to the rows again and raises AfterFiltersChanged.</summary>
		public void RefreshFilters()
		{
			if (_refreshing)
				return;
			_refreshing = true;
			try
			{
				string statement = GetFilterStatement();
				// Other sources, or binding lists that do not support filtering, are left
				// unfiltered, but the event is still raised.
				object source = _grid.DataSource;
				DataView view = source as DataView;
				if (view == null && source is DataTable)
					view = ((DataTable)source).DefaultView;
				if (view != null)
				{
					// The filter is assigned only when it differs, so the view is not refiltered
					// needlessly.
					if (view.RowFilter != statement)
						view.RowFilter = statement;
				}
				else if (source is IBindingListView)
				{
					IBindingListView list = (IBindingListView)source;
					if (list.SupportsFiltering && list.Filter != statement)
					{
						// An empty statement clears the filter with RemoveFilter instead of
						// setting an empty Filter.
						if (statement.Length == 0)
							list.RemoveFilter();
						else
							list.Filter = statement;
					}
				}
			}
			finally
			{
				_refreshing = false;
			}
			// The event is raised after every call that is not nested, whether or not the
			// statement changed.
			AfterFiltersChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
