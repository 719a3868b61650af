/*
 * A list form for matching WN and MA items, working either per account or per counterparty. On
 * show it loads the plan combo and the filters, then calls dtg_load(0, 0). The selected tab
 * decides whether the result goes to the account tree dtg_konto or to the counterparty grid
 * dtg_lista. A selection change in either one rebuilds a filter string from _plan_id,
 * _kontrahent_id or the leaf ids under the chosen node, then reloads the WN and MA grids. Ticking
 * the selector cells drives the Rozlicz button and the sum labels, and closing the form calls
 * pFinRoz_lst_clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using IReports;
using SytaVo.SQL.Finanse;
using ZenriBex;
using System.Diagnostics;
using SytaVo.SQL.Typy;
using System.Data.SqlClient;

namespace SytaVo.Finanse
{
    public partial class frm_finRoz_lista : FormList, IRaportForm, SysRunInterface
    {
        /// <summary>
        /// Adds type-to-search to the account tree: letters, digits and either minus key build up
        /// dtg_konto_filtr, and the first node whose dane_id text starts with that buffer is
        /// selected. For example, pressing 2, 0 and 1 less than a second apart searches for "201".
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ActiveControl == dtg_konto)
            {
                if (VisualSettings.IsDigitOrLetter(keyData) || keyData == Keys.OemMinus || keyData == Keys.Separator)
                {
                    // More than one second since the previous key starts a new search. A key 1.3 s
                    // after the last one resets the buffer before appending, while a key 0.4 s
                    // after it extends the buffer.
                    if (dtg_konto_filtr_last_key.AddSeconds(1) < DateTime.Now)
                        dtg_konto_filtr = "";

                    // Both minus keys append '-', so segmented numbers such as "201-01" can be
                    // typed with either key.
                    if (keyData == Keys.OemMinus || keyData == Keys.Separator)
                        dtg_konto_filtr += "-";
                    else
                        dtg_konto_filtr += VisualSettings.KeysToChar(keyData).ToString();

                    // Depth-first prefix search; the first matching node in tree order wins, even
                    // if a longer exact match exists deeper.
                    TreeGridNode node = dtg_konto_FindNodeByText(dtg_konto.Nodes, dtg_konto_filtr);

                    if (node != null)
                    {
                        // Expands the ancestors so the found node's row exists and is visible
                        // before it is selected and scrolled to.
                        if (node.Parent != null)
                            node.Parent.ExpandToTop();

                        dtg_konto.ClearSelection();
                        node.Selected = true;
                        // Keeps the match about five rows below the top edge. A node at row 12
                        // scrolls to 7, while a node at row 4 becomes the first displayed row.
                        if (node.RowIndex > 5)
                            dtg_konto.FirstDisplayedScrollingRowIndex = node.RowIndex - 5;
                        else
                            dtg_konto.FirstDisplayedScrollingRowIndex = node.RowIndex;
                    }

                    dtg_konto_filtr_last_key = DateTime.Now;

                    // Returning true marks the key as handled, so the grid does not also move its
                    // current cell by that key.
                    return true;
                }
            }

            // Keys typed in other controls, and non-search keys in the tree, get normal
            // processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pending window messages are processed so the form paints before the blocking
            // database loads below.
            Application.DoEvents();

            // Order matters: the plan load sets _plan_id and cmb_filtr_konto.PlanID, which the
            // full list load in dtg_load reads.
            cmb_filtr_plan_load();
            AppFormsFiltrSet();
            dtg_load(0, 0);

            OnReportsChanged();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // The handler is detached first so that closing the form runs no further WN/MA
            // reloads.
            dtg_konto.SelectionChanged -= new EventHandler(dtg_konto_SelectionChanged);

            try
            {
                Cursor = Cursors.WaitCursor;
                // A failure here is only logged at debug level; the form still closes.
                FinRoz.pFinRoz_lst_clear(App.SQLConnection, null);
                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                App.Debug("Błąd czyszczenia tabeli FinRozPoz", err, DebugLevel.Debug);
            }
        }

        private void cmb_filtr_plan_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The handler is detached while binding, so assigning DataSource does not fire a
                // list reload before _plan_id is set.
                cmb_filtr_plan.SelectedIndexChanged -= new EventHandler(cmb_filtr_plan_SelectedIndexChanged);

                cmb_filtr_plan.ValueMember = "plan_id";
                cmb_filtr_plan.DisplayMember = "nazwa";
                cmb_filtr_plan.AktywnyMember = "aktywny";

                cmb_filtr_plan.DataSource = FinPlan.pFinPlanCombo(App.SQLConnection, App.OkresBierzacy.Okres_id);

                // _plan_id changes only when the combo yields a long; otherwise the previous value
                // stays, for example when the plan list comes back empty.
                if (cmb_filtr_plan.SelectedValue is long)
                    _plan_id = (long)cmb_filtr_plan.SelectedValue;

                cmb_filtr_konto.PlanID = _plan_id;

                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania planów kont !\n[" + err.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }

            // The handler is reattached outside the try, so it is restored even when loading the
            // plans failed.
            cmb_filtr_plan.SelectedIndexChanged += new EventHandler(cmb_filtr_plan_SelectedIndexChanged);
        }

        private void cmb_filtr_plan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_filtr_plan.SelectedValue is long)
                _plan_id = (long)cmb_filtr_plan.SelectedValue;

            cmb_filtr_konto.PlanID = _plan_id;
            // A plan change does a full reload, then re-sorts the counterparty grid by symbol
            // ascending.
            dtg_load(0, 0);
            dtg_lista.Sort(dtg_lista_symbol, ListSortDirection.Ascending);
        }

        /// <summary>
        /// Works in two modes. With both ids zero, it does a full reload using every filter
        /// control. Otherwise it fetches only the rows touched by one settlement and patches the
        /// selected row in place. Callers pass the id of the changed side.
        /// </summary>
        private void dtg_load(long finroz_id_nal, long finroz_id_zap)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // Full reload. When the first entry of the account filter has Konto0_id 0, null is
                // passed for the account filter. The settled checkbox is three-state:
                // Indeterminate passes null, Checked passes true and Unchecked passes false. Each
                // date range is passed only while its checkbox is ticked.
                if (finroz_id_nal == 0 && finroz_id_zap == 0)
                {
                    DataTable dt = FinRoz.pFinRoz_lst(
                        App.SQLConnection,
                        null, 
                        0,
                        _plan_id,
                        0,
                        chb_czy_robocze.Checked,
                        cmb_filtr_konto.SQLFinKonto[0].Konto0_id == 0 ? null : cmb_filtr_konto.SQLFinKonto,
                        this.tabControl1.SelectedTab == this.tab_kontrahenci,
                        chb_filtr_czy_rozliczone.CheckState == CheckState.Indeterminate ? (bool?)null : (bool?)(chb_filtr_czy_rozliczone.CheckState == CheckState.Checked),
                        !chb_filtr_data_ksi.Checked ? (DateTime?)null : (DateTime?)dtp_filtr_data_ksi_od.Value,
                        !chb_filtr_data_ksi.Checked ? (DateTime?)null : (DateTime?)dtp_filtr_data_ksi_do.Value,
                        !chb_filtr_data_dok.Checked ? (DateTime?)null : (DateTime?)dtp_filtr_data_dok_od.Value,
                        !chb_filtr_data_dok.Checked ? (DateTime?)null : (DateTime?)dtp_filtr_data_dok_do.Value,
                        !chb_filtr_data_pla.Checked ? (DateTime?)null : (DateTime?)dtp_filtr_data_pla_od.Value,
                        !chb_filtr_data_pla.Checked ? (DateTime?)null : (DateTime?)dtp_filtr_data_pla_do.Value,
                        chb_filtr_findok_rkurs_brak.Checked
                        );

                    if (this.tabControl1.SelectedTab == this.tab_kontrahenci)
                    {
                        // Remembers the single selected counterparty so it can be reselected after
                        // rebinding; with zero or several rows selected it stays 0 and nothing is
                        // restored.
                        long last_kontr_id = 0;
                        if (dtg_lista.SelectedRows.Count == 1)
                            last_kontr_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;

                        dtg_lista.DataSource = new BindingSource(dt, null);

                        if (last_kontr_id > 0)
                        {
                            dtg_lista.ClearSelection();

                            // The loop does not stop at the first hit, so every row with that id
                            // is selected and the last one decides the scroll position.
                            foreach (DataGridViewRow row in dtg_lista.Rows)
                            {
                                if (last_kontr_id.Equals(row.Cells[dtg_lista_kontrahent_id.Index].Value))
                                {
                                    row.Selected = true;
                                    // Scrolls so the row sits three rows below the top: row 10
                                    // gives first row 7, and rows 0 to 3 scroll to the top.
                                    if (row.Index > 3)
                                        dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 3;
                                    else
                                        dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Detached while the tree is rebuilt so repopulating it does not reload
                        // the details for each transient selection; it is reattached after the
                        // branch.
                        dtg_konto.SelectionChanged -= new EventHandler(dtg_konto_SelectionChanged);

                        // WYKRYWANIE POPRZEDNIEJ POZYCJI na drzewku
                        string last_kont_id = "";
                        string next_kont_id = "";
                        // Saves the selected node's dane_id and a neighbour's as a fallback in
                        // case the selected node is gone after the reload. With row 4 of 10
                        // selected the neighbour is row 5; with the last row 9 selected it is row
                        // 8.
                        if (dtg_konto.SelectedRows.Count == 1)
                        {
                            last_kont_id = dtg_konto.SelectedRows[0].Cells[dtg_konto_dane_id.Index].Value.ToString();
                            if (dtg_konto.SelectedRows[0].Index < dtg_konto.Rows.Count - 1)
                                next_kont_id = dtg_konto.Rows[dtg_konto.SelectedRows[0].Index + 1].Cells[dtg_konto_dane_id.Index].Value.ToString();
                            else if (dtg_konto.SelectedRows[0].Index > 0)
                                next_kont_id = dtg_konto.Rows[dtg_konto.SelectedRows[0].Index - 1].Cells[dtg_konto_dane_id.Index].Value.ToString();
                        }

                        dtg_konto.DataSource = null;
                        dtg_konto.DataSource = dt;

                        // PRZYWRACANIE POPRZEDNIEJ POZYCJI na drzewku
                        if ((!string.IsNullOrEmpty(last_kont_id) ||
                             !string.IsNullOrEmpty(next_kont_id)))
                        {
                            // Restoring uses the same prefix search, so the first node whose
                            // dane_id text begins with the saved value is taken.
                            TreeGridNode node = dtg_konto_FindNodeByText(dtg_konto.Nodes, last_kont_id);
                            if (node == null)
                                node = dtg_konto_FindNodeByText(dtg_konto.Nodes, next_kont_id);

                            if (node != null)
                            {
                                // Expands every ancestor and makes the node current, then keeps it
                                // three rows below the top edge.
                                node.ExpandToTop();
                                dtg_konto.CurrentRow = node;
                                if (node.RowIndex > 3)
                                    dtg_konto.FirstDisplayedScrollingRowIndex = node.RowIndex - 3;
                                else
                                    dtg_konto.FirstDisplayedScrollingRowIndex = 0;
                            }
                        }
                    }

                    // Removing before adding leaves exactly one subscription on either branch,
                    // including the tab branch that never detached it.
                    dtg_konto.SelectionChanged -= new EventHandler(dtg_konto_SelectionChanged);
                    dtg_konto.SelectionChanged += new EventHandler(dtg_konto_SelectionChanged);
                    // Invoked directly so the WN and MA grids follow the new data even when the
                    // selection did not change.
                    dtg_konto_SelectionChanged(dtg_konto, EventArgs.Empty);
                }
                else
                {
                    // pobranie aktualizowanych danych (przełada się z kartoteką rozliczenia)
                    DataTable dt = FinRoz.pFinRoz_lst(
                        App.SQLConnection, 
                        null, 
                        finroz_id_nal + finroz_id_zap, 
                        _plan_id, 
                        0,
                        chb_czy_robocze.Checked,
                        null,
                        this.tabControl1.SelectedTab == this.tab_kontrahenci,
                        null, null, null, null, null, null, null,
                        false
                        );

                    // Partial refresh: the fetch used finroz_id_nal + finroz_id_zap as a single id
                    // with no other filters, so nal 0 and zap 57 fetch by 57. Only the selected
                    // account row is patched, and only on the changed side. A zap id updates the
                    // MA remaining and turnover cells, and a nal id updates the WN ones.
                    if (this.tabControl1.SelectedTab == this.tab_konta && dtg_konto.SelectedRows.Count == 1)
                    {
                        // próba przeniesienia ilości nierozliczonej do find row
                        // aby nie przerysowywać bez potrzeby dtg_konto
                        DataRow konto_row = (dtg_konto.SelectedRows[0] as TreeGridNode).DataBoundItem as DataRow;

                        foreach (DataRow row in dt.Rows)
                        {
                            // Rows are matched on the kontoR id column, so only the fetched row
                            // for the selected account is copied into the tree.
                            if (row[dtg_konto_konoR_id.DataPropertyName].Equals(konto_row[dtg_konto_konoR_id.DataPropertyName]))
                            {
                                if (finroz_id_zap > 0)
                                {
                                    dtg_konto.SelectedRows[0].Cells[dtg_konto_kw_nierozl_ma.Index].Value = row[dtg_konto_kw_nierozl_ma.DataPropertyName];
                                    dtg_konto.SelectedRows[0].Cells[dtg_konto_kw_obroty_ma.Index].Value = row[dtg_konto_kw_obroty_ma.DataPropertyName];
                                }
                                if (finroz_id_nal > 0)
                                {
                                    dtg_konto.SelectedRows[0].Cells[dtg_konto_kw_nierozl_wn.Index].Value = row[dtg_konto_kw_nierozl_wn.DataPropertyName];
                                    dtg_konto.SelectedRows[0].Cells[dtg_konto_kw_obroty_wn.Index].Value = row[dtg_konto_kw_obroty_wn.DataPropertyName];
                                }
                            }
                        }

                        // The details are reloaded so the WN and MA grids show the new remaining
                        // amounts.
                        dtg_konto_SelectionChanged(dtg_konto, EventArgs.Empty);
                    }
                    else if (this.tabControl1.SelectedTab == this.tab_kontrahenci && dtg_lista.SelectedRows.Count == 1)
                    {
                        // próba przeniesienia ilości nierozliczonej do find row
                        // aby nie przerysowywać bez potrzeby dtg_lista
                        DataRow list_row = (dtg_lista.SelectedRows[0].DataBoundItem as DataRowView).Row;

                        foreach (DataRow row in dt.Rows)
                        {
                            if (row[dtg_lista_kontrahent_id.DataPropertyName].Equals(list_row[dtg_lista_kontrahent_id.DataPropertyName]))
                            {
                                // Copies every column value at once; no detail reload follows in
                                // this branch.
                                list_row.ItemArray = row.ItemArray;
                            }
                        }
                    }

                }
                
                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                // The cursor is reset before the message box so the user is not left with a wait
                // cursor while reading the error.
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + err.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
        }

        /// <summary>
        /// Pre-order depth-first search: each node is tested before its children, and the first
        /// node whose dane_id text starts with text is returned, or null if none matches.
        /// </summary>
        private TreeGridNode dtg_konto_FindNodeByText(TreeGridNodeCollection collection, string text)
        {
            TreeGridNode node = null;

            foreach (TreeGridNode n in collection)
            {
                if (n.Cells[dtg_konto_dane_id.Index].Value.ToString().StartsWith(text))
                {
                    node = n;
                    break;
                }
                else
                {
                    node = dtg_konto_FindNodeByText(n.Nodes, text);
                    if (node != null)
                        break;
                }
            }

            return node;
        }

        /// <summary>
        /// Same traversal as the text search, but it compares the node's Id with the given value
        /// and returns the first match or null.
        /// </summary>
        private TreeGridNode dtg_konto_FindNodeByID(TreeGridNodeCollection collection, long id)
        {
            TreeGridNode node = null;

            foreach (TreeGridNode n in collection)
            {
                if (n.Id.Equals(id))
                {
                    node = n;
                    break;
                }
                else
                {
                    node = dtg_konto_FindNodeByID(n.Nodes, id);
                    if (node != null)
                        break;
                }
            }

            return node;
        }

        /// <summary>
        /// Reloads the WN and MA grids for the current tree selection and moves each grid's current
        /// cell to its first displayed cell when it has rows. Reports follow the selection.
        /// </summary>
        private void dtg_konto_SelectionChanged(object sender, EventArgs e)
        {
            dtg_wn_filtrChanged(sender, e);
            dtg_ma_filtrChanged(sender, e);

            if (dtg_wn.Rows.Count > 0)
                dtg_wn.CurrentCell = dtg_wn.FirstDisplayedCell;
            if (dtg_ma.Rows.Count > 0)
                dtg_ma.CurrentCell = dtg_ma.FirstDisplayedCell;

            OnReportsChanged();
        }

        /// <summary>
        /// A right click on an unselected row replaces the selection with that row, while a right
        /// click on a row already in a multi-selection keeps the whole selection. The menu is shown
        /// even when the click misses every row.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_lista.Select();

            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = this.dtg_lista.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!dtg_lista.Rows[hit.RowIndex].Selected)
                        dtg_lista.ClearSelection();

                    dtg_lista.Rows[hit.RowIndex].Selected = true;
                }

                this.ShowContextMenu(dtg_lista, e.Location);
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();

            // Only a single selected row sets _kontrahent_id. Zero or several selected rows reset
            // it to -1, so the detail filter then asks for kontrahent_id=-1.
            if (this.dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow selrow = this.dtg_lista.SelectedRows[0];

                _kontrahent_id = (long)selrow.Cells[dtg_lista_kontrahent_id.Index].Value;
            }
            else
            {
                detailsClear();
            }

            dtg_wn_filtrChanged(sender, e);
            dtg_ma_filtrChanged(sender, e);

            // After the reload, the first WN and MA rows are selected when they exist.
            if (dtg_wn.Rows.Count > 0)
                dtg_wn.Rows[0].Selected = true;
            if (dtg_ma.Rows.Count > 0)
                dtg_ma.Rows[0].Selected = true;

            OnReportsChanged();
        }

        private void detailsClear()
        {
            _kontrahent_id = -1;
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Passes the blokada column index to the shared prepaint routine together with the
            // extra flag.
            VisualSettings.ExtendedGridRowPrePaint(sender, e, dtg_lista_blokada.Index, true);
        }

        /// <summary>
        /// Selects WN rows by settlement id (either id) or by a description equal to opis whose
        /// kwota is a positive decimal, then scrolls to the last hit. A second pass deselects rows
        /// matching none of the given criteria. A row matching opis but with kwota of zero or less
        /// keeps its previous selection state. When both ids are zero and opis is empty, nothing
        /// changes.
        /// </summary>
        private void dtg_wn_Select(long finroz_id_nal, long finroz_id_zap, string opis)
        {
            if (finroz_id_nal > 0 || finroz_id_zap > 0 || !string.IsNullOrEmpty(opis))
            {
                foreach (DataGridViewRow row in dtg_wn.Rows)
                {
                    if (((finroz_id_nal > 0 && finroz_id_nal == (long)row.Cells[dtg_wn_finroz_id.Index].Value) ||
                         (finroz_id_zap > 0 && finroz_id_zap == (long)row.Cells[dtg_wn_finroz_id.Index].Value) ||
                         (!string.IsNullOrEmpty(opis) && opis == row.Cells[dtg_wn_opis.Index].Value.ToString() && row.Cells[dtg_wn_kwota.Index].Value is decimal && (decimal)row.Cells[dtg_wn_kwota.Index].Value > 0)))
                    {
                        row.Selected = true;
                        // The scroll keeps the matched row two rows below the top; rows 0 to 2
                        // scroll to the top.
                        if (row.Index > 2)
                            dtg_wn.FirstDisplayedScrollingRowIndex = row.Index - 2;
                        else
                            dtg_wn.FirstDisplayedScrollingRowIndex = 0;
                    }
                }

                foreach (DataGridViewRow row in dtg_wn.Rows)
                {
                    if ((finroz_id_nal == 0 || finroz_id_nal != (long)row.Cells[dtg_wn_finroz_id.Index].Value) &&
                         (finroz_id_zap == 0 || finroz_id_zap != (long)row.Cells[dtg_wn_finroz_id.Index].Value) &&
                         (string.IsNullOrEmpty(opis) || opis != row.Cells[dtg_wn_opis.Index].Value.ToString()))
                    {
                        row.Selected = false;
                    }
                }
            }
        }

        private void dtg_wn_filtrChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // The selected-only checkbox filters the rows already loaded, with no database
                // call. Checked shows ticked rows, Unchecked shows rows whose selector is 0 or
                // null, and Indeterminate clears the filter.
                if (sender == this.filtr_wn_selected)
                {
                    string filter = "";
                    if (this.filtr_wn_selected.CheckState == CheckState.Checked)
                        filter = dtg_wn_selector.DataPropertyName + "=1";
                    else if (this.filtr_wn_selected.CheckState == CheckState.Unchecked)
                        filter = "ISNULL(" + dtg_wn_selector.DataPropertyName + ", 0)=0";

                    (dtg_wn.DataSource as BindingSource).Filter = filter;
                }
                else
                {
                    // Any other sender rebuilds a filter and refetches. Each clause starts with "
                    // AND " and the leading one is stripped afterwards, so clauses can be appended
                    // uniformly.
                    string filter = "";
                    if (this.tabControl1.SelectedTab == this.tab_kontrahenci)
                    {
                        // Counterparty mode keeps rows that have a kontoR_wn_id above zero and
                        // belong to _kontrahent_id.
                        filter += " AND " + dtg_wn_kontoR_wn_id.DataPropertyName + ">0";
                        filter += " AND " + dtg_wn_kontrahent_id.DataPropertyName + "=" + _kontrahent_id;
                    }
                    else
                    {
                        // Account mode lists every leaf under the selected node. Leaves 11 and 12
                        // give "11,12,"; the trailing comma is dropped, which yields "kontoR_wn_id
                        // IN (11,12)".
                        if (dtg_konto.SelectedRows.Count == 1 && dtg_konto.SelectedRows[0].Cells[dtg_konto_konoR_id.Index].Value is long)
                        {
                            TreeGridNode node = dtg_konto.SelectedRows[0] as TreeGridNode;

                            filter += " AND " + dtg_wn_kontoR_wn_id.DataPropertyName + " IN (" + getFilter(node);
                            filter = filter.Remove(filter.Length - 1) + ")";
                        }
                        else
                        {
                            // Without a single selected node carrying a long id, the =-1 clause
                            // keeps the list empty.
                            filter += " AND " + dtg_wn_kontoR_wn_id.DataPropertyName + "=-1";
                        }
                    }
                    if (filter.StartsWith(" AND "))
                        filter = filter.Remove(0, 5);

                    DataTable dt = FinRoz.pFinRoz_lst_get_poz(App.SQLConnection, null, filter);
                    // The _selected column is added on the client after the fetch; it does not
                    // come from the query.
                    dt.Columns.Add("_selected", typeof(bool));

                    dtg_wn.DataSource = new BindingSource(dt, null);
                }

                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania WN", err);
                
            }

            // An empty grid fires no RowEnter, so the settlement detail is cleared explicitly.
            if (dtg_wn.Rows.Count == 0)
                dtg_roz_load(0);
        }

        /// <summary>
        /// Places each sum label under its amount column. The x position is the column's offset in
        /// the grid plus the grid's and the group box's Left, so 120 + 6 + 10 gives 136. The MA
        /// labels also use the WN grid's columns, so they line up only while both grids share a
        /// layout.
        /// </summary>
        private void dtg_wn_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            Rectangle rc;

            rc = dtg_wn.GetColumnDisplayRectangle(dtg_wn_kwota_all.Index, true);
            lbl_suma_wn_kwota_all.Left = rc.Left + dtg_wn.Left + grb_wn.Left;
            lbl_suma_wn_kwota_all.Width = rc.Width;

            lbl_suma_ma_kwota_all.Left = rc.Left + dtg_wn.Left + grb_wn.Left;
            lbl_suma_ma_kwota_all.Width = rc.Width;

            rc = dtg_wn.GetColumnDisplayRectangle(dtg_wn_kwota_roz.Index, true);
            lbl_suma_wn_kwota_roz.Left = rc.Left + dtg_wn.Left + grb_wn.Left;
            lbl_suma_wn_kwota_roz.Width = rc.Width;

            lbl_suma_ma_kwota_roz.Left = rc.Left + dtg_wn.Left + grb_wn.Left;
            lbl_suma_ma_kwota_roz.Width = rc.Width;

            rc = dtg_wn.GetColumnDisplayRectangle(dtg_wn_kwota.Index, true);
            lbl_suma_wn_kwota.Left = rc.Left + dtg_wn.Left + grb_wn.Left;
            lbl_suma_wn_kwota.Width = rc.Width;

            lbl_suma_ma_kwota.Left = rc.Left + dtg_wn.Left + grb_wn.Left;
            lbl_suma_ma_kwota.Width = rc.Width;

            CalculateSuma();
        }

        private void dtg_wn_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_wn.Select();

            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = this.dtg_wn.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!dtg_wn.Rows[hit.RowIndex].Selected)
                        dtg_wn.ClearSelection();

                    dtg_wn.Rows[hit.RowIndex].Selected = true;
                }

                // Shared menu items come first, followed by a separator only when there are any,
                // then the grid's own commands.
                ContextMenuStrip menu = PrepareContextMenu();
                if (menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());

                if (dtg_wn.SelectedRows.Count > 0)
                {
                    // Ticks the selector on every selected row; it never unticks.
                    menu.Items.Add("Zaznacz", null, delegate(object ss, EventArgs ee)
                    {
                        foreach (DataGridViewRow row in dtg_wn.Rows){
                            if (row.Selected)
                                row.Cells[dtg_wn_selector.Index].Value = true;
                        }
                    });
                    menu.Items.Add(new ToolStripSeparator());
                }

                // Enabled by the same check that drives the Rozlicz button, which also refreshes
                // that button's state.
                menu.Items.Add("Rozlicz", null, delegate(object ss, EventArgs ee)
                {
                    Rozlicz();
                }).Enabled = set_btn_rozlicz_eneble();


                menu.Show(dtg_wn, e.Location);
            }
        }

        private void dtg_wn_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The detail loads only while the grid has focus, so row entries raised while it is
            // unfocused, such as during rebinding, are ignored.
            if (dtg_wn.Focused)
                dtg_roz_load((long)dtg_wn[dtg_wn_finroz_id.Index, e.RowIndex].Value);
        }

        private void dtg_wn_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            if (dtg_wn.SelectedRows.Count == 0)
                dtg_roz_load(0);
        }

        /// <summary>
        /// A selector that is null, DBNull or not a bool counts as unticked.
        /// </summary>
        private bool dtg_wn_IsRowChecked(DataGridViewRow row)
        {
            bool isChecked = false;
            if (row.Cells[dtg_wn_selector.Index].Value is bool)
            {
                bool value = (bool)row.Cells[dtg_wn_selector.Index].Value;
                isChecked = value;
            }
            return isChecked;
        }

        private void dtg_wn_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Writes the toggled value straight into the cell, so CellValueChanged fires on the
            // click itself rather than when the edit ends.
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_wn_selector.Index)
                dtg_wn[e.ColumnIndex, e.RowIndex].Value = !dtg_wn_IsRowChecked(dtg_wn.Rows[e.RowIndex]);
        }

        private void dtg_wn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_wn_selector.Index)
            {
                // Ticking a WN row that has a description selects the MA rows with the same
                // description. Unticking leaves the MA selection alone.
                if (dtg_wn_IsRowChecked(dtg_wn.Rows[e.RowIndex]))
                {
                    string opis = dtg_wn[dtg_wn_opis.Index, e.RowIndex].Value as string;
                    if (opis != null && !string.IsNullOrEmpty(opis))
                    {
                        dtg_ma_Select(0, 0, opis);
                    }
                }
                set_btn_rozlicz_eneble();
                CalculateSuma();
            }
        }

        private void dtg_wn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ' && dtg_wn.SelectedRows.Count > 0)
            {
                // Space toggles each selected row on its own, so a mixed selection stays mixed
                // with every state flipped. When the current cell is a checkbox cell, the grid's
                // own space handling is left to act.
                if (dtg_wn.CurrentCell == null || !(dtg_wn.CurrentCell is DataGridViewCheckBoxCell))
                {
                    foreach (DataGridViewRow row in dtg_wn.SelectedRows)
                    {
                        row.Cells[dtg_wn_selector.Index].Value = !dtg_wn_IsRowChecked(row);
                    }
                }
            }
        }

        private void dtg_wn_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Enables Rozlicz only when the ticked WN rows and the ticked MA rows both total above
        /// zero and every ticked row on both sides shares one waluta_id. The first ticked row fixes
        /// that currency, with -1 meaning none yet. Ticked WN 100 and MA 60, all in currency 1,
        /// enable it; one ticked MA row in currency 2 disables it.
        /// </summary>
        private bool set_btn_rozlicz_eneble()
        {
            long waluta_id = -1;
            bool eneble = true;
            Decimal suma_wn = 0;
            Decimal suma_ma = 0;

            foreach (DataGridViewRow row in dtg_wn.Rows)
            {
                if (row.Cells[dtg_wn_selector.Index].Value is bool && (bool)row.Cells[dtg_wn_selector.Index].Value)
                {
                    if (waluta_id == -1)
                        waluta_id = (long)row.Cells[dtg_wn_waluta_id.Index].Value;

                    suma_wn += (decimal)row.Cells[dtg_wn_kwota.Index].Value;

                    eneble &= (waluta_id == (long)row.Cells[dtg_wn_waluta_id.Index].Value);
                }
            }

            foreach (DataGridViewRow row in dtg_ma.Rows)
            {
                if (row.Cells[dtg_ma_selector.Index].Value is bool && (bool)row.Cells[dtg_ma_selector.Index].Value)
                {
                    if (waluta_id == -1)
                        waluta_id = (long)row.Cells[dtg_ma_waluta_id.Index].Value;

                    suma_ma += (decimal)row.Cells[dtg_ma_kwota.Index].Value;

                    eneble &= (waluta_id == (long)row.Cells[dtg_ma_waluta_id.Index].Value);
                }
            }

            btn_rozlicz.Enabled = suma_ma > 0 && suma_wn > 0 && eneble;
            return btn_rozlicz.Enabled;
        }

        /// <summary>
        /// Collects the konoR id of every leaf under node, depth-first, each followed by a comma.
        /// Only leaves contribute, so a parent with leaves 11 and 12 yields "11,12,".
        /// </summary>
        private string getFilter(TreeGridNode node)
        {
            string s = "";
            if (node.HasChildren)
            {
                 foreach (TreeGridNode node_child in node.Nodes)
                     s += getFilter(node_child);
            } else {
                s += node.Cells[dtg_konto_konoR_id.Index].Value.ToString() + ",";
            }

            return s;
        }

        /// <summary>
        /// Same leaf traversal as the string form, but it adds each leaf's id to dane.
        /// </summary>
        private void getFilter(TreeGridNode node, ref DDane dane)
        {
            if (node.HasChildren)
            {
                foreach (TreeGridNode node_child in node.Nodes)
                    getFilter(node_child, ref dane);
            }
            else
            {
                dane.Add((long)node.Cells[dtg_konto_konoR_id.Index].Value);
            }
        }

        /// <summary>
        /// Sums the total, settled and amount columns over the ticked rows of each grid and writes
        /// them to the labels as N2 in the current culture. Two ticked WN rows with kwota 100.5 and
        /// 20 show 120.50, and untick everything to get 0.00.
        /// </summary>
        private void CalculateSuma()
        {
            decimal ma_all = 0;
            decimal ma_roz = 0;
            decimal ma = 0;
            decimal wn_all = 0;
            decimal wn_roz = 0;
            decimal wn = 0;

            foreach (DataGridViewRow row in dtg_ma.Rows)
            {
                if (row.Cells[dtg_ma_selector.Index].Value is bool && (bool)row.Cells[dtg_ma_selector.Index].Value)
                {
                    ma_all += (decimal)row.Cells[dtg_ma_kwota_all.Index].Value;
                    ma_roz += (decimal)row.Cells[dtg_ma_kwota_roz.Index].Value;
                    ma += (decimal)row.Cells[dtg_ma_kwota.Index].Value;
                }
            }

            foreach (DataGridViewRow row in dtg_wn.Rows)
            {
                if (row.Cells[dtg_wn_selector.Index].Value is bool && (bool)row.Cells[dtg_wn_selector.Index].Value)
                {
                    wn_all += (decimal)row.Cells[dtg_wn_kwota_all.Index].Value;
                    wn_roz += (decimal)row.Cells[dtg_wn_kwota_roz.Index].Value;
                    wn += (decimal)row.Cells[dtg_wn_kwota.Index].Value;
                }
            }

            lbl_suma_wn_kwota_all.Text = wn_all.ToString("N2");
            lbl_suma_wn_kwota_roz.Text = wn_roz.ToString("N2");
            lbl_suma_wn_kwota.Text = wn.ToString("N2");

            lbl_suma_ma_kwota_all.Text = ma_all.ToString("N2");
            lbl_suma_ma_kwota_roz.Text = ma_roz.ToString("N2");
            lbl_suma_ma_kwota.Text = ma.ToString("N2");
        }
    }
}
