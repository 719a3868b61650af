// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft ReportViewer), which no package
// registry serves. Only what IReports.IReport calls: it holds a LocalReport; it shows nothing.
using System;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public class ReportViewer : IDisposable
    {
        private LocalReport _localReport = new LocalReport();

        public ProcessingMode ProcessingMode { get; set; }

        public LocalReport LocalReport { get { return _localReport; } }

        public void Dispose()
        {
            _localReport.Dispose();
        }
    }
}
