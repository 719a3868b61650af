using System;
using global::SytaVo;
using miroTra.Forms.DokKSeF;
using miroTra.SQL;
using Xunit;

namespace Tests.SytaVoShared
{
    public class KSeFListaTests
    {
        // The e-invoice lists of the main window name the direction and the user's branch, and a
        // working mode other than production, so that a test session is not taken for the real one.
        [Fact]
        public void Title_NamesTheModeOnlyOutsideProduction()
        {
            try
            {
                PS_Usr.ParametryKSeFReload(new DokKSeFUsr(1, true, true, 1, "jan", 1, "Oddział 1", "", "", "", "", DateTime.Now));
                using (var f = new frm_dok_ksef_lista(frm_dok_ksef_lista.ZakupSprzedaz.Zakup))
                    Assert.EndsWith("zakupu - Oddział 1   ( Demo )", f.Text);
                PS_Usr.ParametryKSeFReload(new DokKSeFUsr(1, true, true, 1, "jan", 2, "Oddział 1", "", "", "", "", DateTime.Now));
                using (var f = new frm_dok_ksef_lista(frm_dok_ksef_lista.ZakupSprzedaz.Sprzedaz))
                    Assert.EndsWith("sprzedaży - Oddział 1", f.Text);
            }
            finally
            {
                PS_Usr.ParametryKSeFReload(null);
            }
        }
    }
}
