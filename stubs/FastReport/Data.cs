// Stand-in for FastReport.Data (FastReport .NET, not served): data sources registered with a report.
using System.Data;

namespace FastReport.Data
{
    public class DataComponentBase
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
    }

    public class DataSourceBase : DataComponentBase
    {
        public DataTable Table { get; protected set; }
    }

    public class TableDataSource : DataSourceBase
    {
        public TableDataSource(string name, DataTable table)
        {
            Name = name;
            Table = table;
        }
    }
}
