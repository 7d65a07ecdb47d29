using System;
using System.Text;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.FilterableDataGrid.GridFilters
{
	/// <summary>
	/// A text box filter: keeps the rows whose column, read as text, contains the typed text
	/// (case-insensitive, as DataView compares).
	/// </summary>
	public class TextGridFilter : GridFilterBase
	{
		private readonly TextBox _textBox;

		public TextGridFilter()
		{
			_textBox = new TextBox();
			_textBox.TextChanged += (s, e) => OnChanged();
		}

		public override Control FilterControl
		{
			get { return _textBox; }
		}

		public override bool HasFilter
		{
			get { return _textBox.Text.Trim().Length > 0; }
		}

		public override string GetFilter(string columnName)
		{
			if (!HasFilter)
				return "";
			return "Convert(" + QuoteColumn(columnName) + ", 'System.String') LIKE '*" + EscapeLikeValue(_textBox.Text.Trim()) + "*'";
		}

		public override void SetFilter(string filter)
		{
			// Takes back the text of a filter made by GetFilter.
			int start = filter == null ? -1 : filter.IndexOf("LIKE '*", StringComparison.Ordinal);
			if (start < 0)
			{
				_textBox.Text = filter ?? "";
				return;
			}
			start += 7;
			int end = filter.LastIndexOf("*'", StringComparison.Ordinal);
			string value = end > start ? filter.Substring(start, end - start) : "";
			_textBox.Text = UnescapeLikeValue(value);
		}

		public override void Clear()
		{
			_textBox.Text = "";
		}

		/// <summary>Quotes doubled; the LIKE wildcards * and % and the brackets go in brackets.</summary>
		internal static string EscapeLikeValue(string value)
		{
			StringBuilder sb = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				switch (c)
				{
					case '*':
					case '%':
					case '[':
					case ']':
						sb.Append('[').Append(c).Append(']');
						break;
					case '\'':
						sb.Append("''");
						break;
					default:
						sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		private static string UnescapeLikeValue(string value)
		{
			return value.Replace("[*]", "*").Replace("[%]", "%").Replace("[[]", "[").Replace("[]]", "]").Replace("''", "'");
		}
	}
}
