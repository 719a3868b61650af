/*
 * Tests KasaFiskalna on serial ports: goods written to the register read back, an unknown unit or
 * a mismatched register code stops the job, and nested exception messages get formatted. Register
 * calls run as queued jobs, so Run subscribes to RunWorkerCompleted, starts the job and pumps the
 * message loop until a result arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KFDriver;
using KFDriver.Items;
using SytaVo.Peryferia;
using Xunit;

namespace Tests.SytaVo.Peryferia
{
    public class KasaFiskalnaTests
    {
        // Runs one queued register job of KasaFiskalna and returns its WorkData.Result.
        static object Run(KasaFiskalna kasa, Action start)
        {
            KasaFiskalna.WorkData done = null;
            kasa.RunWorkerCompleted += (s, e) => done = e.Data;
            start();
            // DoEvents keeps the message loop running while waiting; after 20 seconds done stays
            // null and the assertion below fails.
            for (DateTime end = DateTime.Now.AddSeconds(20); done == null && DateTime.Now < end; )
                Application.DoEvents();
            Assert.NotNull(done);
            return done.Result;
        }

        [Fact]
        public void TowaryZapisaneDoKasyWracajaPrzyOdczycie()
        {
            var kasa = new KasaFiskalna((ProtokolEnum)1, "COM71", null);
            var chleb = new TowarItem("Chleb", "101", 1, "KG", "A", 4.5m, 3, false, false, "");
            Assert.Equal(true, Run(kasa, () => kasa.TowarySet(new List<TowarItem> { chleb })));
            // Writing the item sets its JmNr, so unit KG is expected to become 2.
            Assert.Equal(2, chleb.JmNr);
            var odczyt = Assert.IsType<List<TowarItem>>(Run(kasa, kasa.TowaryGet));
            Assert.Equal("101", Assert.Single(odczyt).KodPLU);
        }

        [Fact]
        public void NieznanaJednostkaIObcaKasaPrzerywajaPraceZKasa()
        {
            var kasa = new KasaFiskalna((ProtokolEnum)1, "COM72", null);
            var towar = new TowarItem("Woda", "102", 1, "op.", "A", 2m, 0, false, false, "");
            var blad = Assert.IsType<Exception>(Run(kasa, () => kasa.TowarySet(new List<TowarItem> { towar })));
            // The error message names the unknown unit in square brackets.
            Assert.Contains("[op.]", blad.Message);

            var obca = new KasaFiskalna((ProtokolEnum)1, "COM72", "INNA-KASA");
            var kex = Assert.IsType<KasaException>(Run(obca, obca.TowaryGet));
            Assert.Equal("Nieprawidłowy kod unikatowy kasy", kex.Message);
        }

        [Fact]
        public void ErrorMessagePodajeKodBleduKasy()
        {
            var exc = new Exception("A", new KasaException("B", new KasaException("C", "00")));
            // Each nested message goes on its own line, and the innermost KasaException's code is
            // prefixed in brackets.
            Assert.Equal("A" + Environment.NewLine + "B" + Environment.NewLine + "[00] C", KasaFiskalna.ErrorMessage(exc));
        }
    }
}
