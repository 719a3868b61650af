using System.Data;
using global::SytaVo.Controls;
using global::SytaVo.SQL;
using Xunit;

namespace Tests.SytaVoShared
{
    public class ComboDokumentTests
    {
        // The document picker turns the row of a cash document, as its list procedure returns
        // it, into the item it shows: id, symbol, kind and contractor.
        [Fact]
        public void GetDokumentByObiekt_ReadsTheCashDocument()
        {
            var dt = new DataTable();
            foreach (var c in new[] { "dokkas_id", "rodzaj_id", "kontrahent_id" }) dt.Columns.Add(c, typeof(long));
            foreach (var c in new[] { "symbol", "kontrahent_nazwa" }) dt.Columns.Add(c, typeof(string));
            dt.Rows.Add(40L, 3L, 9L, "KP 4/2026", "Firma");

            var item = ComboDokument.ComboDokumentItem.GetDokumentByObiekt(Obiekt.DokKas, dt);

            Assert.Equal(40, item.ID);
            Assert.Equal("KP 4/2026", item.Symbol);
            Assert.Equal(3, item.Rodzaj_id);
            Assert.IsType<DokKas>(item.BaseDokument);
        }
    }
}
