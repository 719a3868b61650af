/*
 * Loads the contractors grid and its tabs (addresses, CRM history, contact persons and their
 * consents) and runs the edit and delete commands for addresses, attributes and consents. Every
 * tab loader goes through zakladka_load, which rebinds a whole grid when given id 0 and otherwise
 * merges the rows for one id into the grid that is already bound. Writes run as a lambda passed to
 * FormListaSiatka.Wykonaj, which gets a transaction and ref error fields, and the affected tab is
 * read again only when Wykonaj reports success. The attribute commands take the contractor from
 * the selected row of dtg_lista, so a contractor must be selected before they run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Kontrahenci;
using SytaVo.Controls;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// The contractors list's loader, the address, CRM and contact tabs, the attribute commands and
    /// the flags that the other files of the class read.
    /// </summary>
    partial class frm_kontrahent_lista
    {
        public frm_kontrahent_lista()
        {
            InitializeComponent();
        }

        /// <summary>The list is read when the window is first shown.</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Passing 0 binds the full list rather than merging one row.
            dtg_lista_load(0);
        }

        private bool _edi_identyfikatorChanged;
        private long _selected_kontrahent_id;
        private bool showObiektAttr;

        /// <summary>All contractors (0) or the one row of kontrahent_id, as the other lists reload.</summary>
        private void dtg_lista_load(long kontrahent_id = 0)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string pole = "", info = "";
                // pole and info are filled by reference and are not used afterwards.
                DataTable dt = Kontrahent.pKontrahent_lst(App.SQLConnection, kontrahent_id, "", 0, PS_Usr.UsrId, new SytaVo.SQL.Typy.DDane(), ref pole, ref info);
                // With a nonzero id, the result is merged into the bound grid by the
                // dtg_lista_kontrahent_id column, so the rest of the list and its BindingSource
                // stay in place.
                if (kontrahent_id == 0)
                    dtg_lista.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_kontrahent_id, kontrahent_id, dt, true);
            }
            catch (Exception ex)
            {
                // The exception is reported and not rethrown, so the cursor reset below runs on
                // both paths.
                App.OnError(this, "pobierania kontrahentów", ex);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>An id of 0 rebinds the whole tab; else only that row is patched.</summary>
        private void zakladka_load(DataGridView dtg, DataGridViewColumn id_col, long id, string co, Func<DataTable> lista)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // lista is invoked once in either branch, so each load runs one query.
                if (id == 0)
                    dtg.DataSource = lista();
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg, id_col, id, lista(), true);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania " + co, ex);
            }
            Cursor = Cursors.Default;
        }

        private void dtg_adres_load(long kontrahent_id)
        {
            // Id 0 and no key column mean the address tab is always fully rebound.
            zakladka_load(dtg_adres, null, 0, "adresów", () => Adres.pKontrahentAdres_lst(App.SQLConnection, null, 0, kontrahent_id));
        }

        private void dtg_adres_edit(DataGridViewRow row, long kontrahent_id)
        {
            // With no row, or a bound row without an adres_id column, 0 is passed to the edit
            // form.
            long adres_id = row != null && row.DataBoundItem is DataRowView && ((DataRowView)row.DataBoundItem).Row.Table.Columns.Contains("adres_id")
                ? Convert.ToInt64(((DataRowView)row.DataBoundItem)["adres_id"]) : 0;
            var okno = App.OknoGlowne.ShowMdiChildForm(new frm_kontrahent_adres_edit(adres_id, kontrahent_id), this);
            // The handler re-enables this form even if it was disposed meanwhile, and reloads only
            // when the child closed with OK.
            okno.FormClosed += (s, e) =>
            {
                Enabled = true;
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    dtg_adres_load(kontrahent_id);
            };
            // The list stays disabled until the child form closes.
            Enabled = false;
        }

        private void dtg_adres_dell(DataGridViewRow row)
        {
            var r = ((DataRowView)row.DataBoundItem).Row;
            if (MessageBox.Show("Czy usunąć adres " + r["adres"] + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The object returned by Procedura.Wykonaj is disposed at once, because only blad and
            // info are needed; the reload uses kontrahent_id read from the deleted row.
            if (FormListaSiatka.Wykonaj(this, "usuwania", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                Procedura.Wykonaj(App.SQLConnection, t, "pKontrahentAdres_del", ref blad, ref info, "@adres_id", r["adres_id"]).Dispose()))
                dtg_adres_load(Convert.ToInt64(r["kontrahent_id"]));
        }

        private void dtg_crm_load(long kontrahent_id, long crm_id = 0)
        {
            // crm_id both filters the query and selects patching, so 0 reloads the contractor's
            // whole history.
            zakladka_load(dtg_crm, dtg_crm_crm_id, crm_id, "historii kontaktów", () => Kontrahent.pKontrahent_lst_CRM(App.SQLConnection, null, crm_id, kontrahent_id));
        }

        private void dtg_kontakt_load(long kontrahent_id, long kontakt_id = 0)
        {
            // As with CRM, kontakt_id 0 lists all contacts of the contractor and rebinds the grid.
            zakladka_load(dtg_kontakt, dtg_kontakt_kontakt_id, kontakt_id, "osób kontaktowych", () => Procedura.Lista(App.SQLConnection, null, "pKontrahentKontakt_lst", "@kontakt_id", kontakt_id, "@kontrahent_id", kontrahent_id));
        }

        /// <summary>The value of an attribute that has no dictionary, typed in a small dialog and saved through pKontrahentAtrybut.</summary>
        private void EdytujAtrybut(DataGridViewRow row)
        {
            // Appending "" turns a null cell value into an empty title or text box; the using
            // block disposes the dialog.
            using (var okno = new Form { Text = row.Cells[dtg_atrybuty_atrybut.Index].Value + "", Width = 360, Height = 110, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var wartosc = new TextBox { Dock = DockStyle.Top, Text = row.Cells[dtg_atrybuty_atrybut_poz.Index].Value + "" };
                var ok = new Button { Dock = DockStyle.Bottom, Text = "Zapisz", DialogResult = DialogResult.OK };
                okno.Controls.Add(wartosc);
                okno.Controls.Add(ok);
                okno.AcceptButton = ok;
                // Closing the dialog any way other than Zapisz saves nothing; the id cell must
                // hold a boxed long for the cast.
                if (okno.ShowDialog(this) == DialogResult.OK)
                    zapisz_atrybut(row, (long)row.Cells[dtg_atrybuty_kontrahent_atrybut_id.Index].Value, wartosc.Text);
            }
        }

        /// <summary>A negative id given to pKontrahentAtrybut deletes the value.</summary>
        private void UsunAtrybut(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć atrybut " + row.Cells[dtg_atrybuty_atrybut.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                zapisz_atrybut(row, -(long)row.Cells[dtg_atrybuty_kontrahent_atrybut_id.Index].Value, "");
        }

        private void zapisz_atrybut(DataGridViewRow row, long kontrahent_atrybut_id, string wartosc)
        {
            // The contractor comes from the first selected row of dtg_lista, not from the
            // attribute row.
            long kontrahent_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
            long atrybut_id = (long)row.Cells[dtg_atrybuty_atrybut_id.Index].Value;
            if (FormListaSiatka.Wykonaj(this, "zapisu danych", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                Atrybut.pKontrahentAtrybut(App.SQLConnection, t, ref kontrahent_atrybut_id, kontrahent_id, atrybut_id, 0, wartosc, ref blad, ref info)))
                dtg_atrybuty_load(kontrahent_id);
        }

        /// <summary>The GDPR consents of a contact person (pSysRodo_lst_cel of the contact).</summary>
        private void dtg_kontakt_zgoda_load(long kontakt_id)
        {
            // Id 0 clears the consents grid instead of querying.
            if (kontakt_id == 0)
                dtg_kontakt_zgoda.DataSource = null;
            else
                zakladka_load(dtg_kontakt_zgoda, null, 0, "zgód", () => SQL.Sys.SysRodo.pSysRodo_lst_cel(App.SQLConnection, null, 0, 0, 0, kontakt_id));
        }

        /// <summary>The consents follow the selected contact person.</summary>
        private void dtg_kontakt_SelectionChanged(object sender, EventArgs e)
        {
            // With zero or several contacts selected, 0 is passed and the consents grid is
            // emptied; OnTopMenuItemsChanged is called after every selection change.
            dtg_kontakt_zgoda_load(dtg_kontakt.SelectedRows.Count == 1 ? (long)dtg_kontakt.SelectedRows[0].Cells[dtg_kontakt_kontakt_id.Index].Value : 0);
            OnTopMenuItemsChanged();
        }

        /// <summary>A consent of a contact person, chosen and saved in frm_rodo_cel_select as the contractor's consents are.</summary>
        private void dtg_kontakt_zgoda_edit(DataGridViewRow row, long kontakt_id)
        {
            // A null row gives rodo_id 0 to the selector.
            long rodo_id = row != null ? Convert.ToInt64(((DataRowView)row.DataBoundItem)["rodo_id"]) : 0;
            using (var frm = new SytaVo.Forms.frm_rodo_cel_select(0, 0, kontakt_id, rodo_id))
            {
                // Saving is done by the dialog's own ZapiszEventHandler on OkClick, so this method
                // writes nothing itself.
                frm.OkClick += new System.ComponentModel.CancelEventHandler(frm.ZapiszEventHandler);
                frm.ShowDialog(MdiParent);
            }
            // The consents are read again whatever way the dialog was closed.
            dtg_kontakt_zgoda_load(kontakt_id);
        }

        private void dtg_kontakt_zgoda_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć wybraną zgodę ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            long rodo_id = Convert.ToInt64(((DataRowView)row.DataBoundItem)["rodo_id"]);
            // The grid is reloaded only if the delete succeeded and exactly one contact is still
            // selected; PS_Usr.Nazwa is sent to pSysRodo_del together with the id.
            if (FormListaSiatka.Wykonaj(this, "usuwania", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.Sys.SysRodo.pSysRodo_del(App.SQLConnection, t, rodo_id, PS_Usr.Nazwa, ref blad, ref info)) && dtg_kontakt.SelectedRows.Count == 1)
                dtg_kontakt_zgoda_load((long)dtg_kontakt.SelectedRows[0].Cells[dtg_kontakt_kontakt_id.Index].Value);
        }
    }
}
