/*
 * Checks that IReport.ExportToPDF turns a minimal report file, with a page size and no content,
 * into PDF bytes whose page has that size.
 */
using System.Data;
using System.IO;
using System.Text;
using Xunit;

namespace Tests.IReports
{
    public class IReportTests
    {
        [Fact]
        public void ExportToPDF_loads_data_and_report_file_and_gives_a_pdf_of_its_page()
        {
            string rdlc = Path.GetTempFileName();
            File.WriteAllText(rdlc, "<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\">"
                + "<Page><PageHeight>29.7cm</PageHeight><PageWidth>21cm</PageWidth></Page></Report>");
            DataSet ds = new DataSet();
            ds.Tables.Add("Dane").Columns.Add("Nazwa");

            byte[] pdf = global::IReports.IReport.ExportToPDF(ds, rdlc, "Test", false);

            string text = Encoding.ASCII.GetString(pdf);
            Assert.StartsWith("%PDF", text);
            // 21 cm is 595.3 points and 29.7 cm is 841.9, so the expected box has both cut down to
            // whole points.
            Assert.Contains("/MediaBox [0 0 595 841]", text);
        }
    }
}
