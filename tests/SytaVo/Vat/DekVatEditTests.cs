/*
 * Drives the VAT-7 editor forms without showing them, reaching their private controls and methods
 * by reflection. It checks the arithmetic of the return lines, the parsing of typed amounts, and a
 * VAT-ZD entry's round trip through its own edit window. Tests that change static or thread state
 * (App.OknoGlowne, the thread culture) restore it in finally, so later tests do not inherit it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using global::SytaVo;
using global::SytaVo.Ewidencja.DekVAT;
using pl.gov.briletec.ZAL;
using Xunit;

namespace Tests.SytaVo.Vat
{
    public class DekVatEditTests
    {
        private const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, so the
        /// call throws NullReferenceException; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, Prywatne).GetValue(o);
        }

        // VAT-7 (17): P.41 is the sum of poz. 16 … 37 less poz. 38 and 39, recomputed as they are
        // typed.
        [Fact]
        public void Edit17_P041_FollowsP037_AndSubtractsP039()
        {
            using (var frm = new frm_dekvat_edit_17(0, 0, 0, false))
            {
                Pole<TextBox>(frm, "P016").Text = "100";
                Pole<TextBox>(frm, "P037").Text = "10";
                Pole<TextBox>(frm, "P039").Text = "5";

                // Worked: 100 + 10 − 5 = 105, with no other position filled in.
                Assert.Equal("105", Pole<TextBox>(frm, "P041").Text);
            }
        }

        // An amount typed with two decimals keeps both of them.
        [Fact]
        public void Edit17_AmountKeepsTwoDecimals()
        {
            using (var frm = new frm_dekvat_edit_17(0, 0, 0, false))
                Assert.Equal(12.34m, frm.StringToDecimalNullable("12.34"));
        }

        // Under English regional settings (comma groups thousands) a comma typed as the decimal
        // mark still reads as one.
        [Fact]
        public void AmountParse_CommaDecimalUnderEnglishCulture()
        {
            CultureInfo dawna = Thread.CurrentThread.CurrentCulture;
            // Under en-US a culture-based decimal parse treats the comma as a group separator and
            // reads "7,5" as 75. The culture is put back in finally because the thread is reused
            // by other tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Assert.Equal(7.5m, global::eDeklaracje.NumericTextHelper.StringToDecimalNullable("7,5"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = dawna;
            }
        }

        // VAT-7 (20), VAT-ZD attachment: an entry edited with OK is changed in the attachment (not
        // only in the grid), and showing the attachment again lists each entry once.
        [Fact]
        public void Edit20_VatZd_EditIsStored_AndReloadListsOnce()
        {
            using (var glowne = new global::SytaVo.Controls.OknoGlowneForm())
            using (var frm = new frm_dekvat_edit_20(0, 0, 0, false))
            {
                // The VAT-ZD edit window opens as an MDI child of App.OknoGlowne, so the main
                // window is set and shown before the edit starts.
                App.OknoGlowne = glowne;
                try
                {
                    glowne.Show();
                    var zd = new VAT_ZD_1_v3();
                    zd.PozycjeSzczegolowe.P_B = new[] { new VAT_ZD_1_v3.TPozycjeSzczegoloweP_B { P_BB = "Stary", P_BD2 = DateTime.Today, P_BE = DateTime.Today } };
                    typeof(frm_dekvat_edit_20).GetField("_zalacznik_VATZD", Prywatne).SetValue(frm, zd);
                    MethodInfo reload = typeof(frm_dekvat_edit_20).GetMethod("ReloadVATZD", Prywatne);
                    // Reloading twice checks that the grid is refilled rather than added to: one
                    // entry must still give one row.
                    reload.Invoke(frm, null);
                    reload.Invoke(frm, null);
                    var dtg = Pole<DataGridView>(frm, "dtg_vatzd");
                    Assert.Single(dtg.Rows);

                    typeof(frm_dekvat_edit_20).GetMethod("dtg_vatzd_edit", Prywatne).Invoke(frm, new object[] { dtg.Rows[0] });
                    var okno = Assert.IsType<frm_dekvat_zd_edit>(Assert.Single(glowne.MdiChildren));
                    // The edit window's fields sit in its first container. Setting the first
                    // TextBox there changes P_BB, and the container's only Button is the one that
                    // stores the edit.
                    var kontrolki = okno.Controls[0].Controls.Cast<Control>().ToList();
                    kontrolki.OfType<TextBox>().First().Text = "Nowy";
                    kontrolki.OfType<Button>().Single().PerformClick();

                    Assert.Equal("Nowy", zd.PozycjeSzczegolowe.P_B[0].P_BB);
                }
                finally
                {
                    App.OknoGlowne = null;
                }
            }
        }
    }
}
