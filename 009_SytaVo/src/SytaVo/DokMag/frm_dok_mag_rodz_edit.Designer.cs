namespace SytaVo.DokMag
{
    partial class frm_dok_mag_rodz_edit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_mag_rodz_edit));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_maska_kor = new ZenriBex.MaskaTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chb_czy_korekta = new SytaVo.Controls.BiznesCheckBox();
            this.num_sort = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.chb_czy_bo = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_inwent = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_komplet = new SytaVo.Controls.BiznesCheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_maska = new ZenriBex.MaskaTextBox();
            this.cmb_wdr = new ZenriBex.RalberiaCombo();
            this.chb_czy_przesuniecie = new SytaVo.Controls.BiznesCheckBox();
            this.txt_symbol = new SytaVo.Controls.GlassTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chb_czy_zewnetrzny = new SytaVo.Controls.BiznesCheckBox();
            this.chb_czy_przychod = new SytaVo.Controls.BiznesCheckBox();
            this.chb_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_rodzaj_pod = new ZenriBex.RalberiaCombo();
            this.txt_numer_znak = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.num_numer_dl = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_konto = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_dokwdrobiekt = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.cmb_jpkmag = new ZenriBex.RalberiaCombo();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer_dl)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cmb_jpkmag);
            this.groupBox1.Controls.Add(this.txt_maska_kor);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.chb_czy_korekta);
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chb_czy_bo);
            this.groupBox1.Controls.Add(this.chb_czy_inwent);
            this.groupBox1.Controls.Add(this.chb_czy_komplet);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txt_maska);
            this.groupBox1.Controls.Add(this.cmb_wdr);
            this.groupBox1.Controls.Add(this.chb_czy_przesuniecie);
            this.groupBox1.Controls.Add(this.txt_symbol);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.chb_czy_zewnetrzny);
            this.groupBox1.Controls.Add(this.chb_czy_przychod);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_rodzaj_pod);
            this.groupBox1.Controls.Add(this.txt_numer_znak);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.num_numer_dl);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_konto);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(387, 326);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txt_maska_kor
            // 
            this.txt_maska_kor.ComboWidth = 0;
            this.txt_maska_kor.DisplayMember = null;
            this.txt_maska_kor.Location = new System.Drawing.Point(107, 195);
            this.txt_maska_kor.MaxLength = 30;
            this.txt_maska_kor.Name = "txt_maska_kor";
            this.txt_maska_kor.Size = new System.Drawing.Size(273, 23);
            this.txt_maska_kor.TabIndex = 38;
            this.txt_maska_kor.ValueMember = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.TabIndex = 37;
            this.label8.Text = "Maska (korekta)";
            // 
            // chb_czy_korekta
            // 
            this.chb_czy_korekta.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_korekta.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_korekta.Location = new System.Drawing.Point(368, 154);
            this.chb_czy_korekta.Name = "chb_czy_korekta";
            this.chb_czy_korekta.Size = new System.Drawing.Size(115, 20);
            this.chb_czy_korekta.TabIndex = 36;
            this.chb_czy_korekta.Text = "Korekta";
            this.chb_czy_korekta.UseVisualStyleBackColor = true;
            this.chb_czy_korekta.Visible = false;
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(107, 297);
            this.num_sort.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(37, 23);
            this.num_sort.TabIndex = 35;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 299);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 16);
            this.label7.TabIndex = 34;
            this.label7.Text = "Kolejność";
            // 
            // chb_czy_bo
            // 
            this.chb_czy_bo.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_bo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_bo.Location = new System.Drawing.Point(6, 73);
            this.chb_czy_bo.Name = "chb_czy_bo";
            this.chb_czy_bo.Size = new System.Drawing.Size(115, 20);
            this.chb_czy_bo.TabIndex = 33;
            this.chb_czy_bo.Text = "Bilans otwarcia";
            this.chb_czy_bo.UseVisualStyleBackColor = true;
            this.chb_czy_bo.CheckedChanged += new System.EventHandler(this.chb_czy_bo_CheckedChanged);
            // 
            // chb_czy_inwent
            // 
            this.chb_czy_inwent.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_inwent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_inwent.Location = new System.Drawing.Point(6, 96);
            this.chb_czy_inwent.Name = "chb_czy_inwent";
            this.chb_czy_inwent.Size = new System.Drawing.Size(115, 20);
            this.chb_czy_inwent.TabIndex = 32;
            this.chb_czy_inwent.Text = "Inwentaryzacja";
            this.chb_czy_inwent.UseVisualStyleBackColor = true;
            this.chb_czy_inwent.CheckedChanged += new System.EventHandler(this.chb_czy_inwent_CheckedChanged);
            // 
            // chb_czy_komplet
            // 
            this.chb_czy_komplet.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_komplet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_komplet.Location = new System.Drawing.Point(6, 119);
            this.chb_czy_komplet.Name = "chb_czy_komplet";
            this.chb_czy_komplet.Size = new System.Drawing.Size(115, 20);
            this.chb_czy_komplet.TabIndex = 31;
            this.chb_czy_komplet.Text = "Kompletacja";
            this.chb_czy_komplet.UseVisualStyleBackColor = true;
            this.chb_czy_komplet.CheckedChanged += new System.EventHandler(this.chb_czy_komplet_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 248);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 16);
            this.label10.TabIndex = 29;
            this.label10.Text = "Wydruk";
            // 
            // txt_maska
            // 
            this.txt_maska.ComboWidth = 0;
            this.txt_maska.DisplayMember = null;
            this.txt_maska.Location = new System.Drawing.Point(107, 170);
            this.txt_maska.MaxLength = 30;
            this.txt_maska.Name = "txt_maska";
            this.txt_maska.Size = new System.Drawing.Size(273, 23);
            this.txt_maska.TabIndex = 11;
            this.txt_maska.ValueMember = null;
            // 
            // cmb_wdr
            // 
            this.cmb_wdr.AktywnyMember = "";
            this.cmb_wdr.CanWrite = false;
            this.cmb_wdr.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_wdr.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_wdr.FormattingEnabled = true;
            this.cmb_wdr.Location = new System.Drawing.Point(107, 245);
            this.cmb_wdr.Name = "cmb_wdr";
            this.cmb_wdr.Size = new System.Drawing.Size(273, 24);
            this.cmb_wdr.TabIndex = 30;
            this.toolTip1.SetToolTip(this.cmb_wdr, "Domyślny wydruk w przypadku braku definicji \r\nmenu wydruków dla danego rodzaju dokumentu.");
            this.cmb_wdr.WymaganyValue = null;
            this.cmb_wdr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_wdr_DrawItem);
            // 
            // chb_czy_przesuniecie
            // 
            this.chb_czy_przesuniecie.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_przesuniecie.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_przesuniecie.Location = new System.Drawing.Point(196, 119);
            this.chb_czy_przesuniecie.Name = "chb_czy_przesuniecie";
            this.chb_czy_przesuniecie.Size = new System.Drawing.Size(184, 20);
            this.chb_czy_przesuniecie.TabIndex = 7;
            this.chb_czy_przesuniecie.Text = "Przesunięcie międzymagaz.";
            this.chb_czy_przesuniecie.UseVisualStyleBackColor = true;
            this.chb_czy_przesuniecie.CheckedChanged += new System.EventHandler(this.chb_czy_przesuniecie_CheckedChanged);
            // 
            // txt_symbol
            // 
            this.txt_symbol.Location = new System.Drawing.Point(107, 16);
            this.txt_symbol.MaxLength = 6;
            this.txt_symbol.Name = "txt_symbol";
            this.txt_symbol.Size = new System.Drawing.Size(63, 23);
            this.txt_symbol.TabIndex = 1;
            this.txt_symbol.Wymagany = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Symbol";
            // 
            // chb_czy_zewnetrzny
            // 
            this.chb_czy_zewnetrzny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_zewnetrzny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_zewnetrzny.Location = new System.Drawing.Point(196, 96);
            this.chb_czy_zewnetrzny.Name = "chb_czy_zewnetrzny";
            this.chb_czy_zewnetrzny.Size = new System.Drawing.Size(184, 20);
            this.chb_czy_zewnetrzny.TabIndex = 6;
            this.chb_czy_zewnetrzny.Text = "Dokument zewnętrzny";
            this.chb_czy_zewnetrzny.UseVisualStyleBackColor = true;
            // 
            // chb_czy_przychod
            // 
            this.chb_czy_przychod.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_przychod.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_przychod.Location = new System.Drawing.Point(196, 73);
            this.chb_czy_przychod.Name = "chb_czy_przychod";
            this.chb_czy_przychod.Size = new System.Drawing.Size(184, 20);
            this.chb_czy_przychod.TabIndex = 5;
            this.chb_czy_przychod.Text = "Dokument przychodu";
            this.chb_czy_przychod.UseVisualStyleBackColor = true;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_aktywny.Location = new System.Drawing.Point(306, 18);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_aktywny.TabIndex = 2;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "Dok. zależny";
            // 
            // cmb_rodzaj_pod
            // 
            this.cmb_rodzaj_pod.AktywnyMember = "";
            this.cmb_rodzaj_pod.CanWrite = false;
            this.cmb_rodzaj_pod.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_rodzaj_pod.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_rodzaj_pod.FormattingEnabled = true;
            this.cmb_rodzaj_pod.Location = new System.Drawing.Point(107, 144);
            this.cmb_rodzaj_pod.Name = "cmb_rodzaj_pod";
            this.cmb_rodzaj_pod.Size = new System.Drawing.Size(273, 24);
            this.cmb_rodzaj_pod.TabIndex = 9;
            this.cmb_rodzaj_pod.WymaganyValue = null;
            // 
            // txt_numer_znak
            // 
            this.txt_numer_znak.Location = new System.Drawing.Point(342, 220);
            this.txt_numer_znak.MaxLength = 30;
            this.txt_numer_znak.Name = "txt_numer_znak";
            this.txt_numer_znak.Size = new System.Drawing.Size(38, 23);
            this.txt_numer_znak.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(181, 223);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(159, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "Znak uzupełnienia numeru";
            // 
            // num_numer_dl
            // 
            this.num_numer_dl.Location = new System.Drawing.Point(107, 220);
            this.num_numer_dl.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.num_numer_dl.Name = "num_numer_dl";
            this.num_numer_dl.Size = new System.Drawing.Size(37, 23);
            this.num_numer_dl.TabIndex = 13;
            this.num_numer_dl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_numer_dl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 222);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 16);
            this.label4.TabIndex = 12;
            this.label4.Text = "Długość numeru";
            // 
            // txt_konto
            // 
            this.txt_konto.Location = new System.Drawing.Point(343, 297);
            this.txt_konto.MaxLength = 20;
            this.txt_konto.Name = "txt_konto";
            this.txt_konto.Size = new System.Drawing.Size(37, 23);
            this.txt_konto.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(299, 300);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "Konto";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(107, 43);
            this.txt_nazwa.MaxLength = 60;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(273, 23);
            this.txt_nazwa.TabIndex = 4;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 173);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Maska";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_dokwdrobiekt);
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 326);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(396, 38);
            this.glassPanel1.TabIndex = 0;
            // 
            // btn_dokwdrobiekt
            // 
            this.btn_dokwdrobiekt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_dokwdrobiekt.BackImageColor = System.Drawing.Color.Orange;
            this.btn_dokwdrobiekt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_dokwdrobiekt.Image = SytaVo.Properties.Resources.Print;
            this.btn_dokwdrobiekt.Location = new System.Drawing.Point(128, 4);
            this.btn_dokwdrobiekt.Name = "btn_dokwdrobiekt";
            this.btn_dokwdrobiekt.Size = new System.Drawing.Size(141, 30);
            this.btn_dokwdrobiekt.TabIndex = 3;
            this.btn_dokwdrobiekt.Text = "Menu wydruków";
            this.btn_dokwdrobiekt.TextDescription = null;
            this.btn_dokwdrobiekt.Click += new System.EventHandler(this.btn_dokwdrobiekt_Click);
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
            this.btn_ok.Location = new System.Drawing.Point(272, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 274);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 16);
            this.label11.TabIndex = 39;
            this.label11.Text = "Rodzaju JPK_MAG";
            // 
            // cmb_jpkmag
            // 
            this.cmb_jpkmag.AktywnyMember = "";
            this.cmb_jpkmag.CanWrite = false;
            this.cmb_jpkmag.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_jpkmag.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_jpkmag.FormattingEnabled = true;
            this.cmb_jpkmag.Location = new System.Drawing.Point(124, 271);
            this.cmb_jpkmag.Name = "cmb_jpkmag";
            this.cmb_jpkmag.Size = new System.Drawing.Size(256, 24);
            this.cmb_jpkmag.TabIndex = 40;
            this.toolTip1.SetToolTip(this.cmb_jpkmag, "Domyślny wydruk w przypadku braku definicji \r\nmenu wydruków dla danego rodzaju dokumentu.");
            this.cmb_jpkmag.WymaganyValue = null;
            // 
            // frm_dok_mag_rodz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(396, 364);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_mag_rodz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Rodzaj dokumentów magazynowych";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frm_dok_mag_rodz_edit_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer_dl)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.GlassTextBox txt_konto;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.BiznesCheckBox chb_czy_zewnetrzny;
        private SytaVo.Controls.BiznesCheckBox chb_czy_przychod;
        private SytaVo.Controls.BiznesCheckBox chb_aktywny;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_rodzaj_pod;
        private SytaVo.Controls.GlassTextBox txt_numer_znak;
        private System.Windows.Forms.Label label5;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_numer_dl;
        private System.Windows.Forms.Label label4;
        private SytaVo.Controls.BiznesCheckBox chb_czy_przesuniecie;
        private SytaVo.Controls.GlassTextBox txt_symbol;
        private System.Windows.Forms.Label label9;
        private ZenriBex.MaskaTextBox txt_maska;
        private System.Windows.Forms.Label label10;
        private ZenriBex.RalberiaCombo cmb_wdr;
        private SytaVo.Controls.BiznesCheckBox chb_czy_bo;
        private SytaVo.Controls.BiznesCheckBox chb_czy_inwent;
        private SytaVo.Controls.BiznesCheckBox chb_czy_komplet;
        private System.Windows.Forms.NumericUpDown num_sort;
        private System.Windows.Forms.Label label7;
        private ZenriBex.RalberiaPanelButton btn_dokwdrobiekt;
        private SytaVo.Controls.BiznesCheckBox chb_czy_korekta;
        private System.Windows.Forms.ToolTip toolTip1;
        private ZenriBex.MaskaTextBox txt_maska_kor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private ZenriBex.RalberiaCombo cmb_jpkmag;
    }
}
