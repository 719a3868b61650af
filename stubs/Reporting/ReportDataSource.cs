// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource and ReportDataSourceCollection
// (Microsoft ReportViewer), which no package registry serves: a named data value and their list.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource> { }
}
