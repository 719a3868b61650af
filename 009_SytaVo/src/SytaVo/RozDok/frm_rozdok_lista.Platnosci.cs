/*
 * Handles the payment side of the document list form. It colours list rows, totals amounts from
 * dtg_lista into summary labels, and keeps two payment grids, dtg_rozpla_rozliczone and
 * dtg_rozpla_nie_rozliczone, filtered to the single document selected in the list. Payments move
 * between the two grids by drag and drop, which calls pRozDokRoz inside a transaction and then
 * reloads both the payment grids and the list. Double-clicks and context menus open payment edit
 * forms; this form is disabled while one is open and reloads data when it closes. Editing
 * txt_infdod sets _infdodChanged, and leaving a list row writes that text back through
 * pDokSpr_infdod or pDokZak_infdod.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using IReports;
namespace SytaVo.RozDok
{
    public partial class frm_rozdok_lista : FormList, IRaportForm
    {
        /// <summary>
        /// Sets each list row's text colour from the string in its dtg_lista_kolor cell, parsed by
        /// ColorTranslator.FromHtml, for example "#FF0000" or a named colour such as "Red". The
        /// cell must hold a value, because ToString is called on it directly.
        /// </summary>
        private void dtg_lista_RowPrePaint(Object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The shared styling runs first, so the ForeColor assigned on the next line is the one
            // left on the row's default style.
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            dtg_lista.Rows[e.RowIndex].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(dtg_lista[dtg_lista_kolor.Index, e.RowIndex].Value.ToString());
        }

        /// <summary>
        /// Recomputing here means every rebind of the list, whatever triggered it, refreshes all
        /// summary labels.
        /// </summary>
        private void dtg_lista_DataBindingComplete(Object sender, DataGridViewBindingCompleteEventArgs e)
        {
            calculatePodsumowanie();
        }
        /// <summary>
        /// Builds two families of totals in one pass over dtg_lista. The nal and zob totals cover
        /// every row and are split by obiekt_id. The suma_* and w_* totals cover only rows that
        /// dtg_lista_isRowSelected accepts. Each obiekt_id cell must hold a boxed long and each
        /// amount cell a boxed decimal; DBNull or another type throws InvalidCastException inside
        /// the posted delegate.
        /// </summary>
        private void calculatePodsumowanie()
        {
            // BeginInvoke posts the work to the UI message queue, so the totals are computed after
            // the current event, such as binding completion, has finished. The form's handle must
            // already exist for this to work.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // The first six accumulators take every selected row, whatever its obiekt_id.
                decimal suma_wartosc = 0;
                decimal suma_zaplacono = 0;
                decimal suma_pozostalo = 0;
                decimal suma_netto = 0;
                decimal suma_vat = 0;
                decimal suma_vat_p = 0;
                // The w_ accumulators take selected rows only, split into 2010 and 2020 like the
                // all-row totals below.
                decimal suma_w_nal_wartosc = 0;
                decimal suma_w_nal_zaplacono = 0;
                decimal suma_w_nal_pozostalo = 0;
                decimal suma_w_nal_po_termin = 0;
                decimal suma_w_zob_wartosc = 0;
                decimal suma_w_zob_zaplacono = 0;
                decimal suma_w_zob_pozostalo = 0;
                decimal suma_w_zob_po_termin = 0;
                decimal suma_nal_wartosc = 0;
                decimal suma_nal_zaplacono = 0;
                decimal suma_nal_pozostalo = 0;
                decimal suma_nal_po_termin = 0;
                decimal suma_zob_wartosc = 0;
                decimal suma_zob_zaplacono = 0;
                decimal suma_zob_pozostalo = 0;
                decimal suma_zob_po_termin = 0;
                foreach (DataGridViewRow row in dtg_lista.Rows)
                {
                    // Rows with obiekt_id 2010 add to the nal totals and rows with 2020 add to the
                    // zob totals; any other value adds to neither. For example, rows (2010,
                    // kwota_all 100), (2020, 40) and (2030, 5) give nal_wartosc 100, zob_wartosc
                    // 40 and saldo 60, and the 5 appears in neither total.
                    if ((long)row.Cells[dtg_lista_obiekt_id.Index].Value == 2010)
                    {
                        suma_nal_wartosc += (decimal)row.Cells[dtg_lista_kwota_all.Index].Value;
                        suma_nal_zaplacono += (decimal)row.Cells[dtg_lista_kwota_zap.Index].Value;
                        suma_nal_pozostalo += (decimal)row.Cells[dtg_lista_kwota_poz.Index].Value;
                        suma_nal_po_termin += (decimal)row.Cells[dtg_lista_kwota_po_termin.Index].Value;
                    }
                    else if ((long)row.Cells[dtg_lista_obiekt_id.Index].Value == 2020)
                    {
                        suma_zob_wartosc += (decimal)row.Cells[dtg_lista_kwota_all.Index].Value;
                        suma_zob_zaplacono += (decimal)row.Cells[dtg_lista_kwota_zap.Index].Value;
                        suma_zob_pozostalo += (decimal)row.Cells[dtg_lista_kwota_poz.Index].Value;
                        suma_zob_po_termin += (decimal)row.Cells[dtg_lista_kwota_po_termin.Index].Value;
                    }


                    // These sums ignore obiekt_id. If the 2030 row from the example above is
                    // selected, suma_wartosc includes its 5 while the w_ saldo does not.
                    if (dtg_lista_isRowSelected(row))
                    {
                        suma_wartosc += (decimal)row.Cells[dtg_lista_kwota_all.Index].Value;
                        suma_zaplacono += (decimal)row.Cells[dtg_lista_kwota_zap.Index].Value;
                        suma_pozostalo += (decimal)row.Cells[dtg_lista_kwota_poz.Index].Value;
                        suma_netto += (decimal)row.Cells[dtg_lista_kwota_netto.Index].Value;
                        suma_vat += (decimal)row.Cells[dtg_lista_kwota_vat.Index].Value;
                        suma_vat_p += (decimal)row.Cells[dtg_lista_kwota_vat_p.Index].Value;

                        // This is the same 2010/2020 split as above, limited to selected rows, and
                        // it feeds the lbl_w_* labels.
                        if ((long)row.Cells[dtg_lista_obiekt_id.Index].Value == 2010)
                        {
                            suma_w_nal_wartosc += (decimal)row.Cells[dtg_lista_kwota_all.Index].Value;
                            suma_w_nal_zaplacono += (decimal)row.Cells[dtg_lista_kwota_zap.Index].Value;
                            suma_w_nal_pozostalo += (decimal)row.Cells[dtg_lista_kwota_poz.Index].Value;
                            suma_w_nal_po_termin += (decimal)row.Cells[dtg_lista_kwota_po_termin.Index].Value;
                        }
                        else if ((long)row.Cells[dtg_lista_obiekt_id.Index].Value == 2020)
                        {
                            suma_w_zob_wartosc += (decimal)row.Cells[dtg_lista_kwota_all.Index].Value;
                            suma_w_zob_zaplacono += (decimal)row.Cells[dtg_lista_kwota_zap.Index].Value;
                            suma_w_zob_pozostalo += (decimal)row.Cells[dtg_lista_kwota_poz.Index].Value;
                            suma_w_zob_po_termin += (decimal)row.Cells[dtg_lista_kwota_po_termin.Index].Value;
                        }

                    }
                }

                // "N2" uses the current culture with group separators and two decimals; 1234.5
                // shows as "1,234.50" under en-US and "1 234,50" under pl-PL.
                lbl_suma_wartosc.Text = suma_wartosc.ToString("N2");
                lbl_suma_zaplacono.Text = suma_zaplacono.ToString("N2");
                lbl_suma_pozostalo.Text = suma_pozostalo.ToString("N2");

                lbl_suma_netto.Text = suma_netto.ToString("N2");
                lbl_suma_vat.Text = suma_vat.ToString("N2");
                lbl_suma_vat_poz.Text = suma_vat_p.ToString("N2");

                lbl_w_nal_wartosc.Text = suma_w_nal_wartosc.ToString("N2");
                lbl_w_nal_zaplacono.Text = suma_w_nal_zaplacono.ToString("N2");
                lbl_w_nal_pozostalo.Text = suma_w_nal_pozostalo.ToString("N2");
                lbl_w_nal_po_termin.Text = suma_w_nal_po_termin.ToString("N2");
                lbl_w_zob_wartosc.Text = suma_w_zob_wartosc.ToString("N2");
                lbl_w_zob_zaplacono.Text = suma_w_zob_zaplacono.ToString("N2");
                lbl_w_zob_pozostalo.Text = suma_w_zob_pozostalo.ToString("N2");
                lbl_w_zob_po_termin.Text = suma_w_zob_po_termin.ToString("N2");

                // Each saldo is nal minus zob for the selected rows. For example, 100 - 40 gives
                // 60, and the result goes negative when zob exceeds nal.
                lbl_w_saldo_wartosc.Text = (suma_w_nal_wartosc - suma_w_zob_wartosc).ToString("N2");
                lbl_w_saldo_zaplacono.Text = (suma_w_nal_zaplacono - suma_w_zob_zaplacono).ToString("N2");
                lbl_w_saldo_pozostalo.Text = (suma_w_nal_pozostalo - suma_w_zob_pozostalo).ToString("N2");
                lbl_w_saldo_po_termin.Text = (suma_w_nal_po_termin - suma_w_zob_po_termin).ToString("N2");

                lbl_nal_wartosc.Text = suma_nal_wartosc.ToString("N2");
                lbl_nal_zaplacono.Text = suma_nal_zaplacono.ToString("N2");
                lbl_nal_pozostalo.Text = suma_nal_pozostalo.ToString("N2");
                lbl_nal_po_termin.Text = suma_nal_po_termin.ToString("N2");
                lbl_zob_wartosc.Text = suma_zob_wartosc.ToString("N2");
                lbl_zob_zaplacono.Text = suma_zob_zaplacono.ToString("N2");
                lbl_zob_pozostalo.Text = suma_zob_pozostalo.ToString("N2");
                lbl_zob_po_termin.Text = suma_zob_po_termin.ToString("N2");

                // These are the same differences, taken over all rows instead of only the selected
                // ones.
                lbl_saldo_wartosc.Text = (suma_nal_wartosc - suma_zob_wartosc).ToString("N2");
                lbl_saldo_zaplacono.Text = (suma_nal_zaplacono - suma_zob_zaplacono).ToString("N2");
                lbl_saldo_pozostalo.Text = (suma_nal_pozostalo - suma_zob_pozostalo).ToString("N2");
                lbl_saldo_po_termin.Text = (suma_nal_po_termin - suma_zob_po_termin).ToString("N2");
            }));
        }
        /// <summary>
        /// When the choice checkbox column is shown, a row counts only if its cell holds a bool
        /// true; null or DBNull counts as unselected. When the column is hidden, the grid's own row
        /// selection decides.
        /// </summary>
        private bool dtg_lista_isRowSelected(DataGridViewRow row)
        {
            if (dtg_lista_czy_choice.Visible)
            {
                return row.Cells[dtg_lista_czy_choice.Index].Value is bool && (bool)row.Cells[dtg_lista_czy_choice.Index].Value;
            }
            else
            {
                return row.Selected;
            }
        }

        /// <summary>
        /// Keeps each of the six selected-row summary labels visible only while its amount column
        /// is visible. Any other column state change just copies Visible again, and columns not
        /// listed here leave all labels untouched.
        /// </summary>
        private void dtg_lista_ColumnStateChanged(Object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            if (e.Column == dtg_lista_kwota_all)
                lbl_suma_wartosc.Visible = e.Column.Visible;
            else if (e.Column == dtg_lista_kwota_zap)
                lbl_suma_zaplacono.Visible = e.Column.Visible;
            else if (e.Column == dtg_lista_kwota_poz)
                lbl_suma_pozostalo.Visible = e.Column.Visible;

            else if (e.Column == dtg_lista_kwota_netto)
                lbl_suma_netto.Visible = e.Column.Visible;
            else if (e.Column == dtg_lista_kwota_vat)
                lbl_suma_vat.Visible = e.Column.Visible;
            else if (e.Column == dtg_lista_kwota_vat_p)
                lbl_suma_vat_poz.Visible = e.Column.Visible;
        }
        /// <summary>
        /// RowLeave reports the row losing focus, so pending text is saved to the row it was typed
        /// for before another row becomes current. The index check skips the header position.
        /// </summary>
        private void dtg_lista_RowLeave(Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && _infdodChanged)
                zapiszInfDod(dtg_lista.Rows[e.RowIndex]);
        }
        #region rozpliczenia
        /// <summary>
        /// The settled grid shows payments whose rozdok_id equals the selected document. The
        /// unsettled grid shows payments with rozdok_id &lt;= 0 for the same kontrahent. Without
        /// exactly one selected document both ids stay -1, giving "rozdok_id = -1" and
        /// "kontrahent_id =-1". Values are joined in via ToString, and any exception is ignored,
        /// which includes a DataSource that is not a BindingSource.
        /// </summary>
        private void dtg_rozpla_filtr()
        {
            try
            {
                Object rozdok_id = -1;
                Object kontrahent_id = -1;
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    rozdok_id = dtg_lista.SelectedRows[0].Cells[dtg_lista_rozdok_id.Index].Value;
                    kontrahent_id = dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
                }
                (dtg_rozpla_rozliczone.DataSource as BindingSource).Filter = "rozdok_id = " + rozdok_id;
                (dtg_rozpla_nie_rozliczone.DataSource as BindingSource).Filter = "rozdok_id <= 0 AND kontrahent_id =" + kontrahent_id;
                // Only the unsettled grid is repainted, because its RowPrePaint greys rows against
                // the currently selected document through dtg_rozpla_move_enable.
                dtg_rozpla_nie_rozliczone.Refresh();
            }
            catch
            {
            }

        }
        /// <summary>
        /// A payment can be moved only when exactly one document is selected and its obiekt_id
        /// Equals the payment's obiekt_id. Equals on boxed values also compares types, so a boxed
        /// long 2010 does not equal a boxed int 2010.
        /// </summary>
        private bool dtg_rozpla_move_enable(DataGridViewRow row)
        {
            return dtg_lista.SelectedRows.Count == 1 ? dtg_lista.SelectedRows[0].Cells[dtg_lista_obiekt_id.Index].Value.Equals(row.Cells[dtg_rozpla_nie_rozliczone_obiekt_id.Index].Value) : false;
        }
        /// <summary>
        /// Fetches the payments once and feeds both grids from it. A BindingSource over a DataTable
        /// works through the table's DefaultView, so two sources on one table would share one
        /// RowFilter. The Copy gives each grid its own table and therefore its own independent
        /// filter.
        /// </summary>
        private void dtg_rozpla_load(long rozpla_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The list is scoped by rozpla_id and the kontrahent chosen in filtr_kontrahent,
                // with no transaction; the callers in this file pass 0 as rozpla_id.
                DataTable dt1 = SQL.RozDok.pRozDokRoz_lst_pla(App.SQLConnection, null, rozpla_id, filtr_kontrahent.SelectedItemID);
                DataTable dt2 = dt1.Copy(); //trzeba sklonować

                dtg_rozpla_rozliczone.DataSource = new BindingSource(dt1, null);
                dtg_rozpla_nie_rozliczone.DataSource = new BindingSource(dt2, null);
                dtg_rozpla_filtr();
                // The cursor is reset on both the success path and the error path, so a failed
                // fetch does not leave the wait cursor showing.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania płatności !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the usr_rozl value of the single selected settled payment, or clears the label
        /// otherwise. The cell must be non-null, because ToString is called on it.
        /// </summary>
        private void dtg_rozpla_rozliczone_SelectionChanged(object sender, EventArgs e)
        {
            if (dtg_rozpla_rozliczone.SelectedRows.Count == 1)
                lbl_usr_rozl.Text = dtg_rozpla_rozliczone.SelectedRows[0].Cells[dtg_rozpla_rozliczone_usr_rozl.Index].Value.ToString();
            else lbl_usr_rozl.Text = "";
        }
        /// <summary>
        /// Handles a drop of a payment row carried in ZenriBex.RalberiaGridDragDropData. A drop
        /// back onto the grid it came from is ignored, so only moves across grids reach the
        /// database.
        /// </summary>
        private void dtg_rozpla_nie_rozliczone_DragDrop(Object sender, DragEventArgs e)
        {
            if (!(sender is DataGridView) || !e.Data.GetDataPresent(typeof(ZenriBex.RalberiaGridDragDropData))) return;
            ZenriBex.RalberiaGridDragDropData data = (ZenriBex.RalberiaGridDragDropData)e.Data.GetData(typeof(ZenriBex.RalberiaGridDragDropData));
            if (data.Grid == sender) return; // grid nie zmieniony. Operacja nie dopuszczalna.
            // The dragged item is the DataRowView stored under "item" when the drag started in the
            // MouseDown handler.
            DataRow row = ((DataRowView)data["item"]).Row;

            // The payment is applied to the single selected document; if none is selected,
            // rozdok_id stays 0 and nothing happens.
            long rozdok_id = 0;
            if (dtg_lista.SelectedRows.Count == 1)
                rozdok_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_rozdok_id.Index].Value;
            if (rozdok_id == 0) return; // nie ma wybranego dokumentu
            if (data.Grid == dtg_rozpla_rozliczone || data.Grid == dtg_rozpla_nie_rozliczone)
            {
                // Both directions use the same pRozDokRoz call. Dragging from the unsettled grid
                // passes rozlicz_id 0, and dragging from the settled grid passes the row's
                // existing rozlicz_id; the value goes by ref, so the procedure can return one.
                long rozlicz_id = 0;
                if (data.Grid == dtg_rozpla_rozliczone)
                    rozlicz_id = (long)row["rozlicz_id"];
                long rozpla_id = (long)row["rozpla_id"];


                SqlTransaction transakcja = null;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    transakcja = App.SQLConnection.BeginTransaction();

                    string komunikat = "";
                    // rc starts at -255, already inside the failure range, so if the procedure
                    // never sets rc the call counts as failed.
                    short rc = -255;

                    SQL.RozDok.pRozDokRoz(App.SQLConnection, transakcja, ref rozlicz_id, rozdok_id, rozpla_id, PS_Usr.Nazwa, ref rc, ref komunikat);
                    // Any rc at or below -100 rolls back and shows komunikat, or a generic text
                    // when it is empty. Anything higher commits, and komunikat is then only
                    // informational. For example, rc -100 rolls back and rc -99 commits.
                    if (rc <= -100)
                    {
                        transakcja.Rollback();
                        Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(komunikat))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        transakcja.Commit();
                        Cursor = Cursors.Default;
                        if (!string.IsNullOrEmpty(komunikat))
                            MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    // The rollback sits in its own try because transakcja is still null when
                    // BeginTransaction itself threw. Any rollback error is dropped so the original
                    // exception message reaches the user.
                    try { transakcja.Rollback(); }
                    catch { };
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Both reloads run after success and failure alike, so the grids show whatever
                // state the database ended in; the list reload is passed the document id.
                dtg_rozpla_load(0);
                dtg_lista_load(rozdok_id, 0, 0);
            }
        }
        /// <summary>
        /// Allows a Move only for data dragged from one of the two payment grids. Anything else
        /// keeps DragDropEffects.None, so the cursor shows no-drop and DragDrop is not raised.
        /// </summary>
        private void dtg_rozpla_nie_rozliczone_DragEnter(Object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (!(sender is DataGridView)) return;
            if (e.Data.GetDataPresent(typeof(ZenriBex.RalberiaGridDragDropData)))
            {
                ZenriBex.RalberiaGridDragDropData data = (ZenriBex.RalberiaGridDragDropData)e.Data.GetData(typeof(ZenriBex.RalberiaGridDragDropData));
                if (data.Grid == dtg_rozpla_rozliczone || data.Grid == dtg_rozpla_nie_rozliczone)
                    e.Effect = DragDropEffects.Move;

            }
        }
        /// <summary>
        /// Handles one mouse-down for both payment grids. Focus always moves to the settled grid
        /// first, then the handler branches by grid and button. On the settled grid, a double-click
        /// edits the payment and a right-click opens PrepareContextMenu. On the unsettled grid, a
        /// right-click may offer "Edytuj". The final block starts a drag on a single left click.
        /// </summary>
        private void dtg_rozpla_nie_rozliczone_MouseDown(Object sender, MouseEventArgs e)
        {
            dtg_rozpla_rozliczone.Select();
            DataGridView grd = sender as DataGridView;
            if (grd == null) return;
            if (grd == dtg_rozpla_rozliczone)
            {
                if (e.Button == MouseButtons.Left && e.Clicks == 2) // tylko grid rozliczony
                {
                    DataGridView.HitTestInfo hTest = dtg_rozpla_rozliczone.HitTest(e.X, e.Y);
                    if (hTest.RowIndex >= 0)
                    {
                        dtg_rozpla_rozliczone.ClearSelection();
                        dtg_rozpla_rozliczone.Rows[hTest.RowIndex].Selected = true;
                        // The double-click edit opens only when the row's czy_edit cell is true;
                        // that cell must hold a bool for the cast to succeed.
                        if ((bool)dtg_rozpla_rozliczone[dtg_rozpla_rozliczone_czy_edit.Index, hTest.RowIndex].Value)
                            rozpla_add(dtg_rozpla_rozliczone.Rows[hTest.RowIndex]);
                    }
                }
                else if (e.Button == MouseButtons.Right && e.Clicks == 1)
                {
                    DataGridView.HitTestInfo hTest = dtg_rozpla_rozliczone.HitTest(e.X, e.Y);
                    if (hTest.RowIndex >= 0)
                    {
                        dtg_rozpla_rozliczone.ClearSelection();
                        dtg_rozpla_rozliczone.Rows[hTest.RowIndex].Selected = true;
                        PrepareContextMenu().Show(dtg_rozpla_rozliczone, e.Location);
                    }
                }
            }
            else if (grd == dtg_rozpla_nie_rozliczone)
            {
                if (e.Button == MouseButtons.Right && e.Clicks == 1)
                {
                    DataGridView.HitTestInfo hTest = dtg_rozpla_nie_rozliczone.HitTest(e.X, e.Y);
                    if (hTest.RowIndex >= 0)
                    {
                        dtg_rozpla_nie_rozliczone.ClearSelection();
                        dtg_rozpla_nie_rozliczone.Rows[hTest.RowIndex].Selected = true;

                    }
                    // "Edytuj" is offered only for a single selected payment whose obiekt_id is 0
                    // or whose doknag_id cell does not hold a long, such as DBNull.
                    if (dtg_rozpla_nie_rozliczone.SelectedRows.Count == 1 && ((long)dtg_rozpla_nie_rozliczone.SelectedRows[0].Cells[dtg_rozpla_nie_rozliczone_obiekt_id.Index].Value == 0 || !(dtg_rozpla_nie_rozliczone.SelectedRows[0].Cells[dtg_rozpla_nie_rozliczone_doknag_id.Index].Value is long)))
                    {
                        ContextMenuStrip mnu_rp_nr = new ContextMenuStrip();
                        mnu_rp_nr.Items.Add("Edytuj", Images.Edit, (ss, ee) =>
                        {
                            // pobieramy id płatności
                            long rozpla_id = (long)dtg_rozpla_nie_rozliczone.SelectedRows[0].Cells[dtg_rozpla_nie_rozliczone_rozpla_id.Index].Value;
                            // obsługa eventa po zamknięciu formy edycji, ewentualna ponowna filtracja listy
                            FormClosedEventHandler onClose = (sss, eee) =>
                            {
                                // The form is re-enabled first. It then reloads the selected
                                // document only if it still exists and exactly one document is
                                // selected.
                                Enabled = true;
                                if (!IsDisposed && dtg_lista.SelectedRows.Count == 1)
                                    dtg_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_rozdok_id.Index].Value, 0);
                            };
                            // otwieramy formę przekazujemy potrzebne informacje do konstruktora i przypinamy eventa
                            App.OknoGlowne.ShowMdiChildForm<frm_rozpla_obiekt_edit>(new frm_rozpla_obiekt_edit(rozpla_id), this).FormClosed += new FormClosedEventHandler(onClose);
                            // Disabling the list after the edit form is shown blocks other actions
                            // here until onClose runs.
                            Enabled = false;
                        });
                        mnu_rp_nr.Show(dtg_rozpla_nie_rozliczone, e.Location);
                    }
                }
            }

            // A drag starts on a single left click over a row, and only on a grid that accepts
            // drops. DoDragDrop blocks until the drop completes or is cancelled.
            if (grd.AllowDrop && e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hTest = grd.HitTest(e.X, e.Y);
                if (hTest.RowIndex >= 0)
                {
                    grd.ClearSelection();
                    grd.Rows[hTest.RowIndex].Selected = true;
                    // Unsettled payments that dtg_rozpla_move_enable rejects are selected but not
                    // dragged.
                    if (grd == dtg_rozpla_nie_rozliczone && !dtg_rozpla_move_enable(dtg_rozpla_nie_rozliczone.Rows[hTest.RowIndex]))
                        return;
                    // The data carries the source grid, which DragEnter and DragDrop use to check
                    // where a drag came from.
                    ZenriBex.RalberiaGridDragDropData data = new ZenriBex.RalberiaGridDragDropData(this, grd);
                    data["item"] = grd.Rows[hTest.RowIndex].DataBoundItem;
                    grd.DoDragDrop(data, DragDropEffects.Move);
                }
            }
        }
        private void dtg_rozpla_rozliczone_RowPrePaint(Object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        private void dtg_rozpla_nie_rozliczone_RowPrePaint(Object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Hands the shared painter the row's move-enabled flag together with Color.Gray.
            VisualSettings.ExtendedGridRowPrePaint(sender, e, dtg_rozpla_move_enable(dtg_rozpla_nie_rozliczone.Rows[e.RowIndex]), Color.Gray);
        }
        /// <summary>
        /// After a Yes confirmation, this calls pRozPla_add with the row's rozpla_id negated, its
        /// date and value, null DDane and empty text. It uses the same rc rules as the drag drop.
        /// On success it reloads the whole list and reselects the document that was selected
        /// before.
        /// </summary>
        private void rozpla_usun(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy na pewno chcesz usunąć płatność " + row.Cells[dtg_rozpla_rozliczone_dokument.Index].Value + " ?", "Płatność", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction transakcja = null;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    transakcja = App.SQLConnection.BeginTransaction();

                    string komunikat = "";
                    short rc = -255;

                    // The id is sent negated, so for example 57 goes to the procedure as -57.
                    long rozpla_id = -(long)row.Cells[dtg_rozpla_rozliczone_rozpla_id.Index].Value;
                    DateTime data = (DateTime)row.Cells[dtg_rozpla_rozliczone_data.Index].Value;
                    decimal wartosc = (decimal)row.Cells[dtg_rozpla_rozliczone_wartosc.Index].Value;
                    SQL.RozDok.pRozPla_add(App.SQLConnection, transakcja, ref rozpla_id, (DDane)null, 0, data, wartosc, "", PS_Usr.Nazwa, ref rc, ref komunikat);

                    if (rc <= -100)
                    {
                        transakcja.Rollback();
                        Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(komunikat))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania płatności !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        transakcja.Commit();
                        Cursor = Cursors.Default;
                        if (!string.IsNullOrEmpty(komunikat))
                            MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The selected document id is captured before the reload, because dtg_load
                        // replaces the rows and the selection.
                        Object rozdok_id = null;
                        if (dtg_lista.SelectedRows.Count == 1)
                            rozdok_id = dtg_lista.SelectedRows[0].Cells[dtg_lista_rozdok_id.Index].Value;
                        dtg_load(0, 0);
                        dtg_lista.ClearSelection();
                        if (rozdok_id != null)
                        {
                            // Each matching row is selected and scrolled to about five rows below
                            // the top; index 12 gives first row 7, and index 3 gives 0. The loop
                            // does not stop at the first match, so the last matching row decides
                            // the scroll.
                            foreach (DataGridViewRow r in dtg_lista.Rows)
                                if (r.Cells[dtg_lista_rozdok_id.Index].Value.Equals(rozdok_id))
                                {
                                    r.Selected = true;
                                    if (r.Index > 5)
                                        dtg_lista.FirstDisplayedScrollingRowIndex = r.Index - 5;
                                    else
                                        dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                    try { transakcja.Rollback(); }
                    catch { };
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania płatności !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Opens frm_rozpla_edit for a settled payment. DDaneDod holds one entry built from the
        /// row's obiekt_id and rozdok_id, with dokzak_id replaced by 0 when the cell does not hold
        /// a long.
        /// </summary>
        private void rozpla_add(DataGridViewRow row)
        {

            long rozpla_id = (long)row.Cells[dtg_rozpla_rozliczone_rozpla_id.Index].Value;
            DDaneDod dane = new DDaneDod(); // dane dodatkowe edytujemy w formie. Nie ma potrzeby nigdzie ich zwracać z formy tylko potrzebna jest lista id rozdok
            dane.Add(   ((long)row.Cells[dtg_rozpla_rozliczone_obiekt_id.Index].Value),
                        ((long)row.Cells[dtg_rozpla_rozliczone_rozdok_id.Index].Value),
                        (row.Cells[dtg_rozpla_rozliczone_dokzak_id.Index].Value is long ? (long)row.Cells[dtg_rozpla_rozliczone_dokzak_id.Index].Value : 0),
                        0, "", "", "", "");
            // obsługa eventa po zamknięciu formy edycji, ewentualna ponowna filtracja listy
            FormClosedEventHandler onClose = (sss, eee) =>
            {
                // sss is the closing form; its DialogResult and Rozdok_id list are read below.
                frm_rozpla_edit frm = sss as frm_rozpla_edit;
                Enabled = true;
                if (!IsDisposed && frm.DialogResult == DialogResult.OK)
                {
                    // Each document id the edit form returns in Dane2 triggers its own dtg_load,
                    // so several affected documents cause several reloads.
                    foreach (DDaneDod.Poz p in frm.Rozdok_id)
                        dtg_load(p.Dane2, 0);
                }
            };
            // otwieramy formę przekazujemy potrzebne informacje do konstruktora i przypinamy eventa
            App.OknoGlowne.ShowMdiChildForm<frm_rozpla_edit>(new frm_rozpla_edit(rozpla_id , dane, decimal.Zero), this).FormClosed += new FormClosedEventHandler(onClose);
            // Disabling after showing the child keeps this list inert until onClose re-enables it.
            Enabled = false;
        }
        #endregion
        #region reports
        /// <summary>
        /// Rebuilds _reports from scratch and then notifies subscribers. The single "Lista
        /// dokumentów" report collects the DataRow behind each grid row in the grid's current
        /// order, so only rows that pass the active filter are included.
        /// </summary>
        private void OnReportsChanged()
        {
            _reports.Clear();

            #region lista
            _reports.Add(new RaportFormPoz("Lista dokumentów", (Image)null, (sender, e) =>
            {
                WdrListaRozl frm = new WdrListaRozl(this);
                // Rows without a DataRowView behind them are skipped.
                foreach (DataGridViewRow row in dtg_lista.Rows)
                    if (row.DataBoundItem is DataRowView)
                        frm.Rows.Add((row.DataBoundItem as DataRowView).Row);
                frm.Show("Lista rozliczeń.");
            }));
            #endregion
            // The event is raised only when it has subscribers, since raising it with none would
            // be a null reference.
            if (ReportsChanged != null)
                ReportsChanged(this, new ReportsEventArgs(_reports));
        }

        /// <summary>
        /// This exposes the _reports list object itself, so later Clear and Add calls are seen by
        /// anyone holding it.
        /// </summary>
        public IEnumerable<RaportFormPoz> Reports { get { return _reports; } }
        public event ReportsEventHandler ReportsChanged;

        #endregion
        #region dyspozycja
        /// <summary>
        /// Saves txt_infdod for one row. A positive dokspr_id takes priority and returns early, so
        /// a row never writes through both procedures. Otherwise a positive dokzak_id is used. The
        /// cell is updated only when rc is above -100.
        /// </summary>
        private void zapiszInfDod(DataGridViewRow row)
        {
            if (row != null)
            {
                Object obj;
                // The is-long test turns DBNull or null into "no id", so the dokzak path is tried
                // next.
                if ((obj = row.Cells[dtg_lista_dokspr_id.Index].Value) is long)
                {
                    long dokspr_id = (long)obj;
                    if (dokspr_id > 0)
                    {
                        Cursor = Cursors.WaitCursor;
                        try
                        {
                            short rc = -255;
                            string komunikat = "";
                            SQL.DokSpr.pDokSpr_infdod(App.SQLConnection, null, dokspr_id, txt_infdod.Text, PS_Usr.Nazwa, ref rc, ref komunikat);
                            // A failure with an empty komunikat shows nothing, and the cell keeps
                            // its old text.
                            if (rc <= -100)
                            {
                                if (!string.IsNullOrEmpty(komunikat))
                                    MessageBox.Show(this, komunikat, "Informacja dodatkowa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(komunikat))
                                    MessageBox.Show(this, komunikat, "Informacja dodatkowa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Writing the saved text into the cell lets the grid show it
                                // without a reload.
                                row.Cells[dtg_lista_infdod.Index].Value = txt_infdod.Text;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions are reported through App.OnError, and the flag below is
                            // still cleared.
                            Cursor = Cursors.Default;
                            App.OnError(this, "zapisu informacji dodatkowej", ex);
                        }
                        Cursor = Cursors.Default;
                        // Clearing the flag here means a failed save is not repeated on the next
                        // RowLeave.
                        _infdodChanged = false;
                        return;
                    }
                }
                // This branch is reached only when the row has no positive dokspr_id.
                if ((obj = row.Cells[dtg_lista_dokzak_id.Index].Value) is long)
                {
                    long dokzak_id = (long)obj;
                    if (dokzak_id > 0)
                    {
                        Cursor = Cursors.WaitCursor;
                        try
                        {
                            short rc = -255;
                            string komunikat = "";
                            SQL.DokZak.pDokZak_infdod(App.SQLConnection, null, dokzak_id, txt_infdod.Text, PS_Usr.Nazwa, ref rc, ref komunikat);
                            if (rc <= -100)
                            {
                                if (!string.IsNullOrEmpty(komunikat))
                                    MessageBox.Show(this, komunikat, "Informacja dodatkowa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(komunikat))
                                    MessageBox.Show(this, komunikat, "Informacja dodatkowa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                row.Cells[dtg_lista_infdod.Index].Value = txt_infdod.Text;
                            }
                        }
                        catch (Exception ex)
                        {
                            Cursor = Cursors.Default;
                            App.OnError(this, "zapisu informacji dodatkowej", ex);
                        }
                        Cursor = Cursors.Default;
                    }
                }
            }
            // The flag is also cleared when the row is null or has neither id, so unsaved text is
            // not carried over to another row.
            _infdodChanged = false;
        }
        /// <summary>
        /// TextChanged also fires for text set from code, so filling the box from a row marks it as
        /// changed.
        /// </summary>
        private void txt_infdod_TextChanged(object sender, EventArgs e)
        {
            _infdodChanged = true;
        }

        #endregion
        /// <summary>
        /// Disposes the components container only on an explicit dispose, when it exists, and then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
