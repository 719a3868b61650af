using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Kontrahenci
{
    public class frm_kontrahent_select_base : SytaVo.Controls.BaseForm, Ifrm_kontrahent_select
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kontrahent_select_base));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.dtg_lista_aktywny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_uwagi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_uwaga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kraj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nip_pesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_poczta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_adres_caly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.softinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // softinPanel1
            // 
            this.softinPanel1.BackColor = System.Drawing.Color.Silver;
            this.softinPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.softinPanel1.Controls.Add(this.filtr_czy_moje);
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
            this.filtr_czy_moje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filtr_czy_moje.AutoSize = true;
            this.filtr_czy_moje.BackColor = System.Drawing.Color.Empty;
            this.filtr_czy_moje.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.filtr_czy_moje.Checked = true;
            this.filtr_czy_moje.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filtr_czy_moje.Location = new System.Drawing.Point(95, 216);
            this.filtr_czy_moje.Name = "filtr_czy_moje";
            this.filtr_czy_moje.Size = new System.Drawing.Size(125, 17);
            this.filtr_czy_moje.TabIndex = 12;
            this.filtr_czy_moje.Text = "Wybrani kontrahenci";
            this.filtr_czy_moje.UseVisualStyleBackColor = false;
            this.filtr_czy_moje.CheckedChanged += new System.EventHandler(this.dtg_lista_FiltrChanged);
            // 
            // lbl_uwagi
            // 
            this.lbl_uwagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_uwagi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_uwagi.Location = new System.Drawing.Point(224, 234);
            this.lbl_uwagi.Multiline = true;
            this.lbl_uwagi.Name = "lbl_uwagi";
            this.lbl_uwagi.ReadOnly = true;
            this.lbl_uwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lbl_uwagi.Size = new System.Drawing.Size(458, 42);
            this.lbl_uwagi.TabIndex = 9;
            // 
            // lbl_adres
            // 
            this.lbl_adres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_adres.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_adres.Location = new System.Drawing.Point(224, 216);
            this.lbl_adres.Name = "lbl_adres";
            this.lbl_adres.Size = new System.Drawing.Size(458, 16);
            this.lbl_adres.TabIndex = 8;
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(122, 247);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 30);
            this.btn_ok.TabIndex = 7;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.filtr_rodzaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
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
            this.filtr_adres_caly.Location = new System.Drawing.Point(612, 3);
            this.filtr_adres_caly.Name = "filtr_adres_caly";
            this.filtr_adres_caly.Size = new System.Drawing.Size(71, 21);
            this.filtr_adres_caly.TabIndex = 4;
            this.filtr_adres_caly.FilterChange += new System.EventHandler(this.dtg_lista_FiltrChanged);
            // 
            // filtr_nip_pesel
            // 
            this.filtr_nip_pesel.DataColumn = "kraj_nip_pesel";
            this.filtr_nip_pesel.Location = new System.Drawing.Point(500, 3);
            this.filtr_nip_pesel.Name = "filtr_nip_pesel";
            this.filtr_nip_pesel.Size = new System.Drawing.Size(113, 21);
            this.filtr_nip_pesel.TabIndex = 3;
            this.filtr_nip_pesel.FilterChange += new System.EventHandler(this.dtg_lista_FiltrChanged);
            this.filtr_nip_pesel.TextChanged += new System.EventHandler(this.filtr_nip_pesel_TextChanged);
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.DataColumn = "nazwa";
            this.filtr_nazwa.Location = new System.Drawing.Point(327, 3);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new System.Drawing.Size(174, 21);
            this.filtr_nazwa.TabIndex = 2;
            this.filtr_nazwa.FilterChange += new System.EventHandler(this.dtg_lista_FiltrChanged);
            // 
            // filtr_symbol
            // 
            this.filtr_symbol.DataColumn = "symbol";
            this.filtr_symbol.Location = new System.Drawing.Point(224, 3);
            this.filtr_symbol.Name = "filtr_symbol";
            this.filtr_symbol.Size = new System.Drawing.Size(104, 21);
            this.filtr_symbol.TabIndex = 1;
            this.filtr_symbol.FilterChange += new System.EventHandler(this.dtg_lista_FiltrChanged);
            // 
            // dtg_lista
            // 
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
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_aktywny,
            this.dtg_lista_uwagi,
            this.dtg_lista_czy_uwaga,
            this.dtg_lista_symbol,
            this.dtg_lista_nazwa,
            this.dtg_lista_kraj,
            this.dtg_lista_nip_pesel,
            this.dtg_lista_poczta,
            this.dtg_lista_adres_caly});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(224, 23);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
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
            this.dtg_lista_poczta.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_poczta.DataPropertyName = "poczta";
            this.dtg_lista_poczta.FillWeight = 25F;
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
            // frm_kontrahent_select_base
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
            this.Name = "frm_kontrahent_select_base";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wybierz towar";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frm_kontrahent_select_KeyPress);
            this.softinPanel1.ResumeLayout(false);
            this.softinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private static string _lastActivControl;
        private long _kontrahent_id;

        private ZenriBex.RalberiaPanel softinPanel1;
        public bool CzyEdit { get; set; }
        public bool CzyAdd { get; set; }
        public bool CzyDel { get; set; }

        public string TextFilter { get { return filtr_symbol.Text; } }

        [System.ComponentModel.DefaultValue(null)]
        public string NIPFiltr { get; set; }

        [System.ComponentModel.DefaultValue(true)]
        public bool OnlyActive { get; set; }

        private SytaVo.Classes.Kontrahent _selectedKontrahnet;
        public SytaVo.Classes.Kontrahent SelectedKontrahnet
        {
            get { return _selectedKontrahnet; }
            set { _selectedKontrahnet = value; }
        }

        public override EventHandler SelectItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_aktywny.Index].Value || !OnlyActive)
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            wybierz(dtg_lista.SelectedRows[0].Index);
                        };
                    }
                }
                return null;
            }
        }

        private void wybierz(int rowIndex)
        {
            System.Data.DataTable dt = ((dtg_lista.DataSource as BindingSource).DataSource as System.Data.DataTable).Clone();
            dt.ImportRow((dtg_lista.Rows[rowIndex].DataBoundItem as System.Data.DataRowView).Row);
            var lSel = SytaVo.Classes.Kontrahent.Parse(dt);
            if (lSel.Count == 1)
            {
                if (!lSel[0].Blokada || !OnlyActive)
                {
                    _selectedKontrahnet = lSel[0];
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }


        public frm_kontrahent_select_base(long kontrahent_id, string filtr)
        {
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;
            if(string.IsNullOrEmpty(_lastActivControl)) _lastActivControl = filtr_symbol.Name;
            _kontrahent_id = kontrahent_id;
            foreach (Control c in softinPanel1.Controls)
            {
                if (c.Name == _lastActivControl && c is SytaVo.Controls.GridFiltrTextBox)
                {
                    (c as SytaVo.Controls.GridFiltrTextBox).AppendText(filtr);
                    c.Select();
                    break;
                }
            }
            if(App.Parametry.Sys.Czy_find_symbol_start) filtr_symbol.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.TXTBegin;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.Width  = Math.Min(App.OknoGlowne.GetMdiChildMaxSize().Width - this.Left, 1260);
            dtg_lista_SetFilterWidth();
            Application.DoEvents();
            filtr_rodzaj_load();
            dtg_lista_load(0);
            dtg_lista_FiltrChanged(filtr_symbol, EventArgs.Empty);
            if(_kontrahent_id != 0)
            {
                dtg_lista.ClearSelection();
                foreach (DataGridViewRow item in dtg_lista.Rows)
                {
                    if ((long)item.Cells[dtg_lista_kontrahent_id.Index].Value == _kontrahent_id)
                    {
                        item.Selected = true;
                        if (item.Index > 3)
                        {
                            dtg_lista.FirstDisplayedScrollingRowIndex = item.Index - 3;
                        }
                        else
                        {
                            dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                        }
                    }
                }

            }
            filtr_symbol.Leave += new System.EventHandler(this.filtr_nazwa_Leave);
            filtr_nazwa.Leave += new System.EventHandler(this.filtr_nazwa_Leave);
            filtr_nip_pesel.Leave += new System.EventHandler(this.filtr_nazwa_Leave);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            dtg_lista_SetFilterWidth();
        }

        private void frm_kontrahent_select_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && SelectItemClick != null)
            {
                SelectItemClick(this, e);
            }
            else if (e.KeyChar == (int)Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (this.ActiveControl != filtr_rodzaj && m.Msg == 256)//WM_KEYDOWN
            {
                Keys keyCode = (Keys)(int)m.WParam & Keys.KeyCode;
                if (keyCode == Keys.Up)
                {
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.SelectedRows[0].Index > 0)
                        {
                            int index = dtg_lista.SelectedRows[0].Index;
                            dtg_lista.Rows[index - 1].Selected = true;
                            dtg_lista.Rows[index].Selected = false;
                        }
                    }
                    else
                    {
                        if (dtg_lista.Rows.Count > 0) dtg_lista.Rows[0].Selected = true;
                    }
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 6)
                        {
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 6;
                        }
                        else
                        {
                            if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                            {
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                            }
                        }
                    }
                    return true;
                }
                else if (keyCode == Keys.Down)
                {
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.Rows.Count > dtg_lista.SelectedRows[0].Index + 1)
                        {
                            int index = dtg_lista.SelectedRows[0].Index;
                            dtg_lista.Rows[index + 1].Selected = true;
                            dtg_lista.Rows[index].Selected = false;
                        }
                    }
                    else
                    {
                        if (dtg_lista.Rows.Count > 0) dtg_lista.Rows[0].Selected = true;
                    }
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 6)
                        {
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 6;
                        }
                        else
                        {
                            if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                            {
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                            }
                        }
                    }
                    return true;
                }
            }
            else if (this.ActiveControl == dtg_lista)
            {
                Keys keyCode = (Keys)(int)m.WParam & Keys.KeyCode;
                if ((keyCode == Keys.Left || keyCode == Keys.Back))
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

        #region Filtr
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
                App.OnError(this, "pobierania rodzajów", ex);
            }
        }

        private void trv_rodzaj_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dtg_lista_FiltrChanged(sender, null);
        }

        private void dtg_lista_FiltrChanged(object sender, EventArgs e)
        {
            string filtr = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(new SytaVo.Controls.IGridFiltrControl[] { 
                filtr_symbol, filtr_nazwa, filtr_nip_pesel, filtr_adres_caly });
            if (!string.IsNullOrEmpty(filtr)) filtr = " AND " + filtr;

            if (filtr_czy_moje.Checked) filtr += " AND (czy_moje=1" + (_kontrahent_id > 0 ? (" OR kontrahent_id=" + _kontrahent_id.ToString()) : "") + ")";

            if (filtr_rodzaj.SelectedNode != null)
            {
                filtr += " AND rodzaj_id IN (";
                filtr += getRodzajFiltr(filtr_rodzaj.SelectedNode);
                filtr = filtr.TrimEnd(',');
                filtr += ")";
            }

            if (!string.IsNullOrEmpty(filtr)) filtr = filtr.Remove(0, 5);
            try
            {
                BindingSource bs;
                if ((bs = (dtg_lista.DataSource as BindingSource)) != null)
                {
                    bs.Filter = filtr;
                }
            }
            catch
            {
            }
        }

        private string getRodzajFiltr(TreeNode node)
        {
           string fltr = filtr_rodzaj.GetItemMember(node.Tag, filtr_rodzaj.ValueMember) + ",";
           foreach (TreeNode item in node.Nodes)
           {
               fltr += getRodzajFiltr(item);
           }
           return fltr;
        }


        private void filtr_nazwa_Leave(object sender, EventArgs e)
        {
            _lastActivControl = (sender as Control).Name;
        }
        #endregion
        #region Lista
        private void dtg_lista_SetFilterWidth()
        {
            if (dtg_lista == null) return;
            this.SuspendLayout();
            for (int i = 0; i < dtg_lista.Columns.Count; i++)
            {
                Rectangle columnRect = dtg_lista.GetColumnDisplayRectangle(i, true);
                if (i == dtg_lista_symbol.Index)
                {
                    filtr_symbol.Left = dtg_lista.Left + columnRect.Left - 1;
                    filtr_symbol.Width = columnRect.Width + 1;
                }
                else if (i == dtg_lista_nazwa.Index)
                {
                    filtr_nazwa.Left = dtg_lista.Left + columnRect.Left - 1;
                    filtr_nazwa.Width = columnRect.Width + 1;
                }
                else if (i == dtg_lista_kraj.Index)
                {
                    filtr_nip_pesel.Left = dtg_lista.Left + columnRect.Left - 1;
                }
                else if (i == dtg_lista_nip_pesel.Index)
                {
                    filtr_nip_pesel.Width = dtg_lista.Left + columnRect.Right - filtr_nip_pesel.Left;
                }
                else if (i == dtg_lista_adres_caly.Index)
                {
                    filtr_adres_caly.Left = dtg_lista.Left + columnRect.Left - 1;
                    filtr_adres_caly.Width = columnRect.Width + 1;
                }
            }
            this.ResumeLayout();
        }

        private void dtg_lista_load(long kontrahent_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                System.Data.DataTable dt = SytaVo.SQL.Kontrahent.pKontrahentWybor(App.SQLConnection, kontrahent_id, PS_Usr.UsrId);

                var nip = dt.Columns.Add("kraj_nip_pesel");
                filtr_nip_pesel.DataColumn = nip.ColumnName;
                foreach (System.Data.DataRow item in dt.Rows)
                {
                    item[nip] = item[dtg_lista_kraj.DataPropertyName].ToString() + item[dtg_lista_nip_pesel.DataPropertyName].ToString();
                }

                if (kontrahent_id == 0)
                {
                    AppUtils.DataGridViewSetDataSource(dtg_lista, new BindingSource(dt, null));
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_kontrahent_id, kontrahent_id, dt, true);
                }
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
            dtg_lista_SetFilterWidth();
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dtg_lista.SelectedRows[0];
                lbl_adres.Text = row.Cells[dtg_lista_adres_caly.Index].Value.ToString();
                lbl_uwagi.Text = row.Cells[dtg_lista_uwagi.Index].Value.ToString();
                if ((bool)row.Cells[dtg_lista_czy_uwaga.Index].Value)
                {
                    lbl_uwagi.ForeColor = Color.Red;
                }
                else
                {
                    lbl_uwagi.ForeColor = Color.Empty;
                }
            }
            else
            {
                lbl_adres.Text = "";
                lbl_uwagi.Text = "";
                lbl_uwagi.ForeColor = Color.Empty;
            }
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_lista.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_lista.ClearSelection();
                    dtg_lista.Rows[hit.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_lista, e.Location);
            }
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            dtg_lista.Select();
            DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                dtg_lista.ClearSelection();
                dtg_lista.Rows[hit.RowIndex].Selected = true;

                if (SelectItemClick != null)
                {
                    SelectItemClick(sender, e);
                }
            }
        }
        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e, dtg_lista_aktywny.Index);
        }

        private void dtg_lista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }
        #endregion

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (SelectItemClick != null)
            {
                SelectItemClick(sender, e);
            }
        }

        private void filtr_nip_pesel_TextChanged(object sender, EventArgs e)
        {
            if (filtr_nip_pesel.Text.Contains("-"))
            {
                int pos = filtr_nip_pesel.SelectionStart;
                filtr_nip_pesel.Text = filtr_nip_pesel.Text.Replace("-", "");
                if (filtr_nip_pesel.Text.Length >= pos)
                {
                    filtr_nip_pesel.SelectionStart = pos;
                }
                else
                {
                    filtr_nip_pesel.SelectionStart = filtr_nip_pesel.Text.Length;
                }
            }
        }

        protected ZenriBex.RalberiaGrid dtg_lista;
        protected ZenriBex.RalberiaTreeView filtr_rodzaj;
        protected ZenriBex.RalberiaPanelButton btn_anuluj;
        protected ZenriBex.RalberiaPanelButton btn_ok;
        protected System.Windows.Forms.Label lbl_adres;
        protected SytaVo.Controls.GlassTextBox lbl_uwagi;
        private SytaVo.Controls.BiznesCheckBox filtr_czy_moje;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_uwagi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_uwaga;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kraj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nip_pesel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_poczta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_adres_caly;
        private SytaVo.Controls.GridFiltrTextBox filtr_adres_caly;
        private SytaVo.Controls.GridFiltrTextBox filtr_nip_pesel;
        private SytaVo.Controls.GridFiltrTextBox filtr_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_symbol;
    }
}
