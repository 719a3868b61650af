namespace SytaVo.Slowniki
{
    partial class frm_waluta_kurs_lista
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_waluta_kurs_lista));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_close = new ZenriBex.RalberiaPanelButton();
            this.btn_pobierz_aktu = new ZenriBex.RalberiaPanelButton();
            this.dtp_data = new SytaVo.Controls.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_usr_ins = new System.Windows.Forms.Label();
            this.dtg_kurs = new System.Windows.Forms.DataGridView();
            this.dtg_kurs_kurs_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_waluta_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_data_do = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_data_od = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_tabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_data_pub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_okres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_kurssr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_kursza = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_kurssp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_przelicz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_czy_edit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_kurs_czy_edit_kurssr = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_kurs_usr_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kurs_data_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_kurs)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_close);
            this.glassPanel1.Controls.Add(this.btn_pobierz_aktu);
            this.glassPanel1.Controls.Add(this.dtp_data);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 253);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(754, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.White;
            this.btn_close.BackImageColor = System.Drawing.Color.LightGray;
            this.btn_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_close.ForeColor = System.Drawing.Color.Black;
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_close.Location = new System.Drawing.Point(623, 6);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(120, 30);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "Zamknij";
            this.btn_close.TextDescription = null;
            this.btn_close.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_pobierz_aktu
            // 
            this.btn_pobierz_aktu.BackColor = System.Drawing.Color.White;
            this.btn_pobierz_aktu.BackImageColor = System.Drawing.Color.Orange;
            this.btn_pobierz_aktu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_pobierz_aktu.ForeColor = System.Drawing.Color.Black;
            this.btn_pobierz_aktu.Image = global::SytaVo.Properties.Resources.Download;
            this.btn_pobierz_aktu.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_pobierz_aktu.Location = new System.Drawing.Point(236, 4);
            this.btn_pobierz_aktu.Name = "btn_pobierz_aktu";
            this.btn_pobierz_aktu.Size = new System.Drawing.Size(120, 30);
            this.btn_pobierz_aktu.TabIndex = 11;
            this.btn_pobierz_aktu.Text = "Pobierz";
            this.btn_pobierz_aktu.TextDescription = null;
            this.btn_pobierz_aktu.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Undefinied;
            this.btn_pobierz_aktu.Click += new System.EventHandler(this.btn_pobierz_Click);
            // 
            // dtp_data
            // 
            this.dtp_data.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtp_data.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_data.Location = new System.Drawing.Point(128, 6);
            this.dtp_data.MaxDate = new System.DateTime(2013, 12, 5, 9, 20, 51, 0);
            this.dtp_data.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.dtp_data.Name = "dtp_data";
            this.dtp_data.Size = new System.Drawing.Size(102, 26);
            this.dtp_data.TabIndex = 10;
            this.dtp_data.Value = new System.DateTime(2013, 12, 5, 0, 0, 0, 0);
            this.dtp_data.ValueChanged += new System.EventHandler(this.dtp_data_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lbl_usr_ins);
            this.groupBox1.Controls.Add(this.dtg_kurs);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(745, 252);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lbl_usr_ins
            // 
            this.lbl_usr_ins.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.lbl_usr_ins.Location = new System.Drawing.Point(366, 234);
            this.lbl_usr_ins.Name = "lbl_usr_ins";
            this.lbl_usr_ins.Size = new System.Drawing.Size(372, 13);
            this.lbl_usr_ins.TabIndex = 13;
            this.lbl_usr_ins.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtg_kurs
            // 
            this.dtg_kurs.AllowUserToAddRows = false;
            this.dtg_kurs.AllowUserToDeleteRows = false;
            this.dtg_kurs.AllowUserToResizeColumns = false;
            this.dtg_kurs.AllowUserToResizeRows = false;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_kurs.BackgroundColor = visualColors1.AppColor;
            this.dtg_kurs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_kurs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_kurs.ColumnHeadersHeight = 43;
            this.dtg_kurs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_kurs_kurs_id,
            this.dtg_kurs_waluta_id,
            this.dtg_kurs_data_do,
            this.dtg_kurs_data_od,
            this.dtg_kurs_tabela,
            this.dtg_data_pub,
            this.dtg_kurs_okres,
            this.dtg_kurs_kurssr,
            this.dtg_kurs_kursza,
            this.dtg_kurs_kurssp,
            this.dtg_kurs_przelicz,
            this.dtg_kurs_czy_edit,
            this.dtg_kurs_czy_edit_kurssr,
            this.dtg_kurs_usr_ins,
            this.dtg_kurs_data_ins});
            this.dtg_kurs.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_kurs.Location = new System.Drawing.Point(6, 15);
            this.dtg_kurs.MultiSelect = false;
            this.dtg_kurs.Name = "dtg_kurs";
            this.dtg_kurs.ReadOnly = true;
            this.dtg_kurs.RowHeadersVisible = false;
            this.dtg_kurs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_kurs.Size = new System.Drawing.Size(732, 217);
            this.dtg_kurs.TabIndex = 12;
            this.dtg_kurs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_kurs_CellDoubleClick);
            this.dtg_kurs.SelectionChanged += new System.EventHandler(this.dtg_kurs_SelectionChanged);
            this.dtg_kurs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_kurs_MouseClick);
            // 
            // dtg_kurs_kurs_id
            // 
            this.dtg_kurs_kurs_id.DataPropertyName = "kurs_id";
            this.dtg_kurs_kurs_id.HeaderText = "kurs_kurs_id";
            this.dtg_kurs_kurs_id.Name = "dtg_kurs_kurs_id";
            this.dtg_kurs_kurs_id.ReadOnly = true;
            this.dtg_kurs_kurs_id.Visible = false;
            // 
            // dtg_kurs_waluta_id
            // 
            this.dtg_kurs_waluta_id.DataPropertyName = "waluta_id";
            this.dtg_kurs_waluta_id.HeaderText = "waluta_id";
            this.dtg_kurs_waluta_id.Name = "dtg_kurs_waluta_id";
            this.dtg_kurs_waluta_id.ReadOnly = true;
            this.dtg_kurs_waluta_id.Visible = false;
            // 
            // dtg_kurs_data_do
            // 
            this.dtg_kurs_data_do.DataPropertyName = "data_do";
            this.dtg_kurs_data_do.HeaderText = "data_do";
            this.dtg_kurs_data_do.Name = "dtg_kurs_data_do";
            this.dtg_kurs_data_do.ReadOnly = true;
            this.dtg_kurs_data_do.Visible = false;
            // 
            // dtg_kurs_data_od
            // 
            this.dtg_kurs_data_od.DataPropertyName = "data_od";
            this.dtg_kurs_data_od.HeaderText = "data_od";
            this.dtg_kurs_data_od.Name = "dtg_kurs_data_od";
            this.dtg_kurs_data_od.ReadOnly = true;
            this.dtg_kurs_data_od.Visible = false;
            // 
            // dtg_kurs_tabela
            // 
            this.dtg_kurs_tabela.DataPropertyName = "tabela";
            this.dtg_kurs_tabela.HeaderText = "Tablela/kursowa";
            this.dtg_kurs_tabela.Name = "dtg_kurs_tabela";
            this.dtg_kurs_tabela.ReadOnly = true;
            this.dtg_kurs_tabela.Width = 110;
            // 
            // dtg_data_pub
            // 
            this.dtg_data_pub.DataPropertyName = "data_pub";
            this.dtg_data_pub.HeaderText = "Data/publikacji";
            this.dtg_data_pub.Name = "dtg_data_pub";
            this.dtg_data_pub.ReadOnly = true;
            this.dtg_data_pub.Width = 80;
            // 
            // dtg_kurs_okres
            // 
            this.dtg_kurs_okres.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_kurs_okres.DataPropertyName = "okres";
            this.dtg_kurs_okres.HeaderText = "Okres/obowiązywania";
            this.dtg_kurs_okres.Name = "dtg_kurs_okres";
            this.dtg_kurs_okres.ReadOnly = true;
            this.dtg_kurs_okres.Width = 190;
            // 
            // dtg_kurs_kurssr
            // 
            this.dtg_kurs_kurssr.DataPropertyName = "kurssr";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N4";
            this.dtg_kurs_kurssr.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_kurs_kurssr.HeaderText = "Kurs/średni";
            this.dtg_kurs_kurssr.Name = "dtg_kurs_kurssr";
            this.dtg_kurs_kurssr.ReadOnly = true;
            this.dtg_kurs_kurssr.Width = 60;
            // 
            // dtg_kurs_kursza
            // 
            this.dtg_kurs_kursza.DataPropertyName = "kursza";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N4";
            this.dtg_kurs_kursza.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_kurs_kursza.HeaderText = "Kurs/zakupu";
            this.dtg_kurs_kursza.Name = "dtg_kurs_kursza";
            this.dtg_kurs_kursza.ReadOnly = true;
            this.dtg_kurs_kursza.Width = 60;
            // 
            // dtg_kurs_kurssp
            // 
            this.dtg_kurs_kurssp.DataPropertyName = "kurssp";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N4";
            this.dtg_kurs_kurssp.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_kurs_kurssp.HeaderText = "Kurs/sprzedaży";
            this.dtg_kurs_kurssp.Name = "dtg_kurs_kurssp";
            this.dtg_kurs_kurssp.ReadOnly = true;
            this.dtg_kurs_kurssp.Width = 60;
            // 
            // dtg_kurs_przelicz
            // 
            this.dtg_kurs_przelicz.DataPropertyName = "przelicz";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N4";
            this.dtg_kurs_przelicz.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_kurs_przelicz.HeaderText = "Współ.";
            this.dtg_kurs_przelicz.Name = "dtg_kurs_przelicz";
            this.dtg_kurs_przelicz.ReadOnly = true;
            this.dtg_kurs_przelicz.Width = 50;
            // 
            // dtg_kurs_czy_edit
            // 
            this.dtg_kurs_czy_edit.DataPropertyName = "czy_edit";
            this.dtg_kurs_czy_edit.HeaderText = "Edycja";
            this.dtg_kurs_czy_edit.Name = "dtg_kurs_czy_edit";
            this.dtg_kurs_czy_edit.ReadOnly = true;
            this.dtg_kurs_czy_edit.Width = 50;
            // 
            // dtg_kurs_czy_edit_kurssr
            // 
            this.dtg_kurs_czy_edit_kurssr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_kurs_czy_edit_kurssr.DataPropertyName = "czy_edit_kurssr";
            this.dtg_kurs_czy_edit_kurssr.HeaderText = "Edycja/kursu";
            this.dtg_kurs_czy_edit_kurssr.Name = "dtg_kurs_czy_edit_kurssr";
            this.dtg_kurs_czy_edit_kurssr.ReadOnly = true;
            // 
            // dtg_kurs_usr_ins
            // 
            this.dtg_kurs_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_kurs_usr_ins.HeaderText = "usr_ins";
            this.dtg_kurs_usr_ins.Name = "dtg_kurs_usr_ins";
            this.dtg_kurs_usr_ins.ReadOnly = true;
            this.dtg_kurs_usr_ins.Visible = false;
            // 
            // dtg_kurs_data_ins
            // 
            this.dtg_kurs_data_ins.DataPropertyName = "data_ins";
            this.dtg_kurs_data_ins.HeaderText = "data_ins";
            this.dtg_kurs_data_ins.Name = "dtg_kurs_data_ins";
            this.dtg_kurs_data_ins.ReadOnly = true;
            this.dtg_kurs_data_ins.Visible = false;
            // 
            // frm_waluta_kurs_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(754, 291);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_waluta_kurs_lista";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Waluta";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_kurs)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_close;
        private System.Windows.Forms.DataGridView dtg_kurs;
        private ZenriBex.RalberiaPanelButton btn_pobierz_aktu;
        private SytaVo.Controls.DateTimePicker dtp_data;
        private System.Windows.Forms.Label lbl_usr_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_kurs_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_waluta_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_data_do;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_data_od;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_tabela;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_data_pub;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_okres;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_kurssr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_kursza;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_kurssp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_przelicz;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_kurs_czy_edit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_kurs_czy_edit_kurssr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_usr_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kurs_data_ins;
    }
}
