/*
 * Lists customer orders and shows the details of the one selected. The constructor sets the filter
 * defaults and hooks the events, and OnShown loads the kind combo and then the full list.
 * dtg_lista_load queries pDokZao_lst with the current filters and always ends by calling
 * dtg_lista_SelectionChanged. That handler fills the text boxes from the selected row and loads
 * only the open tab's grid, and a tab switch runs the same handler. Editing, deleting, approving
 * and undoing approval change the data through the editor form or FormListaSiatka.Wykonaj and then
 * reload the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using IReports;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZao
{
    /// <summary>
    /// The order list's members that its pieces call and none holds: the start, the loading of
    /// the list and of the chosen order's details, the editor, deletion and approval.
    /// </summary>
    public partial class frm_dok_zao_lista
    {
        private readonly List<RaportFormPoz> _reports = new List<RaportFormPoz>();

        public frm_dok_zao_lista()
        {
            InitializeComponent();
            Text = "Zamówienia odbiorców";
            DokTyp = Obiekt.DokZao;
            // With AutoGenerateColumns off, each grid shows only its designer-defined columns
            // instead of gaining one column per DataTable column when it is bound.
            foreach (DataGridView dtg in new DataGridView[] { dtg_lista, dtg_poz, dtg_platnosc, dtg_sum, dtg_skladniki, dtg_skl_dokmag, dtg_skl_rezerwacje, dtg_dostawa, dtg_zwrot })
                dtg.AutoGenerateColumns = false;
            // The ranges default to the current month up to today, so on the 17th they run from
            // the 1st to the 17th; only the document-date range starts enabled.
            dtp_filtr_data_dok_od.Value = dtp_filtr_data_kon_od.Value = dtp_filtr_data_zak_od.Value = dtp_filtr_data_pla_od.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtp_filtr_data_dok_do.Value = dtp_filtr_data_kon_do.Value = dtp_filtr_data_zak_do.Value = dtp_filtr_data_pla_do.Value = DateTime.Today;
            chb_filtr_data_dok.Checked = true;
            dtg_lista.SelectionChanged += dtg_lista_SelectionChanged;
            dtg_lista.MouseClick += dtg_lista_MouseClick;
            tab_szczegoly.SelectedIndexChanged += tab_szczegoly_SelectedIndexChanged;
            dtg_lista_filtr.FilterChange += dtg_lista_filtr_FiltrChanged;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages so the shown form can paint before the queries
            // below block the UI thread.
            Application.DoEvents();
            try
            {
                // A failure here is reported and loading continues; the kind combo then has no
                // long SelectedValue, so the list query sends 0 for the kind.
                App.ComboLoad(App.SQLConnection, null, cmb_filtr_rodzaj);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania rodzajów dokumentów", ex);
            }
            // Id 0 asks for the whole filtered list rather than a single order.
            dtg_lista_load(0);
            OnReportsChanged();
        }

        /// <summary>
        /// The whole list as the filters stand, or, for an id, that order's row alone.
        /// </summary>
        private void dtg_lista_load(long dokzao_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // An unchecked date box sends null for both ends of its range, and the material
                // and settled boxes send true when checked and null otherwise, never false.
                DataTable dt = SQL.DokZao.pDokZao_lst(App.SQLConnection, null, dokzao_id, PS_Usr.UsrId,
                    cmb_filtr_kontrahent.SelectedItemID, cmb_filtr_rodzaj.SelectedValue is long ? (long)cmb_filtr_rodzaj.SelectedValue : 0, null,
                    chb_filtr_data_dok.Checked ? dtp_filtr_data_dok_od.Value.Date : (DateTime?)null, chb_filtr_data_dok.Checked ? dtp_filtr_data_dok_do.Value.Date : (DateTime?)null,
                    chb_filtr_data_kon.Checked ? dtp_filtr_data_kon_od.Value.Date : (DateTime?)null, chb_filtr_data_kon.Checked ? dtp_filtr_data_kon_do.Value.Date : (DateTime?)null,
                    chb_filtr_data_zak.Checked ? dtp_filtr_data_zak_od.Value.Date : (DateTime?)null, chb_filtr_data_zak.Checked ? dtp_filtr_data_zak_do.Value.Date : (DateTime?)null,
                    chb_filtr_data_pla.Checked ? dtp_filtr_data_pla_od.Value.Date : (DateTime?)null, chb_filtr_data_pla.Checked ? dtp_filtr_data_pla_do.Value.Date : (DateTime?)null,
                    chb_filtr_czy_material.Checked ? true : (bool?)null, 0, cmb_filtr_poz_towar.Text,
                    chb_filtr_czy_rozliczone.Checked ? true : (bool?)null, txt_filtr_opis.Text);
                // A full load or a first binding replaces the data source; a single id hands its
                // result to AddDellDataRowToDataGridView, keyed on the id column, so the rest of
                // the bound list is kept.
                if (dokzao_id == 0 || !(dtg_lista.DataSource is BindingSource))
                    dtg_lista.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_dokzao_id, dokzao_id, dt, true);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania zamówień", ex);
            }
            // Runs even after a failed query, so the text boxes and the details grid follow
            // whatever selection the grid now has.
            dtg_lista_SelectionChanged(dtg_lista, EventArgs.Empty);
        }

        /// <summary>
        /// The chosen order's data and the details of the open tab.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            // Only an exact single selection yields an id; with no rows or several rows selected
            // the id is 0, which blanks the text boxes and details.
            long dokzao_id = dtg_lista.SelectedRows.Count == 1 ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value : 0;
            DataGridViewRow row = dokzao_id > 0 ? dtg_lista.SelectedRows[0] : null;
            txt_kontrahent_adres.Text = row != null ? Convert.ToString(row.Cells[dtg_lista_kontrahent_adres.Index].Value) : "";
            txt_opis.Text = row != null ? Convert.ToString(row.Cells[dtg_lista_opis.Index].Value) : "";
            txt_komputer.Text = row != null ? Convert.ToString(row.Cells[dtg_lista_komputer.Index].Value) : "";
            txt_usr_ins.Text = row != null ? Convert.ToString(row.Cells[dtg_lista_usr_ins.Index].Value) : "";
            txt_data_ins.Text = row != null ? Convert.ToString(row.Cells[dtg_lista_data_ins.Index].Value) : "";
            txt_usr_edit.Text = row != null ? Convert.ToString(row.Cells[dtg_lista_usr_edit.Index].Value) : "";
            txt_data_edit.Text = row != null ? Convert.ToString(row.Cells[dtg_lista_data_edit.Index].Value) : "";
            // Only the visible tab's details are loaded, and any tab other than the three named
            // ones gets the sums; tab_szczegoly_SelectedIndexChanged reruns this when the tab
            // changes.
            if (tab_szczegoly.SelectedTab == tabp_pozycje)
                dtg_poz_load(new DDane(dokzao_id, ""));
            else if (tab_szczegoly.SelectedTab == tabp_platnosci)
                dtg_platnosc_load(dokzao_id);
            else if (tab_szczegoly.SelectedTab == tabp_skladniki)
                dtg_skladniki_load(dokzao_id);
            else
                dtg_sum_load(dokzao_id);
        }

        private void tab_szczegoly_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtg_lista_SelectionChanged(sender, e);
        }

        private void dtg_poz_load(DDane dokzao_ids)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // With no id or id 0 the grid is cleared without a query.
                dtg_poz.DataSource = dokzao_ids.Count == 0 || dokzao_ids[0].Dane_id == 0 ? null
                    : new BindingSource(SQL.DokZao.pDokZao_lst_poz(App.SQLConnection, null, dokzao_ids), null);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania pozycji zamówienia", ex);
            }
        }

        /// <summary>
        /// Opens the order editor: a new order with no row, else the row's order; a saved order
        /// is reloaded in the list.
        /// </summary>
        private void Edytuj(DataGridViewRow row, long dokzao_id_copy, bool czy_podglad)
        {
            // No row means id 0, which opens the editor for a new order; dokzao_id_copy and
            // czy_podglad are passed through unchanged.
            long dokzao_id = row != null ? (long)row.Cells[dtg_lista_dokzao_id.Index].Value : 0;
            frm_dok_zao_edit okno = App.OknoGlowne.ShowMdiChildForm(new frm_dok_zao_edit(dokzao_id, dokzao_id_copy, czy_podglad, null, Obiekt.Unknown), this);
            // After the editor closes with OK, only the saved order's row is reloaded, using the
            // id the editor reports; the check skips the reload if this list has already been
            // disposed.
            okno.FormClosed += (s, e) =>
            {
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    dtg_lista_load(okno.DokZao_id);
            };
        }

        private void usun(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy usunąć zamówienie " + row.Cells[dtg_lista_symbol.Index].Value + " ?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The id is read before the delete runs, so the list can be reloaded by it afterwards.
            long dokzao_id = (long)row.Cells[dtg_lista_dokzao_id.Index].Value;
            FormListaSiatka.Wykonaj(this, "usuwania zamówienia", (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokZao.pDokZao_del(App.SQLConnection, t, dokzao_id, row.Cells[dtg_lista_symbol.Index].Value.ToString(),
                    (DateTime)row.Cells[dtg_lista_data.Index].Value, 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info));
            // The reload runs whatever the outcome of the delete, refreshing this one order's row
            // in the list.
            dtg_lista_load(dokzao_id);
        }

        private void DokClose(DataGridViewSelectedRowCollection rows)
        {
            // Approval acts on every selected row at once, and the whole list is reloaded
            // afterwards.
            DDane ids = Zaznaczone(rows);
            FormListaSiatka.Wykonaj(this, "zatwierdzania zamówień", (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokZao.pDokZao_close(App.SQLConnection, t, 0, ids, PS_Usr.Nazwa, PS_Usr.UsrId, ref blad, ref info));
            dtg_lista_load(0);
        }

        private void DokCloseUndo(DataGridViewSelectedRowCollection rows)
        {
            DDane ids = Zaznaczone(rows);
            FormListaSiatka.Wykonaj(this, "cofania zatwierdzenia zamówień", (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokZao.pDokZao_close_undo(App.SQLConnection, t, 0, ids, PS_Usr.Nazwa, PS_Usr.UsrId, ref blad, ref info));
            dtg_lista_load(0);
        }

        /// <summary>
        /// Builds the id list for the batch procedures from the selected rows, giving each id an
        /// empty text.
        /// </summary>
        private DDane Zaznaczone(DataGridViewSelectedRowCollection rows)
        {
            DDane ids = new DDane();
            foreach (DataGridViewRow row in rows)
                ids.Add(new DDane.Poz((long)row.Cells[dtg_lista_dokzao_id.Index].Value, ""));
            return ids;
        }
    }
}
