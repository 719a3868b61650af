/*
 * Lists the EU VAT declarations, their positions and the XML declarations in three grids, and runs
 * the create-correction, delete and sign actions for them. Each action runs a stored procedure
 * inside a new transaction on the shared App.SQLConnection. The procedure reports back through a
 * result_id/result_str pair: values at or below -100 roll the transaction back and show an error,
 * and higher values commit it. Afterwards only the affected rows are reloaded. Selecting a
 * declaration loads its positions, and those positions are then narrowed by the filter checkboxes.
 * The Enter handlers point _current_dtg at the focused grid, so the top menu acts on that grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;
using System.Xml.Schema;
using SytaVo.SQL;

using User = SytaVo.SQL.User;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_lista : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Creates a correction for the declaration in the given row after the user confirms. The
        /// row's dekvat_ue_id cell is unboxed as long, so it must hold a non-null long. When the
        /// procedure finishes, both the source row and the new correction are reloaded.
        /// </summary>
        private void dtg_dekvatue_Kor(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy utworzyć korektę dla deklaracji za okres " + row.Cells[dtg_dekvatue_okres_nazwa.Index].Value + " ? ", "Ksiegowość", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Filled by the procedure through ref. If no correction was created it stays 0,
                // and the second reload then rebinds the whole declaration list.
                long korekta_id = 0;
                SqlTransaction trans = null;
                try
                {
                    string result_str = "";
                    // Starts at -255 so that a procedure which never sets result_id is treated as
                    // an unexpected error.
                    short result_id = -255;
                    // Sent to the procedure as the answer to a warning. It is 0 on the first pass.
                    // After the user accepts a warning it becomes that warning's result_id, and
                    // the loop calls the procedure again. For example, a result of -210 that is
                    // accepted reruns the procedure with ask_result = -210.
                    short ask_result = 0;
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Each loop pass opens its own transaction, because every earlier pass
                        // ended with a rollback.
                        trans = App.SQLConnection.BeginTransaction();
                        SQL.DekVATUE.pDekVatUE_kor(App.SQLConnection, trans, ref korekta_id, (long)row.Cells[dtg_dekvatue_dekvat_ue_id.Index].Value, ask_result, PS_Usr.UsrId, PS_Usr.Nazwa, ref result_id, ref result_str);
                        this.Cursor = Cursors.Default;
                        // The result bands are checked from the most negative upward: -255 and
                        // below is an unexpected error, -254 to -200 is a warning that needs the
                        // user's consent, -199 to -100 is an error, and anything higher is
                        // success.
                        if (result_id <= -255)
                        {
                            trans.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia korekty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ask_result = 0;
                        }
                        else if (result_id <= -200)
                        {
                            // The warning pass is rolled back before asking, so nothing is left
                            // pending while the dialog is open. Answering No sets ask_result to
                            // 0, which ends the loop.
                            trans.Rollback();
                            if (MessageBox.Show(this, result_str, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                            {
                                ask_result = result_id;
                            }
                            else
                            {
                                ask_result = 0;
                            }
                        }
                        else if (result_id <= -100)
                        {
                            trans.Rollback();
                            if (string.IsNullOrEmpty(result_str))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia korekty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, result_str, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            ask_result = 0;
                        }
                        else
                        {
                            // Success is the only path that commits. A non-empty result_str here
                            // is just information for the user.
                            trans.Commit();
                            if (!string.IsNullOrEmpty(result_str))
                            {
                                MessageBox.Show(this, result_str, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            ask_result = 0;
                        }
                    } while (ask_result != 0);
                }
                catch (Exception ex)
                {
                    // The exception may come before BeginTransaction has assigned trans. The inner
                    // try swallows the failure of Rollback on a null or already finished
                    // transaction.
                    this.Cursor = Cursors.Default;
                    try
                    { trans.Rollback(); }
                    catch { }

                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania tworzenia korekty !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                dtg_dekvatue_load((long)row.Cells[dtg_dekvatue_dekvat_ue_id.Index].Value); // wczytaj bierzącą
                dtg_dekvatue_load(korekta_id); // wczytaj nowo utworzoną
            }
        }

        /// <summary>
        /// Loads declarations from pDekVatUE_lst. An id of 0 fetches the whole list and replaces
        /// the grid's BindingSource. Any other id fetches only that declaration and hands it to
        /// AppUtils.AddDellDataRowToDataGridView, so the rest of the grid keeps its rows and its
        /// selection.
        /// </summary>
        private void dtg_dekvatue_load(long dekvat_ue_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SQL.DekVATUE.pDekVatUE_lst(App.SQLConnection, null, dekvat_ue_id);
                if (dekvat_ue_id == 0)
                {
                    dtg_dekvatue.DataSource = new BindingSource(dt, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_dekvatue, dtg_dekvatue_poz_dekvat_ue_id, (long)dekvat_ue_id, dt);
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
        /// Records this grid as the active one, so the top menu's actions are built for
        /// declarations.
        /// </summary>
        private void dtg_dekvatue_Enter(object sender, EventArgs e)
        {
            _current_dtg = sender as DataGridView;
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// The grid is focused first so its Enter handler runs before the menu is built. A single
        /// right-click selects the row under the pointer, which the row-specific menu items depend
        /// on.
        /// </summary>
        private void dtg_dekvatue_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_dekvatue.Focus();

            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {

                DataGridView.HitTestInfo hittest = dtg_dekvatue.HitTest(e.X, e.Y);
                if (hittest.RowIndex >= 0)
                {
                    dtg_dekvatue.ClearSelection();
                    dtg_dekvatue.Rows[hittest.RowIndex].Selected = true;
                }

                ContextMenuStrip menu = PrepareContextMenu();

                // The extra items need exactly one selected row. A right-click outside any row
                // keeps the earlier selection.
                if (dtg_dekvatue.SelectedRows.Count == 1)
                {
                    menu.Items.Add(new ToolStripSeparator());
                    // A correction can be created only for a declaration whose czy_close cell is
                    // true. The cell is unboxed as bool, so a null value there would throw.
                    menu.Items.Add("Twórz korektę", null, delegate(object ss, EventArgs ee) { dtg_dekvatue_Kor(dtg_dekvatue.SelectedRows[0] as DataGridViewRow); }).Enabled = (bool)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_czy_close.Index].Value;
                    menu.Items.Add(new ToolStripSeparator());
                    // Signing is enabled only when the declaration is closed, its status_id is
                    // neither 3 nor 5, and the user holds the DeklaracjaVATPodpis right. The UE
                    // declaration id goes to podpisz in the fourth argument, with zeros in the
                    // other id slots. It is followed by the period id, year, period, number and
                    // quarter flag.
                    menu.Items.Add("Podpisz", null, delegate(object ss, EventArgs ee) { podpisz(0, 0, 0, (long)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_dekvat_ue_id.Index].Value, 0, (long)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_okres_id.Index].Value, (Int16)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_rok.Index].Value, (Int16)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_okres.Index].Value, (Int16)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_numer.Index].Value, (bool)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_czy_kwartal.Index].Value); }).Enabled = (bool)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_czy_close.Index].Value && (long)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_status_id.Index].Value != 3 && (long)dtg_dekvatue.SelectedRows[0].Cells[dtg_dekvatue_status_id.Index].Value != 5 && PS_Usr.Prawo(User.UsrPrawa.Uprawnienie.DeklaracjaVATPodpis);
                }

                menu.Show(dtg_dekvatue, e.Location);
            }
        }

        /// <summary>
        /// Only selects the row under the pointer. Unlike the positions grid, it does not raise
        /// EditItemClick.
        /// </summary>
        private void dtg_dekvatue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hittest = dtg_dekvatue.HitTest(e.X, e.Y);
            if (hittest.RowIndex >= 0)
            {
                dtg_dekvatue.ClearSelection();
                dtg_dekvatue.Rows[hittest.RowIndex].Selected = true;
            }
          
        }

        /// <summary>
        /// Refreshes the top menu, the detail labels and the positions grid for the current
        /// selection. With no row or several rows selected, dekvat_ue_id stays 0. The positions
        /// call then takes its (0, 0) branch and clears the positions grid.
        /// </summary>
        private void dtg_dekvatue_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            long dekvat_ue_id = 0;

            if (dtg_dekvatue.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dtg_dekvatue.SelectedRows[0] as DataGridViewRow;
                dekvat_ue_id = (long)row.Cells[dtg_dekvatue_dekvat_ue_id.Index].Value;
                lbl_vatue_data_ins.Text = row.Cells[dtg_dekvatue_data_ins.Index].Value.ToString();
                // data_close holds a DateTime only once the declaration is closed. For any other
                // value, such as DBNull, the label is left empty.
                if (row.Cells[dtg_dekvatue_data_close.Index].Value is DateTime)
                {
                    lbl_vatue_data_close.Text = "Zatwierdzono: " + ((DateTime)row.Cells[dtg_dekvatue_data_close.Index].Value).ToString();
                }
                else
                    lbl_vatue_data_close.Text = "";
            }
            else
            {
                dtg_dekvatue_detailsClear();
            }
            dtg_dekvatue_poz_load(0, dekvat_ue_id);
        }

        private void dtg_dekvatue_detailsClear()
        {
            lbl_vatue_data_ins.Text = "";
            lbl_vatue_data_close.Text = "";
        }

        /// <summary>
        /// Colours the status cell with the row's kolor value, which is parsed by
        /// ColorTranslator.FromHtml (for example "#FF0000" or "Red"). SelectionForeColor is set
        /// too, so the colour stays visible while the row is selected. A kolor value that FromHtml
        /// cannot parse throws inside the paint event.
        /// </summary>
        private void dtg_dekvatue_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);

            Color color = ColorTranslator.FromHtml(dtg_dekvatue[dtg_dekvatue_kolor.Index, e.RowIndex].Value.ToString());

            dtg_dekvatue[dtg_dekvatue_status.Index, e.RowIndex].Style.ForeColor = color;
            dtg_dekvatue[dtg_dekvatue_status.Index, e.RowIndex].Style.SelectionForeColor = color;
        }

        /// <summary>
        /// Opens the position editor as an MDI child. A null row means a new position, sent as id
        /// 0. This form is disabled until the editor closes.
        /// </summary>
        private void dtg_dekvatue_poz_edit(DataGridViewRow row, long dekvat_ue_id, bool czy_podglad)
        {

            long oper_poz_id = 0;
            if (row != null)
            {
                oper_poz_id = (long)row.Cells[dtg_dekvatue_poz_dekvat_ue_poz_id.Index].Value;
            }

            frm_dekvat_ue_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm<frm_dekvat_ue_edit>(new frm_dekvat_ue_edit(oper_poz_id, dekvat_ue_id, czy_podglad), this);
            // Re-enables this form whatever result the editor returns. On OK it reloads the
            // position by the ids the editor reports back, so a newly created position also
            // appears. The IsDisposed check skips the reload if this form has already been closed.
            FormClosedEventHandler temp = delegate(object ss, FormClosedEventArgs ee)
            {
                this.Enabled = true;
                if (!this.IsDisposed && oknoEdit != null && oknoEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    dtg_dekvatue_poz_load(oknoEdit.Dekvat_ue_poz_id, oknoEdit.Dekvat_ue_id);
                }
            };
            oknoEdit.FormClosed += new FormClosedEventHandler(temp);
            // Disabled only after the handler is attached, so the form cannot be left disabled
            // without a way back.
            this.Enabled = false;
        }

        /// <summary>
        /// Deletes a position after confirmation, using the same result bands as the correction,
        /// except that there is no warning band: anything at or below -100 is an error.
        /// </summary>
        private void dtg_dekvatue_poz_dell(DataGridViewRow row)
        {

            if (MessageBox.Show("Czy usunąć wskazaną pozycję deklaracji ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {

                SqlTransaction trans = null;

                try
                {
                    string result_str = "";
                    short result_id = -255;

                    this.Cursor = Cursors.WaitCursor;
                    trans = App.SQLConnection.BeginTransaction();
                    SQL.DekVATUE.pDekVatUEPoz_del(App.SQLConnection, trans, (long)row.Cells[dtg_dekvatue_poz_dekvat_ue_poz_id.Index].Value, (long)row.Cells[dtg_dekvatue_poz_dekvat_ue_id.Index].Value, PS_Usr.Nazwa, ref result_id, ref result_str);
                    this.Cursor = Cursors.Default;

                    if (result_id <= -255)
                    {
                        trans.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (result_id <= -100)
                    {
                        trans.Rollback();
                        if (string.IsNullOrEmpty(result_str))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, result_str, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        trans.Commit();
                        if (!string.IsNullOrEmpty(result_str))
                        {
                            MessageBox.Show(this, result_str, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // On success, reloads by the deleted position's id through
                        // dtg_dekvatue_poz_load, which updates only that row's entry in the grid.
                        dtg_dekvatue_poz_load((long)row.Cells[dtg_dekvatue_poz_dekvat_ue_poz_id.Index].Value, (long)row.Cells[dtg_dekvatue_poz_dekvat_ue_id.Index].Value);
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try { trans.Rollback(); }
                    catch { }
                    App.OnError(this, "usuwania pozycji deklaracji", ex);
                }

            }
        }

        /// <summary>
        /// Builds a RowFilter for the positions BindingSource. Each active condition is appended
        /// with a leading " AND ", and the first five characters are then removed. For example,
        /// with "all" unchecked and only dostawa checked, " AND czy_korekta_poz=1 AND &lt;dostawa
        /// column&gt;=1" becomes "czy_korekta_poz=1 AND &lt;dostawa column&gt;=1". An Indeterminate
        /// checkbox adds no condition, and an empty filter shows every row.
        /// </summary>
        private void dtg_dekvatue_poz_FilterChanged(object sender, System.EventArgs e)
        {
            try
            {
                string filter = "";
                if (!filtr_ue_all.Checked)
                {
                    // Leaving "all" unchecked limits the list to rows with czy_korekta_poz = 1.
                    filter += " AND czy_korekta_poz=1";
                }

                if (filtr_ue_dostawa.CheckState != CheckState.Indeterminate)
                {
                    // A Checked box matches 1 and an Unchecked box matches 0. The column name
                    // comes from the grid column's DataPropertyName, so a renamed binding is
                    // followed automatically.
                    filter += " AND " + dtg_dekvatue_poz_czy_towar_dostawa.DataPropertyName + "=" + (filtr_ue_dostawa.CheckState == System.Windows.Forms.CheckState.Checked ? 1 : 0);
                }
                if (filtr_ue_nabycie.CheckState != CheckState.Indeterminate)
                {
                    filter += " AND " + dtg_dekvatue_poz_czy_towar_nabycie.DataPropertyName + "=" + (filtr_ue_nabycie.CheckState == System.Windows.Forms.CheckState.Checked ? 1 : 0);
                }
                if (filtr_ue_trojstronna.CheckState != CheckState.Indeterminate)
                {
                    filter += " AND " + dtg_dekvatue_poz_czy_trojstronna.DataPropertyName + "=" + (filtr_ue_trojstronna.CheckState == System.Windows.Forms.CheckState.Checked ? 1 : 0);
                }
                if (filtr_ue_uslugi.CheckState != CheckState.Indeterminate)
                {
                    filter += " AND " + dtg_dekvatue_poz_czy_usluga_dostawa.DataPropertyName + "=" + (filtr_ue_uslugi.CheckState == System.Windows.Forms.CheckState.Checked ? 1 : 0);
                }
                if (!string.IsNullOrEmpty(filter))
                {
                    filter = filter.Remove(0, 5);
                }
                ((BindingSource)dtg_dekvatue_poz.DataSource).Filter = filter;
            }
            catch {}
        }

        /// <summary>
        /// Loads positions from pDekVatUEPoz_lst. Passing (0, 0) clears the grid without querying.
        /// A position id of 0 loads every position of the declaration and rebinds the grid. A
        /// non-zero position id refreshes just that row.
        /// </summary>
        private void dtg_dekvatue_poz_load(long dekvat_ue_poz_id, long dekvat_ue_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (dekvat_ue_poz_id == 0 && dekvat_ue_id == 0)
                {
                    dtg_dekvatue_poz.DataSource = null;
                }
                else
                {
                    DataTable dt = SQL.DekVATUE.pDekVatUEPoz_lst(App.SQLConnection, null, dekvat_ue_poz_id, dekvat_ue_id);
                    if (dekvat_ue_poz_id == 0)
                    {
                        dtg_dekvatue_poz.DataSource = new BindingSource(dt, null);
                    }
                    else
                    {
                        AppUtils.AddDellDataRowToDataGridView(dtg_dekvatue_poz, dtg_dekvatue_poz_dekvat_ue_poz_id, (long)dekvat_ue_poz_id, dt);
                    }
                    // Reapplies the checkbox filter, because a new BindingSource starts with no
                    // filter.
                    dtg_dekvatue_poz_FilterChanged(null, null);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania pozycji", ex);
            }
        }

        /// <summary>
        /// Records this grid as the active one, so the top menu's actions are built for positions.
        /// </summary>
        private void dtg_dekvatue_poz_Enter(object sender, EventArgs e)
        {
            _current_dtg = sender as DataGridView;
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// The grid is focused first so _current_dtg points at it before the context menu is built.
        /// Unlike the declarations grid, it adds no items of its own.
        /// </summary>
        private void dtg_dekvatue_poz_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_dekvatue_poz.Focus();

            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {

                DataGridView.HitTestInfo hittest = dtg_dekvatue_poz.HitTest(e.X, e.Y);
                if (hittest.RowIndex >= 0)
                {
                    dtg_dekvatue_poz.ClearSelection();
                    dtg_dekvatue_poz.Rows[hittest.RowIndex].Selected = true;
                }

                ContextMenuStrip menu = PrepareContextMenu();

                menu.Show(dtg_dekvatue_poz, e.Location);
            }
        }

        /// <summary>
        /// Double-clicking a row selects it and raises EditItemClick, so it behaves like the menu's
        /// edit action. Clicks outside any row do nothing.
        /// </summary>
        private void dtg_dekvatue_poz_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hittest = dtg_dekvatue_poz.HitTest(e.X, e.Y);
            if (hittest.RowIndex >= 0)
            {
                dtg_dekvatue_poz.ClearSelection();
                dtg_dekvatue_poz.Rows[hittest.RowIndex].Selected = true;
                if (EditItemClick != null)
                {
                    EditItemClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Fills the position detail labels from a single selected row and clears them otherwise.
        /// The country, counterparty and NIP cells are read with ToString, so they must not be
        /// null.
        /// </summary>
        private void dtg_dekvatue_poz_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();

            if (dtg_dekvatue_poz.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dtg_dekvatue_poz.SelectedRows[0] as DataGridViewRow;

                lbl_dekvat_ue_poz_s_kontrahent_kraj.Text = row.Cells[dtg_dekvatue_poz_s_kontrahent_kraj.Index].Value.ToString();
                lbl_dekvat_ue_poz_s_kontrahent.Text = row.Cells[dtg_dekvatue_poz_s_kontrahent.Index].Value.ToString();
                lbl_dekvat_ue_poz_s_kontrahent_nip.Text = row.Cells[dtg_dekvatue_poz_s_kontrahent_nip.Index].Value.ToString();
                // The value is shown with two decimals ("N2") only when the cell holds a decimal.
                // Otherwise, for example with DBNull, the label is left empty.
                lbl_dekvat_ue_poz_s_wartosc.Text = row.Cells[dtg_dekvatue_poz_s_wartosc.Index].Value is decimal ? ((decimal)row.Cells[dtg_dekvatue_poz_s_wartosc.Index].Value).ToString("N2") : "";
            }
            else
            {
                lbl_dekvat_ue_poz_s_kontrahent_kraj.Text = "";
                lbl_dekvat_ue_poz_s_kontrahent.Text = ""; ;
                lbl_dekvat_ue_poz_s_kontrahent_nip.Text = ""; ;
                lbl_dekvat_ue_poz_s_wartosc.Text = ""; ;
            }
        }

        private void dtg_dekvatue_poz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Deletes an XML declaration after confirmation, using the same result bands as the
        /// position delete. On success it reloads that declaration's id.
        /// </summary>
        private void dtg_dekvat_xml_Dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć deklarację za okres " + row.Cells[dtg_dekvat_xml_okres_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                SqlTransaction trans = null;

                try
                {
                    string result_str = "";
                    short result_id = -255;

                    this.Cursor = Cursors.WaitCursor;
                    trans = App.SQLConnection.BeginTransaction();
                    SQL.DekVatXML.pDekVatXML_del(App.SQLConnection, trans, (long)row.Cells[dtg_dekvat_xml_dekvat_xml_id.Index].Value, PS_Usr.UsrId, PS_Usr.Nazwa, ref result_id, ref result_str);
                    this.Cursor = Cursors.Default;

                    if (result_id <= -255)
                    {
                        trans.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (result_id <= -100)
                    {
                        trans.Rollback();
                        if (string.IsNullOrEmpty(result_str))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania deklaracji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, result_str, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        trans.Commit();
                        if (!string.IsNullOrEmpty(result_str))
                        {
                            MessageBox.Show(this, result_str, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        dtg_dekvat_xml_load((long)row.Cells[dtg_dekvat_xml_dekvat_xml_id.Index].Value);
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try { trans.Rollback(); }
                    catch { }
                    App.OnError(this, "usuwania deklaracji", ex);
                }

            }
        }

        /// <summary>
        /// Loads XML declarations in the same way as the declaration list: an id of 0 rebinds the
        /// whole grid, and any other id refreshes one row.
        /// </summary>
        private void dtg_dekvat_xml_load(long dekvat_xml_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SQL.DekVatXML.pDekVatXML_lst(App.SQLConnection, null, dekvat_xml_id);
                if (dekvat_xml_id == 0)
                {
                    dtg_dekvat_xml.DataSource = new BindingSource(dt, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_dekvat_xml, dtg_dekvat_xml_dekvat_xml_id, (long)dekvat_xml_id, dt);
                    // The selection handler is called by hand after a single-row refresh, so the
                    // details shown below the grid match the reloaded row.
                    dtg_dekvat_xml_SelectionChanged(dtg_dekvat_xml, System.EventArgs.Empty);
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
        /// After each binding pass, colours every row's text with that row's kolor value. A refresh
        /// that skips the binding events leaves the colours unchanged.
        /// </summary>
        private void dtg_dekvat_xml_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dtg_dekvat_xml.Rows)
            {
                row.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(row.Cells[dtg_dekvat_xml_kolor.Index].Value.ToString());
            }
        }

        /// <summary>
        /// Records this grid as the active one, so the top menu's actions are built for XML
        /// declarations.
        /// </summary>
        private void dtg_dekvat_xml_Enter(object sender, EventArgs e)
        {
            _current_dtg = sender as DataGridView;
            OnTopMenuItemsChanged();
        }
    }
}
