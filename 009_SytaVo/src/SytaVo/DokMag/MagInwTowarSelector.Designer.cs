namespace SytaVo.DokMag
{
    partial class MagInwTowarSelector
    {
        #region Windows Form Designer generated code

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
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.dtg_lista_towar_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_magazyn_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_bold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_italic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_cena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ilosc_stan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_jm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_magazyn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_partia_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_partia_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_maginw = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_ilosc_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_partia_cecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_partia_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_partia_cecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_partia_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_cecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_cechad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_nazwa = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_symbol_kodprod = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_stan = new SytaVo.Controls.GridFiltrTextBox();
            this.chb_czy_magazyn = new System.Windows.Forms.CheckBox();
            this.chb_czy_zerowe = new System.Windows.Forms.CheckBox();
            this.filtr_jm = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_magazyn = new SytaVo.Controls.GridFiltrTextBox();
            this.chb_czy_maginw = new System.Windows.Forms.CheckBox();
            this.cmb_column = new SytaVo.Towary.frm_towar_select_small.SymbolCombo();
            this.poz_cecha = new SytaVo.Controls.GlassTextBox();
            this.lbl_cecha = new System.Windows.Forms.Label();
            this.poz_cechad = new SytaVo.Controls.DataPickerHiden();
            this.lbl_cechad = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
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
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = visualColors2.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_towar_id,
            this.dtg_lista_magazyn_id,
            this.dtg_lista_kolor,
            this.dtg_lista_czy_bold,
            this.dtg_lista_czy_italic,
            this.dtg_lista_cena,
            this.dtg_lista_ilosc,
            this.dtg_lista_ilosc_stan,
            this.dtg_lista_symbol,
            this.dtg_lista_nazwa,
            this.dtg_lista_jm,
            this.dtg_lista_magazyn,
            this.dtg_lista_partia_id,
            this.dtg_lista_partia_ins,
            this.dtg_lista_czy_maginw,
            this.dtg_lista_ilosc_,
            this.dtg_lista_czy_partia_cecha,
            this.dtg_lista_czy_partia_data,
            this.dtg_lista_partia_cecha,
            this.dtg_lista_partia_data,
            this.dtg_lista_cecha,
            this.dtg_lista_cechad});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(3, 27);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(911, 225);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellDoubleClick);
            this.dtg_lista.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellEndEdit);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtg_lista_KeyPress);
            // 
            // dtg_lista_towar_id
            // 
            this.dtg_lista_towar_id.DataPropertyName = "towar_id";
            this.dtg_lista_towar_id.HeaderText = "towar_id";
            this.dtg_lista_towar_id.MaxInputLength = 10;
            this.dtg_lista_towar_id.Name = "dtg_lista_towar_id";
            this.dtg_lista_towar_id.Visible = false;
            this.dtg_lista_towar_id.Width = 40;
            // 
            // dtg_lista_magazyn_id
            // 
            this.dtg_lista_magazyn_id.DataPropertyName = "magazyn_id";
            this.dtg_lista_magazyn_id.HeaderText = "magazyn_id";
            this.dtg_lista_magazyn_id.Name = "dtg_lista_magazyn_id";
            this.dtg_lista_magazyn_id.Visible = false;
            // 
            // dtg_lista_kolor
            // 
            this.dtg_lista_kolor.DataPropertyName = "kolor";
            this.dtg_lista_kolor.HeaderText = "kolor";
            this.dtg_lista_kolor.Name = "dtg_lista_kolor";
            this.dtg_lista_kolor.Visible = false;
            // 
            // dtg_lista_czy_bold
            // 
            this.dtg_lista_czy_bold.DataPropertyName = "czy_bold";
            this.dtg_lista_czy_bold.HeaderText = "czy_bold";
            this.dtg_lista_czy_bold.Name = "dtg_lista_czy_bold";
            this.dtg_lista_czy_bold.Visible = false;
            // 
            // dtg_lista_czy_italic
            // 
            this.dtg_lista_czy_italic.DataPropertyName = "czy_italic";
            this.dtg_lista_czy_italic.HeaderText = "czy_italic";
            this.dtg_lista_czy_italic.Name = "dtg_lista_czy_italic";
            this.dtg_lista_czy_italic.Visible = false;
            // 
            // dtg_lista_cena
            // 
            this.dtg_lista_cena.DataPropertyName = "cena";
            this.dtg_lista_cena.HeaderText = "cena";
            this.dtg_lista_cena.Name = "dtg_lista_cena";
            this.dtg_lista_cena.Visible = false;
            // 
            // dtg_lista_ilosc
            // 
            this.dtg_lista_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            this.dtg_lista_ilosc.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_lista_ilosc.HeaderText = "Ilość";
            this.dtg_lista_ilosc.Name = "dtg_lista_ilosc";
            this.dtg_lista_ilosc.Width = 70;
            // 
            // dtg_lista_ilosc_stan
            // 
            this.dtg_lista_ilosc_stan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_ilosc_stan.DataPropertyName = "ilosc_stan";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N3";
            this.dtg_lista_ilosc_stan.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_lista_ilosc_stan.HeaderText = "Stan";
            this.dtg_lista_ilosc_stan.Name = "dtg_lista_ilosc_stan";
            this.dtg_lista_ilosc_stan.ReadOnly = true;
            this.dtg_lista_ilosc_stan.Width = 70;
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
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.MaxInputLength = 40;
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            this.dtg_lista_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dtg_lista_nazwa.Width = 390;
            // 
            // dtg_lista_jm
            // 
            this.dtg_lista_jm.DataPropertyName = "jm";
            this.dtg_lista_jm.HeaderText = "Jm.";
            this.dtg_lista_jm.Name = "dtg_lista_jm";
            this.dtg_lista_jm.ReadOnly = true;
            this.dtg_lista_jm.Width = 30;
            // 
            // dtg_lista_magazyn
            // 
            this.dtg_lista_magazyn.DataPropertyName = "magazyn";
            this.dtg_lista_magazyn.HeaderText = "Magazyn";
            this.dtg_lista_magazyn.Name = "dtg_lista_magazyn";
            this.dtg_lista_magazyn.Width = 50;
            // 
            // dtg_lista_partia_id
            // 
            this.dtg_lista_partia_id.DataPropertyName = "partia_id";
            this.dtg_lista_partia_id.HeaderText = "Partia";
            this.dtg_lista_partia_id.Name = "dtg_lista_partia_id";
            this.dtg_lista_partia_id.Width = 50;
            // 
            // dtg_lista_partia_ins
            // 
            this.dtg_lista_partia_ins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_partia_ins.DataPropertyName = "partia_ins";
            this.dtg_lista_partia_ins.HeaderText = "Data partii";
            this.dtg_lista_partia_ins.Name = "dtg_lista_partia_ins";
            // 
            // dtg_lista_czy_maginw
            // 
            this.dtg_lista_czy_maginw.DataPropertyName = "czy_maginw";
            this.dtg_lista_czy_maginw.HeaderText = "";
            this.dtg_lista_czy_maginw.Name = "dtg_lista_czy_maginw";
            this.dtg_lista_czy_maginw.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_czy_maginw.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_lista_czy_maginw.Width = 20;
            // 
            // dtg_lista_ilosc_
            // 
            this.dtg_lista_ilosc_.DataPropertyName = "ilosc_";
            this.dtg_lista_ilosc_.HeaderText = "ilosc_";
            this.dtg_lista_ilosc_.Name = "dtg_lista_ilosc_";
            this.dtg_lista_ilosc_.Visible = false;
            // 
            // dtg_lista_czy_partia_cecha
            // 
            this.dtg_lista_czy_partia_cecha.DataPropertyName = "czy_partia_cecha";
            this.dtg_lista_czy_partia_cecha.HeaderText = "czy_partia_cecha";
            this.dtg_lista_czy_partia_cecha.Name = "dtg_lista_czy_partia_cecha";
            this.dtg_lista_czy_partia_cecha.Visible = false;
            // 
            // dtg_lista_czy_partia_data
            // 
            this.dtg_lista_czy_partia_data.DataPropertyName = "czy_partia_data";
            this.dtg_lista_czy_partia_data.HeaderText = "czy_partia_data";
            this.dtg_lista_czy_partia_data.Name = "dtg_lista_czy_partia_data";
            this.dtg_lista_czy_partia_data.Visible = false;
            // 
            // dtg_lista_partia_cecha
            // 
            this.dtg_lista_partia_cecha.DataPropertyName = "partia_cecha";
            this.dtg_lista_partia_cecha.HeaderText = "partia_cecha";
            this.dtg_lista_partia_cecha.Name = "dtg_lista_partia_cecha";
            this.dtg_lista_partia_cecha.Visible = false;
            // 
            // dtg_lista_partia_data
            // 
            this.dtg_lista_partia_data.DataPropertyName = "partia_data";
            this.dtg_lista_partia_data.HeaderText = "partia_data";
            this.dtg_lista_partia_data.Name = "dtg_lista_partia_data";
            this.dtg_lista_partia_data.Visible = false;
            // 
            // dtg_lista_cecha
            // 
            this.dtg_lista_cecha.DataPropertyName = "cecha";
            this.dtg_lista_cecha.HeaderText = "cecha";
            this.dtg_lista_cecha.Name = "dtg_lista_cecha";
            this.dtg_lista_cecha.Visible = false;
            // 
            // dtg_lista_cechad
            // 
            this.dtg_lista_cechad.DataPropertyName = "cechad";
            this.dtg_lista_cechad.HeaderText = "cechad";
            this.dtg_lista_cechad.Name = "dtg_lista_cechad";
            this.dtg_lista_cechad.Visible = false;
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.DataColumn = "nazwa";
            this.filtr_nazwa.Location = new System.Drawing.Point(294, 8);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new System.Drawing.Size(391, 21);
            this.filtr_nazwa.TabIndex = 2;
            this.filtr_nazwa.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.filtr_nazwa.FilterChange += new System.EventHandler(this.dtg_lista_FilterChanged);
            // 
            // filtr_symbol_kodprod
            // 
            this.filtr_symbol_kodprod.DataColumn = "symbol";
            this.filtr_symbol_kodprod.Location = new System.Drawing.Point(144, 8);
            this.filtr_symbol_kodprod.Name = "filtr_symbol_kodprod";
            this.filtr_symbol_kodprod.Size = new System.Drawing.Size(151, 21);
            this.filtr_symbol_kodprod.TabIndex = 1;
            this.filtr_symbol_kodprod.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.filtr_symbol_kodprod.FilterChange += new System.EventHandler(this.dtg_lista_FilterChanged);
            // 
            // filtr_stan
            // 
            this.filtr_stan.BackColor = System.Drawing.Color.White;
            this.filtr_stan.DataColumn = "stan";
            this.filtr_stan.Location = new System.Drawing.Point(74, 8);
            this.filtr_stan.Name = "filtr_stan";
            this.filtr_stan.Size = new System.Drawing.Size(72, 21);
            this.filtr_stan.TabIndex = 0;
            this.filtr_stan.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.wartoscDec2;
            // 
            // chb_czy_magazyn
            // 
            this.chb_czy_magazyn.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_magazyn.Location = new System.Drawing.Point(775, 2);
            this.chb_czy_magazyn.Name = "chb_czy_magazyn";
            this.chb_czy_magazyn.Size = new System.Drawing.Size(69, 28);
            this.chb_czy_magazyn.TabIndex = 4;
            this.chb_czy_magazyn.Text = "Pokaż inne magazyny";
            this.chb_czy_magazyn.UseVisualStyleBackColor = true;
            this.chb_czy_magazyn.CheckedChanged += new System.EventHandler(this.dtg_lista_FilterChanged);
            // 
            // chb_czy_zerowe
            // 
            this.chb_czy_zerowe.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_zerowe.Location = new System.Drawing.Point(13, 4);
            this.chb_czy_zerowe.Name = "chb_czy_zerowe";
            this.chb_czy_zerowe.Size = new System.Drawing.Size(68, 27);
            this.chb_czy_zerowe.TabIndex = 5;
            this.chb_czy_zerowe.Text = "Pokaż zerowe";
            this.chb_czy_zerowe.UseVisualStyleBackColor = true;
            this.chb_czy_zerowe.CheckedChanged += new System.EventHandler(this.dtg_lista_FilterChanged);
            // 
            // filtr_jm
            // 
            this.filtr_jm.BackColor = System.Drawing.Color.White;
            this.filtr_jm.DataColumn = "jm";
            this.filtr_jm.Location = new System.Drawing.Point(684, 8);
            this.filtr_jm.Name = "filtr_jm";
            this.filtr_jm.Size = new System.Drawing.Size(31, 21);
            this.filtr_jm.TabIndex = 6;
            this.filtr_jm.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.wartoscDec2;
            this.filtr_jm.FilterChange += new System.EventHandler(this.dtg_lista_FilterChanged);
            // 
            // filtr_magazyn
            // 
            this.filtr_magazyn.BackColor = System.Drawing.Color.White;
            this.filtr_magazyn.DataColumn = "magazyn";
            this.filtr_magazyn.Location = new System.Drawing.Point(714, 8);
            this.filtr_magazyn.Name = "filtr_magazyn";
            this.filtr_magazyn.Size = new System.Drawing.Size(51, 21);
            this.filtr_magazyn.TabIndex = 7;
            this.filtr_magazyn.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.wartoscDec2;
            this.filtr_magazyn.FilterChange += new System.EventHandler(this.dtg_lista_FilterChanged);
            // 
            // chb_czy_maginw
            // 
            this.chb_czy_maginw.Checked = true;
            this.chb_czy_maginw.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chb_czy_maginw.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chb_czy_maginw.Location = new System.Drawing.Point(850, 1);
            this.chb_czy_maginw.Name = "chb_czy_maginw";
            this.chb_czy_maginw.Size = new System.Drawing.Size(75, 28);
            this.chb_czy_maginw.TabIndex = 8;
            this.chb_czy_maginw.Text = "Czy jest na dokumencie";
            this.chb_czy_maginw.ThreeState = true;
            this.chb_czy_maginw.UseVisualStyleBackColor = true;
            this.chb_czy_maginw.CheckStateChanged += new System.EventHandler(this.dtg_lista_FilterChanged);
            // 
            // cmb_column
            // 
            this.cmb_column.DropDownWidth = 70;
            this.cmb_column.Items = new SytaVo.Towary.frm_towar_select_small.SymbolCombo.Item[] {
        SytaVo.Towary.frm_towar_select_small.SymbolCombo.Item.symbol,
        SytaVo.Towary.frm_towar_select_small.SymbolCombo.Item.kod_ean,
        SytaVo.Towary.frm_towar_select_small.SymbolCombo.Item.kod_prod,
        SytaVo.Towary.frm_towar_select_small.SymbolCombo.Item.opis};
            this.cmb_column.Location = new System.Drawing.Point(274, 35);
            this.cmb_column.Name = "cmb_column";
            this.cmb_column.Size = new System.Drawing.Size(17, 21);
            this.cmb_column.TabIndex = 21;
            this.cmb_column.SelectedIndexChanged += new System.EventHandler(this.cmb_column_SelectedIndexChanged);
            // 
            // poz_cecha
            // 
            this.poz_cecha.Location = new System.Drawing.Point(294, 255);
            this.poz_cecha.MaxLength = 30;
            this.poz_cecha.Name = "poz_cecha";
            this.poz_cecha.Size = new System.Drawing.Size(150, 21);
            this.poz_cecha.TabIndex = 172;
            // 
            // lbl_cecha
            // 
            this.lbl_cecha.Location = new System.Drawing.Point(161, 259);
            this.lbl_cecha.Name = "lbl_cecha";
            this.lbl_cecha.Size = new System.Drawing.Size(132, 16);
            this.lbl_cecha.TabIndex = 171;
            this.lbl_cecha.Text = "Cecha";
            this.lbl_cecha.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // poz_cechad
            // 
            this.poz_cechad.CustomFormat = "dd-MM-yyyy";
            this.poz_cechad.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.poz_cechad.Location = new System.Drawing.Point(579, 255);
            this.poz_cechad.Margin = new System.Windows.Forms.Padding(1);
            this.poz_cechad.Name = "poz_cechad";
            this.poz_cechad.ShowCheckBox = true;
            this.poz_cechad.Size = new System.Drawing.Size(106, 21);
            this.poz_cechad.TabIndex = 174;
            this.poz_cechad.Value = null;
            // 
            // lbl_cechad
            // 
            this.lbl_cechad.Location = new System.Drawing.Point(494, 259);
            this.lbl_cechad.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_cechad.Name = "lbl_cechad";
            this.lbl_cechad.Size = new System.Drawing.Size(84, 16);
            this.lbl_cechad.TabIndex = 173;
            this.lbl_cechad.Text = "Cechad";
            this.lbl_cechad.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MagInwTowarSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(917, 281);
            this.ControlBox = false;
            this.Controls.Add(this.poz_cechad);
            this.Controls.Add(this.lbl_cechad);
            this.Controls.Add(this.poz_cecha);
            this.Controls.Add(this.lbl_cecha);
            this.Controls.Add(this.cmb_column);
            this.Controls.Add(this.chb_czy_maginw);
            this.Controls.Add(this.filtr_magazyn);
            this.Controls.Add(this.filtr_jm);
            this.Controls.Add(this.filtr_nazwa);
            this.Controls.Add(this.filtr_symbol_kodprod);
            this.Controls.Add(this.filtr_stan);
            this.Controls.Add(this.dtg_lista);
            this.Controls.Add(this.chb_czy_zerowe);
            this.Controls.Add(this.chb_czy_magazyn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "MagInwTowarSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private SytaVo.Controls.GridFiltrTextBox filtr_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_symbol_kodprod;
        private SytaVo.Controls.GridFiltrTextBox filtr_stan;
        private ZenriBex.RalberiaGrid dtg_lista;
        private System.Windows.Forms.CheckBox chb_czy_magazyn;
        private System.Windows.Forms.CheckBox chb_czy_zerowe;
        private SytaVo.Controls.GridFiltrTextBox filtr_jm;
        private SytaVo.Controls.GridFiltrTextBox filtr_magazyn;
        private System.Windows.Forms.CheckBox chb_czy_maginw;
        private SytaVo.Towary.frm_towar_select_small.SymbolCombo cmb_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_towar_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_magazyn_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_bold;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_italic;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_cena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ilosc_stan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_magazyn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_partia_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_partia_ins;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_maginw;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ilosc_;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_partia_cecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_partia_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_partia_cecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_partia_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_cecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_cechad;
        private SytaVo.Controls.GlassTextBox poz_cecha;
        private System.Windows.Forms.Label lbl_cecha;
        private SytaVo.Controls.DataPickerHiden poz_cechad;
        private System.Windows.Forms.Label lbl_cechad;
    }
}
