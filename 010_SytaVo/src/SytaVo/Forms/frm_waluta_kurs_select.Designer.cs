namespace SytaVo.Forms {
    partial class frm_waluta_kurs_select {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_waluta_kurs_select));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_kurs_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_tabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_pub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kurssr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_okres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_okres = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_kurssr = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_data_pub = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_tabela = new SytaVo.Controls.GridFiltrTextBox();
            this.ralberiaPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_pobierz = new ZenriBex.RalberiaPanelButton();
            this.dtp_data = new SytaVo.Controls.DateTimePicker();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.ralberiaPanel1.SuspendLayout();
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
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_kurs_id,
            this.dtg_lista_tabela,
            this.dtg_lista_data_pub,
            this.dtg_lista_kurssr,
            this.dtg_lista_okres});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(3, 23);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(525, 213);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtg_lista_CellFormatting);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtg_lista_KeyDown);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_kurs_id
            // 
            this.dtg_lista_kurs_id.DataPropertyName = "kurs_id";
            this.dtg_lista_kurs_id.HeaderText = "kurs_id";
            this.dtg_lista_kurs_id.MaxInputLength = 10;
            this.dtg_lista_kurs_id.Name = "dtg_lista_kurs_id";
            this.dtg_lista_kurs_id.ReadOnly = true;
            this.dtg_lista_kurs_id.Visible = false;
            // 
            // dtg_lista_tabela
            // 
            this.dtg_lista_tabela.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_tabela.DataPropertyName = "tabela";
            this.dtg_lista_tabela.HeaderText = "Tabela";
            this.dtg_lista_tabela.Name = "dtg_lista_tabela";
            this.dtg_lista_tabela.ReadOnly = true;
            // 
            // dtg_lista_data_pub
            // 
            this.dtg_lista_data_pub.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_pub.DataPropertyName = "data_pub";
            this.dtg_lista_data_pub.HeaderText = "Data publikacji";
            this.dtg_lista_data_pub.Name = "dtg_lista_data_pub";
            this.dtg_lista_data_pub.ReadOnly = true;
            this.dtg_lista_data_pub.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_data_pub.Width = 90;
            // 
            // dtg_lista_kurssr
            // 
            this.dtg_lista_kurssr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_kurssr.DataPropertyName = "kurssr";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N4";
            this.dtg_lista_kurssr.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_kurssr.HeaderText = "Kurs śr.";
            this.dtg_lista_kurssr.Name = "dtg_lista_kurssr";
            this.dtg_lista_kurssr.ReadOnly = true;
            this.dtg_lista_kurssr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dtg_lista_okres
            // 
            this.dtg_lista_okres.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_okres.DataPropertyName = "okres";
            this.dtg_lista_okres.HeaderText = "Okres";
            this.dtg_lista_okres.MaxInputLength = 40;
            this.dtg_lista_okres.Name = "dtg_lista_okres";
            this.dtg_lista_okres.ReadOnly = true;
            this.dtg_lista_okres.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // filtr_okres
            // 
            this.filtr_okres.BackColor = System.Drawing.Color.White;
            this.filtr_okres.DataColumn = "okres";
            this.filtr_okres.Location = new System.Drawing.Point(294, 3);
            this.filtr_okres.Name = "filtr_okres";
            this.filtr_okres.Size = new System.Drawing.Size(234, 21);
            this.filtr_okres.TabIndex = 17;
            this.filtr_okres.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.filtr_okres.FilterChange += new System.EventHandler(this.Filter2Changed);
            // 
            // filtr_kurssr
            // 
            this.filtr_kurssr.BackColor = System.Drawing.Color.White;
            this.filtr_kurssr.DataColumn = "kurssr";
            this.filtr_kurssr.Location = new System.Drawing.Point(194, 3);
            this.filtr_kurssr.Name = "filtr_kurssr";
            this.filtr_kurssr.Size = new System.Drawing.Size(101, 21);
            this.filtr_kurssr.TabIndex = 7;
            this.filtr_kurssr.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.filtr_kurssr.FilterChange += new System.EventHandler(this.Filter2Changed);
            // 
            // filtr_data_pub
            // 
            this.filtr_data_pub.BackColor = System.Drawing.Color.White;
            this.filtr_data_pub.DataColumn = "data_pub";
            this.filtr_data_pub.Location = new System.Drawing.Point(104, 3);
            this.filtr_data_pub.Name = "filtr_data_pub";
            this.filtr_data_pub.Size = new System.Drawing.Size(91, 21);
            this.filtr_data_pub.TabIndex = 6;
            this.filtr_data_pub.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.filtr_data_pub.FilterChange += new System.EventHandler(this.Filter2Changed);
            // 
            // filtr_tabela
            // 
            this.filtr_tabela.BackColor = System.Drawing.Color.White;
            this.filtr_tabela.DataColumn = "tabela";
            this.filtr_tabela.Location = new System.Drawing.Point(3, 3);
            this.filtr_tabela.Name = "filtr_tabela";
            this.filtr_tabela.Size = new System.Drawing.Size(102, 21);
            this.filtr_tabela.TabIndex = 22;
            this.filtr_tabela.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.filtr_tabela.FilterChange += new System.EventHandler(this.Filter2Changed);
            // 
            // ralberiaPanel1
            // 
            this.ralberiaPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ralberiaPanel1.Controls.Add(this.btn_pobierz);
            this.ralberiaPanel1.Controls.Add(this.dtp_data);
            this.ralberiaPanel1.Controls.Add(this.btn_ok);
            this.ralberiaPanel1.Controls.Add(this.btn_anuluj);
            this.ralberiaPanel1.Controls.Add(this.dtg_lista);
            this.ralberiaPanel1.Controls.Add(this.filtr_tabela);
            this.ralberiaPanel1.Controls.Add(this.filtr_data_pub);
            this.ralberiaPanel1.Controls.Add(this.filtr_kurssr);
            this.ralberiaPanel1.Controls.Add(this.filtr_okres);
            this.ralberiaPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ralberiaPanel1.Location = new System.Drawing.Point(0, 0);
            this.ralberiaPanel1.Name = "ralberiaPanel1";
            this.ralberiaPanel1.Size = new System.Drawing.Size(533, 277);
            this.ralberiaPanel1.TabIndex = 24;
            // 
            // btn_pobierz
            // 
            this.btn_pobierz.BackImageColor = System.Drawing.Color.Orange;
            this.btn_pobierz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_pobierz.Image = ((System.Drawing.Image)(resources.GetObject("btn_pobierz.Image")));
            this.btn_pobierz.Location = new System.Drawing.Point(245, 242);
            this.btn_pobierz.Name = "btn_pobierz";
            this.btn_pobierz.Size = new System.Drawing.Size(100, 30);
            this.btn_pobierz.TabIndex = 29;
            this.btn_pobierz.Text = "Pobierz";
            this.btn_pobierz.TextDescription = null;
            this.btn_pobierz.Click += new System.EventHandler(this.btn_pobierz_Click);
            // 
            // dtp_data
            // 
            this.dtp_data.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtp_data.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_data.Location = new System.Drawing.Point(137, 244);
            this.dtp_data.MaxDate = new System.DateTime(2013, 12, 5, 9, 20, 51, 0);
            this.dtp_data.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.dtp_data.Name = "dtp_data";
            this.dtp_data.Size = new System.Drawing.Size(102, 26);
            this.dtp_data.TabIndex = 28;
            this.dtp_data.Value = new System.DateTime(2013, 12, 5, 0, 0, 0, 0);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(428, 242);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 30);
            this.btn_ok.TabIndex = 27;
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
            this.btn_anuluj.Location = new System.Drawing.Point(1, 242);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(100, 30);
            this.btn_anuluj.TabIndex = 26;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // frm_waluta_kurs_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(533, 277);
            this.Controls.Add(this.ralberiaPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_waluta_kurs_select";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wybierz towar";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ralberiaPanel1.ResumeLayout(false);
            this.ralberiaPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private ZenriBex.RalberiaGrid dtg_lista;
        private SytaVo.Controls.GridFiltrTextBox filtr_data_pub;
        private SytaVo.Controls.GridFiltrTextBox filtr_kurssr;
        private SytaVo.Controls.GridFiltrTextBox filtr_okres;
        private SytaVo.Controls.GridFiltrTextBox filtr_tabela;
        private ZenriBex.RalberiaPanel ralberiaPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kurs_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_tabela;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_pub;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kurssr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_okres;
        private ZenriBex.RalberiaPanelButton btn_pobierz;
        private SytaVo.Controls.DateTimePicker dtp_data;
    }
}
