namespace SytaVo
{
    partial class frm__okno_glowne
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm__okno_glowne));
            this.panel2 = new System.Windows.Forms.Panel();
            this.menu = new ZenriBex.RalberiaMenu();
            this.mi_dokspr = new ZenriBex.RalberiaMenuItem();
            this.mi_dokspr_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokspr_nowy_par = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokspr_nowy_fv = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokspr_nowy_zbiorczy = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokspr_fast = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokspr_rozl = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokspr_rodzaj = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokksef = new ZenriBex.RalberiaMenuItem();
            this.mi_dokksef_spr = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokksef_zak = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokksef_def = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokmag = new ZenriBex.RalberiaMenuItem();
            this.mi_dokmag_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokmag_nowy_dokspr = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokmag_rodzaj = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokmag_stany = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokmag_inw = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokwyd = new ZenriBex.RalberiaMenuItem();
            this.mi_dokwyd_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokwyd_def = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokprz = new ZenriBex.RalberiaMenuItem();
            this.mi_dokprz_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokprz_def = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokzak = new ZenriBex.RalberiaMenuItem();
            this.mi_dokzak_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokzak_nota = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokzak_rodzaj = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokzao = new ZenriBex.RalberiaMenuItem();
            this.mi_dokzao_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokzao_wyczao = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokzad_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokzao_rodzaj = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokbankas = new ZenriBex.RalberiaMenuItem();
            this.mi_dokkas_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokban_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokbanimp_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokpre_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_waluta_partia_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_dokbankas_definicje = new ZenriBex.RalberiaMenuItemI();
            this.mi_kontrahenci = new ZenriBex.RalberiaMenuItem();
            this.mi_kontrahenci_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_kontrahenci_rozdok = new ZenriBex.RalberiaMenuItemI();
            this.mi_kontrahenci_crm_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_kontrahenci_korespondencja = new ZenriBex.RalberiaMenuItemI();
            this.mi_kontrahenci_rodzaje = new ZenriBex.RalberiaMenuItemI();
            this.mi_kontrahenci_maildok = new ZenriBex.RalberiaMenuItemI();
            this.mi_kontrahenci_checklista = new ZenriBex.RalberiaMenuItemI();
            this.mi_towar = new ZenriBex.RalberiaMenuItem();
            this.mi_towar_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_towar_cennik_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_towar_rodzaj_grupa = new ZenriBex.RalberiaMenuItemI();
            this.mi_towar_cennik = new ZenriBex.RalberiaMenuItemI();
            this.mi_towar_fast = new ZenriBex.RalberiaMenuItemI();
            this.mi_towar_kasy = new ZenriBex.RalberiaMenuItemI();
            this.mi_towar_foto_show = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja = new ZenriBex.RalberiaMenuItem();
            this.mi_ewidencja_dokzak = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_dokspr = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_przychodow = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_przych_podatek = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_kpir = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_dekvat = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_dekint = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_notks = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_jpk = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_podatek = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_zus = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_kpir_cykl = new ZenriBex.RalberiaMenuItemI();
            this.mi_ewidencja_sam = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin = new ZenriBex.RalberiaMenuItem();
            this.mi_fin_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_zapisy = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_obroty = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_rmk = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_roz = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_imp_dow = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_plan = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_rapbil = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_dekret_def = new ZenriBex.RalberiaMenuItemI();
            this.mi_fin_definicje = new ZenriBex.RalberiaMenuItemI();
            this.mi_personel = new ZenriBex.RalberiaMenuItem();
            this.mi_administracja = new ZenriBex.RalberiaMenuItem();
            this.mi_administracja_users = new ZenriBex.RalberiaMenuItemI();
            this.mi_administracja_slowniki = new ZenriBex.RalberiaMenuItemI();
            this.mi_administracja_parametry = new ZenriBex.RalberiaMenuItemI();
            this.mi_administracja_wydruki = new ZenriBex.RalberiaMenuItemI();
            this.mi_administracja_backup = new ZenriBex.RalberiaMenuItemI();
            this.mi_administracja_zapisy = new ZenriBex.RalberiaMenuItemI();
            this.mi_administracja_rodo = new ZenriBex.RalberiaMenuItemI();
            this.mi_raporty = new ZenriBex.RalberiaMenuItem();
            this.mi_raporty_lista = new ZenriBex.RalberiaMenuItemI();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_user = new ZenriBex.RalberiaMenuItemI();
            this.pcb_message = new System.Windows.Forms.PictureBox();
            this.lbl_firma = new System.Windows.Forms.Label();
            this.topMenuStandard = new System.Windows.Forms.FlowLayoutPanel();
            this.topMenuStandard_SHOWLEFTMENU = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_REFRESH = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_ADD = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_EDIT = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_DEL = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_PreView = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_SELECT = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_PRINT = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_CLOSE = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_OPEN = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_KPiR = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_KPiR_DEL = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_DEKRET = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_BUFOR = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_ALOKACJA = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_EXPORT = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_FILES = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_NOTES = new SytaVo.Controls.TopMenuItemButton();
            this.btn_szybka_sprzedaz = new SytaVo.Controls.TopMenuItemButton();
            this.btn_szybki_raport_dobowy = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_SKOROWIDZ = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_METRYKA = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_SZUFLADA = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_BLOKADA = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_WIADOMOSCI = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_APPGRID = new SytaVo.Controls.TopMenuItemButton();
            this.topMenuStandard_SYSRUN = new SytaVo.Controls.TopMenuSysRunButton();
            this.topManu = new System.Windows.Forms.Panel();
            this.mi_eksporty_lista = new ZenriBex.RalberiaMenuItemI();
            this.mi_drukarka_raport_okresowy = new ZenriBex.RalberiaMenuItemI();
            this.mi_drukarka_synchronizuj_czas = new ZenriBex.RalberiaMenuItemI();
            this.AlertWorker = new System.ComponentModel.BackgroundWorker();
            this.AppInfoWorker = new System.ComponentModel.BackgroundWorker();
            this.WersjaCheckWorker = new System.ComponentModel.BackgroundWorker();
            this.panel2.SuspendLayout();
            this.menu.SuspendLayout();
            this.panel4.SuspendLayout();
            this.btn_user.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_message)).BeginInit();
            this.topMenuStandard.SuspendLayout();
            this.topManu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.menu);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(223, 693);
            this.panel2.TabIndex = 0;
            // 
            // menu
            // 
            this.menu.AutoScroll = true;
            this.menu.BackColor = System.Drawing.SystemColors.Control;
            this.menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.menu.Location = new System.Drawing.Point(0, 50);
            this.menu.Margin = new System.Windows.Forms.Padding(0);
            this.menu.MenuItems.Add(this.mi_dokspr);
            this.menu.MenuItems.Add(this.mi_dokksef);
            this.menu.MenuItems.Add(this.mi_dokmag);
            this.menu.MenuItems.Add(this.mi_dokwyd);
            this.menu.MenuItems.Add(this.mi_dokprz);
            this.menu.MenuItems.Add(this.mi_dokzak);
            this.menu.MenuItems.Add(this.mi_dokzao);
            this.menu.MenuItems.Add(this.mi_dokbankas);
            this.menu.MenuItems.Add(this.mi_kontrahenci);
            this.menu.MenuItems.Add(this.mi_towar);
            this.menu.MenuItems.Add(this.mi_ewidencja);
            this.menu.MenuItems.Add(this.mi_fin);
            this.menu.MenuItems.Add(this.mi_personel);
            this.menu.MenuItems.Add(this.mi_administracja);
            this.menu.MenuItems.Add(this.mi_raporty);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(219, 639);
            this.menu.TabIndex = 0;
            this.menu.WrapContents = false;
            // 
            // mi_dokspr
            // 
            this.mi_dokspr.BackColor = System.Drawing.Color.Transparent;
            this.mi_dokspr.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokspr.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr.ChildHeight = 23;
            this.mi_dokspr.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr.Image = global::SytaVo.Properties.Resources.eB_sprzedaz;
            this.mi_dokspr.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.mi_dokspr.Location = new System.Drawing.Point(1, 1);
            this.mi_dokspr.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_dokspr.MenuItems.Add(this.mi_dokspr_lista);
            this.mi_dokspr.MenuItems.Add(this.mi_dokspr_nowy_par);
            this.mi_dokspr.MenuItems.Add(this.mi_dokspr_nowy_fv);
            this.mi_dokspr.MenuItems.Add(this.mi_dokspr_nowy_zbiorczy);
            this.mi_dokspr.MenuItems.Add(this.mi_dokspr_fast);
            this.mi_dokspr.MenuItems.Add(this.mi_dokspr_rozl);
            this.mi_dokspr.MenuItems.Add(this.mi_dokspr_rodzaj);
            this.mi_dokspr.Name = "mi_dokspr";
            this.mi_dokspr.Selected = false;
            this.mi_dokspr.Size = new System.Drawing.Size(217, 43);
            this.mi_dokspr.TabIndex = 0;
            this.mi_dokspr.Text = "Sprzedaż";
            this.mi_dokspr.TextDescription = "Dokumenty sprzedaży";
            // 
            // mi_dokspr_lista
            // 
            this.mi_dokspr_lista.BackColor = System.Drawing.Color.Gold;
            this.mi_dokspr_lista.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokspr_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokspr_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokspr_lista.Name = "mi_dokspr_lista";
            this.mi_dokspr_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokspr_lista.TabIndex = 0;
            this.mi_dokspr_lista.Text = "Lista dokumentów";
            this.mi_dokspr_lista.TextDescription = null;
            this.mi_dokspr_lista.Click += new System.EventHandler(this.mi_dokspr_lista_Click);
            // 
            // mi_dokspr_nowy_par
            // 
            this.mi_dokspr_nowy_par.BackColor = System.Drawing.Color.Gold;
            this.mi_dokspr_nowy_par.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokspr_nowy_par.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr_nowy_par.Location = new System.Drawing.Point(0, 0);
            this.mi_dokspr_nowy_par.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokspr_nowy_par.Name = "mi_dokspr_nowy_par";
            this.mi_dokspr_nowy_par.Size = new System.Drawing.Size(174, 23);
            this.mi_dokspr_nowy_par.TabIndex = 0;
            this.mi_dokspr_nowy_par.Text = "Nowy paragon";
            this.mi_dokspr_nowy_par.TextDescription = null;
            this.mi_dokspr_nowy_par.Click += new System.EventHandler(this.mi_dokspr_nowy_par_Click);
            // 
            // mi_dokspr_nowy_fv
            // 
            this.mi_dokspr_nowy_fv.BackColor = System.Drawing.Color.Gold;
            this.mi_dokspr_nowy_fv.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokspr_nowy_fv.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr_nowy_fv.Location = new System.Drawing.Point(0, 0);
            this.mi_dokspr_nowy_fv.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokspr_nowy_fv.Name = "mi_dokspr_nowy_fv";
            this.mi_dokspr_nowy_fv.Size = new System.Drawing.Size(174, 23);
            this.mi_dokspr_nowy_fv.TabIndex = 0;
            this.mi_dokspr_nowy_fv.Text = "Nowa faktura";
            this.mi_dokspr_nowy_fv.TextDescription = null;
            this.mi_dokspr_nowy_fv.Click += new System.EventHandler(this.mi_dokspr_nowy_fv_Click);
            // 
            // mi_dokspr_nowy_zbiorczy
            // 
            this.mi_dokspr_nowy_zbiorczy.BackColor = System.Drawing.Color.Gold;
            this.mi_dokspr_nowy_zbiorczy.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokspr_nowy_zbiorczy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr_nowy_zbiorczy.Location = new System.Drawing.Point(0, 0);
            this.mi_dokspr_nowy_zbiorczy.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokspr_nowy_zbiorczy.Name = "mi_dokspr_nowy_zbiorczy";
            this.mi_dokspr_nowy_zbiorczy.Size = new System.Drawing.Size(174, 23);
            this.mi_dokspr_nowy_zbiorczy.TabIndex = 0;
            this.mi_dokspr_nowy_zbiorczy.Text = "Faktura z paragonów";
            this.mi_dokspr_nowy_zbiorczy.TextDescription = null;
            this.mi_dokspr_nowy_zbiorczy.Click += new System.EventHandler(this.mi_dokspr_nowy_zbiorczy_Click);
            // 
            // mi_dokspr_fast
            // 
            this.mi_dokspr_fast.BackColor = System.Drawing.Color.Gold;
            this.mi_dokspr_fast.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokspr_fast.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr_fast.Location = new System.Drawing.Point(0, 0);
            this.mi_dokspr_fast.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokspr_fast.Name = "mi_dokspr_fast";
            this.mi_dokspr_fast.Size = new System.Drawing.Size(174, 23);
            this.mi_dokspr_fast.TabIndex = 0;
            this.mi_dokspr_fast.Text = "Szybka sprzedaż";
            this.mi_dokspr_fast.Click += new System.EventHandler(this.mi_dokspr_fast_Click);
            // 
            // mi_dokspr_rozl
            // 
            this.mi_dokspr_rozl.BackColor = System.Drawing.Color.Gold;
            this.mi_dokspr_rozl.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokspr_rozl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr_rozl.Location = new System.Drawing.Point(0, 0);
            this.mi_dokspr_rozl.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokspr_rozl.Name = "mi_dokspr_rozl";
            this.mi_dokspr_rozl.Size = new System.Drawing.Size(174, 23);
            this.mi_dokspr_rozl.TabIndex = 0;
            this.mi_dokspr_rozl.Text = "Rozliczenie kompletów";
            this.mi_dokspr_rozl.TextDescription = null;
            this.mi_dokspr_rozl.Click += new System.EventHandler(this.mi_dokspr_rozl_Click);
            // 
            // mi_dokspr_rodzaj
            // 
            this.mi_dokspr_rodzaj.BackColor = System.Drawing.Color.Gold;
            this.mi_dokspr_rodzaj.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokspr_rodzaj.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokspr_rodzaj.Location = new System.Drawing.Point(0, 0);
            this.mi_dokspr_rodzaj.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokspr_rodzaj.Name = "mi_dokspr_rodzaj";
            this.mi_dokspr_rodzaj.Size = new System.Drawing.Size(174, 23);
            this.mi_dokspr_rodzaj.TabIndex = 0;
            this.mi_dokspr_rodzaj.Text = "Definicje sprzedaży";
            this.mi_dokspr_rodzaj.TextDescription = null;
            this.mi_dokspr_rodzaj.Click += new System.EventHandler(this.mi_dokspr_definicje_Click);
            // 
            // mi_dokksef
            // 
            this.mi_dokksef.BackImageColor = System.Drawing.Color.PaleGoldenrod;
            this.mi_dokksef.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokksef.ChildHeight = 23;
            this.mi_dokksef.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokksef.Image = global::SytaVo.Properties.Resources.eB_ksef;
            this.mi_dokksef.Location = new System.Drawing.Point(1, 45);
            this.mi_dokksef.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_dokksef.MenuItems.Add(this.mi_dokksef_spr);
            this.mi_dokksef.MenuItems.Add(this.mi_dokksef_zak);
            this.mi_dokksef.MenuItems.Add(this.mi_dokksef_def);
            this.mi_dokksef.Name = "mi_dokksef";
            this.mi_dokksef.Selected = false;
            this.mi_dokksef.Size = new System.Drawing.Size(217, 43);
            this.mi_dokksef.TabIndex = 25;
            this.mi_dokksef.Text = "KSeF";
            this.mi_dokksef.TextDescription = "Krajowy system e-Faktur";
            // 
            // mi_dokksef_spr
            // 
            this.mi_dokksef_spr.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.mi_dokksef_spr.BackImageColor = System.Drawing.Color.PaleGoldenrod;
            this.mi_dokksef_spr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokksef_spr.Location = new System.Drawing.Point(0, 0);
            this.mi_dokksef_spr.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokksef_spr.Name = "mi_dokksef_spr";
            this.mi_dokksef_spr.Size = new System.Drawing.Size(174, 23);
            this.mi_dokksef_spr.TabIndex = 0;
            this.mi_dokksef_spr.Text = "Sprzedaż";
            this.mi_dokksef_spr.Click += new System.EventHandler(this.mi_dokksef_spr_Click);
            // 
            // mi_dokksef_zak
            // 
            this.mi_dokksef_zak.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.mi_dokksef_zak.BackImageColor = System.Drawing.Color.PaleGoldenrod;
            this.mi_dokksef_zak.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokksef_zak.Location = new System.Drawing.Point(0, 0);
            this.mi_dokksef_zak.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokksef_zak.Name = "mi_dokksef_zak";
            this.mi_dokksef_zak.Size = new System.Drawing.Size(174, 23);
            this.mi_dokksef_zak.TabIndex = 0;
            this.mi_dokksef_zak.Text = "Zakup";
            this.mi_dokksef_zak.Click += new System.EventHandler(this.mi_dokksef_zak_Click);
            // 
            // mi_dokksef_def
            // 
            this.mi_dokksef_def.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.mi_dokksef_def.BackImageColor = System.Drawing.Color.PaleGoldenrod;
            this.mi_dokksef_def.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokksef_def.Location = new System.Drawing.Point(0, 0);
            this.mi_dokksef_def.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokksef_def.Name = "mi_dokksef_def";
            this.mi_dokksef_def.Size = new System.Drawing.Size(174, 23);
            this.mi_dokksef_def.TabIndex = 0;
            this.mi_dokksef_def.Text = "Definicje";
            this.mi_dokksef_def.Click += new System.EventHandler(this.mi_dokksef_def_Click);
            // 
            // mi_dokmag
            // 
            this.mi_dokmag.BackColor = System.Drawing.Color.Transparent;
            this.mi_dokmag.BackImageColor = System.Drawing.Color.Orange;
            this.mi_dokmag.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokmag.ChildHeight = 23;
            this.mi_dokmag.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokmag.Image = global::SytaVo.Properties.Resources.eB_magazyn2;
            this.mi_dokmag.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.mi_dokmag.Location = new System.Drawing.Point(1, 89);
            this.mi_dokmag.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_dokmag.MenuItems.Add(this.mi_dokmag_lista);
            this.mi_dokmag.MenuItems.Add(this.mi_dokmag_nowy_dokspr);
            this.mi_dokmag.MenuItems.Add(this.mi_dokmag_rodzaj);
            this.mi_dokmag.MenuItems.Add(this.mi_dokmag_stany);
            this.mi_dokmag.MenuItems.Add(this.mi_dokmag_inw);
            this.mi_dokmag.Name = "mi_dokmag";
            this.mi_dokmag.Selected = false;
            this.mi_dokmag.Size = new System.Drawing.Size(217, 43);
            this.mi_dokmag.TabIndex = 1;
            this.mi_dokmag.Text = "Magazyny";
            this.mi_dokmag.TextDescription = "Dokumenty magazynowe";
            // 
            // mi_dokmag_lista
            // 
            this.mi_dokmag_lista.BackColor = System.Drawing.Color.Orange;
            this.mi_dokmag_lista.BackImageColor = System.Drawing.Color.Orange;
            this.mi_dokmag_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokmag_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokmag_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokmag_lista.Name = "mi_dokmag_lista";
            this.mi_dokmag_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokmag_lista.TabIndex = 0;
            this.mi_dokmag_lista.Text = "Lista dokumentów";
            this.mi_dokmag_lista.TextDescription = null;
            this.mi_dokmag_lista.Click += new System.EventHandler(this.mi_dokmag_lista_Click);
            // 
            // mi_dokmag_nowy_dokspr
            // 
            this.mi_dokmag_nowy_dokspr.BackColor = System.Drawing.Color.Orange;
            this.mi_dokmag_nowy_dokspr.BackImageColor = System.Drawing.Color.Orange;
            this.mi_dokmag_nowy_dokspr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokmag_nowy_dokspr.Location = new System.Drawing.Point(0, 0);
            this.mi_dokmag_nowy_dokspr.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokmag_nowy_dokspr.Name = "mi_dokmag_nowy_dokspr";
            this.mi_dokmag_nowy_dokspr.Size = new System.Drawing.Size(174, 23);
            this.mi_dokmag_nowy_dokspr.TabIndex = 0;
            this.mi_dokmag_nowy_dokspr.Text = "Twórz dokument sprzedaży";
            this.mi_dokmag_nowy_dokspr.TextDescription = null;
            this.mi_dokmag_nowy_dokspr.Click += new System.EventHandler(this.mi_dokmag_nowy_dokspr_Click);
            // 
            // mi_dokmag_rodzaj
            // 
            this.mi_dokmag_rodzaj.BackColor = System.Drawing.Color.Orange;
            this.mi_dokmag_rodzaj.BackImageColor = System.Drawing.Color.Orange;
            this.mi_dokmag_rodzaj.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokmag_rodzaj.Location = new System.Drawing.Point(0, 0);
            this.mi_dokmag_rodzaj.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokmag_rodzaj.Name = "mi_dokmag_rodzaj";
            this.mi_dokmag_rodzaj.Size = new System.Drawing.Size(174, 23);
            this.mi_dokmag_rodzaj.TabIndex = 0;
            this.mi_dokmag_rodzaj.Text = "Rodzaje dok. magazynowych";
            this.mi_dokmag_rodzaj.TextDescription = null;
            this.mi_dokmag_rodzaj.Click += new System.EventHandler(this.mi_dokmag_rodzaj_Click);
            // 
            // mi_dokmag_stany
            // 
            this.mi_dokmag_stany.BackColor = System.Drawing.Color.Orange;
            this.mi_dokmag_stany.BackImageColor = System.Drawing.Color.Orange;
            this.mi_dokmag_stany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokmag_stany.Location = new System.Drawing.Point(0, 0);
            this.mi_dokmag_stany.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokmag_stany.Name = "mi_dokmag_stany";
            this.mi_dokmag_stany.Size = new System.Drawing.Size(174, 23);
            this.mi_dokmag_stany.TabIndex = 0;
            this.mi_dokmag_stany.Text = "Stany na magazynach";
            this.mi_dokmag_stany.TextDescription = null;
            this.mi_dokmag_stany.Click += new System.EventHandler(this.mi_dokmag_stany_Click);
            // 
            // mi_dokmag_inw
            // 
            this.mi_dokmag_inw.BackColor = System.Drawing.Color.Orange;
            this.mi_dokmag_inw.BackImageColor = System.Drawing.Color.Orange;
            this.mi_dokmag_inw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokmag_inw.Location = new System.Drawing.Point(0, 0);
            this.mi_dokmag_inw.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokmag_inw.Name = "mi_dokmag_inw";
            this.mi_dokmag_inw.Size = new System.Drawing.Size(174, 23);
            this.mi_dokmag_inw.TabIndex = 0;
            this.mi_dokmag_inw.Text = "Inwentaryzacja";
            this.mi_dokmag_inw.TextDescription = null;
            this.mi_dokmag_inw.Click += new System.EventHandler(this.mi_dokmag_inw_Click);
            // 
            // mi_dokwyd
            // 
            this.mi_dokwyd.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokwyd.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokwyd.ChildHeight = 23;
            this.mi_dokwyd.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokwyd.Image = global::SytaVo.Properties.Resources.eB_DokWyd;
            this.mi_dokwyd.Location = new System.Drawing.Point(1, 133);
            this.mi_dokwyd.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_dokwyd.MenuItems.Add(this.mi_dokwyd_lista);
            this.mi_dokwyd.MenuItems.Add(this.mi_dokwyd_def);
            this.mi_dokwyd.Name = "mi_dokwyd";
            this.mi_dokwyd.Selected = false;
            this.mi_dokwyd.Size = new System.Drawing.Size(217, 43);
            this.mi_dokwyd.TabIndex = 23;
            this.mi_dokwyd.Text = "Wydania";
            this.mi_dokwyd.TextDescription = "Dokumenty wydania";
            // 
            // mi_dokwyd_lista
            // 
            this.mi_dokwyd_lista.BackColor = System.Drawing.Color.Gold;
            this.mi_dokwyd_lista.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokwyd_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokwyd_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokwyd_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokwyd_lista.Name = "mi_dokwyd_lista";
            this.mi_dokwyd_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokwyd_lista.TabIndex = 0;
            this.mi_dokwyd_lista.Text = "Lista dokumentów";
            this.mi_dokwyd_lista.TextDescription = null;
            this.mi_dokwyd_lista.Click += new System.EventHandler(this.mi_dokwyd_lista_Click);
            // 
            // mi_dokwyd_def
            // 
            this.mi_dokwyd_def.BackColor = System.Drawing.Color.Gold;
            this.mi_dokwyd_def.BackImageColor = System.Drawing.Color.Gold;
            this.mi_dokwyd_def.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokwyd_def.Location = new System.Drawing.Point(0, 0);
            this.mi_dokwyd_def.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokwyd_def.Name = "mi_dokwyd_def";
            this.mi_dokwyd_def.Size = new System.Drawing.Size(174, 23);
            this.mi_dokwyd_def.TabIndex = 0;
            this.mi_dokwyd_def.Text = "Definicje";
            this.mi_dokwyd_def.TextDescription = null;
            this.mi_dokwyd_def.Click += new System.EventHandler(this.mi_dokwyd_def_Click);
            // 
            // mi_dokprz
            // 
            this.mi_dokprz.BackColor = System.Drawing.Color.Transparent;
            this.mi_dokprz.BackImageColor = System.Drawing.Color.OrangeRed;
            this.mi_dokprz.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokprz.ChildHeight = 23;
            this.mi_dokprz.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokprz.Image = global::SytaVo.Properties.Resources.eB_DokPrz;
            this.mi_dokprz.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.mi_dokprz.Location = new System.Drawing.Point(1, 177);
            this.mi_dokprz.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_dokprz.MenuItems.Add(this.mi_dokprz_lista);
            this.mi_dokprz.MenuItems.Add(this.mi_dokprz_def);
            this.mi_dokprz.Name = "mi_dokprz";
            this.mi_dokprz.Selected = false;
            this.mi_dokprz.Size = new System.Drawing.Size(217, 43);
            this.mi_dokprz.TabIndex = 24;
            this.mi_dokprz.Text = "Przyjęcia";
            this.mi_dokprz.TextDescription = "Dokumenty przyjęcia";
            // 
            // mi_dokprz_lista
            // 
            this.mi_dokprz_lista.BackColor = System.Drawing.Color.OrangeRed;
            this.mi_dokprz_lista.BackImageColor = System.Drawing.Color.OrangeRed;
            this.mi_dokprz_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokprz_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokprz_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokprz_lista.Name = "mi_dokprz_lista";
            this.mi_dokprz_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokprz_lista.TabIndex = 0;
            this.mi_dokprz_lista.Text = "Lista dokumentów";
            this.mi_dokprz_lista.Click += new System.EventHandler(this.mi_dokprz_lista_Click);
            // 
            // mi_dokprz_def
            // 
            this.mi_dokprz_def.BackColor = System.Drawing.Color.OrangeRed;
            this.mi_dokprz_def.BackImageColor = System.Drawing.Color.OrangeRed;
            this.mi_dokprz_def.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokprz_def.Location = new System.Drawing.Point(0, 0);
            this.mi_dokprz_def.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokprz_def.Name = "mi_dokprz_def";
            this.mi_dokprz_def.Size = new System.Drawing.Size(174, 23);
            this.mi_dokprz_def.TabIndex = 0;
            this.mi_dokprz_def.Text = "Definicje";
            this.mi_dokprz_def.Click += new System.EventHandler(this.mi_dokprz_def_Click);
            // 
            // mi_dokzak
            // 
            this.mi_dokzak.BackImageColor = System.Drawing.Color.Olive;
            this.mi_dokzak.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzak.ChildHeight = 23;
            this.mi_dokzak.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzak.Image = global::SytaVo.Properties.Resources.eB_zakupy2;
            this.mi_dokzak.Location = new System.Drawing.Point(1, 221);
            this.mi_dokzak.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_dokzak.MenuItems.Add(this.mi_dokzak_lista);
            this.mi_dokzak.MenuItems.Add(this.mi_dokzak_nota);
            this.mi_dokzak.MenuItems.Add(this.mi_dokzak_rodzaj);
            this.mi_dokzak.Name = "mi_dokzak";
            this.mi_dokzak.Selected = false;
            this.mi_dokzak.Size = new System.Drawing.Size(217, 43);
            this.mi_dokzak.TabIndex = 2;
            this.mi_dokzak.Text = "Zakupy";
            this.mi_dokzak.TextDescription = "Dokumenty zakupu";
            // 
            // mi_dokzak_lista
            // 
            this.mi_dokzak_lista.BackColor = System.Drawing.Color.Olive;
            this.mi_dokzak_lista.BackImageColor = System.Drawing.Color.Olive;
            this.mi_dokzak_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzak_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokzak_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokzak_lista.Name = "mi_dokzak_lista";
            this.mi_dokzak_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokzak_lista.TabIndex = 0;
            this.mi_dokzak_lista.Text = "Lista dokumentów";
            this.mi_dokzak_lista.TextDescription = null;
            this.mi_dokzak_lista.Click += new System.EventHandler(this.mi_dokzak_lista_Click);
            // 
            // mi_dokzak_nota
            // 
            this.mi_dokzak_nota.BackColor = System.Drawing.Color.Olive;
            this.mi_dokzak_nota.BackImageColor = System.Drawing.Color.Olive;
            this.mi_dokzak_nota.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzak_nota.Location = new System.Drawing.Point(0, 0);
            this.mi_dokzak_nota.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokzak_nota.Name = "mi_dokzak_nota";
            this.mi_dokzak_nota.Size = new System.Drawing.Size(174, 23);
            this.mi_dokzak_nota.TabIndex = 0;
            this.mi_dokzak_nota.Text = "Noty korygujące";
            this.mi_dokzak_nota.TextDescription = null;
            this.mi_dokzak_nota.Click += new System.EventHandler(this.mi_dokzak_nota_Click);
            // 
            // mi_dokzak_rodzaj
            // 
            this.mi_dokzak_rodzaj.BackColor = System.Drawing.Color.Olive;
            this.mi_dokzak_rodzaj.BackImageColor = System.Drawing.Color.Olive;
            this.mi_dokzak_rodzaj.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzak_rodzaj.Location = new System.Drawing.Point(0, 0);
            this.mi_dokzak_rodzaj.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokzak_rodzaj.Name = "mi_dokzak_rodzaj";
            this.mi_dokzak_rodzaj.Size = new System.Drawing.Size(174, 23);
            this.mi_dokzak_rodzaj.TabIndex = 0;
            this.mi_dokzak_rodzaj.Text = "Definicje zakupów";
            this.mi_dokzak_rodzaj.TextDescription = null;
            this.mi_dokzak_rodzaj.Click += new System.EventHandler(this.mi_dokzak_definicje_Click);
            // 
            // mi_dokzao
            // 
            this.mi_dokzao.BackImageColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzao.ChildFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzao.ChildHeight = 23;
            this.mi_dokzao.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.mi_dokzao.Image = global::SytaVo.Properties.Resources.eB_zamowienia;
            this.mi_dokzao.Location = new System.Drawing.Point(1, 265);
            this.mi_dokzao.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_dokzao.MenuItems.Add(this.mi_dokzao_lista);
            this.mi_dokzao.MenuItems.Add(this.mi_dokzao_wyczao);
            this.mi_dokzao.MenuItems.Add(this.mi_dokzad_lista);
            this.mi_dokzao.MenuItems.Add(this.mi_dokzao_rodzaj);
            this.mi_dokzao.Name = "mi_dokzao";
            this.mi_dokzao.Selected = false;
            this.mi_dokzao.Size = new System.Drawing.Size(217, 43);
            this.mi_dokzao.TabIndex = 3;
            this.mi_dokzao.Text = "Zamówienia";
            this.mi_dokzao.TextDescription = "Obsługa zamówień";
            // 
            // mi_dokzao_lista
            // 
            this.mi_dokzao_lista.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzao_lista.BackImageColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzao_lista.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzao_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokzao_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokzao_lista.Name = "mi_dokzao_lista";
            this.mi_dokzao_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokzao_lista.TabIndex = 0;
            this.mi_dokzao_lista.Text = "Zamówienia odbiorców";
            this.mi_dokzao_lista.TextDescription = null;
            this.mi_dokzao_lista.Click += new System.EventHandler(this.mi_dokzao_lista_Click);
            // 
            // mi_dokzao_wyczao
            // 
            this.mi_dokzao_wyczao.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzao_wyczao.BackImageColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzao_wyczao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzao_wyczao.Location = new System.Drawing.Point(0, 0);
            this.mi_dokzao_wyczao.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokzao_wyczao.Name = "mi_dokzao_wyczao";
            this.mi_dokzao_wyczao.Size = new System.Drawing.Size(174, 23);
            this.mi_dokzao_wyczao.TabIndex = 0;
            this.mi_dokzao_wyczao.Text = "Oferty dla odbiorców";
            this.mi_dokzao_wyczao.TextDescription = null;
            this.mi_dokzao_wyczao.Click += new System.EventHandler(this.mi_dokzao_wyczao_lista_Click);
            // 
            // mi_dokzad_lista
            // 
            this.mi_dokzad_lista.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzad_lista.BackImageColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzad_lista.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzad_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokzad_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokzad_lista.Name = "mi_dokzad_lista";
            this.mi_dokzad_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokzad_lista.TabIndex = 0;
            this.mi_dokzad_lista.Text = "Zamówienia dostawców";
            this.mi_dokzad_lista.TextDescription = null;
            this.mi_dokzad_lista.Click += new System.EventHandler(this.mi_dokzad_lista_Click);
            // 
            // mi_dokzao_rodzaj
            // 
            this.mi_dokzao_rodzaj.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzao_rodzaj.BackImageColor = System.Drawing.Color.DarkOliveGreen;
            this.mi_dokzao_rodzaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokzao_rodzaj.Location = new System.Drawing.Point(0, 0);
            this.mi_dokzao_rodzaj.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokzao_rodzaj.Name = "mi_dokzao_rodzaj";
            this.mi_dokzao_rodzaj.Size = new System.Drawing.Size(174, 23);
            this.mi_dokzao_rodzaj.TabIndex = 0;
            this.mi_dokzao_rodzaj.Text = "Definicje zamówień";
            this.mi_dokzao_rodzaj.TextDescription = null;
            this.mi_dokzao_rodzaj.Click += new System.EventHandler(this.mi_dokzao_rodzaj_Click);
            // 
            // mi_dokbankas
            // 
            this.mi_dokbankas.BackImageColor = System.Drawing.Color.DarkGreen;
            this.mi_dokbankas.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokbankas.ChildHeight = 23;
            this.mi_dokbankas.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokbankas.Image = global::SytaVo.Properties.Resources.eB_bank;
            this.mi_dokbankas.Location = new System.Drawing.Point(1, 309);
            this.mi_dokbankas.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_dokbankas.MenuItems.Add(this.mi_dokkas_lista);
            this.mi_dokbankas.MenuItems.Add(this.mi_dokban_lista);
            this.mi_dokbankas.MenuItems.Add(this.mi_dokbanimp_lista);
            this.mi_dokbankas.MenuItems.Add(this.mi_dokpre_lista);
            this.mi_dokbankas.MenuItems.Add(this.mi_waluta_partia_lista);
            this.mi_dokbankas.MenuItems.Add(this.mi_dokbankas_definicje);
            this.mi_dokbankas.Name = "mi_dokbankas";
            this.mi_dokbankas.Selected = false;
            this.mi_dokbankas.Size = new System.Drawing.Size(217, 43);
            this.mi_dokbankas.TabIndex = 4;
            this.mi_dokbankas.Text = "Kasa i Bank";
            this.mi_dokbankas.TextDescription = "Raporty kasowe i bankowe";
            // 
            // mi_dokkas_lista
            // 
            this.mi_dokkas_lista.BackColor = System.Drawing.Color.DarkGreen;
            this.mi_dokkas_lista.BackImageColor = System.Drawing.Color.DarkGreen;
            this.mi_dokkas_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokkas_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokkas_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokkas_lista.Name = "mi_dokkas_lista";
            this.mi_dokkas_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokkas_lista.TabIndex = 0;
            this.mi_dokkas_lista.Text = "Lista raportów kasowych";
            this.mi_dokkas_lista.TextDescription = null;
            this.mi_dokkas_lista.Click += new System.EventHandler(this.mi_dokkas_lista_Click);
            // 
            // mi_dokban_lista
            // 
            this.mi_dokban_lista.BackColor = System.Drawing.Color.DarkGreen;
            this.mi_dokban_lista.BackImageColor = System.Drawing.Color.DarkGreen;
            this.mi_dokban_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokban_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokban_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokban_lista.Name = "mi_dokban_lista";
            this.mi_dokban_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokban_lista.TabIndex = 0;
            this.mi_dokban_lista.Text = "Lista rejestrów bankowych";
            this.mi_dokban_lista.TextDescription = null;
            this.mi_dokban_lista.Click += new System.EventHandler(this.mi_dokban_lista_Click);
            // 
            // mi_dokbanimp_lista
            // 
            this.mi_dokbanimp_lista.BackColor = System.Drawing.Color.DarkGreen;
            this.mi_dokbanimp_lista.BackImageColor = System.Drawing.Color.DarkGreen;
            this.mi_dokbanimp_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokbanimp_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokbanimp_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokbanimp_lista.Name = "mi_dokbanimp_lista";
            this.mi_dokbanimp_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokbanimp_lista.TabIndex = 0;
            this.mi_dokbanimp_lista.Text = "Lista wyciągów";
            this.mi_dokbanimp_lista.TextDescription = null;
            this.mi_dokbanimp_lista.Click += new System.EventHandler(this.mi_dokbanimp_lista_Click);
            // 
            // mi_dokpre_lista
            // 
            this.mi_dokpre_lista.BackColor = System.Drawing.Color.DarkGreen;
            this.mi_dokpre_lista.BackImageColor = System.Drawing.Color.DarkGreen;
            this.mi_dokpre_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokpre_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_dokpre_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokpre_lista.Name = "mi_dokpre_lista";
            this.mi_dokpre_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_dokpre_lista.TabIndex = 0;
            this.mi_dokpre_lista.Text = "Lista przelewów";
            this.mi_dokpre_lista.TextDescription = null;
            this.mi_dokpre_lista.Click += new System.EventHandler(this.mi_dokpre_lista_Click);
            // 
            // mi_waluta_partia_lista
            // 
            this.mi_waluta_partia_lista.BackColor = System.Drawing.Color.DarkGreen;
            this.mi_waluta_partia_lista.BackImageColor = System.Drawing.Color.DarkGreen;
            this.mi_waluta_partia_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_waluta_partia_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_waluta_partia_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_waluta_partia_lista.Name = "mi_waluta_partia_lista";
            this.mi_waluta_partia_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_waluta_partia_lista.TabIndex = 0;
            this.mi_waluta_partia_lista.Text = "Partie walut";
            this.mi_waluta_partia_lista.TextDescription = null;
            this.mi_waluta_partia_lista.Click += new System.EventHandler(this.mi_waluta_partia_lista_Click);
            // 
            // mi_dokbankas_definicje
            // 
            this.mi_dokbankas_definicje.BackColor = System.Drawing.Color.DarkGreen;
            this.mi_dokbankas_definicje.BackImageColor = System.Drawing.Color.DarkGreen;
            this.mi_dokbankas_definicje.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_dokbankas_definicje.Location = new System.Drawing.Point(0, 0);
            this.mi_dokbankas_definicje.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_dokbankas_definicje.Name = "mi_dokbankas_definicje";
            this.mi_dokbankas_definicje.Size = new System.Drawing.Size(174, 23);
            this.mi_dokbankas_definicje.TabIndex = 0;
            this.mi_dokbankas_definicje.Text = "Definicje obiektów";
            this.mi_dokbankas_definicje.TextDescription = null;
            this.mi_dokbankas_definicje.Click += new System.EventHandler(this.mi_dokbankas_definicje_Click);
            // 
            // mi_kontrahenci
            // 
            this.mi_kontrahenci.BackImageColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci.ChildHeight = 23;
            this.mi_kontrahenci.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci.Image = global::SytaVo.Properties.Resources.eB_kontrahenci2;
            this.mi_kontrahenci.Location = new System.Drawing.Point(1, 353);
            this.mi_kontrahenci.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_kontrahenci.MenuItems.Add(this.mi_kontrahenci_lista);
            this.mi_kontrahenci.MenuItems.Add(this.mi_kontrahenci_rozdok);
            this.mi_kontrahenci.MenuItems.Add(this.mi_kontrahenci_crm_lista);
            this.mi_kontrahenci.MenuItems.Add(this.mi_kontrahenci_korespondencja);
            this.mi_kontrahenci.MenuItems.Add(this.mi_kontrahenci_rodzaje);
            this.mi_kontrahenci.MenuItems.Add(this.mi_kontrahenci_maildok);
            this.mi_kontrahenci.MenuItems.Add(this.mi_kontrahenci_checklista);
            this.mi_kontrahenci.Name = "mi_kontrahenci";
            this.mi_kontrahenci.Selected = false;
            this.mi_kontrahenci.Size = new System.Drawing.Size(217, 43);
            this.mi_kontrahenci.TabIndex = 5;
            this.mi_kontrahenci.Text = "Kontrahenci";
            this.mi_kontrahenci.TextDescription = "Odbiorcy i dostawcy";
            // 
            // mi_kontrahenci_lista
            // 
            this.mi_kontrahenci_lista.BackColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_lista.BackImageColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_kontrahenci_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_kontrahenci_lista.Name = "mi_kontrahenci_lista";
            this.mi_kontrahenci_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_kontrahenci_lista.TabIndex = 0;
            this.mi_kontrahenci_lista.Text = "Lista kontrahentów";
            this.mi_kontrahenci_lista.TextDescription = null;
            this.mi_kontrahenci_lista.Click += new System.EventHandler(this.mi_kontrahenci_lista_Click);
            // 
            // mi_kontrahenci_rozdok
            // 
            this.mi_kontrahenci_rozdok.BackColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_rozdok.BackImageColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_rozdok.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci_rozdok.Location = new System.Drawing.Point(0, 0);
            this.mi_kontrahenci_rozdok.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_kontrahenci_rozdok.Name = "mi_kontrahenci_rozdok";
            this.mi_kontrahenci_rozdok.Size = new System.Drawing.Size(174, 23);
            this.mi_kontrahenci_rozdok.TabIndex = 0;
            this.mi_kontrahenci_rozdok.Text = "Rozliczenia kontrahentów";
            this.mi_kontrahenci_rozdok.TextDescription = null;
            this.mi_kontrahenci_rozdok.Click += new System.EventHandler(this.mi_kontrahenci_rozdok_Click);
            // 
            // mi_kontrahenci_crm_lista
            // 
            this.mi_kontrahenci_crm_lista.BackColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_crm_lista.BackImageColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_crm_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci_crm_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_kontrahenci_crm_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_kontrahenci_crm_lista.Name = "mi_kontrahenci_crm_lista";
            this.mi_kontrahenci_crm_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_kontrahenci_crm_lista.TabIndex = 0;
            this.mi_kontrahenci_crm_lista.Text = "CRM Kontakty";
            this.mi_kontrahenci_crm_lista.TextDescription = null;
            this.mi_kontrahenci_crm_lista.Click += new System.EventHandler(this.mi_kontrahenci_crm_lista_Click);
            // 
            // mi_kontrahenci_korespondencja
            // 
            this.mi_kontrahenci_korespondencja.BackColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_korespondencja.BackImageColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_korespondencja.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci_korespondencja.Location = new System.Drawing.Point(0, 0);
            this.mi_kontrahenci_korespondencja.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_kontrahenci_korespondencja.Name = "mi_kontrahenci_korespondencja";
            this.mi_kontrahenci_korespondencja.Size = new System.Drawing.Size(174, 23);
            this.mi_kontrahenci_korespondencja.TabIndex = 0;
            this.mi_kontrahenci_korespondencja.Text = "Obsługa sekretariatu";
            this.mi_kontrahenci_korespondencja.TextDescription = null;
            this.mi_kontrahenci_korespondencja.Click += new System.EventHandler(this.mi_kontrahenci_korespondencja_Click);
            // 
            // mi_kontrahenci_rodzaje
            // 
            this.mi_kontrahenci_rodzaje.BackColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_rodzaje.BackImageColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_rodzaje.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci_rodzaje.Location = new System.Drawing.Point(0, 0);
            this.mi_kontrahenci_rodzaje.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_kontrahenci_rodzaje.Name = "mi_kontrahenci_rodzaje";
            this.mi_kontrahenci_rodzaje.Size = new System.Drawing.Size(174, 23);
            this.mi_kontrahenci_rodzaje.TabIndex = 0;
            this.mi_kontrahenci_rodzaje.Text = "Definicje i słowniki";
            this.mi_kontrahenci_rodzaje.TextDescription = null;
            this.mi_kontrahenci_rodzaje.Click += new System.EventHandler(this.mi_kontrahenci_rodzaje_Click);
            // 
            // mi_kontrahenci_maildok
            // 
            this.mi_kontrahenci_maildok.BackColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_maildok.BackImageColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_maildok.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci_maildok.Location = new System.Drawing.Point(0, 0);
            this.mi_kontrahenci_maildok.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_kontrahenci_maildok.Name = "mi_kontrahenci_maildok";
            this.mi_kontrahenci_maildok.Size = new System.Drawing.Size(174, 23);
            this.mi_kontrahenci_maildok.TabIndex = 0;
            this.mi_kontrahenci_maildok.Text = "Obsługa poczty e-mail";
            this.mi_kontrahenci_maildok.Click += new System.EventHandler(this.mi_kontrahenci_maildok_Click);
            // 
            // mi_kontrahenci_checklista
            // 
            this.mi_kontrahenci_checklista.BackColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_checklista.BackImageColor = System.Drawing.Color.Cyan;
            this.mi_kontrahenci_checklista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_kontrahenci_checklista.Location = new System.Drawing.Point(0, 0);
            this.mi_kontrahenci_checklista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_kontrahenci_checklista.Name = "mi_kontrahenci_checklista";
            this.mi_kontrahenci_checklista.Size = new System.Drawing.Size(174, 23);
            this.mi_kontrahenci_checklista.TabIndex = 0;
            this.mi_kontrahenci_checklista.Text = "Historia weryfikacji";
            this.mi_kontrahenci_checklista.Click += new System.EventHandler(this.mi_kontrahenci_checklista_Click);
            // 
            // mi_towar
            // 
            this.mi_towar.BackImageColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar.ChildHeight = 23;
            this.mi_towar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar.Image = global::SytaVo.Properties.Resources.eB_towary2;
            this.mi_towar.Location = new System.Drawing.Point(1, 397);
            this.mi_towar.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_towar.MenuItems.Add(this.mi_towar_lista);
            this.mi_towar.MenuItems.Add(this.mi_towar_cennik_lista);
            this.mi_towar.MenuItems.Add(this.mi_towar_rodzaj_grupa);
            this.mi_towar.MenuItems.Add(this.mi_towar_cennik);
            this.mi_towar.MenuItems.Add(this.mi_towar_fast);
            this.mi_towar.MenuItems.Add(this.mi_towar_kasy);
            this.mi_towar.MenuItems.Add(this.mi_towar_foto_show);
            this.mi_towar.Name = "mi_towar";
            this.mi_towar.Selected = false;
            this.mi_towar.Size = new System.Drawing.Size(217, 43);
            this.mi_towar.TabIndex = 6;
            this.mi_towar.Text = "Indeksy";
            this.mi_towar.TextDescription = "Towary i usługi";
            // 
            // mi_towar_lista
            // 
            this.mi_towar_lista.BackColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_lista.BackImageColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_towar_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_towar_lista.Name = "mi_towar_lista";
            this.mi_towar_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_towar_lista.TabIndex = 0;
            this.mi_towar_lista.Text = "Lista  indeksów";
            this.mi_towar_lista.TextDescription = null;
            this.mi_towar_lista.Click += new System.EventHandler(this.mi_towar_lista_Click);
            // 
            // mi_towar_cennik_lista
            // 
            this.mi_towar_cennik_lista.BackColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_cennik_lista.BackImageColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_cennik_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar_cennik_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_towar_cennik_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_towar_cennik_lista.Name = "mi_towar_cennik_lista";
            this.mi_towar_cennik_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_towar_cennik_lista.TabIndex = 0;
            this.mi_towar_cennik_lista.Text = "Cenniki indeksów";
            this.mi_towar_cennik_lista.Click += new System.EventHandler(this.mi_towar_cennik_lista_Click);
            // 
            // mi_towar_rodzaj_grupa
            // 
            this.mi_towar_rodzaj_grupa.BackColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_rodzaj_grupa.BackImageColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_rodzaj_grupa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar_rodzaj_grupa.Location = new System.Drawing.Point(0, 0);
            this.mi_towar_rodzaj_grupa.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_towar_rodzaj_grupa.Name = "mi_towar_rodzaj_grupa";
            this.mi_towar_rodzaj_grupa.Size = new System.Drawing.Size(174, 23);
            this.mi_towar_rodzaj_grupa.TabIndex = 0;
            this.mi_towar_rodzaj_grupa.Text = "Definicje i słowniki";
            this.mi_towar_rodzaj_grupa.TextDescription = null;
            this.mi_towar_rodzaj_grupa.Click += new System.EventHandler(this.mi_towar_rodzaj_grupa_Click);
            // 
            // mi_towar_cennik
            // 
            this.mi_towar_cennik.BackColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_cennik.BackImageColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_cennik.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar_cennik.Location = new System.Drawing.Point(0, 0);
            this.mi_towar_cennik.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_towar_cennik.Name = "mi_towar_cennik";
            this.mi_towar_cennik.Size = new System.Drawing.Size(174, 23);
            this.mi_towar_cennik.TabIndex = 0;
            this.mi_towar_cennik.Text = "Definicja cenników";
            this.mi_towar_cennik.TextDescription = null;
            this.mi_towar_cennik.Click += new System.EventHandler(this.mi_towar_cennik_Click);
            // 
            // mi_towar_fast
            // 
            this.mi_towar_fast.BackColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_fast.BackImageColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_fast.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar_fast.Location = new System.Drawing.Point(0, 0);
            this.mi_towar_fast.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_towar_fast.Name = "mi_towar_fast";
            this.mi_towar_fast.Size = new System.Drawing.Size(174, 23);
            this.mi_towar_fast.TabIndex = 0;
            this.mi_towar_fast.Text = "Menu szybkiej sprzedaży";
            this.mi_towar_fast.TextDescription = null;
            this.mi_towar_fast.Click += new System.EventHandler(this.mi_towar_fast_Click);
            // 
            // mi_towar_kasy
            // 
            this.mi_towar_kasy.BackColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_kasy.BackImageColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_kasy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar_kasy.Location = new System.Drawing.Point(0, 0);
            this.mi_towar_kasy.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_towar_kasy.Name = "mi_towar_kasy";
            this.mi_towar_kasy.Size = new System.Drawing.Size(174, 23);
            this.mi_towar_kasy.TabIndex = 0;
            this.mi_towar_kasy.Text = "Towary w kasach fiskalnych";
            this.mi_towar_kasy.TextDescription = null;
            this.mi_towar_kasy.Click += new System.EventHandler(this.mi_administracja_kasy_Click);
            // 
            // mi_towar_foto_show
            // 
            this.mi_towar_foto_show.BackColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_foto_show.BackImageColor = System.Drawing.Color.DodgerBlue;
            this.mi_towar_foto_show.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_towar_foto_show.Location = new System.Drawing.Point(0, 0);
            this.mi_towar_foto_show.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_towar_foto_show.Name = "mi_towar_foto_show";
            this.mi_towar_foto_show.Size = new System.Drawing.Size(174, 23);
            this.mi_towar_foto_show.TabIndex = 0;
            this.mi_towar_foto_show.Text = "Podgląd obrazu indeksu";
            this.mi_towar_foto_show.Click += new System.EventHandler(this.mi_towar_foto_show_Click);
            // 
            // mi_ewidencja
            // 
            this.mi_ewidencja.BackColor = System.Drawing.Color.Transparent;
            this.mi_ewidencja.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja.ChildHeight = 23;
            this.mi_ewidencja.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja.Image = global::SytaVo.Properties.Resources.eB_ksiegowosc;
            this.mi_ewidencja.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.mi_ewidencja.Location = new System.Drawing.Point(1, 441);
            this.mi_ewidencja.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_dokzak);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_dokspr);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_przychodow);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_przych_podatek);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_kpir);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_dekvat);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_dekint);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_notks);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_jpk);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_podatek);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_zus);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_kpir_cykl);
            this.mi_ewidencja.MenuItems.Add(this.mi_ewidencja_sam);
            this.mi_ewidencja.Name = "mi_ewidencja";
            this.mi_ewidencja.Selected = false;
            this.mi_ewidencja.Size = new System.Drawing.Size(217, 43);
            this.mi_ewidencja.TabIndex = 7;
            this.mi_ewidencja.Text = "Księgowość";
            this.mi_ewidencja.TextDescription = "Deklaracje i Podatek";
            // 
            // mi_ewidencja_dokzak
            // 
            this.mi_ewidencja_dokzak.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_dokzak.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_dokzak.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_dokzak.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_dokzak.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_dokzak.Name = "mi_ewidencja_dokzak";
            this.mi_ewidencja_dokzak.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_dokzak.TabIndex = 0;
            this.mi_ewidencja_dokzak.Text = "Ewidencja zakupów";
            this.mi_ewidencja_dokzak.TextDescription = null;
            this.mi_ewidencja_dokzak.Click += new System.EventHandler(this.mi_ewidencja_dokzak_Click);
            // 
            // mi_ewidencja_dokspr
            // 
            this.mi_ewidencja_dokspr.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_dokspr.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_dokspr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_dokspr.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_dokspr.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_dokspr.Name = "mi_ewidencja_dokspr";
            this.mi_ewidencja_dokspr.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_dokspr.TabIndex = 0;
            this.mi_ewidencja_dokspr.Text = "Ewidencja sprzedaży";
            this.mi_ewidencja_dokspr.TextDescription = null;
            this.mi_ewidencja_dokspr.Click += new System.EventHandler(this.mi_ewidencja_dokspr_Click);
            // 
            // mi_ewidencja_przychodow
            // 
            this.mi_ewidencja_przychodow.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_przychodow.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_przychodow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_przychodow.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_przychodow.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_przychodow.Name = "mi_ewidencja_przychodow";
            this.mi_ewidencja_przychodow.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_przychodow.TabIndex = 0;
            this.mi_ewidencja_przychodow.Text = "Ewidencja przychodów";
            this.mi_ewidencja_przychodow.TextDescription = null;
            this.mi_ewidencja_przychodow.Click += new System.EventHandler(this.mi_ewidencja_przychodow_Click);
            // 
            // mi_ewidencja_przych_podatek
            // 
            this.mi_ewidencja_przych_podatek.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_przych_podatek.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_przych_podatek.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_przych_podatek.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_przych_podatek.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_przych_podatek.Name = "mi_ewidencja_przych_podatek";
            this.mi_ewidencja_przych_podatek.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_przych_podatek.TabIndex = 0;
            this.mi_ewidencja_przych_podatek.Text = "Podatek ryczałtowy";
            this.mi_ewidencja_przych_podatek.TextDescription = null;
            this.mi_ewidencja_przych_podatek.Click += new System.EventHandler(this.mi_ewidencja_przych_podatek_Click);
            // 
            // mi_ewidencja_kpir
            // 
            this.mi_ewidencja_kpir.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_kpir.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_kpir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_kpir.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_kpir.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_kpir.Name = "mi_ewidencja_kpir";
            this.mi_ewidencja_kpir.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_kpir.TabIndex = 0;
            this.mi_ewidencja_kpir.Text = "Księga Przych. i Rozch.";
            this.mi_ewidencja_kpir.TextDescription = null;
            this.mi_ewidencja_kpir.Click += new System.EventHandler(this.mi_ewidencja_kpir_Click);
            // 
            // mi_ewidencja_dekvat
            // 
            this.mi_ewidencja_dekvat.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_dekvat.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_dekvat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_dekvat.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_dekvat.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_dekvat.Name = "mi_ewidencja_dekvat";
            this.mi_ewidencja_dekvat.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_dekvat.TabIndex = 0;
            this.mi_ewidencja_dekvat.Text = "Deklaracje VAT";
            this.mi_ewidencja_dekvat.TextDescription = null;
            this.mi_ewidencja_dekvat.Click += new System.EventHandler(this.mi_ewidencja_dekvat_Click);
            // 
            // mi_ewidencja_dekint
            // 
            this.mi_ewidencja_dekint.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_dekint.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_dekint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_dekint.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_dekint.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_dekint.Name = "mi_ewidencja_dekint";
            this.mi_ewidencja_dekint.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_dekint.TabIndex = 0;
            this.mi_ewidencja_dekint.Text = "Deklaracje INTRASTAT";
            this.mi_ewidencja_dekint.TextDescription = null;
            this.mi_ewidencja_dekint.Click += new System.EventHandler(this.mi_ewidencja_dekint_Click);
            // 
            // mi_ewidencja_notks
            // 
            this.mi_ewidencja_notks.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_notks.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_notks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_notks.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_notks.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_notks.Name = "mi_ewidencja_notks";
            this.mi_ewidencja_notks.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_notks.TabIndex = 0;
            this.mi_ewidencja_notks.Text = "Noty księgowe";
            this.mi_ewidencja_notks.TextDescription = null;
            this.mi_ewidencja_notks.Click += new System.EventHandler(this.mi_ewidencja_notks_Click);
            // 
            // mi_ewidencja_jpk
            // 
            this.mi_ewidencja_jpk.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_jpk.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_jpk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_jpk.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_jpk.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_jpk.Name = "mi_ewidencja_jpk";
            this.mi_ewidencja_jpk.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_jpk.TabIndex = 0;
            this.mi_ewidencja_jpk.Text = "Jednolity plik kontrolny";
            this.mi_ewidencja_jpk.TextDescription = null;
            this.mi_ewidencja_jpk.Click += new System.EventHandler(this.mi_ewidencja_jpk_Click);
            // 
            // mi_ewidencja_podatek
            // 
            this.mi_ewidencja_podatek.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_podatek.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_podatek.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_podatek.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_podatek.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_podatek.Name = "mi_ewidencja_podatek";
            this.mi_ewidencja_podatek.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_podatek.TabIndex = 0;
            this.mi_ewidencja_podatek.Text = "Podatek dochodowy";
            this.mi_ewidencja_podatek.TextDescription = null;
            this.mi_ewidencja_podatek.Click += new System.EventHandler(this.mi_ewidencja_podatek_Click);
            // 
            // mi_ewidencja_zus
            // 
            this.mi_ewidencja_zus.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_zus.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_zus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_zus.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_zus.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_zus.Name = "mi_ewidencja_zus";
            this.mi_ewidencja_zus.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_zus.TabIndex = 0;
            this.mi_ewidencja_zus.Text = "Tabela składek ZUS";
            this.mi_ewidencja_zus.TextDescription = null;
            this.mi_ewidencja_zus.Click += new System.EventHandler(this.mi_ewidencja_zus_Click);
            // 
            // mi_ewidencja_kpir_cykl
            // 
            this.mi_ewidencja_kpir_cykl.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_kpir_cykl.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_kpir_cykl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_kpir_cykl.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_kpir_cykl.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_kpir_cykl.Name = "mi_ewidencja_kpir_cykl";
            this.mi_ewidencja_kpir_cykl.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_kpir_cykl.TabIndex = 0;
            this.mi_ewidencja_kpir_cykl.Text = "Księgowania cykliczne";
            this.mi_ewidencja_kpir_cykl.TextDescription = null;
            this.mi_ewidencja_kpir_cykl.Click += new System.EventHandler(this.mi_ewidencja_kpir_cykl_Click);
            // 
            // mi_ewidencja_sam
            // 
            this.mi_ewidencja_sam.BackColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_sam.BackImageColor = System.Drawing.Color.Blue;
            this.mi_ewidencja_sam.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_ewidencja_sam.Location = new System.Drawing.Point(0, 0);
            this.mi_ewidencja_sam.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_ewidencja_sam.Name = "mi_ewidencja_sam";
            this.mi_ewidencja_sam.Size = new System.Drawing.Size(174, 23);
            this.mi_ewidencja_sam.TabIndex = 0;
            this.mi_ewidencja_sam.Text = "Ewidencja pojazdów";
            this.mi_ewidencja_sam.TextDescription = null;
            this.mi_ewidencja_sam.Click += new System.EventHandler(this.mi_ewidencja_sam_Click);
            // 
            // mi_fin
            // 
            this.mi_fin.BackColor = System.Drawing.Color.Transparent;
            this.mi_fin.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin.ChildHeight = 23;
            this.mi_fin.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin.Image = global::SytaVo.Properties.Resources.eB_finanse;
            this.mi_fin.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.mi_fin.Location = new System.Drawing.Point(1, 485);
            this.mi_fin.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_fin.MenuItems.Add(this.mi_fin_lista);
            this.mi_fin.MenuItems.Add(this.mi_fin_zapisy);
            this.mi_fin.MenuItems.Add(this.mi_fin_obroty);
            this.mi_fin.MenuItems.Add(this.mi_fin_rmk);
            this.mi_fin.MenuItems.Add(this.mi_fin_roz);
            this.mi_fin.MenuItems.Add(this.mi_fin_imp_dow);
            this.mi_fin.MenuItems.Add(this.mi_fin_plan);
            this.mi_fin.MenuItems.Add(this.mi_fin_rapbil);
            this.mi_fin.MenuItems.Add(this.mi_fin_dekret_def);
            this.mi_fin.MenuItems.Add(this.mi_fin_definicje);
            this.mi_fin.Name = "mi_fin";
            this.mi_fin.Selected = false;
            this.mi_fin.Size = new System.Drawing.Size(217, 43);
            this.mi_fin.TabIndex = 8;
            this.mi_fin.Text = "Finanse-Księgowość";
            this.mi_fin.TextDescription = "Księga handlowa";
            // 
            // mi_fin_lista
            // 
            this.mi_fin_lista.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_lista.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_lista.Name = "mi_fin_lista";
            this.mi_fin_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_lista.TabIndex = 0;
            this.mi_fin_lista.Text = "Dowody księgowe";
            this.mi_fin_lista.TextDescription = null;
            this.mi_fin_lista.Click += new System.EventHandler(this.mi_fin_lista_Click);
            // 
            // mi_fin_zapisy
            // 
            this.mi_fin_zapisy.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_zapisy.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_zapisy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_zapisy.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_zapisy.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_zapisy.Name = "mi_fin_zapisy";
            this.mi_fin_zapisy.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_zapisy.TabIndex = 0;
            this.mi_fin_zapisy.Text = "Lista zapisów księgowych";
            this.mi_fin_zapisy.TextDescription = null;
            this.mi_fin_zapisy.Click += new System.EventHandler(this.mi_fin_zapisy_Click);
            // 
            // mi_fin_obroty
            // 
            this.mi_fin_obroty.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_obroty.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_obroty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_obroty.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_obroty.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_obroty.Name = "mi_fin_obroty";
            this.mi_fin_obroty.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_obroty.TabIndex = 0;
            this.mi_fin_obroty.Text = "Obroty i salda";
            this.mi_fin_obroty.TextDescription = null;
            this.mi_fin_obroty.Click += new System.EventHandler(this.mi_fin_obroty_Click);
            // 
            // mi_fin_rmk
            // 
            this.mi_fin_rmk.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_rmk.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_rmk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_rmk.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_rmk.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_rmk.Name = "mi_fin_rmk";
            this.mi_fin_rmk.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_rmk.TabIndex = 0;
            this.mi_fin_rmk.Text = "Rozl. międzyokresowe";
            this.mi_fin_rmk.Click += new System.EventHandler(this.mi_fin_rmk_Click);
            // 
            // mi_fin_roz
            // 
            this.mi_fin_roz.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_roz.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_roz.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_roz.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_roz.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_roz.Name = "mi_fin_roz";
            this.mi_fin_roz.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_roz.TabIndex = 0;
            this.mi_fin_roz.Text = "Obsługa rozrachunków";
            this.mi_fin_roz.TextDescription = null;
            this.mi_fin_roz.Click += new System.EventHandler(this.mi_fin_roz_Click);
            // 
            // mi_fin_imp_dow
            // 
            this.mi_fin_imp_dow.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_imp_dow.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_imp_dow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_imp_dow.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_imp_dow.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_imp_dow.Name = "mi_fin_imp_dow";
            this.mi_fin_imp_dow.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_imp_dow.TabIndex = 0;
            this.mi_fin_imp_dow.Text = "Dowody zewnętrzne";
            this.mi_fin_imp_dow.TextDescription = null;
            this.mi_fin_imp_dow.Click += new System.EventHandler(this.mi_fin_imp_dow_Click);
            // 
            // mi_fin_plan
            // 
            this.mi_fin_plan.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_plan.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_plan.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_plan.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_plan.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_plan.Name = "mi_fin_plan";
            this.mi_fin_plan.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_plan.TabIndex = 0;
            this.mi_fin_plan.Text = "Plan kont";
            this.mi_fin_plan.TextDescription = null;
            this.mi_fin_plan.Click += new System.EventHandler(this.mi_fin_plan_Click);
            // 
            // mi_fin_rapbil
            // 
            this.mi_fin_rapbil.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_rapbil.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_rapbil.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_rapbil.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_rapbil.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_rapbil.Name = "mi_fin_rapbil";
            this.mi_fin_rapbil.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_rapbil.TabIndex = 0;
            this.mi_fin_rapbil.Text = "Raporty finansowe";
            this.mi_fin_rapbil.TextDescription = null;
            this.mi_fin_rapbil.Click += new System.EventHandler(this.mi_fin_rapbil_Click);
            // 
            // mi_fin_dekret_def
            // 
            this.mi_fin_dekret_def.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_dekret_def.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_dekret_def.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_dekret_def.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_dekret_def.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_dekret_def.Name = "mi_fin_dekret_def";
            this.mi_fin_dekret_def.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_dekret_def.TabIndex = 0;
            this.mi_fin_dekret_def.Text = "Definicje dekretów";
            this.mi_fin_dekret_def.TextDescription = null;
            this.mi_fin_dekret_def.Click += new System.EventHandler(this.mi_fin_dekret_def_Click);
            // 
            // mi_fin_definicje
            // 
            this.mi_fin_definicje.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_definicje.BackImageColor = System.Drawing.Color.DarkSlateBlue;
            this.mi_fin_definicje.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_fin_definicje.Location = new System.Drawing.Point(0, 0);
            this.mi_fin_definicje.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_fin_definicje.Name = "mi_fin_definicje";
            this.mi_fin_definicje.Size = new System.Drawing.Size(174, 23);
            this.mi_fin_definicje.TabIndex = 0;
            this.mi_fin_definicje.Text = "Definicje obiektów";
            this.mi_fin_definicje.TextDescription = null;
            this.mi_fin_definicje.Click += new System.EventHandler(this.mi_fin_definicje_Click);
            // 
            // mi_personel
            // 
            this.mi_personel.BackColor = System.Drawing.Color.Transparent;
            this.mi_personel.BackImageColor = System.Drawing.Color.SkyBlue;
            this.mi_personel.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_personel.ChildHeight = 23;
            this.mi_personel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_personel.Image = global::SytaVo.Properties.Resources.eB_pwrsonel;
            this.mi_personel.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.mi_personel.Location = new System.Drawing.Point(1, 529);
            this.mi_personel.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_personel.Name = "mi_personel";
            this.mi_personel.Selected = false;
            this.mi_personel.Size = new System.Drawing.Size(217, 43);
            this.mi_personel.TabIndex = 9;
            this.mi_personel.Text = "Personel";
            this.mi_personel.TextDescription = "Lista pracowników";
            this.mi_personel.Click += new System.EventHandler(this.mi_personel_Click);
            // 
            // mi_administracja
            // 
            this.mi_administracja.BackImageColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja.ChildHeight = 23;
            this.mi_administracja.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja.Image = global::SytaVo.Properties.Resources.eB_administracja2;
            this.mi_administracja.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.mi_administracja.Location = new System.Drawing.Point(1, 573);
            this.mi_administracja.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_administracja.MenuItems.Add(this.mi_administracja_users);
            this.mi_administracja.MenuItems.Add(this.mi_administracja_slowniki);
            this.mi_administracja.MenuItems.Add(this.mi_administracja_parametry);
            this.mi_administracja.MenuItems.Add(this.mi_administracja_wydruki);
            this.mi_administracja.MenuItems.Add(this.mi_administracja_backup);
            this.mi_administracja.MenuItems.Add(this.mi_administracja_zapisy);
            this.mi_administracja.MenuItems.Add(this.mi_administracja_rodo);
            this.mi_administracja.Name = "mi_administracja";
            this.mi_administracja.Selected = false;
            this.mi_administracja.Size = new System.Drawing.Size(217, 43);
            this.mi_administracja.TabIndex = 21;
            this.mi_administracja.Text = "Administracja";
            this.mi_administracja.TextDescription = "Konfiguracja i administracja";
            // 
            // mi_administracja_users
            // 
            this.mi_administracja_users.BackColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_users.BackImageColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_users.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja_users.Location = new System.Drawing.Point(0, 0);
            this.mi_administracja_users.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_administracja_users.Name = "mi_administracja_users";
            this.mi_administracja_users.Size = new System.Drawing.Size(174, 23);
            this.mi_administracja_users.TabIndex = 0;
            this.mi_administracja_users.Text = "Użytkownicy";
            this.mi_administracja_users.TextDescription = null;
            this.mi_administracja_users.Click += new System.EventHandler(this.mi_administracja_users_Click);
            // 
            // mi_administracja_slowniki
            // 
            this.mi_administracja_slowniki.BackColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_slowniki.BackImageColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_slowniki.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja_slowniki.Location = new System.Drawing.Point(0, 0);
            this.mi_administracja_slowniki.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_administracja_slowniki.Name = "mi_administracja_slowniki";
            this.mi_administracja_slowniki.Size = new System.Drawing.Size(174, 23);
            this.mi_administracja_slowniki.TabIndex = 0;
            this.mi_administracja_slowniki.Text = "Słowniki";
            this.mi_administracja_slowniki.TextDescription = null;
            this.mi_administracja_slowniki.Click += new System.EventHandler(this.mi_administracja_slowniki_Click);
            // 
            // mi_administracja_parametry
            // 
            this.mi_administracja_parametry.BackColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_parametry.BackImageColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_parametry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja_parametry.Location = new System.Drawing.Point(0, 0);
            this.mi_administracja_parametry.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_administracja_parametry.Name = "mi_administracja_parametry";
            this.mi_administracja_parametry.Size = new System.Drawing.Size(174, 23);
            this.mi_administracja_parametry.TabIndex = 0;
            this.mi_administracja_parametry.Text = "Parametry systemu";
            this.mi_administracja_parametry.TextDescription = null;
            this.mi_administracja_parametry.Click += new System.EventHandler(this.mi_administracja_parametry_Click);
            // 
            // mi_administracja_wydruki
            // 
            this.mi_administracja_wydruki.BackColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_wydruki.BackImageColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_wydruki.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja_wydruki.Location = new System.Drawing.Point(0, 0);
            this.mi_administracja_wydruki.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_administracja_wydruki.Name = "mi_administracja_wydruki";
            this.mi_administracja_wydruki.Size = new System.Drawing.Size(174, 23);
            this.mi_administracja_wydruki.TabIndex = 0;
            this.mi_administracja_wydruki.Text = "Wydruki dokumentów";
            this.mi_administracja_wydruki.TextDescription = null;
            this.mi_administracja_wydruki.Click += new System.EventHandler(this.mi_administracja_wydruki_Click);
            // 
            // mi_administracja_backup
            // 
            this.mi_administracja_backup.BackColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_backup.BackImageColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_backup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja_backup.Location = new System.Drawing.Point(0, 0);
            this.mi_administracja_backup.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_administracja_backup.Name = "mi_administracja_backup";
            this.mi_administracja_backup.Size = new System.Drawing.Size(174, 23);
            this.mi_administracja_backup.TabIndex = 0;
            this.mi_administracja_backup.Text = "Backup bazy danych";
            this.mi_administracja_backup.TextDescription = null;
            this.mi_administracja_backup.Click += new System.EventHandler(this.mi_administracja_backup_Click);
            // 
            // mi_administracja_zapisy
            // 
            this.mi_administracja_zapisy.BackColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_zapisy.BackImageColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_zapisy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja_zapisy.Location = new System.Drawing.Point(0, 0);
            this.mi_administracja_zapisy.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_administracja_zapisy.Name = "mi_administracja_zapisy";
            this.mi_administracja_zapisy.Size = new System.Drawing.Size(174, 23);
            this.mi_administracja_zapisy.TabIndex = 0;
            this.mi_administracja_zapisy.Text = "Historia operacji";
            this.mi_administracja_zapisy.TextDescription = null;
            this.mi_administracja_zapisy.Click += new System.EventHandler(this.mi_administracja_zapisy_Click);
            // 
            // mi_administracja_rodo
            // 
            this.mi_administracja_rodo.BackColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_rodo.BackImageColor = System.Drawing.Color.SlateBlue;
            this.mi_administracja_rodo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_administracja_rodo.Location = new System.Drawing.Point(0, 0);
            this.mi_administracja_rodo.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_administracja_rodo.Name = "mi_administracja_rodo";
            this.mi_administracja_rodo.Size = new System.Drawing.Size(174, 23);
            this.mi_administracja_rodo.TabIndex = 0;
            this.mi_administracja_rodo.Text = "RODO";
            this.mi_administracja_rodo.Click += new System.EventHandler(this.mi_administracja_rodo_Click);
            // 
            // mi_raporty
            // 
            this.mi_raporty.BackColor = System.Drawing.Color.Transparent;
            this.mi_raporty.BackImageColor = System.Drawing.Color.DeepPink;
            this.mi_raporty.ChildFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_raporty.ChildHeight = 23;
            this.mi_raporty.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_raporty.Image = global::SytaVo.Properties.Resources.eB_raporty1;
            this.mi_raporty.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.mi_raporty.Location = new System.Drawing.Point(1, 617);
            this.mi_raporty.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.mi_raporty.MenuItems.Add(this.mi_raporty_lista);
            this.mi_raporty.Name = "mi_raporty";
            this.mi_raporty.Selected = false;
            this.mi_raporty.Size = new System.Drawing.Size(217, 43);
            this.mi_raporty.TabIndex = 22;
            this.mi_raporty.Text = "Raporty";
            this.mi_raporty.TextDescription = "Wydruki i raporty";
            // 
            // mi_raporty_lista
            // 
            this.mi_raporty_lista.BackColor = System.Drawing.Color.DeepPink;
            this.mi_raporty_lista.BackImageColor = System.Drawing.Color.DeepPink;
            this.mi_raporty_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_raporty_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_raporty_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_raporty_lista.Name = "mi_raporty_lista";
            this.mi_raporty_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_raporty_lista.TabIndex = 0;
            this.mi_raporty_lista.Text = "Definicja raportów";
            this.mi_raporty_lista.TextDescription = null;
            this.mi_raporty_lista.Click += new System.EventHandler(this.mi_raporty_lista_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.btn_user);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(219, 50);
            this.panel4.TabIndex = 3;
            // 
            // btn_user
            // 
            this.btn_user.BackImageColor = System.Drawing.Color.WhiteSmoke;
            this.btn_user.Controls.Add(this.pcb_message);
            this.btn_user.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn_user.Image = global::SytaVo.Properties.Resources.eB_user1;
            this.btn_user.InnerBorderColor = System.Drawing.Color.DarkGray;
            this.btn_user.Location = new System.Drawing.Point(-1, 2);
            this.btn_user.Margin = new System.Windows.Forms.Padding(0);
            this.btn_user.Name = "btn_user";
            this.btn_user.Size = new System.Drawing.Size(217, 43);
            this.btn_user.TabIndex = 3;
            this.btn_user.TextDescription = null;
            this.btn_user.Click += new System.EventHandler(this.btn_user_Click);
            // 
            // pcb_message
            // 
            this.pcb_message.BackColor = System.Drawing.Color.Transparent;
            this.pcb_message.BackgroundImage = global::SytaVo.Properties.Resources.message;
            this.pcb_message.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pcb_message.Location = new System.Drawing.Point(192, 22);
            this.pcb_message.Name = "pcb_message";
            this.pcb_message.Size = new System.Drawing.Size(24, 20);
            this.pcb_message.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcb_message.TabIndex = 10;
            this.pcb_message.TabStop = false;
            this.pcb_message.Click += new System.EventHandler(this.pcb_message_Click);
            this.pcb_message.Paint += new System.Windows.Forms.PaintEventHandler(this.pcb_message_Paint);
            // 
            // lbl_firma
            // 
            this.lbl_firma.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_firma.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_firma.Location = new System.Drawing.Point(844, 0);
            this.lbl_firma.Name = "lbl_firma";
            this.lbl_firma.Size = new System.Drawing.Size(200, 51);
            this.lbl_firma.TabIndex = 3;
            this.lbl_firma.Text = "FIRMA";
            this.lbl_firma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_firma.DoubleClick += new System.EventHandler(this.lbl_firma_DoubleClick);
            // 
            // topMenuStandard
            // 
            this.topMenuStandard.AutoScroll = true;
            this.topMenuStandard.Controls.Add(this.topMenuStandard_SHOWLEFTMENU);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_REFRESH);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_ADD);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_EDIT);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_DEL);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_PreView);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_SELECT);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_PRINT);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_CLOSE);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_OPEN);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_KPiR);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_KPiR_DEL);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_DEKRET);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_BUFOR);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_ALOKACJA);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_EXPORT);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_FILES);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_NOTES);
            this.topMenuStandard.Controls.Add(this.btn_szybka_sprzedaz);
            this.topMenuStandard.Controls.Add(this.btn_szybki_raport_dobowy);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_SKOROWIDZ);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_METRYKA);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_SZUFLADA);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_BLOKADA);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_WIADOMOSCI);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_APPGRID);
            this.topMenuStandard.Controls.Add(this.topMenuStandard_SYSRUN);
            this.topMenuStandard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topMenuStandard.Location = new System.Drawing.Point(0, 0);
            this.topMenuStandard.Name = "topMenuStandard";
            this.topMenuStandard.Size = new System.Drawing.Size(844, 51);
            this.topMenuStandard.TabIndex = 2;
            // 
            // topMenuStandard_SHOWLEFTMENU
            // 
            this.topMenuStandard_SHOWLEFTMENU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_SHOWLEFTMENU.Click = null;
            this.topMenuStandard_SHOWLEFTMENU.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.topMenuStandard_SHOWLEFTMENU.Image = global::SytaVo.Properties.Resources.metryka;
            this.topMenuStandard_SHOWLEFTMENU.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_SHOWLEFTMENU.Location = new System.Drawing.Point(0, 1);
            this.topMenuStandard_SHOWLEFTMENU.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_SHOWLEFTMENU.Name = "topMenuStandard_SHOWLEFTMENU";
            this.topMenuStandard_SHOWLEFTMENU.Padding = new System.Windows.Forms.Padding(0, 3, 0, 6);
            this.topMenuStandard_SHOWLEFTMENU.Size = new System.Drawing.Size(37, 49);
            this.topMenuStandard_SHOWLEFTMENU.TabIndex = 25;
            this.topMenuStandard_SHOWLEFTMENU.Text = "Menu";
            this.topMenuStandard_SHOWLEFTMENU.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_SHOWLEFTMENU.UseVisualStyleBackColor = true;
            this.topMenuStandard_SHOWLEFTMENU.Visible = false;
            this.topMenuStandard_SHOWLEFTMENU.Click += new System.EventHandler(this.topMenuStandard_SHOWLEFTMENU_Click);
            // 
            // topMenuStandard_REFRESH
            // 
            this.topMenuStandard_REFRESH.Click = null;
            this.topMenuStandard_REFRESH.Enabled = false;
            this.topMenuStandard_REFRESH.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_REFRESH.Location = new System.Drawing.Point(37, 1);
            this.topMenuStandard_REFRESH.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_REFRESH.Name = "topMenuStandard_REFRESH";
            this.topMenuStandard_REFRESH.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_REFRESH.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_REFRESH.TabIndex = 0;
            this.topMenuStandard_REFRESH.Text = "Odśwież";
            this.topMenuStandard_REFRESH.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_REFRESH.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_ADD
            // 
            this.topMenuStandard_ADD.Click = null;
            this.topMenuStandard_ADD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_ADD.Location = new System.Drawing.Point(101, 1);
            this.topMenuStandard_ADD.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_ADD.Name = "topMenuStandard_ADD";
            this.topMenuStandard_ADD.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_ADD.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_ADD.TabIndex = 1;
            this.topMenuStandard_ADD.Text = "Dodaj";
            this.topMenuStandard_ADD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_ADD.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_EDIT
            // 
            this.topMenuStandard_EDIT.Click = null;
            this.topMenuStandard_EDIT.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_EDIT.Location = new System.Drawing.Point(165, 1);
            this.topMenuStandard_EDIT.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_EDIT.Name = "topMenuStandard_EDIT";
            this.topMenuStandard_EDIT.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_EDIT.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_EDIT.TabIndex = 2;
            this.topMenuStandard_EDIT.Text = "Edytuj";
            this.topMenuStandard_EDIT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_EDIT.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_DEL
            // 
            this.topMenuStandard_DEL.Click = null;
            this.topMenuStandard_DEL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_DEL.Location = new System.Drawing.Point(229, 1);
            this.topMenuStandard_DEL.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_DEL.Name = "topMenuStandard_DEL";
            this.topMenuStandard_DEL.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_DEL.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_DEL.TabIndex = 3;
            this.topMenuStandard_DEL.Text = "Usuń";
            this.topMenuStandard_DEL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_DEL.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_PreView
            // 
            this.topMenuStandard_PreView.Click = null;
            this.topMenuStandard_PreView.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_PreView.Location = new System.Drawing.Point(293, 1);
            this.topMenuStandard_PreView.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_PreView.Name = "topMenuStandard_PreView";
            this.topMenuStandard_PreView.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_PreView.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_PreView.TabIndex = 10;
            this.topMenuStandard_PreView.Text = "Podgląd";
            this.topMenuStandard_PreView.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_PreView.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_SELECT
            // 
            this.topMenuStandard_SELECT.Click = null;
            this.topMenuStandard_SELECT.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_SELECT.Location = new System.Drawing.Point(357, 1);
            this.topMenuStandard_SELECT.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_SELECT.Name = "topMenuStandard_SELECT";
            this.topMenuStandard_SELECT.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_SELECT.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_SELECT.TabIndex = 4;
            this.topMenuStandard_SELECT.Text = "Wybierz";
            this.topMenuStandard_SELECT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_SELECT.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_PRINT
            // 
            this.topMenuStandard_PRINT.Click = null;
            this.topMenuStandard_PRINT.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_PRINT.Location = new System.Drawing.Point(421, 1);
            this.topMenuStandard_PRINT.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_PRINT.Name = "topMenuStandard_PRINT";
            this.topMenuStandard_PRINT.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_PRINT.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_PRINT.TabIndex = 5;
            this.topMenuStandard_PRINT.Text = "Drukuj";
            this.topMenuStandard_PRINT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_PRINT.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_CLOSE
            // 
            this.topMenuStandard_CLOSE.Click = null;
            this.topMenuStandard_CLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_CLOSE.Location = new System.Drawing.Point(485, 1);
            this.topMenuStandard_CLOSE.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_CLOSE.Name = "topMenuStandard_CLOSE";
            this.topMenuStandard_CLOSE.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_CLOSE.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_CLOSE.TabIndex = 6;
            this.topMenuStandard_CLOSE.Text = "Zatwierdź";
            this.topMenuStandard_CLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_CLOSE.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_OPEN
            // 
            this.topMenuStandard_OPEN.Click = null;
            this.topMenuStandard_OPEN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_OPEN.Location = new System.Drawing.Point(549, 1);
            this.topMenuStandard_OPEN.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_OPEN.Name = "topMenuStandard_OPEN";
            this.topMenuStandard_OPEN.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_OPEN.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_OPEN.TabIndex = 7;
            this.topMenuStandard_OPEN.Text = "Odtwierdź";
            this.topMenuStandard_OPEN.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_OPEN.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_KPiR
            // 
            this.topMenuStandard_KPiR.Click = null;
            this.topMenuStandard_KPiR.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_KPiR.Location = new System.Drawing.Point(613, 1);
            this.topMenuStandard_KPiR.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_KPiR.Name = "topMenuStandard_KPiR";
            this.topMenuStandard_KPiR.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_KPiR.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_KPiR.TabIndex = 8;
            this.topMenuStandard_KPiR.Text = "Zaksięguj";
            this.topMenuStandard_KPiR.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_KPiR.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_KPiR_DEL
            // 
            this.topMenuStandard_KPiR_DEL.Click = null;
            this.topMenuStandard_KPiR_DEL.ForeColor = System.Drawing.Color.Red;
            this.topMenuStandard_KPiR_DEL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_KPiR_DEL.Location = new System.Drawing.Point(677, 1);
            this.topMenuStandard_KPiR_DEL.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_KPiR_DEL.Name = "topMenuStandard_KPiR_DEL";
            this.topMenuStandard_KPiR_DEL.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_KPiR_DEL.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_KPiR_DEL.TabIndex = 9;
            this.topMenuStandard_KPiR_DEL.Text = "Odksięguj";
            this.topMenuStandard_KPiR_DEL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_KPiR_DEL.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_DEKRET
            // 
            this.topMenuStandard_DEKRET.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_DEKRET.Click = null;
            this.topMenuStandard_DEKRET.ForeColor = System.Drawing.Color.MediumBlue;
            this.topMenuStandard_DEKRET.Image = global::SytaVo.Properties.Resources.eB_dekret;
            this.topMenuStandard_DEKRET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_DEKRET.Location = new System.Drawing.Point(741, 1);
            this.topMenuStandard_DEKRET.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_DEKRET.Name = "topMenuStandard_DEKRET";
            this.topMenuStandard_DEKRET.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_DEKRET.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_DEKRET.TabIndex = 16;
            this.topMenuStandard_DEKRET.Text = "Dekret";
            this.topMenuStandard_DEKRET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_DEKRET.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_BUFOR
            // 
            this.topMenuStandard_BUFOR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_BUFOR.Click = null;
            this.topMenuStandard_BUFOR.ForeColor = System.Drawing.Color.MediumBlue;
            this.topMenuStandard_BUFOR.Image = global::SytaVo.Properties.Resources.bufor;
            this.topMenuStandard_BUFOR.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_BUFOR.Location = new System.Drawing.Point(0, 51);
            this.topMenuStandard_BUFOR.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_BUFOR.Name = "topMenuStandard_BUFOR";
            this.topMenuStandard_BUFOR.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_BUFOR.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_BUFOR.TabIndex = 24;
            this.topMenuStandard_BUFOR.Text = "Bufor";
            this.topMenuStandard_BUFOR.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_BUFOR.UseVisualStyleBackColor = true;
            this.topMenuStandard_BUFOR.Click += new System.EventHandler(this.topMenuStandard_BUFOR_Click);
            // 
            // topMenuStandard_ALOKACJA
            // 
            this.topMenuStandard_ALOKACJA.Click = null;
            this.topMenuStandard_ALOKACJA.Image = global::SytaVo.Properties.Resources.eB_alokacja;
            this.topMenuStandard_ALOKACJA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_ALOKACJA.Location = new System.Drawing.Point(64, 51);
            this.topMenuStandard_ALOKACJA.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_ALOKACJA.Name = "topMenuStandard_ALOKACJA";
            this.topMenuStandard_ALOKACJA.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_ALOKACJA.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_ALOKACJA.TabIndex = 12;
            this.topMenuStandard_ALOKACJA.Text = "Alokacja";
            this.topMenuStandard_ALOKACJA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_ALOKACJA.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_EXPORT
            // 
            this.topMenuStandard_EXPORT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_EXPORT.Click = null;
            this.topMenuStandard_EXPORT.ForeColor = System.Drawing.Color.MediumBlue;
            this.topMenuStandard_EXPORT.Image = global::SytaVo.Properties.Resources.Diagram;
            this.topMenuStandard_EXPORT.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_EXPORT.Location = new System.Drawing.Point(128, 51);
            this.topMenuStandard_EXPORT.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_EXPORT.Name = "topMenuStandard_EXPORT";
            this.topMenuStandard_EXPORT.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.topMenuStandard_EXPORT.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_EXPORT.TabIndex = 13;
            this.topMenuStandard_EXPORT.Text = "Export";
            this.topMenuStandard_EXPORT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_EXPORT.UseVisualStyleBackColor = true;
            this.topMenuStandard_EXPORT.Visible = false;
            // 
            // topMenuStandard_FILES
            // 
            this.topMenuStandard_FILES.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_FILES.Click = null;
            this.topMenuStandard_FILES.ForeColor = System.Drawing.Color.MediumBlue;
            this.topMenuStandard_FILES.Image = global::SytaVo.Properties.Resources.Copy;
            this.topMenuStandard_FILES.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_FILES.Location = new System.Drawing.Point(192, 51);
            this.topMenuStandard_FILES.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_FILES.Name = "topMenuStandard_FILES";
            this.topMenuStandard_FILES.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.topMenuStandard_FILES.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_FILES.TabIndex = 15;
            this.topMenuStandard_FILES.Text = "Pliki";
            this.topMenuStandard_FILES.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_FILES.UseVisualStyleBackColor = true;
            this.topMenuStandard_FILES.Visible = false;
            // 
            // topMenuStandard_NOTES
            // 
            this.topMenuStandard_NOTES.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_NOTES.Click = null;
            this.topMenuStandard_NOTES.ForeColor = System.Drawing.Color.MediumBlue;
            this.topMenuStandard_NOTES.Image = global::SytaVo.Properties.Resources.Blue_tag;
            this.topMenuStandard_NOTES.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_NOTES.Location = new System.Drawing.Point(256, 51);
            this.topMenuStandard_NOTES.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_NOTES.Name = "topMenuStandard_NOTES";
            this.topMenuStandard_NOTES.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.topMenuStandard_NOTES.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_NOTES.TabIndex = 20;
            this.topMenuStandard_NOTES.Text = "Notatki";
            this.topMenuStandard_NOTES.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_NOTES.UseVisualStyleBackColor = true;
            this.topMenuStandard_NOTES.Visible = false;
            // 
            // btn_szybka_sprzedaz
            // 
            this.btn_szybka_sprzedaz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_szybka_sprzedaz.Click = null;
            this.btn_szybka_sprzedaz.ForeColor = System.Drawing.Color.MediumBlue;
            this.btn_szybka_sprzedaz.Image = global::SytaVo.Properties.Resources.trans_sprzedaz;
            this.btn_szybka_sprzedaz.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_szybka_sprzedaz.Location = new System.Drawing.Point(320, 51);
            this.btn_szybka_sprzedaz.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_szybka_sprzedaz.Name = "btn_szybka_sprzedaz";
            this.btn_szybka_sprzedaz.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btn_szybka_sprzedaz.Size = new System.Drawing.Size(64, 49);
            this.btn_szybka_sprzedaz.TabIndex = 11;
            this.btn_szybka_sprzedaz.Text = "Sprzedaż";
            this.btn_szybka_sprzedaz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_szybka_sprzedaz.UseVisualStyleBackColor = true;
            this.btn_szybka_sprzedaz.Visible = false;
            this.btn_szybka_sprzedaz.Click += new System.EventHandler(this.btn_szybka_sprzedaz_Click);
            // 
            // btn_szybki_raport_dobowy
            // 
            this.btn_szybki_raport_dobowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_szybki_raport_dobowy.Click = null;
            this.btn_szybki_raport_dobowy.ForeColor = System.Drawing.Color.MediumBlue;
            this.btn_szybki_raport_dobowy.Image = global::SytaVo.Properties.Resources.eB_sprzedaz_fast;
            this.btn_szybki_raport_dobowy.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_szybki_raport_dobowy.Location = new System.Drawing.Point(384, 51);
            this.btn_szybki_raport_dobowy.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_szybki_raport_dobowy.Name = "btn_szybki_raport_dobowy";
            this.btn_szybki_raport_dobowy.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btn_szybki_raport_dobowy.Size = new System.Drawing.Size(64, 49);
            this.btn_szybki_raport_dobowy.TabIndex = 14;
            this.btn_szybki_raport_dobowy.Text = "Rap. Dob.";
            this.btn_szybki_raport_dobowy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_szybki_raport_dobowy.UseVisualStyleBackColor = true;
            this.btn_szybki_raport_dobowy.Visible = false;
            this.btn_szybki_raport_dobowy.Click += new System.EventHandler(this.btn_szybki_raport_dobowy_Click);
            // 
            // topMenuStandard_SKOROWIDZ
            // 
            this.topMenuStandard_SKOROWIDZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_SKOROWIDZ.Click = null;
            this.topMenuStandard_SKOROWIDZ.ForeColor = System.Drawing.Color.MediumBlue;
            this.topMenuStandard_SKOROWIDZ.Image = global::SytaVo.Properties.Resources.finskor;
            this.topMenuStandard_SKOROWIDZ.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_SKOROWIDZ.Location = new System.Drawing.Point(448, 51);
            this.topMenuStandard_SKOROWIDZ.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_SKOROWIDZ.Name = "topMenuStandard_SKOROWIDZ";
            this.topMenuStandard_SKOROWIDZ.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_SKOROWIDZ.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_SKOROWIDZ.TabIndex = 17;
            this.topMenuStandard_SKOROWIDZ.Text = "Skorowidz";
            this.topMenuStandard_SKOROWIDZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_SKOROWIDZ.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_METRYKA
            // 
            this.topMenuStandard_METRYKA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_METRYKA.Click = null;
            this.topMenuStandard_METRYKA.ForeColor = System.Drawing.Color.MediumBlue;
            this.topMenuStandard_METRYKA.Image = global::SytaVo.Properties.Resources.metryka;
            this.topMenuStandard_METRYKA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_METRYKA.Location = new System.Drawing.Point(512, 51);
            this.topMenuStandard_METRYKA.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_METRYKA.Name = "topMenuStandard_METRYKA";
            this.topMenuStandard_METRYKA.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.topMenuStandard_METRYKA.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_METRYKA.TabIndex = 22;
            this.topMenuStandard_METRYKA.Text = "Metryka";
            this.topMenuStandard_METRYKA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_METRYKA.UseVisualStyleBackColor = true;
            // 
            // topMenuStandard_SZUFLADA
            // 
            this.topMenuStandard_SZUFLADA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_SZUFLADA.Click = null;
            this.topMenuStandard_SZUFLADA.Image = global::SytaVo.Properties.Resources.szuflada;
            this.topMenuStandard_SZUFLADA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_SZUFLADA.Location = new System.Drawing.Point(576, 51);
            this.topMenuStandard_SZUFLADA.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_SZUFLADA.Name = "topMenuStandard_SZUFLADA";
            this.topMenuStandard_SZUFLADA.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.topMenuStandard_SZUFLADA.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_SZUFLADA.TabIndex = 18;
            this.topMenuStandard_SZUFLADA.Text = "Szuflada";
            this.topMenuStandard_SZUFLADA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_SZUFLADA.UseVisualStyleBackColor = true;
            this.topMenuStandard_SZUFLADA.Visible = false;
            this.topMenuStandard_SZUFLADA.Click += new System.EventHandler(this.topMenuStandard_SZUFLADA_Click);
            // 
            // topMenuStandard_BLOKADA
            // 
            this.topMenuStandard_BLOKADA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_BLOKADA.Click = null;
            this.topMenuStandard_BLOKADA.ForeColor = System.Drawing.Color.Red;
            this.topMenuStandard_BLOKADA.Image = global::SytaVo.Properties.Resources.blokada;
            this.topMenuStandard_BLOKADA.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_BLOKADA.Location = new System.Drawing.Point(640, 51);
            this.topMenuStandard_BLOKADA.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_BLOKADA.Name = "topMenuStandard_BLOKADA";
            this.topMenuStandard_BLOKADA.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.topMenuStandard_BLOKADA.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_BLOKADA.TabIndex = 19;
            this.topMenuStandard_BLOKADA.Text = "Blokada";
            this.topMenuStandard_BLOKADA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_BLOKADA.UseVisualStyleBackColor = true;
            this.topMenuStandard_BLOKADA.Visible = false;
            this.topMenuStandard_BLOKADA.Click += new System.EventHandler(this.topMenuStandard_BLOKADA_Click);
            // 
            // topMenuStandard_WIADOMOSCI
            // 
            this.topMenuStandard_WIADOMOSCI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_WIADOMOSCI.Click = null;
            this.topMenuStandard_WIADOMOSCI.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.topMenuStandard_WIADOMOSCI.Image = global::SytaVo.Properties.Resources.message;
            this.topMenuStandard_WIADOMOSCI.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_WIADOMOSCI.Location = new System.Drawing.Point(704, 51);
            this.topMenuStandard_WIADOMOSCI.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_WIADOMOSCI.Name = "topMenuStandard_WIADOMOSCI";
            this.topMenuStandard_WIADOMOSCI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.topMenuStandard_WIADOMOSCI.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_WIADOMOSCI.TabIndex = 20;
            this.topMenuStandard_WIADOMOSCI.Text = "Wiadomości";
            this.topMenuStandard_WIADOMOSCI.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_WIADOMOSCI.UseVisualStyleBackColor = true;
            this.topMenuStandard_WIADOMOSCI.Visible = false;
            this.topMenuStandard_WIADOMOSCI.Click += new System.EventHandler(this.topMenuStandard_WIADOMOSCI_Click);
            this.topMenuStandard_WIADOMOSCI.Paint += new System.Windows.Forms.PaintEventHandler(this.topMenuStandard_WIADOMOSCI_Paint);
            // 
            // topMenuStandard_APPGRID
            // 
            this.topMenuStandard_APPGRID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_APPGRID.Click = null;
            this.topMenuStandard_APPGRID.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.topMenuStandard_APPGRID.Image = global::SytaVo.Properties.Resources.Table;
            this.topMenuStandard_APPGRID.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_APPGRID.Location = new System.Drawing.Point(768, 51);
            this.topMenuStandard_APPGRID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_APPGRID.Name = "topMenuStandard_APPGRID";
            this.topMenuStandard_APPGRID.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.topMenuStandard_APPGRID.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_APPGRID.TabIndex = 21;
            this.topMenuStandard_APPGRID.Text = "Param. listy";
            this.topMenuStandard_APPGRID.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_APPGRID.UseVisualStyleBackColor = true;
            this.topMenuStandard_APPGRID.Visible = false;
            this.topMenuStandard_APPGRID.Click += new System.EventHandler(this.topMenuStandard_APPGRID_Click);
            // 
            // topMenuStandard_SYSRUN
            // 
            this.topMenuStandard_SYSRUN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMenuStandard_SYSRUN.Click = null;
            this.topMenuStandard_SYSRUN.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.topMenuStandard_SYSRUN.Image = global::SytaVo.Properties.Resources.run;
            this.topMenuStandard_SYSRUN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.topMenuStandard_SYSRUN.Location = new System.Drawing.Point(0, 101);
            this.topMenuStandard_SYSRUN.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.topMenuStandard_SYSRUN.Name = "topMenuStandard_SYSRUN";
            this.topMenuStandard_SYSRUN.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.topMenuStandard_SYSRUN.Size = new System.Drawing.Size(64, 49);
            this.topMenuStandard_SYSRUN.TabIndex = 23;
            this.topMenuStandard_SYSRUN.Text = "Uruchom";
            this.topMenuStandard_SYSRUN.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.topMenuStandard_SYSRUN.UseVisualStyleBackColor = true;
            this.topMenuStandard_SYSRUN.Visible = false;
            this.topMenuStandard_SYSRUN.Click += new System.EventHandler(this.topMenuStandard_SYSRUN_Click);
            // 
            // topManu
            // 
            this.topManu.Controls.Add(this.topMenuStandard);
            this.topManu.Controls.Add(this.lbl_firma);
            this.topManu.Dock = System.Windows.Forms.DockStyle.Top;
            this.topManu.Location = new System.Drawing.Point(223, 0);
            this.topManu.Name = "topManu";
            this.topManu.Size = new System.Drawing.Size(1044, 51);
            this.topManu.TabIndex = 4;
            // 
            // mi_eksporty_lista
            // 
            this.mi_eksporty_lista.BackColor = System.Drawing.Color.Maroon;
            this.mi_eksporty_lista.BackImageColor = System.Drawing.Color.Maroon;
            this.mi_eksporty_lista.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mi_eksporty_lista.Location = new System.Drawing.Point(0, 0);
            this.mi_eksporty_lista.Margin = new System.Windows.Forms.Padding(44, 1, 1, 1);
            this.mi_eksporty_lista.Name = "mi_eksporty_lista";
            this.mi_eksporty_lista.Size = new System.Drawing.Size(174, 23);
            this.mi_eksporty_lista.TabIndex = 0;
            this.mi_eksporty_lista.Text = "Lista  raportów  wbudowanych";
            this.mi_eksporty_lista.TextDescription = null;
            // 
            // mi_drukarka_raport_okresowy
            // 
            this.mi_drukarka_raport_okresowy.BackColor = System.Drawing.Color.Violet;
            this.mi_drukarka_raport_okresowy.BackImageColor = System.Drawing.Color.Violet;
            this.mi_drukarka_raport_okresowy.Location = new System.Drawing.Point(0, 0);
            this.mi_drukarka_raport_okresowy.Margin = new System.Windows.Forms.Padding(55, 1, 3, 1);
            this.mi_drukarka_raport_okresowy.Name = "mi_drukarka_raport_okresowy";
            this.mi_drukarka_raport_okresowy.Size = new System.Drawing.Size(182, 30);
            this.mi_drukarka_raport_okresowy.TabIndex = 0;
            this.mi_drukarka_raport_okresowy.Text = "Raport  okresowy";
            this.mi_drukarka_raport_okresowy.TextDescription = null;
            // 
            // mi_drukarka_synchronizuj_czas
            // 
            this.mi_drukarka_synchronizuj_czas.BackColor = System.Drawing.Color.Violet;
            this.mi_drukarka_synchronizuj_czas.BackImageColor = System.Drawing.Color.Violet;
            this.mi_drukarka_synchronizuj_czas.Location = new System.Drawing.Point(0, 0);
            this.mi_drukarka_synchronizuj_czas.Margin = new System.Windows.Forms.Padding(55, 1, 3, 1);
            this.mi_drukarka_synchronizuj_czas.Name = "mi_drukarka_synchronizuj_czas";
            this.mi_drukarka_synchronizuj_czas.Size = new System.Drawing.Size(182, 30);
            this.mi_drukarka_synchronizuj_czas.TabIndex = 0;
            this.mi_drukarka_synchronizuj_czas.Text = "Synchonizuj z komputerem";
            this.mi_drukarka_synchronizuj_czas.TextDescription = null;
            // 
            // AlertWorker
            // 
            this.AlertWorker.WorkerSupportsCancellation = true;
            this.AlertWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.AlertWorker_DoWork);
            // 
            // AppInfoWorker
            // 
            this.AppInfoWorker.WorkerSupportsCancellation = true;
            this.AppInfoWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.AppInfoWorker_DoWork);
            // 
            // WersjaCheckWorker
            // 
            this.WersjaCheckWorker.WorkerSupportsCancellation = true;
            // 
            // frm__okno_glowne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1268, 693);
            this.Controls.Add(this.topManu);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "frm__okno_glowne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "sBiznes";
            this.TransparencyKey = System.Drawing.Color.Transparent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MdiChildActivate += new System.EventHandler(this.frm___okno_glowne_MdiChildActivate);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.topManu, 0);
            this.panel2.ResumeLayout(false);
            this.menu.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.btn_user.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcb_message)).EndInit();
            this.topMenuStandard.ResumeLayout(false);
            this.topManu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
