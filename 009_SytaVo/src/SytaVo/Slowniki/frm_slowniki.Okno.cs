/*
 * Manages several dictionary tabs in one MDI list form: reference grids for units of measure and
 * their conversions, cash desks, countries, warehouses, payment types and more. Switching tabs
 * reloads that tab's grid, gives it focus and runs its selection handler by hand. The delete
 * action is chosen from whichever grid has focus or whichever tab is selected. Edit methods open
 * an MDI child editor, disable this form until the editor closes, then reload the affected row by
 * the id the editor returns. Deletes ask for confirmation, run a stored-procedure wrapper inside a
 * transaction on the shared App.SQLConnection, then commit or roll back based on the returned rc
 * code and reload the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization.Json;
using System.Data.SqlClient;
using SytaVo;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Controls;

namespace SytaVo.Slowniki
{
    public partial class frm_slowniki : FormList
    {

        /// <summary>
        /// Re-evaluated every time the getter is read, so the answer follows the current focus and
        /// selection. Grids are checked in a fixed order and the first match wins. Each returned
        /// delegate reads SelectedRows[0] only when it is invoked, not when the getter runs. The
        /// getter returns null when no grid qualifies.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                // Most grids need exactly one selected row and keyboard focus. Multi-row
                // selections therefore offer no delete.
                if (dtg_jm.SelectedRows.Count == 1 && dtg_jm.Focused)
                    return delegate(object sender, EventArgs e) { usun_jm(dtg_jm.SelectedRows[0]); };
                if (dtg_przelicznik.SelectedRows.Count == 1 && dtg_przelicznik.Focused)
                    return delegate(object sender, EventArgs e) { dtg_przelicznik_dell(dtg_przelicznik.SelectedRows[0]); };
                if (dtg_lista_kasa.SelectedRows.Count == 1 && dtg_lista_kasa.Focused)
                    return delegate(object sender, EventArgs e) { usun_kasa(dtg_lista_kasa.SelectedRows[0]); };
                if (dtg_lista_kraj.SelectedRows.Count == 1 && dtg_lista_kraj.Focused)
                    return delegate(object sender, EventArgs e) { usun_kraj(dtg_lista_kraj.SelectedRows[0]); };
                if (dtg_magazyn.SelectedRows.Count == 1 && dtg_magazyn.Focused)
                    return delegate(object sender, EventArgs e) { dtg_magazyn_del(dtg_magazyn.SelectedRows[0]); };
                if (dtg_mskl.SelectedRows.Count == 1 && dtg_mskl.Focused)
                    return delegate(object sender, EventArgs e) { dtg_mskl_del(dtg_mskl.SelectedRows[0]); };
                // The tree only qualifies when its SelectedValue is boxed as a long; the cast
                // inside the delegate relies on this check. The node text goes along so the delete
                // can name the item.
                if (trv_mskl.SelectedValue is long && trv_mskl.Focused)
                    return delegate(object sender, EventArgs e) { trv_mskl_del((long)trv_mskl.SelectedValue, trv_mskl.SelectedNode.Text); };
                if (dtg_lista_platnosctyp.SelectedRows.Count == 1 && dtg_lista_platnosctyp.Focused)
                    return delegate(object sender, EventArgs e) { usun_platnosctyp(dtg_lista_platnosctyp.SelectedRows[0]); };
                // The two description grids also exclude the placeholder new row. That row has no
                // stored record behind it to delete.
                if (dtg_opis_ksi_zak.SelectedRows.Count == 1 && !(dtg_opis_ksi_zak.SelectedRows[0].IsNewRow) && dtg_opis_ksi_zak.Focused)
                    return delegate(object sender, EventArgs e) { usun_opis_ksi_zak(dtg_opis_ksi_zak.SelectedRows[0]); };
                if (dtg_opis_ksi_spr.SelectedRows.Count == 1 && !(dtg_opis_ksi_spr.SelectedRows[0].IsNewRow) && dtg_opis_ksi_spr.Focused)
                    return delegate(object sender, EventArgs e) { usun_opis_ksi_spr(dtg_opis_ksi_spr.SelectedRows[0]); };
                if (dtg_uskarbowe.SelectedRows.Count == 1 && dtg_uskarbowe.Focused)
                    return delegate(object sender, EventArgs e) { usun_uSkarbowy(dtg_uskarbowe.SelectedRows[0]); };
                // The currency grid is matched through the form's ActiveControl rather than the
                // grid's own Focused flag.
                if (this.ActiveControl == dtg_waluta && dtg_waluta.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e) { usunWalute(dtg_waluta.SelectedRows[0]); };
                // ContainsFocus also holds while a cell editor inside the grid has focus, so
                // delete stays available during cell editing.
                if (dtg_slownik.ContainsFocus && dtg_slownik.SelectedRows.Count == 1)
                    return delegate(object ss,EventArgs ee) { dtg_slownik_dell(dtg_slownik.SelectedRows[0]); };
                // Entries of the selected dictionary can only be deleted when that dictionary's
                // czy_sql cell is false. When it is true, this branch is skipped and delete falls
                // through to the later checks.
                if (dtg_slownik_poz.ContainsFocus && dtg_slownik_poz.SelectedRows.Count == 1 && dtg_slownik.SelectedRows.Count == 1 && !((bool)dtg_slownik.SelectedRows[0].Cells[dtg_slownik_czy_sql.Index].Value))
                    return delegate(object ss, EventArgs ee) { dtg_slownik_poz_dell(dtg_slownik_poz.SelectedRows[0]); };
                // The last three cases depend on the selected tab, not on focus. Their grids
                // qualify as soon as their tab is shown and one row is selected.
                if (tabControl1.SelectedTab == tab_dokopis && dtg_dok_opis.SelectedRows.Count == 1)
                    return delegate(object ss, EventArgs ee) { dtg_dok_opis_dell(dtg_dok_opis.SelectedRows[0]); };
                if(tabControl1.SelectedTab == tabp_sysrun && dtg_sysrun.SelectedRows.Count == 1)
                    return delegate(object ss, EventArgs ee) { dtg_sysrun_dell(dtg_sysrun.SelectedRows[0]); };
                if(tabControl1.SelectedTab == tabp_obiektatr && dtg_obiektatr.SelectedRows.Count == 1)
                    return delegate(object ss, EventArgs ee) { dtg_obiektatr_dell(dtg_obiektatr.SelectedRows[0]); };
                return null;
            }
        }
        /// <summary>
        /// AutoGenerateColumns is turned off so each grid shows only its designer columns. The code
        /// reads cells by those columns' Index values, such as dtg_jm_jm_id.Index.
        /// </summary>
        public frm_slowniki()
        {
            InitializeComponent();

            dtg_jm.AutoGenerateColumns = false;
            dtg_przelicznik.AutoGenerateColumns = false;
            dtg_lista_kasa.AutoGenerateColumns = false;
            dtg_lista_kraj.AutoGenerateColumns = false;
            dtg_lista_platnosctyp.AutoGenerateColumns = false;
            dtg_magazyn.AutoGenerateColumns = false;
            dtg_magazyn_wybrane.AutoGenerateColumns = false;
            dtg_magazyn_dowyboru.AutoGenerateColumns = false;
            dtg_mskl.AutoGenerateColumns = false;
            dtg_opis_ksi_zak.AutoGenerateColumns = false;
            dtg_opis_ksi_spr.AutoGenerateColumns = false;
            dtg_uskarbowe.AutoGenerateColumns = false;
            dtg_vat.AutoGenerateColumns = false;
            dtg_waluta.AutoGenerateColumns = false;
            dtg_slownik.AutoGenerateColumns = false;
            dtg_slownik_poz.AutoGenerateColumns = false;
            dtg_dok_opis.AutoGenerateColumns = false;
            dtg_sysrun.AutoGenerateColumns = false;
            dtg_obiektatr.AutoGenerateColumns = false;

            // One shared handler refreshes the top menu whenever a listed grid gains focus. The
            // menu reads DellItemClick, whose answer depends on focus.
            EventHandler evh = (ss, ee) => OnTopMenuItemsChanged();

            dtg_jm.GotFocus += new EventHandler(evh);
            dtg_przelicznik.GotFocus += new EventHandler(evh);
            dtg_lista_kasa.GotFocus += new EventHandler(evh);
            dtg_lista_kraj.GotFocus += new EventHandler(evh);
            dtg_lista_platnosctyp.GotFocus += new EventHandler(evh);
            dtg_magazyn.GotFocus += new EventHandler(evh);
            dtg_mskl.GotFocus += new EventHandler(evh);
            dtg_opis_ksi_zak.GotFocus += new EventHandler(evh);
            dtg_opis_ksi_spr.GotFocus += new EventHandler(evh);
            dtg_uskarbowe.GotFocus += new EventHandler(evh);
            dtg_vat.GotFocus += new EventHandler(evh);
            dtg_slownik.GotFocus += new EventHandler(evh);
            dtg_slownik_poz.GotFocus += new EventHandler(evh);
            dtg_dok_opis.GotFocus += new EventHandler(evh);
            dtg_sysrun.GotFocus += new EventHandler(evh);
            dtg_obiektatr.GotFocus += new EventHandler(evh);
            dtg_uskarbowe_clear_details();
        }
        protected override void OnShown(EventArgs e)
        {
            //W przypadku odpalenia w MdiPółrdzeniu formatka nie ma focusa ?Dlaczego windows przydzielają focus w takiej rzeczywistości ?
            base.OnShown(e);
            // Pending window messages are processed first, so the form is fully shown before the
            // first tab's data load and focus call run.
            Application.DoEvents();
            // Raises the tab handler by hand so the tab that is visible at startup gets loaded.
            // Without this call, its grid would stay empty until the user switched tabs.
            tabControl1_SelectedIndexChanged(null,null);
        }
    
        /// <summary>
        /// Each branch follows the same steps. It calls load(0) for a full reload and focuses the
        /// grid so the focus checks in DellItemClick match. It then calls the selection handler
        /// directly, so dependent data and the menu match the freshly bound rows. Tabs without a
        /// branch here load nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tab_jm)
            {
                dtg_lista_jm_load(0);
                dtg_jm.Focus();
                dtg_lista_jm_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_kasa)
            {
                dtg_lista_kasa_load(0);
                dtg_lista_kasa.Focus();
                dtg_lista_kasa_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_kraj)
            {
                dtg_lista_kraj_load(0);
                dtg_lista_kraj.Focus();
                dtg_lista_kraj_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_magazyn)
            {
                dtg_magazyn_load(0);
                dtg_magazyn.Focus();
                dtg_magazyn_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_mskl)
            {
                dtg_mskl_load(0);
                dtg_mskl.Focus();
                dtg_mskl_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_platnosctyp)
            {
                dtg_lista_platnosctyp_load(0);
                dtg_lista_platnosctyp.Focus();
                dtg_lista_platnosctyp_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_opis_ksi_zak)
            {
                dtg_opis_ksi_zak_load(0);
                dtg_opis_ksi_zak.Focus();
                dtg_opis_ksi_zak_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_opis_ksi_spr)
            {
                dtg_opis_ksi_spr_load(0);
                dtg_opis_ksi_spr.Focus();
                dtg_opis_ksi_spr_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_vat)
            {
                dtg_vat_load(0);
                dtg_vat.Focus();
                dtg_vat_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_uSkarbowe)
            {
                dtg_uskarbowe_load(0);
                dtg_uskarbowe.Focus();
                dtg_uskarbowe_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_waluta)
            {
                dtg_waluta_load(0);
                dtg_waluta.Focus();
                dtg_waluta_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tabp_slownik)
            {
                dtg_slownik_load(0);
                dtg_slownik.Focus();
                dtg_slownik_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tab_dokopis)
            {
                dtg_dok_opis_load(0);
                dtg_dok_opis.Focus();
                dtg_dok_opis_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tabp_sysrun)
            {
                dtg_sysrun_load(0);
                dtg_sysrun.Focus();
                dtg_sysrun_SelectionChanged(null, null);
            }
            else if (tabControl1.SelectedTab == tabp_obiektatr)
            {
                dtg_obiektatr_load(0);
                dtg_obiektatr.Focus();
                dtg_obiektatr_SelectionChanged(null, null);
            }
            // The download button is shown only on the tax-office tab and is hidden on every other
            // tab.
            btn_pobierz.Visible = tabControl1.SelectedTab == tab_uSkarbowe;
        }

        private void btn_pobierz_Click(object sender, EventArgs e)
        {
            // Repeats the tab check, so a click that arrives while another tab is selected does
            // nothing.
            if (tabControl1.SelectedTab == tab_uSkarbowe)
            {
                dtg_uskarbowe_pobierz();
            }
        }

        /// <summary>
        /// A null row means a new unit: id 0 is passed to the editor. Otherwise the id is taken
        /// from the selected row's id cell.
        /// </summary>
        private void Edytuj_jm(DataGridViewRow row)
        {
            // Runs when the editor closes. It always re-enables this form, but reloads only when
            // the editor ended with OK and this form still exists. The reload passes the editor's
            // Jm_id, so only that row is fetched and merged into the grid.
            FormClosedEventHandler evh = delegate(object ss, FormClosedEventArgs ee)
            {
                this.Enabled = true;
                frm_jm_edit f = ss as frm_jm_edit;
                if (!this.IsDisposed && f != null && f.DialogResult == DialogResult.OK)
                {
                    dtg_lista_jm_load(f.Jm_id);
                }
            };

            long jm_id = 0;
            if (row != null)
            { jm_id = (long)row.Cells[dtg_jm_jm_id.Index].Value; }

            frm_jm_edit jm = App.OknoGlowne.ShowMdiChildForm(new frm_jm_edit(jm_id), this);
            // The handler is removed before it is added. If ShowMdiChildForm returns a form that
            // already carries an equal handler, it then runs once, not twice.
            jm.FormClosed -= evh;
            jm.FormClosed += evh;
            // This list stays disabled while the editor is open, so no second edit or delete can
            // start. The close handler is the only place that enables it again.
            this.Enabled = false;
        }

        /// <summary>
        /// Asks for confirmation, then deletes the unit through Jm.pJm_del in its own transaction.
        /// The id, the symbol and the current user name are passed. The procedure reports back
        /// through the rc code and err_msg.
        /// </summary>
        private void usun_jm(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć jednostkę miary " + row.Cells[dtg_jm_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                SqlTransaction transakcja_sql = null;
                try
                {
                    short rc = 0;
                    string err_msg = "";
                    transakcja_sql = App.SQLConnection.BeginTransaction();
                    Jm.pJm_del(App.SQLConnection, transakcja_sql, (long)row.Cells[dtg_jm_jm_id.Index].Value, (string)row.Cells[dtg_jm_symbol.Index].Value, PS_Usr.Nazwa, ref rc, ref err_msg);
                    // A server message is always shown. Its icon is Error when rc is below -100
                    // and Information otherwise. With an empty message, only rc below -100
                    // produces the generic error text.
                    if (!string.IsNullOrEmpty(err_msg))
                        MessageBox.Show(this, err_msg, this.Text, MessageBoxButtons.OK, (rc < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information));
                    else if (rc < -100)
                        MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania jednostki miar !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Only rc below -100 rolls back. For example, rc -101 rolls back, while -100
                    // or 0 commits, with any server message already shown as information.
                    if (rc < -100)
                    {
                        transakcja_sql.Rollback();
                    }
                    else
                        transakcja_sql.Commit();
                }
                catch (Exception ex)
                {
                    // transakcja_sql is still null when BeginTransaction itself threw, so there is
                    // nothing to roll back.
                    if (transakcja_sql != null)
                    {
                        // Errors from the rollback are swallowed, so the message shows the
                        // exception that caused the failure.
                        try { transakcja_sql.Rollback(); }
                        catch { }
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania jednostki miar !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Runs after both success and failure, reloading this one id so the grid matches
                // the database. The id is read from the row before the reload changes the grid.
                dtg_lista_jm_load((long)row.Cells[dtg_jm_jm_id.Index].Value);
            }
        }

        /// <summary>
        /// Builds a filter expression from the symbol and name filter boxes and applies it to the
        /// grid's BindingSource. Any exception is swallowed. For example, before the first load the
        /// DataSource is not a BindingSource, so source is null.
        /// </summary>
        private void filtr_jm_FilterChange(object sender, EventArgs e)
        {
            try
            {
                BindingSource source = dtg_jm.DataSource as BindingSource;
                source.Filter = GridFiltrTextBox.ComputeFilter(filtr_jm_symbol, filtr_jm_nazwa);
            }
            catch { }
        }

        /// <summary>
        /// With id 0, the full list is fetched and bound through a new BindingSource. With a
        /// nonzero id, only that record is fetched and passed to AppUtils together with the id
        /// column. The grid's existing binding is kept rather than replaced.
        /// </summary>
        private void dtg_lista_jm_load(long jm_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable lista = Jm.pJm_lst(App.SQLConnection, jm_id);
                if (jm_id == 0)
                {
                    dtg_jm.DataSource = new BindingSource(lista, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_jm, dtg_jm_jm_id, jm_id, lista, true);
                }
                // The cursor is reset on both paths. The catch shows the error instead of letting
                // it escape the event handler.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych jednostek miar !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtg_lista_jm_MouseClick(object sender, MouseEventArgs e)
        {
            // Selecting the grid first gives it focus, so the focus-based checks in DellItemClick
            // and the context menu see this grid.
            dtg_jm.Select();
            // Only a single right-click opens the menu. A click on a row selects just that row. A
            // click outside any row keeps the current selection.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_jm.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_jm.ClearSelection();
                    dtg_jm.Rows[hit.RowIndex].Selected = true;
                }
                // PrepareContextMenu supplies the shared items. A separator is added only when
                // there are shared items to separate.
                ContextMenuStrip context = PrepareContextMenu();
                if (dtg_jm.SelectedRows.Count == 1)
                {
                    if (context.Items.Count > 0)
                        context.Items.Add(new ToolStripSeparator());
                    // The precision update is offered only when exactly one unit is selected. The
                    // lambda reads that row again when it is clicked.
                    context.Items.Add("Aktualizuj precyzje w indeksach", Images.Synchonize, (ss, ee) =>
                    {
                        // Button2 makes No the default, because the change to item records cannot
                        // be undone.
                        if (MessageBox.Show(this, "Uwaga !" + Environment.NewLine + "Uruchomiono funkcję aktualizacji precyzji dla indeksów" +
                                              Environment.NewLine + "na podstawie precyzji jednostki miary !" + Environment.NewLine + Environment.NewLine +
                                              "Operacja jest nieodwracalna !" + Environment.NewLine + Environment.NewLine + "Dokonać modyfikacji zapisów na indeksach ?"
                                             , "Prezycja", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                            return;
                        SqlTransaction transakcja_sql = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            short rc = 0;
                            string err_msg = "";
                            transakcja_sql = App.SQLConnection.BeginTransaction();
                            // Pushes the selected unit's precision value onto the item records,
                            // inside one transaction. The precision cell is cast to short, so the
                            // column must hold a short.
                            Jm.pJmPrecyzja2Towar(App.SQLConnection, transakcja_sql,
                                (long)dtg_jm.SelectedRows[0].Cells[dtg_jm_jm_id.Index].Value,
                                (short)dtg_jm.SelectedRows[0].Cells[dtg_jm_precyzja.Index].Value,
                                PS_Usr.Nazwa,
                                ref rc, ref err_msg);
                            this.Cursor = Cursors.Default;
                            // Here rc of -100 or lower rolls back. An empty server message is
                            // replaced with a generic save error, and the method returns before
                            // Commit.
                            if (rc <= -100)
                            {
                                transakcja_sql.Rollback();
                                if(string.IsNullOrEmpty(err_msg))
                                    err_msg = "Wystąpił nieznany bład podczas zapisu danych !";
                                MessageBox.Show(this, err_msg,"Zapis danych",MessageBoxButtons.OK,MessageBoxIcon.Error);
                                return;
                            }
                            transakcja_sql.Commit();
                            // A server message that arrives after a successful commit is shown
                            // only as information.
                            if (!string.IsNullOrEmpty(err_msg))
                                MessageBox.Show(this, err_msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            // If BeginTransaction threw, Rollback on the null reference throws.
                            // The empty catch absorbs that, so App.OnError still reports the first
                            // exception.
                            try { transakcja_sql.Rollback(); }
                            catch { }
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "aktualizacji precyzji indeksów", ex);
                        }
                    }
                    );
                }

                // The menu opens at the mouse position, relative to the grid.
                context.Show(dtg_jm, e.Location);
            }
        }

        private void dtg_lista_jm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on a row selects only that row and raises the inherited
            // EditItemClick. Editing then goes through the same path as the toolbar. Clicks on
            // headers or empty space are ignored.
            DataGridView.HitTestInfo hit = dtg_jm.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                dtg_jm.ClearSelection();
                dtg_jm.Rows[hit.RowIndex].Selected = true;
                if (EditItemClick != null)
                    EditItemClick(this, e);
            }
        }

        private void dtg_lista_jm_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_jm_SelectionChanged(object sender, EventArgs e)
        {
            // With no single selected unit the id stays 0. The conversion grid is then loaded with
            // (0, 0), which unbinds it and leaves it empty.
            long jm_id = 0;
            if (dtg_jm.SelectedRows.Count == 1)
                jm_id = (long)dtg_jm.SelectedRows[0].Cells[dtg_jm_jm_id.Index].Value;
            // Passing conversion id 0 asks for the full conversion list of this unit.
            dtg_przelicznik_load(jm_id,0);
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_jm_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row appearance comes from the shared VisualSettings routine used by the other grids.
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// jm_id from the caller is used only for a new conversion. When a row is given, both the
        /// conversion id and the unit id come from that row instead.
        /// </summary>
        private void dtg_przelicznik_edit(DataGridViewRow row, long jm_id)
        {
            // On OK, the close handler reloads with the editor's unit and conversion ids. A
            // nonzero conversion id makes the load merge that single row.
            FormClosedEventHandler evh = delegate(object ss, FormClosedEventArgs ee)
            {
                this.Enabled = true;
                frm_przelicznik_edit f = ss as frm_przelicznik_edit;
                if (!this.IsDisposed && f != null && f.DialogResult == DialogResult.OK)
                {
                    dtg_przelicznik_load(f.Jm_id, f.Przelicznik_id);
                }
            };

            long przelicznik_id = 0;
            if (row != null)
            { przelicznik_id = (long)row.Cells[dtg_przelicznik_przelicznik_id.Index].Value; jm_id = (long)row.Cells[dtg_przelicznik_jm_id.Index].Value; }

            frm_przelicznik_edit przel = App.OknoGlowne.ShowMdiChildForm(new frm_przelicznik_edit(jm_id, przelicznik_id), this);
            przel.FormClosed -= evh;
            przel.FormClosed += evh;
            this.Enabled = false;
        }

        private void dtg_przelicznik_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć przelicznik " + row.Cells[dtg_przelicznik_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                SqlTransaction transakcja_sql = null;
                try
                {
                    short rc = 0;
                    string err_msg = "";
                    transakcja_sql = App.SQLConnection.BeginTransaction();
                    // Example: a conversion with id 15 is passed by ref as -15. The negative sign,
                    // not a separate delete call, selects the delete.
                    long przelicznik_id = -(long)row.Cells[dtg_przelicznik_przelicznik_id.Index].Value;
                    Jm.pJmPrzelicz(App.SQLConnection, transakcja_sql, ref przelicznik_id //ponieważ przelicznikId jest ujemny to działa jak kasowanie
                        , (long)row.Cells[dtg_przelicznik_przelicznik_id.Index].Value
                        , (long)row.Cells[dtg_przelicznik_przelicznik_id.Index].Value
                        , (decimal)row.Cells[dtg_przelicznik_mnoznik.Index].Value, ref rc, ref err_msg);

                    // Messages and commit or rollback follow the same rc rules as the unit delete:
                    // below -100 is an error and rolls back.
                    if (!string.IsNullOrEmpty(err_msg))
                        MessageBox.Show(this, err_msg, this.Text, MessageBoxButtons.OK, (rc < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information));
                    else if (rc < -100)
                        MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania przelicznika !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (rc < -100)
                    {
                        transakcja_sql.Rollback();
                    }
                    else
                        transakcja_sql.Commit();

                }
                catch (Exception ex)
                {
                    if (transakcja_sql != null)
                    {
                        try { transakcja_sql.Rollback(); }
                        catch { }
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania przelicznika!\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reloads with unit 0 and this conversion id, so only this record is fetched and
                // merged.
                dtg_przelicznik_load(0, (long)row.Cells[dtg_przelicznik_przelicznik_id.Index].Value);
            }
        }

        /// <summary>
        /// Three cases. (0, 0) clears the grid without a query. (5, 0) binds every conversion of
        /// unit 5. (0, 15) or (5, 15) fetches conversion 15 and merges it through AppUtils into the
        /// existing grid.
        /// </summary>
        private void dtg_przelicznik_load(long jm_id, long przelicznik_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (jm_id == 0 && przelicznik_id == 0)
                {
                    dtg_przelicznik.DataSource = null;
                }
                else
                {
                    DataTable lista = Jm.pJmPrzelicz_lst(App.SQLConnection, null, jm_id, przelicznik_id);
                    if (przelicznik_id == 0)
                    {
                        dtg_przelicznik.DataSource = new BindingSource(lista, null);
                    }
                    else
                    {
                        AppUtils.AddDellDataRowToDataGridView(dtg_przelicznik, dtg_przelicznik_przelicznik_id, przelicznik_id, lista, true);
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych przeliczników !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same right-click selection as the unit grid. The menu comes from the shared
        /// ShowContextMenu, with no extra items.
        /// </summary>
        private void dtg_przelicznik_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_przelicznik.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_przelicznik.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_przelicznik.ClearSelection();
                    dtg_przelicznik.Rows[hit.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_przelicznik, e.Location);
            }
        }

        private void dtg_przelicznik_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dtg_przelicznik.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                dtg_przelicznik.ClearSelection();
                dtg_przelicznik.Rows[hit.RowIndex].Selected = true;
                if (EditItemClick != null)
                    EditItemClick(this, e);
            }
        }

        private void dtg_przelicznik_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// The conversion grid has no dependent grid, so a selection change only refreshes the top
        /// menu.
        /// </summary>
        private void dtg_przelicznik_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_przelicznik_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }


        /// <summary>
        /// A null row means a new cash desk with id 0. The editor is opened through the MDI parent
        /// cast to frm__okno_glowne, not through App.OknoGlowne. If the parent is some other type,
        /// the cast yields null.
        /// </summary>
        private void Edytuj_kasa(DataGridViewRow row)
        {
            FormClosedEventHandler evh = delegate(object ss, FormClosedEventArgs ee)
              {
                  this.Enabled = true;
                  frm_kasa_edit f = ss as frm_kasa_edit;
                  // On OK, only the cash desk returned in the editor's Kasa_id is reloaded.
                  if (!this.IsDisposed && f != null && f.DialogResult == DialogResult.OK)
                  {
                      dtg_lista_kasa_load(f.Kasa_id);
                  }
              };

            long jedn_id = 0;
            if (row != null)
            { jedn_id = (long)row.Cells[dtg_lista_kasa_id.Index].Value; }

            frm_kasa_edit kasa_edit = (this.MdiParent as frm__okno_glowne).Show_frm_kasa_edit(jedn_id);
            kasa_edit.FormClosed -= evh;
            kasa_edit.FormClosed += evh;
            // As with units, this form stays disabled until the editor's close handler runs.
            this.Enabled = false;
        }

        /// <summary>
        /// Deletes a cash desk through Kasa.pKasa_del with its id, symbol and the current user. The
        /// transaction, messages and rc below -100 rollback rule match the unit delete.
        /// </summary>
        private void usun_kasa(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć kasę " + row.Cells[dtg_kasa_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                SqlTransaction transakcja_sql = null;
                try
                {
                    short rc = 0;
                    string err_msg = "";
                    transakcja_sql = App.SQLConnection.BeginTransaction();
                    // The symbol cell is cast to string. A DBNull value there would throw, and
                    // that exception lands in the catch below, which rolls back.
                    Kasa.pKasa_del(App.SQLConnection, transakcja_sql, (long)row.Cells[dtg_lista_kasa_id.Index].Value,(string)row.Cells[dtg_kasa_symbol.Index].Value,PS_Usr.Nazwa, ref rc, ref err_msg);
                    if (!string.IsNullOrEmpty(err_msg))
                        MessageBox.Show(this, err_msg, this.Text, MessageBoxButtons.OK, (rc < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information));
                    else if (rc < -100)
                        MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (rc < -100)
                    {
                        transakcja_sql.Rollback();
                    }
                    else
                        transakcja_sql.Commit();

                }
                catch (Exception ex)
                {
                    if (transakcja_sql != null)
                    {
                        try { transakcja_sql.Rollback(); }
                        catch { }
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reloads the deleted id whether the delete succeeded or failed, so the grid
                // reflects what the database now holds for that row.
                dtg_lista_kasa_load( (long)row.Cells[dtg_lista_kasa_id.Index].Value);
            }
        }
    }
}
