using System.Windows.Forms;
using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.Finanse
{
    partial class frm_fin_definicje
    {
        // The form's controls in the plainest layout.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPage1 = new TabPage();
            this.dtg_folder_lst = new DataGridView();
            this.dtg_folder_lst_folder_id = new DataGridViewTextBoxColumn();
            this.dtg_folder_lst_ikona = new DataGridViewImageColumn();
            this.dtg_folder_lst_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_folder_lst_sort = new DataGridViewTextBoxColumn();
            this.dtg_folder_lst_aktywny = new DataGridViewCheckBoxColumn();
            this.tabControl1 = new TabControl();
            this.tabp_foldery = new TabPage();
            this.tabp_typy = new TabPage();
            this.dtg_typy = new DataGridView();
            this.lbl_znak = new Label();
            this.lbl_dlugosc = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.dtg_folder_uprawnieni = new DataGridView();
            this.dtg_folder_bez_uprawnien = new DataGridView();
            this.dtg_folder_bez_uprawnien_usr_id = new DataGridViewTextBoxColumn();
            this.dtg_folder_bez_uprawnien_symbol = new DataGridViewTextBoxColumn();
            this.dtg_folder_bez_uprawnien_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_folder_upranieni_usr_id = new DataGridViewTextBoxColumn();
            this.dtg_folder_uprawnieni_symbol = new DataGridViewTextBoxColumn();
            this.dtg_folder_uprawnieni_nazwa = new DataGridViewTextBoxColumn();
            this.groupBox3 = new GroupBox();
            this.dtg_typ_bez = new DataGridView();
            this.groupBox4 = new GroupBox();
            this.dtg_typ_uprawnieni = new DataGridView();
            this.dtg_typ_bez_usr_id = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.dtg_typ_uprawnieni_usr_id = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.dtg_typy_findoktyp_id = new DataGridViewTextBoxColumn();
            this.dtg_typ_aktywny = new DataGridViewCheckBoxColumn();
            this.dtg_typ_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_typ_maska = new DataGridViewTextBoxColumn();
            this.dtg_typ_sort = new DataGridViewTextBoxColumn();
            this.dtg_typ_numer_dl = new DataGridViewTextBoxColumn();
            this.dtg_typ_numer_zn = new DataGridViewTextBoxColumn();
            this.dtg_typ_usr_ins = new DataGridViewTextBoxColumn();
            this.dtg_typ_data_ins = new DataGridViewTextBoxColumn();
            this.tabp_dziennik = new TabPage();
            this.dtg_dziennik = new DataGridView();
            this.dtg_dziennik_dziennik_id = new DataGridViewTextBoxColumn();
            this.dtg_dziennik_symbol = new DataGridViewTextBoxColumn();
            this.dtg_dziennik_nazwa = new DataGridViewTextBoxColumn();
            this.tabp_str_wiek = new TabPage();
            this.dtg_str_wiek = new DataGridView();
            this.dtg_str_wiek_finwiek_id = new DataGridViewTextBoxColumn();
            this.dtg_str_wiek_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_str_wiek_dni_od = new DataGridViewTextBoxColumn();
            this.dtg_str_wiek_dni_do = new DataGridViewTextBoxColumn();
            this.groupBox29 = new GroupBox();
            this.label101 = new Label();
            this.txt_ksi_konto_zob = new GlassTextBox();
            this.label102 = new Label();
            this.txt_ksi_konto_nal = new GlassTextBox();
            this.dtg_str_wiek_skip = new DataGridView();
            this.dtg_str_wiek_skip_kontrahent_id = new DataGridViewTextBoxColumn();
            this.dtg_str_wiek_skip_symbol = new DataGridViewTextBoxColumn();
            this.dtg_str_wiek_skip_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_str_wiek_skip_nip = new DataGridViewTextBoxColumn();
            this.dtg_str_wiek_skip_del = new DataGridViewImageColumn();
            this.groupBox5 = new GroupBox();
            this.btn_str_wiek_skip_add = new Button();
            this.tabp_automat = new TabPage();
            this.dtg_automat = new DataGridView();
            this.dtg_automatpoz = new DataGridView();
            this.dtg_automatzmn = new DataGridView();
            this.tabControl2 = new TabControl();
            this.tabp_automatzmn = new TabPage();
            this.tabp_automatpoz = new TabPage();
            this.dtg_automatpoz_automat_poz_id = new DataGridViewTextBoxColumn();
            this.dtg_automatpoz_blad = new DataGridViewTextBoxColumn();
            this.dtg_automatpoz_blad_info = new DataGridViewTextBoxColumn();
            this.dtg_automatpoz_konto_wn = new DataGridViewTextBoxColumn();
            this.dtg_automatpoz_konto_ma = new DataGridViewTextBoxColumn();
            this.dtg_automatpoz_opis = new DataGridViewTextBoxColumn();
            this.dtg_automatpoz_wyrazenie = new DataGridViewTextBoxColumn();
            this.dtg_automatpoz_wartosc = new DataGridViewTextBoxColumn();
            this.dtg_automatpoz_czy_reszta = new DataGridViewCheckBoxColumn();
            this.dtg_automatzmn_automat_zmn_id = new DataGridViewTextBoxColumn();
            this.dtg_automatzmn_zmienna = new DataGridViewTextBoxColumn();
            this.dtg_automatzmn_funkcja = new DataGridViewTextBoxColumn();
            this.dtg_automatzmn_konto = new DataGridViewTextBoxColumn();
            this.dtg_automatzmn_czy_robocze = new DataGridViewCheckBoxColumn();
            this.dtg_automat_automat_id = new DataGridViewTextBoxColumn();
            this.dtg_automat_plan_id = new DataGridViewTextBoxColumn();
            this.dtg_automat_czy_blad = new DataGridViewTextBoxColumn();
            this.dtg_automat_aktywny = new DataGridViewCheckBoxColumn();
            this.dtg_automat_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_automat_finplan = new DataGridViewTextBoxColumn();
            this.dtg_automat_czy_dowod = new DataGridViewCheckBoxColumn();
            this.dtg_automat_czy_pozycja = new DataGridViewCheckBoxColumn();
            this.dtg_automat_sort = new DataGridViewTextBoxColumn();
            this.label3 = new Label();
            this.tabp_obizmn = new TabPage();
            this.dtg_obizmn = new DataGridView();
            this.tab_obiekt = new TabControl();
            this.tabPage2 = new TabPage();
            this.label4 = new Label();
            this.tabPage3 = new TabPage();
            this.dtg_obizmn_zmienna_id = new DataGridViewTextBoxColumn();
            this.dtg_obizmn_obiekt_id = new DataGridViewTextBoxColumn();
            this.dtg_obizmn_aktywny = new DataGridViewCheckBoxColumn();
            this.dtg_obizmn_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_obizmn_funkcja = new DataGridViewTextBoxColumn();
            this.btn_automat_sta = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_folder_lst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_typy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_folder_uprawnieni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_folder_bez_uprawnien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_typ_bez)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_typ_uprawnieni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_dziennik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_str_wiek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_str_wiek_skip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_automat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_automatpoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_automatzmn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_obizmn)).BeginInit();
            this.SuspendLayout();
            this.dtg_folder_lst_folder_id.Name = "dtg_folder_lst_folder_id";
            this.dtg_folder_lst_folder_id.DataPropertyName = "folder_id";
            this.dtg_folder_lst_folder_id.HeaderText = "folder_id";
            this.dtg_folder_lst_folder_id.Visible = false;
            this.dtg_folder_lst_ikona.Name = "dtg_folder_lst_ikona";
            this.dtg_folder_lst_ikona.HeaderText = "ikona";
            this.dtg_folder_lst_nazwa.Name = "dtg_folder_lst_nazwa";
            this.dtg_folder_lst_nazwa.DataPropertyName = "nazwa";
            this.dtg_folder_lst_nazwa.HeaderText = "nazwa";
            this.dtg_folder_lst_sort.Name = "dtg_folder_lst_sort";
            this.dtg_folder_lst_sort.DataPropertyName = "sort";
            this.dtg_folder_lst_sort.HeaderText = "sort";
            this.dtg_folder_lst_aktywny.Name = "dtg_folder_lst_aktywny";
            this.dtg_folder_lst_aktywny.DataPropertyName = "aktywny";
            this.dtg_folder_lst_aktywny.HeaderText = "aktywny";
            this.dtg_folder_bez_uprawnien_usr_id.Name = "dtg_folder_bez_uprawnien_usr_id";
            this.dtg_folder_bez_uprawnien_usr_id.DataPropertyName = "usr_id";
            this.dtg_folder_bez_uprawnien_usr_id.HeaderText = "usr_id";
            this.dtg_folder_bez_uprawnien_usr_id.Visible = false;
            this.dtg_folder_bez_uprawnien_symbol.Name = "dtg_folder_bez_uprawnien_symbol";
            this.dtg_folder_bez_uprawnien_symbol.DataPropertyName = "symbol";
            this.dtg_folder_bez_uprawnien_symbol.HeaderText = "symbol";
            this.dtg_folder_bez_uprawnien_nazwa.Name = "dtg_folder_bez_uprawnien_nazwa";
            this.dtg_folder_bez_uprawnien_nazwa.DataPropertyName = "nazwa";
            this.dtg_folder_bez_uprawnien_nazwa.HeaderText = "nazwa";
            this.dtg_folder_upranieni_usr_id.Name = "dtg_folder_upranieni_usr_id";
            this.dtg_folder_upranieni_usr_id.DataPropertyName = "usr_id";
            this.dtg_folder_upranieni_usr_id.HeaderText = "usr_id";
            this.dtg_folder_upranieni_usr_id.Visible = false;
            this.dtg_folder_uprawnieni_symbol.Name = "dtg_folder_uprawnieni_symbol";
            this.dtg_folder_uprawnieni_symbol.DataPropertyName = "symbol";
            this.dtg_folder_uprawnieni_symbol.HeaderText = "symbol";
            this.dtg_folder_uprawnieni_nazwa.Name = "dtg_folder_uprawnieni_nazwa";
            this.dtg_folder_uprawnieni_nazwa.DataPropertyName = "nazwa";
            this.dtg_folder_uprawnieni_nazwa.HeaderText = "nazwa";
            this.dtg_typ_bez_usr_id.Name = "dtg_typ_bez_usr_id";
            this.dtg_typ_bez_usr_id.DataPropertyName = "usr_id";
            this.dtg_typ_bez_usr_id.HeaderText = "usr_id";
            this.dtg_typ_bez_usr_id.Visible = false;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.DataPropertyName = "symbol";
            this.dataGridViewTextBoxColumn9.HeaderText = "symbol";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.DataPropertyName = "nazwa";
            this.dataGridViewTextBoxColumn10.HeaderText = "nazwa";
            this.dtg_typ_uprawnieni_usr_id.Name = "dtg_typ_uprawnieni_usr_id";
            this.dtg_typ_uprawnieni_usr_id.DataPropertyName = "usr_id";
            this.dtg_typ_uprawnieni_usr_id.HeaderText = "usr_id";
            this.dtg_typ_uprawnieni_usr_id.Visible = false;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.DataPropertyName = "symbol";
            this.dataGridViewTextBoxColumn12.HeaderText = "symbol";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.DataPropertyName = "nazwa";
            this.dataGridViewTextBoxColumn13.HeaderText = "nazwa";
            this.dtg_typy_findoktyp_id.Name = "dtg_typy_findoktyp_id";
            this.dtg_typy_findoktyp_id.DataPropertyName = "findoktyp_id";
            this.dtg_typy_findoktyp_id.HeaderText = "findoktyp_id";
            this.dtg_typy_findoktyp_id.Visible = false;
            this.dtg_typ_aktywny.Name = "dtg_typ_aktywny";
            this.dtg_typ_aktywny.DataPropertyName = "aktywny";
            this.dtg_typ_aktywny.HeaderText = "aktywny";
            this.dtg_typ_nazwa.Name = "dtg_typ_nazwa";
            this.dtg_typ_nazwa.DataPropertyName = "nazwa";
            this.dtg_typ_nazwa.HeaderText = "nazwa";
            this.dtg_typ_maska.Name = "dtg_typ_maska";
            this.dtg_typ_maska.DataPropertyName = "maska";
            this.dtg_typ_maska.HeaderText = "maska";
            this.dtg_typ_sort.Name = "dtg_typ_sort";
            this.dtg_typ_sort.DataPropertyName = "sort";
            this.dtg_typ_sort.HeaderText = "sort";
            this.dtg_typ_numer_dl.Name = "dtg_typ_numer_dl";
            this.dtg_typ_numer_dl.DataPropertyName = "numer_dl";
            this.dtg_typ_numer_dl.HeaderText = "numer_dl";
            this.dtg_typ_numer_zn.Name = "dtg_typ_numer_zn";
            this.dtg_typ_numer_zn.DataPropertyName = "numer_zn";
            this.dtg_typ_numer_zn.HeaderText = "numer_zn";
            this.dtg_typ_usr_ins.Name = "dtg_typ_usr_ins";
            this.dtg_typ_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_typ_usr_ins.HeaderText = "usr_ins";
            this.dtg_typ_data_ins.Name = "dtg_typ_data_ins";
            this.dtg_typ_data_ins.DataPropertyName = "data_ins";
            this.dtg_typ_data_ins.HeaderText = "data_ins";
            this.dtg_dziennik_dziennik_id.Name = "dtg_dziennik_dziennik_id";
            this.dtg_dziennik_dziennik_id.DataPropertyName = "dziennik_id";
            this.dtg_dziennik_dziennik_id.HeaderText = "dziennik_id";
            this.dtg_dziennik_dziennik_id.Visible = false;
            this.dtg_dziennik_symbol.Name = "dtg_dziennik_symbol";
            this.dtg_dziennik_symbol.DataPropertyName = "symbol";
            this.dtg_dziennik_symbol.HeaderText = "symbol";
            this.dtg_dziennik_nazwa.Name = "dtg_dziennik_nazwa";
            this.dtg_dziennik_nazwa.DataPropertyName = "nazwa";
            this.dtg_dziennik_nazwa.HeaderText = "nazwa";
            this.dtg_str_wiek_finwiek_id.Name = "dtg_str_wiek_finwiek_id";
            this.dtg_str_wiek_finwiek_id.DataPropertyName = "finwiek_id";
            this.dtg_str_wiek_finwiek_id.HeaderText = "finwiek_id";
            this.dtg_str_wiek_finwiek_id.Visible = false;
            this.dtg_str_wiek_nazwa.Name = "dtg_str_wiek_nazwa";
            this.dtg_str_wiek_nazwa.DataPropertyName = "nazwa";
            this.dtg_str_wiek_nazwa.HeaderText = "nazwa";
            this.dtg_str_wiek_dni_od.Name = "dtg_str_wiek_dni_od";
            this.dtg_str_wiek_dni_od.DataPropertyName = "dni_od";
            this.dtg_str_wiek_dni_od.HeaderText = "dni_od";
            this.dtg_str_wiek_dni_do.Name = "dtg_str_wiek_dni_do";
            this.dtg_str_wiek_dni_do.DataPropertyName = "dni_do";
            this.dtg_str_wiek_dni_do.HeaderText = "dni_do";
            this.dtg_str_wiek_skip_kontrahent_id.Name = "dtg_str_wiek_skip_kontrahent_id";
            this.dtg_str_wiek_skip_kontrahent_id.DataPropertyName = "kontrahent_id";
            this.dtg_str_wiek_skip_kontrahent_id.HeaderText = "kontrahent_id";
            this.dtg_str_wiek_skip_kontrahent_id.Visible = false;
            this.dtg_str_wiek_skip_symbol.Name = "dtg_str_wiek_skip_symbol";
            this.dtg_str_wiek_skip_symbol.DataPropertyName = "symbol";
            this.dtg_str_wiek_skip_symbol.HeaderText = "symbol";
            this.dtg_str_wiek_skip_nazwa.Name = "dtg_str_wiek_skip_nazwa";
            this.dtg_str_wiek_skip_nazwa.DataPropertyName = "nazwa";
            this.dtg_str_wiek_skip_nazwa.HeaderText = "nazwa";
            this.dtg_str_wiek_skip_nip.Name = "dtg_str_wiek_skip_nip";
            this.dtg_str_wiek_skip_nip.DataPropertyName = "nip";
            this.dtg_str_wiek_skip_nip.HeaderText = "nip";
            this.dtg_str_wiek_skip_del.Name = "dtg_str_wiek_skip_del";
            this.dtg_str_wiek_skip_del.HeaderText = "del";
            this.dtg_automatpoz_automat_poz_id.Name = "dtg_automatpoz_automat_poz_id";
            this.dtg_automatpoz_automat_poz_id.DataPropertyName = "automat_poz_id";
            this.dtg_automatpoz_automat_poz_id.HeaderText = "automat_poz_id";
            this.dtg_automatpoz_automat_poz_id.Visible = false;
            this.dtg_automatpoz_blad.Name = "dtg_automatpoz_blad";
            this.dtg_automatpoz_blad.DataPropertyName = "blad";
            this.dtg_automatpoz_blad.HeaderText = "blad";
            this.dtg_automatpoz_blad_info.Name = "dtg_automatpoz_blad_info";
            this.dtg_automatpoz_blad_info.DataPropertyName = "blad_info";
            this.dtg_automatpoz_blad_info.HeaderText = "blad_info";
            this.dtg_automatpoz_konto_wn.Name = "dtg_automatpoz_konto_wn";
            this.dtg_automatpoz_konto_wn.DataPropertyName = "konto_wn";
            this.dtg_automatpoz_konto_wn.HeaderText = "konto_wn";
            this.dtg_automatpoz_konto_ma.Name = "dtg_automatpoz_konto_ma";
            this.dtg_automatpoz_konto_ma.DataPropertyName = "konto_ma";
            this.dtg_automatpoz_konto_ma.HeaderText = "konto_ma";
            this.dtg_automatpoz_opis.Name = "dtg_automatpoz_opis";
            this.dtg_automatpoz_opis.DataPropertyName = "opis";
            this.dtg_automatpoz_opis.HeaderText = "opis";
            this.dtg_automatpoz_wyrazenie.Name = "dtg_automatpoz_wyrazenie";
            this.dtg_automatpoz_wyrazenie.DataPropertyName = "wyrazenie";
            this.dtg_automatpoz_wyrazenie.HeaderText = "wyrazenie";
            this.dtg_automatpoz_wartosc.Name = "dtg_automatpoz_wartosc";
            this.dtg_automatpoz_wartosc.DataPropertyName = "wartosc";
            this.dtg_automatpoz_wartosc.HeaderText = "wartosc";
            this.dtg_automatpoz_czy_reszta.Name = "dtg_automatpoz_czy_reszta";
            this.dtg_automatpoz_czy_reszta.DataPropertyName = "czy_reszta";
            this.dtg_automatpoz_czy_reszta.HeaderText = "czy_reszta";
            this.dtg_automatzmn_automat_zmn_id.Name = "dtg_automatzmn_automat_zmn_id";
            this.dtg_automatzmn_automat_zmn_id.DataPropertyName = "automat_zmn_id";
            this.dtg_automatzmn_automat_zmn_id.HeaderText = "automat_zmn_id";
            this.dtg_automatzmn_automat_zmn_id.Visible = false;
            this.dtg_automatzmn_zmienna.Name = "dtg_automatzmn_zmienna";
            this.dtg_automatzmn_zmienna.DataPropertyName = "zmienna";
            this.dtg_automatzmn_zmienna.HeaderText = "zmienna";
            this.dtg_automatzmn_funkcja.Name = "dtg_automatzmn_funkcja";
            this.dtg_automatzmn_funkcja.DataPropertyName = "funkcja";
            this.dtg_automatzmn_funkcja.HeaderText = "funkcja";
            this.dtg_automatzmn_konto.Name = "dtg_automatzmn_konto";
            this.dtg_automatzmn_konto.DataPropertyName = "konto";
            this.dtg_automatzmn_konto.HeaderText = "konto";
            this.dtg_automatzmn_czy_robocze.Name = "dtg_automatzmn_czy_robocze";
            this.dtg_automatzmn_czy_robocze.DataPropertyName = "czy_robocze";
            this.dtg_automatzmn_czy_robocze.HeaderText = "czy_robocze";
            this.dtg_automat_automat_id.Name = "dtg_automat_automat_id";
            this.dtg_automat_automat_id.DataPropertyName = "automat_id";
            this.dtg_automat_automat_id.HeaderText = "automat_id";
            this.dtg_automat_automat_id.Visible = false;
            this.dtg_automat_plan_id.Name = "dtg_automat_plan_id";
            this.dtg_automat_plan_id.DataPropertyName = "plan_id";
            this.dtg_automat_plan_id.HeaderText = "plan_id";
            this.dtg_automat_plan_id.Visible = false;
            this.dtg_automat_czy_blad.Name = "dtg_automat_czy_blad";
            this.dtg_automat_czy_blad.DataPropertyName = "czy_blad";
            this.dtg_automat_czy_blad.HeaderText = "czy_blad";
            this.dtg_automat_aktywny.Name = "dtg_automat_aktywny";
            this.dtg_automat_aktywny.DataPropertyName = "aktywny";
            this.dtg_automat_aktywny.HeaderText = "aktywny";
            this.dtg_automat_nazwa.Name = "dtg_automat_nazwa";
            this.dtg_automat_nazwa.DataPropertyName = "nazwa";
            this.dtg_automat_nazwa.HeaderText = "nazwa";
            this.dtg_automat_finplan.Name = "dtg_automat_finplan";
            this.dtg_automat_finplan.DataPropertyName = "finplan";
            this.dtg_automat_finplan.HeaderText = "finplan";
            this.dtg_automat_czy_dowod.Name = "dtg_automat_czy_dowod";
            this.dtg_automat_czy_dowod.DataPropertyName = "czy_dowod";
            this.dtg_automat_czy_dowod.HeaderText = "czy_dowod";
            this.dtg_automat_czy_pozycja.Name = "dtg_automat_czy_pozycja";
            this.dtg_automat_czy_pozycja.DataPropertyName = "czy_pozycja";
            this.dtg_automat_czy_pozycja.HeaderText = "czy_pozycja";
            this.dtg_automat_sort.Name = "dtg_automat_sort";
            this.dtg_automat_sort.DataPropertyName = "sort";
            this.dtg_automat_sort.HeaderText = "sort";
            this.dtg_obizmn_zmienna_id.Name = "dtg_obizmn_zmienna_id";
            this.dtg_obizmn_zmienna_id.DataPropertyName = "zmienna_id";
            this.dtg_obizmn_zmienna_id.HeaderText = "zmienna_id";
            this.dtg_obizmn_zmienna_id.Visible = false;
            this.dtg_obizmn_obiekt_id.Name = "dtg_obizmn_obiekt_id";
            this.dtg_obizmn_obiekt_id.DataPropertyName = "obiekt_id";
            this.dtg_obizmn_obiekt_id.HeaderText = "obiekt_id";
            this.dtg_obizmn_obiekt_id.Visible = false;
            this.dtg_obizmn_aktywny.Name = "dtg_obizmn_aktywny";
            this.dtg_obizmn_aktywny.DataPropertyName = "aktywny";
            this.dtg_obizmn_aktywny.HeaderText = "aktywny";
            this.dtg_obizmn_nazwa.Name = "dtg_obizmn_nazwa";
            this.dtg_obizmn_nazwa.DataPropertyName = "nazwa";
            this.dtg_obizmn_nazwa.HeaderText = "nazwa";
            this.dtg_obizmn_funkcja.Name = "dtg_obizmn_funkcja";
            this.dtg_obizmn_funkcja.DataPropertyName = "funkcja";
            this.dtg_obizmn_funkcja.HeaderText = "funkcja";
            this.dtg_folder_lst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_foldery.Controls.Add(this.dtg_folder_lst);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Width = 250;
            this.tabp_foldery.Controls.Add(this.groupBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Width = 250;
            this.tabp_foldery.Controls.Add(this.groupBox1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.tabControl1);
            this.tabControl1.Controls.Add(this.tabp_foldery);
            this.tabControl1.Controls.Add(this.tabp_typy);
            this.tabControl1.Controls.Add(this.tabp_dziennik);
            this.tabControl1.Controls.Add(this.tabp_str_wiek);
            this.tabControl1.Controls.Add(this.tabp_automat);
            this.tabControl1.Controls.Add(this.tabp_obizmn);
            this.dtg_typy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_typy.Controls.Add(this.dtg_typy);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox3.Width = 250;
            this.tabp_typy.Controls.Add(this.groupBox3);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox4.Width = 250;
            this.tabp_typy.Controls.Add(this.groupBox4);
            System.Windows.Forms.FlowLayoutPanel flow1 = new System.Windows.Forms.FlowLayoutPanel();
            flow1.Dock = System.Windows.Forms.DockStyle.Top;
            flow1.AutoSize = true;
            flow1.Controls.Add(this.lbl_znak);
            flow1.Controls.Add(this.lbl_dlugosc);
            flow1.Controls.Add(this.label2);
            flow1.Controls.Add(this.label1);
            this.tabp_typy.Controls.Add(flow1);
            this.dtg_folder_uprawnieni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Controls.Add(this.dtg_folder_uprawnieni);
            this.dtg_folder_bez_uprawnien.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Controls.Add(this.dtg_folder_bez_uprawnien);
            this.dtg_typ_bez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Controls.Add(this.dtg_typ_bez);
            this.dtg_typ_uprawnieni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Controls.Add(this.dtg_typ_uprawnieni);
            this.dtg_dziennik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_dziennik.Controls.Add(this.dtg_dziennik);
            this.dtg_str_wiek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_str_wiek.Controls.Add(this.dtg_str_wiek);
            this.groupBox29.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox29.Height = 80;
            this.tabp_str_wiek.Controls.Add(this.groupBox29);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox5.Width = 400;
            this.tabp_str_wiek.Controls.Add(this.groupBox5);
            System.Windows.Forms.FlowLayoutPanel flow2 = new System.Windows.Forms.FlowLayoutPanel();
            flow2.Dock = System.Windows.Forms.DockStyle.Top;
            flow2.AutoSize = true;
            flow2.Controls.Add(this.label101);
            flow2.Controls.Add(this.txt_ksi_konto_zob);
            flow2.Controls.Add(this.label102);
            flow2.Controls.Add(this.txt_ksi_konto_nal);
            this.groupBox29.Controls.Add(flow2);
            this.dtg_str_wiek_skip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Controls.Add(this.dtg_str_wiek_skip);
            System.Windows.Forms.FlowLayoutPanel flow3 = new System.Windows.Forms.FlowLayoutPanel();
            flow3.Dock = System.Windows.Forms.DockStyle.Top;
            flow3.AutoSize = true;
            flow3.Controls.Add(this.btn_str_wiek_skip_add);
            this.groupBox5.Controls.Add(flow3);
            this.dtg_automat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_automat.Controls.Add(this.dtg_automat);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl2.Height = 220;
            this.tabp_automat.Controls.Add(this.tabControl2);
            System.Windows.Forms.FlowLayoutPanel flow4 = new System.Windows.Forms.FlowLayoutPanel();
            flow4.Dock = System.Windows.Forms.DockStyle.Top;
            flow4.AutoSize = true;
            flow4.Controls.Add(this.label3);
            flow4.Controls.Add(this.btn_automat_sta);
            this.tabp_automat.Controls.Add(flow4);
            this.dtg_automatpoz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_automatpoz.Controls.Add(this.dtg_automatpoz);
            this.dtg_automatzmn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_automatzmn.Controls.Add(this.dtg_automatzmn);
            this.tabControl2.Controls.Add(this.tabp_automatzmn);
            this.tabControl2.Controls.Add(this.tabp_automatpoz);
            this.dtg_obizmn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_obizmn.Controls.Add(this.dtg_obizmn);
            this.tab_obiekt.Dock = System.Windows.Forms.DockStyle.Top;
            this.tab_obiekt.Height = 25;
            this.tabp_obizmn.Controls.Add(this.tab_obiekt);
            System.Windows.Forms.FlowLayoutPanel flow5 = new System.Windows.Forms.FlowLayoutPanel();
            flow5.Dock = System.Windows.Forms.DockStyle.Top;
            flow5.AutoSize = true;
            flow5.Controls.Add(this.label4);
            this.tabp_obizmn.Controls.Add(flow5);
            this.tab_obiekt.Controls.Add(this.tabPage2);
            this.tab_obiekt.Controls.Add(this.tabPage3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.dtg_folder_lst.Name = "dtg_folder_lst";
            this.dtg_folder_lst.AllowUserToAddRows = false;
            this.dtg_folder_lst.AllowUserToDeleteRows = false;
            this.dtg_folder_lst.RowHeadersVisible = false;
            this.dtg_folder_lst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_folder_lst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_folder_lst_folder_id,
            this.dtg_folder_lst_ikona,
            this.dtg_folder_lst_nazwa,
            this.dtg_folder_lst_sort,
            this.dtg_folder_lst_aktywny});
            this.tabControl1.Name = "tabControl1";
            this.tabp_foldery.Name = "tabp_foldery";
            this.tabp_foldery.Text = "Foldery";
            this.tabp_foldery.UseVisualStyleBackColor = true;
            this.tabp_typy.Name = "tabp_typy";
            this.tabp_typy.Text = "Typy dokumentów";
            this.tabp_typy.UseVisualStyleBackColor = true;
            this.dtg_typy.Name = "dtg_typy";
            this.dtg_typy.AllowUserToAddRows = false;
            this.dtg_typy.AllowUserToDeleteRows = false;
            this.dtg_typy.RowHeadersVisible = false;
            this.dtg_typy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_typy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_typy_findoktyp_id,
            this.dtg_typ_aktywny,
            this.dtg_typ_nazwa,
            this.dtg_typ_maska,
            this.dtg_typ_sort,
            this.dtg_typ_numer_dl,
            this.dtg_typ_numer_zn,
            this.dtg_typ_usr_ins,
            this.dtg_typ_data_ins});
            this.lbl_znak.Name = "lbl_znak";
            this.lbl_znak.AutoSize = true;
            this.lbl_dlugosc.Name = "lbl_dlugosc";
            this.lbl_dlugosc.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Znak:";
            this.label2.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Długość numeru:";
            this.label1.AutoSize = true;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Bez uprawnień";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Uprawnieni";
            this.dtg_folder_uprawnieni.Name = "dtg_folder_uprawnieni";
            this.dtg_folder_uprawnieni.AllowUserToAddRows = false;
            this.dtg_folder_uprawnieni.AllowUserToDeleteRows = false;
            this.dtg_folder_uprawnieni.RowHeadersVisible = false;
            this.dtg_folder_uprawnieni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_folder_uprawnieni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_folder_upranieni_usr_id,
            this.dtg_folder_uprawnieni_symbol,
            this.dtg_folder_uprawnieni_nazwa});
            this.dtg_folder_bez_uprawnien.Name = "dtg_folder_bez_uprawnien";
            this.dtg_folder_bez_uprawnien.AllowUserToAddRows = false;
            this.dtg_folder_bez_uprawnien.AllowUserToDeleteRows = false;
            this.dtg_folder_bez_uprawnien.RowHeadersVisible = false;
            this.dtg_folder_bez_uprawnien.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_folder_bez_uprawnien.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_folder_bez_uprawnien_usr_id,
            this.dtg_folder_bez_uprawnien_symbol,
            this.dtg_folder_bez_uprawnien_nazwa});
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "Bez uprawnień";
            this.dtg_typ_bez.Name = "dtg_typ_bez";
            this.dtg_typ_bez.AllowUserToAddRows = false;
            this.dtg_typ_bez.AllowUserToDeleteRows = false;
            this.dtg_typ_bez.RowHeadersVisible = false;
            this.dtg_typ_bez.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_typ_bez.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_typ_bez_usr_id,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Text = "Uprawnieni";
            this.dtg_typ_uprawnieni.Name = "dtg_typ_uprawnieni";
            this.dtg_typ_uprawnieni.AllowUserToAddRows = false;
            this.dtg_typ_uprawnieni.AllowUserToDeleteRows = false;
            this.dtg_typ_uprawnieni.RowHeadersVisible = false;
            this.dtg_typ_uprawnieni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_typ_uprawnieni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_typ_uprawnieni_usr_id,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13});
            this.tabp_dziennik.Name = "tabp_dziennik";
            this.tabp_dziennik.Text = "Dzienniki";
            this.tabp_dziennik.UseVisualStyleBackColor = true;
            this.dtg_dziennik.Name = "dtg_dziennik";
            this.dtg_dziennik.AllowUserToAddRows = false;
            this.dtg_dziennik.AllowUserToDeleteRows = false;
            this.dtg_dziennik.RowHeadersVisible = false;
            this.dtg_dziennik.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_dziennik.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_dziennik_dziennik_id,
            this.dtg_dziennik_symbol,
            this.dtg_dziennik_nazwa});
            this.tabp_str_wiek.Name = "tabp_str_wiek";
            this.tabp_str_wiek.Text = "Struktura wiekowa";
            this.tabp_str_wiek.UseVisualStyleBackColor = true;
            this.dtg_str_wiek.Name = "dtg_str_wiek";
            this.dtg_str_wiek.AllowUserToAddRows = false;
            this.dtg_str_wiek.AllowUserToDeleteRows = false;
            this.dtg_str_wiek.RowHeadersVisible = false;
            this.dtg_str_wiek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_str_wiek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_str_wiek_finwiek_id,
            this.dtg_str_wiek_nazwa,
            this.dtg_str_wiek_dni_od,
            this.dtg_str_wiek_dni_do});
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Text = "Konta rozrachunków";
            this.label101.Name = "label101";
            this.label101.Text = "Konto zobowiązań:";
            this.label101.AutoSize = true;
            this.txt_ksi_konto_zob.Name = "txt_ksi_konto_zob";
            this.label102.Name = "label102";
            this.label102.Text = "Konto należności:";
            this.label102.AutoSize = true;
            this.txt_ksi_konto_nal.Name = "txt_ksi_konto_nal";
            this.dtg_str_wiek_skip.Name = "dtg_str_wiek_skip";
            this.dtg_str_wiek_skip.AllowUserToAddRows = false;
            this.dtg_str_wiek_skip.AllowUserToDeleteRows = false;
            this.dtg_str_wiek_skip.RowHeadersVisible = false;
            this.dtg_str_wiek_skip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_str_wiek_skip.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_str_wiek_skip_kontrahent_id,
            this.dtg_str_wiek_skip_symbol,
            this.dtg_str_wiek_skip_nazwa,
            this.dtg_str_wiek_skip_nip,
            this.dtg_str_wiek_skip_del});
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Text = "Pomijani kontrahenci";
            this.btn_str_wiek_skip_add.Name = "btn_str_wiek_skip_add";
            this.btn_str_wiek_skip_add.Text = "Dodaj";
            this.tabp_automat.Name = "tabp_automat";
            this.tabp_automat.Text = "Automaty";
            this.tabp_automat.UseVisualStyleBackColor = true;
            this.dtg_automat.Name = "dtg_automat";
            this.dtg_automat.AllowUserToAddRows = false;
            this.dtg_automat.AllowUserToDeleteRows = false;
            this.dtg_automat.RowHeadersVisible = false;
            this.dtg_automat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_automat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_automat_automat_id,
            this.dtg_automat_plan_id,
            this.dtg_automat_czy_blad,
            this.dtg_automat_aktywny,
            this.dtg_automat_nazwa,
            this.dtg_automat_finplan,
            this.dtg_automat_czy_dowod,
            this.dtg_automat_czy_pozycja,
            this.dtg_automat_sort});
            this.dtg_automatpoz.Name = "dtg_automatpoz";
            this.dtg_automatpoz.AllowUserToAddRows = false;
            this.dtg_automatpoz.AllowUserToDeleteRows = false;
            this.dtg_automatpoz.RowHeadersVisible = false;
            this.dtg_automatpoz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_automatpoz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_automatpoz_automat_poz_id,
            this.dtg_automatpoz_blad,
            this.dtg_automatpoz_blad_info,
            this.dtg_automatpoz_konto_wn,
            this.dtg_automatpoz_konto_ma,
            this.dtg_automatpoz_opis,
            this.dtg_automatpoz_wyrazenie,
            this.dtg_automatpoz_wartosc,
            this.dtg_automatpoz_czy_reszta});
            this.dtg_automatzmn.Name = "dtg_automatzmn";
            this.dtg_automatzmn.AllowUserToAddRows = false;
            this.dtg_automatzmn.AllowUserToDeleteRows = false;
            this.dtg_automatzmn.RowHeadersVisible = false;
            this.dtg_automatzmn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_automatzmn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_automatzmn_automat_zmn_id,
            this.dtg_automatzmn_zmienna,
            this.dtg_automatzmn_funkcja,
            this.dtg_automatzmn_konto,
            this.dtg_automatzmn_czy_robocze});
            this.tabControl2.Name = "tabControl2";
            this.tabp_automatzmn.Name = "tabp_automatzmn";
            this.tabp_automatzmn.Text = "Zmienne";
            this.tabp_automatzmn.UseVisualStyleBackColor = true;
            this.tabp_automatpoz.Name = "tabp_automatpoz";
            this.tabp_automatpoz.Text = "Pozycje";
            this.tabp_automatpoz.UseVisualStyleBackColor = true;
            this.label3.Name = "label3";
            this.label3.Text = "";
            this.label3.AutoSize = true;
            this.tabp_obizmn.Name = "tabp_obizmn";
            this.tabp_obizmn.Text = "Zmienne obiektów";
            this.tabp_obizmn.UseVisualStyleBackColor = true;
            this.dtg_obizmn.Name = "dtg_obizmn";
            this.dtg_obizmn.AllowUserToAddRows = false;
            this.dtg_obizmn.AllowUserToDeleteRows = false;
            this.dtg_obizmn.RowHeadersVisible = false;
            this.dtg_obizmn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_obizmn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_obizmn_zmienna_id,
            this.dtg_obizmn_obiekt_id,
            this.dtg_obizmn_aktywny,
            this.dtg_obizmn_nazwa,
            this.dtg_obizmn_funkcja});
            this.tab_obiekt.Name = "tab_obiekt";
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.label4.Name = "label4";
            this.label4.Text = "";
            this.label4.AutoSize = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.btn_automat_sta.Name = "btn_automat_sta";
            this.btn_automat_sta.Text = "Statystyka";
            this.tabControl1.SelectedIndexChanged += this.tabControl1_SelectedIndexChanged;
            this.dtg_typy.SelectionChanged += this.dtg_typy_SelectionChanged;
            this.dtg_typy.Enter += this.dtg_typy_Enter;
            this.dtg_typy.MouseClick += this.dtg_typy_MouseClick;
            this.dtg_typy.RowPrePaint += this.dtg_typy_RowPrePaint;
            this.dtg_typ_uprawnieni.DragDrop += this.dtg_typ_uprawnieni_DragDrop;
            this.dtg_typ_uprawnieni.AllowDrop = true;
            this.dtg_typ_uprawnieni.DragEnter += this.dtg_typ_uprawnieni_DragEnter;
            this.dtg_typ_uprawnieni.MouseDown += this.dtg_typ_uprawnieni_MouseDown;
            this.dtg_typ_uprawnieni.RowPrePaint += this.dtg_typ_uprawnieni_RowPrePaint;
            this.dtg_typ_bez.RowPrePaint += this.dtg_typ_bez_RowPrePaint;
            this.dtg_folder_lst.MouseClick += this.dtg_folder_lst_MouseClick;
            this.dtg_folder_lst.SelectionChanged += this.dtg_folder_lst_SelectionChanged;
            this.dtg_folder_lst.Enter += this.dtg_folder_lst_Enter;
            this.dtg_folder_uprawnieni.MouseDown += this.dtg_folder_uprawnieni_MouseDown;
            this.dtg_folder_uprawnieni.DragDrop += this.dtg_folder_uprawnieni_DragDrop;
            this.dtg_folder_uprawnieni.AllowDrop = true;
            this.dtg_folder_uprawnieni.DragEnter += this.dtg_folder_uprawnieni_DragEnter;
            this.dtg_dziennik.Enter += this.dtg_dziennik_Enter;
            this.dtg_dziennik.MouseClick += this.dtg_dziennik_MouseClick;
            this.dtg_dziennik.RowPrePaint += this.dtg_dziennik_RowPrePaint;
            this.dtg_str_wiek.Enter += this.dtg_str_wiek_Enter;
            this.dtg_str_wiek.MouseClick += this.dtg_str_wiek_MouseClick;
            this.dtg_str_wiek.RowPrePaint += this.dtg_str_wiek_RowPrePaint;
            this.dtg_str_wiek_skip.Enter += this.dtg_str_wiek_skip_Enter;
            this.dtg_str_wiek_skip.CellClick += this.dtg_str_wiek_skip_CellClick;
            this.dtg_str_wiek_skip.CellPainting += this.dtg_str_wiek_skip_CellPainting;
            this.dtg_str_wiek_skip.RowPrePaint += this.dtg_str_wiek_skip_RowPrePaint;
            this.dtg_obizmn.SelectionChanged += this.dtg_obizmn_SelectionChanged;
            this.dtg_obizmn.Enter += this.dtg_obizmn_Enter;
            this.dtg_obizmn.MouseClick += this.dtg_obizmn_MouseClick;
            this.dtg_obizmn.MouseDoubleClick += this.dtg_obizmn_MouseDoubleClick;
            this.dtg_obizmn.RowPrePaint += this.dtg_obizmn_RowPrePaint;
            this.btn_str_wiek_skip_add.Click += this.btn_str_wiek_skip_add_Click;
            this.dtg_automat.SelectionChanged += this.dtg_automat_SelectionChanged;
            this.dtg_automat.Enter += this.dtg_automat_Enter;
            this.dtg_automat.MouseClick += this.dtg_automat_MouseClick;
            this.dtg_automat.MouseDoubleClick += this.dtg_automat_MouseDoubleClick;
            this.dtg_automat.RowPrePaint += this.dtg_automat_RowPrePaint;
            this.dtg_automatpoz.SelectionChanged += this.dtg_automatpoz_SelectionChanged;
            this.dtg_automatpoz.Enter += this.dtg_automatpoz_Enter;
            this.dtg_automatpoz.MouseClick += this.dtg_automatpoz_MouseClick;
            this.dtg_automatpoz.MouseDoubleClick += this.dtg_automatpoz_MouseDoubleClick;
            this.dtg_automatpoz.RowPrePaint += this.dtg_automatpoz_RowPrePaint;
            this.dtg_automatzmn.SelectionChanged += this.dtg_automatzmn_SelectionChanged;
            this.dtg_automatzmn.Enter += this.dtg_automatzmn_Enter;
            this.dtg_automatzmn.MouseClick += this.dtg_automatzmn_MouseClick;
            this.dtg_automatzmn.MouseDoubleClick += this.dtg_automatzmn_MouseDoubleClick;
            this.dtg_automatzmn.RowPrePaint += this.dtg_automatzmn_RowPrePaint;
            this.btn_automat_sta.Click += this.btn_automat_sta_Click;
            this.tab_obiekt.SelectedIndexChanged += this.tab_obiekt_SelectedIndexChanged;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "frm_fin_definicje";
            this.Text = "Definicje księgowe";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_obizmn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_automatzmn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_automatpoz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_automat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_str_wiek_skip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_str_wiek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_dziennik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_typ_uprawnieni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_typ_bez)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_folder_bez_uprawnien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_folder_uprawnieni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_typy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_folder_lst)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
