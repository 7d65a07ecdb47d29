// Stand-in for FastReport.Report (FastReport .NET, not served): the called members only.
// Load reads a .frx template (XML; data sources named in its Dictionary are enabled when registered); Prepare turns it into text lines: each object's Text with its
// [Table.Column] fields filled from the registered data (a DataBand repeats per row of its source),
// followed by every enabled data source's rows ("COLUMN: value"). Export hands these lines to the
// export; ShowPrepared opens a window that lists them; Print prints them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    public class PrintSettings
    {
        public bool ShowDialog { get; set; } = true;
        public string Printer { get; set; } = "";
        public int Copies { get; set; } = 1;
    }

    public class Report : IDisposable
    {
        private readonly List<DataSourceBase> _dataSources = new List<DataSourceBase>();
        private XmlDocument _template;
        // data sources the template's Dictionary uses (enabled when such data is registered)
        private readonly Dictionary<string, bool> _templateSources = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private List<string> _prepared;

        public Report()
        {
            PrintSettings = new PrintSettings();
        }

        public string FileName { get; set; } = "";
        public string ReportName { get; private set; } = "";
        public PrintSettings PrintSettings { get; private set; }

        /// <summary>Lines of the last Prepare (null before it).</summary>
        public IList<string> PreparedLines
        {
            get { return _prepared; }
        }

        public IEnumerable<DataSourceBase> DataSources
        {
            get { return _dataSources; }
        }

        public void Load(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "Report")
                throw new FormatException("Not a report template: " + fileName);
            _template = doc;
            _templateSources.Clear();
            foreach (XmlElement source in doc.DocumentElement.SelectNodes("Dictionary/*"))
                if (source.GetAttribute("Name") != "")
                    _templateSources[source.GetAttribute("Name")] = source.GetAttribute("Enabled") != "false";
            FileName = fileName;
            ReportName = doc.DocumentElement.GetAttribute("ReportInfo.Name");
            if (ReportName == "")
                ReportName = System.IO.Path.GetFileNameWithoutExtension(fileName);
            _prepared = null;
        }

        /// <summary>
        /// This stub registers only the tables; FastReport's RegisterData(DataSet) also registers
        /// the relations between them.
        /// </summary>
        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
                RegisterData(table, table.TableName);
        }

        public void RegisterData(DataTable data, string name)
        {
            _dataSources.RemoveAll(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            TableDataSource added = new TableDataSource(name, data);
            bool enabled;
            if (_templateSources.TryGetValue(name, out enabled))
                added.Enabled = enabled;
            _dataSources.Add(added);
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return _dataSources.Find(d => string.Equals(d.Name, alias, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// This stub always returns true; FastReport's Prepare returns false when preparing is
        /// cancelled or fails.
        /// </summary>
        public bool Prepare()
        {
            List<string> lines = new List<string>();
            if (_template != null)
                AddTemplateLines(_template.DocumentElement, null, null, lines);

            foreach (DataSourceBase source in _dataSources)
            {
                if (!source.Enabled || source.Table == null)
                    continue;
                lines.Add("");
                lines.Add("[" + source.Name + "]");
                foreach (DataRow row in source.Table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    foreach (DataColumn column in source.Table.Columns)
                    {
                        string value = Convert.ToString(row[column]);
                        if (!string.IsNullOrEmpty(value))
                            lines.Add(column.ColumnName + ": " + value);
                    }
                    lines.Add("");
                }
            }
            _prepared = lines;
            return true;
        }

        private void AddTemplateLines(XmlElement element, DataSourceBase bandSource, DataRow bandRow, List<string> lines)
        {
            if (element.Name == "DataBand" && element.GetAttribute("DataSource") != "")
            {
                DataSourceBase source = GetDataSource(element.GetAttribute("DataSource"));
                if (source == null || !source.Enabled || source.Table == null)
                    return;
                foreach (DataRow row in source.Table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    foreach (XmlNode child in element.ChildNodes)
                        if (child is XmlElement) AddTemplateLines((XmlElement)child, source, row, lines);
                }
                return;
            }

            if (element.HasAttribute("Text"))
                lines.Add(FillFields(element.GetAttribute("Text"), bandSource, bandRow));

            foreach (XmlNode child in element.ChildNodes)
                if (child is XmlElement) AddTemplateLines((XmlElement)child, bandSource, bandRow, lines);
        }

        private string FillFields(string text, DataSourceBase bandSource, DataRow bandRow)
        {
            // Only [Source.Column] references are filled in; bracketed text without a dot, such as
            // [Date] or [Page#], stays as written, where FastReport evaluates it as an expression.
            return Regex.Replace(text, @"\[([^\.\[\]]+)\.([^\[\]]+)\]", m =>
            {
                string table = m.Groups[1].Value;
                string column = m.Groups[2].Value;
                DataRow row = null;
                if (bandSource != null && string.Equals(bandSource.Name, table, StringComparison.OrdinalIgnoreCase))
                    row = bandRow;
                else
                {
                    DataSourceBase source = GetDataSource(table);
                    if (source != null && source.Enabled && source.Table != null && source.Table.Rows.Count > 0)
                        row = source.Table.Rows[0];
                }
                if (row == null || !row.Table.Columns.Contains(column))
                    return "";
                return Convert.ToString(row[column]);
            });
        }

        public void Refresh()
        {
            if (_prepared != null)
                Prepare();
        }

        public void ShowPrepared(bool modal)
        {
            if (_prepared == null)
                Prepare();
            Form preview = new Form();
            preview.Text = Config.PreviewSettings.Text != "" ? Config.PreviewSettings.Text : ReportName;
            if (Config.PreviewSettings.Icon != null)
                preview.Icon = Config.PreviewSettings.Icon;
            preview.Size = new Size(700, 800);
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            list.Items.AddRange(_prepared.ToArray());
            preview.Controls.Add(list);
            if (modal)
                preview.ShowDialog();
            else
                preview.Show();
        }

        public void Print()
        {
            if (_prepared == null)
                Prepare();
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = ReportName;
                // This stub never reads Printer or Copies, so the job goes to the dialog's choice
                // or the default printer; FastReport uses them to pick the printer and the number
                // of copies.
                if (PrintSettings.ShowDialog)
                {
                    using (PrintDialog dialog = new PrintDialog())
                    {
                        dialog.Document = document;
                        if (dialog.ShowDialog() != DialogResult.OK)
                            return;
                    }
                }
                int next = 0;
                document.PrintPage += (s, e) =>
                {
                    using (Font font = new Font("Arial", 10))
                    {
                        float y = e.MarginBounds.Top;
                        while (next < _prepared.Count && y + font.Height <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(_prepared[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.Height;
                        }
                    }
                    e.HasMorePages = next < _prepared.Count;
                };
                document.Print();
            }
        }

        public void Export(ExportBase export, string fileName)
        {
            if (_prepared == null)
                Prepare();
            export.Export(this, fileName);
        }

        public void Clear()
        {
            _dataSources.Clear();
            _prepared = null;
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
