using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.DokMag;
using global::SytaVo.WdrDok;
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

        // Wzór wydruku o nazwie z ukośnikiem trafia do edytora jako plik w katalogu tymczasowym,
        // a zamknięcie edytora po zamknięciu okna wzoru niczego nie wywraca.
        [Fact]
        public void WzorWydruku_NazwaZUkosnikiem_IEdytorZamknietyPoOknie()
        {
            var okno = new frm_wdrdok_edit(0, 0);
            okno.CreateControl();
            Pole<Control>(okno, "txt_nazwa").Text = "Faktura/Korekta";
            typeof(frm_wdrdok_edit).GetMethod("btn_edit_Click", Prywatne).Invoke(okno, new object[] { null, EventArgs.Empty });
            string plik = Pole<string>(okno, "_report_path");
            Assert.True(File.Exists(plik));
            File.Delete(plik);

            okno.Dispose();
            var zamkniety = typeof(frm_wdrdok_edit).GetMethod("_processEdit_Exited", Prywatne);
            Assert.Null(Record.Exception(() => zamkniety.Invoke(okno, new object[] { null, EventArgs.Empty })));
        }
    }
}
