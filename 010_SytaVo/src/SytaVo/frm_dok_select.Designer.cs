namespace SytaVo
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_select));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_doknag_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wybrany_old = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ksefnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wybrany = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol_zew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_pesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_waluta_kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_magazyn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trv_okres = new ZenriBex.RalberiaTreeView();
            this.softinPanel1 = new ZenriBex.RalberiaPanel();
            this.txt_ksefnr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.chb_kontrahent = new SytaVo.Controls.BiznesCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.softinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista.BackgroundColor = System.Drawing.Color.Silver;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_doknag_id,
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_wybrany_old,
            this.dtg_lista_ksefnr,
            this.dtg_lista_wybrany,
            this.dtg_lista_data,
            this.dtg_lista_symbol,
            this.dtg_lista_symbol_zew,
            this.dtg_lista_kontrahent,
            this.dtg_lista_nip,
            this.dtg_lista_pesel,
            this.dtg_lista_wartosc,
            this.dtg_lista_waluta_kod,
            this.dtg_lista_magazyn,
            this.dtg_lista_opis});
            this.dtg_lista.Location = new System.Drawing.Point(172, 23);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(663, 194);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dtg_lista_CellToolTipTextNeeded);
            this.dtg_lista.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtg_lista_DataBindingComplete);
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
            this.dtg_lista_doknag_id.Name = "dtg_lista_doknag_id";
            this.dtg_lista_doknag_id.Visible = false;
            this.dtg_lista_doknag_id.Width = 40;
            // 
            // dtg_lista_kontrahent_id
            // 
            this.dtg_lista_kontrahent_id.DataPropertyName = "kontrahent_id";
            this.dtg_lista_kontrahent_id.HeaderText = "kontrahent_id";
            this.dtg_lista_kontrahent_id.Name = "dtg_lista_kontrahent_id";
            this.dtg_lista_kontrahent_id.Visible = false;
            // 
            // dtg_lista_wybrany_old
            // 
            this.dtg_lista_wybrany_old.DataPropertyName = "wybrany_old";
            this.dtg_lista_wybrany_old.HeaderText = "wybrany_old";
            this.dtg_lista_wybrany_old.Name = "dtg_lista_wybrany_old";
            this.dtg_lista_wybrany_old.Visible = false;
            // 
            // dtg_lista_ksefnr
            // 
            this.dtg_lista_ksefnr.DataPropertyName = "ksefnr";
            this.dtg_lista_ksefnr.HeaderText = "ksefnr";
            this.dtg_lista_ksefnr.Name = "dtg_lista_ksefnr";
            this.dtg_lista_ksefnr.Visible = false;
            // 
            // dtg_lista_wybrany
            // 
            this.dtg_lista_wybrany.DataPropertyName = "wybrany";
            this.dtg_lista_wybrany.HeaderText = "W";
            this.dtg_lista_wybrany.IndeterminateValue = resources.GetObject("dtg_lista_wybrany.IndeterminateValue");
            this.dtg_lista_wybrany.Name = "dtg_lista_wybrany";
            this.dtg_lista_wybrany.ToolTipText = "Wybrany";
            this.dtg_lista_wybrany.Width = 30;
            // 
            // dtg_lista_data
            // 
            this.dtg_lista_data.DataPropertyName = "data";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "d";
            this.dtg_lista_data.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_data.HeaderText = "Data";
            this.dtg_lista_data.Name = "dtg_lista_data";
            this.dtg_lista_data.ReadOnly = true;
            this.dtg_lista_data.Width = 70;
            // 
            // dtg_lista_symbol
            // 
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.HeaderText = "Symbol";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.ReadOnly = true;
            this.dtg_lista_symbol.Width = 90;
            // 
            // dtg_lista_symbol_zew
            // 
            this.dtg_lista_symbol_zew.DataPropertyName = "symbol_zew";
            this.dtg_lista_symbol_zew.HeaderText = "Dokument";
            this.dtg_lista_symbol_zew.Name = "dtg_lista_symbol_zew";
            this.dtg_lista_symbol_zew.ReadOnly = true;
            this.dtg_lista_symbol_zew.Width = 90;
            // 
            // dtg_lista_kontrahent
            // 
            this.dtg_lista_kontrahent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_kontrahent.DataPropertyName = "kontrahent";
            this.dtg_lista_kontrahent.HeaderText = "Kontrahent";
            this.dtg_lista_kontrahent.Name = "dtg_lista_kontrahent";
            this.dtg_lista_kontrahent.ReadOnly = true;
            // 
            // dtg_lista_nip
            // 
            this.dtg_lista_nip.DataPropertyName = "nip";
            this.dtg_lista_nip.HeaderText = "NIP";
            this.dtg_lista_nip.Name = "dtg_lista_nip";
            this.dtg_lista_nip.ReadOnly = true;
            this.dtg_lista_nip.Width = 80;
            // 
            // dtg_lista_pesel
            // 
            this.dtg_lista_pesel.DataPropertyName = "pesel";
            this.dtg_lista_pesel.HeaderText = "PESEL";
            this.dtg_lista_pesel.Name = "dtg_lista_pesel";
            this.dtg_lista_pesel.ReadOnly = true;
            this.dtg_lista_pesel.Width = 80;
            // 
            // dtg_lista_wartosc
            // 
            this.dtg_lista_wartosc.DataPropertyName = "wartosc";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dtg_lista_wartosc.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_wartosc.HeaderText = "Wartość";
            this.dtg_lista_wartosc.Name = "dtg_lista_wartosc";
            this.dtg_lista_wartosc.ReadOnly = true;
            this.dtg_lista_wartosc.Width = 70;
            // 
            // dtg_lista_waluta_kod
            // 
            this.dtg_lista_waluta_kod.DataPropertyName = "waluta_kod";
            this.dtg_lista_waluta_kod.HeaderText = "";
            this.dtg_lista_waluta_kod.Name = "dtg_lista_waluta_kod";
            this.dtg_lista_waluta_kod.ToolTipText = "Waluta";
            this.dtg_lista_waluta_kod.Width = 20;
            // 
            // dtg_lista_magazyn
            // 
            this.dtg_lista_magazyn.DataPropertyName = "magazyn";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "P0";
            this.dtg_lista_magazyn.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_magazyn.HeaderText = "Magazyn";
            this.dtg_lista_magazyn.Name = "dtg_lista_magazyn";
            this.dtg_lista_magazyn.ReadOnly = true;
            this.dtg_lista_magazyn.Width = 50;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.Visible = false;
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
            this.trv_okres.Size = new System.Drawing.Size(167, 186);
            this.trv_okres.TabIndex = 23;
            this.trv_okres.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_okres_AfterSelect);
            // 
            // softinPanel1
            // 
            this.softinPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.softinPanel1.Controls.Add(this.txt_ksefnr);
            this.softinPanel1.Controls.Add(this.label1);
            this.softinPanel1.Controls.Add(this.dtg_lista_filtr);
            this.softinPanel1.Controls.Add(this.btn_ok);
            this.softinPanel1.Controls.Add(this.btn_anuluj);
            this.softinPanel1.Controls.Add(this.trv_okres);
            this.softinPanel1.Controls.Add(this.dtg_lista);
            this.softinPanel1.Controls.Add(this.chb_kontrahent);
            this.softinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softinPanel1.Location = new System.Drawing.Point(0, 0);
            this.softinPanel1.Name = "softinPanel1";
            this.softinPanel1.Size = new System.Drawing.Size(840, 244);
            this.softinPanel1.TabIndex = 24;
            // 
            // txt_ksefnr
            // 
            this.txt_ksefnr.Location = new System.Drawing.Point(240, 219);
            this.txt_ksefnr.Name = "txt_ksefnr";
            this.txt_ksefnr.ReadOnly = true;
            this.txt_ksefnr.Size = new System.Drawing.Size(220, 21);
            this.txt_ksefnr.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(176, 222);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 102;
            this.label1.Text = "Numer KSeF";
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(172, 3);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(663, 21);
            this.dtg_lista_filtr.TabIndex = 100;
            // 
            // btn_ok
            // 
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(90, 209);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 30);
            this.btn_ok.TabIndex = 27;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(3, 209);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(80, 30);
            this.btn_anuluj.TabIndex = 26;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // chb_kontrahent
            // 
            this.chb_kontrahent.AutoSize = true;
            this.chb_kontrahent.BackColor = System.Drawing.Color.Empty;
            this.chb_kontrahent.Checked = true;
            this.chb_kontrahent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_kontrahent.Location = new System.Drawing.Point(11, 191);
            this.chb_kontrahent.Name = "chb_kontrahent";
            this.chb_kontrahent.Size = new System.Drawing.Size(136, 17);
            this.chb_kontrahent.TabIndex = 101;
            this.chb_kontrahent.TabStop = false;
            this.chb_kontrahent.Text = "Kontrahent dokumentu";
            this.chb_kontrahent.UseVisualStyleBackColor = false;
            this.chb_kontrahent.CheckedChanged += new System.EventHandler(this.chb_kontrahent_CheckedChanged);
            // 
            // frm_dok_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(840, 244);
            this.Controls.Add(this.softinPanel1);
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
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.softinPanel1.ResumeLayout(false);
            this.softinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private ZenriBex.RalberiaGrid dtg_lista;
        private ZenriBex.RalberiaTreeView trv_okres;
        private ZenriBex.RalberiaPanel softinPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
        private SytaVo.Controls.BiznesCheckBox chb_kontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_doknag_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wybrany_old;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ksefnr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_wybrany;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol_zew;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_pesel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wartosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_waluta_kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_magazyn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        private System.Windows.Forms.TextBox txt_ksefnr;
        private System.Windows.Forms.Label label1;
    }
}
