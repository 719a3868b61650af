using System.Collections.Generic;
using System.Data;

namespace SytaVo.Controls
{
    /// <summary>
    /// The report of a report definition (.rdlc) over the given data: the program's name for
    /// IReports.IReport.
    /// </summary>
    public class RaportViewer : IReports.IReport
    {
        public RaportViewer(IEnumerable<DataSet> dane, string raport_file, string nazwa, bool resource = true, string[] subreports = null)
            : base(dane, raport_file, nazwa, resource, subreports)
        {
        }
    }
}
