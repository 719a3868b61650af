namespace SytaVo.Parametry
{
    partial class frm_parametry_firma_arch_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_parametry_firma_arch_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.label12 = new System.Windows.Forms.Label();
            this.firma_txt_nip = new SytaVo.Controls.GlassTextBox();
            this.firma_chb_czy_zpchr = new System.Windows.Forms.CheckBox();
            this.firma_txt_ekd = new SytaVo.Controls.GlassTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.firma_txt_krs = new SytaVo.Controls.GlassTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.firma_dtp_data_ur = new SytaVo.Controls.DataPickerHiden();
            this.firma_txt_pesel = new SytaVo.Controls.GlassTextBox();
            this.firma_txt_regon = new SytaVo.Controls.GlassTextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.firma_txt_imie = new SytaVo.Controls.GlassTextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.firma_txt_nazwisko = new SytaVo.Controls.GlassTextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.firma_txt_konto = new SytaVo.Controls.GlassTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.firma_chb_czy_osobafizyczna = new System.Windows.Forms.CheckBox();
            this.firma_txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.firma_txt_symbol = new SytaVo.Controls.GlassTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.firma_txt_kraj = new SytaVo.Controls.GlassTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.firma_txt_kodpoczt = new SytaVo.Controls.GlassTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.firma_txt_poczta = new SytaVo.Controls.GlassTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.firma_txt_wojewodztwo = new SytaVo.Controls.GlassTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.firma_txt_powiat = new SytaVo.Controls.GlassTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.firma_txt_gmina = new SytaVo.Controls.GlassTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.firma_txt_miejscowosc = new SytaVo.Controls.GlassTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.firma_txt_ulica = new SytaVo.Controls.GlassTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.firma_nrdomu = new SytaVo.Controls.GlassTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.firma_nrlokalu = new SytaVo.Controls.GlassTextBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.firma_info3 = new SytaVo.Controls.GlassTextBox();
            this.firma_info1 = new SytaVo.Controls.GlassTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.firma_info2 = new SytaVo.Controls.GlassTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.cmb_uskarbowy = new ZenriBex.RalberiaCombo();
            this.label30 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_data_do = new SytaVo.Controls.DateTimePicker();
            this.dtp_data_od = new SytaVo.Controls.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmb_dokument_typ = new ZenriBex.RalberiaCombo();
            this.txt_dokument = new SytaVo.Controls.GlassTextBox();
            this.label171 = new System.Windows.Forms.Label();
            this.firma_pcb_logo = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.firma_txt_konbanzus = new System.Windows.Forms.MaskedTextBox();
            this.firma_txt_konbanvat = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.firma_txt_konbanpit = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.firma_txt_konbancit = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.glassPanel1.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firma_pcb_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 337);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(785, 38);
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
            this.btn_ok.Location = new System.Drawing.Point(660, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(634, 86);
            this.label12.Margin = new System.Windows.Forms.Padding(1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 13);
            this.label12.TabIndex = 67;
            this.label12.Text = "EKD";
            // 
            // firma_txt_nip
            // 
            this.firma_txt_nip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.firma_txt_nip.Location = new System.Drawing.Point(93, 75);
            this.firma_txt_nip.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_nip.MaxLength = 10;
            this.firma_txt_nip.Name = "firma_txt_nip";
            this.firma_txt_nip.Size = new System.Drawing.Size(84, 23);
            this.firma_txt_nip.TabIndex = 57;
            // 
            // firma_chb_czy_zpchr
            // 
            this.firma_chb_czy_zpchr.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.firma_chb_czy_zpchr.Location = new System.Drawing.Point(9, 83);
            this.firma_chb_czy_zpchr.Margin = new System.Windows.Forms.Padding(1);
            this.firma_chb_czy_zpchr.Name = "firma_chb_czy_zpchr";
            this.firma_chb_czy_zpchr.Size = new System.Drawing.Size(208, 25);
            this.firma_chb_czy_zpchr.TabIndex = 70;
            this.firma_chb_czy_zpchr.Text = "Zakład Pracy Chronionej";
            this.firma_chb_czy_zpchr.UseVisualStyleBackColor = true;
            // 
            // firma_txt_ekd
            // 
            this.firma_txt_ekd.Location = new System.Drawing.Point(678, 82);
            this.firma_txt_ekd.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_ekd.MaxLength = 6;
            this.firma_txt_ekd.Name = "firma_txt_ekd";
            this.firma_txt_ekd.Size = new System.Drawing.Size(93, 21);
            this.firma_txt_ekd.TabIndex = 66;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new System.Drawing.Point(634, 13);
            this.label18.Margin = new System.Windows.Forms.Padding(1);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 13);
            this.label18.TabIndex = 58;
            this.label18.Text = "PESEL";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label19.Location = new System.Drawing.Point(24, 78);
            this.label19.Margin = new System.Windows.Forms.Padding(1);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 13);
            this.label19.TabIndex = 54;
            this.label19.Text = "NIP";
            // 
            // firma_txt_krs
            // 
            this.firma_txt_krs.Location = new System.Drawing.Point(678, 58);
            this.firma_txt_krs.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_krs.MaxLength = 10;
            this.firma_txt_krs.Name = "firma_txt_krs";
            this.firma_txt_krs.Size = new System.Drawing.Size(93, 21);
            this.firma_txt_krs.TabIndex = 63;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(634, 62);
            this.label15.Margin = new System.Windows.Forms.Padding(1);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 13);
            this.label15.TabIndex = 62;
            this.label15.Text = "KRS/Ew.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.Location = new System.Drawing.Point(634, 37);
            this.label16.Margin = new System.Windows.Forms.Padding(1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 13);
            this.label16.TabIndex = 64;
            this.label16.Text = "REGON";
            // 
            // firma_dtp_data_ur
            // 
            this.firma_dtp_data_ur.CustomFormat = "dd-MM-yyyy";
            this.firma_dtp_data_ur.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.firma_dtp_data_ur.Location = new System.Drawing.Point(456, 33);
            this.firma_dtp_data_ur.Name = "firma_dtp_data_ur";
            this.firma_dtp_data_ur.ShowCheckBox = true;
            this.firma_dtp_data_ur.Size = new System.Drawing.Size(106, 21);
            this.firma_dtp_data_ur.TabIndex = 69;
            this.firma_dtp_data_ur.Value = new System.DateTime(2014, 9, 29, 12, 56, 55, 441);
            // 
            // firma_txt_pesel
            // 
            this.firma_txt_pesel.Location = new System.Drawing.Point(678, 10);
            this.firma_txt_pesel.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_pesel.MaxLength = 11;
            this.firma_txt_pesel.Name = "firma_txt_pesel";
            this.firma_txt_pesel.Size = new System.Drawing.Size(93, 21);
            this.firma_txt_pesel.TabIndex = 60;
            // 
            // firma_txt_regon
            // 
            this.firma_txt_regon.Location = new System.Drawing.Point(678, 34);
            this.firma_txt_regon.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_regon.MaxLength = 9;
            this.firma_txt_regon.Name = "firma_txt_regon";
            this.firma_txt_regon.Size = new System.Drawing.Size(93, 21);
            this.firma_txt_regon.TabIndex = 65;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(375, 37);
            this.label76.Margin = new System.Windows.Forms.Padding(1);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(64, 13);
            this.label76.TabIndex = 68;
            this.label76.Text = "Data urodz.";
            // 
            // firma_txt_imie
            // 
            this.firma_txt_imie.Location = new System.Drawing.Point(85, 58);
            this.firma_txt_imie.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_imie.MaxLength = 20;
            this.firma_txt_imie.Name = "firma_txt_imie";
            this.firma_txt_imie.Size = new System.Drawing.Size(132, 21);
            this.firma_txt_imie.TabIndex = 61;
            this.firma_txt_imie.Wymagany = true;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(12, 62);
            this.label75.Margin = new System.Windows.Forms.Padding(1);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(27, 13);
            this.label75.TabIndex = 59;
            this.label75.Text = "Imię";
            // 
            // firma_txt_nazwisko
            // 
            this.firma_txt_nazwisko.Location = new System.Drawing.Point(85, 34);
            this.firma_txt_nazwisko.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_nazwisko.MaxLength = 20;
            this.firma_txt_nazwisko.Name = "firma_txt_nazwisko";
            this.firma_txt_nazwisko.Size = new System.Drawing.Size(132, 21);
            this.firma_txt_nazwisko.TabIndex = 56;
            this.firma_txt_nazwisko.Wymagany = true;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(11, 37);
            this.label74.Margin = new System.Windows.Forms.Padding(1);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(51, 13);
            this.label74.TabIndex = 55;
            this.label74.Text = "Nazwisko";
            // 
            // firma_txt_konto
            // 
            this.firma_txt_konto.Location = new System.Drawing.Point(430, 58);
            this.firma_txt_konto.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_konto.MaxLength = 20;
            this.firma_txt_konto.Name = "firma_txt_konto";
            this.firma_txt_konto.Size = new System.Drawing.Size(132, 21);
            this.firma_txt_konto.TabIndex = 53;
            this.firma_txt_konto.Wymagany = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(375, 62);
            this.label17.Margin = new System.Windows.Forms.Padding(1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 13);
            this.label17.TabIndex = 52;
            this.label17.Text = "Konto";
            // 
            // firma_chb_czy_osobafizyczna
            // 
            this.firma_chb_czy_osobafizyczna.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.firma_chb_czy_osobafizyczna.Location = new System.Drawing.Point(450, 8);
            this.firma_chb_czy_osobafizyczna.Margin = new System.Windows.Forms.Padding(1);
            this.firma_chb_czy_osobafizyczna.Name = "firma_chb_czy_osobafizyczna";
            this.firma_chb_czy_osobafizyczna.Size = new System.Drawing.Size(112, 25);
            this.firma_chb_czy_osobafizyczna.TabIndex = 51;
            this.firma_chb_czy_osobafizyczna.Text = "Osoba fizyczna";
            this.firma_chb_czy_osobafizyczna.UseVisualStyleBackColor = true;
            // 
            // firma_txt_nazwa
            // 
            this.firma_txt_nazwa.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.firma_txt_nazwa.Location = new System.Drawing.Point(93, 50);
            this.firma_txt_nazwa.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_nazwa.MaxLength = 250;
            this.firma_txt_nazwa.Name = "firma_txt_nazwa";
            this.firma_txt_nazwa.Size = new System.Drawing.Size(477, 23);
            this.firma_txt_nazwa.TabIndex = 50;
            this.firma_txt_nazwa.Wymagany = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(24, 53);
            this.label13.Margin = new System.Windows.Forms.Padding(1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 13);
            this.label13.TabIndex = 49;
            this.label13.Text = "Nazwa";
            // 
            // firma_txt_symbol
            // 
            this.firma_txt_symbol.Location = new System.Drawing.Point(85, 10);
            this.firma_txt_symbol.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_symbol.MaxLength = 150;
            this.firma_txt_symbol.Name = "firma_txt_symbol";
            this.firma_txt_symbol.Size = new System.Drawing.Size(293, 21);
            this.firma_txt_symbol.TabIndex = 48;
            this.firma_txt_symbol.Wymagany = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 13);
            this.label14.Margin = new System.Windows.Forms.Padding(1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 13);
            this.label14.TabIndex = 47;
            this.label14.Text = "Nazwa skr.";
            // 
            // groupBox23
            // 
            this.groupBox23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox23.Controls.Add(this.firma_txt_kraj);
            this.groupBox23.Controls.Add(this.label28);
            this.groupBox23.Controls.Add(this.firma_txt_kodpoczt);
            this.groupBox23.Controls.Add(this.label27);
            this.groupBox23.Controls.Add(this.firma_txt_poczta);
            this.groupBox23.Controls.Add(this.label26);
            this.groupBox23.Controls.Add(this.firma_txt_wojewodztwo);
            this.groupBox23.Controls.Add(this.label25);
            this.groupBox23.Controls.Add(this.firma_txt_powiat);
            this.groupBox23.Controls.Add(this.label24);
            this.groupBox23.Controls.Add(this.firma_txt_gmina);
            this.groupBox23.Controls.Add(this.label23);
            this.groupBox23.Controls.Add(this.firma_txt_miejscowosc);
            this.groupBox23.Controls.Add(this.label22);
            this.groupBox23.Controls.Add(this.firma_txt_ulica);
            this.groupBox23.Controls.Add(this.label20);
            this.groupBox23.Controls.Add(this.firma_nrdomu);
            this.groupBox23.Controls.Add(this.label21);
            this.groupBox23.Controls.Add(this.firma_nrlokalu);
            this.groupBox23.Location = new System.Drawing.Point(4, 151);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(777, 93);
            this.groupBox23.TabIndex = 71;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Dane adresowe";
            // 
            // firma_txt_kraj
            // 
            this.firma_txt_kraj.Location = new System.Drawing.Point(89, 18);
            this.firma_txt_kraj.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_kraj.MaxLength = 30;
            this.firma_txt_kraj.Name = "firma_txt_kraj";
            this.firma_txt_kraj.Size = new System.Drawing.Size(172, 21);
            this.firma_txt_kraj.TabIndex = 28;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(430, 67);
            this.label28.Margin = new System.Windows.Forms.Padding(1);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(11, 13);
            this.label28.TabIndex = 42;
            this.label28.Text = "/";
            // 
            // firma_txt_kodpoczt
            // 
            this.firma_txt_kodpoczt.Location = new System.Drawing.Point(599, 41);
            this.firma_txt_kodpoczt.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_kodpoczt.MaxLength = 10;
            this.firma_txt_kodpoczt.Name = "firma_txt_kodpoczt";
            this.firma_txt_kodpoczt.Size = new System.Drawing.Size(46, 21);
            this.firma_txt_kodpoczt.TabIndex = 25;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(277, 67);
            this.label27.Margin = new System.Windows.Forms.Padding(1);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 13);
            this.label27.TabIndex = 39;
            this.label27.Text = "Nr dom / lokal";
            // 
            // firma_txt_poczta
            // 
            this.firma_txt_poczta.Location = new System.Drawing.Point(655, 41);
            this.firma_txt_poczta.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_poczta.MaxLength = 30;
            this.firma_txt_poczta.Name = "firma_txt_poczta";
            this.firma_txt_poczta.Size = new System.Drawing.Size(116, 21);
            this.firma_txt_poczta.TabIndex = 26;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 67);
            this.label26.Margin = new System.Windows.Forms.Padding(1);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 13);
            this.label26.TabIndex = 37;
            this.label26.Text = "Ulica";
            // 
            // firma_txt_wojewodztwo
            // 
            this.firma_txt_wojewodztwo.Location = new System.Drawing.Point(351, 18);
            this.firma_txt_wojewodztwo.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_wojewodztwo.MaxLength = 30;
            this.firma_txt_wojewodztwo.Name = "firma_txt_wojewodztwo";
            this.firma_txt_wojewodztwo.Size = new System.Drawing.Size(172, 21);
            this.firma_txt_wojewodztwo.TabIndex = 30;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(276, 44);
            this.label25.Margin = new System.Windows.Forms.Padding(1);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(66, 13);
            this.label25.TabIndex = 35;
            this.label25.Text = "Miejscowość";
            // 
            // firma_txt_powiat
            // 
            this.firma_txt_powiat.Location = new System.Drawing.Point(599, 18);
            this.firma_txt_powiat.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_powiat.MaxLength = 30;
            this.firma_txt_powiat.Name = "firma_txt_powiat";
            this.firma_txt_powiat.Size = new System.Drawing.Size(172, 21);
            this.firma_txt_powiat.TabIndex = 32;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 44);
            this.label24.Margin = new System.Windows.Forms.Padding(1);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(36, 13);
            this.label24.TabIndex = 33;
            this.label24.Text = "Gmina";
            // 
            // firma_txt_gmina
            // 
            this.firma_txt_gmina.Location = new System.Drawing.Point(89, 41);
            this.firma_txt_gmina.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_gmina.MaxLength = 30;
            this.firma_txt_gmina.Name = "firma_txt_gmina";
            this.firma_txt_gmina.Size = new System.Drawing.Size(172, 21);
            this.firma_txt_gmina.TabIndex = 34;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(558, 24);
            this.label23.Margin = new System.Windows.Forms.Padding(1);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(39, 13);
            this.label23.TabIndex = 31;
            this.label23.Text = "Powiat";
            // 
            // firma_txt_miejscowosc
            // 
            this.firma_txt_miejscowosc.Location = new System.Drawing.Point(351, 41);
            this.firma_txt_miejscowosc.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_miejscowosc.MaxLength = 30;
            this.firma_txt_miejscowosc.Name = "firma_txt_miejscowosc";
            this.firma_txt_miejscowosc.Size = new System.Drawing.Size(172, 21);
            this.firma_txt_miejscowosc.TabIndex = 36;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(276, 21);
            this.label22.Margin = new System.Windows.Forms.Padding(1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 13);
            this.label22.TabIndex = 29;
            this.label22.Text = "Województwo";
            // 
            // firma_txt_ulica
            // 
            this.firma_txt_ulica.Location = new System.Drawing.Point(89, 64);
            this.firma_txt_ulica.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_ulica.MaxLength = 30;
            this.firma_txt_ulica.Name = "firma_txt_ulica";
            this.firma_txt_ulica.Size = new System.Drawing.Size(172, 21);
            this.firma_txt_ulica.TabIndex = 38;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(20, 21);
            this.label20.Margin = new System.Windows.Forms.Padding(1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(26, 13);
            this.label20.TabIndex = 27;
            this.label20.Text = "Kraj";
            // 
            // firma_nrdomu
            // 
            this.firma_nrdomu.Location = new System.Drawing.Point(351, 64);
            this.firma_nrdomu.Margin = new System.Windows.Forms.Padding(1);
            this.firma_nrdomu.MaxLength = 10;
            this.firma_nrdomu.Name = "firma_nrdomu";
            this.firma_nrdomu.Size = new System.Drawing.Size(79, 21);
            this.firma_nrdomu.TabIndex = 40;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(531, 44);
            this.label21.Margin = new System.Windows.Forms.Padding(1);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(67, 13);
            this.label21.TabIndex = 24;
            this.label21.Text = "Kod / Poczta";
            // 
            // firma_nrlokalu
            // 
            this.firma_nrlokalu.Location = new System.Drawing.Point(443, 64);
            this.firma_nrlokalu.Margin = new System.Windows.Forms.Padding(1);
            this.firma_nrlokalu.MaxLength = 10;
            this.firma_nrlokalu.Name = "firma_nrlokalu";
            this.firma_nrlokalu.Size = new System.Drawing.Size(80, 21);
            this.firma_nrlokalu.TabIndex = 41;
            // 
            // groupBox25
            // 
            this.groupBox25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox25.Controls.Add(this.firma_info3);
            this.groupBox25.Controls.Add(this.firma_info1);
            this.groupBox25.Controls.Add(this.label33);
            this.groupBox25.Controls.Add(this.firma_info2);
            this.groupBox25.Controls.Add(this.label32);
            this.groupBox25.Controls.Add(this.label31);
            this.groupBox25.Location = new System.Drawing.Point(4, 245);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(777, 92);
            this.groupBox25.TabIndex = 48;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Dane dodatkowe";
            // 
            // firma_info3
            // 
            this.firma_info3.Location = new System.Drawing.Point(89, 64);
            this.firma_info3.Margin = new System.Windows.Forms.Padding(1);
            this.firma_info3.MaxLength = 100;
            this.firma_info3.Name = "firma_info3";
            this.firma_info3.Size = new System.Drawing.Size(682, 21);
            this.firma_info3.TabIndex = 28;
            // 
            // firma_info1
            // 
            this.firma_info1.Location = new System.Drawing.Point(89, 18);
            this.firma_info1.Margin = new System.Windows.Forms.Padding(1);
            this.firma_info1.MaxLength = 100;
            this.firma_info1.Name = "firma_info1";
            this.firma_info1.Size = new System.Drawing.Size(682, 21);
            this.firma_info1.TabIndex = 24;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(20, 67);
            this.label33.Margin = new System.Windows.Forms.Padding(1);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(68, 13);
            this.label33.TabIndex = 27;
            this.label33.Text = "Informacja 3";
            // 
            // firma_info2
            // 
            this.firma_info2.Location = new System.Drawing.Point(89, 41);
            this.firma_info2.Margin = new System.Windows.Forms.Padding(1);
            this.firma_info2.MaxLength = 100;
            this.firma_info2.Name = "firma_info2";
            this.firma_info2.Size = new System.Drawing.Size(682, 21);
            this.firma_info2.TabIndex = 26;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 44);
            this.label32.Margin = new System.Windows.Forms.Padding(1);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 13);
            this.label32.TabIndex = 25;
            this.label32.Text = "Informacja 2";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(20, 21);
            this.label31.Margin = new System.Windows.Forms.Padding(1);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 13);
            this.label31.TabIndex = 23;
            this.label31.Text = "Informacja 1";
            // 
            // groupBox24
            // 
            this.groupBox24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox24.Controls.Add(this.cmb_uskarbowy);
            this.groupBox24.Controls.Add(this.label30);
            this.groupBox24.Location = new System.Drawing.Point(0, 107);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(777, 50);
            this.groupBox24.TabIndex = 72;
            this.groupBox24.TabStop = false;
            // 
            // cmb_uskarbowy
            // 
            this.cmb_uskarbowy.AktywnyMember = "";
            this.cmb_uskarbowy.CanWrite = false;
            this.cmb_uskarbowy.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_uskarbowy.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_uskarbowy.DropDownHeight = 150;
            this.cmb_uskarbowy.DropDownWidth = 182;
            this.cmb_uskarbowy.FormattingEnabled = true;
            this.cmb_uskarbowy.IntegralHeight = false;
            this.cmb_uskarbowy.Location = new System.Drawing.Point(89, 18);
            this.cmb_uskarbowy.Margin = new System.Windows.Forms.Padding(1);
            this.cmb_uskarbowy.Name = "cmb_uskarbowy";
            this.cmb_uskarbowy.Size = new System.Drawing.Size(434, 22);
            this.cmb_uskarbowy.TabIndex = 14;
            this.cmb_uskarbowy.WymaganyValue = null;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(20, 21);
            this.label30.Margin = new System.Windows.Forms.Padding(1);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 13);
            this.label30.TabIndex = 15;
            this.label30.Text = "U. Skarbowy";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(437, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 16);
            this.label2.TabIndex = 72;
            this.label2.Text = "-";
            // 
            // dtp_data_do
            // 
            this.dtp_data_do.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_do.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtp_data_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_do.Location = new System.Drawing.Point(451, 12);
            this.dtp_data_do.Name = "dtp_data_do";
            this.dtp_data_do.Size = new System.Drawing.Size(93, 23);
            this.dtp_data_do.TabIndex = 71;
            // 
            // dtp_data_od
            // 
            this.dtp_data_od.CustomFormat = "dd-MM-yyyy";
            this.dtp_data_od.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtp_data_od.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_od.Location = new System.Drawing.Point(341, 12);
            this.dtp_data_od.Name = "dtp_data_od";
            this.dtp_data_od.Size = new System.Drawing.Size(93, 23);
            this.dtp_data_od.TabIndex = 70;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(162, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "Dane obowiązujące w okresie";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmb_dokument_typ);
            this.panel1.Controls.Add(this.txt_dokument);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.firma_txt_symbol);
            this.panel1.Controls.Add(this.label171);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.firma_chb_czy_zpchr);
            this.panel1.Controls.Add(this.firma_chb_czy_osobafizyczna);
            this.panel1.Controls.Add(this.firma_txt_ekd);
            this.panel1.Controls.Add(this.groupBox24);
            this.panel1.Controls.Add(this.firma_txt_pesel);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.firma_txt_krs);
            this.panel1.Controls.Add(this.firma_txt_nazwisko);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.firma_txt_konto);
            this.panel1.Controls.Add(this.firma_dtp_data_ur);
            this.panel1.Controls.Add(this.label74);
            this.panel1.Controls.Add(this.firma_txt_regon);
            this.panel1.Controls.Add(this.label75);
            this.panel1.Controls.Add(this.label76);
            this.panel1.Controls.Add(this.firma_txt_imie);
            this.panel1.Location = new System.Drawing.Point(760, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(777, 161);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // cmb_dokument_typ
            // 
            this.cmb_dokument_typ.AktywnyMember = "";
            this.cmb_dokument_typ.CanWrite = false;
            this.cmb_dokument_typ.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_dokument_typ.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_dokument_typ.DropDownHeight = 150;
            this.cmb_dokument_typ.DropDownWidth = 300;
            this.cmb_dokument_typ.FormattingEnabled = true;
            this.cmb_dokument_typ.IntegralHeight = false;
            this.cmb_dokument_typ.Location = new System.Drawing.Point(321, 82);
            this.cmb_dokument_typ.Margin = new System.Windows.Forms.Padding(1);
            this.cmb_dokument_typ.Name = "cmb_dokument_typ";
            this.cmb_dokument_typ.Size = new System.Drawing.Size(106, 22);
            this.cmb_dokument_typ.TabIndex = 76;
            this.cmb_dokument_typ.WymaganyValue = null;
            // 
            // txt_dokument
            // 
            this.txt_dokument.Location = new System.Drawing.Point(430, 82);
            this.txt_dokument.Margin = new System.Windows.Forms.Padding(1);
            this.txt_dokument.MaxLength = 6;
            this.txt_dokument.Name = "txt_dokument";
            this.txt_dokument.Size = new System.Drawing.Size(132, 21);
            this.txt_dokument.TabIndex = 75;
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label171.Location = new System.Drawing.Point(252, 86);
            this.label171.Margin = new System.Windows.Forms.Padding(1);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(55, 13);
            this.label171.TabIndex = 73;
            this.label171.Text = "Dokument";
            // 
            // firma_pcb_logo
            // 
            this.firma_pcb_logo.BackgroundImage = global::SytaVo.Properties.Resources.firma_logo_brak;
            this.firma_pcb_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.firma_pcb_logo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.firma_pcb_logo.Location = new System.Drawing.Point(581, 50);
            this.firma_pcb_logo.Name = "firma_pcb_logo";
            this.firma_pcb_logo.Size = new System.Drawing.Size(200, 47);
            this.firma_pcb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.firma_pcb_logo.TabIndex = 73;
            this.firma_pcb_logo.TabStop = false;
            this.firma_pcb_logo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.firma_pcb_logo_MouseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(24, 103);
            this.label3.Margin = new System.Windows.Forms.Padding(1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 74;
            this.label3.Text = "Konto ZUS";
            // 
            // firma_txt_konbanzus
            // 
            this.firma_txt_konbanzus.Location = new System.Drawing.Point(93, 100);
            this.firma_txt_konbanzus.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_konbanzus.Mask = "00 0000 0000 0000 0000 0000 0000";
            this.firma_txt_konbanzus.Name = "firma_txt_konbanzus";
            this.firma_txt_konbanzus.Size = new System.Drawing.Size(247, 21);
            this.firma_txt_konbanzus.TabIndex = 75;
            this.firma_txt_konbanzus.TabStop = false;
            this.firma_txt_konbanzus.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // firma_txt_konbanvat
            // 
            this.firma_txt_konbanvat.Location = new System.Drawing.Point(93, 123);
            this.firma_txt_konbanvat.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_konbanvat.Mask = "00 0000 0000 0000 0000 0000 0000";
            this.firma_txt_konbanvat.Name = "firma_txt_konbanvat";
            this.firma_txt_konbanvat.Size = new System.Drawing.Size(247, 21);
            this.firma_txt_konbanvat.TabIndex = 77;
            this.firma_txt_konbanvat.TabStop = false;
            this.firma_txt_konbanvat.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(24, 126);
            this.label4.Margin = new System.Windows.Forms.Padding(1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 76;
            this.label4.Text = "Konto VAT";
            // 
            // firma_txt_konbanpit
            // 
            this.firma_txt_konbanpit.Location = new System.Drawing.Point(528, 101);
            this.firma_txt_konbanpit.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_konbanpit.Mask = "00 0000 0000 0000 0000 0000 0000";
            this.firma_txt_konbanpit.Name = "firma_txt_konbanpit";
            this.firma_txt_konbanpit.Size = new System.Drawing.Size(247, 21);
            this.firma_txt_konbanpit.TabIndex = 79;
            this.firma_txt_konbanpit.TabStop = false;
            this.firma_txt_konbanpit.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(459, 104);
            this.label5.Margin = new System.Windows.Forms.Padding(1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 78;
            this.label5.Text = "Konto PIT";
            // 
            // firma_txt_konbancit
            // 
            this.firma_txt_konbancit.Location = new System.Drawing.Point(528, 124);
            this.firma_txt_konbancit.Margin = new System.Windows.Forms.Padding(1);
            this.firma_txt_konbancit.Mask = "00 0000 0000 0000 0000 0000 0000";
            this.firma_txt_konbancit.Name = "firma_txt_konbancit";
            this.firma_txt_konbancit.Size = new System.Drawing.Size(247, 21);
            this.firma_txt_konbancit.TabIndex = 81;
            this.firma_txt_konbancit.TabStop = false;
            this.firma_txt_konbancit.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(459, 127);
            this.label6.Margin = new System.Windows.Forms.Padding(1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 80;
            this.label6.Text = "Konto CIT";
            // 
            // frm_parametry_firma_arch_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(785, 375);
            this.Controls.Add(this.firma_txt_konbancit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.firma_txt_konbanpit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.firma_txt_konbanvat);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.firma_txt_konbanzus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.firma_pcb_logo);
            this.Controls.Add(this.firma_txt_nip);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.firma_txt_nazwa);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.groupBox23);
            this.Controls.Add(this.dtp_data_do);
            this.Controls.Add(this.groupBox25);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.dtp_data_od);
            this.Controls.Add(this.label1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DokTyp = SytaVo.SQL.Obiekt.FirmaArch;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(801, 414);
            this.Name = "frm_parametry_firma_arch_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Konto";
            this.TopMost = true;
            this.glassPanel1.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firma_pcb_logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Label label12;
        private SytaVo.Controls.GlassTextBox firma_txt_nip;
        private System.Windows.Forms.CheckBox firma_chb_czy_zpchr;
        private SytaVo.Controls.GlassTextBox firma_txt_ekd;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private SytaVo.Controls.GlassTextBox firma_txt_krs;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private SytaVo.Controls.DataPickerHiden firma_dtp_data_ur;
        private SytaVo.Controls.GlassTextBox firma_txt_pesel;
        private SytaVo.Controls.GlassTextBox firma_txt_regon;
        private System.Windows.Forms.Label label76;
        private SytaVo.Controls.GlassTextBox firma_txt_imie;
        private System.Windows.Forms.Label label75;
        private SytaVo.Controls.GlassTextBox firma_txt_nazwisko;
        private System.Windows.Forms.Label label74;
        private SytaVo.Controls.GlassTextBox firma_txt_konto;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox firma_chb_czy_osobafizyczna;
        private SytaVo.Controls.GlassTextBox firma_txt_nazwa;
        private System.Windows.Forms.Label label13;
        private SytaVo.Controls.GlassTextBox firma_txt_symbol;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox23;
        private SytaVo.Controls.GlassTextBox firma_txt_kraj;
        private System.Windows.Forms.Label label28;
        private SytaVo.Controls.GlassTextBox firma_txt_kodpoczt;
        private System.Windows.Forms.Label label27;
        private SytaVo.Controls.GlassTextBox firma_txt_poczta;
        private System.Windows.Forms.Label label26;
        private SytaVo.Controls.GlassTextBox firma_txt_wojewodztwo;
        private System.Windows.Forms.Label label25;
        private SytaVo.Controls.GlassTextBox firma_txt_powiat;
        private System.Windows.Forms.Label label24;
        private SytaVo.Controls.GlassTextBox firma_txt_gmina;
        private System.Windows.Forms.Label label23;
        private SytaVo.Controls.GlassTextBox firma_txt_miejscowosc;
        private System.Windows.Forms.Label label22;
        private SytaVo.Controls.GlassTextBox firma_txt_ulica;
        private System.Windows.Forms.Label label20;
        private SytaVo.Controls.GlassTextBox firma_nrdomu;
        private System.Windows.Forms.Label label21;
        private SytaVo.Controls.GlassTextBox firma_nrlokalu;
        private System.Windows.Forms.GroupBox groupBox25;
        private SytaVo.Controls.GlassTextBox firma_info3;
        private SytaVo.Controls.GlassTextBox firma_info1;
        private System.Windows.Forms.Label label33;
        private SytaVo.Controls.GlassTextBox firma_info2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox24;
        private ZenriBex.RalberiaCombo cmb_uskarbowy;
        private System.Windows.Forms.Label label30;
        private SytaVo.Controls.DateTimePicker dtp_data_do;
        private SytaVo.Controls.DateTimePicker dtp_data_od;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox firma_pcb_logo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox firma_txt_konbanzus;
        private System.Windows.Forms.MaskedTextBox firma_txt_konbanvat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox firma_txt_konbanpit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox firma_txt_konbancit;
        private System.Windows.Forms.Label label6;
        private SytaVo.Controls.GlassTextBox txt_dokument;
        private System.Windows.Forms.Label label171;
        private ZenriBex.RalberiaCombo cmb_dokument_typ;
    }
}
