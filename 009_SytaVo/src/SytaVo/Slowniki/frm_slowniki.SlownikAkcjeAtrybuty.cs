/*
 * Manages four grids on a dictionary administration form: dictionaries, the items of the selected
 * dictionary, run actions, and object attribute definitions. Each grid has a load method that
 * rebinds the whole grid when given id zero, and otherwise fetches one row and merges it into the
 * grid through AppUtils.AddDellDataRowToDataGridView. Edit methods open an MDI child form, disable
 * this form until it closes, and reload the edited row on OK. Delete methods ask for confirmation,
 * run the SQL helper call in a transaction, commit or roll back by the returned status, and then
 * reload the row. Selecting a dictionary row drives what the item grid shows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace SytaVo.Slowniki
{
    partial class frm_slowniki
    {
        /// <summary>
        /// Asks for confirmation using the row's name cell, then deletes inside a transaction. A
        /// returned stat below -100 counts as failure and rolls back. Any other value commits, even
        /// when statInfo carries a message. For example, stat -101 shows an error icon and rolls
        /// back, while stat -100 shows an information icon and commits.
        /// </summary>
        void dtg_slownik_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć słownik " + row.Cells[dtg_slownik_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Starts as null so the catch block can tell whether BeginTransaction got as far
                // as creating a transaction.
                SqlTransaction dbTransaction = null;
                try
                {
                    short stat = 0;
                    string statInfo = "";
                    dbTransaction = App.SQLConnection.BeginTransaction();
                    // Passes 0 as the third argument, then the row's id and name and the current
                    // user's id and name. The outcome comes back through stat and statInfo by
                    // reference.
                    SQL.Slownik.pSlownik_del(App.SQLConnection, dbTransaction, 0, (long)row.Cells[dtg_slownik_slownik_id.Index].Value, (string)row.Cells[dtg_slownik_nazwa.Index].Value, PS_Usr.UsrId, PS_Usr.Nazwa, ref stat, ref statInfo);
                    // A server message is shown with its icon picked by stat. Without a message,
                    // only a stat below -100 produces the generic error text, and any other stat
                    // stays silent.
                    if (!String.IsNullOrEmpty(statInfo))
                        MessageBox.Show(this, statInfo, this.Text, MessageBoxButtons.OK, stat < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    else
                        if (stat < -100)
                            MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania słownika !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The same -100 threshold that picks the message icon also decides whether the
                    // delete is kept.
                    if (stat < -100)
                        dbTransaction.Rollback();
                    else
                        dbTransaction.Commit();
                }
                catch (Exception ex)
                {
                    // The rollback has its own empty catch so that a failing rollback cannot
                    // replace the original exception, which is then passed to App.OnError.
                    if (dbTransaction != null)
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    App.OnError(this, "usuwania słownika", ex);                }
                // Runs after success, rollback or exception alike. The row's id is nonzero, so the
                // load takes the single-row path and refreshes or drops just that row.
                dtg_slownik_load((long)row.Cells[dtg_slownik_slownik_id.Index].Value);
            }
        }
        # region dtg_slownik

        /// <summary>
        /// Builds the BindingSource filter from the two filter text boxes. If DataSource is not a
        /// BindingSource, the "as" cast yields null and the assignment throws; the empty catch
        /// swallows that, as well as any error from ComputeFilter.
        /// </summary>
        void dtg_slownik_FilterChange(object sender, EventArgs e)
        {//zmiana filtra sql
            try
            {
                (dtg_slownik.DataSource as BindingSource).Filter = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(filtr_jm_symbol, filtr_jm_nazwa);
            }
            catch { }
        }

        /// <summary>
        /// Id zero fetches the full list and binds it through a new BindingSource, which replaces
        /// the previous binding and any filter set on it. A nonzero id fetches that dictionary only
        /// and merges the result into the existing grid, matched on the id column. The cursor is
        /// reset on both the success and the error path.
        /// </summary>
        void dtg_slownik_load(long slownik_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SQL.Slownik.pSlownik_lst(App.SQLConnection, null, slownik_id);
                if (slownik_id == 0)
                    dtg_slownik.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_slownik, dtg_slownik_slownik_id, slownik_id, dt, true);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych słowników", ex);
            }
        }

        /// <summary>
        /// Focuses the grid first. A single right click selects the row under the pointer before
        /// the menu from PrepareContextMenu opens at the click point. A click on a header or empty
        /// area gives RowIndex -1, so the current selection stays unchanged.
        /// </summary>
        private void dtg_slownik_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_slownik.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_slownik.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    dtg_slownik.ClearSelection();
                    dtg_slownik.Rows[hti.RowIndex].Selected = true;
                }
                PrepareContextMenu().Show(dtg_slownik, e.Location);
            }
        }

        /// <summary>
        /// Acts only on a data row. It selects that row alone, so EditItemClick handlers see it as
        /// the selection, then raises the event with the mouse arguments.
        /// </summary>
        private void dtg_slownik_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dtg_slownik.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                dtg_slownik.ClearSelection();
                dtg_slownik.Rows[hti.RowIndex].Selected = true;
                if (EditItemClick != null)
                    EditItemClick(this, e );
            }
        }

        private void dtg_slownik_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// With exactly one row selected, a true czy_sql cell loads the item grid from the SQL text
        /// in the sqlexe cell. Otherwise the item grid loads every item of the dictionary id, using
        /// item id 0. Zero or several selected rows call the load with (0, 0), which clears the
        /// item grid. The (bool) cast requires a non-null boolean cell value.
        /// </summary>
        private void dtg_slownik_SelectionChanged(object sender, EventArgs e)
        {
            if (dtg_slownik.SelectedRows.Count == 1)
            {
                if ((bool)dtg_slownik.SelectedRows[0].Cells[dtg_slownik_czy_sql.Index].Value)
                    dtg_slownik_poz_load(dtg_slownik.SelectedRows[0].Cells[dtg_slownik_sqlexe.Index].Value.ToString());
                else
                    dtg_slownik_poz_load((long)dtg_slownik.SelectedRows[0].Cells[dtg_slownik_slownik_id.Index].Value, 0);
            }
            else
                dtg_slownik_poz_load(0, 0);
            // Refreshes the menu after the item grid reload, so the menu reflects the new
            // selection.
            OnTopMenuItemsChanged();
        }

        private void dtg_slownik_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        # endregion


        # region dtg_slownik_poz

        /// <summary>
        /// A null row means a new item in the given slownik_id. A non-null row overrides both the
        /// item id and the dictionary id with the row's own values.
        /// </summary>
        void dtg_slownik_poz_edit(DataGridViewRow row, long slownik_id)
        {
            FormClosedEventHandler after_akcept = (object ss, FormClosedEventArgs ee) =>
            {
                // Re-enables this form on any close, including Cancel, because it was disabled
                // when the editor opened.
                Enabled = true;
                var frm = ss as frm_slownik_poz_edit;
                if (!this.IsDisposed && frm != null && frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // Uses the ids reported by the editor. The nonzero item id makes the load
                    // merge just that row into the grid.
                    dtg_slownik_poz_load(frm.Slownik_id, frm.Slownik_poz_id);
                }
                return;
            };
            long slownik_poz_id = 0;
            if (row != null)
            {
                slownik_poz_id = (long)row.Cells[dtg_slownik_poz_slownik_poz_id.Index].Value;
                slownik_id = (long)row.Cells[dtg_slownik_poz_slownik_id.Index].Value;
            }
            // ShowMdiChildForm receives this form as its second argument. The returned window is
            // used to attach the close handler.
            var okno = App.OknoGlowne.ShowMdiChildForm<frm_slownik_poz_edit>(new frm_slownik_poz_edit(slownik_id, slownik_poz_id), this);
            okno.FormClosed -= new FormClosedEventHandler(after_akcept.Invoke);
            okno.FormClosed += new FormClosedEventHandler(after_akcept.Invoke);
            // Disabling comes after the child is shown. Only the close handler turns the form back
            // on.
            Enabled = false;
        }

        /// <summary>
        /// Uses the same confirm, delete, commit-or-rollback pattern as dictionary deletion, with
        /// the -100 threshold. The name is read through ToString here instead of a string cast.
        /// </summary>
        private void dtg_slownik_poz_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć pozycję słownika " + row.Cells[dtg_slownik_poz_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction dbTransaction = null;
                try
                {
                    short stat = 0;
                    string statInfo = "";
                    dbTransaction = App.SQLConnection.BeginTransaction();
                    SQL.SlownikPoz.pSlownikPoz_del(App.SQLConnection, dbTransaction, 0, (long)row.Cells[dtg_slownik_poz_slownik_poz_id.Index].Value, row.Cells[dtg_slownik_poz_nazwa.Index].Value.ToString(), PS_Usr.UsrId, PS_Usr.Nazwa, ref stat, ref statInfo);
                    if (!String.IsNullOrEmpty(statInfo))
                        MessageBox.Show(this, statInfo, this.Text, MessageBoxButtons.OK, stat<-100 ? MessageBoxIcon.Error:MessageBoxIcon.Information);
                    else
                        if (stat < -100)
                            MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania pozycji słownika !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (stat < -100)
                        dbTransaction.Rollback();
                    else
                        dbTransaction.Commit();
                }
                catch (Exception ex)
                {
                    if (dbTransaction != null)
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    App.OnError(this, "usuwania pozycji słownika", ex);
                }
                // Passes dictionary id 0 with the item id, which selects the single-row merge path
                // in the load.
                dtg_slownik_poz_load(0, (long)row.Cells[dtg_slownik_poz_slownik_poz_id.Index].Value);
            }
        }

        /// <summary>
        /// Both ids zero clears the grid without any query. Otherwise both ids go to the list call.
        /// Item id zero rebinds the whole list, and a nonzero item id merges one row. For example,
        /// (5, 0) shows all items of dictionary 5, while (0, 17) refreshes only item 17.
        /// </summary>
        void dtg_slownik_poz_load(long slownik_id, long slownik_poz_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (slownik_id == 0 && slownik_poz_id == 0)
                    dtg_slownik_poz.DataSource = null;
                else                
                {
                    DataTable dt = SQL.SlownikPoz.pSlownikPoz_lst(App.SQLConnection, null,  slownik_poz_id, slownik_id);
                    if (slownik_poz_id == 0)
                        dtg_slownik_poz.DataSource = new BindingSource(dt, null);
                    else
                        AppUtils.AddDellDataRowToDataGridView(dtg_slownik_poz, dtg_slownik_poz_slownik_poz_id, slownik_poz_id, dt, true);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania pozycji słownika", ex);
            }
        }

        /// <summary>
        /// Loads items from the SQL text stored on a dictionary row. It always rebinds the whole
        /// grid and has no single-row path.
        /// </summary>
        void dtg_slownik_poz_load(string sqlexe)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SQL.SlownikPoz.pSlownikPoz_lst(App.SQLConnection, sqlexe);
                dtg_slownik_poz.DataSource = new BindingSource(dt, null);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania pozycji słownika", ex);
            }
        }

        /// <summary>
        /// Matches the dictionary grid's click handling, except that the menu is shown through
        /// ShowContextMenu for this grid.
        /// </summary>
        private void dtg_slownik_poz_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_slownik_poz.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_slownik_poz.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    dtg_slownik_poz.ClearSelection();
                    dtg_slownik_poz.Rows[hti.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_slownik_poz, e.Location);
            }
        }

        private void dtg_slownik_poz_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dtg_slownik_poz.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                dtg_slownik_poz.ClearSelection();
                dtg_slownik_poz.Rows[hti.RowIndex].Selected = true;
                if (EditItemClick != null)
                    EditItemClick(this, e);
            }
        }

        private void dtg_slownik_poz_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Only updates the menu. Item selection loads nothing else.
        /// </summary>
        private void dtg_slownik_poz_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_slownik_poz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        # endregion


        # region dtg_sysrun

        /// <summary>
        /// A null row opens the editor with run id 0. On OK, the close handler reloads the id the
        /// editor reports, so a newly created action is merged into the grid.
        /// </summary>
        void dtg_sysrun_edit(DataGridViewRow row)
        {
            FormClosedEventHandler after_akcept = (object ss, FormClosedEventArgs ee) =>
            {
                Enabled = true;
                var frm = ss as frm_sysrun_edit;
                if (!this.IsDisposed && frm != null && frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    dtg_sysrun_load(frm.Run_id);
                }
                return;
            };
            long run_id = 0;
            if (row != null)
                run_id = (long)row.Cells[dtg_sysrun_run_id.Index].Value;
            var okno = App.OknoGlowne.ShowMdiChildForm<frm_sysrun_edit>(new frm_sysrun_edit(run_id), this);
            okno.FormClosed -= new FormClosedEventHandler(after_akcept.Invoke);
            okno.FormClosed += new FormClosedEventHandler(after_akcept.Invoke);
            Enabled = false;
        }

        /// <summary>
        /// Uses the same confirmation and transaction pattern, with the -100 threshold. Exceptions
        /// are shown in a message box with ex.Message instead of being passed to App.OnError.
        /// </summary>
        private void dtg_sysrun_dell(DataGridViewRow row)
        {
            if (System.Windows.Forms.MessageBox.Show("Czy usunąć akcję " + row.Cells[dtg_sysrun_nazwa.Index].Value + " ? ", "Usuń", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                SqlTransaction dbTransaction = null;
                try
                {
                    // The row id is passed negated, so row id 42 goes out as -42. Empty strings,
                    // false flags and zero fill the remaining parameters instead of a full record.
                    long run_id = -(long)row.Cells[dtg_sysrun_run_id.Index].Value;
                    short stat = 0;
                    string statInfo = "";
                    dbTransaction = App.SQLConnection.BeginTransaction();
                    // run_id is passed by reference, but its value is not read again after the
                    // call.
                    SytaVo.SQL.SysRun.pSysRun(App.SQLConnection, dbTransaction, ref run_id, "", "", "", "", false, false, false, false, "", false, "", "", false, false, false, 0, false, PS_Usr.Nazwa, ref stat, ref statInfo); 
                    if (!String.IsNullOrEmpty(statInfo))
                        System.Windows.Forms.MessageBox.Show(this, statInfo, this.Text, System.Windows.Forms.MessageBoxButtons.OK, stat < -100 ? System.Windows.Forms.MessageBoxIcon.Error : System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        if (stat < -100)
                            System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania akcji !", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    if (stat < -100)
                        dbTransaction.Rollback();
                    else
                        dbTransaction.Commit();
                }
                catch (Exception ex)
                {
                    if (dbTransaction != null)
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania akcji !\n[" + ex.Message + "]", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                // Reloads with the positive id read from the row, not the negated local, so the
                // single-row path looks up the real id.
                dtg_sysrun_load((long)row.Cells[dtg_sysrun_run_id.Index].Value);
            }
        }

        /// <summary>
        /// Combines three filter boxes into one BindingSource filter. Failures, including a
        /// non-BindingSource data source, are swallowed.
        /// </summary>
        void dtg_sysrun_FilterChange(object sender, EventArgs e)
        {//zmiana filtra sql
            try
            {
                (dtg_sysrun.DataSource as BindingSource).Filter = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(filtr_sysrun_okno, filtr_sysrun_nazwa, filtr_sysrun_procedura);
            }
            catch { }
        }

        /// <summary>
        /// Id zero rebinds the full action list, and a nonzero id merges that one action into the
        /// grid by the run id column.
        /// </summary>
        void dtg_sysrun_load(long run_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SQL.SysRun.pSysRun_lst(App.SQLConnection, null, run_id);
                if (run_id == 0)
                    dtg_sysrun.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_sysrun, dtg_sysrun_run_id, run_id, dt, true);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania akcji (uruchom)", ex);
            }
        }

        /// <summary>
        /// Runs after each binding and paints rows whose czy_blad cell is true in red. The
        /// selection colour is also red, so the mark stays visible on selected rows. The cast
        /// expects a non-null boolean in every row.
        /// </summary>
        private void dtg_sysrun_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dtg_sysrun.Rows)
            {
                if ((bool)row.Cells[dtg_sysrun_czy_blad.Index].Value)
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    row.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// Right single click selects the hit row, if any, and opens the grid's context menu at the
        /// pointer.
        /// </summary>
        private void dtg_sysrun_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_sysrun.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_sysrun.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    dtg_sysrun.ClearSelection();
                    dtg_sysrun.Rows[hti.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_sysrun, e.Location);
            }
        }

        /// <summary>
        /// Selects the double-clicked data row and raises EditItemClick. Clicks outside the data
        /// rows do nothing.
        /// </summary>
        private void dtg_sysrun_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dtg_sysrun.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                dtg_sysrun.ClearSelection();
                dtg_sysrun.Rows[hti.RowIndex].Selected = true;
                if (EditItemClick != null)
                    EditItemClick(this, e);
            }
        }

        private void dtg_sysrun_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_sysrun_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_sysrun_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        # endregion


        # region dtg_obiektatr

        /// <summary>
        /// A null row opens the editor with id 0. The editor also receives true as its second
        /// argument. A fresh lambda captures the opened window, so the handler can read its
        /// DialogResult and the id it reports.
        /// </summary>
        void dtg_obiektatr_edit(DataGridViewRow row)
        {
            Int64 obiektatr_id = 0;
            if (row != null)
                obiektatr_id = (Int64)row.Cells[dtg_obiektatr_obiektatr_id.Index].Value;

            var oknoEdit = App.OknoGlowne.ShowMdiChildForm(new miroTra.Slowniki.frm_obiekt_atr_def_edit(obiektatr_id, true), this);
            oknoEdit.FormClosed += (sender, e) =>
            {
                this.Enabled = true;
                // Reloads only on OK and only while this form still exists. The reported id
                // selects the single-row merge path.
                if (!this.IsDisposed && oknoEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    dtg_obiektatr_load(oknoEdit.ObiektAtr_def_id);
                }
            };
            this.Enabled = false;
        }

        /// <summary>
        /// Deletes through the definition call, using the same confirm, commit-or-rollback pattern
        /// and -100 threshold. Exception text is shown directly in a message box.
        /// </summary>
        private void dtg_obiektatr_dell(DataGridViewRow row)
        {
            if (System.Windows.Forms.MessageBox.Show("Czy usunąć atrybuty " + row.Cells[dtg_obiektatr_nazwa.Index].Value + " ? ", "Usuń", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                SqlTransaction dbTransaction = null;
                try
                {
                    // The definition id is negated, although the variable is named run_id, and is
                    // passed with an empty name and zero or false values for the remaining fields.
                    Int64 run_id = -(Int64)row.Cells[dtg_obiektatr_obiektatr_id.Index].Value;
                    short stat = 0;
                    string statInfo = "";
                    dbTransaction = App.SQLConnection.BeginTransaction();
                    SQL.ObiektAtrDef.pObiektAtrDef(App.SQLConnection, dbTransaction, ref run_id, "", 0, false, false, false, 0, ref stat, ref statInfo);
                    if (!String.IsNullOrEmpty(statInfo))
                        System.Windows.Forms.MessageBox.Show(this, statInfo, this.Text, System.Windows.Forms.MessageBoxButtons.OK, stat < -100 ? System.Windows.Forms.MessageBoxIcon.Error : System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        if (stat < -100)
                            System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania atrubutów !", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    if (stat < -100)
                        dbTransaction.Rollback();
                    else
                        dbTransaction.Commit();
                }
                catch (Exception ex)
                {
                    if (dbTransaction != null)
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania atrubutów !\n[" + ex.Message + "]", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                // Reloads with the positive id from the row, so the grid drops or refreshes that
                // single definition.
                dtg_obiektatr_load((long)row.Cells[dtg_obiektatr_obiektatr_id.Index].Value);
            }
        }

        /// <summary>
        /// Passes 0 ahead of the definition id to the list call. Id zero rebinds the whole grid,
        /// and any other id merges one row.
        /// </summary>
        void dtg_obiektatr_load(Int64 obiektatr_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SQL.ObiektAtrDef.pObiektAtrDef_lst(App.SQLConnection, null, 0, obiektatr_id);
                if (obiektatr_id == 0)
                    dtg_obiektatr.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_obiektatr, dtg_obiektatr_obiektatr_id, obiektatr_id, dt, true);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania atrybutów obiektów", ex);
            }
        }

        private void dtg_obiektatr_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Same click behaviour as the other grids: focus the grid, select the hit row on a single
        /// right click, and show the menu.
        /// </summary>
        private void dtg_obiektatr_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_obiektatr.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_obiektatr.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    dtg_obiektatr.ClearSelection();
                    dtg_obiektatr.Rows[hti.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_obiektatr, e.Location);
            }
        }

        /// <summary>
        /// Double-clicking a data row selects it alone and raises EditItemClick.
        /// </summary>
        private void dtg_obiektatr_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dtg_obiektatr.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                dtg_obiektatr.ClearSelection();
                dtg_obiektatr.Rows[hti.RowIndex].Selected = true;
                if (EditItemClick != null)
                    EditItemClick(this, e);
            }
        }

        private void dtg_obiektatr_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_obiektatr_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_obiektatr_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        # endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when called with disposing true. The base Dispose
            // always runs, so the form's own cleanup happens on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
