// Stand-in for FastReport's designer control (FastReport.Design.StandardDesigner.DesignerControl,
// not served): instead of a layout editor it lists the report's template texts and its registered
// data sources (enabled ones marked), refreshed by RefreshLayout.
using System.Windows.Forms;
using FastReport.Data;

namespace FastReport.Design.StandardDesigner
{
    public class DesignerControl : UserControl
    {
        private readonly ListBox _list = new ListBox();
        private Report _report;

        public DesignerControl()
        {
            _list.Dock = DockStyle.Fill;
            Controls.Add(_list);
        }

        public Report Report
        {
            get { return _report; }
            set { _report = value; RefreshLayout(); }
        }

        public void RefreshLayout()
        {
            _list.Items.Clear();
            if (_report == null)
                return;
            _list.Items.Add("Template: " + _report.FileName);
            foreach (DataSourceBase source in _report.DataSources)
                _list.Items.Add((source.Enabled ? "[x] " : "[ ] ") + source.Name + " (" + (source.Table == null ? 0 : source.Table.Columns.Count) + " columns)");
            if (_report.PreparedLines != null)
                foreach (string line in _report.PreparedLines)
                    _list.Items.Add(line);
        }
    }
}
