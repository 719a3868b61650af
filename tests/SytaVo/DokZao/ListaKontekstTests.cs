/*
 * Calls the orders list's private Zaznaczenie method by reflection over two hand-filled, selected
 * grid rows and checks the fields of the object it returns. The form's SelectionChanged handler is
 * detached first, so selecting rows in the test does not run it. Column indexes are looked up
 * through the form's private column fields.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.SytaVo.DokZao
{
    public class ListaKontekstTests
    {
        /// <summary>
        /// Flags for private instance members, used for every reflective lookup below.
        /// </summary>
        private const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic;

        // The menu of the orders list acts on the chosen orders: their ids, the buyer only when
        // all share it, the currency 0 when mixed, gross when any is gross, the descriptions joined.
        [Fact]
        public void Zaznaczenie_SharedBuyerOnly_MixedCurrencyZero()
        {
            using (var lista = new global::SytaVo.DokZao.frm_dok_zao_lista())
            {
                var dtg = (DataGridView)typeof(global::SytaVo.DokZao.frm_dok_zao_lista).GetField("dtg_lista", Prywatne).GetValue(lista);
                // CreateDelegate builds a delegate with the same target and method as the one the
                // form attached. Delegates with equal target and method compare equal, so
                // RemoveEventHandler detaches the form's handler.
                typeof(DataGridView).GetEvent("SelectionChanged").RemoveEventHandler(dtg, Delegate.CreateDelegate(typeof(EventHandler), lista, "dtg_lista_SelectionChanged"));
                // Maps a column suffix to its index through the form's private field named
                // dtg_lista_ plus that suffix.
                Func<string, int> kol = n => ((DataGridViewColumn)lista.GetType().GetField("dtg_lista_" + n, Prywatne).GetValue(lista)).Index;
                for (int i = 0; i < 2; i++)
                {
                    DataGridViewRow row = dtg.Rows[dtg.Rows.Add()];
                    // Every cell starts as an empty string, so columns not set below hold a value
                    // rather than null.
                    foreach (DataGridViewCell c in row.Cells) c.Value = "";
                    row.Cells[kol("dokzao_id")].Value = 10L + i;
                    row.Cells[kol("symbol")].Value = "ZO/" + i;
                    row.Cells[kol("czy_brutto")].Value = i == 1;
                    row.Cells[kol("czy_split_payment")].Value = false;
                    row.Cells[kol("data_zak")].Value = DBNull.Value;
                    // Rows differ in currency (143 and 144) and buyer (5 and 6) but share receiver
                    // 7; only row 1 is gross.
                    row.Cells[kol("waluta_id")].Value = 143L + i;
                    row.Cells[kol("status_id")].Value = 1L;
                    row.Cells[kol("kontrahent_id")].Value = 5L + i;
                    row.Cells[kol("odbiorca_id")].Value = 7L;
                    row.Cells[kol("opis")].Value = "o" + i;
                    row.Selected = true;
                }
                // Zaznaczenie takes no arguments; pole reads the public fields of the object it
                // returns.
                object k = lista.GetType().GetMethod("Zaznaczenie", Prywatne).Invoke(lista, null);
                Func<string, object> pole = n => k.GetType().GetField(n).GetValue(k);
                Assert.Equal(2, ((global::SytaVo.SQL.Typy.DDane)pole("dok_ids")).Count);
                // Buyers 5 and 6 differ, so no buyer; receiver 7 is shared, so it is kept.
                Assert.Null(pole("kontrahent"));
                Assert.Equal(7L, ((global::SytaVo.Classes.Kontrahent)pole("odbiorca")).Kontrahent_id);
                // Currencies 143 and 144 differ, so the currency is 0.
                Assert.Equal(0L, pole("waluta_id"));
                Assert.Equal(true, pole("czy_brutto"));
                Assert.Equal(true, pole("is_null"));
                // Joined with NewLine, the second row's description comes first.
                Assert.Equal("o1" + Environment.NewLine + "o0", pole("opis"));
            }
        }
    }
}
