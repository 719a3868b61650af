namespace Konfigurator.Controls
{
    partial class csBiznesLicencjaV2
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_sbiznes_set = new System.Windows.Forms.Button();
            this.btn_sbiznes_get = new System.Windows.Forms.Button();
            this.chb_ksef = new System.Windows.Forms.CheckBox();
            this.num_liczba_shandlowiec = new System.Windows.Forms.NumericUpDown();
            this.chb_prc_mail = new System.Windows.Forms.CheckBox();
            this.chb_ppk = new System.Windows.Forms.CheckBox();
            this.chb_wypozyczalnia = new System.Windows.Forms.CheckBox();
            this.chb_esprawozdania = new System.Windows.Forms.CheckBox();
            this.num_liczba_xls = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.chb_ezla = new System.Windows.Forms.CheckBox();
            this.chb_sklep = new System.Windows.Forms.CheckBox();
            this.chb_arena = new System.Windows.Forms.CheckBox();
            this.chb_tasks = new System.Windows.Forms.CheckBox();
            this.txt_numer = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chb_biuro_rach = new System.Windows.Forms.CheckBox();
            this.dtp_data_end = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.chb_bilety = new System.Windows.Forms.CheckBox();
            this.chb_jpk = new System.Windows.Forms.CheckBox();
            this.chb_rezerwacje = new System.Windows.Forms.CheckBox();
            this.chb_gastronomia = new System.Windows.Forms.CheckBox();
            this.chb_hotel = new System.Windows.Forms.CheckBox();
            this.chb_peesonel = new System.Windows.Forms.CheckBox();
            this.chb_finanse = new System.Windows.Forms.CheckBox();
            this.chb_majatek = new System.Windows.Forms.CheckBox();
            this.chb_produkcja = new System.Windows.Forms.CheckBox();
            this.txt_adres = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.num_liczba_zakladow = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.chb_sam_karta = new System.Windows.Forms.CheckBox();
            this.chb_zakupy = new System.Windows.Forms.CheckBox();
            this.chb_ksiegowosc = new System.Windows.Forms.CheckBox();
            this.num_liczba_stanowisk = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.chb_zamowienia = new System.Windows.Forms.CheckBox();
            this.chb_magazyny = new System.Windows.Forms.CheckBox();
            this.chb_sprzedaz = new System.Windows.Forms.CheckBox();
            this.dtp_data_abonamentu = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtp_data_zak = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtp_data_gwarancji = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_linia_wydruku = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_nazwa = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_nip = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_liczba_shandlowiec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_liczba_xls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_liczba_zakladow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_liczba_stanowisk)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_sbiznes_set);
            this.groupBox1.Controls.Add(this.btn_sbiznes_get);
            this.groupBox1.Controls.Add(this.chb_ksef);
            this.groupBox1.Controls.Add(this.num_liczba_shandlowiec);
            this.groupBox1.Controls.Add(this.chb_prc_mail);
            this.groupBox1.Controls.Add(this.chb_ppk);
            this.groupBox1.Controls.Add(this.chb_wypozyczalnia);
            this.groupBox1.Controls.Add(this.chb_esprawozdania);
            this.groupBox1.Controls.Add(this.num_liczba_xls);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.chb_ezla);
            this.groupBox1.Controls.Add(this.chb_sklep);
            this.groupBox1.Controls.Add(this.chb_arena);
            this.groupBox1.Controls.Add(this.chb_tasks);
            this.groupBox1.Controls.Add(this.txt_numer);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.chb_biuro_rach);
            this.groupBox1.Controls.Add(this.dtp_data_end);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.chb_bilety);
            this.groupBox1.Controls.Add(this.chb_jpk);
            this.groupBox1.Controls.Add(this.chb_rezerwacje);
            this.groupBox1.Controls.Add(this.chb_gastronomia);
            this.groupBox1.Controls.Add(this.chb_hotel);
            this.groupBox1.Controls.Add(this.chb_peesonel);
            this.groupBox1.Controls.Add(this.chb_finanse);
            this.groupBox1.Controls.Add(this.chb_majatek);
            this.groupBox1.Controls.Add(this.chb_produkcja);
            this.groupBox1.Controls.Add(this.txt_adres);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.num_liczba_zakladow);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.chb_sam_karta);
            this.groupBox1.Controls.Add(this.chb_zakupy);
            this.groupBox1.Controls.Add(this.chb_ksiegowosc);
            this.groupBox1.Controls.Add(this.num_liczba_stanowisk);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chb_zamowienia);
            this.groupBox1.Controls.Add(this.chb_magazyny);
            this.groupBox1.Controls.Add(this.chb_sprzedaz);
            this.groupBox1.Controls.Add(this.dtp_data_abonamentu);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dtp_data_zak);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtp_data_gwarancji);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_linia_wydruku);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_nazwa);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_nip);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 435);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Licencja";
            // 
            // btn_sbiznes_set
            // 
            this.btn_sbiznes_set.Location = new System.Drawing.Point(334, 78);
            this.btn_sbiznes_set.Name = "btn_sbiznes_set";
            this.btn_sbiznes_set.Size = new System.Drawing.Size(60, 25);
            this.btn_sbiznes_set.TabIndex = 55;
            this.btn_sbiznes_set.Text = "Zapisz";
            this.btn_sbiznes_set.UseVisualStyleBackColor = true;
            this.btn_sbiznes_set.Click += new System.EventHandler(this.btn_sbiznes_set_Click);
            // 
            // btn_sbiznes_get
            // 
            this.btn_sbiznes_get.Location = new System.Drawing.Point(273, 78);
            this.btn_sbiznes_get.Name = "btn_sbiznes_get";
            this.btn_sbiznes_get.Size = new System.Drawing.Size(60, 25);
            this.btn_sbiznes_get.TabIndex = 54;
            this.btn_sbiznes_get.Text = "Pobierz";
            this.btn_sbiznes_get.UseVisualStyleBackColor = true;
            this.btn_sbiznes_get.Click += new System.EventHandler(this.btn_sbiznes_get_Click);
            // 
            // chb_ksef
            // 
            this.chb_ksef.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_ksef.Location = new System.Drawing.Point(273, 416);
            this.chb_ksef.Name = "chb_ksef";
            this.chb_ksef.Size = new System.Drawing.Size(121, 17);
            this.chb_ksef.TabIndex = 53;
            this.chb_ksef.Text = "KSeF";
            this.chb_ksef.UseVisualStyleBackColor = true;
            // 
            // num_liczba_shandlowiec
            // 
            this.num_liczba_shandlowiec.Location = new System.Drawing.Point(336, 224);
            this.num_liczba_shandlowiec.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_liczba_shandlowiec.Name = "num_liczba_shandlowiec";
            this.num_liczba_shandlowiec.Size = new System.Drawing.Size(57, 21);
            this.num_liczba_shandlowiec.TabIndex = 52;
            this.num_liczba_shandlowiec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chb_prc_mail
            // 
            this.chb_prc_mail.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_prc_mail.Location = new System.Drawing.Point(273, 397);
            this.chb_prc_mail.Name = "chb_prc_mail";
            this.chb_prc_mail.Size = new System.Drawing.Size(121, 17);
            this.chb_prc_mail.TabIndex = 50;
            this.chb_prc_mail.Text = "PRACOWNIK eMAIL";
            this.chb_prc_mail.UseVisualStyleBackColor = true;
            // 
            // chb_ppk
            // 
            this.chb_ppk.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_ppk.Location = new System.Drawing.Point(273, 378);
            this.chb_ppk.Name = "chb_ppk";
            this.chb_ppk.Size = new System.Drawing.Size(121, 17);
            this.chb_ppk.TabIndex = 49;
            this.chb_ppk.Text = "PPK";
            this.chb_ppk.UseVisualStyleBackColor = true;
            // 
            // chb_wypozyczalnia
            // 
            this.chb_wypozyczalnia.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_wypozyczalnia.Location = new System.Drawing.Point(273, 359);
            this.chb_wypozyczalnia.Name = "chb_wypozyczalnia";
            this.chb_wypozyczalnia.Size = new System.Drawing.Size(121, 17);
            this.chb_wypozyczalnia.TabIndex = 48;
            this.chb_wypozyczalnia.Text = "Wypożyczalnia";
            this.chb_wypozyczalnia.UseVisualStyleBackColor = true;
            // 
            // chb_esprawozdania
            // 
            this.chb_esprawozdania.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_esprawozdania.Location = new System.Drawing.Point(273, 340);
            this.chb_esprawozdania.Name = "chb_esprawozdania";
            this.chb_esprawozdania.Size = new System.Drawing.Size(121, 17);
            this.chb_esprawozdania.TabIndex = 47;
            this.chb_esprawozdania.Text = "E-Sprawozdania";
            this.chb_esprawozdania.UseVisualStyleBackColor = true;
            // 
            // num_liczba_xls
            // 
            this.num_liczba_xls.Location = new System.Drawing.Point(336, 201);
            this.num_liczba_xls.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_liczba_xls.Name = "num_liczba_xls";
            this.num_liczba_xls.Size = new System.Drawing.Size(57, 21);
            this.num_liczba_xls.TabIndex = 46;
            this.num_liczba_xls.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(228, 205);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(102, 13);
            this.label12.TabIndex = 45;
            this.label12.Text = "Liczba st. MS EXCEL";
            // 
            // chb_ezla
            // 
            this.chb_ezla.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_ezla.Location = new System.Drawing.Point(273, 321);
            this.chb_ezla.Name = "chb_ezla";
            this.chb_ezla.Size = new System.Drawing.Size(121, 17);
            this.chb_ezla.TabIndex = 44;
            this.chb_ezla.Text = "E-ZLA";
            this.chb_ezla.UseVisualStyleBackColor = true;
            // 
            // chb_sklep
            // 
            this.chb_sklep.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_sklep.Location = new System.Drawing.Point(273, 302);
            this.chb_sklep.Name = "chb_sklep";
            this.chb_sklep.Size = new System.Drawing.Size(121, 17);
            this.chb_sklep.TabIndex = 42;
            this.chb_sklep.Text = "SKLEP INTERNET.";
            this.chb_sklep.UseVisualStyleBackColor = true;
            // 
            // chb_arena
            // 
            this.chb_arena.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_arena.Location = new System.Drawing.Point(273, 283);
            this.chb_arena.Name = "chb_arena";
            this.chb_arena.Size = new System.Drawing.Size(121, 17);
            this.chb_arena.TabIndex = 41;
            this.chb_arena.Text = "ARENA";
            this.chb_arena.UseVisualStyleBackColor = true;
            // 
            // chb_tasks
            // 
            this.chb_tasks.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_tasks.Location = new System.Drawing.Point(140, 416);
            this.chb_tasks.Name = "chb_tasks";
            this.chb_tasks.Size = new System.Drawing.Size(121, 17);
            this.chb_tasks.TabIndex = 40;
            this.chb_tasks.Text = "DZIENNIK ZADAŃ";
            this.chb_tasks.UseVisualStyleBackColor = true;
            // 
            // txt_numer
            // 
            this.txt_numer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_numer.Location = new System.Drawing.Point(101, 105);
            this.txt_numer.MaxLength = 100;
            this.txt_numer.Multiline = true;
            this.txt_numer.Name = "txt_numer";
            this.txt_numer.Size = new System.Drawing.Size(292, 20);
            this.txt_numer.TabIndex = 39;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 108);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 38;
            this.label11.Text = "Numer licencji";
            // 
            // chb_biuro_rach
            // 
            this.chb_biuro_rach.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_biuro_rach.Location = new System.Drawing.Point(4, 251);
            this.chb_biuro_rach.Name = "chb_biuro_rach";
            this.chb_biuro_rach.Size = new System.Drawing.Size(111, 17);
            this.chb_biuro_rach.TabIndex = 37;
            this.chb_biuro_rach.Text = "Biuro rachunkowe";
            this.chb_biuro_rach.UseVisualStyleBackColor = true;
            // 
            // dtp_data_end
            // 
            this.dtp_data_end.CustomFormat = "yyyy-MM-dd";
            this.dtp_data_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_end.Location = new System.Drawing.Point(101, 220);
            this.dtp_data_end.Name = "dtp_data_end";
            this.dtp_data_end.Size = new System.Drawing.Size(100, 21);
            this.dtp_data_end.TabIndex = 36;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 224);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 13);
            this.label10.TabIndex = 35;
            this.label10.Text = "Data ważności";
            // 
            // chb_bilety
            // 
            this.chb_bilety.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_bilety.Location = new System.Drawing.Point(141, 378);
            this.chb_bilety.Name = "chb_bilety";
            this.chb_bilety.Size = new System.Drawing.Size(120, 17);
            this.chb_bilety.TabIndex = 34;
            this.chb_bilety.Text = "BILETY WSTĘPU";
            this.chb_bilety.UseVisualStyleBackColor = true;
            // 
            // chb_jpk
            // 
            this.chb_jpk.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_jpk.Location = new System.Drawing.Point(140, 397);
            this.chb_jpk.Name = "chb_jpk";
            this.chb_jpk.Size = new System.Drawing.Size(121, 17);
            this.chb_jpk.TabIndex = 33;
            this.chb_jpk.Text = "PLIKI JPK";
            this.chb_jpk.UseVisualStyleBackColor = true;
            // 
            // chb_rezerwacje
            // 
            this.chb_rezerwacje.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_rezerwacje.Location = new System.Drawing.Point(141, 359);
            this.chb_rezerwacje.Name = "chb_rezerwacje";
            this.chb_rezerwacje.Size = new System.Drawing.Size(120, 17);
            this.chb_rezerwacje.TabIndex = 32;
            this.chb_rezerwacje.Text = "REZERWACJE";
            this.chb_rezerwacje.UseVisualStyleBackColor = true;
            // 
            // chb_gastronomia
            // 
            this.chb_gastronomia.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_gastronomia.Location = new System.Drawing.Point(141, 321);
            this.chb_gastronomia.Name = "chb_gastronomia";
            this.chb_gastronomia.Size = new System.Drawing.Size(120, 17);
            this.chb_gastronomia.TabIndex = 31;
            this.chb_gastronomia.Text = "GASTRONOMIA";
            this.chb_gastronomia.UseVisualStyleBackColor = true;
            // 
            // chb_hotel
            // 
            this.chb_hotel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_hotel.Location = new System.Drawing.Point(141, 340);
            this.chb_hotel.Name = "chb_hotel";
            this.chb_hotel.Size = new System.Drawing.Size(120, 17);
            this.chb_hotel.TabIndex = 30;
            this.chb_hotel.Text = "HOTEL";
            this.chb_hotel.UseVisualStyleBackColor = true;
            // 
            // chb_peesonel
            // 
            this.chb_peesonel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_peesonel.Location = new System.Drawing.Point(5, 359);
            this.chb_peesonel.Name = "chb_peesonel";
            this.chb_peesonel.Size = new System.Drawing.Size(124, 17);
            this.chb_peesonel.TabIndex = 29;
            this.chb_peesonel.Text = "PERSONEL";
            this.chb_peesonel.UseVisualStyleBackColor = true;
            // 
            // chb_finanse
            // 
            this.chb_finanse.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_finanse.Location = new System.Drawing.Point(5, 397);
            this.chb_finanse.Name = "chb_finanse";
            this.chb_finanse.Size = new System.Drawing.Size(124, 17);
            this.chb_finanse.TabIndex = 28;
            this.chb_finanse.Text = "KSIĘGA HANDLOWA";
            this.chb_finanse.UseVisualStyleBackColor = true;
            // 
            // chb_majatek
            // 
            this.chb_majatek.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_majatek.Location = new System.Drawing.Point(5, 416);
            this.chb_majatek.Name = "chb_majatek";
            this.chb_majatek.Size = new System.Drawing.Size(124, 17);
            this.chb_majatek.TabIndex = 27;
            this.chb_majatek.Text = "MAJĄTEK TRWAŁY";
            this.chb_majatek.UseVisualStyleBackColor = true;
            // 
            // chb_produkcja
            // 
            this.chb_produkcja.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_produkcja.Location = new System.Drawing.Point(141, 283);
            this.chb_produkcja.Name = "chb_produkcja";
            this.chb_produkcja.Size = new System.Drawing.Size(120, 17);
            this.chb_produkcja.TabIndex = 26;
            this.chb_produkcja.Text = "PRODUKCJA";
            this.chb_produkcja.UseVisualStyleBackColor = true;
            // 
            // txt_adres
            // 
            this.txt_adres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_adres.Location = new System.Drawing.Point(44, 45);
            this.txt_adres.MaxLength = 400;
            this.txt_adres.Multiline = true;
            this.txt_adres.Name = "txt_adres";
            this.txt_adres.Size = new System.Drawing.Size(349, 32);
            this.txt_adres.TabIndex = 25;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "Adres";
            // 
            // num_liczba_zakladow
            // 
            this.num_liczba_zakladow.Location = new System.Drawing.Point(336, 248);
            this.num_liczba_zakladow.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_liczba_zakladow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_liczba_zakladow.Name = "num_liczba_zakladow";
            this.num_liczba_zakladow.Size = new System.Drawing.Size(57, 21);
            this.num_liczba_zakladow.TabIndex = 23;
            this.num_liczba_zakladow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_liczba_zakladow.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(249, 252);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Liczba zakładów";
            // 
            // chb_sam_karta
            // 
            this.chb_sam_karta.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_sam_karta.Location = new System.Drawing.Point(141, 302);
            this.chb_sam_karta.Name = "chb_sam_karta";
            this.chb_sam_karta.Size = new System.Drawing.Size(120, 17);
            this.chb_sam_karta.TabIndex = 21;
            this.chb_sam_karta.Text = "KARTY POJAZDÓW";
            this.chb_sam_karta.UseVisualStyleBackColor = true;
            // 
            // chb_zakupy
            // 
            this.chb_zakupy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_zakupy.Location = new System.Drawing.Point(5, 302);
            this.chb_zakupy.Name = "chb_zakupy";
            this.chb_zakupy.Size = new System.Drawing.Size(124, 17);
            this.chb_zakupy.TabIndex = 20;
            this.chb_zakupy.Text = "ZAKUPY";
            this.chb_zakupy.UseVisualStyleBackColor = true;
            // 
            // chb_ksiegowosc
            // 
            this.chb_ksiegowosc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_ksiegowosc.Location = new System.Drawing.Point(5, 378);
            this.chb_ksiegowosc.Name = "chb_ksiegowosc";
            this.chb_ksiegowosc.Size = new System.Drawing.Size(124, 17);
            this.chb_ksiegowosc.TabIndex = 19;
            this.chb_ksiegowosc.Text = "KSIĘGOWOŚĆ";
            this.chb_ksiegowosc.UseVisualStyleBackColor = true;
            // 
            // num_liczba_stanowisk
            // 
            this.num_liczba_stanowisk.Location = new System.Drawing.Point(336, 178);
            this.num_liczba_stanowisk.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_liczba_stanowisk.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_liczba_stanowisk.Name = "num_liczba_stanowisk";
            this.num_liczba_stanowisk.Size = new System.Drawing.Size(57, 21);
            this.num_liczba_stanowisk.TabIndex = 18;
            this.num_liczba_stanowisk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_liczba_stanowisk.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(228, 182);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Liczba stanowisk";
            // 
            // chb_zamowienia
            // 
            this.chb_zamowienia.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_zamowienia.Location = new System.Drawing.Point(5, 321);
            this.chb_zamowienia.Name = "chb_zamowienia";
            this.chb_zamowienia.Size = new System.Drawing.Size(124, 17);
            this.chb_zamowienia.TabIndex = 16;
            this.chb_zamowienia.Text = "ZAMÓWIENIA";
            this.chb_zamowienia.UseVisualStyleBackColor = true;
            // 
            // chb_magazyny
            // 
            this.chb_magazyny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_magazyny.Location = new System.Drawing.Point(5, 340);
            this.chb_magazyny.Name = "chb_magazyny";
            this.chb_magazyny.Size = new System.Drawing.Size(124, 17);
            this.chb_magazyny.TabIndex = 15;
            this.chb_magazyny.Text = "MAGAZYNY";
            this.chb_magazyny.UseVisualStyleBackColor = true;
            // 
            // chb_sprzedaz
            // 
            this.chb_sprzedaz.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chb_sprzedaz.Location = new System.Drawing.Point(5, 283);
            this.chb_sprzedaz.Name = "chb_sprzedaz";
            this.chb_sprzedaz.Size = new System.Drawing.Size(124, 17);
            this.chb_sprzedaz.TabIndex = 14;
            this.chb_sprzedaz.Text = "SPRZEDAŻ";
            this.chb_sprzedaz.UseVisualStyleBackColor = true;
            // 
            // dtp_data_abonamentu
            // 
            this.dtp_data_abonamentu.CustomFormat = "yyyy-MM-dd";
            this.dtp_data_abonamentu.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_abonamentu.Location = new System.Drawing.Point(101, 197);
            this.dtp_data_abonamentu.Name = "dtp_data_abonamentu";
            this.dtp_data_abonamentu.Size = new System.Drawing.Size(100, 21);
            this.dtp_data_abonamentu.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 201);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Data abonamentu";
            // 
            // dtp_data_zak
            // 
            this.dtp_data_zak.CustomFormat = "yyyy-MM-dd";
            this.dtp_data_zak.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_zak.Location = new System.Drawing.Point(101, 151);
            this.dtp_data_zak.Name = "dtp_data_zak";
            this.dtp_data_zak.Size = new System.Drawing.Size(100, 21);
            this.dtp_data_zak.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Data zakupu";
            // 
            // dtp_data_gwarancji
            // 
            this.dtp_data_gwarancji.CustomFormat = "yyyy-MM-dd";
            this.dtp_data_gwarancji.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_data_gwarancji.Location = new System.Drawing.Point(101, 174);
            this.dtp_data_gwarancji.Name = "dtp_data_gwarancji";
            this.dtp_data_gwarancji.Size = new System.Drawing.Size(100, 21);
            this.dtp_data_gwarancji.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Data gwarancji";
            // 
            // txt_linia_wydruku
            // 
            this.txt_linia_wydruku.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_linia_wydruku.Location = new System.Drawing.Point(101, 128);
            this.txt_linia_wydruku.MaxLength = 100;
            this.txt_linia_wydruku.Multiline = true;
            this.txt_linia_wydruku.Name = "txt_linia_wydruku";
            this.txt_linia_wydruku.Size = new System.Drawing.Size(292, 20);
            this.txt_linia_wydruku.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Linia wydruku";
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_nazwa.Location = new System.Drawing.Point(44, 20);
            this.txt_nazwa.MaxLength = 400;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(349, 21);
            this.txt_nazwa.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Nazwa";
            // 
            // txt_nip
            // 
            this.txt_nip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_nip.Location = new System.Drawing.Point(101, 80);
            this.txt_nip.Name = "txt_nip";
            this.txt_nip.Size = new System.Drawing.Size(100, 22);
            this.txt_nip.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "NIP";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(228, 228);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 13);
            this.label13.TabIndex = 51;
            this.label13.Text = "Liczba k. sHandlowiec";
            // 
            // csBiznesLicencjaV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Name = "csBiznesLicencjaV2";
            this.Size = new System.Drawing.Size(400, 435);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_liczba_shandlowiec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_liczba_xls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_liczba_zakladow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_liczba_stanowisk)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txt_nip;
        private System.Windows.Forms.DateTimePicker dtp_data_abonamentu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtp_data_zak;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtp_data_gwarancji;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_linia_wydruku;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_nazwa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chb_magazyny;
        private System.Windows.Forms.CheckBox chb_sprzedaz;
        private System.Windows.Forms.CheckBox chb_zamowienia;
        private System.Windows.Forms.NumericUpDown num_liczba_stanowisk;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chb_ksiegowosc;
        private System.Windows.Forms.CheckBox chb_zakupy;
        private System.Windows.Forms.CheckBox chb_sam_karta;
        private System.Windows.Forms.NumericUpDown num_liczba_zakladow;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_adres;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chb_produkcja;
        private System.Windows.Forms.CheckBox chb_hotel;
        private System.Windows.Forms.CheckBox chb_peesonel;
        private System.Windows.Forms.CheckBox chb_finanse;
        private System.Windows.Forms.CheckBox chb_majatek;
        private System.Windows.Forms.CheckBox chb_gastronomia;
        private System.Windows.Forms.CheckBox chb_bilety;
        private System.Windows.Forms.CheckBox chb_jpk;
        private System.Windows.Forms.CheckBox chb_rezerwacje;
        private System.Windows.Forms.DateTimePicker dtp_data_end;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chb_biuro_rach;
        private System.Windows.Forms.TextBox txt_numer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chb_tasks;
        private System.Windows.Forms.CheckBox chb_sklep;
        private System.Windows.Forms.CheckBox chb_arena;
        private System.Windows.Forms.CheckBox chb_ezla;
        private System.Windows.Forms.NumericUpDown num_liczba_xls;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chb_wypozyczalnia;
        private System.Windows.Forms.CheckBox chb_esprawozdania;
        private System.Windows.Forms.CheckBox chb_ppk;
        private System.Windows.Forms.CheckBox chb_prc_mail;
        private System.Windows.Forms.NumericUpDown num_liczba_shandlowiec;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chb_ksef;
        private System.Windows.Forms.Button btn_sbiznes_set;
        private System.Windows.Forms.Button btn_sbiznes_get;
    }
}
