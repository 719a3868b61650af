/*
 * Writes a posting template (FinAutomat) and a statement definition (FinRap) to temporary files
 * with WriteXML, then reads them back with ReadXML. The tests check that names, flags, decimals,
 * dates and child lists survive the round trip.
 */
using System;
using System.IO;
using System.Linq;
using SytaVo.Finanse.XML;
using Xunit;

namespace Tests.SytaVoFin
{
    // The export and import of posting templates (frm_fin_definicje) and of financial statement
    // definitions (frm_finRap_lista) go through these files.
    public class FinDefinicjeXmlTests
    {
        [Fact]
        public void Automat_WrittenOverAnOldFile_ReadsBackWithItsLinesAndVariables()
        {
            string plik = Path.GetTempFileName();
            // The file is first filled with text longer than the new XML, so the read succeeds
            // only if writing replaces the whole file instead of overwriting its start.
            File.WriteAllText(plik, "stary plik, dłuższy niż nowy zapis " + new string('x', 5000));
            var automat = new FinAutomat { Nazwa = "Zakup towarów", Czy_dowod = true, Sort = 3 };
            // 12.34m checks that the amount keeps both decimals through the file's text form.
            automat.Pozycje.Add(new FinAutomat.Poz { Konto_WN = "330", Konto_MA = "202-1", Wyrazenie = "netto", Wartosc = 12.34m, Czy_dwustr = true });
            automat.Zmienne.Add(new FinAutomat.Zmn { Zmienna = "netto", Konto = "330", Strona = true });
            automat.WriteXML(plik);

            var wczytany = FinAutomat.ReadXML(plik);
            File.Delete(plik);

            Assert.Equal("Zakup towarów", wczytany.Nazwa);
            Assert.True(wczytany.Czy_dowod);
            Assert.Equal(3, wczytany.Sort);
            var poz = Assert.Single(wczytany.Pozycje);
            Assert.Equal("202-1", poz.Konto_MA);
            Assert.Equal(12.34m, poz.Wartosc);
            Assert.True(poz.Czy_dwustr);
            Assert.Equal("330", Assert.Single(wczytany.Zmienne).Konto);
        }

        [Fact]
        public void Rap_ReadsBackItsTreeOfLinesAndTheirDefinitions()
        {
            string plik = Path.GetTempFileName();
            var rap = new FinRap { Nazwa = "Bilans", Data = new DateTime(2025, 12, 31) };
            rap.Poz.Add(new FinRap.Pozycja { Finrap_poz_id = 1, Nazwa = "Aktywa" });
            rap.Poz.Add(new FinRap.Pozycja { Finrap_poz_id = 2, Finrap_poz_id_nad = 1, Nazwa = "Środki trwałe", Poziom = 1 });
            rap.Def.Add(new FinRap.Definicja { Konto = "010", Strona = true, Stala = 1.5m, Zaokr = "2" });
            rap.WriteXML(plik);

            var wczytany = FinRap.ReadXML(plik);
            File.Delete(plik);
            Assert.Equal("Bilans", wczytany.Nazwa);
            // The date is compared in full, so reading must return the same day that was written.
            Assert.Equal(new DateTime(2025, 12, 31), wczytany.Data);
            Assert.Equal(1, wczytany.Poz.Single(p => p.Nazwa == "Środki trwałe").Finrap_poz_id_nad);
            Assert.Equal("2", Assert.Single(wczytany.Def).Zaokr);
        }
    }
}
