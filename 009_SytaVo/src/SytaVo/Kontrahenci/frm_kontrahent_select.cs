/*
 * Shows a list of counterparty rows loaded from the database in a grid and returns the chosen row
 * as a Kontrahent with DialogResult OK. Column-aligned filter text boxes, a tree of types and a
 * "Wybrani kontrahenci" checkbox together build one BindingSource filter. Editing opens an edit
 * form through the main MDI window and disables this form until that form closes. Afterwards only
 * the edited row is reloaded, and a newly added record is selected at once. OnShown fixes the
 * loading order: size, type tree, all rows, filter, then preselection. A static field shared by
 * all instances remembers which filter box was left last.
 */
using SytaVo.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Kontrahenci
{
    public class frm_kontrahent_select : SytaVo.Controls.FormList, Ifrm_kontrahent_select
    {
        /// <summary>
        /// Shared by every instance. The constructor sets it to filtr_symbol's name on first use
        /// and appends the initial filter text to the box it names; Left or Back in the grid
        /// returns focus to that box.
        /// </summary>
        private static string _lastActivControl;

        /// <summary>
        /// Id to preselect in OnShown. While "Wybrani kontrahenci" is checked, the filter also
        /// keeps this id visible through an OR clause.
        /// </summary>
        private long _kontrahent_id;
        /// <summary>
        /// Set only by wybierz, just before the form closes with OK.
        /// </summary>
        private Kontrahent _selectedKontrahnet;

        /// <summary>
        /// When true, SelectItemClick requires the hidden aktywny cell to be true, and wybierz
        /// requires Blokada to be false.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool OnlyActive { get; set; } = true;

        /// <summary>
        /// These three have no initializer, so they start false until the caller sets them,
        /// whatever the DefaultValue attribute says.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool CzyEdit { get; set; }

        [System.ComponentModel.DefaultValue(true)]
        public bool CzyAdd { get; set; }

        [System.ComponentModel.DefaultValue(true)]
        public bool CzyDel { get; set; }

        public Kontrahent SelectedKontrahnet
        {
            get { return _selectedKontrahnet; }
            set { _selectedKontrahnet = value; }
        }

        public string TextFilter
        {
            get
            {
                return filtr_symbol.Text;
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public string NIPFiltr { get; set; }

        /// <summary>
        /// Returns null when adding is off; otherwise it opens the editor with no row, meaning a
        /// new record.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (!CzyAdd)
                {
                    return null;
                }
                else
                    return (object sender, EventArgs e) =>
                    {
                        Edytuj(null);
                    };
            }
        }

        /// <summary>
        /// Offered only when editing is allowed and exactly one row is selected.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (CzyEdit && dtg_lista.SelectedRows.Count == 1)
                    return (object sender, EventArgs e) =>
                    {
                        Edytuj(dtg_lista.SelectedRows[0]);
                    };
                else
                    return null;
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Needs exactly one selected row that is active, or OnlyActive turned off. The handler
        /// passes the underlying DataRow, not the grid cells.
        /// </summary>
        public override EventHandler SelectItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1 && ((Boolean)dtg_lista.SelectedRows[0].Cells[dtg_lista_aktywny.Index].Value || !OnlyActive))
                    return (Object sender, EventArgs e) =>
                    {
                        wybierz(((DataRowView)dtg_lista.SelectedRows[0].DataBoundItem).Row);
                    };
                else
                    return null;
            }
        }

        /// <summary>
        /// Kontrahent.Parse takes a table, so the bound table's schema is cloned and the one row is
        /// imported into it. If parsing does not give exactly one item, or the item is blocked
        /// while OnlyActive is set, the form silently stays open.
        /// </summary>
        private void wybierz(DataRow row)
        {
            DataTable table = ((DataTable)((BindingSource)dtg_lista.DataSource).DataSource).Clone();
            table.ImportRow(row);
            List<Kontrahent> kr = Kontrahent.Parse(table);
            if (kr.Count == 1 && (!kr[0].Blokada || !OnlyActive))
            {
                _selectedKontrahnet = kr[0];
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            return;
        }

        private void Edytuj(DataGridViewRow row)
        {
            // Runs when the edit form closes. It re-enables this form, and after OK reloads just
            // that id. For a new record (row null) it finds the row with the returned id and calls
            // wybierz, which closes this form.
            FormClosedEventHandler OnEdytujClosed = (object ss, FormClosedEventArgs ee) =>
            {
                this.Enabled = true;
                SytaVo.Kontrahenci.frm_kontrahent_edit frm = ss as frm_kontrahent_edit;
                if (!this.IsDisposed && frm != null && frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    dtg_lista_load(frm.Kontrahent_id);
                    if (row == null)
                        if (dtg_lista.DataSource is BindingSource)
                            foreach (DataRow r in ((DataTable)((BindingSource)dtg_lista.DataSource).DataSource).Rows)
                                if (frm.Kontrahent_id.Equals(r[dtg_lista_kontrahent_id.DataPropertyName]))
                                {
                                    wybierz(r);
                                }
                }
            };

            // Editing passes the row's id. Adding passes the type selected in the tree, when its
            // value is an Int64, so the new record starts with that type. Otherwise both stay 0.
            long rodzaj_id = 0;
            long kontrahent_id = 0;
            if (row != null)
                kontrahent_id = (Int64)row.Cells[dtg_lista_kontrahent_id.Index].Value;
            else if (filtr_rodzaj.SelectedValue is Int64)
                rodzaj_id = (Int64)filtr_rodzaj.SelectedValue;

            frm_kontrahent_edit frmEd = ((SytaVo.frm__okno_glowne)this.MdiParent).Show_frm_kontrahent_edit(rodzaj_id, kontrahent_id);
            // A filter text of exactly 10 characters is handed to the editor as the NIP.
            if (filtr_nip_pesel.Text.Length == 10)
                frmEd.SetNip(filtr_nip_pesel.Text);
            frmEd.FormClosed -= new FormClosedEventHandler(OnEdytujClosed);
            frmEd.FormClosed += new FormClosedEventHandler(OnEdytujClosed);
            // Disabled until OnEdytujClosed runs, so no second editor or selection can start
            // meanwhile.
            this.Enabled = false;
        }

        /// <summary>
        /// The initial text goes into the last-used filter box only if that box is a
        /// GridFiltrTextBox inside softinPanel1, and that box then takes focus. A system parameter
        /// can switch the symbol filter to match from the start of the text.
        /// </summary>
        public frm_kontrahent_select(Int64 kontrahent_id, string filtr)
        {
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;
            if (string.IsNullOrEmpty(_lastActivControl))
            {
                _lastActivControl = this.filtr_symbol.Name;
            }
            _kontrahent_id = kontrahent_id;
            foreach (Control c in softinPanel1.Controls)
            {
                if (c.Name == _lastActivControl && c is SytaVo.Controls.GridFiltrTextBox)
                {
                    ((SytaVo.Controls.GridFiltrTextBox)c).AppendText(filtr);
                    c.Select();
                    break;
                }
            }
            if (App.Parametry.Sys.Czy_find_symbol_start)
            {
                this.filtr_symbol.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.TXTBegin;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Width is capped at 1260 and at the main window's MDI width minus Left. For example,
            // with a maximum of 1500 and Left 300 the width becomes 1200.
            this.Width = Math.Min(App.OknoGlowne.GetMdiChildMaxSize().Width - this.Left, 1260);
            dtg_lista_SetFilterWidth();
            // Lets the form paint before the blocking loads below.
            Application.DoEvents();
            filtr_rodzaj_load();
            dtg_lista_load(0);
            // Applied only after dtg_lista_load, because the filter is set on the BindingSource
            // that the load installs.
            dtg_lista_FiltrChanged(filtr_symbol, EventArgs.Empty);
            // Scrolls so the selected row sits 3 rows below the top. For example, index 10 gives a
            // first displayed row of 7, and index 2 gives 0.
            if (_kontrahent_id != 0)
            {
                dtg_lista.ClearSelection();
                foreach (DataGridViewRow row in dtg_lista.Rows)
                {
                    if ((long)row.Cells[dtg_lista_kontrahent_id.Index].Value == _kontrahent_id)
                    {
                        row.Selected = true;
                        if (row.Index > 3)
                            dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 3;
                        else
                            dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }

            // Attached after the initial focus is set, so from here on leaving any of the three
            // boxes records its name.
            filtr_symbol.Leave += new EventHandler(filtr_nazwa_Leave);
            filtr_nazwa.Leave += new EventHandler(filtr_nazwa_Leave);
            filtr_nip_pesel.Leave += new EventHandler(filtr_nazwa_Leave);
            // Setting the text here triggers the filter, since the data is already loaded.
            if (!string.IsNullOrEmpty(NIPFiltr))
                filtr_nip_pesel.Text = NIPFiltr;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            dtg_lista_SetFilterWidth();
        }


        /// <summary>
        /// Reached through KeyPreview. Enter (13) selects when a select handler exists, and Esc
        /// (27) closes with Cancel.
        /// </summary>
        private void frm_kontrahent_select_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && SelectItemClick != null)
            {
                SelectItemClick(this, e);
            }
            else if (e.KeyChar == 27)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Up and Down, from any control except the type tree, move the grid selection, so the user
        /// can type in a filter and still walk the results; returning true consumes the key. With
        /// no selection, both keys pick row 0. Scrolling keeps the selection within the top 7
        /// visible rows: with the first row at 0, moving to index 7 sets it to 1.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (this.ActiveControl != filtr_rodzaj && m.Msg == 0x0100)  //KeyDown
            {
                Keys key = (Keys)(m.WParam.ToInt32() & 0xFFFF);
                if (key == Keys.Down)
                {
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.Rows.Count > dtg_lista.SelectedRows[0].Index + 1)
                        {
                            Int32 act_row = dtg_lista.SelectedRows[0].Index;
                            if (dtg_lista.MultiSelect)
                            {
                                dtg_lista.Rows[act_row + 1].Selected = true;
                                dtg_lista.Rows[act_row].Selected = false;
                            }
                            else
                                dtg_lista.Rows[act_row + 1].Selected = true;
                        }
                    }
                    else if (dtg_lista.Rows.Count > 0)
                        dtg_lista.Rows[0].Selected = true;
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.SelectedRows[0].Index > (dtg_lista.FirstDisplayedScrollingRowIndex + 6))
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 6;
                        else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                    }
                    return true;
                }
                else if (key == Keys.Up)
                {
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.SelectedRows[0].Index > 0)
                        {
                            Int32 act_row = dtg_lista.SelectedRows[0].Index;
                            if (dtg_lista.MultiSelect)
                            {
                                dtg_lista.Rows[act_row - 1].Selected = true;
                                dtg_lista.Rows[act_row].Selected = false;
                            }
                            else
                                dtg_lista.Rows[act_row - 1].Selected = true;
                        }
                    }
                    else if (dtg_lista.Rows.Count > 0)
                        dtg_lista.Rows[0].Selected = true;
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.SelectedRows[0].Index > (dtg_lista.FirstDisplayedScrollingRowIndex + 6))
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 6;
                        else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                    }
                    return true;
                }
            }
            else if (ActiveControl == dtg_lista)
            {
                Keys k = (Keys)(m.WParam.ToInt32() & 0xFFFF);
                if (k == Keys.Left || k == Keys.Back)
                {
                    foreach (Control c in softinPanel1.Controls)
                    {
                        if (c.Name == _lastActivControl)
                        {
                            c.Select();
                            break;
                        }
                    }
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        /// <summary>
        /// Any load error is reported through App.OnError, not thrown, and the cursor is reset on
        /// both paths.
        /// </summary>
        private void filtr_rodzaj_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                App.ComboLoad(App.SQLConnection, null, filtr_rodzaj);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów kontrahenta", ex);
            }
        }

        private void trv_rodzaj_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dtg_lista_FiltrChanged(sender, null);
        }

        /// <summary>
        /// Every part is prefixed with " AND ", and the first 5 characters are removed at the end.
        /// For example, text filter X with the checkbox on and id 7 gives "X AND (czy_moje=1 OR
        /// kontrahent_id=7)". Any exception leaves the previous filter unchanged, for example the
        /// cast failing before the grid has its BindingSource.
        /// </summary>
        private void dtg_lista_FiltrChanged(object sender, EventArgs e)
        {
            try
            {
                string filter = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(filtr_symbol, filtr_nazwa, filtr_nip_pesel, filtr_adres_caly);
                if (!string.IsNullOrEmpty(filter))
                    filter = " AND " + filter;
                if (filtr_czy_moje.Checked)
                {
                    filter += " AND (czy_moje=1" + (_kontrahent_id > 0 ? " OR kontrahent_id=" + _kontrahent_id : "") + ")";
                }
                if (filtr_rodzaj.SelectedNode != null)
                {
                    // The IN list holds the selected type and all its descendants; the trailing
                    // comma is trimmed.
                    filter += " AND rodzaj_id IN (";
                    filter += getRodzajFiltr(filtr_rodzaj.SelectedNode);
                    filter = filter.TrimEnd(new char[] { ',' });
                    filter += ")";
                }
                if (!string.IsNullOrEmpty(filter))
                    filter = filter.Remove(0, 5);
                ((BindingSource)dtg_lista.DataSource).Filter = filter;
            }
            catch { }
        }

        /// <summary>
        /// Depth-first walk in which each value gets a trailing comma. A node 1 with children 2 and
        /// 3 gives "1,2,3,".
        /// </summary>
        private string getRodzajFiltr(TreeNode node)
        {
            string s = filtr_rodzaj.GetItemMember(node.Tag, filtr_rodzaj.ValueMember) + ",";
            foreach (TreeNode n in node.Nodes)
            {
                s += getRodzajFiltr(n);
            }
            return s;
        }

        private void filtr_nazwa_Leave(object sender, EventArgs e)
        {
            // Read by the constructor of the next instance and by the Left/Back key handling.
            _lastActivControl = ((Control)sender).Name;
        }

        /// <summary>
        /// Places each filter box over its column. The NIP box spans from the kraj column's left
        /// edge to the nip_pesel column's right edge, which relies on kraj having the lower index.
        /// For example, grid Left 224, kraj left 300 and nip right 412 give Left 523 and Width 113.
        /// </summary>
        private void dtg_lista_SetFilterWidth()
        {
            if (Object.Equals(null, dtg_lista)) return;
            for (int i = 0; i < dtg_lista.Columns.Count; i++)
            {
                Rectangle rec = dtg_lista.GetColumnDisplayRectangle(i, true);
                if (i == this.dtg_lista_symbol.Index)
                {
                    filtr_symbol.Left = dtg_lista.Left + rec.Left - 1;
                    filtr_symbol.Width = rec.Width + 1;
                }
                else if (i == this.dtg_lista_nazwa.Index)
                {
                    filtr_nazwa.Left = dtg_lista.Left + rec.Left - 1;
                    filtr_nazwa.Width = rec.Width + 1;
                }
                else if (i == this.dtg_lista_kraj.Index)
                {
                    filtr_nip_pesel.Left = dtg_lista.Left + rec.Left - 1;
                }
                else if (i == this.dtg_lista_nip_pesel.Index)
                {
                    filtr_nip_pesel.Width = dtg_lista.Left + rec.Right - filtr_nip_pesel.Left;
                }
                else if (i == this.dtg_lista_adres_caly.Index)
                {
                    filtr_adres_caly.Left = dtg_lista.Left + rec.Left - 1;
                    filtr_adres_caly.Width = rec.Width + 1;
                }
            }
        }

        /// <summary>
        /// Id 0 replaces the whole data source. Any other id passes the fetched rows to
        /// AddDellDataRowToDataGridView with the existing grid.
        /// </summary>
        private void dtg_lista_load(Int64 kontrahent_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable data = SytaVo.SQL.Kontrahent.pKontrahentWybor(App.SQLConnection, kontrahent_id, PS_Usr.UsrId);
                // A computed country-plus-NIP/PESEL column lets one filter box match either the
                // number alone or the number with its country prefix. The box's DataColumn is
                // pointed at it.
                DataColumn dc = data.Columns.Add("kraj_nip_pesel", typeof(string));
                filtr_nip_pesel.DataColumn = dc.ColumnName;
                foreach (DataRow r in data.Rows)
                {
                    r[dc] = r[dtg_lista_kraj.DataPropertyName].ToString() + r[dtg_lista_nip_pesel.DataPropertyName].ToString();
                }
                if (kontrahent_id == 0)
                    AppUtils.DataGridViewSetDataSource(dtg_lista, new BindingSource(data, null));
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_kontrahent_id, kontrahent_id, data, true);
                // Called by hand so the labels and menu items match the freshly bound rows.
                dtg_lista_SelectionChanged(dtg_lista, new EventArgs());
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Column rectangles change after binding, so the filter boxes are realigned.
            dtg_lista_SetFilterWidth();
        }

        /// <summary>
        /// Runs first on every change, because the Edit and Select handler properties depend on the
        /// selection. Remarks are shown in red when czy_uwaga is set.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow r = dtg_lista.SelectedRows[0];
                lbl_adres.Text = r.Cells[dtg_lista_adres_caly.Index].Value.ToString();
                lbl_uwagi.Text = r.Cells[dtg_lista_uwagi.Index].Value.ToString();
                if ((Boolean)r.Cells[dtg_lista_czy_uwaga.Index].Value)
                    lbl_uwagi.ForeColor = Color.Red;
                else
                    lbl_uwagi.ForeColor = Color.Empty;
            }
            else
            {
                lbl_adres.Text = "";
                lbl_uwagi.Text = "";
                lbl_uwagi.ForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// A single right click selects the row under the cursor before the context menu opens. A
        /// click outside any row keeps the current selection.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_lista.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    dtg_lista.ClearSelection();
                    dtg_lista.Rows[hti.RowIndex].Selected = true;
                }
                this.ShowContextMenu(dtg_lista, e.Location);
            }
        }

        /// <summary>
        /// Selects the clicked row and chooses it when selection is allowed; a double click outside
        /// any row does nothing.
        /// </summary>
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            dtg_lista.Select();
            DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                dtg_lista.ClearSelection();
                dtg_lista.Rows[hti.RowIndex].Selected = true;
                if (SelectItemClick != null)
                {
                    this.SelectItemClick(sender, e);
                }
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row painting uses the hidden aktywny column.
            VisualSettings.ExtendedGridRowPrePaint(sender, e, this.dtg_lista_aktywny.Index);
        }

        private void dtg_lista_KeyDown(object sender, KeyEventArgs e)
        {
            // Stops the grid from moving to the next row on Enter, so the form's Enter handling
            // acts on the row the user is on.
            if (e.KeyCode == Keys.Return)
                e.Handled = true;
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (SelectItemClick != null)
            {
                SelectItemClick(sender, e);
            }
        }

        /// <summary>
        /// Does nothing unless NIP or REGON is filled. With a NIP, the VAT status check runs first.
        /// A warning appears only when the check finished without error and reports not active, but
        /// selection stops whenever CzyCzynny is false, errors included. With only a REGON, the row
        /// is selected without a check.
        /// </summary>
        private void btn_ok_verify_Click(object sender, EventArgs e)
        {
            if (SelectItemClick != null)
            {
                if (!string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_nip.Index].Value.ToString()) || !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_regon.Index].Value.ToString()))
                {
                    string nip = dtg_lista.SelectedRows[0].Cells[dtg_lista_nip.Index].Value.ToString();
                    string regon = dtg_lista.SelectedRows[0].Cells[dtg_lista_regon.Index].Value.ToString();
                    if (!string.IsNullOrEmpty(nip))
                    {
                        KontrahentCheckVATActive activStatus = new KontrahentCheckVATActive((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(), nip, regon);
                        activStatus.Check(this);

                        if (activStatus.CzyBlad == false && activStatus.CzyCzynny == false)
                        {
                            MessageBox.Show(this, activStatus.Opis, "Baza ministerstwa finansów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (activStatus.CzyCzynny == false)
                            return;
                    }
                    SelectItemClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Strips dashes and keeps the caret position where possible. For example, "12-34" with the
        /// caret at 3 becomes "1234" with the caret still at 3. Setting Text raises this event
        /// again, but by then no dash is left.
        /// </summary>
        private void filtr_nip_pesel_TextChanged(object sender, EventArgs e)
        {
            if (filtr_nip_pesel.Text.Contains("-"))
            {
                int pos = filtr_nip_pesel.SelectionStart;
                filtr_nip_pesel.Text = filtr_nip_pesel.Text.Replace("-", "");
                if (filtr_nip_pesel.Text.Length >= pos)
                    filtr_nip_pesel.SelectionStart = pos;
                else
                    filtr_nip_pesel.SelectionStart = filtr_nip_pesel.Text.Length;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. KeyPreview is true, which the KeyPress and ProcessKeyPreview handling
        /// rely on. The "Wybrani kontrahenci" checkbox starts checked, and every filter box and the
        /// checkbox route changes to dtg_lista_FiltrChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kontrahent_select));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btn_ok_verify = new ZenriBex.RalberiaPanelButton();
            this.softinPanel1 = new ZenriBex.RalberiaPanel();
            this.filtr_czy_moje = new SytaVo.Controls.BiznesCheckBox();
            this.lbl_uwagi = new SytaVo.Controls.GlassTextBox();
            this.lbl_adres = new System.Windows.Forms.Label();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.filtr_rodzaj = new ZenriBex.RalberiaTreeView();
            this.filtr_adres_caly = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_nip_pesel = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_nazwa = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_symbol = new SytaVo.Controls.GridFiltrTextBox();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_kontrahent_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_regon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_aktywny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_uwagi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_uwaga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kraj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nip_pesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_poczta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_adres_caly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_waluta_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.softinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok_verify
            // 
            this.btn_ok_verify.BackImageColor = System.Drawing.Color.WhiteSmoke;
            this.btn_ok_verify.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok_verify.Image = global::SytaVo.Properties.Resources.Thumbs_up;
            this.btn_ok_verify.Location = new System.Drawing.Point(195, 247);
            this.btn_ok_verify.Name = "btn_ok_verify";
            this.btn_ok_verify.Size = new System.Drawing.Size(27, 30);
            this.btn_ok_verify.TabIndex = 10;
            this.btn_ok_verify.TabStop = false;
            this.btn_ok_verify.TextDescription = null;
            this.toolTip1.SetToolTip(this.btn_ok_verify, "Weryfikacja \"Aktywny podatnik\"");
            this.btn_ok_verify.Click += new System.EventHandler(this.btn_ok_verify_Click);
            // 
            // softinPanel1
            // 
            this.softinPanel1.BackColor = System.Drawing.Color.Silver;
            this.softinPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.softinPanel1.Controls.Add(this.filtr_czy_moje);
            this.softinPanel1.Controls.Add(this.btn_ok_verify);
            this.softinPanel1.Controls.Add(this.lbl_uwagi);
            this.softinPanel1.Controls.Add(this.lbl_adres);
            this.softinPanel1.Controls.Add(this.btn_ok);
            this.softinPanel1.Controls.Add(this.btn_anuluj);
            this.softinPanel1.Controls.Add(this.filtr_rodzaj);
            this.softinPanel1.Controls.Add(this.filtr_adres_caly);
            this.softinPanel1.Controls.Add(this.filtr_nip_pesel);
            this.softinPanel1.Controls.Add(this.filtr_nazwa);
            this.softinPanel1.Controls.Add(this.filtr_symbol);
            this.softinPanel1.Controls.Add(this.dtg_lista);
            this.softinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softinPanel1.Location = new System.Drawing.Point(0, 0);
            this.softinPanel1.Name = "softinPanel1";
            this.softinPanel1.Size = new System.Drawing.Size(688, 282);
            this.softinPanel1.TabIndex = 0;
            // 
            // filtr_czy_moje
            // 
            this.filtr_czy_moje.AutoSize = true;
            this.filtr_czy_moje.BackColor = System.Drawing.Color.Empty;
            this.filtr_czy_moje.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.filtr_czy_moje.Checked = true;
            this.filtr_czy_moje.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filtr_czy_moje.Location = new System.Drawing.Point(95, 216);
            this.filtr_czy_moje.Name = "filtr_czy_moje";
            this.filtr_czy_moje.Size = new System.Drawing.Size(125, 17);
            this.filtr_czy_moje.TabIndex = 11;
            this.filtr_czy_moje.Text = "Wybrani kontrahenci";
            this.filtr_czy_moje.UseVisualStyleBackColor = true;
            this.filtr_czy_moje.CheckedChanged += new System.EventHandler(this.dtg_lista_FiltrChanged);
            // 
            // lbl_uwagi
            // 
            this.lbl_uwagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_uwagi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_uwagi.Location = new System.Drawing.Point(224, 234);
            this.lbl_uwagi.Multiline = true;
            this.lbl_uwagi.Name = "lbl_uwagi";
            this.lbl_uwagi.ReadOnly = true;
            this.lbl_uwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lbl_uwagi.Size = new System.Drawing.Size(459, 42);
            this.lbl_uwagi.TabIndex = 9;
            // 
            // lbl_adres
            // 
            this.lbl_adres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_adres.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_adres.Location = new System.Drawing.Point(224, 216);
            this.lbl_adres.Name = "lbl_adres";
            this.lbl_adres.Size = new System.Drawing.Size(459, 16);
            this.lbl_adres.TabIndex = 8;
            // 
            // btn_ok
            // 
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(122, 247);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(74, 30);
            this.btn_ok.TabIndex = 7;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(3, 247);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(100, 30);
            this.btn_anuluj.TabIndex = 6;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // filtr_rodzaj
            // 
            this.filtr_rodzaj.ActivMember = null;
            this.filtr_rodzaj.DisabledColor = System.Drawing.Color.Gray;
            this.filtr_rodzaj.DisabledFont = System.Drawing.FontStyle.Regular;
            this.filtr_rodzaj.DisplayMember = null;
            this.filtr_rodzaj.Location = new System.Drawing.Point(3, 3);
            this.filtr_rodzaj.Name = "filtr_rodzaj";
            this.filtr_rodzaj.ParentMember = null;
            this.filtr_rodzaj.Size = new System.Drawing.Size(219, 212);
            this.filtr_rodzaj.TabIndex = 0;
            this.filtr_rodzaj.TabStop = false;
            this.filtr_rodzaj.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_rodzaj_AfterSelect);
            // 
            // filtr_adres_caly
            // 
            this.filtr_adres_caly.DataColumn = "adres_caly";
            this.filtr_adres_caly.Location = new System.Drawing.Point(609, 3);
            this.filtr_adres_caly.Name = "filtr_adres_caly";
            this.filtr_adres_caly.Size = new System.Drawing.Size(74, 21);
            this.filtr_adres_caly.TabIndex = 4;
            this.filtr_adres_caly.FilterChange += new System.EventHandler(this.dtg_lista_FiltrChanged);
            // 
            // filtr_nip_pesel
            // 
            this.filtr_nip_pesel.DataColumn = "kraj_nip_pesel";
            this.filtr_nip_pesel.Location = new System.Drawing.Point(496, 3);
            this.filtr_nip_pesel.Name = "filtr_nip_pesel";
            this.filtr_nip_pesel.Size = new System.Drawing.Size(114, 21);
            this.filtr_nip_pesel.TabIndex = 3;
            this.filtr_nip_pesel.FilterChange += new System.EventHandler(this.dtg_lista_FiltrChanged);
            this.filtr_nip_pesel.TextChanged += new System.EventHandler(this.filtr_nip_pesel_TextChanged);
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.DataColumn = "nazwa";
            this.filtr_nazwa.Location = new System.Drawing.Point(325, 3);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new System.Drawing.Size(172, 21);
            this.filtr_nazwa.TabIndex = 2;
            this.filtr_nazwa.FilterChange += new System.EventHandler(this.dtg_lista_FiltrChanged);
            // 
            // filtr_symbol
            // 
            this.filtr_symbol.DataColumn = "symbol";
            this.filtr_symbol.Location = new System.Drawing.Point(224, 3);
            this.filtr_symbol.Name = "filtr_symbol";
            this.filtr_symbol.Size = new System.Drawing.Size(102, 21);
            this.filtr_symbol.TabIndex = 1;
            this.filtr_symbol.FilterChange += new System.EventHandler(this.dtg_lista_FiltrChanged);
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_nip,
            this.dtg_lista_regon,
            this.dtg_lista_aktywny,
            this.dtg_lista_uwagi,
            this.dtg_lista_czy_uwaga,
            this.dtg_lista_symbol,
            this.dtg_lista_nazwa,
            this.dtg_lista_kraj,
            this.dtg_lista_nip_pesel,
            this.dtg_lista_poczta,
            this.dtg_lista_adres_caly,
            this.dtg_lista_waluta_id});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(224, 23);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(459, 192);
            this.dtg_lista.TabIndex = 5;
            this.dtg_lista.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtg_lista_DataBindingComplete);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtg_lista_KeyDown);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_kontrahent_id
            // 
            this.dtg_lista_kontrahent_id.DataPropertyName = "kontrahent_id";
            this.dtg_lista_kontrahent_id.HeaderText = "kontrahent_id";
            this.dtg_lista_kontrahent_id.Name = "dtg_lista_kontrahent_id";
            this.dtg_lista_kontrahent_id.ReadOnly = true;
            this.dtg_lista_kontrahent_id.Visible = false;
            // 
            // dtg_lista_nip
            // 
            this.dtg_lista_nip.DataPropertyName = "nip";
            this.dtg_lista_nip.HeaderText = "nip";
            this.dtg_lista_nip.Name = "dtg_lista_nip";
            this.dtg_lista_nip.ReadOnly = true;
            this.dtg_lista_nip.Visible = false;
            // 
            // dtg_lista_regon
            // 
            this.dtg_lista_regon.DataPropertyName = "regon";
            this.dtg_lista_regon.HeaderText = "regon";
            this.dtg_lista_regon.Name = "dtg_lista_regon";
            this.dtg_lista_regon.ReadOnly = true;
            this.dtg_lista_regon.Visible = false;
            // 
            // dtg_lista_aktywny
            // 
            this.dtg_lista_aktywny.DataPropertyName = "aktywny";
            this.dtg_lista_aktywny.HeaderText = "aktywny";
            this.dtg_lista_aktywny.Name = "dtg_lista_aktywny";
            this.dtg_lista_aktywny.ReadOnly = true;
            this.dtg_lista_aktywny.Visible = false;
            // 
            // dtg_lista_uwagi
            // 
            this.dtg_lista_uwagi.DataPropertyName = "uwagi";
            this.dtg_lista_uwagi.HeaderText = "uwagi";
            this.dtg_lista_uwagi.Name = "dtg_lista_uwagi";
            this.dtg_lista_uwagi.ReadOnly = true;
            this.dtg_lista_uwagi.Visible = false;
            // 
            // dtg_lista_czy_uwaga
            // 
            this.dtg_lista_czy_uwaga.DataPropertyName = "czy_uwaga";
            this.dtg_lista_czy_uwaga.HeaderText = "czy_uwaga";
            this.dtg_lista_czy_uwaga.Name = "dtg_lista_czy_uwaga";
            this.dtg_lista_czy_uwaga.ReadOnly = true;
            this.dtg_lista_czy_uwaga.Visible = false;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.FillWeight = 25F;
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.FillWeight = 50F;
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            // 
            // dtg_lista_kraj
            // 
            this.dtg_lista_kraj.DataPropertyName = "kraj";
            this.dtg_lista_kraj.HeaderText = "";
            this.dtg_lista_kraj.Name = "dtg_lista_kraj";
            this.dtg_lista_kraj.ReadOnly = true;
            this.dtg_lista_kraj.Width = 22;
            // 
            // dtg_lista_nip_pesel
            // 
            this.dtg_lista_nip_pesel.DataPropertyName = "nip_pesel";
            this.dtg_lista_nip_pesel.HeaderText = "NIP / PESEL";
            this.dtg_lista_nip_pesel.Name = "dtg_lista_nip_pesel";
            this.dtg_lista_nip_pesel.ReadOnly = true;
            this.dtg_lista_nip_pesel.Width = 90;
            // 
            // dtg_lista_poczta
            // 
            this.dtg_lista_poczta.DataPropertyName = "poczta";
            this.dtg_lista_poczta.HeaderText = "Poczta";
            this.dtg_lista_poczta.Name = "dtg_lista_poczta";
            this.dtg_lista_poczta.ReadOnly = true;
            this.dtg_lista_poczta.Visible = false;
            // 
            // dtg_lista_adres_caly
            // 
            this.dtg_lista_adres_caly.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_adres_caly.DataPropertyName = "adres_caly";
            this.dtg_lista_adres_caly.FillWeight = 50F;
            this.dtg_lista_adres_caly.HeaderText = "Adres";
            this.dtg_lista_adres_caly.Name = "dtg_lista_adres_caly";
            this.dtg_lista_adres_caly.ReadOnly = true;
            // 
            // dtg_lista_waluta_id
            // 
            this.dtg_lista_waluta_id.DataPropertyName = "waluta_id";
            this.dtg_lista_waluta_id.HeaderText = "waluta_id";
            this.dtg_lista_waluta_id.Name = "dtg_lista_waluta_id";
            this.dtg_lista_waluta_id.ReadOnly = true;
            this.dtg_lista_waluta_id.Visible = false;
            // 
            // frm_kontrahent_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(688, 282);
            this.Controls.Add(this.softinPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kontrahent_select";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wybierz towar";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frm_kontrahent_select_KeyPress);
            this.softinPanel1.ResumeLayout(false);
            this.softinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private ZenriBex.RalberiaGrid dtg_lista;
        private ZenriBex.RalberiaPanel softinPanel1;
        private ZenriBex.RalberiaTreeView filtr_rodzaj;
        private SytaVo.Controls.GridFiltrTextBox filtr_adres_caly;
        /// <summary>
        /// Its DataColumn is repointed to the computed column on every load.
        /// </summary>
        private SytaVo.Controls.GridFiltrTextBox filtr_nip_pesel;
        private SytaVo.Controls.GridFiltrTextBox filtr_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_symbol;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label lbl_adres;
        private SytaVo.Controls.GlassTextBox lbl_uwagi;
        private ZenriBex.RalberiaPanelButton btn_ok_verify;
        private System.Windows.Forms.ToolTip toolTip1;
        private SytaVo.Controls.BiznesCheckBox filtr_czy_moje;
        /// <summary>
        /// Hidden columns hold the id, flags and remarks read by the selection, paint and verify
        /// code.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_regon;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_uwagi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_uwaga;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kraj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nip_pesel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_poczta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_adres_caly;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_waluta_id;
    }
}
