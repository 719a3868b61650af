using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    /// <summary>
    /// The selection and filter handlers of the goods list, the loaders of the detail tabs (in the
    /// shape of dtg_kasyfis_dok_load), the reports list and the unit stock panel.
    /// </summary>
    partial class frm_towar_lista
    {
        public frm_towar_lista()
        {
            InitializeComponent();
            // The tabs' grids that the toolbar's commands follow (frm_towar_lista.Polecenia) and whose own handlers do not refresh it.
            foreach (DataGridView dtg in new DataGridView[] { dtg_jm, dtg_komplet, dtg_koszt, dtg_cennik, dtg_partia_poz })
            {
                dtg.Enter += dtg_lista_Enter;
                dtg.SelectionChanged += dtg_lista_Enter;
            }
        }

        /// <summary>The filters' and the bar printer's lists (pAppCombo), then the list, are read when the window is first shown.</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (Control combo in new Control[] { cmb_filtr_grupa, cmb_filtr_rodzaj, cmb_filtr_magazyn, cmb_filtr_kasyfis_def, cmb_filtr_odp, cmb_filtr_gtu, cmb_printbar })
                    App.ComboLoad(App.SQLConnection, null, combo);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania słowników", ex);
            }
            dtg_lista_load(0);
        }

        private readonly List<IReports.RaportFormPoz> _reports = new List<IReports.RaportFormPoz>();

        /// <summary>The detail tab follows the selected goods; the menu and the reports follow the selection.</summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            printbar_load();
            tab_szczegoly_SelectedIndexChanged(sender, e);
            OnReportsChanged();
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// The bar printer options of the selected goods (czy_printbar, printbar_id, czy_printbar_skl), shown with
        /// printbar_Changed detached, as it detaches itself when it resets them, so showing them saves nothing.
        /// </summary>
        private void printbar_load()
        {
            DataGridViewRow row = dtg_lista.SelectedRows.Count == 1 ? dtg_lista.SelectedRows[0] : null;
            chb_czy_printbar.CheckedChanged -= printbar_Changed;
            cmb_printbar.SelectedValueChanged -= printbar_Changed;
            chb_czy_printbar_skl.CheckedChanged -= printbar_Changed;
            chb_czy_printbar.Checked = row != null && row.Cells[dtg_lista_czy_printbar.Index].Value is bool && (bool)row.Cells[dtg_lista_czy_printbar.Index].Value;
            if (cmb_printbar.DataSource != null)
                cmb_printbar.SelectedValue = row != null && row.Cells[dtg_lista_printbar_id.Index].Value is long ? row.Cells[dtg_lista_printbar_id.Index].Value : 0L;
            chb_czy_printbar_skl.Checked = row != null && row.Cells[dtg_lista_czy_printbar_skl.Index].Value is bool && (bool)row.Cells[dtg_lista_czy_printbar_skl.Index].Value;
            grb_printbar.Enabled = chb_czy_printbar.Checked;
            chb_czy_printbar.CheckedChanged += printbar_Changed;
            cmb_printbar.SelectedValueChanged += printbar_Changed;
            chb_czy_printbar_skl.CheckedChanged += printbar_Changed;
        }

        /// <summary>The count of the goods that the filters leave.</summary>
        private void dtg_lista_FilterChanged(object sender, EventArgs e)
        {
            lbl_liczba.Text = dtg_lista.Rows.Count.ToString();
        }

        private void okno_kasa_eksport_FormClosed(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
        }

        /// <summary>The stock of the goods in each of its units, over the unit cell of its row.</summary>
        private void showTowarJmStan(DataGridViewRow row)
        {
            if (panTowarJmStan != null)
                panTowarJmStan.Dispose();
            object stan = row.Cells[dtg_lista_stan.Index].Value;
            panTowarJmStan = new TowarJmStan((long)row.Cells[dtg_lista_towar_id.Index].Value, stan is decimal ? (decimal)stan : 0);
            var r = dtg_lista.GetCellDisplayRectangle(dtg_lista_jm.Index, row.Index, false);
            panTowarJmStan.Location = PointToClient(dtg_lista.PointToScreen(new System.Drawing.Point(r.Left, r.Bottom)));
            panTowarJmStan.Leave += (s, e) => ((Control)s).Dispose();
            Controls.Add(panTowarJmStan);
            panTowarJmStan.BringToFront();
            panTowarJmStan.GetData();
            panTowarJmStan.Show();
            panTowarJmStan.Focus();
        }

        /// <summary>Both ids zero clears the grid; an id of zero rebinds the whole list; else only that row is patched.</summary>
        private void szczegoly_load(DataGridView dtg, DataGridViewColumn id_col, long towar_id, long id, string co, Func<DataTable> lista)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (towar_id == 0 && id == 0)
                    dtg.DataSource = null;
                else if (id == 0)
                    dtg.DataSource = lista();
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg, id_col, id, lista(), true);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania " + co, ex);
            }
        }

        private void dtg_zamiennik_load(long towar_id)
        {
            szczegoly_load(dtg_zamiennik, null, towar_id, 0, "zamienników", () => Procedura.Lista(App.SQLConnection, null, "pTowarZamiennik_lst", "@towar_id", towar_id));
        }

        /// <summary>The groups the goods belongs to, and the others that it may join.</summary>
        private void dtg_grupa_load(long towar_id)
        {
            szczegoly_load(dtg_grupa_przydzial, null, towar_id, 0, "grup", () => Procedura.Lista(App.SQLConnection, null, "pTowarGrupa_lst", "@towar_id", towar_id, "@czy_przydzial", true));
            szczegoly_load(dtg_grupa, null, towar_id, 0, "grup", () => Procedura.Lista(App.SQLConnection, null, "pTowarGrupa_lst", "@towar_id", towar_id, "@czy_przydzial", false));
        }

        private void dtg_cennik_load(long towar_ceny_id, long towar_id, decimal cenaz)
        {
            szczegoly_load(dtg_cennik, dtg_cennik_towar_ceny_id, towar_id, towar_ceny_id, "cen", () => TowarCeny.pTowarCeny_lst(App.SQLConnection, null, towar_ceny_id, towar_id));
        }

        /// <summary>The batches of the goods (the first result of pTowar_lst_partia) and, when it gives a second, their stock by warehouse; then their documents.</summary>
        private void dtg_partia_load(long towar_id)
        {
            DataSet partie = null;
            szczegoly_load(dtg_partia_poz, null, towar_id, 0, "partii", () => (partie = Towar.pTowar_lst_partia(App.SQLConnection, null, towar_id)).Tables[0]);
            dtg_partia.DataSource = partie != null && partie.Tables.Count > 1 ? partie.Tables[1] : null;
            dtg_partia_detale_load(towar_id);
        }

        /// <summary>The documents of the chosen batch (of all the batches when none is chosen): those of the warehouse, the others, as the two boxes let through.</summary>
        private void dtg_partia_detale_load(long towar_id)
        {
            var partie = new DDane();
            foreach (DataGridViewRow row in dtg_partia_poz.SelectedRows)
                partie.Add((long)row.Cells[dtg_partia_poz_partia_id.Index].Value);
            szczegoly_load(dtg_partia_detale, null, towar_id, 0, "dokumentów partii", () =>
            {
                DataTable dt = Towar.pTowar_lst_partia_detale(App.SQLConnection, null, towar_id, partie);
                dt.DefaultView.RowFilter = chb_partia_detale_magazyn.Checked
                    ? (chb_partia_detale_inne.Checked ? "" : "czy_magazyn = true")
                    : (chb_partia_detale_inne.Checked ? "czy_magazyn = false" : "1 = 0");
                return dt;
            });
        }

        private void dtg_partia_detale_Changed(object sender, EventArgs e)
        {
            dtg_partia_detale_load(Towar_id);
        }

        private void dtg_koszt_load(long towar_id, long towar_koszt_id)
        {
            szczegoly_load(dtg_koszt, dtg_koszt_towar_koszt_id, towar_id, towar_koszt_id, "kosztów", () => TowarKoszt.pTowarKoszt_lst(App.SQLConnection, null, towar_koszt_id, towar_id));
        }

        private void dtg_komplet_dod_load(long towar_id, long komplet_dod_id)
        {
            szczegoly_load(dtg_komplet_dod, dtg_komplet_dod_komplet_dod_id, towar_id, komplet_dod_id, "dodatków", () => TowarKompletDod.pTowarKompletDod_lst(App.SQLConnection, komplet_dod_id, towar_id));
        }

        private void dtg_jm_load(long towar_id, long towar_jm_id)
        {
            szczegoly_load(dtg_jm, dtg_jm_towar_jm_id, towar_id, towar_jm_id, "jednostek miary", () => TowarJm.pTowarJm_lst(App.SQLConnection, null, towar_id, towar_jm_id));
        }

        /// <summary>The fiscal registers the goods is sent to, and the others.</summary>
        private void dtg_kasafis_load(long towar_id)
        {
            szczegoly_load(dtg_kasafis_przydzial, null, towar_id, 0, "kas fiskalnych", () => Procedura.Lista(App.SQLConnection, null, "pTowarKasyFis_lst", "@towar_id", towar_id, "@czy_przydzial", true));
            szczegoly_load(dtg_kasafis, null, towar_id, 0, "kas fiskalnych", () => Procedura.Lista(App.SQLConnection, null, "pTowarKasyFis_lst", "@towar_id", towar_id, "@czy_przydzial", false));
        }

        private void dtg_komplet_load(long towar_id, long komplet_id)
        {
            szczegoly_load(dtg_komplet, dtg_komplet_komplet_id, towar_id, komplet_id, "składników", () => TowarKomplet.pTowarKomplet_lst(App.SQLConnection, komplet_id, towar_id));
        }
    }
}
