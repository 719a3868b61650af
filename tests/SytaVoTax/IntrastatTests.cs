using System;
using System.Data;
using Xunit;

namespace Tests.SytaVoTax
{
    public class IntrastatTests
    {
        // The CN code dictionary as the Intrastat code picker reads it (pDekIntSlo_lst): each row
        // an entry whose ID is its dekint_slo_id; a NULL name stays empty, columns it doesn't
        // know are passed over.
        [Fact]
        public void DekIntSlo_ParsesDictionaryRows()
        {
            var t = new DataTable();
            t.Columns.Add("dekint_slo_id", typeof(long));
            t.Columns.Add("kod");
            t.Columns.Add("nazwa");
            t.Columns.Add("czy_przyczepa", typeof(bool));
            t.Rows.Add(7L, "87162000", "Przyczepy", true);
            t.Rows.Add(9L, "01012100", DBNull.Value, false);

            var ls = global::SytaVo.Intrastat.DekIntSlo.Parse(t);

            Assert.Equal(2, ls.Count);
            Assert.Equal(7L, ls[0].ID);
            Assert.Equal("87162000", ls[0].Kod);
            Assert.Equal("Przyczepy", ls[0].Nazwa);
            Assert.Equal(9L, ls[1].ID);
            Assert.Equal("", ls[1].Nazwa);
            Assert.Empty(global::SytaVo.Intrastat.DekIntSlo.Parse(t.Clone()));
        }
    }
}
