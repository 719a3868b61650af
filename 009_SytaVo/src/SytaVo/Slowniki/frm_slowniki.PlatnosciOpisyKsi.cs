/*
 * Maintains four sections of the dictionary list form: a tree of storage places, a grid of payment
 * types, and two grids of booking descriptions (purchase and sales). Every delete asks for
 * confirmation, opens a transaction on the shared App.SQLConnection, and calls a stored-procedure
 * wrapper that reports an error code and message through ref parameters. That code decides between
 * commit and rollback, and the affected record is then reloaded by its id. Each load method called
 * with id 0 fetches the whole list and rebinds the control; a nonzero id refreshes just that
 * record. Description grids are edited inline, and each changed cell is saved at once through
 * opis_ksi_zapisz.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

using SytaVo.SQL;
using SytaVo.SQL.Ewd;

using SytaVo.Controls;

using String = System.String;

namespace SytaVo.Slowniki
{
    public partial class frm_slowniki : FormList
    {
        #region Miejsca składowania
        /// <summary>
        /// Deletes a storage place after confirmation. The code returned by pMagazynMSklDefPoz_del
        /// picks the outcome: at or below -255 gives a rollback with a generic message; at or below
        /// -100 gives a rollback showing _msg, or the generic text if _msg is empty; anything above
        /// -100 commits. Example: _error = -150 with an empty _msg rolls back and shows the generic
        /// message.
        /// </summary>
        private void trv_mskl_del(long miejsce_id, string kod)
        {
            if (MessageBox.Show("Czy usunąć miejsce składowania " + kod + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Declared outside the try so the catch block can roll back a transaction that was
                // already begun.
                SqlTransaction tran = null;
                try
                {
                    short _error = 0;
                    String _msg = "";
                    tran = App.SQLConnection.BeginTransaction();
                    MSkl.pMagazynMSklDefPoz_del(App.SQLConnection, tran, miejsce_id, kod, PS_Usr.Nazwa, ref _error, ref _msg);

                    Cursor = Cursors.Default;

                    // The -255 test must run before the -100 test, because -255 also satisfies <=
                    // -100; swapping them would show the procedure's message for the most severe
                    // codes too.
                    if (_error <= -255)
                    {
                        tran.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (_error <= -100)
                    {
                        tran.Rollback();
                        if (String.IsNullOrEmpty(_msg))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, _msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Reached only when _error is above -100, which includes zero and positive
                    // codes.
                    tran.Commit();
                }
                catch (Exception E)
                {
                    // A failing Rollback is swallowed so that App.OnError reports the original
                    // exception.
                    if (tran != null) { try { tran.Rollback(); } catch { } }
                    App.OnError(this, "usuwania", E);
                }

                // Runs after a commit or a caught exception, but not after either early return.
                // With miejsce_def_id 0 and a nonzero miejsce_id, trv_mskl_load refreshes only
                // this place; after a successful delete the list comes back empty, so its row is
                // removed.
                trv_mskl_load(0, miejsce_id);
            }
        }

        /// <summary>
        /// Has three modes. Both ids 0 unbinds the tree. miejsce_id 0 loads the full list for
        /// miejsce_def_id and rebinds it. A nonzero miejsce_id fetches that one place and merges it
        /// into the table already bound to the tree.
        /// </summary>
        private void trv_mskl_load(long miejsce_def_id, long miejsce_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (miejsce_def_id == 0 && miejsce_id == 0)
                    trv_mskl.DataSource = null;
                else
                {
                    DataTable dt = MSkl.pMagazynMSklDefPoz_lst(App.SQLConnection, null, miejsce_def_id, miejsce_id);

                    if (miejsce_id == 0)
                    {
                        // miejsce_id_nad is named as the parent column and miejsce_id as the value
                        // column, so each row hangs under the row whose miejsce_id equals its
                        // miejsce_id_nad; nazwa is the text shown.
                        trv_mskl.DataSource = null;
                        trv_mskl.ParentMember = "miejsce_id_nad";
                        trv_mskl.ValueMember = "miejsce_id";
                        trv_mskl.DisplayMember = "nazwa";
                        trv_mskl.DataSource = dt;
                    }
                    else
                    {
                        DataRow _r = null;
                        // Searches the bound table row by row for a match on the ValueMember
                        // column; the Int64 cast requires that column to hold long values. If the
                        // tree has no bound table, mskl is null and the resulting exception goes
                        // to the catch block.
                        DataTable mskl = trv_mskl.DataSource as DataTable;
                        foreach (DataRow r in mskl.Rows)
                            if ((Int64)r.ItemArray[r.Table.Columns[trv_mskl.ValueMember].Ordinal] == miejsce_id)
                            {
                                _r = r;
                                break;
                            }

                        // Merge rules: a found row with a fetched row is overwritten with the new
                        // values; a found row with nothing fetched is removed; a fetched row with
                        // no match is appended; if neither exists, nothing changes.
                        if (_r != null)
                        {
                            if (dt.Rows.Count > 0)
                                _r.ItemArray = dt.Rows[0].ItemArray;
                            else
                                mskl.Rows.Remove(_r);
                        }
                        else if (_r == null && dt.Rows.Count > 0)
                            mskl.Rows.Add(dt.Rows[0].ItemArray);
                    }
                }
                Cursor = Cursors.Default;
            }
            catch (Exception E)
            {
                // The cursor is reset on both the success path and the error path, so a failed
                // load does not leave the wait cursor on.
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania miejsc składowania", E);
            }
        }

        private void trv_mskl_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A single right click opens the shared context menu at the pointer position.
            if (e.Button == MouseButtons.Right && e.Clicks == 1) ShowContextMenu(trv_mskl, e.Location);
        }

        private void trv_mskl_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A left double click on a node runs the edit action, but only when a handler is
            // attached to EditItemClick.
            if (e.Button == MouseButtons.Left && EditItemClick != null) EditItemClick(this, e);
        }

        private void trv_mskl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1) ShowContextMenu(trv_mskl, e.Location);
        }
        #endregion

        #region typy płatności
        /// <summary>
        /// Opens the payment-type editor through the main MDI window. Id 0 is passed when there is
        /// no row, meaning a new type. This form stays disabled until the editor closes. On OK,
        /// only the saved type is reloaded, by the id the editor exposes. The MdiParent must be a
        /// frm__okno_glowne.
        /// </summary>
        void Edytuj_platnosctyp(DataGridViewRow row)
        {
            FormClosedEventHandler FormClosed = delegate(object ss, FormClosedEventArgs ee)
            {
                this.Enabled = true;
                frm_platnosc_typ_edit _frm = ss as frm_platnosc_typ_edit;

                // IsDisposed is checked because this form may have been closed while the editor
                // was open.
                if (!IsDisposed && _frm != null && _frm.DialogResult == DialogResult.OK)
                {
                    dtg_lista_platnosctyp_load(_frm.Platnosc_typ_id);
                }
            };

            Int64 platnosc_typ_id = 0;
            if (row != null)
                platnosc_typ_id = (Int64)row.Cells[dtg_lista_platnosc_typ_id.Index].Value;

            frm_platnosc_typ_edit f = (MdiParent as frm__okno_glowne).Show_frm_platnosc_typ_edit(platnosc_typ_id);
            // The handler is removed before it is added, so that calling this again on the same
            // editor instance attaches it only once.
            f.FormClosed -= FormClosed;
            f.FormClosed += FormClosed;
            this.Enabled = false;
        }

        /// <summary>
        /// Deletes a payment type after confirmation. Any _msg is shown, with an error icon when
        /// _error &lt; -100 and an information icon otherwise. The transaction rolls back only
        /// below -100, so _error = -100 commits here, unlike the &lt;= -100 test for storage
        /// places.
        /// </summary>
        void usun_platnosctyp(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć typ płatności " + row.Cells[dtg_platnosc_typ_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction tran = null;
                try
                {
                    short _error = 0;
                    String _msg = "";
                    long platnosc_typ_id = (Int64)row.Cells[dtg_lista_platnosc_typ_id.Index].Value;
                    tran = App.SQLConnection.BeginTransaction();
                    PlatnoscTyp.pPlatnoscTyp_del(App.SQLConnection, tran, platnosc_typ_id, (String)row.Cells[dtg_platnosc_typ_symbol.Index].Value, PS_Usr.Nazwa, ref _error, ref _msg);
                    if (!String.IsNullOrEmpty(_msg)) MessageBox.Show(this, _msg, Text, MessageBoxButtons.OK, _error < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    else if (_error < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (_error < -100) tran.Rollback();
                    else tran.Commit();
                }
                catch (Exception E)
                {
                    if (tran != null) { try { tran.Rollback(); } catch { } }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + E.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The row is reloaded by id whatever the outcome, so the grid matches the database
                // after success, refusal or exception.
                dtg_lista_platnosctyp_load((Int64)row.Cells[dtg_lista_platnosc_typ_id.Index].Value);
            }
        }


        private void FilterChange_platnosctyp(object sender, EventArgs e)
        {
            // Forwards to the shared filter builder, so every filter control rebuilds the whole
            // expression.
            platnosctyp_filtr_Changed(sender, null);
        }

        /// <summary>
        /// Builds a DataView filter expression. Text boxes go through
        /// GridFiltrTextBox.ComputeFilter, and each checkbox that is not Indeterminate adds
        /// column=1 or column=0 using the grid column's DataPropertyName. Example: no text, aktywny
        /// checked and cash unchecked gives "&lt;aktywny&gt;=1 AND &lt;gotowka&gt;=0". Any
        /// exception is ignored and no message is shown.
        /// </summary>
        private void platnosctyp_filtr_Changed(object sender, EventArgs e)
        {
            try
            {
                String filter = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(filtr_platnosctyp_symbol, filtr_platnosctyp_nazwa, filtr_platnosctyp_iledni);

                // Every clause is given a leading " AND ", and the first one is stripped on the
                // last step; this makes the result correct whichever parts are present.
                if (!String.IsNullOrEmpty(filter)) filter = " AND " + filter;

                if (filtr_chb_platnosc_typ_aktywny.CheckState != CheckState.Indeterminate) filter += " AND " + dtg_platnosc_typ_aktywny.DataPropertyName + "=" + (filtr_chb_platnosc_typ_aktywny.Checked ? 1 : 0);

                if (filtr_chb_czy_gotowka.CheckState != CheckState.Indeterminate) filter += " AND " + dtg_lista_czy_gotowka.DataPropertyName + "=" + (filtr_chb_czy_gotowka.Checked ? 1 : 0);
                if (filtr_chb_czy_karta.CheckState != CheckState.Indeterminate) filter += " AND " + dtg_lista_czy_karta.DataPropertyName + "=" + (filtr_chb_czy_karta.Checked ? 1 : 0);
                if (filtr_chb_czy_przelew.CheckState != CheckState.Indeterminate) filter += " AND " + dtg_lista_czy_przelew.DataPropertyName + "=" + (filtr_chb_czy_przelew.Checked ? 1 : 0);
                if (filtr_chb_czy_inne.CheckState != CheckState.Indeterminate) filter += " AND " + dtg_lista_czy_inne.DataPropertyName + "=" + (filtr_chb_czy_inne.Checked ? 1 : 0);

                if (filter.StartsWith(" AND ")) filter = filter.Remove(0, 5);

                (dtg_lista_platnosctyp.DataSource as BindingSource).Filter = filter;
            }
            catch { }
        }

        /// <summary>
        /// Id 0 loads all payment types into a new BindingSource. The filter handlers cast
        /// DataSource to BindingSource, and a fresh one starts with no filter. A nonzero id passes
        /// the single-record result and the id column to AppUtils.AddDellDataRowToDataGridView.
        /// </summary>
        private void dtg_lista_platnosctyp_load(Int64 platnosc_typ_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = PlatnoscTyp.pPlatnoscTyp_lst(App.SQLConnection, null, platnosc_typ_id);
                if (platnosc_typ_id == 0)
                    dtg_lista_platnosctyp.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista_platnosctyp, dtg_lista_platnosc_typ_id, platnosc_typ_id, dt, true);
                Cursor = Cursors.Default;
            }
            catch (Exception E)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + E.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void dtg_lista_platnosctyp_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                // A hit on a data row makes that row the only selection before the menu opens. A
                // click outside the rows leaves the selection as it is but still shows the menu.
                DataGridView.HitTestInfo hit = dtg_lista_platnosctyp.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_lista_platnosctyp.ClearSelection();
                    dtg_lista_platnosctyp.Rows[hit.RowIndex].Selected = true;
                }

                // The menu holds only the actions whose event has handlers attached, so it can
                // appear empty.
                ContextMenuStrip m = new ContextMenuStrip();
                if (AddItemClick != null) m.Items.Add("Dodaj", Images.Create, AddItemClick);
                if (EditItemClick != null) m.Items.Add("Edytuj", Images.Edit, EditItemClick);
                if (DellItemClick != null) m.Items.Add("Usuń", Images.Del, DellItemClick);
                if (SelectItemClick != null) m.Items.Add("Wybierz", Images.Select, SelectItemClick);
                m.Show(dtg_lista_platnosctyp, e.Location);
            }
        }

        private void dtg_lista_platnosctyp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dtg_lista_platnosctyp.HitTest(e.X, e.Y);
            // Header and empty-area hits have RowIndex -1 and are ignored. A double click on a row
            // selects it and then runs the edit action.
            if (hit.RowIndex >= 0)
            {
                dtg_lista_platnosctyp.ClearSelection();
                dtg_lista_platnosctyp.Rows[hit.RowIndex].Selected = true;
                if (EditItemClick != null) EditItemClick(this, e);
            }
        }

        private void dtg_lista_platnosctyp_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();

            // The three flags are mirrored into the checkboxes only for exactly one selected row.
            // The bool casts require those cells to hold non-null booleans.
            if (dtg_lista_platnosctyp.SelectedRows.Count == 1)
            {
                chb_czy_dokspr.Checked = (bool)dtg_lista_platnosctyp.SelectedRows[0].Cells[dtg_lista_platnosctyp_czy_dokspr.Index].Value;
                chb_czy_dokzak.Checked = (bool)dtg_lista_platnosctyp.SelectedRows[0].Cells[dtg_lista_platnosctyp_czy_dokzak.Index].Value;
                chb_czy_dokzao.Checked = (bool)dtg_lista_platnosctyp.SelectedRows[0].Cells[dtg_lista_platnosctyp_czy_dokzao.Index].Value;
            }
            else
            {
                chb_czy_dokspr.Checked = false;
                chb_czy_dokzak.Checked = false;
                chb_czy_dokzao.Checked = false;
            }
        }

        private void dtg_lista_platnosctyp_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion

        #region Opis księgowania zakup
        /// <summary>
        /// Edits in place instead of in a separate form. A null row means the grid's new-row
        /// placeholder, which needs that row to exist. BeginEdit(true) starts editing the
        /// description cell with its text selected.
        /// </summary>
        private void Edytuj_opis_ksi_zak(DataGridViewRow row)
        {
            if (row == null)
                row = dtg_opis_ksi_zak.Rows[dtg_opis_ksi_zak.NewRowIndex];
            dtg_opis_ksi_zak.CurrentCell = dtg_opis_ksi_zak[dtg_opis_ksi_zak_opis.Index, row.Index];
            dtg_opis_ksi_zak.BeginEdit(true);
        }

        void usun_opis_ksi_zak(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć opis zakupu " + row.Cells[dtg_opis_ksi_zak_opis.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction tran = null;
                try
                {
                    short _error = 0;
                    String _msg = "";
                    // Despite the local's name, it holds the description id from the opis_id
                    // column.
                    long platnosc_typ_id = (Int64)row.Cells[dtg_opis_ksi_zak_opis_id.Index].Value;
                    tran = App.SQLConnection.BeginTransaction();
                    EwdOpis.pEwdOpis_del(App.SQLConnection, tran, platnosc_typ_id, (String)row.Cells[dtg_opis_ksi_zak_opis.Index].Value, PS_Usr.Nazwa, ref _error, ref _msg);
                    // Uses the same message and commit rules as payment-type deletion: a rollback
                    // only when _error < -100.
                    if (!String.IsNullOrEmpty(_msg)) MessageBox.Show(this, _msg, Text, MessageBoxButtons.OK, _error < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    else if (_error < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (_error < -100) tran.Rollback();
                    else tran.Commit();
                }
                catch (Exception E)
                {
                    if (tran != null) { try { tran.Rollback(); } catch { } }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + E.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                dtg_opis_ksi_zak_load((Int64)row.Cells[dtg_opis_ksi_zak_opis_id.Index].Value);
            }
        }


        /// <summary>
        /// Each space-separated word must occur somewhere in the description. Single quotes are
        /// doubled to escape them in the expression. Example: "abc de" gives "&lt;opis&gt; LIKE
        /// '%abc%' AND &lt;opis&gt; LIKE '%de%'". Repeated spaces yield empty words, and LIKE '%%'
        /// adds no restriction.
        /// </summary>
        private void filtr_opis_ksi_zak_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String filter = "";
                if (!String.IsNullOrEmpty(filtr_opis_ksi_zak.Text))
                {
                    foreach (String str in filtr_opis_ksi_zak.Text.Split(' '))
                        filter += " AND " + dtg_opis_ksi_zak_opis.DataPropertyName + " LIKE '%" + str.Replace("'", "''") + "%'";

                    // Strips the first " AND "; this runs only when at least one clause was built,
                    // so the string is never too short.
                    filter = filter.Remove(0, 5);
                }
                (dtg_opis_ksi_zak.DataSource as BindingSource).Filter = filter;
            }
            catch { }
        }

        private void dtg_opis_ksi_zak_load(Int64 opis_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The two flags select purchase descriptions; the sales load passes them reversed.
                DataTable dt = EwdOpis.pEwdOpis_lst(App.SQLConnection, null, opis_id, true, false);
                if (opis_id == 0)
                    dtg_opis_ksi_zak.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_opis_ksi_zak, dtg_opis_ksi_zak_opis_id, opis_id, dt, true);
                Cursor = Cursors.Default;
            }
            catch (Exception E)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + E.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        

        private void dtg_opis_ksi_zak_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_opis_ksi_zak_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_opis_ksi_zak.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_opis_ksi_zak.ClearSelection();
                    dtg_opis_ksi_zak.Rows[hit.RowIndex].Selected = true;
                }
                // The row under the pointer is selected first, so the shared menu acts on the
                // clicked description.
                ShowContextMenu(dtg_opis_ksi_zak, e.Location);
            }
        }
        

        private void dtg_opis_ksi_zak_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void dtg_opis_ksi_zak_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Saves the changed cell as a purchase description.
            opis_ksi_zapisz(dtg_opis_ksi_zak, dtg_opis_ksi_zak_opis_id, dtg_opis_ksi_zak_opis, dtg_opis_ksi_zak_konto, true, e);
        }

        /// <summary>A purchase (czy_zak) or sales description whose cell changed, saved through pEwdOpis.</summary>
        private void opis_ksi_zapisz(DataGridView dtg, DataGridViewColumn kol_opis_id, DataGridViewColumn kol_opis, DataGridViewColumn kol_konto, bool czy_zak, DataGridViewCellEventArgs e)
        {
            // Only description and account cells in data rows trigger a save. Because of this,
            // writing the returned id into the id column below raises CellValueChanged without
            // starting a second save.
            if (e.RowIndex >= 0 && (e.ColumnIndex == kol_opis.Index || e.ColumnIndex == kol_konto.Index))
            {
                SqlTransaction tran = null;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    tran = App.SQLConnection.BeginTransaction();

                    String _msg = "";
                    // Starts at -255, so if the call leaves it unchanged the save counts as
                    // failed.
                    Int16 _reterr = -255;
                    Int64 _opis_id = 0;
                    // Rows not yet saved have no Int64 id and send 0. The id returned through ref
                    // is written back on commit, so later edits of that row send it.
                    if (dtg[kol_opis_id.Index, e.RowIndex].Value is Int64) _opis_id = (Int64)dtg[kol_opis_id.Index, e.RowIndex].Value;

                    // Exactly one of the purchase and sales flags is true. A null cell value makes
                    // ToString throw, which ends in the catch below.
                    EwdOpis.pEwdOpis(App.SQLConnection, tran, ref _opis_id, czy_zak, !czy_zak, dtg[kol_opis.Index, e.RowIndex].Value.ToString(), dtg[kol_konto.Index, e.RowIndex].Value.ToString(), ref _reterr, ref _msg);
                    if (_reterr <= -100)
                    {
                        tran.Rollback();
                        Cursor = Cursors.Default;
                        if (String.IsNullOrEmpty(_msg)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu opisu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else MessageBox.Show(this, _msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        tran.Commit();
                        dtg[kol_opis_id.Index, e.RowIndex].Value = _opis_id;
                        Cursor = Cursors.Default;
                        if (!String.IsNullOrEmpty(_msg)) MessageBox.Show(this, _msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception E)
                {
                    // tran is null if BeginTransaction threw; the inner catch also absorbs that
                    // case.
                    try { tran.Rollback(); } catch { }
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu opisu !\n[" + E.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        #endregion

        #region Opis księgowania sprzedaż

        private void dtg_opis_ksi_spr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Saves the changed cell as a sales description, with the purchase flag false.
            opis_ksi_zapisz(dtg_opis_ksi_spr, dtg_opis_ksi_spr_opis_id, dtg_opis_ksi_spr_opis, dtg_opis_ksi_spr_konto, false, e);
        }

        private void Edytuj_opis_ksi_spr(DataGridViewRow row)
        {
            // Same inline-edit entry as for purchases: a null row targets the new-row placeholder.
            if (row == null)
                row = dtg_opis_ksi_spr.Rows[dtg_opis_ksi_spr.NewRowIndex];
            dtg_opis_ksi_spr.CurrentCell = dtg_opis_ksi_spr[dtg_opis_ksi_spr_opis.Index, row.Index];
            dtg_opis_ksi_spr.BeginEdit(true);
        }

        void usun_opis_ksi_spr(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć opis sprzedaży " + row.Cells[dtg_opis_ksi_spr_opis.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction tran = null;
                try
                {
                    short _error = 0;
                    String _msg = "";
                    long platnosc_typ_id = (Int64)row.Cells[dtg_opis_ksi_spr_opis_id.Index].Value;
                    tran = App.SQLConnection.BeginTransaction();
                    EwdOpis.pEwdOpis_del(App.SQLConnection, tran, platnosc_typ_id, (String)row.Cells[dtg_opis_ksi_spr_opis.Index].Value, PS_Usr.Nazwa, ref _error, ref _msg);
                    // Shows the message and decides commit or rollback exactly as the purchase
                    // delete does: a rollback only below -100.
                    if (!String.IsNullOrEmpty(_msg)) MessageBox.Show(this, _msg, Text, MessageBoxButtons.OK, _error < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    else if (_error < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (_error < -100) tran.Rollback();
                    else tran.Commit();
                }
                catch (Exception E)
                {
                    if (tran != null) { try { tran.Rollback(); } catch { } }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + E.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reloads by id after every attempt, so the row is updated, dropped or kept to
                // match the database.
                dtg_opis_ksi_spr_load((Int64)row.Cells[dtg_opis_ksi_spr_opis_id.Index].Value);
            }
        }

        private void filtr_opis_ksi_spr_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String filter = "";
                if (!String.IsNullOrEmpty(filtr_opis_ksi_spr.Text))
                {
                    // Uses the same word matching as the purchase filter: every word must appear
                    // in the description column, with quotes escaped.
                    foreach (String str in filtr_opis_ksi_spr.Text.Split(' '))
                        filter += " AND " + dtg_opis_ksi_spr_opis.DataPropertyName + " LIKE '%" + str.Replace("'", "''") + "%'";
                    filter = filter.Remove(0, 5);
                }
                (dtg_opis_ksi_spr.DataSource as BindingSource).Filter = filter;
            }
            catch { }
        }
        
        private void dtg_opis_ksi_spr_load(Int64 opis_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Flags reversed from the purchase load so that sales descriptions are listed.
                DataTable dt = EwdOpis.pEwdOpis_lst(App.SQLConnection, null, opis_id, false, true);
                if (opis_id == 0)
                    dtg_opis_ksi_spr.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_opis_ksi_spr, dtg_opis_ksi_spr_opis_id, opis_id, dt, true);
                Cursor = Cursors.Default;
            }
            catch (Exception E)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + E.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        private void dtg_opis_ksi_spr_SelectionChanged(object sender, EventArgs e)
        {
            // Refreshes the top menu so that its actions follow the current selection.
            OnTopMenuItemsChanged();
        }

        private void dtg_opis_ksi_spr_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_opis_ksi_spr.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_opis_ksi_spr.ClearSelection();
                    dtg_opis_ksi_spr.Rows[hit.RowIndex].Selected = true;
                }
                // Uses the same shared context menu as the other grids, shown after the hit row is
                // selected.
                ShowContextMenu(dtg_opis_ksi_spr, e.Location);
            }
        }

        private void dtg_opis_ksi_spr_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row drawing is handed to the shared painter used by every grid in this form.
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion

    }
}
