/*
 * Turns an operator picked in a combo box and one or two picked dates into a DataView row filter
 * that compares whole days, and maps that state to and from a short text form. DateGridFilter
 * holds the settings and builds the expression. The nested DateFilterControl owns the combo box
 * and date pickers, lays them out, and reports input through RaiseChanged, which calls the base
 * OnChanged. The _updating flag suppresses change reports while the control refills its operators
 * or parses text, and a single change is raised afterwards.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters
{
	/// <summary>
	/// A date filter: an operator (=, &lt;&gt;, &lt;, &gt;, &lt;=, &gt;=, and "between" when
	/// <see cref="ShowInBetweenOperator"/> is set) and one or two dates. Dates compare by day.
	/// The filter control's Text holds the filter in a short form ("&gt;=2020-05-31",
	/// "2020-01-01..2020-12-31"), so callers can save and restore it as text.
	/// </summary>
	public class DateGridFilter : GridFilterBase
	{
		internal const string Between = "..";
		/// <summary>
		/// The first entry, "", means no filter and is selected when nothing else matches.
		/// </summary>
		private static readonly string[] Operators = { "", "=", "<>", "<", ">", "<=", ">=" };

		private readonly DateFilterControl _control;
		private bool _showInBetweenOperator;

		public DateGridFilter()
		{
			_control = new DateFilterControl(this);
		}

		public override Control FilterControl
		{
			get { return _control; }
		}

		public bool ShowInBetweenOperator
		{
			get { return _showInBetweenOperator; }
			set
			{
				if (_showInBetweenOperator == value)
					return;
				_showInBetweenOperator = value;
				// Refilling keeps the current operator if it is still offered; removing "between"
				// while it is selected resets to "" and raises a change.
				_control.FillOperators();
			}
		}

		public override bool HasFilter
		{
			get { return _control.Operator.Length > 0; }
		}

		public override string GetFilter(string columnName)
		{
			string op = _control.Operator;
			if (op.Length == 0)
				return "";
			string col = QuoteColumn(columnName);
			// Every operator becomes a half-open day range, so the time part of stored values does
			// not matter: "=" with 2020-05-31 gives "(col >= #05/31/2020# AND col <
			// #06/01/2020#)", and ">" gives "col >= #06/01/2020#".
			DateTime from = _control.From.Date;
			DateTime nextDay = from.AddDays(1);
			switch (op)
			{
				case "=":
					return "(" + col + " >= " + Literal(from) + " AND " + col + " < " + Literal(nextDay) + ")";
				case "<>":
					return "(" + col + " < " + Literal(from) + " OR " + col + " >= " + Literal(nextDay) + ")";
				case "<":
					return col + " < " + Literal(from);
				case ">":
					return col + " >= " + Literal(nextDay);
				case "<=":
					return col + " < " + Literal(nextDay);
				case ">=":
					return col + " >= " + Literal(from);
				case Between:
					DateTime a = from, b = _control.To.Date;
					// Dates picked in reverse order are swapped, so the range is still valid.
					if (b < a) { DateTime t = a; a = b; b = t; }
					return "(" + col + " >= " + Literal(a) + " AND " + col + " < " + Literal(b.AddDays(1)) + ")";
			}
			return "";
		}

		private static string Literal(DateTime date)
		{
			// DataView expressions read #...# dates as month/day/year; the invariant culture keeps
			// local date formats out of the expression.
			return "#" + date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
		}

		public override void SetFilter(string filter)
		{
			_control.Text = filter;
		}

		public override void Clear()
		{
			_control.Text = "";
		}

		internal void RaiseChanged()
		{
			OnChanged();
		}

		internal string[] AvailableOperators()
		{
			if (!_showInBetweenOperator)
				return Operators;
			// A new array with ".." appended is built, so the shared static list is never
			// modified.
			string[] all = new string[Operators.Length + 1];
			Operators.CopyTo(all, 0);
			all[Operators.Length] = Between;
			return all;
		}

		/// <summary>The control of a <see cref="DateGridFilter"/>: operator box and date pickers.</summary>
		public class DateFilterControl : UserControl
		{
			private readonly DateGridFilter _owner;
			private readonly ComboBox _operator;
			private readonly DateTimePicker _from;
			private readonly DateTimePicker _to;
			private bool _updating;

			internal DateFilterControl(DateGridFilter owner)
			{
				_owner = owner;
				_operator = new ComboBox();
				_operator.DropDownStyle = ComboBoxStyle.DropDownList;
				_from = new DateTimePicker();
				_from.Format = DateTimePickerFormat.Short;
				_to = new DateTimePicker();
				_to.Format = DateTimePickerFormat.Short;
				Controls.Add(_to);
				Controls.Add(_from);
				Controls.Add(_operator);
				FillOperators();
				_operator.SelectedIndexChanged += (s, e) => { LayoutParts(); Changed(); };
				// A change to the from date matters only when an operator is chosen, and a change
				// to the to date only for "between".
				_from.ValueChanged += (s, e) => { if (Operator.Length > 0) Changed(); };
				_to.ValueChanged += (s, e) => { if (Operator == Between) Changed(); };
				Height = _from.Height;
				LayoutParts();
			}

			internal string Operator
			{
				get { return _operator.SelectedItem as string ?? ""; }
			}

			internal DateTime From
			{
				get { return _from.Value; }
			}

			internal DateTime To
			{
				get { return _to.Value; }
			}

			internal void FillOperators()
			{
				// The current operator is remembered, and the list is refilled with _updating set
				// so SelectedIndexChanged reports nothing. The selection falls back to index 0,
				// and one change is raised only if the operator actually changed.
				string current = Operator;
				_updating = true;
				try
				{
					_operator.Items.Clear();
					foreach (string op in _owner.AvailableOperators())
						_operator.Items.Add(op);
					int index = _operator.Items.IndexOf(current);
					_operator.SelectedIndex = index >= 0 ? index : 0;
				}
				finally
				{
					_updating = false;
				}
				LayoutParts();
				if (Operator != current)
					Changed();
			}

			private void Changed()
			{
				if (!_updating)
					_owner.RaiseChanged();
			}

			/// <summary>The filter in short form: operator and date (yyyy-MM-dd), or "from..to".</summary>
			public override string Text
			{
				get
				{
					string op = Operator;
					if (op.Length == 0)
						return "";
					string from = _from.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
					if (op == Between)
						return from + Between + _to.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
					return op + from;
				}
				set
				{
					_updating = true;
					try
					{
						string text = (value ?? "").Trim();
						string op = "";
						DateTime from = _from.Value, to = _to.Value;
						// Requiring between > 0 means text must come before "..". The range form
						// is accepted only when "between" is offered and both halves parse.
						int between = text.IndexOf(Between, StringComparison.Ordinal);
						if (between > 0 && _owner.ShowInBetweenOperator
							&& TryParse(text.Substring(0, between), out from)
							&& TryParse(text.Substring(between + Between.Length), out to))
						{
							op = Between;
						}
						else if (text.Length > 0)
						{
							// Each prefix is tried in order, and the rest of the text must parse
							// as a date for that prefix to count.
							foreach (string candidate in new[] { "<>", "<=", ">=", "<", ">", "=" })
							{
								if (text.StartsWith(candidate, StringComparison.Ordinal) && TryParse(text.Substring(candidate.Length), out from))
								{
									op = candidate;
									break;
								}
							}
						}
						// Text that does not parse leaves op as "", so the pickers keep their
						// values and the selection goes to index 0, which clears the filter.
						if (op.Length > 0)
						{
							_from.Value = from;
							if (op == Between)
								_to.Value = to;
						}
						_operator.SelectedIndex = Math.Max(0, _operator.Items.IndexOf(op));
					}
					finally
					{
						_updating = false;
					}
					LayoutParts();
					// A change is raised even if the parsed state equals the previous one.
					_owner.RaiseChanged();
				}
			}

			private static bool TryParse(string text, out DateTime date)
			{
				// Only the exact yyyy-MM-dd form is accepted.
				return DateTime.TryParseExact(text.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
			}

			protected override void OnResize(EventArgs e)
			{
				base.OnResize(e);
				LayoutParts();
			}

			private void LayoutParts()
			{
				// Guards against calls made before the constructor has created the parts.
				if (_operator == null)
					return;
				// For example, width 200 with "between": the operator box gets 44, the remaining
				// 156 is split into 78 for each picker; without "between", the from picker gets
				// all 156.
				int opWidth = Math.Min(Width, 44);
				_operator.SetBounds(0, 0, opWidth, Height);
				int rest = Math.Max(0, Width - opWidth);
				bool between = Operator == Between;
				_from.Visible = Operator.Length > 0;
				_to.Visible = between;
				int pickerWidth = between ? rest / 2 : rest;
				_from.SetBounds(opWidth, 0, pickerWidth, Height);
				_to.SetBounds(opWidth + pickerWidth, 0, rest - pickerWidth, Height);
			}
		}
	}
}
