/*
 * Backs the detail grids shown for the row selected in dtg_lista: kit add-ons, fiscal register
 * documents, names per language and attribute values. Each grid's load method takes the owning
 * towar id plus one row id. Both ids zero clears the grid, a row id of zero rebinds the whole
 * list, and any other row id refreshes just that row. Add and edit windows open as MDI children
 * while this form is disabled, and their FormClosed handlers re-enable it and reload the affected
 * row. Deletes call a stored procedure inside a transaction on the shared App.SQLConnection, roll
 * back when the result is -100 or lower, and then reload the row either way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.Towary
{
    public partial class frm_towar_lista : FormList, IKalkulatorCen, IReports.IRaportForm, SysRunInterface
    {
        #region Skladniki Kompletów
        /// <summary>
        /// Builds a fresh context menu on every single right-click. The item lambdas capture hit,
        /// so Edit and Delete act on the row under the cursor at that moment, not on any later
        /// selection.
        /// </summary>
        private void dtg_komplet_dod_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_komplet_dod.HitTest(e.X, e.Y);
                // RowIndex is negative when the click lands outside the data rows; the menu is
                // still shown then, but Edit and Delete are disabled.
                if (hit.RowIndex >= 0)
                {
                    dtg_komplet_dod.ClearSelection();
                    dtg_komplet_dod.Rows[hit.RowIndex].Selected = true;
                }

                /**************/
                ContextMenuStrip menu = new ContextMenuStrip();

                // A new add-on is opened with id 0, tied to the towar id of the single selected
                // dtg_lista row; the Enabled check below guarantees that row exists.
                ToolStripItem dodaj_item = menu.Items.Add("Dodaj", SytaVo.Controls.Images.Create, (ss, ee) =>
                {
                    frm_towar_komplet_dod_edit okno_edit = App.OknoGlowne.ShowMdiChildForm<frm_towar_komplet_dod_edit>(new frm_towar_komplet_dod_edit(0l, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value), this);
                    // Removing the handler before adding it keeps okno_komplet_dod_FormClosed
                    // attached at most once, so the form is re-enabled and reloaded once per
                    // close.
                    okno_edit.FormClosed -= new FormClosedEventHandler(okno_komplet_dod_FormClosed);
                    okno_edit.FormClosed += new FormClosedEventHandler(okno_komplet_dod_FormClosed);
                    // The form stays disabled until okno_komplet_dod_FormClosed runs, which blocks
                    // a second edit window or a selection change while this one is open.
                    this.Enabled = false;
                });
                // The && short-circuits, so the czy_komplet cell is cast only when exactly one
                // dtg_lista row is selected; adding is allowed only when that row is flagged as a
                // kit.
                dodaj_item.Enabled = dtg_lista.SelectedRows.Count == 1
                    && (bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_komplet.Index].Value;
                /**************/
                ToolStripItem edytuj_item = menu.Items.Add("Edytuj", SytaVo.Controls.Images.Edit, (ss, ee) =>
                {
                    // Edit passes the add-on id and the kit's towar id from the clicked row, not
                    // from dtg_lista.
                    frm_towar_komplet_dod_edit okno_edit = App.OknoGlowne.ShowMdiChildForm<frm_towar_komplet_dod_edit>(new frm_towar_komplet_dod_edit((long)dtg_komplet_dod[dtg_komplet_dod_komplet_dod_id.Index, hit.RowIndex].Value, (long)dtg_komplet_dod[dtg_komplet_dod_towar_id.Index, hit.RowIndex].Value), this);
                    okno_edit.FormClosed -= new FormClosedEventHandler(okno_komplet_dod_FormClosed);
                    okno_edit.FormClosed += new FormClosedEventHandler(okno_komplet_dod_FormClosed);
                    this.Enabled = false;
                });
                edytuj_item.Enabled = hit.RowIndex >= 0;
                /**************/
                ToolStripItem usun_item = menu.Items.Add("Usuń", SytaVo.Controls.Images.Del, (ss, ee) =>
                {
                    // The displayed name is used in the confirmation text and is also passed to
                    // the delete procedure.
                    string nazwa = dtg_komplet_dod[dtg_komplet_dod_nazwa.Index, hit.RowIndex].Value.ToString();
                    if (MessageBox.Show(this, "Czy nepewno chcesz usunąć składnik " + nazwa + " z dodatków ? ", "Dodatki", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string message = "";
                        // -255 is only a starting value; the procedure overwrites result and
                        // message through the ref parameters.
                        Int16 result = -255;
                        // The towar id of the clicked row, read before the delete, is kept for the
                        // reload afterwards.
                        long komplet_id = (long)dtg_komplet_dod[dtg_komplet_dod_towar_id.Index, hit.RowIndex].Value;
                        long dod_id = (long)dtg_komplet_dod[dtg_komplet_dod_komplet_dod_id.Index, hit.RowIndex].Value;
                        SqlTransaction transaction = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // The procedure receives both the connection and this transaction, so
                            // its work is committed or rolled back here.
                            transaction = App.SQLConnection.BeginTransaction();

                            TowarKompletDod.pTowarKompletDod_del(App.SQLConnection, transaction, dod_id, nazwa, PS_Usr.Nazwa, ref result, ref message);

                            // A result of -100 or lower means failure and leads to a rollback;
                            // anything higher, such as 0 or -99, is committed. message is shown
                            // either way when it is not empty.
                            if (result <= -100)
                            {
                                transaction.Rollback();
                                this.Cursor = Cursors.Default;
                                if (string.IsNullOrEmpty(message))
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dodatku !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                transaction.Commit();
                                this.Cursor = Cursors.Default;
                                if (!string.IsNullOrEmpty(message))
                                    MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The nested try swallows any exception thrown by Rollback, including
                            // the case where BeginTransaction failed and transaction is still
                            // null, so the error message below is always reached.
                            try { transaction.Rollback(); }
                            catch { }
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dodatku !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // The reload runs after success and after failure alike, so the grid
                        // matches whatever the database now holds for this add-on.
                        dtg_komplet_dod_load(komplet_id, dod_id);
                    }
                });
                usun_item.Enabled = hit.RowIndex >= 0;
                /*****************/
                menu.Show(dtg_komplet_dod, e.Location);
            }
        }
        /// <summary>
        /// Serves both the add and edit windows. It re-enables the form first, even when the window
        /// was cancelled.
        /// </summary>
        private void okno_komplet_dod_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;

            frm_towar_komplet_dod_edit okno_edit = sender as frm_towar_komplet_dod_edit;
            // Nothing is reloaded when this form is already disposed, when the window did not
            // return OK, or when dtg_lista no longer has exactly one selected row.
            if (!this.IsDisposed && okno_edit != null && okno_edit.DialogResult == DialogResult.OK && dtg_lista.SelectedRows.Count == 1)
            {
                // Komplet_dod_id is read from the closed window, so a newly added add-on is
                // reloaded under its new id.
                dtg_komplet_dod_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value, okno_edit.Komplet_dod_id);
            }
        }
        
        private void dtg_komplet_dod_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion

        #region DokumentyFiskalne
        /// <summary>
        /// Both ids zero clears the grid. A kasyfis_dok_id of 0 binds the full document list for
        /// towar_id. Any other id fetches just that document and hands it to
        /// AppUtils.AddDellDataRowToDataGridView, keyed on the kasyfis_dok_id column, instead of
        /// rebinding the grid.
        /// </summary>
        private void dtg_kasyfis_dok_load(long towar_id, long kasyfis_dok_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (towar_id == 0 && kasyfis_dok_id == 0)
                    dtg_kasyfis_dok.DataSource = null;
                else
                {
                    DataTable dane = SytaVo.SQL.KasyFis_dok.pKasyFisDok_lst(App.SQLConnection, null, kasyfis_dok_id, towar_id, "");
                    if (kasyfis_dok_id == 0)
                        dtg_kasyfis_dok.DataSource = dane;
                    else
                        AppUtils.AddDellDataRowToDataGridView(dtg_kasyfis_dok, dtg_kasyfis_dok_kasyfis_dok_id, kasyfis_dok_id, dane, true);
                }
                // The cursor is reset on both paths; errors are reported in a message box and not
                // rethrown.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania dokumentów kas fiskalnych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// A left double-click on a row opens the fiscal document list window and selects the same
        /// document there.
        /// </summary>
        private void dtg_kasyfis_dok_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hit = dtg_kasyfis_dok.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_kasyfis_dok.ClearSelection();
                    dtg_kasyfis_dok.Rows[hit.RowIndex].Selected = true;

                    SytaVo.Peryferia.frm_kasy_fis_dok_lista okno = (MdiParent as frm__okno_glowne).Show_frm_kasy_fis_dok_lista();
                    // The selection is made in the Shown handler so it happens once the window is
                    // displayed. The id is read from the captured row index at that time.
                    okno.Shown += (ss, ee) =>
                    {
                        okno.SelectDok((long)dtg_kasyfis_dok.Rows[hit.RowIndex].Cells[dtg_kasyfis_dok_kasyfis_dok_id.Index].Value);
                    };
                }
            }
        }
        private void dtg_kasyfis_dok_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            // The row text colour comes from the kolor cell, parsed by ColorTranslator.FromHtml,
            // so a value such as "#FF0000" or "Red" paints the whole row in red.
            dtg_kasyfis_dok.Rows[e.RowIndex].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(dtg_kasyfis_dok[dtg_kasyfis_dok_kolor.Index, e.RowIndex].Value.ToString());
        }
        #endregion

        #region Nazwy
        /// <summary>
        /// A null row means a new name for the towar_id argument. Otherwise the language and towar
        /// ids come from the row, and the towar_id argument is ignored.
        /// </summary>
        private void dtg_nazwa_edit(DataGridViewRow row, long towar_id)
        {
            long jezyk_id = 0;
            if (row != null)
            {
                jezyk_id = (long)row.Cells[dtg_nazwa_jezyk_id.Index].Value;
                towar_id = (long)row.Cells[dtg_nazwa_towar_id.Index].Value;
            }
            // Collects the language ids of every other row in the grid. For example, with rows for
            // languages 1, 2 and 3 and row 2 being edited, [1, 3] is passed. For a new entry
            // jezyk_id is 0, so every row's id is included.
            List<long> dostepne_jezyki = new List<long>();
            foreach (DataGridViewRow r in dtg_nazwa.Rows)
                if (jezyk_id != (long)r.Cells[dtg_nazwa_jezyk_id.Index].Value)
                    dostepne_jezyki.Add((long)r.Cells[dtg_nazwa_jezyk_id.Index].Value);

            frm_towar_nazwa_edit okno_edit = App.OknoGlowne.ShowMdiChildForm<frm_towar_nazwa_edit>(new frm_towar_nazwa_edit(jezyk_id, towar_id, dostepne_jezyki), this);
            // The closure keeps the original jezyk_id, so the handler can tell whether the window
            // changed the language.
            okno_edit.FormClosed += (sender, e) =>
            {
                this.Enabled = true;

                frm_towar_nazwa_edit okno = sender as frm_towar_nazwa_edit;
                if (!this.IsDisposed && okno != null && okno.DialogResult == DialogResult.OK && dtg_lista.SelectedRows.Count == 1)
                {
                    // The row for the language returned by the window is reloaded. When the
                    // language changed, the original id is reloaded as well. For a new entry
                    // (jezyk_id 0) returning language 3, the first call merges row 3 and the
                    // second call, with id 0, rebinds the whole list.
                    dtg_nazwa_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value, okno.Jezyk_id);
                    if (jezyk_id != okno.Jezyk_id)
                        dtg_nazwa_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value, jezyk_id);
                }
                
            };

            // The form is disabled after the window is shown; the FormClosed lambda above
            // re-enables it.
            this.Enabled = false;
        }
        private void dtg_nazwa_dell(DataGridViewRow row)
        {
            string nazwa = row.Cells[dtg_nazwa_nazwa.Index].Value.ToString();
            if (MessageBox.Show(this, "Czy nepewno chcesz usunąć nazwę " + nazwa + " ? ", "Dodatki", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string message = "";
                Int16 result = -255;
                long towar_id = (long)row.Cells[dtg_nazwa_towar_id.Index].Value;
                long jezyk_id = (long)row.Cells[dtg_nazwa_jezyk_id.Index].Value;
                // The language symbol shown in the grid is passed to the delete procedure together
                // with both ids.
                string nazwa_jezyk = row.Cells[dtg_nazwa_symbol.Index].Value.ToString();
                SqlTransaction transaction = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    transaction = App.SQLConnection.BeginTransaction();

                    SytaVo.SQL.TowarNazwa.pTowarNazwa_del(App.SQLConnection, transaction, towar_id, jezyk_id, nazwa_jezyk, PS_Usr.Nazwa, ref result, ref message);

                    if (result <= -100)
                    {
                        transaction.Rollback();
                        this.Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(message))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania nazwy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        transaction.Commit();
                        this.Cursor = Cursors.Default;
                        if (!string.IsNullOrEmpty(message))
                            MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    try { transaction.Rollback(); }
                    catch { }
                    this.Cursor = Cursors.Default;
                    // Unlike the add-on delete, errors here go through App.OnError, with a short
                    // description of the failed operation.
                    App.OnError(this, "usuwania nazwy", ex);
                }

                // The reload runs whether or not the delete succeeded, so the row reflects the
                // database state.
                dtg_nazwa_load(towar_id, jezyk_id);
            }
        }
        private void dtg_nazwa_load(long towar_id, long jezyk_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (towar_id == 0 && jezyk_id == 0)
                    dtg_nazwa.DataSource = null;
                else
                {
                    DataTable dane = SytaVo.SQL.TowarNazwa.pTowar_lst_nazwa(App.SQLConnection, null, towar_id, jezyk_id);
                    // A jezyk_id of 0 rebinds the whole list; any other id merges only that row
                    // through the shared AppUtils helper.
                    if (jezyk_id == 0)
                        dtg_nazwa.DataSource = dane;
                    else
                    {
                        AppUtils.AddDellDataRowToDataGridView(dtg_nazwa, dtg_nazwa_jezyk_id, jezyk_id, dane, true);
                        // Called by hand after a single-row merge so the top menu items are
                        // recomputed for the merged row.
                        dtg_nazwa_SelectionChanged(dtg_nazwa, null);
                    }
                        
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania nazw", ex);
            }
        }

        /// <summary>
        /// Sets a flag image in every row from its language id after binding. Ids 1 to 6 each map
        /// to one resource, and continue skips the fallback below; any other id gets the Empty
        /// image.
        /// </summary>
        private void dtg_nazwa_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow r in dtg_nazwa.Rows)
            {
                switch ((long)r.Cells[dtg_nazwa_jezyk_id.Index].Value)
                {
                    case 1: r.Cells[dtg_nazwa_flaga.Index].Value = Properties.Resources.flaga_EN; continue;
                    case 6: r.Cells[dtg_nazwa_flaga.Index].Value = Properties.Resources.flaga_BE; continue;
                    case 3: r.Cells[dtg_nazwa_flaga.Index].Value = Properties.Resources.flaga_FR; continue;
                    case 4: r.Cells[dtg_nazwa_flaga.Index].Value = Properties.Resources.flaga_RU; continue;
                    case 5: r.Cells[dtg_nazwa_flaga.Index].Value = Properties.Resources.flaga_UA; continue;
                    case 2: r.Cells[dtg_nazwa_flaga.Index].Value = Properties.Resources.flaga_DE; continue;
                }
                r.Cells[dtg_nazwa_flaga.Index].Value = Properties.Resources.Empty;
            }
        }
        /// <summary>
        /// The top menu items depend on which grid has focus, so they are recomputed when this grid
        /// is entered.
        /// </summary>
        private void dtg_nazwa_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        private void dtg_nazwa_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        private void dtg_nazwa_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a single right-click is handled. The row under the cursor becomes the only
            // selected row before the shared PrepareContextMenu menu is shown.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_nazwa.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_nazwa.ClearSelection();
                    dtg_nazwa.Rows[hit.RowIndex].Selected = true;
                }
                /*****************/
                PrepareContextMenu().Show(dtg_nazwa, e.Location);
            }
        }
        private void dtg_nazwa_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion

        #region Atrybuty
        /// <summary>
        /// A null row means a new attribute value for the towar_id argument, with id 0, typ 0 and
        /// an empty name. Otherwise all four values come from the row.
        /// </summary>
        private void dtg_atrybuty_edit(DataGridViewRow row, long towar_id)
        {
            long atr_id = 0;
            //0 - Wartość, 1 - Slownik
            short typ = 0;
            string atr_nazwa = "";
            if (row != null)
            {
                atr_id = (long)row.Cells[dtg_atrybuty_atrybut_id.Index].Value;
                towar_id = (long)row.Cells[dtg_atrybuty_towar_id.Index].Value;
                typ = (short)row.Cells[dtg_atrybuty_typ.Index].Value;
                atr_nazwa = row.Cells[dtg_atrybuty_atrybut.Index].Value.ToString();
            }
            frm_towar_atrybut_edit okno_edit = App.OknoGlowne.ShowMdiChildForm<frm_towar_atrybut_edit>(new frm_towar_atrybut_edit(towar_id, atr_id, typ, atr_nazwa), this);
            // The lambda uses the captured okno_edit rather than sender, and reloads only the
            // attribute id the window reports, and only on OK with exactly one dtg_lista row
            // selected.
            okno_edit.FormClosed += (sender, e) =>
            {
                this.Enabled = true;

                if (!this.IsDisposed && okno_edit != null && okno_edit.DialogResult == DialogResult.OK && dtg_lista.SelectedRows.Count == 1)
                {
                    dtg_atrybuty_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value, okno_edit.Atrybut_id);
                }
            };

            // Disabled until the window closes and the lambda above re-enables the form.
            this.Enabled = false;
        }
        private void dtg_atrybuty_dell(DataGridViewRow row)
        {
            string atr_nazwa = row.Cells[dtg_atrybuty_atrybut.Index].Value.ToString();
            if (MessageBox.Show(this, "Czy nepewno chcesz usunąć wartość atrybutu " + atr_nazwa + " ? ", "Atrybuty", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string message = "";
                Int16 result = -255;
                long towar_id = (long)row.Cells[dtg_atrybuty_towar_id.Index].Value;
                long attr_id = (long)row.Cells[dtg_atrybuty_atrybut_id.Index].Value;
                SqlTransaction transaction = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    transaction = App.SQLConnection.BeginTransaction();

                    // Follows the same result convention as the other deletes: -100 or lower rolls
                    // back, anything higher commits.
                    SytaVo.SQL.TowarAtrybut.pTowarAtrybut_del(App.SQLConnection, transaction, towar_id, attr_id, PS_Usr.Nazwa, ref result, ref message);

                    if (result <= -100)
                    {
                        transaction.Rollback();
                        this.Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(message))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania wartości atrybutu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        transaction.Commit();
                        this.Cursor = Cursors.Default;
                        if (!string.IsNullOrEmpty(message))
                            MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    try { transaction.Rollback(); }
                    catch { }
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "usuwania wartości atrybutu ", ex);
                }

                // The row is reloaded after success and after failure alike.
                dtg_atrybuty_load(towar_id, attr_id);
            }
        }
        /// <summary>
        /// Same contract as the other load methods, but the single-row merge is done by hand on the
        /// bound DataTable. Rows are matched on the pair towar id and atrybut id, not on one key.
        /// </summary>
        private void dtg_atrybuty_load(long towar_id, long atrybut_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (towar_id == 0 && atrybut_id == 0)
                    dtg_atrybuty.DataSource = null;
                else
                {
                    DataTable dane = SytaVo.SQL.Towar.pTowar_lst_atrybut(App.SQLConnection, null, towar_id, atrybut_id);
                    if (atrybut_id == 0)
                        dtg_atrybuty.DataSource = dane;
                    else
                    {
                        DataRow row = null;
                        // Assumes the grid is already bound to a DataTable from an earlier full
                        // load; the columns are located through the grid columns'
                        // DataPropertyName.
                        DataTable source = dtg_atrybuty.DataSource as DataTable;
                        foreach (DataRow r in source.Rows)
                        {
                            if ((long)r.ItemArray[r.Table.Columns[dtg_atrybuty_towar_id.DataPropertyName].Ordinal] == towar_id
                                && (long)r.ItemArray[r.Table.Columns[dtg_atrybuty_atrybut_id.DataPropertyName].Ordinal] == atrybut_id)
                            {row = r;break;}
                        }
                        if (row != null)
                        {
                            // A found row with fresh data is overwritten in place; a found row
                            // with no data left is removed, which is the case after a successful
                            // delete.
                            if (dane.Rows.Count > 0) row.ItemArray = dane.Rows[0].ItemArray; else source.Rows.Remove(row);
                        }
                        else if (row == null && dane.Rows.Count > 0)
                        {
                            // A row that is not yet in the grid but exists in the database is
                            // appended, then selected and scrolled into view as the last grid row.
                            // With no row in either place, nothing changes.
                            source.Rows.Add(dane.Rows[0].ItemArray);
                            dtg_atrybuty.ClearSelection();
                            if (dtg_atrybuty.Rows.Count > 0)
                            {
                                dtg_atrybuty.Rows[dtg_atrybuty.Rows.Count - 1].Selected = true;
                                dtg_atrybuty.FirstDisplayedScrollingRowIndex = dtg_atrybuty.Rows.Count - 1;
                            }
                        }
                        // Repaints the grid so in-place ItemArray changes show at once.
                        dtg_atrybuty.Refresh();
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania atrybutów", ex);
            }
        }
        private void dtg_atrybuty_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        private void dtg_atrybuty_MouseClick(object sender, MouseEventArgs e)
        {
            // Focusing the grid first raises Enter, so the top menu is updated for this grid
            // before the context menu opens.
            dtg_atrybuty.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_atrybuty.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0 && hit.RowIndex >= 0)
                {
                    // Right-clicking a row that is already selected keeps a multi-row selection;
                    // clicking any other row replaces the selection with that row.
                    if (!dtg_atrybuty.Rows[hit.RowIndex].Selected)
                        dtg_atrybuty.ClearSelection();
                    dtg_atrybuty.Rows[hit.RowIndex].Selected = true;
                }
                PrepareContextMenu().Show(dtg_atrybuty, e.Location);
            }
        }
        /// <summary>
        /// Acts only on a double-click in the value column. Dictionary-type attributes get a
        /// drop-down of choice buttons; any other type raises EditItemClick.
        /// </summary>
        private void dtg_atrybuty_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_atrybuty_wartosc_.Index)
            {
                if ((short)dtg_atrybuty[dtg_atrybuty_typ.Index, e.RowIndex].Value == 1)//tylko typ slownikowy
                {
                    ToolStripDropDown cms = new ToolStripDropDown();
                    // One click handler serves every choice button. Each button's Tag holds that
                    // choice's atrybut_poz_id as a long, which is saved for the double-clicked
                    // row.
                    EventHandler ev_edit = (ss, ee) =>
                    {
                        Button b = ss as Button;
                        if (b != null && b.Tag is long)
                        {
                            // The towar id comes from the selected dtg_lista row, while the
                            // attribute id comes from the double-clicked row captured in e.
                            long towar_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value;
                            long attrib_id = (long)dtg_atrybuty[dtg_atrybuty_atrybut_id.Index, e.RowIndex].Value;
                            long attrib_pos = (long)b.Tag;
                            Int16 result = 0;
                            string message = "";
                            SqlTransaction transaction = null;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                transaction = App.SQLConnection.BeginTransaction();

                                // Saves the chosen position id, passing empty text, a zero amount
                                // and today's date for the other values.
                                SytaVo.SQL.TowarAtrybut.pTowarAtrybut(App.SQLConnection,transaction, towar_id, attrib_id, attrib_pos, "", 0m, DateTime.Today, ref result, ref message);
                                // The cursor is reset before the result is checked, so every path
                                // below leaves it at the default.
                                this.Cursor = Cursors.Default;
                                if (result <= -100)
                                {
                                    transaction.Rollback();
                                    if (string.IsNullOrEmpty(message))
                                        message = "Wystąpił nieznany bład podczas zapisu danych !";
                                    MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // On failure the handler returns without disposing cms, so the
                                    // drop-down stays available for another choice.
                                    return;
                                }
                                else
                                    if (!string.IsNullOrEmpty(message))
                                        MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // The commit comes after any information message. The single row
                                // is then reloaded, and disposing cms closes the drop-down.
                                transaction.Commit();
                                dtg_atrybuty_load(towar_id, attrib_id);
                                cms.Dispose();
                            }
                            catch (Exception ex)
                            {
                                try { transaction.Rollback(); }
                                catch { }
                                this.Cursor = Cursors.Default;
                                
                                App.OnError(this, "zapisu atrybutu", ex);
                            }
                        }
                    };
                    // Lists the positions for the clicked attribute and keeps only rows whose
                    // atrybut_id matches it.
                    foreach (DataRow r in SytaVo.SQL.TowarAtrybutDef.pTowarAtrybutDef_lst_poz(App.SQLConnection,null,(long)dtg_atrybuty[dtg_atrybuty_atrybut_id.Index, e.RowIndex].Value,0).Rows)
                    {
                        if ((long)dtg_atrybuty[dtg_atrybuty_atrybut_id.Index, e.RowIndex].Value == (long)r["atrybut_id"])
                        {
                            bool selected = false;
                            // The is-long test handles a cell with no position assigned yet. The
                            // current choice is always listed and gets a check mark; any other
                            // choice marked inactive is skipped.
                            if (dtg_atrybuty[dtg_atrybuty_atrybut_poz_id.Index, e.RowIndex].Value is long 
                                && (long)dtg_atrybuty[dtg_atrybuty_atrybut_poz_id.Index, e.RowIndex].Value == (long)r["atrybut_poz_id"])
                                selected = true;
                            else
                                if (!(bool)r["aktywny"]) continue;
                            Button b = new Button();
                            b.Tag = r["atrybut_poz_id"];
                            // The leading spaces leave room for the check mark image, which is
                            // aligned to the left edge.
                            b.Text = "       " + r["nazwa"].ToString();
                            if (selected) b.Image = Properties.Resources.Yes;
                            b.ImageAlign = ContentAlignment.MiddleLeft;
                            b.TextAlign = ContentAlignment.MiddleLeft;
                            b.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                            // Each button is 50 pixels wider than the value column and 25 pixels
                            // high.
                            b.Size = new Size(dtg_atrybuty_wartosc_.Width +50, 25);
                            b.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                            b.Click += ev_edit;
                            ToolStripControlHost h = new ToolStripControlHost(b);
                            // With AutoSize off, the host keeps the button's size instead of
                            // shrinking to its content.
                            h.AutoSize = false;
                            h.Size = b.Size;
                            h.Margin = new Padding(0);
                            cms.Items.Add(h);
                            // All buttons have the same width, so the drop-down ends up as wide as
                            // any one of them.
                            cms.Width = h.Width;
                        }
                    }
                    // The drop-down is placed directly under the cell: the cell's top-left corner
                    // moved down by the row height.
                    Rectangle rect = dtg_atrybuty.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    Point loc = rect.Location;
                    loc.Y += dtg_atrybuty[e.ColumnIndex, e.RowIndex].OwningRow.Height;
                    if (e.ColumnIndex != dtg_atrybuty_atrybut.Index)
                        loc.X -= cms.Width - dtg_atrybuty_wartosc_.Width;
                    cms.Show(dtg_atrybuty, loc.X, loc.Y);
                    
                }
                else
                    if (EditItemClick != null) EditItemClick(this, e);
            }
        }
        #endregion
    }
}
