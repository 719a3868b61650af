/*
 * Checks that Potwierdzenie.Deserialize picks the UPO class by the root's namespace, accepting
 * v4-3 and v3 and refusing v9. It also checks that FirstDocKsefNr is the KSeF number of the first
 * of two documents, and that WriteTo fills the report DataSet with a row per document.
 */
using System;
using System.Text;
using pl.gov.ksef;
using Xunit;

namespace Tests.KSeF
{
    public class PotwierdzenieTests
    {
        /// <summary>
        /// A receipt with two Dokument elements, the second holding only a KSeF number, so taking
        /// the second instead of the first would show in the assertions.
        /// </summary>
        private static byte[] Upo(string ns)
        {
            return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Potwierdzenie xmlns=\"" + ns + "\">"
                + "<NazwaPodmiotuPrzyjmujacego>Ministerstwo Finansów</NazwaPodmiotuPrzyjmujacego><NumerReferencyjnySesji>20250101-SO-1</NumerReferencyjnySesji>"
                + "<Uwierzytelnienie><IdKontekstu><Nip>1234567890</Nip></IdKontekstu><NumerReferencyjnyTokenaKSeF>T1</NumerReferencyjnyTokenaKSeF></Uwierzytelnienie>"
                + "<KodFormularza>FA (3)</KodFormularza>"
                + "<Dokument><NipSprzedawcy>1234567890</NipSprzedawcy><NumerKSeFDokumentu>1234567890-20250101-0A0A0A-0A</NumerKSeFDokumentu><NumerFaktury>FV/1</NumerFaktury><TrybWysylki>Offline</TrybWysylki></Dokument>"
                + "<Dokument><NumerKSeFDokumentu>second</NumerKSeFDokumentu></Dokument></Potwierdzenie>");
        }

        [Fact]
        public void Deserialize_picks_the_version_and_gives_the_first_KSeF_number_and_report_rows()
        {
            Potwierdzenie upo = Potwierdzenie.Deserialize(Upo("http://upo.schematy.mf.gov.pl/KSeF/v4-3"));
            var ds = new pl.gov.ksef.Reports.ds_upo();
            upo.WriteTo(ds);

            Assert.IsType<pl.gov.ksef.UPO_v4_3.Potwierdzenie>(upo);
            Assert.Equal("1234567890-20250101-0A0A0A-0A", upo.FirstDocKsefNr);
            // The report row's IdKontekstu comes from the Nip under Uwierzytelnienie/IdKontekstu.
            Assert.Equal("1234567890", ds.Potwierdzenie.Rows[0]["IdKontekstu"]);
            Assert.Equal(2, ds.Dokument.Rows.Count);
            Assert.Equal("Offline", ds.Dokument.Rows[0]["TrybWysylki"]);
            // IReport finds the report definition in the assembly of the first table's type.
            Assert.NotNull(ds.Tables[0].GetType().Assembly.GetManifestResourceStream(Potwierdzenie.RaportName));
            // The same content under the v3 namespace still gives the first document's number.
            Assert.Equal("1234567890-20250101-0A0A0A-0A", Potwierdzenie.Deserialize(Upo("http://upo.schematy.mf.gov.pl/KSeF/v3")).FirstDocKsefNr);
        }

        [Fact]
        public void Deserialize_refuses_an_unknown_version()
        {
            Assert.Throws<NotSupportedException>(() => Potwierdzenie.Deserialize(Upo("http://upo.schematy.mf.gov.pl/KSeF/v9")));
        }
    }
}
