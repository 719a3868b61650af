namespace SytaVo.DokZao
{
    partial class frm_wyc_dok_zao_poz_edit
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zniszczone; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_wyc_dok_zao_poz_edit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors13 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.num_netto = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label21 = new System.Windows.Forms.Label();
            this.num_vat = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_cenab = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.lbl_cena_typ = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.num_brutto = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_rabat = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label1 = new System.Windows.Forms.Label();
            this.poz_st_vat = new ZenriBex.RalberiaCombo();
            this.label23 = new System.Windows.Forms.Label();
            this.num_cena = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_opis = new SytaVo.Controls.GlassTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_jm = new ZenriBex.RalberiaCombo();
            this.label17 = new System.Windows.Forms.Label();
            this.cmb_towar = new ZenriBex.RalberiaCombo();
            this.label16 = new System.Windows.Forms.Label();
            this.num_ilosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.dtg_lista_zaowyc_poz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_zaowyc_poz_id_nad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_zaowyc_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_jm_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_towar_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_nrpoz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_towar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_jm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_cenan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_netto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_netto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cenab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_brutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_rabat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 179);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(518, 38);
            this.glassPanel1.TabIndex = 1;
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
            this.btn_ok.Location = new System.Drawing.Point(393, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.num_netto);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.num_vat);
            this.groupBox1.Controls.Add(this.num_cenab);
            this.groupBox1.Controls.Add(this.lbl_cena_typ);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.num_brutto);
            this.groupBox1.Controls.Add(this.num_rabat);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.poz_st_vat);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.num_cena);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txt_opis);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmb_jm);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cmb_towar);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.num_ilosc);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(509, 179);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(14, 99);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(38, 16);
            this.label22.TabIndex = 25;
            this.label22.Text = "Netto";
            // 
            // num_netto
            // 
            this.num_netto.DecimalPlaces = 2;
            this.num_netto.Location = new System.Drawing.Point(55, 96);
            this.num_netto.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_netto.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.num_netto.Name = "num_netto";
            this.num_netto.Size = new System.Drawing.Size(88, 23);
            this.num_netto.TabIndex = 26;
            this.num_netto.TabStop = false;
            this.num_netto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_netto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(189, 98);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(27, 16);
            this.label21.TabIndex = 27;
            this.label21.Text = "Vat";
            // 
            // num_vat
            // 
            this.num_vat.DecimalPlaces = 2;
            this.num_vat.Location = new System.Drawing.Point(218, 96);
            this.num_vat.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_vat.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.num_vat.Name = "num_vat";
            this.num_vat.ReadOnly = true;
            this.num_vat.Size = new System.Drawing.Size(88, 23);
            this.num_vat.TabIndex = 28;
            this.num_vat.TabStop = false;
            this.num_vat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_vat.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // num_cenab
            // 
            this.num_cenab.DecimalPlaces = 2;
            this.num_cenab.Location = new System.Drawing.Point(414, 71);
            this.num_cenab.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_cenab.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.num_cenab.Name = "num_cenab";
            this.num_cenab.ReadOnly = true;
            this.num_cenab.Size = new System.Drawing.Size(88, 23);
            this.num_cenab.TabIndex = 24;
            this.num_cenab.TabStop = false;
            this.num_cenab.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cenab.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lbl_cena_typ
            // 
            this.lbl_cena_typ.AutoSize = true;
            this.lbl_cena_typ.Location = new System.Drawing.Point(364, 75);
            this.lbl_cena_typ.Name = "lbl_cena_typ";
            this.lbl_cena_typ.Size = new System.Drawing.Size(53, 16);
            this.lbl_cena_typ.TabIndex = 23;
            this.lbl_cena_typ.Text = "Cena N.";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(366, 99);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 16);
            this.label14.TabIndex = 29;
            this.label14.Text = "Brutto";
            // 
            // num_brutto
            // 
            this.num_brutto.DecimalPlaces = 2;
            this.num_brutto.Location = new System.Drawing.Point(414, 96);
            this.num_brutto.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.num_brutto.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.num_brutto.Name = "num_brutto";
            this.num_brutto.Size = new System.Drawing.Size(88, 23);
            this.num_brutto.TabIndex = 30;
            this.num_brutto.TabStop = false;
            this.num_brutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_brutto.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // num_rabat
            // 
            this.num_rabat.DecimalPlaces = 1;
            this.num_rabat.Location = new System.Drawing.Point(218, 70);
            this.num_rabat.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_rabat.Name = "num_rabat";
            this.num_rabat.Size = new System.Drawing.Size(88, 23);
            this.num_rabat.TabIndex = 20;
            this.num_rabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_rabat.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(175, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Rabat";
            // 
            // poz_st_vat
            // 
            this.poz_st_vat.AktywnyMember = "";
            this.poz_st_vat.CanWrite = false;
            this.poz_st_vat.DisabledColor = System.Drawing.Color.Gray;
            this.poz_st_vat.DisabledFont = System.Drawing.FontStyle.Regular;
            this.poz_st_vat.DropDownWidth = 180;
            this.poz_st_vat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poz_st_vat.FormattingEnabled = true;
            this.poz_st_vat.Location = new System.Drawing.Point(55, 122);
            this.poz_st_vat.Name = "poz_st_vat";
            this.poz_st_vat.Size = new System.Drawing.Size(150, 23);
            this.poz_st_vat.TabIndex = 18;
            this.poz_st_vat.TabStop = false;
            this.poz_st_vat.WymaganyValue = null;
            this.poz_st_vat.SelectedValueChanged += new System.EventHandler(this.poz_st_vat_SelectedValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 125);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 16);
            this.label23.TabIndex = 17;
            this.label23.Text = "St. VAT";
            // 
            // num_cena
            // 
            this.num_cena.DecimalPlaces = 2;
            this.num_cena.Location = new System.Drawing.Point(55, 70);
            this.num_cena.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_cena.Name = "num_cena";
            this.num_cena.Size = new System.Drawing.Size(88, 23);
            this.num_cena.TabIndex = 5;
            this.num_cena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_cena.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_cena.ValueChanged += new System.EventHandler(this.num_cena_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 151);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(33, 16);
            this.label25.TabIndex = 9;
            this.label25.Text = "Opis";
            // 
            // txt_opis
            // 
            this.txt_opis.Location = new System.Drawing.Point(55, 148);
            this.txt_opis.Margin = new System.Windows.Forms.Padding(2);
            this.txt_opis.MaxLength = 250;
            this.txt_opis.Name = "txt_opis";
            this.txt_opis.Size = new System.Drawing.Size(447, 23);
            this.txt_opis.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Cena";
            // 
            // cmb_jm
            // 
            this.cmb_jm.AktywnyMember = "";
            this.cmb_jm.CanWrite = false;
            this.cmb_jm.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_jm.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_jm.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_jm.FormattingEnabled = true;
            this.cmb_jm.Location = new System.Drawing.Point(141, 44);
            this.cmb_jm.Name = "cmb_jm";
            this.cmb_jm.Size = new System.Drawing.Size(64, 23);
            this.cmb_jm.TabIndex = 4;
            this.cmb_jm.WymaganyValue = null;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "Towar";
            // 
            // cmb_towar
            // 
            this.cmb_towar.AktywnyMember = "";
            this.cmb_towar.CanWrite = true;
            this.cmb_towar.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_towar.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_towar.DropDownHeight = 1;
            this.cmb_towar.DropDownWidth = 1;
            this.cmb_towar.FormattingEnabled = true;
            this.cmb_towar.IntegralHeight = false;
            this.cmb_towar.Location = new System.Drawing.Point(55, 17);
            this.cmb_towar.MaxLength = 100;
            this.cmb_towar.Name = "cmb_towar";
            this.cmb_towar.Size = new System.Drawing.Size(447, 24);
            this.cmb_towar.TabIndex = 1;
            this.cmb_towar.WymaganyValue = null;
            this.cmb_towar.DropDown += new System.EventHandler(this.cmb_towar_DropDown);
            this.cmb_towar.TextUpdate += new System.EventHandler(this.cmb_towar_TextUpdate);
            this.cmb_towar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_towar_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 47);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 16);
            this.label16.TabIndex = 2;
            this.label16.Text = "Ilość";
            // 
            // num_ilosc
            // 
            this.num_ilosc.DecimalPlaces = 3;
            this.num_ilosc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.num_ilosc.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_ilosc.Location = new System.Drawing.Point(55, 44);
            this.num_ilosc.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_ilosc.Name = "num_ilosc";
            this.num_ilosc.Size = new System.Drawing.Size(88, 23);
            this.num_ilosc.TabIndex = 3;
            this.num_ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_ilosc.Value = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.num_ilosc.ValueChanged += new System.EventHandler(this.num_ilosc_ValueChanged);
            // 
            // dtg_lista_zaowyc_poz_id
            // 
            this.dtg_lista_zaowyc_poz_id.DataPropertyName = "zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.HeaderText = "zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.Name = "dtg_lista_zaowyc_poz_id";
            this.dtg_lista_zaowyc_poz_id.ReadOnly = true;
            this.dtg_lista_zaowyc_poz_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_zaowyc_poz_id.Visible = false;
            // 
            // dtg_poz_zaowyc_poz_id_nad
            // 
            this.dtg_poz_zaowyc_poz_id_nad.DataPropertyName = "zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.HeaderText = "zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.Name = "dtg_poz_zaowyc_poz_id_nad";
            this.dtg_poz_zaowyc_poz_id_nad.ReadOnly = true;
            this.dtg_poz_zaowyc_poz_id_nad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_zaowyc_poz_id_nad.Visible = false;
            // 
            // dtg_poz_zaowyc_id
            // 
            this.dtg_poz_zaowyc_id.DataPropertyName = "zaowyc_id";
            this.dtg_poz_zaowyc_id.HeaderText = "zaowyc_id";
            this.dtg_poz_zaowyc_id.Name = "dtg_poz_zaowyc_id";
            this.dtg_poz_zaowyc_id.ReadOnly = true;
            this.dtg_poz_zaowyc_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_zaowyc_id.Visible = false;
            // 
            // dtg_poz_jm_id
            // 
            this.dtg_poz_jm_id.DataPropertyName = "jm_id";
            this.dtg_poz_jm_id.HeaderText = "jm_id";
            this.dtg_poz_jm_id.Name = "dtg_poz_jm_id";
            this.dtg_poz_jm_id.ReadOnly = true;
            this.dtg_poz_jm_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_jm_id.Visible = false;
            // 
            // dtg_poz_towar_id
            // 
            this.dtg_poz_towar_id.DataPropertyName = "Towar_id";
            this.dtg_poz_towar_id.HeaderText = "towar_id";
            this.dtg_poz_towar_id.Name = "dtg_poz_towar_id";
            this.dtg_poz_towar_id.ReadOnly = true;
            this.dtg_poz_towar_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_towar_id.Visible = false;
            // 
            // dtg_poz_nrpoz
            // 
            this.dtg_poz_nrpoz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_nrpoz.DataPropertyName = "nrpoz";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_poz_nrpoz.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_poz_nrpoz.HeaderText = "Lp.";
            this.dtg_poz_nrpoz.Name = "dtg_poz_nrpoz";
            this.dtg_poz_nrpoz.ReadOnly = true;
            this.dtg_poz_nrpoz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_nrpoz.Width = 30;
            // 
            // dtg_poz_towar
            // 
            this.dtg_poz_towar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_towar.DataPropertyName = "towar";
            this.dtg_poz_towar.HeaderText = "Towar / Usługa";
            this.dtg_poz_towar.Name = "dtg_poz_towar";
            this.dtg_poz_towar.ReadOnly = true;
            this.dtg_poz_towar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_towar.Width = 210;
            // 
            // dtg_poz_ilosc
            // 
            this.dtg_poz_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            this.dtg_poz_ilosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_poz_ilosc.HeaderText = "Ilość";
            this.dtg_poz_ilosc.Name = "dtg_poz_ilosc";
            this.dtg_poz_ilosc.ReadOnly = true;
            this.dtg_poz_ilosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_ilosc.Width = 70;
            // 
            // dtg_poz_jm
            // 
            this.dtg_poz_jm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_jm.DataPropertyName = "jm";
            this.dtg_poz_jm.HeaderText = "Jm";
            this.dtg_poz_jm.Name = "dtg_poz_jm";
            this.dtg_poz_jm.ReadOnly = true;
            this.dtg_poz_jm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_jm.Width = 40;
            // 
            // dtg_poz_cenan
            // 
            this.dtg_poz_cenan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_cenan.DataPropertyName = "cenan";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dtg_poz_cenan.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_poz_cenan.HeaderText = "Cena";
            this.dtg_poz_cenan.Name = "dtg_poz_cenan";
            this.dtg_poz_cenan.ReadOnly = true;
            this.dtg_poz_cenan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_cenan.Width = 70;
            // 
            // dtg_poz_netto
            // 
            this.dtg_poz_netto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_netto.DataPropertyName = "netto";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_poz_netto.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_poz_netto.HeaderText = "Wartość";
            this.dtg_poz_netto.Name = "dtg_poz_netto";
            this.dtg_poz_netto.ReadOnly = true;
            this.dtg_poz_netto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_netto.Width = 80;
            // 
            // dtg_poz_opis
            // 
            this.dtg_poz_opis.DataPropertyName = "Opis";
            this.dtg_poz_opis.HeaderText = "opis";
            this.dtg_poz_opis.Name = "dtg_poz_opis";
            this.dtg_poz_opis.ReadOnly = true;
            this.dtg_poz_opis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_poz_opis.Visible = false;
            // 
            // frm_wyc_dok_zao_poz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors13.AppColor = System.Drawing.SystemColors.Control;
            visualColors13.GridFirstRow = System.Drawing.Color.Empty;
            visualColors13.GridSecondRow = System.Drawing.Color.Beige;
            visualColors13.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors13.AppColor;
            this.ClientSize = new System.Drawing.Size(518, 217);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors13, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.IB_DOKZAOWYC_POZ;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_wyc_dok_zao_poz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Pozycja wyceny";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_netto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cenab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_brutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_rabat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_cena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private ZenriBex.RalberiaCombo cmb_jm;
        private System.Windows.Forms.Label label17;
        private ZenriBex.RalberiaCombo cmb_towar;
        private System.Windows.Forms.Label label16;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_ilosc;
        private System.Windows.Forms.Label label25;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zaowyc_poz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_zaowyc_poz_id_nad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_zaowyc_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_jm_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_nrpoz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_cenan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_netto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_opis;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cena;
        private ZenriBex.RalberiaCombo poz_st_vat;
        private System.Windows.Forms.Label label23;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_rabat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label22;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_netto;
        private System.Windows.Forms.Label label21;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_vat;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_cenab;
        private System.Windows.Forms.Label lbl_cena_typ;
        private System.Windows.Forms.Label label14;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_brutto;
    }
}
