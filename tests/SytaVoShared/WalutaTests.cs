using System;
using global::SytaVo.Classes;
using Xunit;

namespace Tests.SytaVoShared
{
    public class WalutaTests
    {
        // The rate import from the bank's files: the table file gives its publication date and
        // each currency with its unit and the average rate as written (decimal comma).
        [Fact]
        public void ParseFile_ReadsTheTableOfRates()
        {
            var t = Waluta.ParseFile("<?xml version=\"1.0\" encoding=\"ISO-8859-2\"?><tabela_kursow typ=\"A\"><numer_tabeli>001/A/NBP/2024</numer_tabeli>"
                + "<data_publikacji>2024-01-02</data_publikacji><pozycja><nazwa_waluty>dolar amerykański</nazwa_waluty><przelicznik>1</przelicznik>"
                + "<kod_waluty>USD</kod_waluty><kurs_sredni>3,9432</kurs_sredni></pozycja><pozycja><nazwa_waluty>jen (Japonia)</nazwa_waluty>"
                + "<przelicznik>100</przelicznik><kod_waluty>JPY</kod_waluty><kurs_sredni>2,7806</kurs_sredni></pozycja></tabela_kursow>");

            Assert.Equal(new DateTime(2024, 1, 2), t.DataPublikacji);
            Assert.Equal(2, t.Pozycje.Length);
            Assert.Equal("JPY", t.Pozycje[1].Kod);
            Assert.Equal(100, t.Pozycje[1].Przelicznik);
            Assert.Equal("3,9432", t.Pozycje[0].Kurs);
        }
    }
}
