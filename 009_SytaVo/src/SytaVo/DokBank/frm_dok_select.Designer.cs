namespace SytaVo.DokBank
{
    partial class frm_dok_select
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_select));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.softinPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.chb_dokument_all = new SytaVo.Controls.BiznesCheckBox();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.trv_okres = new ZenriBex.RalberiaTreeView();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_doknag_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nip_pesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.softinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.SuspendLayout();
            // 
            // softinPanel1
            // 
            this.softinPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.softinPanel1.Controls.Add(this.btn_ok);
            this.softinPanel1.Controls.Add(this.chb_dokument_all);
            this.softinPanel1.Controls.Add(this.btn_anuluj);
            this.softinPanel1.Controls.Add(this.trv_okres);
            this.softinPanel1.Controls.Add(this.dtg_lista);
            this.softinPanel1.Controls.Add(this.dtg_lista_filtr);
            this.softinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softinPanel1.Location = new System.Drawing.Point(0, 0);
            this.softinPanel1.Name = "softinPanel1";
            this.softinPanel1.Size = new System.Drawing.Size(833, 244);
            this.softinPanel1.TabIndex = 24;
            // 
            // btn_ok
            // 
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(84, 209);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(76, 30);
            this.btn_ok.TabIndex = 28;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // chb_dokument_all
            // 
            this.chb_dokument_all.AutoSize = true;
            this.chb_dokument_all.BackColor = System.Drawing.SystemColors.Control;
            this.chb_dokument_all.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_dokument_all.Location = new System.Drawing.Point(30, 191);
            this.chb_dokument_all.Name = "chb_dokument_all";
            this.chb_dokument_all.Size = new System.Drawing.Size(130, 17);
            this.chb_dokument_all.TabIndex = 27;
            this.chb_dokument_all.Text = "Wszystkie dokumenty";
            this.chb_dokument_all.UseVisualStyleBackColor = true;
            this.chb_dokument_all.CheckedChanged += new System.EventHandler(this.chb_dokument_all_CheckedChanged);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(3, 209);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(78, 30);
            this.btn_anuluj.TabIndex = 26;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // trv_okres
            // 
            this.trv_okres.ActivMember = null;
            this.trv_okres.DisabledColor = System.Drawing.Color.Gray;
            this.trv_okres.DisabledFont = System.Drawing.FontStyle.Regular;
            this.trv_okres.DisplayMember = null;
            this.trv_okres.Location = new System.Drawing.Point(3, 3);
            this.trv_okres.Name = "trv_okres";
            this.trv_okres.ParentMember = null;
            this.trv_okres.Size = new System.Drawing.Size(157, 185);
            this.trv_okres.TabIndex = 19;
            this.trv_okres.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_okres_AfterSelect);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 30;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_doknag_id,
            this.dtg_lista_symbol,
            this.dtg_lista_kontrahent,
            this.dtg_lista_nip_pesel,
            this.dtg_lista_kwota,
            this.dtg_lista_opis});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(163, 23);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(665, 216);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtg_lista_KeyDown);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_doknag_id
            // 
            this.dtg_lista_doknag_id.DataPropertyName = "doknag_id";
            this.dtg_lista_doknag_id.HeaderText = "doknag_id";
            this.dtg_lista_doknag_id.MaxInputLength = 10;
            this.dtg_lista_doknag_id.Name = "dtg_lista_doknag_id";
            this.dtg_lista_doknag_id.Visible = false;
            this.dtg_lista_doknag_id.Width = 40;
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
            this.dtg_lista_symbol.Width = 150;
            // 
            // dtg_lista_kontrahent
            // 
            this.dtg_lista_kontrahent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_kontrahent.DataPropertyName = "kontrahent";
            this.dtg_lista_kontrahent.HeaderText = "Nazwa";
            this.dtg_lista_kontrahent.Name = "dtg_lista_kontrahent";
            this.dtg_lista_kontrahent.ReadOnly = true;
            this.dtg_lista_kontrahent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_kontrahent.Width = 200;
            // 
            // dtg_lista_nip_pesel
            // 
            this.dtg_lista_nip_pesel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nip_pesel.DataPropertyName = "nip_pesel";
            this.dtg_lista_nip_pesel.HeaderText = "NIP / PESEL";
            this.dtg_lista_nip_pesel.MaxInputLength = 40;
            this.dtg_lista_nip_pesel.Name = "dtg_lista_nip_pesel";
            this.dtg_lista_nip_pesel.ReadOnly = true;
            this.dtg_lista_nip_pesel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_nip_pesel.Width = 80;
            // 
            // dtg_lista_kwota
            // 
            this.dtg_lista_kwota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_kwota.DataPropertyName = "kwota";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.dtg_lista_kwota.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_kwota.HeaderText = "Wartość";
            this.dtg_lista_kwota.Name = "dtg_lista_kwota";
            this.dtg_lista_kwota.Width = 80;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "Opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(163, 3);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(665, 21);
            this.dtg_lista_filtr.TabIndex = 111;
            // 
            // frm_dok_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(833, 244);
            this.Controls.Add(this.softinPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_select";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wybierz towar";
            this.softinPanel1.ResumeLayout(false);
            this.softinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriBex.RalberiaGrid dtg_lista;
        private ZenriBex.RalberiaPanel softinPanel1;
        private ZenriBex.RalberiaTreeView trv_okres;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private SytaVo.Controls.BiznesCheckBox chb_dokument_all;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_doknag_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nip_pesel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kwota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
    }
}
