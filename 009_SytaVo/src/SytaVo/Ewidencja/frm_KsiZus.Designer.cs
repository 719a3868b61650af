namespace SytaVo.Ewidencja
{
    partial class frm_KsiZus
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_KsiZus));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_kwota_ubz_odl_prz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label18 = new System.Windows.Forms.Label();
            this.num_kwota_ubs_do_zap = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label17 = new System.Windows.Forms.Label();
            this.num_kwota_fgsp = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_kwota_fp = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_okres_zus = new System.Windows.Forms.MaskedTextBox();
            this.num_kwota_ubz_odl = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_kwota_ubz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.num_kwota_ubs = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtp_data = new SytaVo.Controls.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_symbol = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_filtr_podatnikk = new ZenriBex.RalberiaCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_szczegoly = new ZenriBex.RalberiaPanelButton();
            this.num_dochod_ubz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.lbl_dochod = new System.Windows.Forms.Label();
            this.btn_wylicz = new ZenriBex.RalberiaPanelButton();
            this.num_koszty_ubz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label15 = new System.Windows.Forms.Label();
            this.num_przychody_ubz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label11 = new System.Windows.Forms.Label();
            this.num_podstawa_ubz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.txt_forma_up = new SytaVo.Controls.GlassTextBox();
            this.num_procent_ubz = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label12 = new System.Windows.Forms.Label();
            this.cmb_sposob_ubz = new ZenriBex.RalberiaCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.glassPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubz_odl_prz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubs_do_zap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_fgsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_fp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubz_odl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubs)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_dochod_ubz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_koszty_ubz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_przychody_ubz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_podstawa_ubz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_procent_ubz)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 324);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(430, 38);
            this.glassPanel1.TabIndex = 0;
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
            this.btn_ok.Location = new System.Drawing.Point(306, 4);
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
            this.groupBox1.Controls.Add(this.num_kwota_ubz_odl_prz);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.num_kwota_ubs_do_zap);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.num_kwota_fgsp);
            this.groupBox1.Controls.Add(this.num_kwota_fp);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txt_okres_zus);
            this.groupBox1.Controls.Add(this.num_kwota_ubz_odl);
            this.groupBox1.Controls.Add(this.num_kwota_ubz);
            this.groupBox1.Controls.Add(this.num_kwota_ubs);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtp_data);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_symbol);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmb_filtr_podatnikk);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(422, 183);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // num_kwota_ubz_odl_prz
            // 
            this.num_kwota_ubz_odl_prz.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_kwota_ubz_odl_prz.DecimalPlaces = 2;
            this.num_kwota_ubz_odl_prz.Location = new System.Drawing.Point(102, 155);
            this.num_kwota_ubz_odl_prz.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_kwota_ubz_odl_prz.Name = "num_kwota_ubz_odl_prz";
            this.num_kwota_ubz_odl_prz.Size = new System.Drawing.Size(97, 21);
            this.num_kwota_ubz_odl_prz.TabIndex = 21;
            this.num_kwota_ubz_odl_prz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_kwota_ubz_odl_prz.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 158);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 13);
            this.label18.TabIndex = 20;
            this.label18.Text = "Skł.zdr. do odl.prz";
            // 
            // num_kwota_ubs_do_zap
            // 
            this.num_kwota_ubs_do_zap.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_kwota_ubs_do_zap.DecimalPlaces = 2;
            this.num_kwota_ubs_do_zap.Location = new System.Drawing.Point(319, 87);
            this.num_kwota_ubs_do_zap.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_kwota_ubs_do_zap.Name = "num_kwota_ubs_do_zap";
            this.num_kwota_ubs_do_zap.Size = new System.Drawing.Size(97, 21);
            this.num_kwota_ubs_do_zap.TabIndex = 19;
            this.num_kwota_ubs_do_zap.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_kwota_ubs_do_zap.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(218, 90);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(102, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "Ub. społeczne zapł.";
            // 
            // num_kwota_fgsp
            // 
            this.num_kwota_fgsp.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_kwota_fgsp.DecimalPlaces = 2;
            this.num_kwota_fgsp.Location = new System.Drawing.Point(319, 132);
            this.num_kwota_fgsp.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_kwota_fgsp.Name = "num_kwota_fgsp";
            this.num_kwota_fgsp.Size = new System.Drawing.Size(97, 21);
            this.num_kwota_fgsp.TabIndex = 17;
            this.num_kwota_fgsp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_kwota_fgsp.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // num_kwota_fp
            // 
            this.num_kwota_fp.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_kwota_fp.DecimalPlaces = 2;
            this.num_kwota_fp.Location = new System.Drawing.Point(319, 109);
            this.num_kwota_fp.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_kwota_fp.Name = "num_kwota_fp";
            this.num_kwota_fp.Size = new System.Drawing.Size(97, 21);
            this.num_kwota_fp.TabIndex = 15;
            this.num_kwota_fp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_kwota_fp.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(241, 135);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Fundusz GŚP";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(241, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Fundusz Pracy";
            // 
            // txt_okres_zus
            // 
            this.txt_okres_zus.Culture = new System.Globalization.CultureInfo("");
            this.txt_okres_zus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_okres_zus.Location = new System.Drawing.Point(102, 61);
            this.txt_okres_zus.Mask = "99.99.9999";
            this.txt_okres_zus.Name = "txt_okres_zus";
            this.txt_okres_zus.Size = new System.Drawing.Size(97, 23);
            this.txt_okres_zus.TabIndex = 7;
            // 
            // num_kwota_ubz_odl
            // 
            this.num_kwota_ubz_odl.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_kwota_ubz_odl.DecimalPlaces = 2;
            this.num_kwota_ubz_odl.Location = new System.Drawing.Point(102, 132);
            this.num_kwota_ubz_odl.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_kwota_ubz_odl.Name = "num_kwota_ubz_odl";
            this.num_kwota_ubz_odl.Size = new System.Drawing.Size(97, 21);
            this.num_kwota_ubz_odl.TabIndex = 13;
            this.num_kwota_ubz_odl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_kwota_ubz_odl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // num_kwota_ubz
            // 
            this.num_kwota_ubz.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_kwota_ubz.DecimalPlaces = 2;
            this.num_kwota_ubz.Location = new System.Drawing.Point(102, 109);
            this.num_kwota_ubz.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_kwota_ubz.Name = "num_kwota_ubz";
            this.num_kwota_ubz.Size = new System.Drawing.Size(97, 21);
            this.num_kwota_ubz.TabIndex = 11;
            this.num_kwota_ubz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_kwota_ubz.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // num_kwota_ubs
            // 
            this.num_kwota_ubs.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_kwota_ubs.DecimalPlaces = 2;
            this.num_kwota_ubs.Location = new System.Drawing.Point(102, 86);
            this.num_kwota_ubs.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_kwota_ubs.Name = "num_kwota_ubs";
            this.num_kwota_ubs.Size = new System.Drawing.Size(97, 21);
            this.num_kwota_ubs.TabIndex = 9;
            this.num_kwota_ubs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_kwota_ubs.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Skł.zdr. do odlicz";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Ub. zdrowotne";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Ub. społeczne";
            // 
            // dtp_data
            // 
            this.dtp_data.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_data.Location = new System.Drawing.Point(102, 38);
            this.dtp_data.Name = "dtp_data";
            this.dtp_data.Size = new System.Drawing.Size(97, 21);
            this.dtp_data.TabIndex = 3;
            this.dtp_data.ValueChanged += new System.EventHandler(this.dtp_data_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Data zapłaty";
            // 
            // txt_symbol
            // 
            this.txt_symbol.Location = new System.Drawing.Point(319, 38);
            this.txt_symbol.MaxLength = 30;
            this.txt_symbol.Name = "txt_symbol";
            this.txt_symbol.Size = new System.Drawing.Size(97, 21);
            this.txt_symbol.TabIndex = 5;
            this.txt_symbol.Text = "Przelew";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(225, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Symbol dowodu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Deklaracja ZUS";
            // 
            // cmb_filtr_podatnikk
            // 
            this.cmb_filtr_podatnikk.AktywnyMember = "";
            this.cmb_filtr_podatnikk.CanWrite = false;
            this.cmb_filtr_podatnikk.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_filtr_podatnikk.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_filtr_podatnikk.FormattingEnabled = true;
            this.cmb_filtr_podatnikk.Location = new System.Drawing.Point(102, 14);
            this.cmb_filtr_podatnikk.Name = "cmb_filtr_podatnikk";
            this.cmb_filtr_podatnikk.Size = new System.Drawing.Size(314, 22);
            this.cmb_filtr_podatnikk.TabIndex = 1;
            this.cmb_filtr_podatnikk.WymaganyValue = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Podatnik";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btn_szczegoly);
            this.groupBox2.Controls.Add(this.num_dochod_ubz);
            this.groupBox2.Controls.Add(this.lbl_dochod);
            this.groupBox2.Controls.Add(this.btn_wylicz);
            this.groupBox2.Controls.Add(this.num_koszty_ubz);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.num_przychody_ubz);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.num_podstawa_ubz);
            this.groupBox2.Controls.Add(this.txt_forma_up);
            this.groupBox2.Controls.Add(this.num_procent_ubz);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.cmb_sposob_ubz);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new System.Drawing.Point(4, 186);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(422, 139);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "";
            this.groupBox2.Text = "Ub. zdrowotne wyliczenie";
            // 
            // btn_szczegoly
            // 
            this.btn_szczegoly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_szczegoly.BackImageColor = System.Drawing.Color.CornflowerBlue;
            this.btn_szczegoly.Enabled = false;
            this.btn_szczegoly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_szczegoly.Image = global::SytaVo.Properties.Resources.lista_get;
            this.btn_szczegoly.Location = new System.Drawing.Point(296, 103);
            this.btn_szczegoly.Name = "btn_szczegoly";
            this.btn_szczegoly.Size = new System.Drawing.Size(120, 30);
            this.btn_szczegoly.TabIndex = 28;
            this.btn_szczegoly.Text = "Szczegóły";
            this.btn_szczegoly.TextDescription = null;
            this.btn_szczegoly.Click += new System.EventHandler(this.btn_szczegoly_Click);
            // 
            // num_dochod_ubz
            // 
            this.num_dochod_ubz.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_dochod_ubz.DecimalPlaces = 2;
            this.num_dochod_ubz.Location = new System.Drawing.Point(143, 111);
            this.num_dochod_ubz.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_dochod_ubz.Name = "num_dochod_ubz";
            this.num_dochod_ubz.Size = new System.Drawing.Size(97, 21);
            this.num_dochod_ubz.TabIndex = 27;
            this.num_dochod_ubz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_dochod_ubz.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lbl_dochod
            // 
            this.lbl_dochod.Location = new System.Drawing.Point(6, 114);
            this.lbl_dochod.Name = "lbl_dochod";
            this.lbl_dochod.Size = new System.Drawing.Size(135, 13);
            this.lbl_dochod.TabIndex = 26;
            this.lbl_dochod.Text = "Dochód do dek. DRA";
            this.lbl_dochod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_wylicz
            // 
            this.btn_wylicz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_wylicz.BackImageColor = System.Drawing.Color.MediumOrchid;
            this.btn_wylicz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_wylicz.Image = global::SytaVo.Properties.Resources.Diagram;
            this.btn_wylicz.Location = new System.Drawing.Point(296, 71);
            this.btn_wylicz.Name = "btn_wylicz";
            this.btn_wylicz.Size = new System.Drawing.Size(120, 30);
            this.btn_wylicz.TabIndex = 2;
            this.btn_wylicz.Text = "Wylicz";
            this.btn_wylicz.TextDescription = null;
            this.btn_wylicz.Click += new System.EventHandler(this.btn_wylicz_Click);
            // 
            // num_koszty_ubz
            // 
            this.num_koszty_ubz.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_koszty_ubz.DecimalPlaces = 2;
            this.num_koszty_ubz.Location = new System.Drawing.Point(193, 131);
            this.num_koszty_ubz.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_koszty_ubz.Name = "num_koszty_ubz";
            this.num_koszty_ubz.Size = new System.Drawing.Size(97, 21);
            this.num_koszty_ubz.TabIndex = 25;
            this.num_koszty_ubz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_koszty_ubz.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_koszty_ubz.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(152, 134);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "Koszty";
            this.label15.Visible = false;
            // 
            // num_przychody_ubz
            // 
            this.num_przychody_ubz.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_przychody_ubz.DecimalPlaces = 2;
            this.num_przychody_ubz.Location = new System.Drawing.Point(55, 131);
            this.num_przychody_ubz.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_przychody_ubz.Name = "num_przychody_ubz";
            this.num_przychody_ubz.Size = new System.Drawing.Size(97, 21);
            this.num_przychody_ubz.TabIndex = 23;
            this.num_przychody_ubz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_przychody_ubz.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_przychody_ubz.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(133, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Forma ustalenia podstawy";
            // 
            // num_podstawa_ubz
            // 
            this.num_podstawa_ubz.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_podstawa_ubz.DecimalPlaces = 2;
            this.num_podstawa_ubz.Location = new System.Drawing.Point(143, 88);
            this.num_podstawa_ubz.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_podstawa_ubz.Name = "num_podstawa_ubz";
            this.num_podstawa_ubz.Size = new System.Drawing.Size(97, 21);
            this.num_podstawa_ubz.TabIndex = 21;
            this.num_podstawa_ubz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_podstawa_ubz.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txt_forma_up
            // 
            this.txt_forma_up.Location = new System.Drawing.Point(143, 18);
            this.txt_forma_up.Name = "txt_forma_up";
            this.txt_forma_up.ReadOnly = true;
            this.txt_forma_up.Size = new System.Drawing.Size(273, 21);
            this.txt_forma_up.TabIndex = 20;
            // 
            // num_procent_ubz
            // 
            this.num_procent_ubz.Cursor = System.Windows.Forms.Cursors.Default;
            this.num_procent_ubz.DecimalPlaces = 2;
            this.num_procent_ubz.Location = new System.Drawing.Point(143, 65);
            this.num_procent_ubz.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.num_procent_ubz.Name = "num_procent_ubz";
            this.num_procent_ubz.Size = new System.Drawing.Size(97, 21);
            this.num_procent_ubz.TabIndex = 19;
            this.num_procent_ubz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_procent_ubz.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(-4, 134);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 22;
            this.label12.Text = "Przychody";
            this.label12.Visible = false;
            // 
            // cmb_sposob_ubz
            // 
            this.cmb_sposob_ubz.AktywnyMember = "";
            this.cmb_sposob_ubz.CanWrite = false;
            this.cmb_sposob_ubz.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_sposob_ubz.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_sposob_ubz.FormattingEnabled = true;
            this.cmb_sposob_ubz.Location = new System.Drawing.Point(143, 41);
            this.cmb_sposob_ubz.Name = "cmb_sposob_ubz";
            this.cmb_sposob_ubz.Size = new System.Drawing.Size(273, 22);
            this.cmb_sposob_ubz.TabIndex = 19;
            this.cmb_sposob_ubz.WymaganyValue = null;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(52, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "Podstawa składki";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(48, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Sposób wyliczenia";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(85, 68);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Stawka %";
            // 
            // frm_KsiZus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(430, 362);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_KsiZus";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Ksi Zus";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubz_odl_prz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubs_do_zap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_fgsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_fp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubz_odl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_kwota_ubs)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_dochod_ubz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_koszty_ubz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_przychody_ubz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_podstawa_ubz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_procent_ubz)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ZenriBex.RalberiaCombo cmb_filtr_podatnikk;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota_ubz;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota_ubs;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private SytaVo.Controls.DateTimePicker dtp_data;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_symbol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txt_okres_zus;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota_fgsp;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota_fp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox2;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_koszty_ubz;
        private System.Windows.Forms.Label label15;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_przychody_ubz;
        private System.Windows.Forms.Label label11;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_podstawa_ubz;
        private SytaVo.Controls.GlassTextBox txt_forma_up;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_procent_ubz;
        private System.Windows.Forms.Label label12;
        private ZenriBex.RalberiaCombo cmb_sposob_ubz;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private ZenriBex.RalberiaPanelButton btn_wylicz;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_dochod_ubz;
        private System.Windows.Forms.Label lbl_dochod;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota_ubs_do_zap;
        private System.Windows.Forms.Label label17;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota_ubz_odl_prz;
        private System.Windows.Forms.Label label18;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_kwota_ubz_odl;
        private ZenriBex.RalberiaPanelButton btn_szczegoly;
    }
}
