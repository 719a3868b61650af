/*
 * Code-behind for the list form's VAT-27 and EU VAT declaration grids. It loads header and
 * position rows through DekVAT27 and DekVATUE stored-procedure wrappers on the shared
 * App.SQLConnection, shows details for the selected row, and builds right-click menus. Correction,
 * deletion, approval and undo-approval share one retry protocol: each attempt runs in its own
 * transaction, and the short result code decides whether to commit, roll back, or ask the user and
 * resend the warning code as confirmation. After every change, only the affected rows are reloaded
 * by id, or the whole grid when the id is 0.
 */
using User = SytaVo.SQL.User;

namespace SytaVo.Ewidencja.DekVAT
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using SytaVo.Controls;
    using SytaVo.SQL;
    using App = SytaVo.App;
    using SytaVo.SQL.Typy;

    public partial class frm_dekvat_lista : FormList
    {
        /// <summary>
        /// Asks for confirmation, then calls DekVAT27.pDekVat27_kor on the selected declaration
        /// until the result loop ends. Both the source row and the row whose id comes back through
        /// id are reloaded afterwards. The reload runs after the try/catch, so it also happens when
        /// the attempt failed or the user declined a warning.
        /// </summary>
        private void dtg_dekvat27_Kor(System.Windows.Forms.DataGridViewRow row)
        {
            if (MessageBox.Show("Czy utworzyć korektę dla deklaracji za okres " + row.Cells[dtg_dekvat27_okres_nazwa.Index].Value + " ? ", "Ksiegowość",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Receives the new correction's id by ref from pDekVat27_kor; it stays 0 unless
                // the procedure sets it.
                long id = 0;
                System.Data.SqlClient.SqlTransaction tran = null;
                try
                {
                    String sMsg = "";
                    // The starting value -255 falls in the unexpected-error band, so a call that
                    // leaves result unchanged is treated as a failure, not a success. Because
                    // result is declared outside the loop, a retry starts with the previous
                    // attempt's code.
                    short result = -255;
                    // 0 means "not confirmed". After a warning the user accepts, it holds that
                    // warning's code and is passed back to the procedure on the next attempt. Any
                    // nonzero value keeps the do-while running.
                    short zatwierdz = 0;
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // A fresh transaction is opened for each attempt, because every branch
                        // below either commits or rolls back the previous one before the loop
                        // repeats.
                        tran = App.SQLConnection.BeginTransaction();
                        DekVAT27.pDekVat27_kor(App.SQLConnection, tran,
                            ref id, (long)row.Cells[dtg_dekvat27_dekvat_27_id.Index].Value, zatwierdz, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref sMsg);
                        this.Cursor = Cursors.Default;
                        // Result bands are checked from the lowest up: <= -255 is an unexpected
                        // error with a fixed message, -254..-200 is a warning that needs
                        // confirmation, -199..-100 is an error with the procedure's message, and
                        // anything above -100 is success.
                        if (result <= -255)
                        {
                            tran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia korekty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            zatwierdz = 0;
                        }
                        else if (result <= -200)
                        {
                            // Warning band. The work is rolled back first, and sMsg from the
                            // procedure is shown as a Yes/No question.
                            tran.Rollback();
                            // Choosing No sets zatwierdz to 0, so the loop ends.
                            if (MessageBox.Show(this, sMsg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // With result -210, for example, zatwierdz becomes -210, the loop
                                // repeats, and the procedure receives -210 as the confirmation of
                                // that warning.
                                zatwierdz = result;
                            }
                            else
                            {
                                zatwierdz = 0;
                            }
                        }
                        else if (result <= -100)
                        {
                            // Error band -199..-100. A generic message replaces an empty sMsg, and
                            // the loop ends.
                            tran.Rollback();
                            if (String.IsNullOrEmpty(sMsg))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia korekty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            zatwierdz = 0;
                        }
                        else
                        {
                            // Success: the work is committed and any informational sMsg is shown.
                            // zatwierdz is reset so the loop ends.
                            tran.Commit();
                            if (!String.IsNullOrEmpty(sMsg))
                                MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            zatwierdz = 0;
                        }
                    }
                    while (zatwierdz != 0);
                }
                catch (Exception exc)
                {
                    this.Cursor = Cursors.Default;
                    // tran may already be committed, rolled back or null here, so a failing
                    // Rollback is ignored and the error message is still shown.
                    try { tran.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania tworzenia korekty !\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Refreshes the source declaration's row, since the correction may change what
                // that row shows.
                dtg_dekvat27_load((long)row.Cells[dtg_dekvat27_dekvat_27_id.Index].Value);
                // When id is still 0 (no correction created), this rebinds the whole list instead
                // of touching a single row.
                dtg_dekvat27_load(id);
            }
        }

        /// <summary>
        /// An id of 0 loads the full list and replaces the grid's DataSource with a new
        /// BindingSource. Any other id fetches just that declaration and passes it to
        /// AppUtils.AddDellDataRowToDataGridView, keyed on the id column, without replacing the
        /// DataSource.
        /// </summary>
        private void dtg_dekvat27_load(long dekvat_27_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                System.Data.DataTable dt = DekVAT27.pDekVat27_lst(App.SQLConnection, null, dekvat_27_id);
                if (dekvat_27_id == 0)
                    dtg_dekvat27.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_dekvat27, dtg_dekvat27_dekvat_27_id, dekvat_27_id, dt, false);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", exc);
            }
        }

        /// <summary>
        /// Records which of the form's grids last received focus in _current_dtg before the top
        /// menu is refreshed.
        /// </summary>
        private void dtg_dekvat27_Enter(object sender, EventArgs e)
        {
            _current_dtg = sender as System.Windows.Forms.DataGridView;
            OnTopMenuItemsChanged();
        }

        private void dtg_dekvat27_MouseClick(object sender, MouseEventArgs e)
        {
            // Focusing first raises Enter if the grid was not focused, so _current_dtg points at
            // this grid before PrepareContextMenu builds the menu.
            dtg_dekvat27.Focus();
            // Only a single right-click opens the menu. A click on a row selects just that row; a
            // click outside any row leaves the current selection.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_dekvat27.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    dtg_dekvat27.ClearSelection();
                    dtg_dekvat27.Rows[hti.RowIndex].Selected = true;
                }

                // The VAT-27 specific items are added only when exactly one row is selected,
                // because each one reads the cells of SelectedRows[0].
                ContextMenuStrip cm = PrepareContextMenu();

                if (dtg_dekvat27.SelectedRows.Count == 1)
                {
                    cm.Items.Add(new ToolStripSeparator());
                    // Creating a correction is enabled only when the row's czy_close cell is true.
                    // The cast requires a bool in that cell, so DBNull would throw.
                    cm.Items.Add("Twórz korektę", null, delegate (object ss, EventArgs ee) { dtg_dekvat27_Kor(dtg_dekvat27.SelectedRows[0]); }).Enabled = (bool)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_czy_close.Index].Value;

                    cm.Items.Add(new ToolStripSeparator());
                    // Signing is enabled only when czy_close is true, status_id is neither 3 nor
                    // 5, and PS_Usr holds the DeklaracjaVATPodpis right. The unboxing casts need
                    // exact types: long for the id and status columns, short for rok, okres and
                    // numer.
                    cm.Items.Add("Podpisz", null, delegate (object ss, EventArgs ee)
                    {
                        podpisz(0, 0, 0, 0,
                                (long)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_dekvat_27_id.Index].Value,
                                (long)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_okres_id.Index].Value,
                                (short)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_rok.Index].Value,
                                (short)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_okres.Index].Value,
                                (short)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_numer.Index].Value,
                                (bool)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_czy_kwartal.Index].Value);
                    }).Enabled = (bool)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_czy_close.Index].Value
                        && (long)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_status_id.Index].Value != 3
                        && (long)dtg_dekvat27.SelectedRows[0].Cells[this.dtg_dekvat27_status_id.Index].Value != 5
                        && PS_Usr.Prawo(User.UsrPrawa.Uprawnienie.DeklaracjaVATPodpis);
                }

                // The menu is shown at the click point, relative to this grid.
                cm.Show(dtg_dekvat27, e.Location);
            }
        }

        private void dtg_dekvat27_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click on the header grid only selects the row under the cursor; unlike the
            // positions grid, it raises no edit.
            DataGridView.HitTestInfo hti = dtg_dekvat27.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                dtg_dekvat27.ClearSelection();
                dtg_dekvat27.Rows[hti.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Keeps the detail labels and the positions grid in step with the header selection. id
        /// stays 0 unless exactly one row is selected.
        /// </summary>
        private void dtg_dekvat27_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            long id = 0;
            if (dtg_dekvat27.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dtg_dekvat27.SelectedRows[0];

                id = (long)row.Cells[dtg_dekvat27_dekvat_27_id.Index].Value;

                lbl_vat27_data_ins.Text = row.Cells[dtg_dekvat27_data_ins.Index].Value.ToString();
                // The close-date cell holds a DateTime only for approved declarations; any other
                // value, such as DBNull, clears the label.
                if (row.Cells[dtg_dekvat27_data_close.Index].Value is DateTime)
                    lbl_vat27_data_close.Text = "Zatwierdzono: " + ((DateTime)row.Cells[dtg_dekvat27_data_close.Index].Value).ToString();
                else
                    lbl_vat27_data_close.Text = "";
            }
            else
            {
                dtg_dekvat27_detailsClear();
            }
            // When no single row is selected, id is 0 and dtg_dekvat27_poz_load(0, 0) unbinds the
            // positions grid.
            dtg_dekvat27_poz_load(0, id);
        }

        private void dtg_dekvat27_detailsClear()
        {
            lbl_vat27_data_ins.Text = "";
            lbl_vat27_data_close.Text = "";
        }

        /// <summary>
        /// Runs for every row repaint after the shared grid styling.
        /// </summary>
        private void dtg_dekvat27_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            // The kolor column holds an HTML color string (for example "#FF0000" gives red). It
            // colors only the status cell, and is set for both normal and selected text, so the
            // status color stays visible when the row is selected.
            Color stcol = ColorTranslator.FromHtml(dtg_dekvat27[dtg_dekvat27_kolor.Index, e.RowIndex].Value.ToString());
            dtg_dekvat27[dtg_dekvat27_status.Index, e.RowIndex].Style.ForeColor = stcol;
            dtg_dekvat27[dtg_dekvat27_status.Index, e.RowIndex].Style.SelectionForeColor = stcol;
        }

        /// <summary>
        /// Opens the position editor as an MDI child and disables this form until the editor
        /// closes. row may be null, in which case the editor receives position id 0.
        /// </summary>
        private void dtg_dekvat27_poz_edit(System.Windows.Forms.DataGridViewRow row, long dane_id, bool czy_podglad)
        {
            long id = 0;
            // Position id is read from the positions grid's id column only when a row was given.
            if (row != null) { id = (long)row.Cells[dtg_dekvat27_poz_dekvat_27_poz_id.Index].Value; }
            frm_dekvat_poz_edit okno = App.OknoGlowne.ShowMdiChildForm<frm_dekvat_poz_edit>(new frm_dekvat_poz_edit(id, dane_id, czy_podglad), this);
            // Attached right after showing, so closing the editor always re-enables this form.
            okno.FormClosed += delegate (object ss, FormClosedEventArgs ee)
            {
                this.Enabled = true;
                // IsDisposed guards against reloading into a list form that was closed while the
                // editor was open. On OK, both the declaration row and the position are reloaded
                // by the ids the editor exposes.
                if (!this.IsDisposed && okno != null && okno.DialogResult == DialogResult.OK)
                {
                    dtg_dekvat27_load(okno.DekVAT_27_id);
                    dtg_dekvat27_poz_load(okno.DekVAT_27_poz_id, okno.DekVAT_27_id);
                }
            };
            // Disabling after ShowMdiChildForm keeps this form inert until the FormClosed handler
            // above re-enables it.
            this.Enabled = false;
        }

        /// <summary>
        /// Deletes one position in a single transaction. This procedure has no warning band, so any
        /// result &lt;= -100 rolls back and ends.
        /// </summary>
        private void dtg_dekvat27_poz_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć wskazaną pozycję deklaracji ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction tran = null;
                try
                {
                    String sMsg = "";
                    short result = -255;
                    this.Cursor = Cursors.WaitCursor;
                    tran = App.SQLConnection.BeginTransaction();
                    // Both the position id and its parent declaration id are read from the
                    // positions row and passed with the user name.
                    DekVAT27.pDekVat27Poz_del(App.SQLConnection, tran, (long)row.Cells[dtg_dekvat27_poz_dekvat_27_poz_id.Index].Value, (long)row.Cells[dtg_dekvat27_poz_dekvat_27_id.Index].Value, PS_Usr.Nazwa, ref result, ref sMsg);
                    this.Cursor = Cursors.Default;

                    if (result <= -255)
                    {
                        tran.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (result <= -100)
                    {
                        // Error band -254..-100. A generic message replaces an empty sMsg.
                        tran.Rollback();
                        if (String.IsNullOrEmpty(sMsg))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        tran.Commit();
                        if (!String.IsNullOrEmpty(sMsg))
                            MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // After commit, the parent declaration row is reloaded first, then the
                        // deleted position's id is passed to dtg_dekvat27_poz_load. The row object
                        // still holds both ids, because the grid has not been refreshed yet.
                        dtg_dekvat27_load((long)row.Cells[dtg_dekvat27_poz_dekvat_27_id.Index].Value);
                        dtg_dekvat27_poz_load((long)row.Cells[dtg_dekvat27_poz_dekvat_27_poz_id.Index].Value, (long)row.Cells[dtg_dekvat27_poz_dekvat_27_id.Index].Value);
                    }
                }
                catch (Exception exc)
                {
                    this.Cursor = Cursors.Default;
                    try { tran.Rollback(); }
                    catch { }
                    App.OnError(this, "usuwania pozycji deklaracji", exc);
                }
            }
        }

        /// <summary>
        /// Builds a BindingSource.Filter from three three-state check boxes. Indeterminate means no
        /// condition; Checked gives =1, Unchecked gives =0. Any exception is swallowed. That
        /// includes the case where the positions grid is unbound, because the as cast then yields
        /// null.
        /// </summary>
        private void dtg_dekvat27_poz_FilterChanged(object sender, EventArgs e)
        {
            try
            {
                String sFil = "";

                // Each active condition is appended with a leading " AND " and uses the column's
                // DataPropertyName, not the grid column's name.
                if (this.dtg_dekvat27_poz_filtr_czy_zmiana.CheckState != CheckState.Indeterminate)
                    sFil += " AND " + this.dtg_dekvat27_poz_czy_zmiana.DataPropertyName + "=" + (this.dtg_dekvat27_poz_filtr_czy_zmiana.CheckState == CheckState.Checked ? "1" : "0");
                if (this.dtg_dekvat27_poz_filtr_czy_towar.CheckState != CheckState.Indeterminate)
                    sFil += " AND " + this.dtg_dekvat27_poz_czy_towar.DataPropertyName + "=" + (this.dtg_dekvat27_poz_filtr_czy_towar.CheckState == CheckState.Checked ? "1" : "0");
                if (this.dtg_dekvat27_poz_filtr_czy_usluga.CheckState != CheckState.Indeterminate)
                    sFil += " AND " + this.dtg_dekvat27_poz_czy_usluga.DataPropertyName + "=" + (this.dtg_dekvat27_poz_filtr_czy_usluga.CheckState == CheckState.Checked ? "1" : "0");

                // Strips the first " AND " (5 characters). With the first box checked and the
                // third unchecked, " AND A=1 AND C=0" becomes "A=1 AND C=0", where A and C are
                // those columns' DataPropertyName. When all boxes are indeterminate, the empty
                // string clears the filter.
                if (!String.IsNullOrEmpty(sFil)) sFil = sFil.Remove(0, 5);

                (dtg_dekvat27_poz.DataSource as BindingSource).Filter = sFil;
            }
            catch { }
        }

        /// <summary>
        /// Three cases: both ids 0 unbinds the grid; a position id of 0 binds all positions of the
        /// given declaration through a new BindingSource; a nonzero position id fetches that one
        /// position, updates the grid through AddDellDataRowToDataGridView, then reapplies the
        /// filter.
        /// </summary>
        private void dtg_dekvat27_poz_load(long dekvat_27_poz_id, long dekvat_27_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (dekvat_27_poz_id == 0 && dekvat_27_id == 0)
                {
                    dtg_dekvat27_poz.DataSource = null;
                }
                else
                {
                    System.Data.DataTable dt = DekVAT27.pDekVat27Poz_lst(App.SQLConnection, null, dekvat_27_poz_id, dekvat_27_id);
                    if (dekvat_27_poz_id == 0)
                        dtg_dekvat27_poz.DataSource = new BindingSource(dt, null);
                    else
                    {
                        AppUtils.AddDellDataRowToDataGridView(dtg_dekvat27_poz, dtg_dekvat27_poz_dekvat_27_poz_id, dekvat_27_poz_id, dt, false);
                        // Called with null sender and args, which the filter handler does not use,
                        // so the check-box filter is rebuilt after the single-row change.
                        this.dtg_dekvat27_poz_FilterChanged(null, null);
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania pozycji", exc);
            }
        }

        /// <summary>
        /// After every binding pass, rows whose czy_edit cell is true are drawn in red, including
        /// when selected. The cast requires a bool in every row.
        /// </summary>
        private void dtg_dekvat27_poz_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dtg_dekvat27_poz.Rows)
            {
                if ((bool)row.Cells[dtg_dekvat27_poz_czy_edit.Index].Value)
                {
                    row.DefaultCellStyle.ForeColor = Color.Red;
                    row.DefaultCellStyle.SelectionForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Same as the header grid: marks the positions grid as current before the top menu is
        /// refreshed.
        /// </summary>
        private void dtg_dekvat27_poz_Enter(object sender, EventArgs e)
        {
            _current_dtg = sender as System.Windows.Forms.DataGridView;
            OnTopMenuItemsChanged();
        }

        private void dtg_dekvat27_poz_MouseClick(object sender, MouseEventArgs e)
        {
            // Focus is taken before the menu is built, so PrepareContextMenu sees this grid as
            // current. The positions grid adds no items of its own to the menu.
            dtg_dekvat27_poz.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_dekvat27_poz.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    dtg_dekvat27_poz.ClearSelection();
                    dtg_dekvat27_poz.Rows[hti.RowIndex].Selected = true;
                }

                ContextMenuStrip cm = PrepareContextMenu();

                cm.Show(dtg_dekvat27_poz, e.Location);
            }
        }

        /// <summary>
        /// A double click on a row selects only that row, then raises EditItemClick if anything is
        /// subscribed. Double clicks outside rows do nothing.
        /// </summary>
        private void dtg_dekvat27_poz_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dtg_dekvat27_poz.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                dtg_dekvat27_poz.ClearSelection();
                dtg_dekvat27_poz.Rows[hti.RowIndex].Selected = true;
                if (EditItemClick != null)
                {
                    EditItemClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Shows the selected position's edycja value in the label, or clears the label unless
        /// exactly one row is selected.
        /// </summary>
        private void dtg_dekvat27_poz_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            if (dtg_dekvat27_poz.SelectedRows.Count == 1)
            {
                this.lbl_dekvat27_poz_edycja.Text = dtg_dekvat27_poz.SelectedRows[0].Cells[this.dtg_dekvat27_poz_edycja.Index].Value.ToString();
            }
            else
            {
                this.lbl_dekvat27_poz_edycja.Text = "";
            }
        }

        /// <summary>
        /// Positions rows get only the shared styling, with no per-cell colors.
        /// </summary>
        private void dtg_dekvat27_poz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Deletes one EU declaration with the same result-band retry loop as the correction.
        /// Unlike the correction, the grid is reloaded only on success, inside the loop.
        /// </summary>
        private void dtg_dekvatue_Dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć deklarację za okres " + row.Cells[dtg_dekvatue_okres_nazwa.Index].Value + " ? ", "Usuń",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction tran = null;
                try
                {
                    String sMsg = "";
                    short result = -255;
                    short zatwierdz = 0;
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        tran = App.SQLConnection.BeginTransaction();
                        // zatwierdz carries the confirmed warning code on retries; 0 on the first
                        // attempt.
                        DekVATUE.pDekVatUE_del(App.SQLConnection, tran, (long)row.Cells[dtg_dekvatue_dekvat_ue_id.Index].Value, zatwierdz, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref sMsg);
                        this.Cursor = Cursors.Default;

                        if (result <= -255)
                        {
                            tran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            zatwierdz = 0;
                        }
                        else if (result <= -200)
                        {
                            tran.Rollback();
                            // Accepting the warning resends its code as confirmation; declining
                            // sets 0 and ends the loop.
                            if (MessageBox.Show(this, sMsg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                zatwierdz = result;
                            }
                            else
                            {
                                zatwierdz = 0;
                            }
                        }
                        else if (result <= -100)
                        {
                            tran.Rollback();
                            if (String.IsNullOrEmpty(sMsg))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            zatwierdz = 0;
                        }
                        else
                        {
                            tran.Commit();
                            if (!String.IsNullOrEmpty(sMsg))
                                MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            zatwierdz = 0;

                            // Reloads by the deleted declaration's id, so the grid is updated for
                            // that row alone rather than rebound.
                            dtg_dekvatue_load((long)row.Cells[dtg_dekvatue_dekvat_ue_id.Index].Value);
                        }
                    }
                    while (zatwierdz != 0);
                }
                catch (Exception exc)
                {
                    this.Cursor = Cursors.Default;
                    try { tran.Rollback(); }
                    catch { }
                    App.OnError(this, "usuwania deklaracji", exc);
                }
            }
        }

        /// <summary>
        /// Approves all selected EU declarations in one procedure call per attempt, with the same
        /// warning-confirmation loop.
        /// </summary>
        private void dtg_dekvatue_Close(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy zatwierdzić wybrane deklaracje ? ", "Zatwierdzenie",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                String sMsg = "";
                short result = -255;
                short zatwierdz = 0;
                System.Data.SqlClient.SqlTransaction tran = null;
                try
                {
                    // The ids are collected once, before the loop, so every retry sends the same
                    // set.
                    SytaVo.SQL.Typy.DDane dane = new DDane();
                    foreach (DataGridViewRow row in rows)
                        dane.Add((long)row.Cells[dtg_dekvatue_dekvat_ue_id.Index].Value);
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        tran = App.SQLConnection.BeginTransaction();
                        // zatwierdz is 0 on the first call and the accepted warning code on later
                        // ones.
                        DekVATUE.pDekVatUE_close(App.SQLConnection, tran, zatwierdz, dane, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref sMsg);
                        this.Cursor = Cursors.Default;

                        if (result <= -255)
                        {
                            tran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            zatwierdz = 0;
                        }
                        else if (result <= -200)
                        {
                            tran.Rollback();
                            if (MessageBox.Show(this, sMsg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                zatwierdz = result;
                            }
                            else
                            {
                                zatwierdz = 0;
                            }
                        }
                        else if (result <= -100)
                        {
                            tran.Rollback();
                            if (String.IsNullOrEmpty(sMsg))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            zatwierdz = 0;
                        }
                        else
                        {
                            tran.Commit();
                            if (!String.IsNullOrEmpty(sMsg))
                                MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            zatwierdz = 0;
                        }
                    }
                    while (zatwierdz != 0);
                }
                catch (Exception exc)
                {
                    this.Cursor = Cursors.Default;
                    try { tran.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Runs whatever the outcome: a single selected row is reloaded by its id, several
                // rows cause a full reload with id 0.
                if (rows.Count == 1)
                    dtg_dekvatue_load((long)rows[0].Cells[dtg_dekvatue_dekvat_ue_id.Index].Value);
                else
                    dtg_dekvatue_load(0);

            }
        }

        /// <summary>
        /// Reverses approval for the selected EU declarations, mirroring dtg_dekvatue_Close step
        /// for step, including the collected id set and the retry on accepted warnings.
        /// </summary>
        private void dtg_dekvatue_CloseUndo(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy anulować zatwierdzenie wybranych deklaracji ? ", "Zatwierdzenie",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                String sMsg = "";
                short result = -255;
                short zatwierdz = 0;
                System.Data.SqlClient.SqlTransaction tran = null;
                try
                {
                    SytaVo.SQL.Typy.DDane dane = new DDane();
                    foreach (DataGridViewRow row in rows)
                        dane.Add((long)row.Cells[dtg_dekvatue_dekvat_ue_id.Index].Value);
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        tran = App.SQLConnection.BeginTransaction();
                        // Same arguments as the approval call, sent to the undo procedure.
                        DekVATUE.pDekVatUE_close_undo(App.SQLConnection, tran, zatwierdz, dane, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref sMsg);
                        this.Cursor = Cursors.Default;

                        if (result <= -255)
                        {
                            tran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            zatwierdz = 0;
                        }
                        else if (result <= -200)
                        {
                            tran.Rollback();
                            if (MessageBox.Show(this, sMsg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                zatwierdz = result;
                            }
                            else
                            {
                                zatwierdz = 0;
                            }
                        }
                        else if (result <= -100)
                        {
                            tran.Rollback();
                            if (String.IsNullOrEmpty(sMsg))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show(this, sMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            zatwierdz = 0;
                        }
                        else
                        {
                            tran.Commit();
                            if (!String.IsNullOrEmpty(sMsg))
                                MessageBox.Show(this, sMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            zatwierdz = 0;
                        }
                    }
                    while (zatwierdz != 0);
                }
                catch (Exception exc)
                {
                    this.Cursor = Cursors.Default;
                    try { tran.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // As in approval, one row is reloaded by id and several rows trigger a full
                // reload, even after an error or a declined warning.
                if (rows.Count == 1)
                    dtg_dekvatue_load((long)rows[0].Cells[dtg_dekvatue_dekvat_ue_id.Index].Value);
                else
                    dtg_dekvatue_load(0);

            }
        }


    }
}
