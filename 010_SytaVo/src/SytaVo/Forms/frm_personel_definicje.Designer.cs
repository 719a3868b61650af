namespace SytaVo.Forms {
	partial class frm_personel_definicje {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dtg_kls_poz_format = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tgv_komorka = new ZenriBex.TreeGridView();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dtg_grupy = new System.Windows.Forms.DataGridView();
			this.dtg_grupa_grupa_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_grupa_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_grupa_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.dtg_wyplaty = new System.Windows.Forms.DataGridView();
			this.dtg_wyplaty_wyplata_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_wyplaty_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_wyplaty_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_wyplata_maska = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_wyplaty_rodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_wyplata_numer_dl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dtg_wyplata_numer_zn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tgv_komorka_komorka_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tgv_komorka_nad_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tgv_komorka_nazwa = new ZenriBex.TreeGridColumn();
			this.tgv_komorka_aktywny = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tgv_komorka_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tgv_komorka_konto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.tgv_komorka)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtg_grupy)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtg_wyplaty)).BeginInit();
			this.SuspendLayout();
			// 
			// dtg_kls_poz_format
			// 
			this.dtg_kls_poz_format.DataPropertyName = "formatAddCh";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dtg_kls_poz_format.DefaultCellStyle = dataGridViewCellStyle1;
			this.dtg_kls_poz_format.HeaderText = "Format";
			this.dtg_kls_poz_format.Name = "dtg_kls_poz_format";
			this.dtg_kls_poz_format.ReadOnly = true;
			this.dtg_kls_poz_format.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dtg_kls_poz_format.Visible = false;
			this.dtg_kls_poz_format.Width = 70;
			// 
			// tgv_komorka
			// 
			this.tgv_komorka.AllowUserToAddRows = false;
			this.tgv_komorka.AllowUserToDeleteRows = false;
			this.tgv_komorka.AllowUserToResizeColumns = false;
			this.tgv_komorka.AllowUserToResizeRows = false;
			this.tgv_komorka.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			visualColors1.AppColor = System.Drawing.SystemColors.Control;
			visualColors1.GridFirstRow = System.Drawing.Color.Empty;
			visualColors1.GridSecondRow = System.Drawing.Color.Beige;
			visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
			this.tgv_komorka.BackgroundColor = visualColors1.AppColor;
			this.tgv_komorka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.tgv_komorka.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.tgv_komorka.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.tgv_komorka.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tgv_komorka_komorka_id,
            this.tgv_komorka_nad_id,
            this.tgv_komorka_nazwa,
            this.tgv_komorka_aktywny,
            this.tgv_komorka_symbol,
            this.tgv_komorka_konto});
			this.tgv_komorka.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.tgv_komorka.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.tgv_komorka.ImageList = null;
			this.tgv_komorka.Location = new System.Drawing.Point(6, 16);
			this.tgv_komorka.Name = "tgv_komorka";
			this.tgv_komorka.RowHeadersVisible = false;
			this.tgv_komorka.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.tgv_komorka.ShowEditingIcon = false;
			this.tgv_komorka.Size = new System.Drawing.Size(450, 264);
			this.tgv_komorka.TabIndex = 0;
			this.tgv_komorka.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_all_RowPrePaint);
			this.tgv_komorka.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tgv_komorka_MouseClick);
			this.tgv_komorka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tgv_komorka_MouseDoubleClick);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.tgv_komorka);
			this.groupBox5.Location = new System.Drawing.Point(2, 2);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(462, 286);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Komórki organizacyjne";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dtg_grupy);
			this.groupBox3.Location = new System.Drawing.Point(469, 2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(462, 286);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Grupy pracowników";
			// 
			// dtg_grupy
			// 
			this.dtg_grupy.AllowUserToAddRows = false;
			this.dtg_grupy.AllowUserToDeleteRows = false;
			this.dtg_grupy.AllowUserToResizeColumns = false;
			this.dtg_grupy.AllowUserToResizeRows = false;
			this.dtg_grupy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dtg_grupy.BackgroundColor = visualColors1.AppColor;
			this.dtg_grupy.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtg_grupy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dtg_grupy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtg_grupy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_grupa_grupa_id,
            this.dtg_grupa_symbol,
            this.dtg_grupa_nazwa});
			this.dtg_grupy.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.dtg_grupy.Location = new System.Drawing.Point(6, 16);
			this.dtg_grupy.MultiSelect = false;
			this.dtg_grupy.Name = "dtg_grupy";
			this.dtg_grupy.ReadOnly = true;
			this.dtg_grupy.RowHeadersVisible = false;
			this.dtg_grupy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtg_grupy.Size = new System.Drawing.Size(450, 264);
			this.dtg_grupy.TabIndex = 0;
			this.dtg_grupy.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_all_RowPrePaint);
			this.dtg_grupy.SelectionChanged += new System.EventHandler(this.dtg_grupy_SelectionChanged);
			this.dtg_grupy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_grupy_MouseClick);
			this.dtg_grupy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_grupy_MouseDoubleClick);
			// 
			// dtg_grupa_grupa_id
			// 
			this.dtg_grupa_grupa_id.DataPropertyName = "grupa_id";
			this.dtg_grupa_grupa_id.HeaderText = "grupa_id";
			this.dtg_grupa_grupa_id.Name = "dtg_grupa_grupa_id";
			this.dtg_grupa_grupa_id.ReadOnly = true;
			this.dtg_grupa_grupa_id.Visible = false;
			// 
			// dtg_grupa_symbol
			// 
			this.dtg_grupa_symbol.DataPropertyName = "symbol";
			this.dtg_grupa_symbol.HeaderText = "Symbol";
			this.dtg_grupa_symbol.Name = "dtg_grupa_symbol";
			this.dtg_grupa_symbol.ReadOnly = true;
			// 
			// dtg_grupa_nazwa
			// 
			this.dtg_grupa_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_grupa_nazwa.DataPropertyName = "nazwa";
			this.dtg_grupa_nazwa.HeaderText = "Nazwa";
			this.dtg_grupa_nazwa.Name = "dtg_grupa_nazwa";
			this.dtg_grupa_nazwa.ReadOnly = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.dtg_wyplaty);
			this.groupBox4.Location = new System.Drawing.Point(2, 294);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(929, 308);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Grupy wypłat";
			// 
			// dtg_wyplaty
			// 
			this.dtg_wyplaty.AllowUserToAddRows = false;
			this.dtg_wyplaty.AllowUserToDeleteRows = false;
			this.dtg_wyplaty.AllowUserToResizeColumns = false;
			this.dtg_wyplaty.AllowUserToResizeRows = false;
			this.dtg_wyplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dtg_wyplaty.BackgroundColor = visualColors1.AppColor;
			this.dtg_wyplaty.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtg_wyplaty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dtg_wyplaty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtg_wyplaty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_wyplaty_wyplata_id,
            this.dtg_wyplaty_symbol,
            this.dtg_wyplaty_nazwa,
            this.dtg_wyplata_maska,
            this.dtg_wyplaty_rodzaj,
            this.dtg_wyplata_numer_dl,
            this.dtg_wyplata_numer_zn});
			this.dtg_wyplaty.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.dtg_wyplaty.Location = new System.Drawing.Point(6, 16);
			this.dtg_wyplaty.MultiSelect = false;
			this.dtg_wyplaty.Name = "dtg_wyplaty";
			this.dtg_wyplaty.ReadOnly = true;
			this.dtg_wyplaty.RowHeadersVisible = false;
			this.dtg_wyplaty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtg_wyplaty.Size = new System.Drawing.Size(917, 286);
			this.dtg_wyplaty.TabIndex = 2;
			this.dtg_wyplaty.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_all_RowPrePaint);
			this.dtg_wyplaty.SelectionChanged += new System.EventHandler(this.dtg_wyplaty_SelectionChanged);
			this.dtg_wyplaty.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_wyplaty_MouseClick);
			this.dtg_wyplaty.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_wyplaty_MouseDoubleClick);
			// 
			// dtg_wyplaty_wyplata_id
			// 
			this.dtg_wyplaty_wyplata_id.DataPropertyName = "wyplata_id";
			this.dtg_wyplaty_wyplata_id.HeaderText = "wyplata_id";
			this.dtg_wyplaty_wyplata_id.Name = "dtg_wyplaty_wyplata_id";
			this.dtg_wyplaty_wyplata_id.ReadOnly = true;
			this.dtg_wyplaty_wyplata_id.Visible = false;
			// 
			// dtg_wyplaty_symbol
			// 
			this.dtg_wyplaty_symbol.DataPropertyName = "symbol";
			this.dtg_wyplaty_symbol.HeaderText = "Symbol";
			this.dtg_wyplaty_symbol.Name = "dtg_wyplaty_symbol";
			this.dtg_wyplaty_symbol.ReadOnly = true;
			// 
			// dtg_wyplaty_nazwa
			// 
			this.dtg_wyplaty_nazwa.DataPropertyName = "nazwa";
			this.dtg_wyplaty_nazwa.HeaderText = "Nazwa";
			this.dtg_wyplaty_nazwa.Name = "dtg_wyplaty_nazwa";
			this.dtg_wyplaty_nazwa.ReadOnly = true;
			this.dtg_wyplaty_nazwa.Width = 200;
			// 
			// dtg_wyplata_maska
			// 
			this.dtg_wyplata_maska.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.dtg_wyplata_maska.DataPropertyName = "maska";
			this.dtg_wyplata_maska.HeaderText = "Maska";
			this.dtg_wyplata_maska.Name = "dtg_wyplata_maska";
			this.dtg_wyplata_maska.ReadOnly = true;
			this.dtg_wyplata_maska.Width = 250;
			// 
			// dtg_wyplaty_rodzaj
			// 
			this.dtg_wyplaty_rodzaj.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_wyplaty_rodzaj.DataPropertyName = "rodzaj";
			this.dtg_wyplaty_rodzaj.HeaderText = "Rodzaj";
			this.dtg_wyplaty_rodzaj.Name = "dtg_wyplaty_rodzaj";
			this.dtg_wyplaty_rodzaj.ReadOnly = true;
			// 
			// dtg_wyplata_numer_dl
			// 
			this.dtg_wyplata_numer_dl.DataPropertyName = "numer_dl";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dtg_wyplata_numer_dl.DefaultCellStyle = dataGridViewCellStyle5;
			this.dtg_wyplata_numer_dl.HeaderText = "Dł.Nr";
			this.dtg_wyplata_numer_dl.Name = "dtg_wyplata_numer_dl";
			this.dtg_wyplata_numer_dl.ReadOnly = true;
			this.dtg_wyplata_numer_dl.Visible = false;
			this.dtg_wyplata_numer_dl.Width = 55;
			// 
			// dtg_wyplata_numer_zn
			// 
			this.dtg_wyplata_numer_zn.DataPropertyName = "numer_zn";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dtg_wyplata_numer_zn.DefaultCellStyle = dataGridViewCellStyle6;
			this.dtg_wyplata_numer_zn.HeaderText = "Zn. Nr";
			this.dtg_wyplata_numer_zn.Name = "dtg_wyplata_numer_zn";
			this.dtg_wyplata_numer_zn.ReadOnly = true;
			this.dtg_wyplata_numer_zn.Visible = false;
			this.dtg_wyplata_numer_zn.Width = 60;
			// 
			// tgv_komorka_komorka_id
			// 
			this.tgv_komorka_komorka_id.DataPropertyName = "komorka_id";
			this.tgv_komorka_komorka_id.HeaderText = "komorka_id";
			this.tgv_komorka_komorka_id.Name = "tgv_komorka_komorka_id";
			this.tgv_komorka_komorka_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.tgv_komorka_komorka_id.Visible = false;
			// 
			// tgv_komorka_nad_id
			// 
			this.tgv_komorka_nad_id.DataPropertyName = "komorka_id_nad";
			this.tgv_komorka_nad_id.HeaderText = "komorka_nad_id";
			this.tgv_komorka_nad_id.Name = "tgv_komorka_nad_id";
			this.tgv_komorka_nad_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.tgv_komorka_nad_id.Visible = false;
			// 
			// tgv_komorka_nazwa
			// 
			this.tgv_komorka_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.tgv_komorka_nazwa.DataPropertyName = "nazwa";
			this.tgv_komorka_nazwa.DataPropertyNameForId = "komorka_id";
			this.tgv_komorka_nazwa.DataPropertyNameForParentId = "komorka_id_nad";
			this.tgv_komorka_nazwa.HeaderText = "Nazwa";
			this.tgv_komorka_nazwa.Name = "tgv_komorka_nazwa";
			this.tgv_komorka_nazwa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tgv_komorka_aktywny
			// 
			this.tgv_komorka_aktywny.DataPropertyName = "aktywny";
			this.tgv_komorka_aktywny.HeaderText = "aktywny";
			this.tgv_komorka_aktywny.Name = "tgv_komorka_aktywny";
			this.tgv_komorka_aktywny.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.tgv_komorka_aktywny.Visible = false;
			// 
			// tgv_komorka_symbol
			// 
			this.tgv_komorka_symbol.DataPropertyName = "symbol";
			this.tgv_komorka_symbol.HeaderText = "Symbol";
			this.tgv_komorka_symbol.Name = "tgv_komorka_symbol";
			this.tgv_komorka_symbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tgv_komorka_konto
			// 
			this.tgv_komorka_konto.DataPropertyName = "konto";
			this.tgv_komorka_konto.HeaderText = "Konto";
			this.tgv_komorka_konto.Name = "tgv_komorka_konto";
			this.tgv_komorka_konto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// frm_personel_definicje
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = visualColors1.AppColor;
			this.ClientSize = new System.Drawing.Size(936, 605);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox4);
			this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_personel_definicje";
			this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Definicje i słowniki";
			((System.ComponentModel.ISupportInitialize)(this.tgv_komorka)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtg_grupy)).EndInit();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtg_wyplaty)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kls_poz_format;
		private System.Windows.Forms.DataGridView dtg_grupy;
		private ZenriBex.TreeGridView tgv_komorka;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.DataGridView dtg_wyplaty;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_grupa_grupa_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_grupa_symbol;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_grupa_nazwa;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_wyplaty_wyplata_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_wyplaty_symbol;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_wyplaty_nazwa;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_wyplata_maska;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_wyplaty_rodzaj;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_wyplata_numer_dl;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtg_wyplata_numer_zn;
		private System.Windows.Forms.DataGridViewTextBoxColumn tgv_komorka_komorka_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn tgv_komorka_nad_id;
		private ZenriBex.TreeGridColumn tgv_komorka_nazwa;
		private System.Windows.Forms.DataGridViewTextBoxColumn tgv_komorka_aktywny;
		private System.Windows.Forms.DataGridViewTextBoxColumn tgv_komorka_symbol;
		private System.Windows.Forms.DataGridViewTextBoxColumn tgv_komorka_konto;
	}
}
