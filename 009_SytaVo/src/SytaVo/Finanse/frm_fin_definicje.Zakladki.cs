/*
 * Gives each tab of the finance definitions form its own data loading, editing and permission
 * handling. Each tab switch reloads that tab's grid from App.SQLConnection and focuses it; leaving
 * tabp_str_wiek first calls saveKSI, which relies on the shared _last_page field. The
 * document-type and folder tabs each show a list and two user grids: users with permission and
 * users without it. Dragging a user between those two grids rebuilds the whole permitted-user
 * list, saves it in one transaction and reloads both grids. The str_wiek and automat records open
 * in MDI child forms while this form stays disabled, and only the edited record is refreshed when
 * the child closes with OK. Deletes and the skip toggle run stored-procedure wrappers inside
 * transactions, and the returned code decides between commit and rollback.
 */
using SytaVo.Controls;
using SytaVo.Finanse;
using SytaVo.Finanse.XML;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;
using ZenriBex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.Finanse
{
    public partial class frm_fin_definicje : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Runs after the selected tab has already changed. It saves the tab being left if needed,
        /// then reloads and focuses the grid of the new tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _last_page is only assigned at the end of this handler, so at this point it still
            // holds the tab being left. The KSI text boxes are therefore saved before any other
            // tab loads its data.
            if (tabp_str_wiek.Equals(_last_page))
                saveKSI();

            if (tabControl1.SelectedTab == tabp_typy)
            {
                dtg_typy_load();
                dtg_typy.Focus();
            }
            else if (tabControl1.SelectedTab == tabp_foldery)
            {
                dtg_folder_lst_load();
                dtg_folder_lst.Focus();
            }
            else if (tabControl1.SelectedTab == tabp_dziennik)
            {
                dtg_dziennik_load();
                dtg_dziennik.Focus();
            }
            else if (tabControl1.SelectedTab == tabp_str_wiek)
            {
                // Passing 0 to both loaders rebinds the full grids rather than refreshing one row.
                // loadKSI then fills the two account text boxes, which saveKSI writes back when
                // the user leaves this tab.
                dtg_str_wiek_load(0);
                dtg_str_wiek_skip_load(0);
                loadKSI();
                dtg_str_wiek.Focus();
            }
            else if (tabControl1.SelectedTab == tabp_automat)
            {
                dtg_automat_load(0);
                dtg_automat.Focus();
            }
            else if (tabControl1.SelectedTab == tabp_obizmn)
            {
                tab_obiekt_load();
                dtg_obizmn.Focus();
            }
            // Remembered so that the next tab change can tell which page was left.
            _last_page = tabControl1.SelectedTab;
        }

        /// <summary>
        /// Replaces the whole type list with a fresh BindingSource over the returned table. On an
        /// exception the grid keeps its previous rows and the exception message is shown inside the
        /// generic text.
        /// </summary>
        public void dtg_typy_load()
        {
            try
            {
                DataTable a = FinDokTyp.pFinDokTyp_lst(App.SQLConnection, 0);

                dtg_typy.DataSource = new BindingSource(a, null);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only a single selected row updates the two labels from its numer_dl and numer_zn cells.
        /// typ_zmiana is called in every case, but it also does nothing unless exactly one row is
        /// selected, so with zero or several rows both labels and permission grids keep their old
        /// contents.
        /// </summary>
        private void dtg_typy_SelectionChanged(object sender, EventArgs e)
        {
            if (dtg_typy.SelectedRows.Count == 1)
            {
                lbl_dlugosc.Text = dtg_typy.SelectedRows[0].Cells[dtg_typ_numer_dl.Index].Value.ToString();
                lbl_znak.Text = dtg_typy.SelectedRows[0].Cells[dtg_typ_numer_zn.Index].Value.ToString();
            }
            typ_zmiana();
        }

        private void dtg_typy_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// A single right click selects the row under the pointer, when there is one, before the
        /// menu from PrepareContextMenu opens. A click on the header or on empty space still opens
        /// the menu, with the selection left as it was.
        /// </summary>
        private void dtg_typy_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_typy.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0) {
                    dtg_typy.Rows[hit.RowIndex].Selected = true;
                }
                PrepareContextMenu().Show(dtg_typy, e.Location);
            }
        }

        /// <summary>
        /// Every grid in this file delegates row pre-painting to
        /// VisualSettings.ExtendedGridRowPrePaint, so row styling is defined in one place.
        /// </summary>
        private void dtg_typy_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Fetches both user lists for the selected type in one call. Table 0 of the returned
        /// DataSet feeds dtg_typ_uprawnieni and table 1 feeds dtg_typ_bez, so that table order is
        /// the contract with pFinDokTypUsr_lst_Usr. The id cell is cast straight to long, so a null
        /// or non-Int64 value lands in the catch and is shown as a load error.
        /// </summary>
        public void typ_zmiana()
        {
            try
            {
                if (dtg_typy.SelectedRows.Count == 1)
                {
                    DataSet a = SQL.Finanse.FinDokTyp.pFinDokTypUsr_lst_Usr(App.SQLConnection, (long)dtg_typy.SelectedRows[0].Cells[dtg_typy_findoktyp_id.Index].Value);

                    dtg_typ_uprawnieni.DataSource = new BindingSource(a.Tables[0], null);
                    dtg_typ_bez.DataSource = new BindingSource(a.Tables[1], null);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles a user dragged between the type permission grids. It rebuilds the full set of
        /// permitted users from dtg_typ_uprawnieni and applies the one change. The complete list,
        /// not a delta, goes to pFinDokTypUsr in a transaction, and both grids are then reloaded
        /// from the database.
        /// </summary>
        private void dtg_typ_uprawnieni_DragDrop(object sender, DragEventArgs e)
        {
            if (sender is DataGridView &&
                e.Data.GetDataPresent(typeof(RalberiaGridDragDropData))) {
                RalberiaGridDragDropData data = (RalberiaGridDragDropData)e.Data.GetData(typeof(RalberiaGridDragDropData));
                // A drop back onto the grid the drag started from changes nothing and is ignored.
                // Because of this, data.Grid and sender always differ below.
                if (data.Grid == sender) {
                    return;
                }

                // The type is taken from the first selected row of dtg_typy, so a type row must be
                // selected while dragging.
                long findoktyp_id = (long)dtg_typy.SelectedRows[0].Cells[dtg_typy_findoktyp_id.Index].Value;
                SQL.Typy.DDane a = new SQL.Typy.DDane();
                // Every row currently in dtg_typ_uprawnieni becomes one entry, with an empty text
                // part, keyed by its user id.
                foreach (DataGridViewRow item in dtg_typ_uprawnieni.Rows) {
                    a.Add(new SQL.Typy.DDane.Poz((long)item.Cells[dtg_typ_uprawnieni_usr_id.Index].Value, ""));
                }
                // A drag that started in dtg_typ_uprawnieni and ended elsewhere revokes the
                // permission, so every entry with that id is removed. The index only advances when
                // nothing was removed, because RemoveAt shifts later items down. Example: ids
                // [5,7,5] with 5 dragged: i=0 removes to [7,5], 7 keeps and i=1, 5 removes,
                // leaving [7].
                if (data.Grid == dtg_typ_uprawnieni) {
                    for (int i = 0; i < a.Count; ) {
                        if (a[i].Dane_id == (long)data["usr_id"]) {
                            a.RemoveAt(i);
                        } else {
                            i++;
                        }
                    }
                } else {
                    // A drag from any other grid grants the permission by appending the user to
                    // the list of currently permitted users.
                    a.Add(new SQL.Typy.DDane.Poz((long)data["usr_id"], ""));
                }

                {
                    SqlTransaction trans = null;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();

                        string komunikat = "";
                        // The result starts at -255 and the procedure reports back through ref.
                        // Any value of -100 or lower rolls back and shows komunikat, or a generic
                        // text when komunikat is empty. A higher value commits.
                        short result = -255;
                        SQL.Finanse.FinDokTyp.pFinDokTypUsr(App.SQLConnection, trans, findoktyp_id, a, ref result, ref komunikat);
                        if (result <= -100)
                        {
                            trans.Rollback();
                            this.Cursor = Cursors.Default;

                            if (string.IsNullOrEmpty(komunikat)) {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu uprawnien !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            } else {
                                MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            trans.Commit();
                            this.Cursor = Cursors.Default;

                            // After a successful commit, komunikat is shown only as information,
                            // and only when the procedure returned one.
                            if (!string.IsNullOrEmpty(komunikat))
                            {
                                MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // trans is still null if BeginTransaction itself threw. The inner empty
                        // catch swallows whatever Rollback throws, so the error message is still
                        // shown.
                        try
                        {
                            trans.Rollback();
                        }
                        catch { }
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Runs whether the save succeeded, was rolled back or threw, so both grids
                    // always show what is actually stored.
                    typ_zmiana();
                }
            }
        }

        /// <summary>
        /// A drop is accepted as a move only when the payload is RalberiaGridDragDropData. For a
        /// sender that is not a DataGridView, e.Effect is left unchanged.
        /// </summary>
        private void dtg_typ_uprawnieni_DragEnter(object sender, DragEventArgs e)
        {
            if (!(sender is DataGridView))
            {
                return;
            }
            if (e.Data.GetDataPresent(typeof(RalberiaGridDragDropData)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// A single left click on a row starts a drag. The row is selected alone first, so the
        /// dragged user is the one that appears highlighted.
        /// </summary>
        private void dtg_typ_uprawnieni_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView src_grid = sender as DataGridView;
            if (src_grid == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = src_grid.HitTest(e.X, e.Y);

                if (hit.RowIndex >= 0)
                {
                    src_grid.ClearSelection();
                    src_grid.Rows[hit.RowIndex].Selected = true;

                    RalberiaGridDragDropData dd = new RalberiaGridDragDropData(this, src_grid);
                    // The user id is read from column 0 of the clicked row. The drop handler casts
                    // it to long, so the first column of every grid used as a drag source must
                    // hold the Int64 user id.
                    dd["usr_id"] = src_grid[0, hit.RowIndex].Value;
                    // DoDragDrop does not return until the drop or cancel has finished, so the
                    // drop handler and its reload have run by the time this handler ends.
                    src_grid.DoDragDrop(dd, DragDropEffects.Move);
                }
            }
        }

        private void dtg_typ_uprawnieni_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void dtg_typ_bez_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Works the same way as the type grid's right-click handling, but for the folder list.
        /// </summary>
        private void dtg_folder_lst_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_folder_lst.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0) {
                    dtg_folder_lst.Rows[hit.RowIndex].Selected = true;
                }
                PrepareContextMenu().Show(dtg_folder_lst, e.Location);
            }
        }

        private void dtg_folder_lst_SelectionChanged(object sender, EventArgs e)
        {
            folder_zmiana();
        }

        private void dtg_folder_lst_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Does for the selected folder what typ_zmiana does for a type: table 0 holds users with
        /// permission, table 1 users without. Nothing happens unless exactly one folder row is
        /// selected.
        /// </summary>
        public void folder_zmiana()
        {
            try
            {
                if (dtg_folder_lst.SelectedRows.Count == 1)
                {
                    DataSet a = FinFolder.pFinFolderUsr_lst_Usr(App.SQLConnection, (long)dtg_folder_lst.SelectedRows[0].Cells[dtg_folder_lst_folder_id.Index].Value);

                    dtg_folder_uprawnieni.DataSource = new BindingSource(a.Tables[0], null);
                    dtg_folder_bez_uprawnien.DataSource = new BindingSource(a.Tables[1], null);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads the complete folder list. A load error leaves the previous rows in place and
        /// shows a message.
        /// </summary>
        public void dtg_folder_lst_load()
        {
            try
            {
                DataTable a = FinFolder.pFinFolder_lst(App.SQLConnection, 0);

                dtg_folder_lst.DataSource = new BindingSource(a, null);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a drag of the clicked user, as in the type permission grid. Column 0 must again
        /// hold the Int64 user id.
        /// </summary>
        private void dtg_folder_uprawnieni_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView src_grid = sender as DataGridView;
            if (src_grid == null) {
                return;
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 1) {
                DataGridView.HitTestInfo hit = src_grid.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0) {
                    src_grid.ClearSelection();
                    src_grid.Rows[hit.RowIndex].Selected = true;

                    RalberiaGridDragDropData dd = new RalberiaGridDragDropData(this, src_grid);
                    dd["usr_id"] = src_grid[0, hit.RowIndex].Value;
                    src_grid.DoDragDrop(dd, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Mirrors the type permission drop handler for folders. The local findoktyp_id holds the
        /// selected folder's id, and the rebuilt full user list is saved through pFinFolderUsr.
        /// </summary>
        private void dtg_folder_uprawnieni_DragDrop(object sender, DragEventArgs e)
        {
            if (sender is DataGridView &&
                e.Data.GetDataPresent(typeof(RalberiaGridDragDropData))) {
                RalberiaGridDragDropData data = (RalberiaGridDragDropData)e.Data.GetData(typeof(RalberiaGridDragDropData));
                if (data.Grid == sender) {
                    return;
                }

                long findoktyp_id = (long)dtg_folder_lst.SelectedRows[0].Cells[dtg_folder_lst_folder_id.Index].Value;
                SQL.Typy.DDane a = new SQL.Typy.DDane();
                foreach (DataGridViewRow item in dtg_folder_uprawnieni.Rows)
                {
                    a.Add(new SQL.Typy.DDane.Poz((long)item.Cells[dtg_folder_upranieni_usr_id.Index].Value, ""));
                }
                if (data.Grid == dtg_folder_uprawnieni)
                {
                    // Removes every occurrence of the dragged id, advancing the index only when
                    // nothing was removed, exactly as in the type handler.
                    for (int i = 0; i < a.Count;)
                    {
                        if (a[i].Dane_id == (long)data["usr_id"])
                        {
                            a.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                else
                {
                    a.Add(new SQL.Typy.DDane.Poz((long)data["usr_id"], ""));
                }

                {
                    SqlTransaction trans = null;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();

                        string komunikat = "";
                        short result = -255;
                        // Uses the same result convention as the type save: it starts at -255, and
                        // -100 or lower rolls back.
                        SQL.Finanse.FinFolder.pFinFolderUsr(App.SQLConnection, trans, findoktyp_id, a, ref result, ref komunikat);
                        if (result <= -100)
                        {
                            trans.Rollback();
                            this.Cursor = Cursors.Default;

                            if (string.IsNullOrEmpty(komunikat))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu uprawnien !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            trans.Commit();
                            this.Cursor = Cursors.Default;

                            if (!string.IsNullOrEmpty(komunikat))
                            {
                                MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            trans.Rollback();
                        }
                        catch { }
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Reloads both folder user grids whatever the outcome of the save.
                    folder_zmiana();
                }
            }
        }

        private void dtg_folder_uprawnieni_DragEnter(object sender, DragEventArgs e)
        {
            if (!(sender is DataGridView))
            {
                return;
            }
            if (e.Data.GetDataPresent(typeof(RalberiaGridDragDropData)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Reloads the whole dziennik list on each visit to its tab. A load error keeps the
        /// previous rows and shows a message.
        /// </summary>
        public void dtg_dziennik_load()
        {
            try
            {
                DataTable a = SytaVo.SQL.Finanse.FinDziennik.pFinDziennik_lst(App.SQLConnection, 0);

                dtg_dziennik.DataSource = new BindingSource(a, null);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtg_dziennik_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// A single right click selects the row under the pointer, if any, and then opens the
        /// shared context menu over the dziennik grid.
        /// </summary>
        private void dtg_dziennik_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_dziennik.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0) {
                    dtg_dziennik.Rows[hit.RowIndex].Selected = true;
                }
                PrepareContextMenu().Show(dtg_dziennik, e.Location);
            }
        }

        private void dtg_dziennik_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /////////////////////////// struktura wiekowa //////////////

        private void EdytujStrukture(DataGridViewRow row)
        {
            // Runs when the edit child form closes. It re-enables this form and, only for an OK
            // result and while this form is not disposed, refreshes the single record whose
            // Finwiek_id the child reports.
            FormClosedEventHandler click = delegate (Object ss, FormClosedEventArgs ee)
            {
                Enabled = true;
                frm_fin_str_wiek_edit fsform = ss as frm_fin_str_wiek_edit;
                if (!IsDisposed && fsform != null && fsform.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    dtg_str_wiek_load(fsform.Finwiek_id);
                }
            };

            // A null row opens the editor with id 0, which is the same value dtg_str_wiek_load
            // treats as a full list.
            long a = 0;
            if (row != null)
            {
                a = (long)row.Cells[dtg_str_wiek_finwiek_id.Index].Value;
            }
            frm_fin_str_wiek_edit childForm = App.OknoGlowne.ShowMdiChildForm(new frm_fin_str_wiek_edit(a));
            childForm.FormClosed -= click.Invoke;
            childForm.FormClosed += click.Invoke;

            // This form stays disabled until the child form closes, because the FormClosed handler
            // above is what re-enables it.
            Enabled = false;
        }

        /// <summary>
        /// Asks for confirmation and then deletes one str_wiek record inside a transaction. The row
        /// is refreshed by its id afterwards, even when the delete failed.
        /// </summary>
        private void UsunStrukture(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć strukturę wiekową " + row.Cells[dtg_str_wiek_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                {
                    SqlTransaction trans = null;
                    try
                    {
                        short s = 0;
                        string komunikat = "";
                        trans = App.SQLConnection.BeginTransaction();
                        // The procedure receives the id, the displayed name and PS_Usr.Nazwa. It
                        // reports back through the ref code s and the text komunikat.
                        FinStrWiek.pFinStrWiek_del(App.SQLConnection, trans, (long)row.Cells[dtg_str_wiek_finwiek_id.Index].Value, (string)row.Cells[dtg_str_wiek_nazwa.Index].Value, PS_Usr.Nazwa, ref s, ref komunikat);

                        // komunikat, when present, is always shown. Its icon is an error only when
                        // s is below -100. Without komunikat, a message appears only for a failing
                        // code.
                        if (!string.IsNullOrEmpty(komunikat))
                        {
                            MessageBox.Show(this, komunikat, Text, MessageBoxButtons.OK, s < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                        }
                        else if (s < -100)
                        {
                            MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania struktury wiekowej !", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Here only codes strictly below -100 roll back, so a returned -100
                        // commits.
                        if (s < -100)
                            trans.Rollback();
                        else
                            trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (trans != null)
                        {
                            try
                            {
                                trans.Rollback();
                            }
                            catch { }
                        }
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania struktury wiekowej !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The id is read from the row again after the transaction. With a non-zero id,
                    // dtg_str_wiek_load refreshes through AppUtils.AddDellDataRowToDataGridView
                    // instead of rebinding the grid.
                    dtg_str_wiek_load((long)row.Cells[dtg_str_wiek_finwiek_id.Index].Value);
                }
            }
        }

        /// <summary>
        /// With id 0 the full list is bound to the grid. Any other id passes the returned table to
        /// AppUtils.AddDellDataRowToDataGridView, keyed on the dtg_str_wiek_finwiek_id column, so
        /// the rest of the grid is left as it was.
        /// </summary>
        private void dtg_str_wiek_load(long finwiek_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable ports = FinStrWiek.pFinStrWiek_lst(App.SQLConnection, null, finwiek_id);

                if (finwiek_id == 0)
                {
                    dtg_str_wiek.DataSource = new BindingSource(ports, null);
                }
                else
                {
                    // The true flag and the key column are passed through unchanged. The
                    // single-record result is handed over together with the id it was requested
                    // for.
                    AppUtils.AddDellDataRowToDataGridView(dtg_str_wiek, dtg_str_wiek_finwiek_id, finwiek_id, ports, true);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtg_str_wiek_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_str_wiek_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_str_wiek.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0) {
                    dtg_str_wiek.Rows[hit.RowIndex].Selected = true;
                }
                PrepareContextMenu().Show(dtg_str_wiek, e.Location);
            }
        }

        private void dtg_str_wiek_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Fills the two KSI account text boxes from ParametryKsi.GetKsi. Errors go through
        /// App.OnError, and the cursor is reset on both paths.
        /// </summary>
        private void loadKSI()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ParametryKsi k = ParametryKsi.GetKsi(App.SQLConnection);
                txt_ksi_konto_nal.Text = k.Konto_nal;
                txt_ksi_konto_zob.Text = k.Konto_zob;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "parametrów księgowości", ex);
            }
        }
        /// kontrahenci omijani przy wyliczaniu struktury wiekowej
        private void dtg_str_wiek_skip_load(long kontrahent_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Same pattern as dtg_str_wiek_load: id 0 rebinds the full list, and any other
                // kontrahent id is passed on keyed on dtg_str_wiek_skip_kontrahent_id.
                DataTable ports = FinStrWiekSkip.pFinStrWiekSkip_lst(App.SQLConnection, null, kontrahent_id);

                if (kontrahent_id == 0)
                {
                    dtg_str_wiek_skip.DataSource = new BindingSource(ports, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_str_wiek_skip, dtg_str_wiek_skip_kontrahent_id, kontrahent_id, ports, true);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania kontrahentów", ex);
            }
        }

        private void dtg_str_wiek_skip_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Only a click on a data row inside the dtg_str_wiek_skip_del column acts. Header clicks
        /// have RowIndex -1 and are ignored.
        /// </summary>
        private void dtg_str_wiek_skip_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_str_wiek_skip_del.Index)
            {
                dtg_str_wiek_skip_dodaj_usun((long)dtg_str_wiek_skip[dtg_str_wiek_skip_kontrahent_id.Index, e.RowIndex].Value);
            }
        }

        /// <summary>
        /// For the del column, the normal cell is painted first and the Del image button is drawn
        /// over it. Setting Handled stops the grid from painting the cell again over the button.
        /// </summary>
        private void dtg_str_wiek_skip_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_str_wiek_skip_del.Index)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                VisualSettings.PaintButtonOnCell(e, e.CellBounds.Size, SytaVo.Controls.Images.Del, HorizontalAlignment.Center, System.Windows.Forms.VisualStyles.PushButtonState.Default);
                e.Handled = true;
            }
        }

        private void dtg_str_wiek_skip_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Calls pFinStrWiekSkip for the given contractor in a transaction and commits unless it
        /// throws. No result code is checked here. Afterwards only that contractor's row is
        /// refreshed.
        /// </summary>
        private void dtg_str_wiek_skip_dodaj_usun(long kontrahent_id)
        {
            SqlTransaction trans = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                trans = App.SQLConnection.BeginTransaction();
                FinStrWiekSkip.pFinStrWiekSkip(App.SQLConnection, trans, kontrahent_id);
                trans.Commit();

                this.Cursor = Cursors.Default;
                dtg_str_wiek_skip_load(kontrahent_id);
            }
            catch (Exception ex)
            {
                // trans is null if BeginTransaction threw, so the Rollback call sits in its own
                // empty try.
                try { trans.Rollback(); } catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        /// automaty
        private void dtg_automat_edit(DataGridViewRow row, FinAutomat xml, bool czy_podglad)
        {
            // A null row means id 0 for the child form. The FinAutomat argument is passed to
            // frm_finautomat_edit unchanged.
            long a = 0;
            if (row != null)
            {
                a = (long)row.Cells[dtg_automat_automat_id.Index].Value;
            }
            // Re-enables this form when the child closes. On OK, and only while this form is not
            // disposed, it reloads the one automat identified by the child's Automat_id.
            FormClosedEventHandler click = delegate (Object ss, FormClosedEventArgs ee)
            {
                Enabled = true;
                frm_finautomat_edit fsform = ss as frm_finautomat_edit;
                if (!IsDisposed && fsform != null && fsform.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    dtg_automat_load(fsform.Automat_id);
                }
            };
            // Unlike the str_wiek editor, this child is shown with this form as a second argument,
            // and the close handler is only added, never removed first.
            frm_finautomat_edit childForm = App.OknoGlowne.ShowMdiChildForm(new frm_finautomat_edit(a, xml), this);
            childForm.FormClosed += new FormClosedEventHandler(click.Invoke);

            Enabled = false;
        }

        /// <summary>
        /// Asks for confirmation and deletes one automat in a transaction. The returned code
        /// decides between commit and rollback, and the row is refreshed only after a commit.
        /// </summary>
        private void dtg_automat_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy na pewno usunąć automat " + row.Cells[dtg_automat_nazwa.Index].Value.ToString() + " ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                {
                    SqlTransaction trans = null;
                    try
                    {
                        string komunikat = "";
                        // -255 is both the starting value and the lowest failure band. If the
                        // procedure leaves it unchanged, the delete is treated as an unexpected
                        // error.
                        short result = -255;
                        this.Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();
                        SQL.Finanse.Automaty.FinAutomat.pFinAutomat_del(App.SQLConnection, trans, (long)row.Cells[dtg_automat_automat_id.Index].Value, PS_Usr.Nazwa, ref result, ref komunikat);
                        // The cursor is reset before any message box, so dialogs never appear
                        // under the wait cursor.
                        this.Cursor = Cursors.Default;

                        // Three bands: -255 or lower rolls back with the generic text even when
                        // komunikat is set; -254 to -100 rolls back and shows komunikat or the
                        // generic text; above -100 commits. Example: result -150 with an empty
                        // komunikat rolls back and shows the generic message.
                        if (result <= -255)
                        {
                            trans.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania automatu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (result <= -100)
                        {
                            trans.Rollback();
                            if (string.IsNullOrEmpty(komunikat))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania automatu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            trans.Commit();
                            if (!string.IsNullOrEmpty(komunikat))
                            {
                                MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // Runs only after a commit. It reloads the automat grid for the
                            // deleted automat's id through dtg_automat_load.
                            dtg_automat_load((long)row.Cells[dtg_automat_automat_id.Index].Value);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The rollback is wrapped because trans may be null or already ended when
                        // the exception was raised. The cursor is reset again here because the
                        // exception may have come before the earlier reset.
                        try
                        {
                            trans.Rollback();
                        }
                        catch { }
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "usuwania automatu", ex);
                    }
                }
            }
        }
    }
}
