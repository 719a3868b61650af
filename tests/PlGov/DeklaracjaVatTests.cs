using System;
using System.Data;
using pl.gov.briletec.VAT;
using Xunit;

namespace Tests.PlGov
{
    public class DeklaracjaVatTests
    {
        [Fact]
        public void VatUe_GeneratedByCode_LoadsAndSerializes()
        {
            DeklaracjaVAT d = DeklaracjaVAT.Generuj("VAT-UE (4)", "2-0E");
            Assert.Equal(DeklaracjaVAT_Numer.VATUE, d.VATNumer);

            var t = new DataTable();
            foreach (var c in new[] { "P001", "P004", "P005", "P006", "P007", "P008_nazwa", "P008_regon", "poz_a", "poz_b", "poz_c", "poz_d" })
                t.Columns.Add(c);
            foreach (var c in new[] { "czy_towar_dostawa", "czy_towar_nabycie", "czy_usluga_dostawa" })
                t.Columns.Add(c, typeof(bool));
            t.Rows.Add("5260001246", "3", "2025", "1471", "1", "Firma", "012345678", "DE", "DE123", "1000.4", "1", true, false, false);
            t.Rows.Add("5260001246", "3", "2025", "1471", "1", "Firma", "012345678", "FR", "FR99", "200", "", false, false, true);
            d.LoadData(t);
            string xml = d.Serialize();

            Assert.Contains("<KodUrzedu>1471</KodUrzedu>", xml);
            Assert.Contains("<etd:NIP>5260001246</etd:NIP>", xml);
            Assert.Contains("<P_Da>DE</P_Da>", xml);
            Assert.Contains("<P_Dc>1000</P_Dc>", xml);
            Assert.Contains("<P_Ua>FR</P_Ua>", xml);
            Assert.DoesNotContain("P_Na", xml);

            Assert.Throws<NotSupportedException>(() => DeklaracjaVAT.Generuj("VAT-X (1)", ""));
        }
    }
}
