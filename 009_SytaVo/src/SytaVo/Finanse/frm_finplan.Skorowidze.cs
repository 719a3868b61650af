/*
 * Backs the lower part of a finance plan window, which holds three tabbed grids for the selected
 * plan: plan positions with their cost circles, indexes with their entries, and the accounts of
 * each cost circle. Selecting a tab reloads only that tab's grid, keyed by the plan chosen in
 * dtg_plan_fin. Every change to the database runs in a transaction on App.SQLConnection: a stored
 * procedure reports a wynik code and a kom message, and the code commits or rolls back on that
 * code and then reloads the affected grid. Edit windows disable this form until they close and
 * then refresh the list. A custom comparer sorts index entries by account number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;
using System.Data.SqlClient;
using SortOrder = System.Windows.Forms.SortOrder;
using ZenriBex;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;
using IReports;

namespace SytaVo.Finanse
{
    public partial class frm_finplan : FormList, IRaportForm
    {
        #region datagridview kreg_kos
        /// <summary>
        /// Adds the selected plan position to a cost circle. The menu item's Tag is an int that is
        /// narrowed to short and passed as the circle number. The method does nothing unless the
        /// sender is a menu item, its Tag is an int, and exactly one position row is selected.
        /// </summary>
        private void krgkos_add(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem
                && ((ToolStripMenuItem)sender).Tag is int
                && dtg_plan_fin_poz.SelectedRows.Count == 1)
            {
                // Declared outside the try so the catch can roll back.
                SqlTransaction transaction = null;
                try
                {
                    Cursor = Cursors.WaitCursor;

                    transaction = App.SQLConnection.BeginTransaction();

                    // Passed by ref starting at 0, so the procedure can write back the id of the
                    // ring row it creates.
                    long plan_poz_ring_id = 0;
                    long plan_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_id.Index].Value;
                    long plan_poz_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value;
                    string kom = "";
                    // Starts at -255 so that if the procedure never writes the code, the result is
                    // read as a failure (-255 <= -100).
                    short wynik = -255;
                    FinPlanPozRing.pFinPlanPozRing(App.SQLConnection, transaction, ref plan_poz_ring_id, plan_id, plan_poz_id, (short)(int)((ToolStripMenuItem)sender).Tag, ref wynik, ref kom);

                    // Any code of -100 or lower is an error. Codes above that commit, and a
                    // non-empty kom is then shown as information rather than as an error.
                    if (wynik <= -100)
                    {
                        transaction.Rollback();

                        Cursor = Cursors.Default;

                        if (string.IsNullOrEmpty(kom))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, kom, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        transaction.Commit();
                        Cursor = Cursors.Default;

                        if (!string.IsNullOrEmpty(kom))
                        {
                            MessageBox.Show(this, kom, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // Reloads the positions grid with the same plan and position ids, so the
                        // list reflects the new ring membership.
                        dtg_plan_fin_poz_load(plan_id, plan_poz_id);
                    }
                }
                catch (Exception ex)
                {
                    // When BeginTransaction itself threw, transaction is still null; the
                    // NullReferenceException from Rollback is swallowed here along with any
                    // rollback failure, so App.OnError still reports the original exception.
                    try
                    {
                        transaction.Rollback();
                    }
                    catch
                    {
                    }

                    Cursor = Cursors.Default;
                    App.OnError(this, "zapisu danych", ex);
                }
            }
        }
        #endregion
        #region datagridview plan_fin_poz
        /// <summary>
        /// Double-clicking a row raises the shared EditItemClick event. Focus is set first,
        /// probably so the handler sees this grid as the active one.
        /// </summary>
        private void dtg_plan_fin_poz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dtg_plan_fin_poz.Focus();

            if (EditItemClick != null) EditItemClick(sender, e);
        }

        /// <summary>
        /// Copies each row's three level names into the tooltips of the matching symbol cells for
        /// every row just added. The loop covers RowIndex through RowIndex + RowCount - 1, so
        /// adding 3 rows at index 5 handles rows 5, 6 and 7.
        /// </summary>
        private void dtg_plan_fin_poz_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int r = e.RowIndex; r < e.RowIndex + e.RowCount; r++)
            {
                TreeGridNode row = dtg_plan_fin_poz.GetNodeForRow(r);
                row.Cells[dtg_plan_fin_poz_kr_pd_poz1_symbol.Index].ToolTipText = row.Cells[dtg_plan_fin_poz_kr_pd_poz1_nazwa.Index].Value.ToString();
                row.Cells[dtg_plan_fin_poz_kr_pd_poz2_symbol.Index].ToolTipText = row.Cells[dtg_plan_fin_poz_kr_pd_poz2_nazwa.Index].Value.ToString();
                row.Cells[dtg_plan_fin_poz_kr_pd_poz3_symbol.Index].ToolTipText = row.Cells[dtg_plan_fin_poz_kr_pd_poz3_nazwa.Index].Value.ToString();
            }
        }

        private void dtg_plan_fin_poz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Entering a grid changes which grid is active, so the top menu items are rebuilt for it.
        /// </summary>
        private void dtg_plan_fin_poz_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        #endregion
        #region skorowidz_lst
        /// <summary>
        /// Opens the index editor through the main MDI window and disables this form until it
        /// closes. The handler is removed before it is added, so a reused editor instance never
        /// gets it twice.
        /// </summary>
        private void dtg_skorowidz_lst_edit(long plan_id, long skor_id)
        {
            frm_finskor_edit okno = (MdiParent as frm__okno_glowne).Show_frm_finskor_edit(skor_id, plan_id);
            okno.FormClosed -= oknoEditFinSkor_FormClosed;
            okno.FormClosed += oknoEditFinSkor_FormClosed;
            Enabled = false;
        }

        /// <summary>
        /// Re-enables the form whatever the dialog result was. It reloads only after OK, and only
        /// if this form has not been disposed while the editor was open; the reload uses the ids
        /// the editor now holds.
        /// </summary>
        private void oknoEditFinSkor_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            frm_finskor_edit fm = sender as frm_finskor_edit;
            if (!IsDisposed && fm != null && fm.DialogResult == DialogResult.OK)
            {
                dtg_skorowidz_lst_load(fm.Plan_id, fm.Skor_id);
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes an index and all its entries. The loop allows a
        /// confirm-and-retry round trip with the stored procedure.
        /// </summary>
        private void dtg_skorowidz_lst_del(DataGridViewRow row)
        {
            if (MessageBox.Show("na pewno usunąć skorowidz " + row.Cells[dtg_skorowidz_lst_nazwa.Index].Value.ToString()
                + " wraz z wszystkimi jego pozycjami ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SqlTransaction transaction = null;
                try
                {
                    string kom = "";
                    short wynik = -255;
                    short force = 0;
                    // Each pass opens a fresh transaction because every non-success branch rolls
                    // the previous one back.
                    do
                    {
                        Cursor = Cursors.WaitCursor;

                        transaction = App.SQLConnection.BeginTransaction();
                        FinPlan.pFinSkor_del(
                                App.SQLConnection,
                                transaction,
                                force,
                                (long)row.Cells[dtg_skorowidz_lst_skor_id.Index].Value,
                                (long)row.Cells[dtg_skorowidz_lst_plan_id.Index].Value,
                                row.Cells[dtg_skorowidz_lst_nazwa.Index].Value.ToString(),
                                PS_Usr.UsrId,
                                PS_Usr.Nazwa,
                                ref wynik, ref kom
                            );

                        Cursor = Cursors.Default;

                        // Codes are checked from the lowest up: -255 or below is an unexpected
                        // error, -254 to -200 is a warning that needs the user's consent, -199 to
                        // -100 is an error with an optional message, and anything higher commits.
                        if (wynik <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania skorowidza !", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            force = 0;
                        }
                        else if (wynik <= -200)
                        {
                            transaction.Rollback();
                            // For a warning, kom is shown as a Yes/No question; answering No
                            // leaves the loop with the transaction already rolled back.
                            if (MessageBox.Show(this, kom, "Ostrzeżenie",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            {
                                break;
                            }

                            // After Yes, the negated code becomes the force value for the next
                            // pass. For example, wynik -210 gives force 210, and the procedure is
                            // called again with 210 in a new transaction.
                            force = (short)(-wynik);
                        }
                        else if (wynik <= -100)
                        {
                            transaction.Rollback();

                            if (string.IsNullOrEmpty(kom))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania skorowidza !", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, kom, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            force = 0;
                        }
                        else
                        {
                            transaction.Commit();
                            if (!string.IsNullOrEmpty(kom))
                            {
                                MessageBox.Show(this, kom, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            force = 0;
                            // Reloads with the deleted row's ids. A non-zero skor_id takes the
                            // incremental path of dtg_skorowidz_lst_load instead of rebinding the
                            // whole grid.
                            dtg_skorowidz_lst_load((long)row.Cells[dtg_skorowidz_lst_plan_id.Index].Value, (long)row.Cells[dtg_skorowidz_lst_skor_id.Index].Value);
                        }
                    }
                    while (force != 0);
                }
                catch (Exception ex)
                {
                    try
                    {
                        transaction.Rollback();
                    }
                    catch
                    {
                    }
                    Cursor = Cursors.Default;
                    App.OnError(this, "usuwania skorowidza", ex);
                }
            }
        }

        /// <summary>
        /// Fetches the plan's indexes and binds them. A skor_id of 0, or a grid with no data source
        /// yet, rebinds everything. Otherwise the result is handed to
        /// AppUtils.AddDellDataRowToDataGridView keyed on the skor_id column, and the selection
        /// handler is called by hand so the entry grid follows the current row.
        /// </summary>
        public void dtg_skorowidz_lst_load(long plan_id, long skor_id)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                DataTable dt = FinSkor.pFinSkor_lst(App.SQLConnection, plan_id, skor_id);

                if (skor_id == 0 || dtg_skorowidz_lst.DataSource == null)
                {
                    dtg_skorowidz_lst.DataSource = new BindingSource(dt, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_skorowidz_lst, dtg_skorowidz_lst_skor_id, skor_id, dt, false);
                    dtg_skorowidz_lst_SelectionChanged(dtg_skorowidz_lst, null);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania skorowidzów", ex);
            }
        }
        #endregion
        #region datagridview skorowidz_lst
        /// <summary>
        /// Loads the entries of the first selected index, passing its plan id, its SQL flag and its
        /// stored SQL text. With no selection, plan id 0 makes dtg_poz_load clear the entry grid.
        /// </summary>
        private void dtg_skorowidz_lst_SelectionChanged(object sender, EventArgs e)
        {
            if (dtg_skorowidz_lst.SelectedRows.Count > 0)
            {
                dtg_poz_load((long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_plan_id.Index].Value,
                    (bool)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_sql.Index].Value,
                    (long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value,
                    0,
                    (string)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_sqlexe.Index].Value);
            }
            else
            {
                dtg_poz_load(0, false, 0, 0, "");
            }
        }

        /// <summary>
        /// Right-clicking selects the row under the pointer and shows the base context menu with
        /// index-specific items added.
        /// </summary>
        private void dtg_skorowidz_lst_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_skorowidz_lst.Focus();

            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_skorowidz_lst.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_skorowidz_lst.Rows[hit.RowIndex].Selected = true;
                }

                ContextMenuStrip contx = PrepareContextMenu();
                // A separator goes in only when the base menu has items, so the menu never starts
                // with one.
                if (contx.Items.Count > 0)
                {
                    contx.Items.Add(new ToolStripSeparator());
                }
                contx.Items.Add("Kopiuj skorowidz", global::SytaVo.Properties.Resources.Copy, (ss, ee) =>
                {
                    // The copy action reads the plan selection when it is clicked, not when the
                    // menu is built. After a successful copy it rebinds the index list fully
                    // (skor_id 0).
                    if (dtg_plan_fin.SelectedRows.Count != 1)
                        return;
                    long plan_id = (long)dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_plan_id.Index].Value;
                    using (var frm = new frm_finskor_copy(plan_id))
                        if(frm.ShowDialog() == DialogResult.OK)
                            dtg_skorowidz_lst_load(plan_id, 0);
                });
                contx.Enabled = dtg_plan_fin.SelectedRows.Count == 1;
                //dodatkowe opcje
                contx.Items.Add(new ToolStripSeparator());
                contx.Items.Add("Odbuduj symbol konta", null, (ss, ee) =>
                {
                    // Rebuilds account symbols for this index only: plan_poz_id is 0 and the
                    // selected skor_id is passed.
                    finKontoKonto(0, (long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value);
                });
                contx.Enabled = dtg_skorowidz_lst.SelectedRows.Count == 1;
                contx.Show(dtg_skorowidz_lst, e.Location);
            }
        }

        private void dtg_skorowidz_lst_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dtg_skorowidz_lst.Focus();

            if (EditItemClick != null) EditItemClick(sender, e);
        }

        private void dtg_skorowidz_lst_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        #endregion
        #region datagridview poz
        /// <summary>
        /// Opens the entry editor as an MDI child of the main window and disables this form until
        /// it closes. The same remove-then-add pattern keeps the close handler from being attached
        /// twice.
        /// </summary>
        private void dtg_poz_edit(long skor_poz_id, long skor_id, string format, long plan_id)
        {
            var okno = App.OknoGlowne.ShowMdiChildForm(new frm_finskor_poz_edit(skor_poz_id, skor_id, format, plan_id), this);
            okno.FormClosed -= oknoEditFinSkorPoz_FormClosed;
            okno.FormClosed += oknoEditFinSkorPoz_FormClosed;
            Enabled = false;
        }

        /// <summary>
        /// Re-enables the form. After OK it reloads entries in non-SQL mode, using the plan, index
        /// and entry ids held by the editor.
        /// </summary>
        private void oknoEditFinSkorPoz_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            frm_finskor_poz_edit fm = sender as frm_finskor_poz_edit;
            if (!IsDisposed && fm != null && fm.DialogResult == DialogResult.OK)
            {
                dtg_poz_load(fm.Plan_id, false, fm.Skor_id, fm.Skor_poz_id, "");
            }
        }

        /// <summary>
        /// Deletes an index entry and its subgroups. It follows the same code ranges and force
        /// retry loop as dtg_skorowidz_lst_del, but calls the entry procedure, which takes no plan
        /// id.
        /// </summary>
        private void dtg_poz_del(DataGridViewRow row)
        {
            // The confirmation text shows the entry's name from its own row of dtg_poz.
            if (MessageBox.Show("na pewno usunąć pozycje " + row.Cells[dtg_poz_nazwa.Index].Value
                + " wraz z jej podgrupami ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SqlTransaction transaction = null;
                try
                {
                    string kom = "";
                    short wynik = -255;
                    short force = 0;
                    do
                    {
                        Cursor = Cursors.WaitCursor;

                        transaction = App.SQLConnection.BeginTransaction();
                        FinSkorPoz.pFinSkorPoz_del(
                                App.SQLConnection,
                                transaction,
                                force,
                                (long)row.Cells[dtg_poz_skor_poz_id.Index].Value,
                                row.Cells[dtg_poz_nazwa.Index].Value.ToString(),
                                PS_Usr.UsrId,
                                PS_Usr.Nazwa,
                                ref wynik, ref kom
                            );

                        Cursor = Cursors.Default;

                        if (wynik <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji skorowidza !", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            force = 0;
                        }
                        else if (wynik <= -200)
                        {
                            transaction.Rollback();
                            if (MessageBox.Show(this, kom, "Ostrzeżenie",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            {
                                break;
                            }

                            force = (short)(-wynik);
                        }
                        else if (wynik <= -100)
                        {
                            transaction.Rollback();

                            if (string.IsNullOrEmpty(kom))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji skorowidza !", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, kom, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            force = 0;
                        }
                        else
                        {
                            transaction.Commit();
                            if (!string.IsNullOrEmpty(kom))
                            {
                                MessageBox.Show(this, kom, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            force = 0;
                            // Reloads in non-SQL mode with the deleted entry's id, so the
                            // incremental path of dtg_poz_load is taken.
                            dtg_poz_load((long)row.Cells[dtg_poz_plan_id.Index].Value, false, (long)row.Cells[dtg_poz_skor_id.Index].Value,
                                (long)row.Cells[dtg_poz_skor_poz_id.Index].Value, "");
                        }
                    }
                    while (force != 0);
                }
                catch (Exception ex)
                {
                    try
                    {
                        transaction.Rollback();
                    }
                    catch
                    {
                    }
                    Cursor = Cursors.Default;
                    App.OnError(this, "usuwania pozycji skorowidza", ex);
                }
            }
        }

        /// <summary>
        /// A plan_id of 0 clears the grid. When czy_sql is true, the index's stored SQL text is run
        /// instead of the id-based query. Any exception from that query is swallowed, so dt stays
        /// null and an empty binding is set.
        /// </summary>
        private void dtg_poz_load(long plan_id, bool czy_sql, long skor_id, long skor_poz_id, string sql)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                if (plan_id == 0)
                {
                    dtg_poz.DataSource = null;
                }
                else
                {
                    DataTable dt = null;
                    if (czy_sql)
                    {
                        try
                        {
                            dt = FinSkorPoz.pFinSkorPoz_lst(App.SQLConnection, sql);
                        }
                        catch { }
                    }
                    else
                    {
                        dt = FinSkorPoz.pFinSkorPoz_lst(App.SQLConnection, skor_poz_id, plan_id, skor_id);
                    }

                    // As with the index list, entry id 0 or an unbound grid triggers a full
                    // rebind, and any other id is merged through
                    // AppUtils.AddDellDataRowToDataGridView on the skor_poz_id column. The
                    // selection handler always passes 0 here, so switching indexes always rebinds.
                    if (skor_poz_id == 0 || dtg_poz.DataSource == null)
                    {
                        dtg_poz.DataSource = new BindingSource(dt, null);
                    }
                    else
                    {
                        AppUtils.AddDellDataRowToDataGridView(dtg_poz, dtg_poz_skor_poz_id, skor_poz_id, dt, false);
                    }
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania pozycji skorowidza", ex);
            }
        }
        #endregion
        #region datagridview poz
        /// <summary>
        /// Unlike the index grid, this uses ShowContextMenu directly and adds no items of its own.
        /// </summary>
        private void dtg_poz_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_poz.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_poz.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_poz.Rows[hit.RowIndex].Selected = true;
                }

                ShowContextMenu(dtg_poz, e.Location);
            }
        }

        private void dtg_poz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dtg_poz.Focus();
            if (EditItemClick != null) EditItemClick(sender, e);
        }

        private void dtg_poz_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        #endregion
        #region datagridview krg
        /// <summary>
        /// Removes an account from a cost circle through the same procedure that krgkos_add calls
        /// with ring id 0. Here the row's ring id is passed negated, so id 42 is sent as -42.
        /// </summary>
        private void dtg_krgkos_del(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć konto " + row.Cells[dtg_krgkos1_konto.Index].Value.ToString()
                + " z kręgu kosztów ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                SqlTransaction transaction = null;
                try
                {
                    long plan_poz_ring_id = (long)row.Cells[dtg_krgkos1_ring_id.Index].Value * (-1);
                    string kom = "";
                    short wynik = -255;

                    Cursor = Cursors.WaitCursor;

                    transaction = App.SQLConnection.BeginTransaction();
                    FinPlanPozRing.pFinPlanPozRing(App.SQLConnection, transaction 
                        , ref plan_poz_ring_id
                        , (long)row.Cells[dtg_krgkos1_plan_id.Index].Value
                        , (long)row.Cells[dtg_krgkos1_plan_poz_id.Index].Value
                        , (short)(row.DataGridView == dtg_krgkos1 ? 1 : row.DataGridView == dtg_krgkos2 ? 2 : 3)
                        , ref wynik, ref kom);

                    Cursor = Cursors.Default;

                    // There is no warning range here: -255 or below and -254 to -100 both roll
                    // back, and any higher code commits.
                    if (wynik <= -255)
                    {
                        transaction.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania z kręgu kosztów !", "Błąd",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (wynik <= -100)
                    {
                        transaction.Rollback();

                        if (string.IsNullOrEmpty(kom))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania z kręgu kosztów !", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, kom, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        transaction.Commit();
                        if (!string.IsNullOrEmpty(kom))
                        {
                            MessageBox.Show(this, kom, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // The plan id is read through the cost-circle grid's own plan id column.
                        dtg_plan_fin_load((long)row.Cells[dtg_krgkos1_plan_id.Index].Value);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        transaction.Rollback();
                    }
                    catch
                    {
                    }

                    Cursor = Cursors.Default;
                    App.OnError(this, "usuwania z kręgu kosztów", ex);
                }
            }
        }

        /// <summary>
        /// Loads every ring row of the plan in one query, then splits the rows into the three
        /// circle grids by their krgkos column. Value 2 goes to dkos, 3 to dprz, and every other
        /// value stays in dt.
        /// </summary>
        public void dtg_krgkos_load(long plan_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = FinPlanPozRing.pFinPlanPozRing_lst(App.SQLConnection, null, 0, plan_id);

                // Clone copies only the schema, so the two new tables start empty with matching
                // columns.
                DataTable dkos = dt.Clone();
                DataTable dprz = dt.Clone();

                //kos
                int i = 0;
                // i advances only when a row stays. After RemoveAt, the next row slides into
                // position i, so incrementing there would skip it.
                while (i < dt.Rows.Count)
                {
                    // The unboxing cast to short requires the column to come back as a 16-bit
                    // integer; any other type throws and is reported through App.OnError.
                    if ((short)dt.Rows[i]["krgkos"] == 2)
                    {
                        // The values are copied out before RemoveAt, because a removed row no
                        // longer belongs to the table.
                        object[] itm = dt.Rows[i].ItemArray;
                        dt.Rows.RemoveAt(i);
                        dkos.Rows.Add(itm);
                    }
                    else if ((short)dt.Rows[i]["krgkos"] == 3)
                    {
                        object[] itm = dt.Rows[i].ItemArray;
                        dt.Rows.RemoveAt(i);
                        dprz.Rows.Add(itm);
                    }
                    else
                    {
                        i++;
                    }
                }
                
                // Tables are bound directly, not through a BindingSource, and are replaced on
                // every load.
                dtg_krgkos1.DataSource = dt;
                dtg_krgkos2.DataSource = dkos;
                dtg_krgkos3.DataSource = dprz;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania kręgów kosztów", ex);
            }
        }

        private void dtg_krgkos_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// One handler serves all three circle grids and takes the grid from sender. It assumes
        /// sender is a DataGridView; otherwise grd is null and Focus throws.
        /// </summary>
        private void dtg_krgkos_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView grd = sender as DataGridView;
            grd.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = grd.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    grd.Rows[hit.RowIndex].Selected = true;
                }

                ContextMenuStrip contx = PrepareContextMenu();
                contx.Show(grd, e.Location);
            }
        }

        private void dtg_krgkos_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_krgkos_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion
        #region menu kontekstowe dodatkowe opcje 
        /// <summary>
        /// After an OK/Cancel warning, rebuilds account symbols from the plan structure in one
        /// transaction, also updating symbols stored on documents and postings. Callers pass either
        /// a plan_poz_id or a skor_id; the leading 0 is passed as the procedure's first argument.
        /// </summary>
        private void finKontoKonto(long plan_poz_id, long skor_id)
        {
            if (MessageBox.Show(this, "Funkcja odbudowuje symbole kont" +
                                      " na podstawie planu w przypadku zmiany jego struktury" +
                                      Environment.NewLine + "(np.liczba znaków skorowidza, znak uzupełnienia)." +
                                      Environment.NewLine + "Funkcja odbudowuje również symbole kont zapisane na kokumentach i w dekretach." +
                                      Environment.NewLine + Environment.NewLine + "Przed uruchomieniem należy obowiązkowo wykonać kopię bazy danych !",
                                      "Odbudowa symbolu konta",
                                      MessageBoxButtons.OKCancel,
                                      MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            SqlTransaction transaction = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                transaction = App.SQLConnection.BeginTransaction();

                FinKonto.pFinKontoKonto(App.SQLConnection, transaction, 0, plan_poz_id, skor_id);

                transaction.Commit();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                try
                {
                    transaction.Rollback();
                }
                catch
                {
                }

                Cursor = Cursors.Default;
                App.OnError(this, "odbudowy symbolu konta", ex);
            }
        }
        #endregion
        #region checkboxy
        /// <summary>
        /// Undoes every user change, which keeps the checkbox effectively read-only. The handler is
        /// detached while the value is reset, so the reset does not fire this handler again and
        /// flip the value back.
        /// </summary>
        private void chb_poz_CheckedChanged(object sender, EventArgs e)
        {
            var chb = sender as CheckBox;
            if(chb != null)
            {
                chb.CheckedChanged -= chb_poz_CheckedChanged;
                chb.Checked = !chb.Checked;
                chb.CheckedChanged += chb_poz_CheckedChanged;
            }
        }

        #endregion

        /// <summary>
        /// Reloads only the grid on the newly selected tab. Without exactly one selected plan,
        /// plan_id stays 0; for the index list, a plan_id of 0 still runs the query with that id.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            long plan_id = 0;
            if(dtg_plan_fin.SelectedRows.Count == 1)
                plan_id = (long)dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_plan_id.Index].Value;

            if (tabControl1.SelectedTab == tabp_poz)
            {
                dtg_plan_fin_poz_load(plan_id, 0);
            }
            else if (tabControl1.SelectedTab == tabp_skor)
            {
                dtg_skorowidz_lst_load(plan_id, 0);
            }
            else if (tabControl1.SelectedTab == tabp_krgkos)
            {
                dtg_krgkos_load(plan_id);
            }
            OnTopMenuItemsChanged();
        }

        #region raporty
        /// <summary>
        /// Rebuilds the report list from scratch, offering the single report only when exactly one
        /// plan is selected, then raises ReportsChanged with the new list.
        /// </summary>
        private void OnReportsChanged()
        {
            _reports.Clear();
            if (dtg_plan_fin.SelectedRows.Count == 1)
                _reports.Add(new
                    RaportFormPoz("Konta rozrachunkowe", null, (sender, e) =>
                    {
                        // The selection is read when the report runs. A position id is passed only
                        // if the positions grid has focus with one row selected; otherwise 0 is
                        // passed.
                        var wdr = new WdrFinKontoR(this,
                            (long)dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_plan_id.Index].Value,
                            dtg_plan_fin_poz.Focused && dtg_plan_fin_poz.SelectedRows.Count == 1 ? (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value : 0);
                        wdr.Plan_kont = dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_nazwa.Index].Value.ToString();
                        Drukuj(sender, e, wdr, false);
                    }
                )); 

            if (ReportsChanged != null)
                ReportsChanged(this, new ReportsEventArgs(_reports));
        }
        private string PrepareFilterString()
        {
            return "";
        }
        #endregion
        public IEnumerable<RaportFormPoz> Reports
        {
            get { return _reports; }
        }
        public event ReportsEventHandler ReportsChanged;
        #region sortowanie
        /// <summary>
        /// Compares account symbols as numbers aligned on their first digit. Slashes are removed
        /// and zeros appended up to 13 digits, so "201/1" becomes 2011000000000 and "3" becomes
        /// 3000000000000, which places "3" after "201/1" in ascending order.
        /// </summary>
        class KontoComparrer : IComparer<object>
        {
            private SortOrder _sortOrder;
            public KontoComparrer(SortOrder sortOrder)
            {
                _sortOrder = sortOrder;
            }
            public int Compare(object x, object y)
            {
                // A symbol longer than 13 characters after removing slashes makes Substring throw,
                // and any non-digit character makes long.Parse throw. Neither exception is caught
                // in the click handler.
                long xint = long.Parse(x.ToString().Replace("/", "") + "0000000000000".Substring(0, 13 - x.ToString().Replace("/", "").Length));
                long yint = long.Parse(y.ToString().Replace("/", "") + "0000000000000".Substring(0, 13 - y.ToString().Replace("/", "").Length));
                if (_sortOrder == SortOrder.Ascending)
                {
                    return xint.CompareTo(yint);
                }
                else
                {
                    return yint.CompareTo(xint);
                }
            }
        }
        /// <summary>
        /// Only the konto column gets the custom sort, and each click toggles the direction. A
        /// column that has never been sorted has no Ascending glyph, so its first click sorts
        /// ascending.
        /// </summary>
        private void dtg_poz_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == dtg_poz_konto.Index)
            {
                SortOrder sortOrder = dtg_poz_konto.HeaderCell.SortGlyphDirection;
                if (sortOrder == SortOrder.Ascending)
                {
                    sortOrder = SortOrder.Descending;
                }
                else
                {
                    sortOrder = SortOrder.Ascending;
                }

                BindingSource binder = dtg_poz.DataSource as BindingSource;
                if (binder == null || !(binder.DataSource is DataTable))
                    return;
                // The rows are ordered through LINQ and copied into a new table. The binding then
                // points at that copy, so the table previously bound is left unchanged.
                DataView asd = (binder.DataSource as DataTable)
                    .AsEnumerable()
                    .OrderBy(item => item["konto"], new KontoComparrer(sortOrder))
                    .Select(row => row)
                    .AsDataView();
                binder.DataSource = asd.ToTable();

                // The glyph is set by hand because the grid does not sort this column itself; the
                // next click reads it to decide the direction.
                dtg_poz_konto.HeaderCell.SortGlyphDirection = sortOrder;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container when disposing is true and it exists, then lets the
        /// base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
