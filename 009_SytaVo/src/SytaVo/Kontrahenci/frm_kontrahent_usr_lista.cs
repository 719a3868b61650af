/*
 * Edits the set of contractors assigned to one user, identified by the id passed to the
 * constructor. When the form is shown, it loads that user's contractors into a filterable grid.
 * Rows can be removed with the delete action or added by dropping Kontrahent arrays, and each
 * successful change sets DataChenged. On a user-initiated close with changes, the ids of all
 * remaining rows are sent to pKontrahentUsr in one call, and a failed save cancels the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Kontrahenci
{
    public class frm_kontrahent_usr_lista : SytaVo.Controls.FormList
    {
        /// <summary>
        /// The user whose contractor list is loaded and saved, fixed at construction.
        /// </summary>
        private long _usr_id;

        #region public object K E Y S
        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(); }; } }
        /// <summary>
        /// The list form opens only when no instance is already an MDI child, so repeated Add
        /// actions do not stack windows.
        /// </summary>
        public override EventHandler AddItemClick { get { return delegate  //Insert
            {   if (App.OknoGlowne.GetMdiChild(typeof(frm_kontrahent_lista)) == null)
                {   App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_lista>(new frm_kontrahent_lista()); 
                }
            }; }            
        }
        public override EventHandler DellItemClick
        {
            get
            {
                // The handler is chosen when the property is read: the row removal is offered only
                // while the grid has focus and exactly one row is selected, and the base handler
                // otherwise.
                if (dtg_lista.Focused && dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate  //Delete
                    {
                        // Removing the bound grid row also removes its DataRow from the table,
                        // which is why the save loop skips Deleted and Detached rows.
                        dtg_lista.Rows.Remove(dtg_lista.SelectedRows[0]);
                        DataChenged = true;    
                    };
                }
                else return base.DellItemClick;
            }
        }
        #endregion

        #region frm_lista
        public frm_kontrahent_usr_lista(long usr_id) : base()
        {
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;
            _usr_id = usr_id;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on any control other than a button moves focus to the next tab stop, wrapping
            // around, and Escape closes the form. Both keys are consumed by returning true.
            if (keyData == Keys.Return && ActiveControl is Button == false)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {   Close();
            }
            else return base.ProcessCmdKey(ref msg, keyData); 

            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            //form gotowy do pracy
            Application.DoEvents();
            dtg_lista_load();
            // Cleared after loading, so only later removals and drops trigger saving on close.
            DataChenged = false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only closes started by the user are saved, and only when something changed.
            if (e.CloseReason == CloseReason.UserClosing && DataChenged)
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    DDane kontrahenci = new DDane();
                    // Rows removed through the grid are skipped, because reading a column of a
                    // deleted row would throw.
                    foreach (DataRow r in ((dtg_lista.DataSource as BindingSource).DataSource as DataTable).Rows)
                    {   if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached)
                            kontrahenci.Add((long)r["kontrahent_id"]);
                    }
                    // The whole remaining id list is sent in one call for _usr_id.
                    SQL.KontrahentUsr.pKontrahentUsr(App.SQLConnection, null, _usr_id, kontrahenci);

                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania danych", ex);
                    // A failed save keeps the form open, so the user's edits are not lost.
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region Grid::Filter
        private void dtg_lista_FilterChange(object sender, EventArgs e)
        {
            // ComputeFilter combines the five filter boxes into one BindingSource filter
            // expression. Any exception is swallowed, leaving the previous filter in place.
            try
            {   string filtr = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(new SytaVo.Controls.IGridFiltrControl[] { filtr_symbol, filtr_nazwa, filtr_nip, filtr_pesel, filtr_poczta });
                (dtg_lista.DataSource as BindingSource).Filter = filtr;
            }
            catch { }
        }
        #endregion

        #region Grid::Load
        private void dtg_lista_load()
        {
            Cursor = Cursors.WaitCursor;
            try
            {   
                DataTable dt = SQL.KontrahentUsr.pKontrahentUsr_lst(App.SQLConnection, null, _usr_id);

                // Each load replaces the BindingSource. The new one carries no filter, and any
                // unsaved grid edits are discarded.
                dtg_lista.DataSource = new BindingSource(dt, null);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {   Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion

        #region Grid::DataGridView:EVENT
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            // DellItemClick depends on the current selection, so every selection change is
            // announced.
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // Gives the grid focus, which DellItemClick requires before it offers the row removal.
            dtg_lista.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
                // RowIndex is -1 for a header or an empty area; then the selection is kept and
                // only the menu is shown.
                if (hit.RowIndex >=0)
                {   dtg_lista.ClearSelection();
                    dtg_lista.Rows[hit.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_lista, e.Location);
            }
        }
        private void dtg_lista_DragEnter(object sender, DragEventArgs e)
        {
            // Only a Kontrahent array payload gets an effect; anything else keeps the None effect
            // and the drop is refused.
            if (e.Data.GetDataPresent(typeof(Classes.Kontrahent[])))
            {   e.Effect = e.AllowedEffect;
            }
        }
        private void dtg_lista_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Classes.Kontrahent[])))
            {   
                foreach (Classes.Kontrahent kontrahent in (Classes.Kontrahent[])e.Data.GetData(typeof(Classes.Kontrahent[])))
                {   bool isset = false;
                    // Linear scan of the hidden id column. For example, dropping ids 5 and 7 while
                    // 5 is listed queries only 7.
                    foreach (DataGridViewRow r in dtg_lista.Rows)
                    {   if ((long)r.Cells[dtg_lista_kontrahent_id.Index].Value == kontrahent.Kontrahent_id)
                        {   isset = true;
                            break;
                        }
                    }
                    if (!isset)
                    {   try
                        {   string where = "";
                            string order = "";
                            // Fetches the single contractor by id, and its columns are merged into
                            // the bound table.
                            DataTable tableKontrahent = SQL.Kontrahent.pKontrahent_lst(App.SQLConnection, kontrahent.Kontrahent_id, "", 0, 0, null, ref where, ref order);
                            ((dtg_lista.DataSource as BindingSource).DataSource as DataTable).Merge(tableKontrahent, false, MissingSchemaAction.Ignore);
                            DataChenged = true;
                        }
                        catch { }
                    }
                }
                //odzyskaj focus lub powiadom o koniecznosci
                this.BringToFront();
                this.Activate();
            }
        }

        /// <summary>
        /// Row colouring is delegated to the shared VisualSettings painter.
        /// </summary>
        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {   VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GridFiltrTextBox filtr_poczta;
        private SytaVo.Controls.GridFiltrTextBox filtr_nip;
        private SytaVo.Controls.GridFiltrTextBox filtr_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_symbol;
        private ZenriBex.RalberiaGrid dtg_lista;
        private SytaVo.Controls.GridFiltrTextBox filtr_pesel;
        /// <summary>
        /// Hidden, yet DragDrop reads each row's id through this column's Index.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_adres_caly;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_uwagi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_pesel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_poczta;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each filter box names the DataColumn it filters and raises FilterChange
        /// into dtg_lista_FilterChange, and the grid allows drops and uses full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kontrahent_usr_lista));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.filtr_pesel = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_poczta = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_nip = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_nazwa = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_symbol = new SytaVo.Controls.GridFiltrTextBox();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_kontrahent_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_aktywny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_adres_caly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_uwagi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_pesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_poczta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.filtr_pesel);
            this.groupBox1.Controls.Add(this.filtr_poczta);
            this.groupBox1.Controls.Add(this.filtr_nip);
            this.groupBox1.Controls.Add(this.filtr_nazwa);
            this.groupBox1.Controls.Add(this.filtr_symbol);
            this.groupBox1.Controls.Add(this.dtg_lista);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 543);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // filtr_pesel
            // 
            this.filtr_pesel.DataColumn = "pesel";
            this.filtr_pesel.Location = new System.Drawing.Point(387, 14);
            this.filtr_pesel.Name = "filtr_pesel";
            this.filtr_pesel.Size = new System.Drawing.Size(91, 23);
            this.filtr_pesel.TabIndex = 11;
            this.filtr_pesel.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_poczta
            // 
            this.filtr_poczta.DataColumn = "poczta";
            this.filtr_poczta.Location = new System.Drawing.Point(476, 14);
            this.filtr_poczta.Name = "filtr_poczta";
            this.filtr_poczta.Size = new System.Drawing.Size(110, 23);
            this.filtr_poczta.TabIndex = 9;
            this.filtr_poczta.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_nip
            // 
            this.filtr_nip.DataColumn = "nip";
            this.filtr_nip.Location = new System.Drawing.Point(297, 14);
            this.filtr_nip.Name = "filtr_nip";
            this.filtr_nip.Size = new System.Drawing.Size(91, 23);
            this.filtr_nip.TabIndex = 8;
            this.filtr_nip.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.DataColumn = "nazwa";
            this.filtr_nazwa.Location = new System.Drawing.Point(107, 14);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new System.Drawing.Size(191, 23);
            this.filtr_nazwa.TabIndex = 7;
            this.filtr_nazwa.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_symbol
            // 
            this.filtr_symbol.DataColumn = "symbol";
            this.filtr_symbol.Location = new System.Drawing.Point(6, 14);
            this.filtr_symbol.Name = "filtr_symbol";
            this.filtr_symbol.Size = new System.Drawing.Size(102, 23);
            this.filtr_symbol.TabIndex = 6;
            this.filtr_symbol.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowDrop = true;
            this.dtg_lista.AllowUserToAddRows = false;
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_aktywny,
            this.dtg_lista_adres_caly,
            this.dtg_lista_uwagi,
            this.dtg_lista_symbol,
            this.dtg_lista_nazwa,
            this.dtg_lista_nip,
            this.dtg_lista_pesel,
            this.dtg_lista_poczta});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(6, 35);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(580, 502);
            this.dtg_lista.TabIndex = 10;
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtg_lista_DragDrop);
            this.dtg_lista.DragEnter += new System.Windows.Forms.DragEventHandler(this.dtg_lista_DragEnter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // dtg_lista_kontrahent_id
            // 
            this.dtg_lista_kontrahent_id.DataPropertyName = "kontrahent_id";
            this.dtg_lista_kontrahent_id.HeaderText = "kontrahent_id";
            this.dtg_lista_kontrahent_id.MaxInputLength = 10;
            this.dtg_lista_kontrahent_id.Name = "dtg_lista_kontrahent_id";
            this.dtg_lista_kontrahent_id.Visible = false;
            this.dtg_lista_kontrahent_id.Width = 40;
            // 
            // dtg_lista_aktywny
            // 
            this.dtg_lista_aktywny.DataPropertyName = "aktywny";
            this.dtg_lista_aktywny.HeaderText = "aktywny";
            this.dtg_lista_aktywny.Name = "dtg_lista_aktywny";
            this.dtg_lista_aktywny.Visible = false;
            // 
            // dtg_lista_adres_caly
            // 
            this.dtg_lista_adres_caly.DataPropertyName = "adres_caly";
            this.dtg_lista_adres_caly.HeaderText = "adres_caly";
            this.dtg_lista_adres_caly.Name = "dtg_lista_adres_caly";
            this.dtg_lista_adres_caly.Visible = false;
            // 
            // dtg_lista_uwagi
            // 
            this.dtg_lista_uwagi.DataPropertyName = "uwagi";
            this.dtg_lista_uwagi.HeaderText = "uwagi";
            this.dtg_lista_uwagi.Name = "dtg_lista_uwagi";
            this.dtg_lista_uwagi.Visible = false;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.MaxInputLength = 20;
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            this.dtg_lista_symbol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            this.dtg_lista_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_nazwa.Width = 190;
            // 
            // dtg_lista_nip
            // 
            this.dtg_lista_nip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nip.DataPropertyName = "nip";
            this.dtg_lista_nip.HeaderText = "NIP";
            this.dtg_lista_nip.MaxInputLength = 40;
            this.dtg_lista_nip.Name = "dtg_lista_nip";
            this.dtg_lista_nip.ReadOnly = true;
            this.dtg_lista_nip.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_nip.Width = 90;
            // 
            // dtg_lista_pesel
            // 
            this.dtg_lista_pesel.DataPropertyName = "pesel";
            this.dtg_lista_pesel.HeaderText = "PESEL";
            this.dtg_lista_pesel.Name = "dtg_lista_pesel";
            this.dtg_lista_pesel.Width = 90;
            // 
            // dtg_lista_poczta
            // 
            this.dtg_lista_poczta.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_poczta.DataPropertyName = "poczta";
            this.dtg_lista_poczta.HeaderText = "Poczta";
            this.dtg_lista_poczta.Name = "dtg_lista_poczta";
            this.dtg_lista_poczta.ReadOnly = true;
            // 
            // frm_kontrahent_usr_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(601, 545);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.Kontrahent;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kontrahent_usr_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Kontrahenci użytkownika";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
