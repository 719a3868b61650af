namespace SytaVo.Forms
{
    partial class frm_pracownik_select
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_pracownik_select));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.softinPanel1 = new ZenriBex.RalberiaPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.filtr_cmb_lista_osob = new ZenriBex.RalberiaCombo();
            this.label122 = new System.Windows.Forms.Label();
            this.filtr_komorka = new ZenriBex.RalberiaTreeView();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.grid_filtr_czy_zwol = new SytaVo.Controls.GridFiltrCheckBox();
            this.grid_filtr_wybrany = new SytaVo.Controls.GridFiltrCheckBox();
            this.dtg_lista_pracownik_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_komorka_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_pracownik = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_wybrany = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_nrewid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nrakt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_pracownik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_pesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_zatr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_zwol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_komorka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.softinPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.dtg_lista_filtr.SuspendLayout();
            this.SuspendLayout();
            // 
            // softinPanel1
            // 
            this.softinPanel1.Controls.Add(this.panel1);
            this.softinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softinPanel1.Location = new System.Drawing.Point(0, 0);
            this.softinPanel1.Name = "softinPanel1";
            this.softinPanel1.Size = new System.Drawing.Size(895, 242);
            this.softinPanel1.TabIndex = 53;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.grid_filtr_czy_zwol);
            this.panel1.Controls.Add(this.filtr_cmb_lista_osob);
            this.panel1.Controls.Add(this.label122);
            this.panel1.Controls.Add(this.filtr_komorka);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Controls.Add(this.btn_anuluj);
            this.panel1.Controls.Add(this.dtg_lista);
            this.panel1.Controls.Add(this.dtg_lista_filtr);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(895, 242);
            this.panel1.TabIndex = 56;
            // 
            // filtr_cmb_lista_osob
            // 
            this.filtr_cmb_lista_osob.AktywnyMember = "";
            this.filtr_cmb_lista_osob.CanWrite = true;
            this.filtr_cmb_lista_osob.DisabledColor = System.Drawing.Color.Gray;
            this.filtr_cmb_lista_osob.DisabledFont = System.Drawing.FontStyle.Regular;
            this.filtr_cmb_lista_osob.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.filtr_cmb_lista_osob.Location = new System.Drawing.Point(3, 181);
            this.filtr_cmb_lista_osob.MaxLength = 60;
            this.filtr_cmb_lista_osob.Name = "filtr_cmb_lista_osob";
            this.filtr_cmb_lista_osob.Size = new System.Drawing.Size(219, 23);
            this.filtr_cmb_lista_osob.TabIndex = 59;
            this.filtr_cmb_lista_osob.WymaganyValue = null;
            this.filtr_cmb_lista_osob.SelectedValueChanged += new System.EventHandler(this.filtr_cmb_lista_osob_SelectedValueChanged);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(3, 168);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(113, 13);
            this.label122.TabIndex = 58;
            this.label122.Text = "Zbiór osób wybranych";
            // 
            // filtr_komorka
            // 
            this.filtr_komorka.ActivMember = null;
            this.filtr_komorka.DisabledColor = System.Drawing.Color.Gray;
            this.filtr_komorka.DisabledFont = System.Drawing.FontStyle.Regular;
            this.filtr_komorka.DisplayMember = null;
            this.filtr_komorka.Location = new System.Drawing.Point(3, 3);
            this.filtr_komorka.Name = "filtr_komorka";
            this.filtr_komorka.ParentMember = null;
            this.filtr_komorka.Size = new System.Drawing.Size(219, 162);
            this.filtr_komorka.TabIndex = 53;
            this.filtr_komorka.TabStop = false;
            this.filtr_komorka.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.filtr_komorka_AfterSelect);
            // 
            // btn_ok
            // 
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(122, 207);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 30);
            this.btn_ok.TabIndex = 55;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(3, 207);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(100, 30);
            this.btn_anuluj.TabIndex = 54;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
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
            this.dtg_lista.BackgroundColor = System.Drawing.SystemColors.Control;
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
            this.dtg_lista_pracownik_id,
            this.dtg_lista_komorka_id,
            this.dtg_lista_czy_pracownik,
            this.dtg_lista_wybrany,
            this.dtg_lista_nrewid,
            this.dtg_lista_nrakt,
            this.dtg_lista_pracownik,
            this.dtg_lista_pesel,
            this.dtg_lista_data_zatr,
            this.dtg_lista_data_zwol,
            this.dtg_lista_komorka});
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(224, 23);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(665, 215);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.Controls.Add(this.grid_filtr_wybrany);
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(224, 3);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(665, 21);
            this.dtg_lista_filtr.TabIndex = 165;
            this.dtg_lista_filtr.FilterChange += new SytaVo.Controls.GridFiltrChangedHandler(this.dtg_lista_filtr_FilterChange);
            this.dtg_lista_filtr.AllocateFilter += new SytaVo.Controls.GridFiltrdHandler(this.dtg_lista_filtr_AllocateFilter);
            // 
            // grid_filtr_czy_zwol
            // 
            this.grid_filtr_czy_zwol.AutoSize = true;
            this.grid_filtr_czy_zwol.Checked = true;
            this.grid_filtr_czy_zwol.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.grid_filtr_czy_zwol.DataColumn = "czy_zwol";
            this.grid_filtr_czy_zwol.Location = new System.Drawing.Point(642, 6);
            this.grid_filtr_czy_zwol.Name = "grid_filtr_czy_zwol";
            this.grid_filtr_czy_zwol.Size = new System.Drawing.Size(15, 14);
            this.grid_filtr_czy_zwol.TabIndex = 176;
            this.grid_filtr_czy_zwol.ThreeState = true;
            this.grid_filtr_czy_zwol.UseVisualStyleBackColor = true;
            this.grid_filtr_czy_zwol.Visible = false;
            this.grid_filtr_czy_zwol.FilterChange += new System.EventHandler(this.grid_filtr_czy_zwol_FilterChange);
            // 
            // grid_filtr_wybrany
            // 
            this.grid_filtr_wybrany.AutoSize = true;
            this.grid_filtr_wybrany.Checked = true;
            this.grid_filtr_wybrany.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.grid_filtr_wybrany.DataColumn = "wybrany";
            this.grid_filtr_wybrany.Location = new System.Drawing.Point(4, 4);
            this.grid_filtr_wybrany.Name = "grid_filtr_wybrany";
            this.grid_filtr_wybrany.Size = new System.Drawing.Size(15, 14);
            this.grid_filtr_wybrany.TabIndex = 175;
            this.grid_filtr_wybrany.ThreeState = true;
            this.grid_filtr_wybrany.UseVisualStyleBackColor = true;
            this.grid_filtr_wybrany.Visible = false;
            // 
            // dtg_lista_pracownik_id
            // 
            this.dtg_lista_pracownik_id.DataPropertyName = "pracownik_id";
            this.dtg_lista_pracownik_id.HeaderText = "pracownik_id";
            this.dtg_lista_pracownik_id.Name = "dtg_lista_pracownik_id";
            this.dtg_lista_pracownik_id.ReadOnly = true;
            this.dtg_lista_pracownik_id.Visible = false;
            // 
            // dtg_lista_komorka_id
            // 
            this.dtg_lista_komorka_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_komorka_id.DataPropertyName = "komorka_id";
            this.dtg_lista_komorka_id.HeaderText = "komorka_id";
            this.dtg_lista_komorka_id.Name = "dtg_lista_komorka_id";
            this.dtg_lista_komorka_id.ReadOnly = true;
            this.dtg_lista_komorka_id.Visible = false;
            // 
            // dtg_lista_czy_pracownik
            // 
            this.dtg_lista_czy_pracownik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_czy_pracownik.DataPropertyName = "czy_pracownik";
            this.dtg_lista_czy_pracownik.HeaderText = "czy_pracownik";
            this.dtg_lista_czy_pracownik.Name = "dtg_lista_czy_pracownik";
            this.dtg_lista_czy_pracownik.ReadOnly = true;
            this.dtg_lista_czy_pracownik.Visible = false;
            this.dtg_lista_czy_pracownik.Width = 30;
            // 
            // dtg_lista_wybrany
            // 
            this.dtg_lista_wybrany.DataPropertyName = "wybrany";
            this.dtg_lista_wybrany.HeaderText = "";
            this.dtg_lista_wybrany.Name = "dtg_lista_wybrany";
            this.dtg_lista_wybrany.Visible = false;
            this.dtg_lista_wybrany.Width = 20;
            // 
            // dtg_lista_nrewid
            // 
            this.dtg_lista_nrewid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nrewid.DataPropertyName = "nrewid";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_nrewid.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_nrewid.HeaderText = "NrEwid";
            this.dtg_lista_nrewid.Name = "dtg_lista_nrewid";
            this.dtg_lista_nrewid.ReadOnly = true;
            this.dtg_lista_nrewid.Width = 50;
            // 
            // dtg_lista_nrakt
            // 
            this.dtg_lista_nrakt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nrakt.DataPropertyName = "nrakt";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_nrakt.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_nrakt.HeaderText = "NrAkt.";
            this.dtg_lista_nrakt.Name = "dtg_lista_nrakt";
            this.dtg_lista_nrakt.ReadOnly = true;
            this.dtg_lista_nrakt.Width = 50;
            // 
            // dtg_lista_pracownik
            // 
            this.dtg_lista_pracownik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_pracownik.DataPropertyName = "pracownik";
            this.dtg_lista_pracownik.HeaderText = "Pracownik";
            this.dtg_lista_pracownik.Name = "dtg_lista_pracownik";
            this.dtg_lista_pracownik.ReadOnly = true;
            this.dtg_lista_pracownik.Width = 150;
            // 
            // dtg_lista_pesel
            // 
            this.dtg_lista_pesel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_pesel.DataPropertyName = "pesel";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            this.dtg_lista_pesel.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_pesel.HeaderText = "PESEL";
            this.dtg_lista_pesel.Name = "dtg_lista_pesel";
            this.dtg_lista_pesel.ReadOnly = true;
            this.dtg_lista_pesel.Width = 80;
            // 
            // dtg_lista_data_zatr
            // 
            this.dtg_lista_data_zatr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_zatr.DataPropertyName = "data_zatr";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "d";
            this.dtg_lista_data_zatr.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_lista_data_zatr.HeaderText = "Data zatrudnienia";
            this.dtg_lista_data_zatr.Name = "dtg_lista_data_zatr";
            this.dtg_lista_data_zatr.ReadOnly = true;
            this.dtg_lista_data_zatr.Width = 80;
            // 
            // dtg_lista_data_zwol
            // 
            this.dtg_lista_data_zwol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_zwol.DataPropertyName = "data_zwol";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = null;
            this.dtg_lista_data_zwol.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_lista_data_zwol.HeaderText = "Data zwolnienia";
            this.dtg_lista_data_zwol.Name = "dtg_lista_data_zwol";
            this.dtg_lista_data_zwol.ReadOnly = true;
            this.dtg_lista_data_zwol.Width = 80;
            // 
            // dtg_lista_komorka
            // 
            this.dtg_lista_komorka.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_komorka.DataPropertyName = "komorka";
            this.dtg_lista_komorka.HeaderText = "Komórka";
            this.dtg_lista_komorka.Name = "dtg_lista_komorka";
            this.dtg_lista_komorka.ReadOnly = true;
            // 
            // frm_pracownik_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(895, 242);
            this.Controls.Add(this.softinPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.Pracownik;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_pracownik_select";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista pracowników";
            this.softinPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.dtg_lista_filtr.ResumeLayout(false);
            this.dtg_lista_filtr.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriBex.RalberiaGrid dtg_lista;
        private ZenriBex.RalberiaPanel softinPanel1;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaTreeView filtr_komorka;
        private System.Windows.Forms.Panel panel1;
        private ZenriBex.RalberiaCombo filtr_cmb_lista_osob;
        private System.Windows.Forms.Label label122;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
        private SytaVo.Controls.GridFiltrCheckBox grid_filtr_wybrany;
        private SytaVo.Controls.GridFiltrCheckBox grid_filtr_czy_zwol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_pracownik_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_komorka_id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_pracownik;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_wybrany;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nrewid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nrakt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_pracownik;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_pesel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_zatr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_zwol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_komorka;
    }
}
