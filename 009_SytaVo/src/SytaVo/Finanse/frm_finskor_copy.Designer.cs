using SytaVo.Controls;

namespace SytaVo.Finanse
{
    partial class frm_finskor_copy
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

        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_finskor_copy));
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_dane1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dane2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dane3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_fin_plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_sql = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_czy_archiwum = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_czy_kontrahent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_czy_pracownik = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_czy_podstawowy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_aktywny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_czy_close = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.tabPage1.BackColor = visualColors1.AppColor;
            this.tabPage1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(960, 179);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Płatności";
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
            this.dtg_lista_dane1,
            this.dtg_lista_dane2,
            this.dtg_lista_dane3,
            this.dtg_lista_fin_plan,
            this.dtg_lista_symbol,
            this.dtg_lista_nazwa,
            this.dtg_lista_czy_sql,
            this.dtg_lista_czy_archiwum,
            this.dtg_lista_czy_kontrahent,
            this.dtg_lista_czy_pracownik,
            this.dtg_lista_czy_podstawowy,
            this.dtg_lista_aktywny,
            this.dtg_lista_czy_close});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(4, 5);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(763, 203);
            this.dtg_lista.TabIndex = 10;
            this.dtg_lista.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellDoubleClick);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_skorowidz_lst_MouseClick);
            // 
            // dtg_lista_dane1
            // 
            this.dtg_lista_dane1.DataPropertyName = "dane1";
            this.dtg_lista_dane1.HeaderText = "dane1";
            this.dtg_lista_dane1.Name = "dtg_lista_dane1";
            this.dtg_lista_dane1.ReadOnly = true;
            this.dtg_lista_dane1.Visible = false;
            // 
            // dtg_lista_dane2
            // 
            this.dtg_lista_dane2.DataPropertyName = "dane2";
            this.dtg_lista_dane2.HeaderText = "dane2";
            this.dtg_lista_dane2.Name = "dtg_lista_dane2";
            this.dtg_lista_dane2.ReadOnly = true;
            this.dtg_lista_dane2.Visible = false;
            // 
            // dtg_lista_dane3
            // 
            this.dtg_lista_dane3.DataPropertyName = "dane3";
            this.dtg_lista_dane3.HeaderText = "dane3";
            this.dtg_lista_dane3.Name = "dtg_lista_dane3";
            this.dtg_lista_dane3.ReadOnly = true;
            this.dtg_lista_dane3.Visible = false;
            // 
            // dtg_lista_fin_plan
            // 
            this.dtg_lista_fin_plan.DataPropertyName = "fin_plan";
            this.dtg_lista_fin_plan.HeaderText = "Przynależność";
            this.dtg_lista_fin_plan.Name = "dtg_lista_fin_plan";
            this.dtg_lista_fin_plan.ReadOnly = true;
            this.dtg_lista_fin_plan.Width = 150;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            // 
            // dtg_lista_czy_sql
            // 
            this.dtg_lista_czy_sql.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_czy_sql.DataPropertyName = "czy_sql";
            this.dtg_lista_czy_sql.HeaderText = "SQL";
            this.dtg_lista_czy_sql.Name = "dtg_lista_czy_sql";
            this.dtg_lista_czy_sql.ReadOnly = true;
            this.dtg_lista_czy_sql.Width = 45;
            // 
            // dtg_lista_czy_archiwum
            // 
            this.dtg_lista_czy_archiwum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_czy_archiwum.DataPropertyName = "czy_archiwum";
            this.dtg_lista_czy_archiwum.HeaderText = "Arch.";
            this.dtg_lista_czy_archiwum.Name = "dtg_lista_czy_archiwum";
            this.dtg_lista_czy_archiwum.ReadOnly = true;
            this.dtg_lista_czy_archiwum.Width = 45;
            // 
            // dtg_lista_czy_kontrahent
            // 
            this.dtg_lista_czy_kontrahent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_czy_kontrahent.DataPropertyName = "czy_kontrahent";
            this.dtg_lista_czy_kontrahent.HeaderText = "Kontr.";
            this.dtg_lista_czy_kontrahent.Name = "dtg_lista_czy_kontrahent";
            this.dtg_lista_czy_kontrahent.ReadOnly = true;
            this.dtg_lista_czy_kontrahent.Width = 45;
            // 
            // dtg_lista_czy_pracownik
            // 
            this.dtg_lista_czy_pracownik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_czy_pracownik.DataPropertyName = "czy_pracownik";
            this.dtg_lista_czy_pracownik.HeaderText = "Prac.";
            this.dtg_lista_czy_pracownik.Name = "dtg_lista_czy_pracownik";
            this.dtg_lista_czy_pracownik.ReadOnly = true;
            this.dtg_lista_czy_pracownik.Width = 45;
            // 
            // dtg_lista_czy_podstawowy
            // 
            this.dtg_lista_czy_podstawowy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_czy_podstawowy.DataPropertyName = "czy_podstawowy";
            this.dtg_lista_czy_podstawowy.HeaderText = "Podst.";
            this.dtg_lista_czy_podstawowy.Name = "dtg_lista_czy_podstawowy";
            this.dtg_lista_czy_podstawowy.ReadOnly = true;
            this.dtg_lista_czy_podstawowy.Width = 45;
            // 
            // dtg_lista_aktywny
            // 
            this.dtg_lista_aktywny.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_aktywny.DataPropertyName = "aktywny";
            this.dtg_lista_aktywny.HeaderText = "Akt.";
            this.dtg_lista_aktywny.Name = "dtg_lista_aktywny";
            this.dtg_lista_aktywny.ReadOnly = true;
            this.dtg_lista_aktywny.Width = 45;
            // 
            // dtg_lista_czy_close
            // 
            this.dtg_lista_czy_close.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_czy_close.DataPropertyName = "czy_close";
            this.dtg_lista_czy_close.HeaderText = "Zamk.";
            this.dtg_lista_czy_close.Name = "dtg_lista_czy_close";
            this.dtg_lista_czy_close.ReadOnly = true;
            this.dtg_lista_czy_close.Width = 45;
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 208);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(772, 38);
            this.glassPanel1.TabIndex = 11;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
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
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(647, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_finskor_copy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(772, 246);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.dtg_lista);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_finskor_copy";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wybierz skorowidz";
            this.Shown += new System.EventHandler(this.frm_finskor_copy_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dane1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dane2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dane3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_fin_plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_sql;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_archiwum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_kontrahent;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_pracownik;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_podstawowy;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_aktywny;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_close;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
    }
}
