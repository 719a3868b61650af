/*
 * Opens the ledger document list with a null argument and checks two things through its private
 * fields: the date-kind filter, and the payment box's Enter handler on the entries grid.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using SytaVo.Finanse;
using Xunit;

namespace Tests.SytaVoFin
{
    public class FinDokListaTests
    {
        private static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // The ledger document list filters and shows the date that the kind of date chosen names.
        [Fact]
        public void DateKind_ShowsThatDateColumnAndFiltersOnIt()
        {
            using (var frm = new frm_fin_dok_lista(null))
            {
                // Index 1 of the date kind is the posting date: its column shows, the document
                // date column hides, and the date filter box reads data_ksi.
                Pole<ComboBox>(frm, "filtr_data_typ").SelectedIndex = 1;

                Assert.True(Pole<DataGridViewColumn>(frm, "dtg_lista_data_ksi").Visible);
                Assert.False(Pole<DataGridViewColumn>(frm, "dtg_lista_data_dok").Visible);
                Assert.Equal("data_ksi", Pole<global::SytaVo.Controls.GridFiltrTextBox>(frm, "filtr_data_dok").DataColumn);
            }
        }

        // On a document whose entries take no new row, entering the payment box with no entry
        // selected leaves the grid as it is.
        [Fact]
        public void PaymentBoxEnter_NoNewRow_LeavesTheGrid()
        {
            using (var frm = new frm_fin_dok_lista(null))
            {
                // Reading Handle creates the window, so the entries grid binds the table below and
                // builds its row.
                var h = frm.Handle;
                var poz = Pole<DataGridView>(frm, "dtg_poz");
                var t = new DataTable();
                // The table gives the entries grid a single entry, with text, date and flag
                // columns.
                foreach (var c in new[] { "konto_wn", "konto_ma", "opis", "identyfikator", "blad_info", "usr_mod" })
                    t.Columns.Add(c);
                foreach (var c in new[] { "data_dok", "data_ope", "data_pla", "data_mod" })
                    t.Columns.Add(c, typeof(DateTime));
                t.Columns.Add("czy_zaplata", typeof(bool));
                t.Columns.Add("czy_rozrch_skip", typeof(bool));
                t.Rows.Add("", "", "", "", "", "", DateTime.Today, DateTime.Today, DateTime.Today, DateTime.Today, false, false);
                poz.DataSource = t;
                poz.ClearSelection();

                // The handler is called directly with the check box as sender, because the form is
                // never shown and the box never takes focus.
                frm.GetType().GetMethod("poz_czy_zaplata_Enter", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { Pole<Control>(frm, "poz_czy_zaplata"), EventArgs.Empty });
                Assert.Empty(poz.SelectedRows);
            }
        }
    }
}
