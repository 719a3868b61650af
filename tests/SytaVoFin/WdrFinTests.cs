using System.Data;
using SytaVo;
using SytaVo.Controls;
using SytaVo.Ksi;
using Xunit;

namespace Tests.SytaVoFin
{
    public class WdrFinTests
    {
        // The ZUS contribution list is printed from the rows the tax records window hands over,
        // with one line of the filters it was made with.
        [Fact]
        public void WykazZus_PrintsTheRowsItIsGivenWithItsFilters()
        {
            var dt = new DataTable();
            dt.Columns.Add("nazwisko");
            dt.Rows.Add("Kowalski");
            dt.Rows.Add("Nowak");
            using (var okno = new OknoGlowneForm())
            {
                var wdr = new WdrWykazZus(okno, dt) { Rok = "2025", Msc = "11" };
                wdr.PrepareRaport();

                var ds = Assert.IsType<ds_zus>(wdr.DataSet);
                Assert.Equal(2, ds.dane.Rows.Count);
                var filtr = Assert.Single(ds.filtry);
                Assert.Equal("2025", filtr["rok"]);
                Assert.Equal("11", filtr["msc"]);
            }
        }
    }
}
