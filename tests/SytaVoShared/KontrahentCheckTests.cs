/*
 * Points the register gateway at a loopback prefix from WykazVatTests, serves one canned JSON
 * answer per query, and runs the VAT-status and bank-account checks against it. The VAT check
 * reads the active status and request id from the answer, while its Opis shows that saving the
 * query failed. The account check reads a two-subject answer. A contractor with neither NIP nor
 * REGON gets a fixed message.
 */
using System;
using System.Windows.Forms;
using global::SytaVo.Classes;
using pl.gov.mf.api;
using Tests.PlGov;
using Xunit;

namespace Tests.SytaVoShared
{
    public class KontrahentCheckTests
    {
        // The contractors' "VAT status" and "bank account" checks ask the register (a loopback
        // listener here) and read its answer; with no database the record of the query fails.
        [Fact]
        public void Check_ReadsTheRegister_ThenRecordsTheQuery()
        {
            string prefix = WykazVatTests.Prefix();
            // Bramka.Adres is static, so every later check in this test goes to the local
            // listener.
            Bramka.Adres = prefix;

            var vat = new KontrahentCheckVATActive(5, "FIRMA", "5260001246", "");
            var asked = WykazVatTests.Serve(prefix, 200, "{\"result\":{\"subject\":{\"nip\":\"5260001246\",\"statusVat\":\"Czynny\"},\"requestId\":\"r1\"}}");
            KontrahentCheckVATActive.CheckKontrahentTask(vat);
            Assert.StartsWith("/api/search/nip/5260001246", asked.Result);
            Assert.True(vat.CzyCzynny);
            Assert.Equal("r1", vat.RequestID);
            Assert.StartsWith("Błąd zapisu sprawdzania statusu podatnika", vat.Opis);

            using (var okno = new Form())
            {
                var konto = new KontrahentCheckKonto(okno, 5, "FIRMA", "", "012345678", "12105000000000000000000001");
                // Only the second of the two subjects carries the REGON passed to the check.
                WykazVatTests.Serve(prefix, 200, "{\"result\":{\"subjects\":[{\"nip\":\"1111111111\",\"regon\":\"999\"},{\"nip\":\"5260001246\",\"regon\":\"012345678\"}],\"requestId\":\"r2\"}}");
                KontrahentCheckKonto.CheckKontrahentTask(konto);
                Assert.True(konto.KontoOK);
                Assert.Equal("r2", konto.RequestID);
            }

            var brak = new KontrahentCheckVATActive(6, "X", "", "");
            KontrahentCheckVATActive.CheckKontrahentTask(brak);
            Assert.Equal("Brak numeru NIP lub REGON", brak.Opis);
        }
    }
}
