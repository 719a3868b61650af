/*
 * Tests for the settling list window. They bind in-memory tables to its two private grids through
 * reflection, tick rows by setting selector cells, and read the settle button and the sum label
 * that the window derives from those ticks.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.Finanse;
using Xunit;

namespace Tests.SytaVoFin
{
    public class FinRozListaTests
    {
        /// <summary>
        /// Reads a private instance field by name from the object's runtime type. GetField returns
        /// null for a wrong name, so the call then throws.
        /// </summary>
        private static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Builds a one-row entry table whose account column name differs per side. The row holds
        /// finroz_id 1, account 5, contractor 7, an empty description, kwota_all and kwota equal to
        /// the given amount, kwota_roz 0, and the given currency.
        /// </summary>
        private static DataTable Wpisy(string konto, long waluta_id, decimal kwota)
        {
            var dt = new DataTable();
            dt.Columns.Add("_selected", typeof(bool));
            dt.Columns.Add("finroz_id", typeof(long));
            dt.Columns.Add(konto, typeof(long));
            dt.Columns.Add("kontrahent_id", typeof(long));
            dt.Columns.Add("opis", typeof(string));
            foreach (var c in new[] { "kwota_all", "kwota_roz", "kwota" })
                dt.Columns.Add(c, typeof(decimal));
            dt.Columns.Add("waluta_id", typeof(long));
            dt.Rows.Add(null, 1L, 5L, 7L, "", kwota, 0m, kwota, waluta_id);
            return dt;
        }

        // Settling is offered only when both sides have ticked entries, all in one currency.
        [Fact]
        public void Rozlicz_OnlyForTickedEntriesOfOneCurrencyOnBothSides()
        {
            using (var frm = new frm_finRoz_lista())
            {
                // Reading Handle creates the window handle, so the grids work as real controls
                // before data is bound and cells are edited.
                var h = frm.Handle;
                var wn = Pole<DataGridView>(frm, "dtg_wn");
                var ma = Pole<DataGridView>(frm, "dtg_ma");
                var btn = Pole<Button>(frm, "btn_rozlicz");
                // wn gets 100 in currency 1 and ma gets 60 in currency 2, so ticking both rows
                // below still leaves the button off.
                wn.DataSource = Wpisy("kontoR_wn_id", 1, 100m);
                ma.DataSource = Wpisy("kontoR_ma_id", 2, 60m);

                wn.Rows[0].Cells["dtg_wn_selector"].Value = true;
                Assert.False(btn.Enabled);
                ma.Rows[0].Cells["dtg_ma_selector"].Value = true;
                Assert.False(btn.Enabled);

                // The ma row is moved to currency 1, then unticked and ticked again so the window
                // re-evaluates its selection. Only then is the button on, and the wn sum shows 100
                // formatted as N2.
                ma.Rows[0].Cells["dtg_ma_waluta_id"].Value = 1L;
                ma.Rows[0].Cells["dtg_ma_selector"].Value = false;
                ma.Rows[0].Cells["dtg_ma_selector"].Value = true;
                Assert.True(btn.Enabled);
                Assert.Equal(100m.ToString("N2"), Pole<Label>(frm, "lbl_suma_wn_kwota").Text);
            }
        }
    }
}
