/*
 * Gives every tab the same three steps: lista_load fills the grid, edytuj opens an editor, and
 * usun deletes a record. An editor opens as an MDI child while this window is disabled; when it
 * closes with OK, its callback reloads the grid for the saved id. A deletion and the import of tax
 * offices from XML each run in one transaction, and the grid is reloaded afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Dok;

namespace SytaVo.Slowniki
{
    /// <summary>
    /// The tabs of VAT rates, tax offices, currencies, document notes and user dictionaries: list,
    /// edit and delete, the same way as the other tabs of this window.
    /// </summary>
    partial class frm_slowniki
    {
        /// <summary>
        /// Calls the list function, then either rebinds the whole grid when id is 0, or hands the
        /// rows read for that one id to AppUtils.AddDellDataRowToDataGridView, keyed by id_col.
        /// </summary>
        private void lista_load(DataGridView dtg, DataGridViewColumn id_col, long id, Func<DataTable> lista)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable tb = lista();
                if (id == 0)
                    dtg.DataSource = new BindingSource(tb, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg, id_col, id, tb, true);
            }
            catch (Exception ex)
            {
                // A failed load is reported and not rethrown, so the cursor is restored below.
                App.OnError(this, "pobierania danych", ex);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the form as an MDI child, keeps the instance that is returned, and disables this
        /// window until that form closes.
        /// </summary>
        private void edytuj<T>(T okno, Action<T> po_zapisie) where T : Form
        {
            okno = App.OknoGlowne.ShowMdiChildForm(okno, this);
            // Enabled is turned back on at every close. The callback runs only when the form
            // closed with OK and this window still exists, so a cancelled edit leaves the grid as
            // it was.
            okno.FormClosed += (s, e) =>
            {
                Enabled = true;
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    po_zapisie(okno);
            };
            Enabled = false;
        }

        /// <summary>Runs a delete procedure in one transaction, the result as in the other tabs (below -100 rolls back).</summary>
        private void usun(string pytanie, string procedura, params object[] parametry)
        {
            // Answering No returns before any transaction is opened.
            if (MessageBox.Show(pytanie, "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlTransaction trans = null;
            try
            {
                short ret = 0;
                string msg = "";
                trans = App.SQLConnection.BeginTransaction();
                // The object returned by Wykonaj is disposed at once; only ret and msg are used.
                Procedura.Wykonaj(App.SQLConnection, trans, procedura, ref ret, ref msg, parametry).Dispose();
                if (!string.IsNullOrEmpty(msg))
                    MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, ret < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                // The message is shown before the outcome is applied. With ret -101 the
                // transaction rolls back and the message carries an error icon; with ret -100 or 0
                // it commits and the icon is information.
                if (ret < -100) trans.Rollback();
                else trans.Commit();
            }
            catch (Exception ex)
            {
                // A failing rollback is ignored so that the original error is still the one
                // reported.
                if (trans != null)
                    try { trans.Rollback(); } catch { }
                App.OnError(this, "usuwania", ex);
            }
        }

        /// <summary>
        /// A null row gives 0, which opens the editor with id 0. Otherwise the cell must hold a
        /// boxed long, or the unboxing throws.
        /// </summary>
        private static long id_of(DataGridViewRow row, DataGridViewColumn col) { return row == null ? 0 : (long)row.Cells[col.Index].Value; }

        #region VAT
        private void dtg_vat_load(long vat_id)
        {
            lista_load(dtg_vat, dtg_vat_vat_id, vat_id, () => Procedura.Lista(App.SQLConnection, null, "pVat_lst", "@vat_id", vat_id));
        }

        /// <summary>
        /// Lets the top menu update for the new selection.
        /// </summary>
        private void dtg_vat_SelectionChanged(object sender, EventArgs e) { OnTopMenuItemsChanged(); }

        private void Edytuj_vat(DataGridViewRow row)
        {
            edytuj(new frm_vat_edit(id_of(row, dtg_vat_vat_id)), f => dtg_vat_load(f.Vat_id));
        }
        #endregion

        #region Urzędy skarbowe
        private void dtg_uskarbowe_load(long uskarbowy_id)
        {
            lista_load(dtg_uskarbowe, dtg_uskarbowe_uskarbowy_id, uskarbowy_id, () => USkarbowy.pUSkarbowy_lst(App.SQLConnection, null, uskarbowy_id));
        }

        private void dtg_uskarbowe_clear_details()
        {
            lbl_uskarbowe_konto_vat.Text = "";
            lbl_uskarbowe_konto_pod.Text = "";
        }

        /// <summary>The accounts of the selected office are shown beside the list.</summary>
        private void dtg_uskarbowe_SelectionChanged(object sender, EventArgs e)
        {
            // The labels are cleared first, so they stay empty unless exactly one row is selected.
            dtg_uskarbowe_clear_details();
            if (dtg_uskarbowe.SelectedRows.Count == 1)
            {
                lbl_uskarbowe_konto_vat.Text = Convert.ToString(dtg_uskarbowe.SelectedRows[0].Cells[dtg_uskarbowe_konto_vat.Index].Value);
                lbl_uskarbowe_konto_pod.Text = Convert.ToString(dtg_uskarbowe.SelectedRows[0].Cells[dtg_uskarbowe_konto_pod.Index].Value);
            }
            OnTopMenuItemsChanged();
        }

        private void Edytuj_uSkarbowy(DataGridViewRow row)
        {
            edytuj(new frm_USkarbowy_edit(id_of(row, dtg_uskarbowe_uskarbowy_id)), f => dtg_uskarbowe_load(f.USkarbowy_id));
        }

        private void usun_uSkarbowy(DataGridViewRow row)
        {
            long id = id_of(row, dtg_uskarbowe_uskarbowy_id);
            // The row must not be null here, because its name cell is read to build the question.
            usun("Czy usunąć urząd skarbowy " + row.Cells[dtg_uskarbowe_nazwa.Index].Value + " ? ", "pUSkarbowy_del", "@uskarbowy_id", id, "@usr_nazwa", PS_Usr.Nazwa);
            // This reload runs whatever the answer was, so the grid is refreshed for this id
            // either way.
            dtg_uskarbowe_load(id);
        }

        /// <summary>Reads a list of offices (XMLUSkarbowy: symbol, nazwa, adres) from a file and saves each one through pUSkarbowy.</summary>
        private void dtg_uskarbowe_pobierz()
        {
            using (var dlg = new OpenFileDialog { Filter = "XML|*.xml" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                SqlTransaction trans = null;
                try
                {
                    // The file is read before the transaction begins, so an unreadable file fails
                    // without touching the database.
                    var lista = (XMLUSkarbowy[])new System.Xml.Serialization.XmlSerializer(typeof(XMLUSkarbowy[])).Deserialize(System.IO.File.OpenRead(dlg.FileName));
                    trans = App.SQLConnection.BeginTransaction();
                    short ret = 0;
                    string msg = "";
                    foreach (var us in lista)
                    {
                        // Each office is sent with @uskarbowy_id set to 0. Every call overwrites
                        // ret and msg, so the message shown afterwards is the last one returned.
                        Procedura.Wykonaj(App.SQLConnection, trans, "pUSkarbowy", ref ret, ref msg, Procedura.WeWy("@uskarbowy_id", 0L),
                            "@kod", us.symbol, "@nazwa", us.nazwa, "@adres", us.adres).Dispose();
                        // The first result below -100 stops the loop, and the whole import is
                        // rolled back, including the offices saved before it.
                        if (ret < -100)
                            break;
                    }
                    if (ret < -100) trans.Rollback();
                    else trans.Commit();
                    if (!string.IsNullOrEmpty(msg))
                        MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, ret < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    if (trans != null)
                        try { trans.Rollback(); } catch { }
                    App.OnError(this, "pobierania urzędów skarbowych", ex);
                }
            }
            // Reloads the whole list with id 0, even when the dialog was cancelled or the import
            // failed.
            dtg_uskarbowe_load(0);
        }
        #endregion

        #region Waluty
        private void dtg_waluta_load(long waluta_id)
        {
            lista_load(dtg_waluta, dtg_waluta_waluta_id, waluta_id, () => Procedura.Lista(App.SQLConnection, null, "pWaluta_lst", "@waluta_id", waluta_id));
        }

        private void dtg_waluta_SelectionChanged(object sender, EventArgs e) { OnTopMenuItemsChanged(); }

        private void Edytuj(DataGridViewRow row)
        {
            edytuj(new frm_waluta_edit(id_of(row, dtg_waluta_waluta_id)), f => dtg_waluta_load(f.Waluta_id));
        }

        private void usunWalute(DataGridViewRow row)
        {
            long id = id_of(row, dtg_waluta_waluta_id);
            usun("Czy usunąć walutę " + row.Cells[dtg_waluta_symbol.Index].Value + " ? ", "pWaluta_del", "@waluta_id", id, "@usr_nazwa", PS_Usr.Nazwa);
            // As with the tax office delete, this reload runs whether or not the user confirmed.
            dtg_waluta_load(id);
        }
        #endregion

        #region Opisy dokumentów
        private void dtg_dok_opis_load(long opis_id)
        {
            lista_load(dtg_dok_opis, dtg_dok_opis_opis_id, opis_id, () => DokOpis.pDokOpis_lst(App.SQLConnection, null, opis_id, 0, 0));
        }

        private void dtg_dok_opis_SelectionChanged(object sender, EventArgs e) { OnTopMenuItemsChanged(); }

        private void dtg_dok_opis_edit(DataGridViewRow row)
        {
            edytuj(new frm_dokopis_edit(id_of(row, dtg_dok_opis_opis_id), "", 0, "", Obiekt.Unknown), f => dtg_dok_opis_load(f.Opis_id));
        }

        /// <summary>A negative id given to pDokOpis deletes the note.</summary>
        private void dtg_dok_opis_dell(DataGridViewRow row)
        {
            long id = id_of(row, dtg_dok_opis_opis_id);
            // For opis_id 42, the procedure receives -42 in @opis_id.
            usun("Czy usunąć opis " + row.Cells[dtg_dok_opis_symbol.Index].Value + " ? ", "pDokOpis", Procedura.WeWy("@opis_id", -id));
            dtg_dok_opis_load(id);
        }
        #endregion

        private void dtg_slownik_edit(DataGridViewRow row)
        {
            edytuj(new frm_slownik_edit(id_of(row, dtg_slownik_slownik_id)), f => dtg_slownik_load(f.Slownik_id));
        }
    }
}
