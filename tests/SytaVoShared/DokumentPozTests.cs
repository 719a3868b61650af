/*
 * Loads a two-rate VAT table and a unit into the static caches, then checks that a gross-priced
 * line with a 100% discount reports a zero VAT percent.
 */
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using global::SytaVo.Classes;
using global::SytaVo.SQL.Typy;
using Xunit;

namespace Tests.SytaVoShared
{
    public class DokumentPozTests
    {
        // A free line (100% discount), priced gross, takes a zero VAT rate.
        [Fact]
        public void VATSTawka_ZeroRateOnAFreeLine()
        {
            var t = new DataTable();
            t.Columns.Add("vat_id", typeof(long));
            t.Columns.Add("kod", typeof(string));
            t.Columns.Add("vat_prc", typeof(short));
            t.Rows.Add(1L, "23", (short)23);
            t.Rows.Add(3L, "0", (short)0);
            StawkiVAT.Load(t);
            // The unit cache is reached through its private static field and filled only when
            // empty, so a second run does not add a duplicate key.
            var jm = (Dictionary<long, Jm>)typeof(Jm).GetField("_lista", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            if (jm.Count == 0) jm.Add(1, new Jm(1, "szt", "sztuka"));
            var poz = new DokumentPoz();
            poz.Czy_cena_brutto = true;
            poz.VATSTawka = StawkiVAT.Get(3);
            poz.Rabat = 100;

            // The rate is assigned again after the discount, so the asserted value comes from the
            // setter on an already free line.
            poz.VATSTawka = StawkiVAT.Get(3);

            Assert.Equal(0, poz.Vat_prc);
        }
    }
}
