/*
 * Fills and drives the secondary grids of the product list form: attribute values, food-component
 * rows, customer price lists and orders. Each grid is loaded from the SQL layer for one id, with
 * the wait cursor shown and errors passed to App.OnError. Edits open MDI child forms and disable
 * this form; their FormClosed handlers re-enable it and reload the affected grid. SetPrice writes
 * calculator results to the current price row through a transactional stored-procedure call, and
 * its result code decides between rollback, a confirmed retry and commit. OnReportsChanged
 * rebuilds the report menu from the selected product rows and announces it through ReportsChanged,
 * and DDok hands out the same selection as an id list.
 */
using SytaVo;
using SytaVo.Controls;
using SytaVo.Kontrahenci;
using SytaVo.SQL;
using SytaVo.SQL.Kontrahenci;
using SytaVo.SQL.Typy;
using ZenriBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    public partial class frm_towar_lista : FormList, IKalkulatorCen, IReports.IRaportForm, SysRunInterface
    {
        /// <summary>
        /// Shows the attribute value column as text taken from another column of the same row,
        /// chosen by the row's type code. Rows whose attribute id cell is not a long, such as an
        /// empty cell, keep the grid's default display.
        /// </summary>
        private void dtg_atrybuty_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_atrybuty_wartosc_.Index && dtg_atrybuty[dtg_atrybuty_atrybut_id.Index, e.RowIndex].Value is long)
            {
                // The type cell is unboxed straight to short, so every row that passes the check
                // above must hold a short there or the cast throws. Code 1 reads the dictionary
                // column, 2 the text column, 3 a decimal and 4 a date; any other code leaves the
                // cell unformatted.
                switch ((short)dtg_atrybuty[dtg_atrybuty_typ.Index, e.RowIndex].Value)
                {
                    case 1:
                        // Setting FormattingApplied makes the grid display e.Value as given
                        // instead of converting the cell value itself.
                        e.Value = dtg_atrybuty[dtg_atrybuty_slownik.Index, e.RowIndex].Value.ToString();
                        e.FormattingApplied = true;
                        break;

                    case 2:
                        e.Value = dtg_atrybuty[dtg_atrybuty_tekst.Index, e.RowIndex].Value.ToString();
                        e.FormattingApplied = true;
                        break;

                    case 3:
                        // A number is formatted only when the value cell holds a decimal; for
                        // DBNull or any other type the grid keeps its default display.
                        if (dtg_atrybuty[dtg_atrybuty_wartosc.Index, e.RowIndex].Value is decimal)
                        {
                            // An empty format string falls back to plain ToString. Otherwise the
                            // row's own format goes to decimal.ToString, so 12.5m with format
                            // "0.00" shows as 12.50, using the current culture's decimal
                            // separator.
                            if (string.IsNullOrEmpty(dtg_atrybuty[dtg_atrybuty_format.Index, e.RowIndex].Value.ToString()))
                                e.Value = dtg_atrybuty[dtg_atrybuty_wartosc.Index, e.RowIndex].Value.ToString();
                            else
                                e.Value = ((decimal)dtg_atrybuty[dtg_atrybuty_wartosc.Index, e.RowIndex].Value).ToString(dtg_atrybuty[dtg_atrybuty_format.Index, e.RowIndex].Value.ToString());
                            e.FormattingApplied = true;
                        }
                        break;

                    case 4:
                        // Dates follow the same rule as numbers: only a DateTime value is
                        // formatted, with the row's format string when it is not empty.
                        if (dtg_atrybuty[dtg_atrybuty_data.Index, e.RowIndex].Value is DateTime)
                        {
                            if (string.IsNullOrEmpty(dtg_atrybuty[dtg_atrybuty_format.Index, e.RowIndex].Value.ToString()))
                                e.Value = dtg_atrybuty[dtg_atrybuty_data.Index, e.RowIndex].Value.ToString();
                            else
                                e.Value = ((DateTime)dtg_atrybuty[dtg_atrybuty_data.Index, e.RowIndex].Value).ToString(dtg_atrybuty[dtg_atrybuty_format.Index, e.RowIndex].Value.ToString());
                            e.FormattingApplied = true;
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the nutrition editor for one product as an MDI child and keeps this form disabled
        /// while it is open.
        /// </summary>
        private void dtg_dieta_edit(long towar_id, string towar_dieta_jm, short towar_dieta_jm_wrt)
        {
            frm_towar_dieta_edit form = new frm_towar_dieta_edit(towar_id, towar_dieta_jm, towar_dieta_jm_wrt);
            // The close handler re-enables the form and reloads the grid only if this form is not
            // disposed, so closing the list first does not touch a disposed grid.
            App.OknoGlowne.ShowMdiChildForm(form, this).FormClosed += delegate (object ss, FormClosedEventArgs ee)
            {
                Enabled = true;
                if (!IsDisposed)
                {
                    dtg_dieta_load(towar_id);
                }
            };
            // The form is disabled after the handler is attached; the close handler is what
            // enables it again.
            Enabled = false;
        }

        /// <summary>
        /// Reloads the food-component grid for one product and keeps the optional second result
        /// table as the nutrition summary behind the info button.
        /// </summary>
        private void dtg_dieta_load(long towar_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Both are cleared first, so for a product id of zero or less the grid ends empty,
                // no summary table is kept and the info button is hidden.
                dt_dieta_info = null;
                dtg_dieta.DataSource = null;
                if (towar_id > 0)
                {
                    DataSet dataSet = TowarDieta.pTowarDieta_lst(App.SQLConnection, null, towar_id);
                    DataTable dataSource = dataSet.Tables[0];
                    // Rows whose value column does not hold a decimal, such as DBNull, are
                    // dropped. i steps back after each removal so the row that slides into index i
                    // is checked too: for rows A, B(null), C, B is removed at i=1, i returns to 0,
                    // then moves to 1 and C is tested.
                    for (int i = 0; i < dataSource.Rows.Count; i++)
                    {
                        if (!(dataSource.Rows[i][dtg_dieta_wrtspoz.DataPropertyName] is decimal))
                        {
                            dataSource.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                    dtg_dieta.DataSource = dataSource;

                    // The second table is kept only when it exists and has rows, so the info
                    // button shows only when there is something to display.
                    if (dataSet.Tables.Count > 1 && dataSet.Tables[1].Rows.Count > 0)
                    {
                        dt_dieta_info = dataSet.Tables[1];
                    }
                }

                btn_dieta_info_setVisible();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania składników", ex);
            }
        }

        private void dtg_dieta_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_dieta_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// A right click on a row selects that row alone before the menu from PrepareContextMenu is
        /// shown. A click outside any row shows the menu without changing the selection.
        /// </summary>
        private void dtg_dieta_MouseClick(object sender, MouseEventArgs e)
        {
            // Focusing the grid raises its Enter event, which refreshes the top menu items for
            // this grid.
            dtg_dieta.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hitTestInfo = dtg_dieta.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex >= 0)
                {
                    dtg_dieta.ClearSelection();
                    dtg_dieta.Rows[hitTestInfo.RowIndex].Selected = true;
                }
                ContextMenuStrip menu = PrepareContextMenu();
                menu.Show(dtg_dieta, e.Location);
            }
        }

        private void dtg_dieta_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// The info button is visible exactly when dtg_dieta_load kept a nutrition table.
        /// </summary>
        private void btn_dieta_info_setVisible()
        {
            btn_dieta_info.Visible = (dt_dieta_info != null);
        }

        private void btn_dieta_info_Click(object sender, EventArgs e)
        {
            frm_dok_close_info.Show(this, "Wartości odżywcze", dt_dieta_info, "", -1, "Towar", 500, null, null);
        }

        /// <summary>
        /// Opens the customer price-list editor. A null row means a new entry for the given
        /// product; a row means its existing entry, with the ids read from its cells.
        /// </summary>
        private void dtg_cennik_kontr_edit(DataGridViewRow row, long towar_id)
        {
            // After a save with DialogResult.OK the grid is refreshed for the saved price-list id.
            // With a non-zero id and a bound grid, dtg_cennik_kontr_load merges just that row
            // instead of rebinding the whole grid.
            FormClosedEventHandler eventHandler = delegate (object ss, FormClosedEventArgs ee)
            {
                Enabled = true;
                frm_kontrahent_cennik_edit kontrahent_cennik_edit = ss as frm_kontrahent_cennik_edit;
                if (!IsDisposed && kontrahent_cennik_edit != null && kontrahent_cennik_edit.DialogResult == DialogResult.OK)
                {
                    dtg_cennik_kontr_load(kontrahent_cennik_edit.Cennik_id, towar_id);
                }
            };

            // Zero ids are passed to the editor when no row is given. A row overrides them, and
            // its product and kind ids fall back to zero when their cells do not hold a long.
            long cennik_id = 0L;
            long kontrahent_id = 0L;
            long rodzaj_id = 0L;
            if (row != null)
            {
                cennik_id = (long)row.Cells[dtg_cennik_kontr_cennik_id.Index].Value;
                kontrahent_id = (long)row.Cells[dtg_cennik_kontr_kontrahent_id.Index].Value;
                // The close handler captures the towar_id variable itself, so this reassignment
                // also changes the product id it uses for the reload after a save.
                towar_id = ((row.Cells[dtg_cennik_kontr_towar_id.Index].Value is long) ? ((long)row.Cells[dtg_cennik_kontr_towar_id.Index].Value) : 0);
                rodzaj_id = ((row.Cells[dtg_cennik_kontr_rodzaj_id.Index].Value is long) ? ((long)row.Cells[dtg_cennik_kontr_rodzaj_id.Index].Value) : 0);
            }
            App.OknoGlowne.ShowMdiChildForm(new frm_kontrahent_cennik_edit(frm_kontrahent_cennik_edit.InvokerForm.Indeks, cennik_id, kontrahent_id, towar_id, rodzaj_id), this).FormClosed += eventHandler;
            Enabled = false;
        }

        /// <summary>
        /// Asks for confirmation, then deletes the row's customer price list inside a transaction
        /// and acts on the procedure's result code.
        /// </summary>
        private void dtg_cennik_kontr_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć cennik " + row.Cells[dtg_cennik_kontr_symbol.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string msg_out = "";
                // The result starts at -255. The procedure's code is then read in ranges: -255 or
                // lower is an unexpected error, -254 to -100 is a refusal with msg_out as the
                // reason, and anything above -100 is success.
                short result = -255;
                SqlTransaction transaction = null;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    transaction = App.SQLConnection.BeginTransaction();
                    // The id is read after the transaction is opened, so a cell that is not a long
                    // ends in the catch, which attempts a rollback.
                    long cennik_id = (long)row.Cells[dtg_cennik_kontr_cennik_id.Index].Value;
                    Cennik.pKontrahentcennik_del(App.SQLConnection, transaction, cennik_id, PS_Usr.Nazwa, ref result, ref msg_out);
                    Cursor = Cursors.Default;
                    if (result <= -255)
                    {
                        transaction.Rollback();
                        // error
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania cennika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else if (result <= -100)
                    {
                        transaction.Rollback();
                        // -100 button OK
                        if (string.IsNullOrEmpty(msg_out))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania cennika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else
                            MessageBox.Show(this, msg_out, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else
                    {
                        transaction.Commit();
                        if (!string.IsNullOrEmpty(msg_out))
                            MessageBox.Show(this, msg_out, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The refresh passes the deleted id with product id zero. On a bound grid
                        // this takes the single-row merge path of dtg_cennik_kontr_load rather
                        // than a full rebind.
                        dtg_cennik_kontr_load(cennik_id, 0L);
                    }
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    // The rollback is attempted without checks. The transaction may be null if
                    // BeginTransaction threw, or already finished, and any exception from that is
                    // swallowed so the original error is the one reported.
                    try { transaction.Rollback(); }
                    catch { }
                    App.OnError(this, "usuwania cennika", ex);
                }
            }
        }

        /// <summary>
        /// Loads customer price lists for one price-list id or one product id, and either binds the
        /// result or merges it into the grid.
        /// </summary>
        private void dtg_cennik_kontr_load(long cennik_id, long towar_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = Cennik.pKontrahentCennik_lst(App.SQLConnection, null, cennik_id, 0L, towar_id);
                // A zero id or an unbound grid binds the whole result through a new BindingSource.
                // Otherwise only the row for cennik_id is merged into the existing binding, and
                // the selection handler is then called directly so the top menu reflects the
                // change.
                if (cennik_id == 0 || dtg_cennik_kontr.DataSource == null)
                    dtg_cennik_kontr.DataSource = new BindingSource(dt, null);
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_cennik_kontr, dtg_cennik_kontr_cennik_id, cennik_id, dt, true);
                    dtg_cennik_kontr_SelectionChanged(dtg_cennik_kontr, new EventArgs());
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania cenników kontrahentów", ex);
            }
        }

        private void dtg_cennik_kontr_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// A right click keeps an existing multi-row selection when the clicked row is already part
        /// of it; otherwise only the clicked row is selected. The shared context menu is shown in
        /// both cases.
        /// </summary>
        private void dtg_cennik_kontr_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_cennik_kontr.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hitTestInfo = dtg_cennik_kontr.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex >= 0)
                {
                    if (!dtg_cennik_kontr.Rows[hitTestInfo.RowIndex].Selected)
                        dtg_cennik_kontr.ClearSelection();
                    dtg_cennik_kontr.Rows[hitTestInfo.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_cennik_kontr, e.Location);
            }
        }

        /// <summary>
        /// A double click on a row selects that row alone and raises EditItemClick when it has
        /// subscribers. Clicks on headers or empty space do nothing.
        /// </summary>
        private void dtg_cennik_kontr_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = dtg_cennik_kontr.HitTest(e.X, e.Y);
            if (hitTestInfo.RowIndex >= 0)
            {
                dtg_cennik_kontr.ClearSelection();
                dtg_cennik_kontr.Rows[hitTestInfo.RowIndex].Selected = true;
                if (EditItemClick != null)
                {
                    EditItemClick(this, e);
                }
            }
        }
        private void dtg_cennik_kontr_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }


        /// <summary>
        /// Loads the order rows returned for this product id and binds them through a new
        /// BindingSource, replacing the previous binding.
        /// </summary>
        private void dtg_zlc_load(long towar_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = Towar.pTowar_lst_zlc(App.SQLConnection, null, towar_id);
                dtg_zlc.DataSource = new BindingSource(dt, null);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania zleceń", ex);
            }
        }

        private void dtg_zlc_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// A click in the symbol column opens the preview for the order id in its hidden column. A
        /// click in the second symbol column opens the preview for the linked document id. Each
        /// needs a long id and a preview form supported for that object type.
        /// </summary>
        private void dtg_zlc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            object dok_id;
            if (e.ColumnIndex == dtg_zlc_symbol.Index)
            {
                dok_id = dtg_zlc[dtg_zlc_dokzlc_id.Index, e.RowIndex].Value;
                if (dok_id is long)
                {
                    long dok_id_ = (long)dok_id;
                    if (App.OknoGlowne.IsSupportedPreviewForm(Obiekt.ZLC))
                        App.OknoGlowne.ShowSupportedPreviewForm(Obiekt.ZLC, dok_id_);
                }
            }
            if (e.ColumnIndex == dtg_zlc_symbol_zao.Index)
            {
                dok_id = dtg_zlc[dtg_zlc_dokzao_id.Index, e.RowIndex].Value;
                if (dok_id is long)
                {
                    long dok_id2 = (long)dok_id;
                    if (App.OknoGlowne.IsSupportedPreviewForm(Obiekt.ZAO))
                        App.OknoGlowne.ShowSupportedPreviewForm(Obiekt.ZAO, dok_id2);
                }
            }
        }

        /// <summary>
        /// Uses the same right-click selection rule as the customer price-list grid.
        /// </summary>
        private void dtg_zlc_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_zlc.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hitTestInfo = dtg_zlc.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex >= 0)
                {
                    if (!dtg_zlc.Rows[hitTestInfo.RowIndex].Selected)
                        dtg_zlc.ClearSelection();
                    dtg_zlc.Rows[hitTestInfo.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_zlc, e.Location);
            }
        }

        private void dtg_zlc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = dtg_zlc.HitTest(e.X, e.Y);
            int rowIndex = hitTestInfo.RowIndex;
        }

        /// <summary>
        /// Events required by IKalkulatorCen.
        /// </summary>
        public event EventHandler<KalkulatorEventArgs> CalculatePrice;
        public event EventHandler HideCalculator;

        /// <summary>
        /// Stores prices from the calculator into the current row of dtg_cennik. Nothing happens
        /// unless that grid is the active control and has a current row.
        /// </summary>
        public void SetPrice(KalkulatorEventArgs e)
        {
            if (ActiveControl == dtg_cennik && dtg_cennik.CurrentRow != null)
            {
                SqlTransaction transaction = null;
                try
                {
                    string msg_out = "";
                    long towar_ceny_id = (long)dtg_cennik.CurrentRow.Cells[dtg_cennik_towar_ceny_id.Index].Value;
                    short result = -255;
                    // lastKol is passed by ref and the loop repeats only while it is positive.
                    // Every branch except a confirmed warning resets it to 0, so a new pass
                    // happens only when the user answers Yes to a -200 warning and the procedure
                    // left lastKol above zero.
                    short lastKol = 0;
                    do
                    {
                        Cursor = Cursors.WaitCursor;
                        // The id is reread from the row on every pass, which discards any id
                        // returned by a rolled-back pass. On success the id returned by the
                        // procedure is written back to the row, so later saves target that record.
                        towar_ceny_id = (long)dtg_cennik.CurrentRow.Cells[dtg_cennik_towar_ceny_id.Index].Value; ;
                        // Each pass opens its own transaction, and every branch ends it with a
                        // rollback or a commit before the next pass begins.
                        transaction = App.SQLConnection.BeginTransaction();
                        TowarCeny.pTowarCeny(App.SQLConnection, transaction, ref towar_ceny_id, ref lastKol,
                                   (long)dtg_cennik.CurrentRow.Cells[dtg_cennik_towar_id.Index].Value,
                                   (long)dtg_cennik.CurrentRow.Cells[dtg_cennik_rodzaj_id.Index].Value,
                                   dtg_cennik.CurrentRow.Cells[dtg_cennik_nazwa.Index].Value.ToString(),
                                   e.Cenan, e.Cenab,
                                   (bool)dtg_cennik.CurrentRow.Cells[dtg_cennik_czy_detal.Index].Value,
                                   (bool)dtg_cennik.CurrentRow.Cells[dtg_cennik_czy_promocja.Index].Value,
                                   ((dtg_cennik.CurrentRow.Cells[dtg_cennik_okres_od.Index].Value is DateTime) ? ((DateTime?)dtg_cennik.CurrentRow.Cells[dtg_cennik_okres_od.Index].Value) : ((DateTime?)null)),
                                   ((dtg_cennik.CurrentRow.Cells[dtg_cennik_okres_do.Index].Value is DateTime) ? ((DateTime?)dtg_cennik.CurrentRow.Cells[dtg_cennik_okres_do.Index].Value) : ((DateTime?)null)),
                                   PS_Usr.Nazwa, ref result, ref msg_out);
                        Cursor = Cursors.Default;
                        // The result ranges are: -255 or lower is an unexpected error, -254 to
                        // -200 is a warning the user may confirm, -199 to -100 is an error
                        // carrying the procedure's message, and above -100 is success.
                        if (result <= -255)
                        {
                            transaction.Rollback();
                            // error
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            lastKol = 0;
                        }
                        else if (result <= -200)
                        {
                            transaction.Rollback();
                            // -200 button YES/NO
                            if (MessageBox.Show(this, msg_out, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                // continue jumps to the while test, so the call is repeated with
                                // the lastKol value the procedure returned passed back in.
                                continue;
                            }
                            lastKol = 0;
                        }
                        else if (result <= -100)
                        {
                            transaction.Rollback();
                            // -100 button OK
                            if (string.IsNullOrEmpty(msg_out))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            else
                                MessageBox.Show(this, msg_out, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            lastKol = 0;
                        }
                        else
                        {
                            transaction.Commit();
                            if (!string.IsNullOrEmpty(msg_out))
                                MessageBox.Show(this, msg_out, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dtg_cennik.CurrentRow.Cells[dtg_cennik_towar_ceny_id.Index].Value = towar_ceny_id;
                            dtg_cennik.CurrentRow.Cells[dtg_cennik_cenan.Index].Value = e.Cenan;
                            dtg_cennik.CurrentRow.Cells[dtg_cennik_cenab.Index].Value = e.Cenab;
                            dtg_cennik.CurrentRow.Cells[dtg_cennik_marza.Index].Value = e.Marza;
                            // The zysk cell gets e.Cenan minus e.Cenaz; for example 120.00 - 95.50
                            // gives 24.50.
                            dtg_cennik.CurrentRow.Cells[dtg_cennik_zysk.Index].Value = (e.Cenan - e.Cenaz);
                            // sukces
                            lastKol = 0;
                        }
                    } while (lastKol > 0);
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    try { transaction.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // After the loop, whether it committed, rolled back or failed, the row's cenan,
                // cenab and marza cells are set from the calculator values. The id and zysk cells
                // are written only in the success branch.
                dtg_cennik.CurrentRow.Cells[dtg_cennik_cenan.Index].Value = e.Cenan;
                dtg_cennik.CurrentRow.Cells[dtg_cennik_cenab.Index].Value = e.Cenab;
                dtg_cennik.CurrentRow.Cells[dtg_cennik_marza.Index].Value = e.Marza;
                dtg_cennik.CurrentRow.Cells[dtg_cennik_cenan.Index].Value = e.Cenan;
            }
        }

        /// <summary>
        /// Rebuilds the report menu list from scratch. With no selected product rows the list stays
        /// empty, and subscribers are still notified.
        /// </summary>
        private void OnReportsChanged()
        {
            _reports.Clear();
            if (dtg_lista.SelectedRows.Count > 0)
            {
                //Lista kompletów
                _reports.Add(new IReports.RaportFormPoz("Lista kompletów", null, delegate (object sender, EventArgs e)
                {
                    var dok_id = new DDane();
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        dok_id.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                    }

                    var eBiznesRaport = new WdrTowarKomplet(this, dok_id);
                    Drukuj(sender, e, eBiznesRaport);
                }));

                //Lista skł spoż
                if (App.Parametry.Sys.Czy_towar_dieta)
                {
                    // The two food-component reports are added only when Czy_towar_dieta is set.
                    // The list and label variants differ only in the RodzajWdr value passed to
                    // WdrTowarDieta.
                    _reports.Add(new IReports.RaportFormPoz("Lista składników spożywczych", null, delegate (object sender, EventArgs e)
                    {
                        var dok_id = new DDane();
                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                        {
                            dok_id.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                        }

                        var eBiznesRaport = new WdrTowarDieta(this, WdrTowarDieta.RodzajWdr.Lista, dok_id);
                        Drukuj(sender, e, eBiznesRaport);
                    }));
                }

                // Etykiety skł spoż
                if (App.Parametry.Sys.Czy_towar_dieta)
                {
                    _reports.Add(new IReports.RaportFormPoz("Etykiety skł. spożywczych", null, delegate (object sender, EventArgs e)
                    {
                        var dok_id = new DDane();
                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                        {
                            dok_id.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                        }

                        var eBiznesRaport = new WdrTowarDieta(this, WdrTowarDieta.RodzajWdr.Etykieta, dok_id);
                        Drukuj(sender, e, eBiznesRaport);
                    }));
                }

                // etykiety indeksów
                _reports.Add(new IReports.RaportFormPoz("Etykiety indeksów", null, delegate (object sender, EventArgs e)
                {
                    // Label printing opens an editor where each selected product starts with
                    // quantity 1, and this form stays disabled until that editor closes.
                    List<frm_towar_wdr_etykieta.TowarIloscDane> lst = new List<frm_towar_wdr_etykieta.TowarIloscDane>();
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        lst.Add(new frm_towar_wdr_etykieta.TowarIloscDane
                        {
                            Towar_id = (long)row.Cells[dtg_lista_towar_id.Index].Value,
                            Nazwa = row.Cells[dtg_lista_nazwa.Index].Value.ToString(),
                            Ilosc = decimal.One
                        });
                    }

                    var form = new frm_towar_wdr_etykieta(Obiekt.Indeksy, lst);
                    App.OknoGlowne.ShowMdiChildForm(form, this).FormClosed += delegate (object ss, FormClosedEventArgs ee)
                    {
                        Enabled = true;
                    };
                    Enabled = false;
                }));

                // Karty gwarencyjne
                _reports.Add(new IReports.RaportFormPoz("Karty gwarancyjne", null, delegate (object sender, EventArgs e)
                {
                    var dok_id = new DDane();
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        dok_id.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                    }

                    var eBiznesRaport = new WdrTowarGwarancja(this, 0, dok_id);
                    Drukuj(sender, e, eBiznesRaport);
                }));

                // Wycena komplatów
                _reports.Add(new IReports.RaportFormPoz("Wycena kompletów", null, delegate (object sender, EventArgs e)
                {
                    DDane dok_id = new DDane();
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        dok_id.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                    }

                    // Unlike most entries, this report is shown through its own Show call rather
                    // than passed to Drukuj.
                    new WdrTowarKompletWycena(this, dok_id).Show();
                }));

                // cenniki towarów
                _reports.Add(new IReports.RaportFormPoz("Cenniki towarów", null, delegate (object sender, EventArgs e)
                {
                    var dok_id = new DDane();
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        dok_id.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                    }

                    var eBiznesRaport = new WdrTowarCennik(this, dok_id);
                    Drukuj(sender, e, eBiznesRaport);
                }));

                // indesky na dokumentach
                _reports.Add(new IReports.RaportFormPoz("Indeksy na dokumentach", null, delegate (object sender, EventArgs e)
                {
                    var dok_id = new DDane();
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        dok_id.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                    }
                    // Opens a separate form for the chosen product ids and disables this form
                    // until it closes, as the label entry does.
                    var form = new frm_towary_print(dok_id);
                    App.OknoGlowne.ShowMdiChildForm(form, this).FormClosed += delegate (object ss, FormClosedEventArgs ee)
                    {
                        Enabled = true;
                    };
                    Enabled = false;
                }));
            }

            // Subscribers receive the rebuilt list; when there are none, the null-conditional call
            // skips raising the event.
            ReportsChanged?.Invoke(this, new IReports.ReportsEventArgs(_reports));
        }

        /// <summary>
        /// Returns the list object itself, so its contents follow the latest OnReportsChanged
        /// rebuild.
        /// </summary>
        public IEnumerable<IReports.RaportFormPoz> Reports { get { return _reports; } }
        public event IReports.ReportsEventHandler ReportsChanged;

        /// <summary>
        /// Reads the id from App.OkresBierzacy on every access.
        /// </summary>
        public long OkresId { get { return App.OkresBierzacy.Okres_id; } }
        /// <summary>
        /// Builds a new id list from the selected product rows on each read; every selected row's
        /// id cell must hold a long.
        /// </summary>
        public DDane DDok
        {
            get
            {
                var dok_lst = new DDane();
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                {
                    dok_lst.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                }
                return dok_lst;
            }
        }
        /// <summary>
        /// No position list is provided; readers always get null.
        /// </summary>
        public DDane DPoz { get { return null; } }
    }
}
