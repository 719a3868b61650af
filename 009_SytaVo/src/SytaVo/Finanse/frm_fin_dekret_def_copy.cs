/*
 * Shows a dialog that lists the definitions that can be copied for a source object and plan, and
 * copies the rows the user selects in one transaction. The constructor stores the source ids, and
 * the Shown handler then loads the list through pFinDekretDefCopy_lst. OK, or a double-click on
 * the grid, collects the hidden dekret_def_id of each selected row into a DDane. It then calls
 * pFinDekretDefCopy with those ids, the stored ids and the user name. That call reports its
 * outcome through ref err and msg, which decide between rollback and commit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Typy;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    public class frm_fin_dekret_def_copy : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Cast to long for both procedure calls; the source ids are fixed for the life of the
        /// dialog.
        /// </summary>
        private SytaVo.SQL.Obiekt _obiekt_id_zrodlo;
        private long _plan_id_zrodlo;
        private long _zmienna_id_zrodlo;
        private System.ComponentModel.IContainer components;
        private ZenriBex.RalberiaGrid dtg_lista;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.GridFiltrPanel gridFiltrPanel1;
        /// <summary>
        /// Hidden column whose Index is used to read each selected row's id in btn_ok_Click, so it
        /// must stay bound to dekret_def_id.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dekret_def_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_plan_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_obiekt_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zmienna_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_fin_plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zmienna;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_folder;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_findoktyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_rodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto_wn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto_ma;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;

        /// <summary>
        /// Koncstruktor
        /// </summary>
        /// <param name="plan_id_zrodlo">Id planu źródłowego</param>
        /// <param name="obiekt_id">Id obiektu</param>
        /// <param name="zmienna_id_zrodlo">Id zmiennej źródłowej</param>
        public frm_fin_dekret_def_copy(long plan_id_zrodlo, SytaVo.SQL.Obiekt obiekt_id, long zmienna_id_zrodlo)
        {
            InitializeComponent();
            // With column generation off, only the designer columns are shown, matched to table
            // columns through DataPropertyName.
            dtg_lista.AutoGenerateColumns = false;
            this._plan_id_zrodlo = plan_id_zrodlo;
            this._obiekt_id_zrodlo = obiekt_id;
            this._zmienna_id_zrodlo = zmienna_id_zrodlo;
        }//konstruktor

        private void frm_fin_dekret_def_copy_Shown(object sender, System.EventArgs e)
        {
            // Pumps pending messages so the form paints before the load runs on the UI thread.
            System.Windows.Forms.Application.DoEvents();
            dtg_lista_load();

            // Cleared after binding, so the freshly loaded list starts without the changed flag.
            this.DataChenged = false;
        }//frm_fin_dekret_def_copy_Shown

        /// <summary>
        /// Pobiera listę definicji dekretacji, których można użyć do kopiowania
        /// </summary>
        public void dtg_lista_load()
        {
            try
            {
                // No transaction is passed, and the list is filtered by source object and plan
                // only; _zmienna_id_zrodlo is used only when copying.
                DataTable dt = FinDekretDef.pFinDekretDefCopy_lst(App.SQLConnection, null, (long)_obiekt_id_zrodlo, _plan_id_zrodlo);
                dtg_lista.DataSource = new BindingSource(dt, null);
            }
            catch (Exception ex)
            {
                // On failure the grid keeps whatever data source it had before, and the user only
                // sees the message.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//dtg_lista_load

        #region dtg_lista
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (e.Clicks == 1))
            {
                // HitTest returns RowIndex -1 over headers or empty space; then no row is
                // selected, but the menu still opens.
                DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);

                if (hit.RowIndex >= 0)
                    dtg_lista.Rows[hit.RowIndex].Selected = true;

                ShowContextMenu(dtg_lista, e.Location);
            }
        }//dtg_lista_MouseClick

        private void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reuses the OK path, so a double-click copies the current selection at once.
            btn_ok.PerformClick();
        }//dtg_lista_CellDoubleClick

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }//dtg_lista_RowPrePaint
        #endregion dtg_lista

        #region Buttony

        private void btn_anuluj_Click(object sender, System.EventArgs e)
        {
            this.DataChenged = false;
            this.Close();
        }//btn_anuluj_Click

        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            // Returning here means no transaction is started when nothing is selected.
            if (dtg_lista.SelectedRows.Count < 1)
                return;

            SqlTransaction tran = null;
            try
            {
                DDane dekrety = new DDane();
                foreach (DataGridViewRow dgvRow in dtg_lista.SelectedRows)
                {
                    // The cell value is unboxed straight to long, so the list must return this
                    // column as a 64-bit integer; any other type throws into the catch block
                    // below.
                    dekrety.Add((long)dgvRow.Cells[dtg_lista_dekret_def_id.Index].Value);
                }

                this.Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                string msg = "";
                // Starts at -255, so if the procedure leaves err unchanged it counts as a failure
                // by the -100 test.
                short err = -255;
                FinDekretDef.pFinDekretDefCopy(App.SQLConnection, tran, (long)_obiekt_id_zrodlo, _plan_id_zrodlo, _zmienna_id_zrodlo, dekrety, PS_Usr.Nazwa, ref err, ref msg);

                // For example, err -100 or -255 rolls back; err 0 or -1 commits, and a non-empty
                // msg is then shown as information.
                if (err <= -100)
                {
                    tran.Rollback();
                    this.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(msg))
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    tran.Commit();
                    this.Cursor = Cursors.Default;

                    if (!string.IsNullOrEmpty(msg))
                        MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    this.DataChenged = false;
                    // DialogResult OK tells the caller that the copy was committed; Cancel closes
                    // without setting it.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // tran is still null if the exception came before BeginTransaction, and the empty
                // catch absorbs that second failure.
                try { tran.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//btn_ok_Click
        #endregion Buttony

        #region Generated code
        /// <summary>
        /// Releases designer components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors9 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_fin_dekret_def_copy));
            VisualSettings.VisualColors visualColors10 = new VisualSettings.VisualColors();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_dekret_def_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_plan_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_obiekt_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_zmienna_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_fin_plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_zmienna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_folder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_findoktyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_rodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_konto_wn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_konto_ma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_aktywny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.gridFiltrPanel1 = new SytaVo.Controls.GridFiltrPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.glassPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiltrPanel1)).BeginInit();
            this.SuspendLayout();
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
            visualColors9.AppColor = System.Drawing.SystemColors.Control;
            visualColors9.GridFirstRow = System.Drawing.Color.Empty;
            visualColors9.GridSecondRow = System.Drawing.Color.Beige;
            visualColors9.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = visualColors9.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_dekret_def_id,
            this.dtg_lista_plan_id,
            this.dtg_lista_obiekt_id,
            this.dtg_lista_zmienna_id,
            this.dtg_lista_fin_plan,
            this.dtg_lista_zmienna,
            this.dtg_lista_folder,
            this.dtg_lista_findoktyp,
            this.dtg_lista_rodzaj,
            this.dtg_lista_konto_wn,
            this.dtg_lista_konto_ma,
            this.dtg_lista_aktywny,
            this.dtg_lista_opis});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors9, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(3, 24);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(824, 200);
            this.dtg_lista.TabIndex = 0;
            this.dtg_lista.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellDoubleClick);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // dtg_lista_dekret_def_id
            // 
            this.dtg_lista_dekret_def_id.DataPropertyName = "dekret_def_id";
            this.dtg_lista_dekret_def_id.HeaderText = "dekret_def_id";
            this.dtg_lista_dekret_def_id.Name = "dtg_lista_dekret_def_id";
            this.dtg_lista_dekret_def_id.ReadOnly = true;
            this.dtg_lista_dekret_def_id.Visible = false;
            // 
            // dtg_lista_plan_id
            // 
            this.dtg_lista_plan_id.DataPropertyName = "plan_id";
            this.dtg_lista_plan_id.HeaderText = "plan_id";
            this.dtg_lista_plan_id.Name = "dtg_lista_plan_id";
            this.dtg_lista_plan_id.ReadOnly = true;
            this.dtg_lista_plan_id.Visible = false;
            // 
            // dtg_lista_obiekt_id
            // 
            this.dtg_lista_obiekt_id.DataPropertyName = "obiekt_id";
            this.dtg_lista_obiekt_id.HeaderText = "obiekt_id";
            this.dtg_lista_obiekt_id.Name = "dtg_lista_obiekt_id";
            this.dtg_lista_obiekt_id.ReadOnly = true;
            this.dtg_lista_obiekt_id.Visible = false;
            // 
            // dtg_lista_zmienna_id
            // 
            this.dtg_lista_zmienna_id.DataPropertyName = "zmienna_id";
            this.dtg_lista_zmienna_id.HeaderText = "zmienna_id";
            this.dtg_lista_zmienna_id.Name = "dtg_lista_zmienna_id";
            this.dtg_lista_zmienna_id.ReadOnly = true;
            this.dtg_lista_zmienna_id.Visible = false;
            // 
            // dtg_lista_fin_plan
            // 
            this.dtg_lista_fin_plan.DataPropertyName = "fin_plan";
            this.dtg_lista_fin_plan.HeaderText = "Plan kont";
            this.dtg_lista_fin_plan.Name = "dtg_lista_fin_plan";
            this.dtg_lista_fin_plan.ReadOnly = true;
            // 
            // dtg_lista_zmienna
            // 
            this.dtg_lista_zmienna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_zmienna.DataPropertyName = "zmienna";
            this.dtg_lista_zmienna.HeaderText = "Zmienna";
            this.dtg_lista_zmienna.Name = "dtg_lista_zmienna";
            this.dtg_lista_zmienna.ReadOnly = true;
            // 
            // dtg_lista_folder
            // 
            this.dtg_lista_folder.DataPropertyName = "folder";
            this.dtg_lista_folder.HeaderText = "Folder";
            this.dtg_lista_folder.Name = "dtg_lista_folder";
            this.dtg_lista_folder.ReadOnly = true;
            this.dtg_lista_folder.Visible = false;
            // 
            // dtg_lista_findoktyp
            // 
            this.dtg_lista_findoktyp.DataPropertyName = "findoktyp";
            this.dtg_lista_findoktyp.HeaderText = "Typ dok.";
            this.dtg_lista_findoktyp.Name = "dtg_lista_findoktyp";
            this.dtg_lista_findoktyp.ReadOnly = true;
            // 
            // dtg_lista_rodzaj
            // 
            this.dtg_lista_rodzaj.DataPropertyName = "rodzaj";
            this.dtg_lista_rodzaj.HeaderText = "Kwota";
            this.dtg_lista_rodzaj.Name = "dtg_lista_rodzaj";
            this.dtg_lista_rodzaj.ReadOnly = true;
            // 
            // dtg_lista_konto_wn
            // 
            this.dtg_lista_konto_wn.DataPropertyName = "konto_wn";
            this.dtg_lista_konto_wn.HeaderText = "Konto WN";
            this.dtg_lista_konto_wn.Name = "dtg_lista_konto_wn";
            this.dtg_lista_konto_wn.ReadOnly = true;
            // 
            // dtg_lista_konto_ma
            // 
            this.dtg_lista_konto_ma.DataPropertyName = "konto_ma";
            this.dtg_lista_konto_ma.HeaderText = "Konto MA";
            this.dtg_lista_konto_ma.Name = "dtg_lista_konto_ma";
            this.dtg_lista_konto_ma.ReadOnly = true;
            // 
            // dtg_lista_aktywny
            // 
            this.dtg_lista_aktywny.DataPropertyName = "aktywny";
            this.dtg_lista_aktywny.HeaderText = "Akt.";
            this.dtg_lista_aktywny.Name = "dtg_lista_aktywny";
            this.dtg_lista_aktywny.ReadOnly = true;
            this.dtg_lista_aktywny.Width = 30;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "Opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.ReadOnly = true;
            this.dtg_lista_opis.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_opis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 225);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(830, 38);
            this.glassPanel1.TabIndex = 3;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 1;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(705, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // gridFiltrPanel1
            // 
            this.gridFiltrPanel1.CustomFilterString = null;
            this.gridFiltrPanel1.DataGridView = this.dtg_lista;
            this.gridFiltrPanel1.Location = new System.Drawing.Point(4, 3);
            this.gridFiltrPanel1.Name = "gridFiltrPanel1";
            this.gridFiltrPanel1.Size = new System.Drawing.Size(823, 21);
            this.gridFiltrPanel1.TabIndex = 4;
            // 
            // frm_fin_dekret_def_copy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors10.AppColor = System.Drawing.SystemColors.Control;
            visualColors10.GridFirstRow = System.Drawing.Color.Empty;
            visualColors10.GridSecondRow = System.Drawing.Color.Beige;
            visualColors10.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors10.AppColor;
            this.ClientSize = new System.Drawing.Size(830, 263);
            this.Controls.Add(this.gridFiltrPanel1);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.dtg_lista);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors10, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_fin_dekret_def_copy";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wybierz miejsce kopiowania definicji";
            this.Shown += new System.EventHandler(this.frm_fin_dekret_def_copy_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFiltrPanel1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
