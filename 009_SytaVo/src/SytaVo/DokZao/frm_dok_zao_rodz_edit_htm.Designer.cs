namespace SytaVo.DokZao {
    partial class frm_dok_zao_rodz_edit {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_nazwa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private SytaVo.Controls.GlassTextBox txt_konto;
        private System.Windows.Forms.Label label2;
        private SytaVo.Controls.BiznesCheckBox chb_czy_rezerwacja;
        private SytaVo.Controls.BiznesCheckBox chb_aktywny;
        private SytaVo.Controls.GlassTextBox txt_numer_znak;
        private System.Windows.Forms.Label label5;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_numer_dl;
        private System.Windows.Forms.Label label4;
        private ZenriBex.MaskaTextBox txt_maska;
        private System.Windows.Forms.Label label10;
        private ZenriBex.RalberiaCombo cmb_wdr;
        private ZenriBex.RalberiaPanelButton btn_dokwdrobiekt;
        private SytaVo.Controls.BiznesCheckBox chb_czy_brutto;
        private ZenriBex.MaskaTextBox txt_prefiks;
        private System.Windows.Forms.Label label15;
        private SytaVo.Controls.NumericUpDownWithoutLimit num_sort;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolTip toolTip1;
        private ZenriBex.MaskaTextBox txt_mail_tresc;
        private System.Windows.Forms.Label label17;
        private ZenriBex.MaskaTextBox txt_mail_temat;
        private System.Windows.Forms.Label label16;
        private ZenriBex.RalberiaCombo cmb_dokspr_rodz;
        private System.Windows.Forms.Label label6;
        private ZenriBex.RalberiaCombo cmb_dokspr_cykl_data;
        private System.Windows.Forms.Label label7;
        private ZenriBex.MaskaTextBox txt_wdr_opis;
        private System.Windows.Forms.Label label18;
        private SytaVo.Controls.ComboPracownik cmb_handlowiec;
        private System.Windows.Forms.Label label30;
        private SytaVo.Controls.BiznesCheckBox chb_czy_symtow_wdr;

        /// <summary>
        /// Czyści wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_zao_rodz_edit));
            VisualSettings.VisualColors colors1 = new VisualSettings.VisualColors();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb_czy_symtow_wdr = new SytaVo.Controls.BiznesCheckBox();
            this.cmb_handlowiec = new SytaVo.Controls.ComboPracownik();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_wdr_opis = new ZenriBex.MaskaTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_dokspr_cykl_data = new ZenriBex.RalberiaCombo();
            this.cmb_dokspr_rodz = new ZenriBex.RalberiaCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_mail_tresc = new ZenriBex.MaskaTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_mail_temat = new ZenriBex.MaskaTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_prefiks = new ZenriBex.MaskaTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.num_sort = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label11 = new System.Windows.Forms.Label();
            this.chb_czy_brutto = new SytaVo.Controls.BiznesCheckBox();
            this.cmb_wdr = new ZenriBex.RalberiaCombo();
            this.txt_maska = new ZenriBex.MaskaTextBox();
            this.chb_czy_rezerwacja = new SytaVo.Controls.BiznesCheckBox();
            this.chb_aktywny = new SytaVo.Controls.BiznesCheckBox();
            this.txt_numer_znak = new SytaVo.Controls.GlassTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.num_numer_dl = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_konto = new SytaVo.Controls.GlassTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_dokwdrobiekt = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer_dl)).BeginInit();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chb_czy_symtow_wdr);
            this.groupBox1.Controls.Add(this.cmb_handlowiec);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.txt_wdr_opis);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmb_dokspr_cykl_data);
            this.groupBox1.Controls.Add(this.cmb_dokspr_rodz);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_mail_tresc);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txt_mail_temat);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txt_prefiks);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.num_sort);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.chb_czy_brutto);
            this.groupBox1.Controls.Add(this.cmb_wdr);
            this.groupBox1.Controls.Add(this.txt_maska);
            this.groupBox1.Controls.Add(this.chb_czy_rezerwacja);
            this.groupBox1.Controls.Add(this.chb_aktywny);
            this.groupBox1.Controls.Add(this.txt_numer_znak);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.num_numer_dl);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_konto);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(7, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(866, 373);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chb_czy_symtow_wdr
            // 
            this.chb_czy_symtow_wdr.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_symtow_wdr.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_symtow_wdr.Location = new System.Drawing.Point(464, 149);
            this.chb_czy_symtow_wdr.Name = "chb_czy_symtow_wdr";
            this.chb_czy_symtow_wdr.Size = new System.Drawing.Size(395, 20);
            this.chb_czy_symtow_wdr.TabIndex = 120;
            this.chb_czy_symtow_wdr.Text = "Czy drukować symbol indeksu";
            this.chb_czy_symtow_wdr.UseVisualStyleBackColor = true;
            // 
            // cmb_handlowiec
            // 
            this.cmb_handlowiec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_handlowiec.CanWrite = false;
            this.cmb_handlowiec.Czy_handlowiec = true;
            this.cmb_handlowiec.DropDownAlligment = System.Drawing.ContentAlignment.BottomRight;
            this.cmb_handlowiec.FormattingEnabled = true;
            this.cmb_handlowiec.IntegralHeight = false;
            this.cmb_handlowiec.Location = new System.Drawing.Point(564, 68);
            this.cmb_handlowiec.Name = "cmb_handlowiec";
            this.cmb_handlowiec.Size = new System.Drawing.Size(294, 24);
            this.cmb_handlowiec.TabIndex = 59;
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(464, 72);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(73, 16);
            this.label30.TabIndex = 58;
            this.label30.Text = "Handlowiec";
            // 
            // txt_wdr_opis
            // 
            this.txt_wdr_opis.ComboWidth = 0;
            this.txt_wdr_opis.DisplayMember = null;
            this.txt_wdr_opis.Location = new System.Drawing.Point(115, 270);
            this.txt_wdr_opis.MaxLength = 1000;
            this.txt_wdr_opis.Multiline = true;
            this.txt_wdr_opis.Name = "txt_wdr_opis";
            this.txt_wdr_opis.Size = new System.Drawing.Size(743, 70);
            this.txt_wdr_opis.TabIndex = 56;
            this.txt_wdr_opis.ValueMember = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(464, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 55;
            this.label7.Text = "Data dok. spr.";
            // 
            // cmb_dokspr_cykl_data
            // 
            this.cmb_dokspr_cykl_data.AktywnyMember = "";
            this.cmb_dokspr_cykl_data.CanWrite = false;
            this.cmb_dokspr_cykl_data.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_dokspr_cykl_data.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_dokspr_cykl_data.FormattingEnabled = true;
            this.cmb_dokspr_cykl_data.Location = new System.Drawing.Point(564, 42);
            this.cmb_dokspr_cykl_data.Name = "cmb_dokspr_cykl_data";
            this.cmb_dokspr_cykl_data.Size = new System.Drawing.Size(294, 24);
            this.cmb_dokspr_cykl_data.TabIndex = 54;
            this.toolTip1.SetToolTip(this.cmb_dokspr_cykl_data, "Data dokumentu przy generowaniu sprzedaży cyklicznej");
            this.cmb_dokspr_cykl_data.WymaganyValue = null;
            // 
            // cmb_dokspr_rodz
            // 
            this.cmb_dokspr_rodz.AktywnyMember = "";
            this.cmb_dokspr_rodz.CanWrite = false;
            this.cmb_dokspr_rodz.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_dokspr_rodz.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_dokspr_rodz.FormattingEnabled = true;
            this.cmb_dokspr_rodz.Location = new System.Drawing.Point(564, 16);
            this.cmb_dokspr_rodz.Name = "cmb_dokspr_rodz";
            this.cmb_dokspr_rodz.Size = new System.Drawing.Size(294, 24);
            this.cmb_dokspr_rodz.TabIndex = 53;
            this.cmb_dokspr_rodz.WymaganyValue = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(464, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 16);
            this.label6.TabIndex = 52;
            this.label6.Text = "Rodz. dok. spr.";
            this.toolTip1.SetToolTip(this.label6, "Rodzaj dokumentu sprzedaży przy realizacji zamówień cyklicznych");
            // 
            // txt_mail_tresc
            // 
            this.txt_mail_tresc.ComboWidth = 0;
            this.txt_mail_tresc.DisplayMember = null;
            this.txt_mail_tresc.Location = new System.Drawing.Point(115, 198);
            this.txt_mail_tresc.MaxLength = 1000;
            this.txt_mail_tresc.Multiline = true;
            this.txt_mail_tresc.Name = "txt_mail_tresc";
            this.txt_mail_tresc.Size = new System.Drawing.Size(743, 70);
            this.txt_mail_tresc.TabIndex = 51;
            this.txt_mail_tresc.ValueMember = null;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 202);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 50;
            this.label17.Text = "Treść e-mail";
            // 
            // txt_mail_temat
            // 
            this.txt_mail_temat.ComboWidth = 0;
            this.txt_mail_temat.DisplayMember = null;
            this.txt_mail_temat.Location = new System.Drawing.Point(115, 173);
            this.txt_mail_temat.MaxLength = 150;
            this.txt_mail_temat.Name = "txt_mail_temat";
            this.txt_mail_temat.Size = new System.Drawing.Size(294, 23);
            this.txt_mail_temat.TabIndex = 49;
            this.txt_mail_temat.ValueMember = null;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 177);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 16);
            this.label16.TabIndex = 48;
            this.label16.Text = "Temat e-mail";
            // 
            // txt_prefiks
            // 
            this.txt_prefiks.ComboWidth = 0;
            this.txt_prefiks.DisplayMember = null;
            this.txt_prefiks.Location = new System.Drawing.Point(564, 121);
            this.txt_prefiks.MaxLength = 30;
            this.txt_prefiks.Name = "txt_prefiks";
            this.txt_prefiks.Size = new System.Drawing.Size(294, 23);
            this.txt_prefiks.TabIndex = 15;
            this.txt_prefiks.ValueMember = null;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(464, 124);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(102, 16);
            this.label15.TabIndex = 14;
            this.label15.Text = "Nazwa pliku PDF";
            // 
            // num_sort
            // 
            this.num_sort.Location = new System.Drawing.Point(564, 95);
            this.num_sort.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_sort.Name = "num_sort";
            this.num_sort.Size = new System.Drawing.Size(37, 23);
            this.num_sort.TabIndex = 17;
            this.num_sort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_sort.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(464, 98);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 16;
            this.label11.Text = "Kolejność";
            // 
            // chb_czy_brutto
            // 
            this.chb_czy_brutto.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_brutto.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_brutto.Location = new System.Drawing.Point(239, 98);
            this.chb_czy_brutto.Name = "chb_czy_brutto";
            this.chb_czy_brutto.Size = new System.Drawing.Size(171, 20);
            this.chb_czy_brutto.TabIndex = 9;
            this.chb_czy_brutto.Text = "Dokument wg. cen brutto";
            this.chb_czy_brutto.UseVisualStyleBackColor = true;
            // 
            // cmb_wdr
            // 
            this.cmb_wdr.AktywnyMember = "";
            this.cmb_wdr.CanWrite = false;
            this.cmb_wdr.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_wdr.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_wdr.FormattingEnabled = true;
            this.cmb_wdr.Location = new System.Drawing.Point(115, 147);
            this.cmb_wdr.Name = "cmb_wdr";
            this.cmb_wdr.Size = new System.Drawing.Size(294, 24);
            this.cmb_wdr.TabIndex = 13;
            this.toolTip1.SetToolTip(this.cmb_wdr, "Domyślny wydruk w przypadku braku definicji \r\nmenu wydruków dla danego rodzaju do" +
                    "kumentu.");
            this.cmb_wdr.WymaganyValue = null;
            this.cmb_wdr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_wdr_DrawItem);
            // 
            // txt_maska
            // 
            this.txt_maska.ComboWidth = 0;
            this.txt_maska.DisplayMember = null;
            this.txt_maska.Location = new System.Drawing.Point(115, 43);
            this.txt_maska.MaxLength = 30;
            this.txt_maska.Name = "txt_maska";
            this.txt_maska.Size = new System.Drawing.Size(294, 23);
            this.txt_maska.TabIndex = 3;
            this.txt_maska.ValueMember = null;
            // 
            // chb_czy_rezerwacja
            // 
            this.chb_czy_rezerwacja.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_rezerwacja.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_czy_rezerwacja.Location = new System.Drawing.Point(5, 98);
            this.chb_czy_rezerwacja.Name = "chb_czy_rezerwacja";
            this.chb_czy_rezerwacja.Size = new System.Drawing.Size(193, 20);
            this.chb_czy_rezerwacja.TabIndex = 8;
            this.chb_czy_rezerwacja.Text = "Rezerwacja stanów towarów";
            this.chb_czy_rezerwacja.UseVisualStyleBackColor = true;
            // 
            // chb_aktywny
            // 
            this.chb_aktywny.AutoSize = true;
            this.chb_aktywny.BackColor = System.Drawing.SystemColors.Control;
            this.chb_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_aktywny.Checked = true;
            this.chb_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_aktywny.Location = new System.Drawing.Point(785, 98);
            this.chb_aktywny.Name = "chb_aktywny";
            this.chb_aktywny.Size = new System.Drawing.Size(74, 20);
            this.chb_aktywny.TabIndex = 18;
            this.chb_aktywny.Text = "Aktywny";
            this.chb_aktywny.UseVisualStyleBackColor = true;
            // 
            // txt_numer_znak
            // 
            this.txt_numer_znak.Location = new System.Drawing.Point(371, 69);
            this.txt_numer_znak.MaxLength = 30;
            this.txt_numer_znak.Name = "txt_numer_znak";
            this.txt_numer_znak.Size = new System.Drawing.Size(38, 23);
            this.txt_numer_znak.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(314, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "Nr znak";
            // 
            // num_numer_dl
            // 
            this.num_numer_dl.Location = new System.Drawing.Point(115, 69);
            this.num_numer_dl.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.num_numer_dl.Name = "num_numer_dl";
            this.num_numer_dl.Size = new System.Drawing.Size(37, 23);
            this.num_numer_dl.TabIndex = 5;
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
            this.label4.Location = new System.Drawing.Point(6, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Nr długość";
            // 
            // txt_konto
            // 
            this.txt_konto.Location = new System.Drawing.Point(115, 122);
            this.txt_konto.MaxLength = 20;
            this.txt_konto.Name = "txt_konto";
            this.txt_konto.Size = new System.Drawing.Size(294, 23);
            this.txt_konto.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "Konto";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(115, 18);
            this.txt_nazwa.MaxLength = 50;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(294, 23);
            this.txt_nazwa.TabIndex = 1;
            this.txt_nazwa.Wymagany = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Maska";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 16);
            this.label10.TabIndex = 12;
            this.label10.Text = "Wdr. PDF/e-mail";
            this.toolTip1.SetToolTip(this.label10, "Wydruk domyślny przy eksporcie zbiorczym do PDF \r\nlub wysyłaniu dokumentu w form" +
                    "ie elektronicznej.");
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 273);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(103, 16);
            this.label18.TabIndex = 57;
            this.label18.Text = "Opis na wydruku";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_dokwdrobiekt);
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 344);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(880, 38);
            this.glassPanel1.TabIndex = 1;
            // 
            // btn_dokwdrobiekt
            // 
            this.btn_dokwdrobiekt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_dokwdrobiekt.BackImageColor = System.Drawing.Color.Orange;
            this.btn_dokwdrobiekt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_dokwdrobiekt.Image = global::SytaVo.Properties.Resources.Print;
            this.btn_dokwdrobiekt.Location = new System.Drawing.Point(370, 4);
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
            this.btn_anuluj.Location = new System.Drawing.Point(7, 4);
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
            this.btn_ok.Location = new System.Drawing.Point(753, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frm_dok_zao_rodz_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            colors1.AppColor = System.Drawing.SystemColors.Control;
            colors1.GridFirstRow = System.Drawing.Color.Empty;
            colors1.GridSecondRow = System.Drawing.Color.Beige;
            colors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = colors1.AppColor;
            this.ClientSize = new System.Drawing.Size(880, 382);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", colors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_zao_rodz_edit";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.Text = "Rodzaj dokumentu zamówień";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_numer_dl)).EndInit();
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
