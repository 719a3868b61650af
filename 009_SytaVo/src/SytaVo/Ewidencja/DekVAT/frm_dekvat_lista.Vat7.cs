/*
 * Runs the dtg_dekvat and dtg_dekvat27 declaration grids of the list form: loading, selecting and
 * painting rows, the right-click menu, and the approve, undo-approval, correction and delete
 * actions. Each transactional call follows one pattern: begin a transaction on the shared
 * App.SQLConnection, call a SytaVo.SQL wrapper that returns a result code and a message by ref,
 * then roll back or commit according to that code. Codes of -255 or lower are unexpected errors.
 * -254 to -200 are warnings the user may accept, which reruns the call with the code passed back.
 * -199 to -100 are errors with a message, and higher codes commit. After an action the grid is
 * reloaded through dtg_dekvat_load or dtg_dekvat27_load, either by a single id or in full.
 */
namespace SytaVo.Ewidencja.DekVAT
{
    using SytaVo.Controls;
    using SytaVo.Properties;
    using SytaVo.SQL;
    using App = SytaVo.App;
    using SytaVo.SQL.Typy;
    using SytaVo.SQL.User;
    using ZenriBex;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frm_dekvat_lista : FormList
    {
        /// <summary>
        /// Undoes approval of every selected main-grid row in one procedure call, with all their
        /// dane_id values gathered into one DDane list. A warning can be answered two ways, and
        /// both rerun the call. Yes passes the warning code back unchanged, and No passes it
        /// negated. For example, res -210 gives ok_cancel -210 on Yes and 210 on No. The grid is
        /// reloaded afterwards whatever the outcome, even after an exception.
        /// </summary>
        private void dtg_dekvat_CloseUndo(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy anulować zatwierdzenie wybranych deklaracji ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string msg = "";
                // Starts at -255 so that if the call leaves it unchanged, the result lands in the
                // unexpected-error branch instead of counting as success.
                short res = -255;
                // 0 on the first pass means no warning has been answered yet. A non-zero value
                // both carries the user's answer into the next call and keeps the do-while
                // looping.
                short ok_cancel = 0;
                SqlTransaction transaction = null;
                try
                {
                    // Each id cell must hold a boxed long, because the unboxing cast throws
                    // otherwise. That exception is caught below before any procedure call is made.
                    DDane active_id = new DDane();
                    foreach (DataGridViewRow row in rows)
                    {
                        active_id.Add((long)row.Cells[dtg_dekvat_dane_id.Index].Value);
                    }
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // A new transaction is begun on every pass, because each branch below ends
                        // the previous one with Rollback or Commit before the loop can repeat.
                        transaction = App.SQLConnection.BeginTransaction();
                        SytaVo.SQL.DekVAT.pDekVat_close_undo(App.SQLConnection, transaction, ok_cancel, active_id, PS_Usr.UsrId, PS_Usr.Nazwa, ref res, ref msg);
                        this.Cursor = Cursors.Default;
                        // The ranges are tested from the lowest code up, so each branch excludes
                        // the ones before it: -255 and below, then -254 to -200, then -199 to
                        // -100, then anything higher.
                        if (res <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ok_cancel = 0;
                        }
                        else if (res <= -200)
                        {
                            // The warning pass is rolled back before the dialog opens, so no
                            // transaction stays open while the user decides. Accepting redoes the
                            // whole call in a new transaction.
                            transaction.Rollback();
                            DialogResult result = MessageBox.Show(this, msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            if (result == DialogResult.Yes)
                            {
                                ok_cancel = res;
                            }
                            else if (result == DialogResult.No)
                            {
                                // Negating keeps the value non-zero, so No also reruns the call
                                // instead of ending the loop; -200 becomes 200.
                                ok_cancel = (short)(-1 * res);
                            }
                            else
                            {
                                // Any dialog result other than Yes or No ends the loop without a
                                // rerun.
                                ok_cancel = 0;
                            }
                        }
                        else
                        {
                            // Codes from -199 to -100 are errors. The procedure's message is shown
                            // if it sent one, otherwise a generic text.
                            if (res <= -100)
                            {
                                transaction.Rollback();
                                if (string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                ok_cancel = 0;
                            }
                            else
                            {
                                // Codes above -100 count as success, and any message is only
                                // informative. Commit comes before the dialog, so the transaction
                                // is already closed while it shows.
                                transaction.Commit();
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                ok_cancel = 0;
                            }
                        }
                    }
                    while (ok_cancel != 0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        // Wrapped in its own try so that a failing rollback cannot replace the
                        // exception being reported. That covers a null transaction after
                        // BeginTransaction threw, or one already ended.
                        transaction.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // A single row is refreshed by its id. With several rows the whole list is
                // reloaded with id 0.
                if (rows.Count == 1)
                {
                    this.dtg_dekvat_load((long)rows[0].Cells[this.dtg_dekvat_dane_id.Index].Value);
                }
                else
                {
                    this.dtg_dekvat_load(0L);
                }
            }
        }

        /// <summary>
        /// Creates a correction of one declaration row. The procedure returns the new declaration's
        /// id through nowy_id. The result-code loop is the same as above, with ok_del carrying an
        /// accepted warning code.
        /// </summary>
        private void dtg_dekvat_Kor(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy utworzyć korektę dla deklaracji za okres " + row.Cells[dtg_dekvat_okres_nazwa.Index].Value + " ? ", "Ksiegowość", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Declared outside the try so the reloads below can use whatever id the procedure
                // set, even when an exception ended the loop. It stays 0 if no id came back.
                long nowy_id = 0L;
                SqlTransaction transaction = null;
                try
                {
                    string msg = "";
                    short res = -255;
                    short ok_del = 0;
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        transaction = App.SQLConnection.BeginTransaction();
                        // ok_del is 0 on the first call and holds the accepted warning code on a
                        // rerun. nowy_id goes by ref so the procedure can hand back the new row's
                        // id.
                        SytaVo.SQL.DekVAT.pDekVat_kor(App.SQLConnection, transaction, ref nowy_id, (long)row.Cells[this.dtg_dekvat_dane_id.Index].Value, ok_del, PS_Usr.UsrId, PS_Usr.Nazwa, ref res, ref msg);
                        this.Cursor = Cursors.Default;
                        if (res <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia korekty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ok_del = 0;
                        }
                        else if (res <= -200)
                        {
                            transaction.Rollback();
                            // Here only Yes reruns the procedure. Any other answer resets ok_del
                            // to 0, so the loop ends.
                            if (MessageBox.Show(this, msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ok_del = res;
                            }
                            else
                            {
                                ok_del = 0;
                            }
                        }
                        else
                        {
                            if (res <= -100)
                            {
                                transaction.Rollback();
                                if (string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia korekty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                ok_del = 0;
                            }
                            else
                            {
                                transaction.Commit();
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                ok_del = 0;
                            }
                        }
                    }
                    while (ok_del != 0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        transaction.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania tworzenia korekty !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Refreshes the source row first, then loads the correction by its new id. If
                // nowy_id is still 0, the second call reloads the whole list instead.
                this.dtg_dekvat_load((long)row.Cells[this.dtg_dekvat_dane_id.Index].Value);
                this.dtg_dekvat_load(nowy_id);
            }
        }

        /// <summary>
        /// Runs the init procedure once, in its own transaction, with id 0. There is no warning
        /// step here: any code of -100 or lower, the -200 range included, rolls back and shows an
        /// error, and everything else commits. Exceptions are reported through App.OnError.
        /// </summary>
        private void dtg_dekvat_init()
        {
            SqlTransaction transaction = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                transaction = App.SQLConnection.BeginTransaction();
                string msg = "";
                short res = -255;
                SytaVo.SQL.DekVAT.pDekVat_init(App.SQLConnection, transaction, 0L, ref res, ref msg);
                if (res <= -100)
                {
                    transaction.Rollback();
                    this.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas inicjacji danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // Committed before the info dialog, so the transaction is closed while the
                    // message is on screen.
                    transaction.Commit();
                    this.Cursor = Cursors.Default;
                    if (!string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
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
                this.Cursor = Cursors.Default;
                App.OnError(this, "inicjacji danych", ex);
            }
        }

        /// <summary>
        /// Fetches declarations with pDekVat_lst for the given id. Id 0 rebinds the whole grid to a
        /// new BindingSource over the result. Any other id hands the result, the id column and the
        /// id to AppUtils.AddDellDataRowToDataGridView, leaving the current DataSource in place.
        /// Errors go to App.OnError.
        /// </summary>
        private void dtg_dekvat_load(long dane_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SytaVo.SQL.DekVAT.pDekVat_lst(App.SQLConnection, dane_id);
                if (dane_id == 0L)
                {
                    this.dtg_dekvat.DataSource = new BindingSource(dt, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_dekvat, this.dtg_dekvat_dane_id, dane_id, dt, false);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Selects the row whose dane_id cell equals the given id and scrolls so it sits five rows
        /// below the top where possible. Index 12 makes row 7 the first shown, while index 3
        /// scrolls to the top. The loop does not stop at a match, so with duplicates the last one
        /// stays selected. No match leaves the selection untouched.
        /// </summary>
        private void dtg_dekvat_select(long dane_id)
        {
            foreach (DataGridViewRow row in this.dtg_dekvat.Rows)
            {
                // long.Equals(object) is true only for a boxed long of the same value, so a cell
                // holding another numeric type or DBNull never matches.
                if (dane_id.Equals(row.Cells[this.dtg_dekvat_dane_id.Index].Value))
                {
                    this.dtg_dekvat.ClearSelection();
                    row.Selected = true;
                    if (row.Index > 5)
                    {
                        this.dtg_dekvat.FirstDisplayedScrollingRowIndex = row.Index - 5;
                    }
                    else
                    {
                        this.dtg_dekvat.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        private void dtg_dekvat_Enter(object sender, EventArgs e)
        {
            // sender is cast with as, so _current_dtg becomes null if the event is raised by
            // anything other than a DataGridView.
            this._current_dtg = sender as DataGridView;
            this.OnTopMenuItemsChanged();
        }

        /// <summary>
        /// On a single right click, selects the row under the pointer and shows the
        /// PrepareContextMenu menu at the click point. A click outside any row keeps the current
        /// selection.
        /// </summary>
        private void dtg_dekvat_MouseClick(object sender, MouseEventArgs e)
        {
            this.dtg_dekvat.Focus();
            if ((e.Button == MouseButtons.Right) && (e.Clicks == 1))
            {
                DataGridView.HitTestInfo hit = this.dtg_dekvat.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    this.dtg_dekvat.ClearSelection();
                    this.dtg_dekvat.Rows[hit.RowIndex].Selected = true;
                }
                ContextMenuStrip menu = this.PrepareContextMenu();
                // The correction, preview and signing items are added only when exactly one row
                // ends up selected. With several rows, the menu holds only what PrepareContextMenu
                // built.
                if (this.dtg_dekvat.SelectedRows.Count == 1)
                {
                    menu.Items.Add(new ToolStripSeparator());
                    // Correction is enabled only when the row's czy_close cell is true, and that
                    // cell must hold a bool. The item handlers read SelectedRows[0] when clicked,
                    // not when the menu is built.
                    menu.Items.Add("Twórz korektę", null, (ss, ee) => this.dtg_dekvat_Kor(this.dtg_dekvat.SelectedRows[0])).Enabled = (bool)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_czy_close.Index].Value;
                    // Preview passes true as dtg_dekvat_Edit's second argument and is enabled
                    // under the same czy_close condition as correction.
                    menu.Items.Add("Podgląd", Resources.Text_preview, (ss, ee) => this.dtg_dekvat_Edit(this.dtg_dekvat.SelectedRows[0], true)).Enabled = (bool)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_czy_close.Index].Value;
                    menu.Items.Add(new ToolStripSeparator());
                    // Signing is enabled only when all of these hold: the row is closed, status_id
                    // is neither 3 nor 5, the user has the DeklaracjaVATPodpis right, and
                    // dekprm_id is below 10. The handler passes 0 as the fourth and fifth
                    // arguments. It unboxes rok, okres and numer as short, so those cells must
                    // hold boxed shorts.
                    menu.Items.Add("Podpisz", null, (ss, ee) => this.podpisz((long)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_dane_id.Index].Value, (long)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_dekvat_id.Index].Value, (long)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_dekprm_id.Index].Value, 0L, 0L, (long)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_okres_id.Index].Value, (short)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_rok.Index].Value, (short)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_okres.Index].Value, (short)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_numer.Index].Value, (bool)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_czy_kwartal.Index].Value)).Enabled = (((((bool)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_czy_close.Index].Value) && (((long)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_status_id.Index].Value) != 3L)) && (((long)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_status_id.Index].Value) != 5L)) && (PS_Usr.Prawo(UsrPrawa.Uprawnienie.DeklaracjaVATPodpis) && (((long)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_dekprm_id.Index].Value) < 10L)));
                }
                menu.Show(this.dtg_dekvat, e.Location);
            }
        }

        /// <summary>
        /// Opens the double-clicked row with dtg_dekvat_Edit, passing the row's czy_close flag as
        /// the second argument, where the preview item always passes true. Double-clicks on headers
        /// or empty space do nothing.
        /// </summary>
        private void dtg_dekvat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = this.dtg_dekvat.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                this.dtg_dekvat.ClearSelection();
                this.dtg_dekvat.Rows[hit.RowIndex].Selected = true;
                bool kor = (bool)this.dtg_dekvat.SelectedRows[0].Cells[this.dtg_dekvat_czy_close.Index].Value;
                this.dtg_dekvat_Edit(this.dtg_dekvat.SelectedRows[0], kor);
            }
        }

        /// <summary>
        /// Shows status_opis as the tooltip of status cells and zalacznik as the tooltip of
        /// czy_zalacznik cells. Header cells (row -1) and other columns keep their default tooltip.
        /// The looked-up values must not be null for ToString.
        /// </summary>
        private void dtg_dekvat_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == this.dtg_dekvat_status.Index)
                {
                    e.ToolTipText = this.dtg_dekvat[this.dtg_dekvat_status_opis.Index, e.RowIndex].Value.ToString();
                }
                else if (e.ColumnIndex == this.dtg_dekvat_czy_zalacznik.Index)
                {
                    e.ToolTipText = this.dtg_dekvat[this.dtg_dekvat_zalacznik.Index, e.RowIndex].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Refreshes the top menu on every change. With exactly one selected row it shows the
        /// insert and approval dates, and otherwise it clears both labels, including when several
        /// rows are selected.
        /// </summary>
        private void dtg_dekvat_SelectionChanged(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
            if (this.dtg_dekvat.SelectedRows.Count == 1)
            {
                DataGridViewRow row = this.dtg_dekvat.SelectedRows[0];
                this.lbl_vat7_data_ins.Text = row.Cells[this.dtg_dekvat_data_ins.Index].Value.ToString();
                // The approval label is filled only when data_close holds a DateTime. Any other
                // value, such as DBNull, empties it.
                if (row.Cells[this.dtg_dekvat_data_close.Index].Value is DateTime)
                {
                    this.lbl_vat7_data_close.Text = "Zatwierdzono: " + ((DateTime)row.Cells[this.dtg_dekvat_data_close.Index].Value).ToString();
                }
                else
                {
                    this.lbl_vat7_data_close.Text = "";
                }
            }
            else
            {
                this.dtg_dekvat_DetailsClear();
            }
        }

        private void dtg_dekvat_DetailsClear()
        {
            this.lbl_vat7_data_ins.Text = "";
            this.lbl_vat7_data_close.Text = "";
        }

        /// <summary>
        /// Runs the shared row painting first, then colours the status cell from the row's kolor
        /// text, parsed by ColorTranslator.FromHtml as a #RRGGBB string or a colour name.
        /// SelectionForeColor is set as well, so the colour remains while the row is selected.
        /// </summary>
        private void dtg_dekvat_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            Color color = ColorTranslator.FromHtml(this.dtg_dekvat[this.dtg_dekvat_kolor.Index, e.RowIndex].Value.ToString());
            this.dtg_dekvat[this.dtg_dekvat_status.Index, e.RowIndex].Style.ForeColor = color;
            this.dtg_dekvat[this.dtg_dekvat_status.Index, e.RowIndex].Style.SelectionForeColor = color;
        }

        /// <summary>
        /// Deletes one dtg_dekvat27 declaration by its dekvat_27_id using the same result-code
        /// loop, where only Yes to a warning reruns the call with that code. Unlike the approval
        /// actions, the grid is refreshed only after a successful commit, and exceptions go to
        /// App.OnError.
        /// </summary>
        private void dtg_dekvat27_Dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć deklarację za okres " + row.Cells[dtg_dekvat27_okres_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction transaction = null;
                try
                {
                    string msg = "";
                    short res = -255;
                    short ok_dell = 0;
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        transaction = App.SQLConnection.BeginTransaction();
                        // ok_dell is 0 on the first call. After an accepted warning, such as -220,
                        // the rerun passes -220 so the procedure knows the warning was confirmed.
                        SytaVo.SQL.DekVAT27.pDekVat27_del(App.SQLConnection, transaction, (long)row.Cells[this.dtg_dekvat27_dekvat_27_id.Index].Value, ok_dell, PS_Usr.UsrId, PS_Usr.Nazwa, ref res, ref msg);
                        this.Cursor = Cursors.Default;
                        if (res <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ok_dell = 0;
                        }
                        else if (res <= -200)
                        {
                            transaction.Rollback();
                            // Only Yes reruns the deletion with the warning code acknowledged. Any
                            // other answer resets ok_dell to 0, so the loop ends.
                            if (MessageBox.Show(this, msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ok_dell = res;
                            }
                            else
                            {
                                ok_dell = 0;
                            }
                        }
                        else
                        {
                            if (res <= -100)
                            {
                                transaction.Rollback();
                                if (string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                ok_dell = 0;
                            }
                            else
                            {
                                transaction.Commit();
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                ok_dell = 0;
                                // Reloads by the deleted row's id inside the success branch, just
                                // before the loop ends. This is the only path that refreshes the
                                // grid here.
                                dtg_dekvat27_load((long)row.Cells[this.dtg_dekvat27_dekvat_27_id.Index].Value);
                            }
                        }
                    }
                    while (ok_dell != 0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        transaction.Rollback();
                    }
                    catch
                    {
                    }
                    App.OnError(this, "usuwania deklaracji", ex);
                }
            }
        }

        /// <summary>
        /// Approves every selected dtg_dekvat27 row in one procedure call, with their dekvat_27_id
        /// values gathered into a DDane list. Warnings accepted with Yes rerun the call with the
        /// warning code. The grid is reloaded afterwards, by single id or in full, whatever the
        /// outcome.
        /// </summary>
        private void dtg_dekvat27_Close(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy zatwierdzić wybrane deklaracje ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string msg = "";
                short res = -255;
                // Despite its name, this holds the accepted warning code for the approval call and
                // keeps the do-while running while it is non-zero.
                short ok_del = 0;
                SqlTransaction transaction = null;
                try
                {
                    DDane active_id = new DDane();
                    foreach (DataGridViewRow row in rows)
                    {
                        active_id.Add((long)row.Cells[this.dtg_dekvat27_dekvat_27_id.Index].Value);
                    }
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        transaction = App.SQLConnection.BeginTransaction();
                        // The first call goes out with ok_del 0. After a warning such as -205 is
                        // accepted, the rerun passes -205.
                        SytaVo.SQL.DekVAT27.pDekVat27_close(App.SQLConnection, transaction, ok_del, active_id, PS_Usr.UsrId, PS_Usr.Nazwa, ref res, ref msg);
                        this.Cursor = Cursors.Default;
                        if (res <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ok_del = 0;
                        }
                        else if (res <= -200)
                        {
                            transaction.Rollback();
                            // Yes stores the warning code to rerun with. Any other answer sets 0
                            // and ends the loop, leaving nothing committed.
                            if (MessageBox.Show(this, msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ok_del = res;
                            }
                            else
                            {
                                ok_del = 0;
                            }
                        }
                        else
                        {
                            if (res <= -100)
                            {
                                transaction.Rollback();
                                if (string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                ok_del = 0;
                            }
                            else
                            {
                                transaction.Commit();
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                ok_del = 0;
                            }
                        }
                    }
                    while (ok_del != 0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        transaction.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania deklaracji !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Runs even after an exception, so the grid is refreshed with whatever state the
                // database now holds.
                if (rows.Count == 1)
                {
                    this.dtg_dekvat27_load((long)rows[0].Cells[this.dtg_dekvat27_dekvat_27_id.Index].Value);
                }
                else
                {
                    this.dtg_dekvat27_load(0L);
                }
            }
        }

        /// <summary>
        /// Undoes approval of the selected dtg_dekvat27 rows, using the same loop and final reload
        /// as dtg_dekvat27_Close, with their dekvat_27_id values collected into one DDane list.
        /// </summary>
        private void dtg_dekvat27_CloseUndo(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy anulować zatwierdzenie wybranych deklaracji ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string msg = "";
                short res = -255;
                short ok_cancel = 0;
                SqlTransaction transaction = null;
                try
                {
                    DDane active_id = new DDane();
                    foreach (DataGridViewRow row in rows)
                    {
                        active_id.Add((long)row.Cells[this.dtg_dekvat27_dekvat_27_id.Index].Value);
                    }
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        transaction = App.SQLConnection.BeginTransaction();
                        // ok_cancel returns to 0 on every branch except an accepted warning, so
                        // the loop runs again only after Yes.
                        SytaVo.SQL.DekVAT27.pDekVat27_close_undo(App.SQLConnection, transaction, ok_cancel, active_id, PS_Usr.UsrId, PS_Usr.Nazwa, ref res, ref msg);
                        this.Cursor = Cursors.Default;
                        if (res <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ok_cancel = 0;
                        }
                        else if (res <= -200)
                        {
                            transaction.Rollback();
                            // Unlike undoing approval on the main list, declining here does not
                            // send a negated code. Any answer other than Yes resets ok_cancel to
                            // 0, so the loop ends.
                            if (MessageBox.Show(this, msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ok_cancel = res;
                            }
                            else
                            {
                                ok_cancel = 0;
                            }
                        }
                        else
                        {
                            if (res <= -100)
                            {
                                transaction.Rollback();
                                if (string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                ok_cancel = 0;
                            }
                            else
                            {
                                transaction.Commit();
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                ok_cancel = 0;
                            }
                        }
                    }
                    while (ok_cancel != 0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        transaction.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia deklaracji !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // As with approval, one row is reloaded by its id and several rows trigger a full
                // reload with id 0, whether or not the undo succeeded.
                if (rows.Count == 1)
                {
                    this.dtg_dekvat27_load((long)rows[0].Cells[this.dtg_dekvat27_dekvat_27_id.Index].Value);
                }
                else
                {
                    this.dtg_dekvat27_load(0L);
                }
            }
        }
    }
}
