using System.IO;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts;
using FastReport;
using FastReport.Design.StandardDesigner;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Window that holds one FastReport report: the template file is loaded into Report, and
    /// DesignControl (the designer) works on the same report. ReportManager registers the data,
    /// runs the action (preview, print, export, design) and shows the form when needed.
    /// </summary>
    public partial class ReportingForm : Form
    {
        private Report _report = new Report();
        private ReportAction _action;

        public ReportingForm(string file, ReportAction action)
        {
            InitializeComponent();
            _action = action;
            _report.Load(file);
            this.Text = Path.GetFileNameWithoutExtension(file);
            designerControl.Report = _report;
        }

        public Report Report
        {
            get { return _report; }
        }

        public DesignerControl DesignControl
        {
            get { return designerControl; }
        }

        public ReportAction Action
        {
            get { return _action; }
        }
    }
}
