using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.DokMag;
using Xunit;

namespace Tests.SytaVoDok
{
    public class DokDefinicjeTests
    {
        private const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, Prywatne).GetValue(o);
        }

        // Bilans otwarcia zaznacza i blokuje przychód i zewnętrzny; po jego odznaczeniu albo
        // wyborze kompletacji zamiast niego oba znów da się zmienić.
        [Fact]
        public void RodzajMag_BilansOtwarciaOdznaczony_OdblokowujePrzychodIZewnetrzny()
        {
            using (var okno = new frm_dok_mag_rodz_edit(0))
            {
                var bo = Pole<CheckBox>(okno, "chb_czy_bo");
                var przychod = Pole<CheckBox>(okno, "chb_czy_przychod");
                var zewnetrzny = Pole<CheckBox>(okno, "chb_czy_zewnetrzny");
                bo.Checked = true;
                Assert.False(przychod.Enabled);
                bo.Checked = false;
                Assert.True(przychod.Enabled && zewnetrzny.Enabled);
                bo.Checked = true;
                Pole<CheckBox>(okno, "chb_czy_komplet").Checked = true;
                Assert.True(przychod.Enabled && zewnetrzny.Enabled);
            }
        }

    }
}
