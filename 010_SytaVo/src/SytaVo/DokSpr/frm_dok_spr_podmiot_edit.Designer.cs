namespace SytaVo.DokSpr
{
    partial class frm_dok_spr_podmiot_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_spr_podmiot_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_nrKlienta = new SytaVo.Controls.GlassTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txt_adresKorespL2 = new SytaVo.Controls.GlassTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_adresKoresp_kraj = new ZenriBex.RalberiaCombo();
            this.txt_adresKoresp_gln = new SytaVo.Controls.GlassTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_adresKorespL1 = new SytaVo.Controls.GlassTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt_adresL2 = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_adres_kraj = new ZenriBex.RalberiaCombo();
            this.txt_adres_gln = new SytaVo.Controls.GlassTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_adresL1 = new SytaVo.Controls.GlassTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_email = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_telefon = new SytaVo.Controls.GlassTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.num_udzial = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label50 = new System.Windows.Forms.Label();
            this.txt_nrEORI = new SytaVo.Controls.GlassTextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txt_idWew = new SytaVo.Controls.GlassTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cmb_rola = new ZenriBex.RalberiaCombo();
            this.cmb_kraj = new ZenriBex.RalberiaCombo();
            this.txt_nip = new SytaVo.Controls.GlassTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lbl_odbiorca = new System.Windows.Forms.Label();
            this.cmb_kontrahent = new SytaVo.Kontrahenci.ComboKontrahentEx();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.chb_rola_czy_inna = new System.Windows.Forms.CheckBox();
            this.txt_rola_inna = new SytaVo.Controls.GlassTextBox();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_udzial)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(434, 99);
            this.label9.Margin = new System.Windows.Forms.Padding(1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 19);
            this.label9.TabIndex = 74;
            this.label9.Text = "NrKlienta";
            // 
            // txt_nrKlienta
            // 
            this.txt_nrKlienta.Location = new System.Drawing.Point(510, 95);
            this.txt_nrKlienta.Margin = new System.Windows.Forms.Padding(1);
            this.txt_nrKlienta.MaxLength = 50;
            this.txt_nrKlienta.Name = "txt_nrKlienta";
            this.txt_nrKlienta.Size = new System.Drawing.Size(113, 27);
            this.txt_nrKlienta.TabIndex = 11;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txt_adresKorespL2);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cmb_adresKoresp_kraj);
            this.groupBox3.Controls.Add(this.txt_adresKoresp_gln);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txt_adresKorespL1);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(13, 276);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(620, 113);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Adres korespondencyjny";
            // 
            // txt_adresKorespL2
            // 
            this.txt_adresKorespL2.Location = new System.Drawing.Point(90, 78);
            this.txt_adresKorespL2.Margin = new System.Windows.Forms.Padding(1);
            this.txt_adresKorespL2.MaxLength = 512;
            this.txt_adresKorespL2.Name = "txt_adresKorespL2";
            this.txt_adresKorespL2.Size = new System.Drawing.Size(520, 27);
            this.txt_adresKorespL2.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(378, 28);
            this.label6.Margin = new System.Windows.Forms.Padding(1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 19);
            this.label6.TabIndex = 71;
            this.label6.Text = "GLN";
            // 
            // cmb_adresKoresp_kraj
            // 
            this.cmb_adresKoresp_kraj.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_adresKoresp_kraj.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_adresKoresp_kraj.DropDownWidth = 200;
            this.cmb_adresKoresp_kraj.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_adresKoresp_kraj.FormattingEnabled = true;
            this.cmb_adresKoresp_kraj.Location = new System.Drawing.Point(90, 23);
            this.cmb_adresKoresp_kraj.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_adresKoresp_kraj.Name = "cmb_adresKoresp_kraj";
            this.cmb_adresKoresp_kraj.Size = new System.Drawing.Size(46, 27);
            this.cmb_adresKoresp_kraj.TabIndex = 0;
            this.cmb_adresKoresp_kraj.TabStop = false;
            this.cmb_adresKoresp_kraj.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmb_kraj_Format);
            // 
            // txt_adresKoresp_gln
            // 
            this.txt_adresKoresp_gln.Location = new System.Drawing.Point(420, 23);
            this.txt_adresKoresp_gln.Margin = new System.Windows.Forms.Padding(1);
            this.txt_adresKoresp_gln.MaxLength = 13;
            this.txt_adresKoresp_gln.Name = "txt_adresKoresp_gln";
            this.txt_adresKoresp_gln.Size = new System.Drawing.Size(190, 27);
            this.txt_adresKoresp_gln.TabIndex = 72;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(46, 26);
            this.label7.Margin = new System.Windows.Forms.Padding(1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 19);
            this.label7.TabIndex = 60;
            this.label7.Text = "Kraj";
            // 
            // txt_adresKorespL1
            // 
            this.txt_adresKorespL1.Location = new System.Drawing.Point(90, 52);
            this.txt_adresKorespL1.Margin = new System.Windows.Forms.Padding(1);
            this.txt_adresKorespL1.MaxLength = 512;
            this.txt_adresKorespL1.Name = "txt_adresKorespL1";
            this.txt_adresKorespL1.Size = new System.Drawing.Size(520, 27);
            this.txt_adresKorespL1.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 56);
            this.label8.Margin = new System.Windows.Forms.Padding(1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 19);
            this.label8.TabIndex = 51;
            this.label8.Text = "Adres";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txt_adresL2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmb_adres_kraj);
            this.groupBox2.Controls.Add(this.txt_adres_gln);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txt_adresL1);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Location = new System.Drawing.Point(13, 162);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(620, 113);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Adres siedziby";
            // 
            // txt_adresL2
            // 
            this.txt_adresL2.Location = new System.Drawing.Point(90, 78);
            this.txt_adresL2.Margin = new System.Windows.Forms.Padding(1);
            this.txt_adresL2.MaxLength = 512;
            this.txt_adresL2.Name = "txt_adresL2";
            this.txt_adresL2.Size = new System.Drawing.Size(520, 27);
            this.txt_adresL2.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(378, 28);
            this.label5.Margin = new System.Windows.Forms.Padding(1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 19);
            this.label5.TabIndex = 71;
            this.label5.Text = "GLN";
            // 
            // cmb_adres_kraj
            // 
            this.cmb_adres_kraj.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_adres_kraj.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_adres_kraj.DropDownWidth = 200;
            this.cmb_adres_kraj.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_adres_kraj.FormattingEnabled = true;
            this.cmb_adres_kraj.Location = new System.Drawing.Point(90, 23);
            this.cmb_adres_kraj.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_adres_kraj.Name = "cmb_adres_kraj";
            this.cmb_adres_kraj.Size = new System.Drawing.Size(46, 27);
            this.cmb_adres_kraj.TabIndex = 0;
            this.cmb_adres_kraj.TabStop = false;
            this.cmb_adres_kraj.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmb_kraj_Format);
            // 
            // txt_adres_gln
            // 
            this.txt_adres_gln.Location = new System.Drawing.Point(420, 23);
            this.txt_adres_gln.Margin = new System.Windows.Forms.Padding(1);
            this.txt_adres_gln.MaxLength = 13;
            this.txt_adres_gln.Name = "txt_adres_gln";
            this.txt_adres_gln.Size = new System.Drawing.Size(190, 27);
            this.txt_adres_gln.TabIndex = 72;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 26);
            this.label4.Margin = new System.Windows.Forms.Padding(1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 19);
            this.label4.TabIndex = 60;
            this.label4.Text = "Kraj";
            // 
            // txt_adresL1
            // 
            this.txt_adresL1.Location = new System.Drawing.Point(90, 52);
            this.txt_adresL1.Margin = new System.Windows.Forms.Padding(1);
            this.txt_adresL1.MaxLength = 512;
            this.txt_adresL1.Name = "txt_adresL1";
            this.txt_adresL1.Size = new System.Drawing.Size(520, 27);
            this.txt_adresL1.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(33, 56);
            this.label17.Margin = new System.Windows.Forms.Padding(1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 19);
            this.label17.TabIndex = 51;
            this.label17.Text = "Adres";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(49, 127);
            this.label3.Margin = new System.Windows.Forms.Padding(1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 19);
            this.label3.TabIndex = 68;
            this.label3.Text = "Email";
            // 
            // txt_email
            // 
            this.txt_email.Location = new System.Drawing.Point(103, 124);
            this.txt_email.Margin = new System.Windows.Forms.Padding(1);
            this.txt_email.MaxLength = 512;
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(520, 27);
            this.txt_email.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 98);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 19);
            this.label2.TabIndex = 66;
            this.label2.Text = "Telefon";
            // 
            // txt_telefon
            // 
            this.txt_telefon.Location = new System.Drawing.Point(103, 95);
            this.txt_telefon.Margin = new System.Windows.Forms.Padding(1);
            this.txt_telefon.MaxLength = 30;
            this.txt_telefon.Name = "txt_telefon";
            this.txt_telefon.Size = new System.Drawing.Size(161, 27);
            this.txt_telefon.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(281, 97);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 19);
            this.label1.TabIndex = 64;
            this.label1.Text = "Udział";
            // 
            // num_udzial
            // 
            this.num_udzial.DecimalPlaces = 3;
            this.num_udzial.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_udzial.Location = new System.Drawing.Point(336, 95);
            this.num_udzial.Margin = new System.Windows.Forms.Padding(1);
            this.num_udzial.Name = "num_udzial";
            this.num_udzial.Size = new System.Drawing.Size(81, 27);
            this.num_udzial.TabIndex = 65;
            this.num_udzial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_udzial.Value = new decimal(new int[] {
            100000,
            0,
            0,
            196608});
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(461, 69);
            this.label50.Margin = new System.Windows.Forms.Padding(1);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(46, 19);
            this.label50.TabIndex = 62;
            this.label50.Text = "EORI";
            // 
            // txt_nrEORI
            // 
            this.txt_nrEORI.Location = new System.Drawing.Point(510, 66);
            this.txt_nrEORI.Margin = new System.Windows.Forms.Padding(1);
            this.txt_nrEORI.MaxLength = 50;
            this.txt_nrEORI.Name = "txt_nrEORI";
            this.txt_nrEORI.Size = new System.Drawing.Size(113, 27);
            this.txt_nrEORI.TabIndex = 13;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(273, 40);
            this.label51.Margin = new System.Windows.Forms.Padding(1);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(60, 19);
            this.label51.TabIndex = 7;
            this.label51.Text = "IDWew";
            // 
            // txt_idWew
            // 
            this.txt_idWew.Location = new System.Drawing.Point(336, 37);
            this.txt_idWew.Margin = new System.Windows.Forms.Padding(1);
            this.txt_idWew.MaxLength = 16;
            this.txt_idWew.Name = "txt_idWew";
            this.txt_idWew.Size = new System.Drawing.Size(287, 27);
            this.txt_idWew.TabIndex = 8;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(57, 69);
            this.label49.Margin = new System.Windows.Forms.Padding(1);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(40, 19);
            this.label49.TabIndex = 0;
            this.label49.Text = "Rola";
            // 
            // cmb_rola
            // 
            this.cmb_rola.AktywnyMember = "";
            this.cmb_rola.CanWrite = true;
            this.cmb_rola.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_rola.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_rola.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_rola.DropDownWidth = 200;
            this.cmb_rola.FormattingEnabled = true;
            this.cmb_rola.Location = new System.Drawing.Point(103, 66);
            this.cmb_rola.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_rola.Name = "cmb_rola";
            this.cmb_rola.Size = new System.Drawing.Size(247, 28);
            this.cmb_rola.TabIndex = 1;
            this.cmb_rola.TabStop = false;
            // 
            // cmb_kraj
            // 
            this.cmb_kraj.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_kraj.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_kraj.DropDownWidth = 200;
            this.cmb_kraj.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_kraj.FormattingEnabled = true;
            this.cmb_kraj.Location = new System.Drawing.Point(103, 37);
            this.cmb_kraj.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_kraj.Name = "cmb_kraj";
            this.cmb_kraj.Size = new System.Drawing.Size(46, 27);
            this.cmb_kraj.TabIndex = 5;
            this.cmb_kraj.TabStop = false;
            this.cmb_kraj.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmb_kraj_Format);
            // 
            // txt_nip
            // 
            this.txt_nip.Location = new System.Drawing.Point(150, 37);
            this.txt_nip.Margin = new System.Windows.Forms.Padding(1);
            this.txt_nip.MaxLength = 20;
            this.txt_nip.Name = "txt_nip";
            this.txt_nip.Size = new System.Drawing.Size(113, 27);
            this.txt_nip.TabIndex = 6;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(18, 40);
            this.label25.Margin = new System.Windows.Forms.Padding(1);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(79, 19);
            this.label25.TabIndex = 4;
            this.label25.Text = "Kraj / NIP";
            // 
            // lbl_odbiorca
            // 
            this.lbl_odbiorca.AutoSize = true;
            this.lbl_odbiorca.Location = new System.Drawing.Point(9, 10);
            this.lbl_odbiorca.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_odbiorca.Name = "lbl_odbiorca";
            this.lbl_odbiorca.Size = new System.Drawing.Size(86, 19);
            this.lbl_odbiorca.TabIndex = 2;
            this.lbl_odbiorca.Text = "Kontrahent";
            // 
            // cmb_kontrahent
            // 
            this.cmb_kontrahent.AktywnyMember = null;
            this.cmb_kontrahent.AllowedChars = null;
            this.cmb_kontrahent.CanWrite = true;
            this.cmb_kontrahent.CzyAdd = true;
            this.cmb_kontrahent.CzyDel = true;
            this.cmb_kontrahent.CzyEdit = true;
            this.cmb_kontrahent.FormattingEnabled = true;
            this.cmb_kontrahent.IntegralHeight = false;
            this.cmb_kontrahent.Location = new System.Drawing.Point(103, 7);
            this.cmb_kontrahent.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_kontrahent.Name = "cmb_kontrahent";
            this.cmb_kontrahent.OnlyActive = false;
            this.cmb_kontrahent.Size = new System.Drawing.Size(520, 28);
            this.cmb_kontrahent.TabIndex = 3;
            this.cmb_kontrahent.SelectedIndexChanged += new System.EventHandler(this.cmb_kontrahent_SelectedIndexChanged);
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 392);
            this.glassPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(645, 45);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.Location = new System.Drawing.Point(5, 5);
            this.btn_anuluj.Margin = new System.Windows.Forms.Padding(4);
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
            this.btn_ok.Location = new System.Drawing.Point(486, 5);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // chb_rola_czy_inna
            // 
            this.chb_rola_czy_inna.AutoSize = true;
            this.chb_rola_czy_inna.Location = new System.Drawing.Point(355, 68);
            this.chb_rola_czy_inna.Margin = new System.Windows.Forms.Padding(4);
            this.chb_rola_czy_inna.Name = "chb_rola_czy_inna";
            this.chb_rola_czy_inna.Size = new System.Drawing.Size(60, 23);
            this.chb_rola_czy_inna.TabIndex = 75;
            this.chb_rola_czy_inna.Text = "Inna";
            this.chb_rola_czy_inna.UseVisualStyleBackColor = true;
            this.chb_rola_czy_inna.CheckedChanged += new System.EventHandler(this.chb_rola_czy_inna_CheckedChanged);
            // 
            // txt_rola_inna
            // 
            this.txt_rola_inna.Location = new System.Drawing.Point(103, 66);
            this.txt_rola_inna.Margin = new System.Windows.Forms.Padding(1);
            this.txt_rola_inna.MaxLength = 30;
            this.txt_rola_inna.Name = "txt_rola_inna";
            this.txt_rola_inna.Size = new System.Drawing.Size(247, 27);
            this.txt_rola_inna.TabIndex = 76;
            this.txt_rola_inna.Visible = false;
            // 
            // frm_dok_spr_podmiot_edit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(645, 437);
            this.Controls.Add(this.txt_rola_inna);
            this.Controls.Add(this.chb_rola_czy_inna);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.txt_nrKlienta);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmb_kontrahent);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lbl_odbiorca);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txt_email);
            this.Controls.Add(this.txt_nip);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_kraj);
            this.Controls.Add(this.txt_telefon);
            this.Controls.Add(this.cmb_rola);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.num_udzial);
            this.Controls.Add(this.txt_idWew);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.txt_nrEORI);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_spr_podmiot_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Podmiot dodatkowy";
            this.TopMost = true;
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_udzial)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.GlassTextBox txt_nrEORI;
        private System.Windows.Forms.Label label51;
        private SytaVo.Controls.GlassTextBox txt_idWew;
        private System.Windows.Forms.Label label49;
        private ZenriBex.RalberiaCombo cmb_rola;
        private System.Windows.Forms.Label label17;
        private SytaVo.Controls.GlassTextBox txt_adresL1;
        private SytaVo.Controls.GlassTextBox txt_nip;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lbl_odbiorca;
        private SytaVo.Kontrahenci.ComboKontrahentEx cmb_kontrahent;
        private System.Windows.Forms.Label label50;
        private ZenriBex.RalberiaCombo cmb_kraj;
        private System.Windows.Forms.Label label3;
        private SytaVo.Controls.GlassTextBox txt_email;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.GlassTextBox txt_telefon;
        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_udzial;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_adresKoresp_kraj;
        private SytaVo.Controls.GlassTextBox txt_adresKoresp_gln;
        private System.Windows.Forms.Label label7;
        private SytaVo.Controls.GlassTextBox txt_adresKorespL1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private ZenriBex.RalberiaCombo cmb_adres_kraj;
        private SytaVo.Controls.GlassTextBox txt_adres_gln;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private SytaVo.Controls.GlassTextBox txt_nrKlienta;
        private SytaVo.Controls.GlassTextBox txt_adresL2;
        private SytaVo.Controls.GlassTextBox txt_adresKorespL2;
        private System.Windows.Forms.CheckBox chb_rola_czy_inna;
        private SytaVo.Controls.GlassTextBox txt_rola_inna;
    }
}
