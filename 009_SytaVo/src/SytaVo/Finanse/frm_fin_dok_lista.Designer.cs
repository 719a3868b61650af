using System.Windows.Forms;
using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.Finanse
{
    partial class frm_fin_dok_lista
    {
        // The form's controls in the plainest layout.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtg_lista = new ZenriBex.RalberiaGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_poz = new System.Windows.Forms.DataGridView();
            this.filtr_data_dok = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_symbol = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_opis = new SytaVo.Controls.GridFiltrTextBox();
            this.lbl_liczba = new System.Windows.Forms.Label();
            this.txt_data_ins = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_plan_kont = new ZenriBex.RalberiaCombo();
            this.dtp_filtr_data_do = new SytaVo.Controls.DateTimePicker();
            this.dtp_filtr_data_od = new SytaVo.Controls.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtg_folder = new System.Windows.Forms.DataGridView();
            this.filtr_czy_dekret = new SytaVo.Controls.BiznesCheckBox();
            this.poz_opis = new System.Windows.Forms.TextBox();
            this.poz_kurs = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.poz_waluta = new ZenriBex.RalberiaCombo();
            this.poz_kwota = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.poz_konto_ma = new SytaVo.Controls.TextBoxKonto();
            this.poz_konto_wn = new SytaVo.Controls.TextBoxKonto();
            this.lbl_suma_ma = new System.Windows.Forms.Label();
            this.lbl_suma_wn = new System.Windows.Forms.Label();
            this.filtr_identyfikator = new SytaVo.Controls.GridFiltrTextBox();
            this.poz_czy_zaplata = new SytaVo.Controls.BiznesCheckBox();
            this.poz_data_pla = new SytaVo.Controls.DateTimePicker();
            this.poz_data_dok = new SytaVo.Controls.DateTimePicker();
            this.poz_identyfikator = new System.Windows.Forms.TextBox();
            this.lbl_poz_blad_info = new System.Windows.Forms.Label();
            this.filtr_status = new SytaVo.Controls.GridFiltrTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_lista_nr_dk_ks = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtg_folder_lst_folder_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_folder_lst_ikona = new System.Windows.Forms.DataGridViewImageColumn();
            this.dtg_folder_lst_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_folder_lst_aktywny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_folder_lst_findoktyp_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_data_typ = new System.Windows.Forms.ComboBox();
            this.poz_data_ope = new SytaVo.Controls.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_kwota_w_wal = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.poz_kwota_pln = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.chb_filtr_czy_rkurs = new SytaVo.Controls.BiznesCheckBox();
            this.poz_czy_rozrach_skip = new SytaVo.Controls.BiznesCheckBox();
            this.btn_brak = new System.Windows.Forms.Button();
            this.lbl_suma_ma_p = new System.Windows.Forms.Label();
            this.lbl_suma_ma_b = new System.Windows.Forms.Label();
            this.lbl_suma_wn_b = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_suma_wn_p = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer1 = new SytaVo.Controls.BiznesSplitContainer();
            this.lbl_poz_ilosc = new System.Windows.Forms.Label();
            this.poz_ilosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
            this.lbl_poz_data_usr_mod = new System.Windows.Forms.Label();
            this.dtg_poz_findok_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_findokpoz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_konto_wn_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_konto_ma_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_wn_ok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_ma_ok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_pozabilans_wn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_pozabilans_ma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_waluta_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_blad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_blad_info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_kurs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_data_mod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_usr_mod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_nrpoz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_konto_wn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_konto_ma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_kwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_kwota_pln = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_identyfikator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_data_dok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_data_ksi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_data_ope = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_zaplata = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_poz_data_pla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_waluta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_rozrch_skip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_konto_ma_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_konto_wn_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_konto_wn_X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_konto_ma_X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_dirty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_findoktyp = new SytaVo.Controls.GridFiltrTextBox();
            this.lbl_ksefnr = new System.Windows.Forms.Label();
            this.dtg_lista_findok_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_zaplata = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_rkurs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_dok_bz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_status_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dok_obiekt_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dok_dokumnet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ksefnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_findoktyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_identyfikator = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dtg_lista_data_dok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ksi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ope = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_mod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_dekret = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_blad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_suma_wn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_suma_ma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_suma_wn_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_suma_ma_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_suma_wn_p = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_suma_ma_p = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_symbol_dk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_numer_dk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_numer_fn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_usr_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_usr_ksi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_folder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kwota_pln)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poz_ilosc)).BeginInit();
            this.SuspendLayout();
            this.dtg_folder_lst_folder_id.Name = "dtg_folder_lst_folder_id";
            this.dtg_folder_lst_folder_id.DataPropertyName = "lst_folder_id";
            this.dtg_folder_lst_folder_id.HeaderText = "lst_folder_id";
            this.dtg_folder_lst_folder_id.Visible = false;
            this.dtg_folder_lst_ikona.Name = "dtg_folder_lst_ikona";
            this.dtg_folder_lst_ikona.HeaderText = "lst_ikona";
            this.dtg_folder_lst_nazwa.Name = "dtg_folder_lst_nazwa";
            this.dtg_folder_lst_nazwa.DataPropertyName = "lst_nazwa";
            this.dtg_folder_lst_nazwa.HeaderText = "lst_nazwa";
            this.dtg_folder_lst_aktywny.Name = "dtg_folder_lst_aktywny";
            this.dtg_folder_lst_aktywny.DataPropertyName = "lst_aktywny";
            this.dtg_folder_lst_aktywny.HeaderText = "lst_aktywny";
            this.dtg_folder_lst_findoktyp_id.Name = "dtg_folder_lst_findoktyp_id";
            this.dtg_folder_lst_findoktyp_id.DataPropertyName = "lst_findoktyp_id";
            this.dtg_folder_lst_findoktyp_id.HeaderText = "lst_findoktyp_id";
            this.dtg_folder_lst_findoktyp_id.Visible = false;
            this.dtg_poz_findok_id.Name = "dtg_poz_findok_id";
            this.dtg_poz_findok_id.DataPropertyName = "findok_id";
            this.dtg_poz_findok_id.HeaderText = "findok_id";
            this.dtg_poz_findok_id.Visible = false;
            this.dtg_poz_findokpoz_id.Name = "dtg_poz_findokpoz_id";
            this.dtg_poz_findokpoz_id.DataPropertyName = "findokpoz_id";
            this.dtg_poz_findokpoz_id.HeaderText = "findokpoz_id";
            this.dtg_poz_findokpoz_id.Visible = false;
            this.dtg_poz_konto_wn_id.Name = "dtg_poz_konto_wn_id";
            this.dtg_poz_konto_wn_id.DataPropertyName = "konto_wn_id";
            this.dtg_poz_konto_wn_id.HeaderText = "konto_wn_id";
            this.dtg_poz_konto_wn_id.Visible = false;
            this.dtg_poz_konto_ma_id.Name = "dtg_poz_konto_ma_id";
            this.dtg_poz_konto_ma_id.DataPropertyName = "konto_ma_id";
            this.dtg_poz_konto_ma_id.HeaderText = "konto_ma_id";
            this.dtg_poz_konto_ma_id.Visible = false;
            this.dtg_poz_czy_wn_ok.Name = "dtg_poz_czy_wn_ok";
            this.dtg_poz_czy_wn_ok.DataPropertyName = "czy_wn_ok";
            this.dtg_poz_czy_wn_ok.HeaderText = "czy_wn_ok";
            this.dtg_poz_czy_ma_ok.Name = "dtg_poz_czy_ma_ok";
            this.dtg_poz_czy_ma_ok.DataPropertyName = "czy_ma_ok";
            this.dtg_poz_czy_ma_ok.HeaderText = "czy_ma_ok";
            this.dtg_poz_czy_pozabilans_wn.Name = "dtg_poz_czy_pozabilans_wn";
            this.dtg_poz_czy_pozabilans_wn.DataPropertyName = "czy_pozabilans_wn";
            this.dtg_poz_czy_pozabilans_wn.HeaderText = "czy_pozabilans_wn";
            this.dtg_poz_czy_pozabilans_ma.Name = "dtg_poz_czy_pozabilans_ma";
            this.dtg_poz_czy_pozabilans_ma.DataPropertyName = "czy_pozabilans_ma";
            this.dtg_poz_czy_pozabilans_ma.HeaderText = "czy_pozabilans_ma";
            this.dtg_poz_czy_ilosc.Name = "dtg_poz_czy_ilosc";
            this.dtg_poz_czy_ilosc.DataPropertyName = "czy_ilosc";
            this.dtg_poz_czy_ilosc.HeaderText = "czy_ilosc";
            this.dtg_poz_waluta_id.Name = "dtg_poz_waluta_id";
            this.dtg_poz_waluta_id.DataPropertyName = "waluta_id";
            this.dtg_poz_waluta_id.HeaderText = "waluta_id";
            this.dtg_poz_waluta_id.Visible = false;
            this.dtg_poz_blad.Name = "dtg_poz_blad";
            this.dtg_poz_blad.DataPropertyName = "blad";
            this.dtg_poz_blad.HeaderText = "blad";
            this.dtg_poz_blad_info.Name = "dtg_poz_blad_info";
            this.dtg_poz_blad_info.DataPropertyName = "blad_info";
            this.dtg_poz_blad_info.HeaderText = "blad_info";
            this.dtg_poz_kurs.Name = "dtg_poz_kurs";
            this.dtg_poz_kurs.DataPropertyName = "kurs";
            this.dtg_poz_kurs.HeaderText = "kurs";
            this.dtg_poz_data_mod.Name = "dtg_poz_data_mod";
            this.dtg_poz_data_mod.DataPropertyName = "data_mod";
            this.dtg_poz_data_mod.HeaderText = "data_mod";
            this.dtg_poz_usr_mod.Name = "dtg_poz_usr_mod";
            this.dtg_poz_usr_mod.DataPropertyName = "usr_mod";
            this.dtg_poz_usr_mod.HeaderText = "usr_mod";
            this.dtg_poz_nrpoz.Name = "dtg_poz_nrpoz";
            this.dtg_poz_nrpoz.DataPropertyName = "nrpoz";
            this.dtg_poz_nrpoz.HeaderText = "nrpoz";
            this.dtg_poz_konto_wn.Name = "dtg_poz_konto_wn";
            this.dtg_poz_konto_wn.DataPropertyName = "konto_wn";
            this.dtg_poz_konto_wn.HeaderText = "konto_wn";
            this.dtg_poz_konto_ma.Name = "dtg_poz_konto_ma";
            this.dtg_poz_konto_ma.DataPropertyName = "konto_ma";
            this.dtg_poz_konto_ma.HeaderText = "konto_ma";
            this.dtg_poz_kwota.Name = "dtg_poz_kwota";
            this.dtg_poz_kwota.DataPropertyName = "kwota";
            this.dtg_poz_kwota.HeaderText = "kwota";
            this.dtg_poz_kwota_pln.Name = "dtg_poz_kwota_pln";
            this.dtg_poz_kwota_pln.DataPropertyName = "kwota_pln";
            this.dtg_poz_kwota_pln.HeaderText = "kwota_pln";
            this.dtg_poz_identyfikator.Name = "dtg_poz_identyfikator";
            this.dtg_poz_identyfikator.DataPropertyName = "identyfikator";
            this.dtg_poz_identyfikator.HeaderText = "identyfikator";
            this.dtg_poz_data_dok.Name = "dtg_poz_data_dok";
            this.dtg_poz_data_dok.DataPropertyName = "data_dok";
            this.dtg_poz_data_dok.HeaderText = "data_dok";
            this.dtg_poz_data_ksi.Name = "dtg_poz_data_ksi";
            this.dtg_poz_data_ksi.DataPropertyName = "data_ksi";
            this.dtg_poz_data_ksi.HeaderText = "data_ksi";
            this.dtg_poz_data_ope.Name = "dtg_poz_data_ope";
            this.dtg_poz_data_ope.DataPropertyName = "data_ope";
            this.dtg_poz_data_ope.HeaderText = "data_ope";
            this.dtg_poz_czy_zaplata.Name = "dtg_poz_czy_zaplata";
            this.dtg_poz_czy_zaplata.DataPropertyName = "czy_zaplata";
            this.dtg_poz_czy_zaplata.HeaderText = "czy_zaplata";
            this.dtg_poz_data_pla.Name = "dtg_poz_data_pla";
            this.dtg_poz_data_pla.DataPropertyName = "data_pla";
            this.dtg_poz_data_pla.HeaderText = "data_pla";
            this.dtg_poz_opis.Name = "dtg_poz_opis";
            this.dtg_poz_opis.DataPropertyName = "opis";
            this.dtg_poz_opis.HeaderText = "opis";
            this.dtg_poz_ilosc.Name = "dtg_poz_ilosc";
            this.dtg_poz_ilosc.DataPropertyName = "ilosc";
            this.dtg_poz_ilosc.HeaderText = "ilosc";
            this.dtg_poz_waluta.Name = "dtg_poz_waluta";
            this.dtg_poz_waluta.DataPropertyName = "waluta";
            this.dtg_poz_waluta.HeaderText = "waluta";
            this.dtg_poz_czy_rozrch_skip.Name = "dtg_poz_czy_rozrch_skip";
            this.dtg_poz_czy_rozrch_skip.DataPropertyName = "czy_rozrch_skip";
            this.dtg_poz_czy_rozrch_skip.HeaderText = "czy_rozrch_skip";
            this.dtg_poz_konto_ma_nazwa.Name = "dtg_poz_konto_ma_nazwa";
            this.dtg_poz_konto_ma_nazwa.DataPropertyName = "konto_ma_nazwa";
            this.dtg_poz_konto_ma_nazwa.HeaderText = "konto_ma_nazwa";
            this.dtg_poz_konto_wn_nazwa.Name = "dtg_poz_konto_wn_nazwa";
            this.dtg_poz_konto_wn_nazwa.DataPropertyName = "konto_wn_nazwa";
            this.dtg_poz_konto_wn_nazwa.HeaderText = "konto_wn_nazwa";
            this.dtg_poz_konto_wn_X.Name = "dtg_poz_konto_wn_X";
            this.dtg_poz_konto_wn_X.DataPropertyName = "konto_wn_X";
            this.dtg_poz_konto_wn_X.HeaderText = "konto_wn_X";
            this.dtg_poz_konto_ma_X.Name = "dtg_poz_konto_ma_X";
            this.dtg_poz_konto_ma_X.DataPropertyName = "konto_ma_X";
            this.dtg_poz_konto_ma_X.HeaderText = "konto_ma_X";
            this.dtg_poz_dirty.Name = "dtg_poz_dirty";
            this.dtg_poz_dirty.DataPropertyName = "dirty";
            this.dtg_poz_dirty.HeaderText = "dirty";
            this.dtg_lista_findok_id.Name = "dtg_lista_findok_id";
            this.dtg_lista_findok_id.DataPropertyName = "findok_id";
            this.dtg_lista_findok_id.HeaderText = "findok_id";
            this.dtg_lista_findok_id.Visible = false;
            this.dtg_lista_czy_zaplata.Name = "dtg_lista_czy_zaplata";
            this.dtg_lista_czy_zaplata.DataPropertyName = "czy_zaplata";
            this.dtg_lista_czy_zaplata.HeaderText = "czy_zaplata";
            this.dtg_lista_czy_rkurs.Name = "dtg_lista_czy_rkurs";
            this.dtg_lista_czy_rkurs.DataPropertyName = "czy_rkurs";
            this.dtg_lista_czy_rkurs.HeaderText = "czy_rkurs";
            this.dtg_lista_czy_dok_bz.Name = "dtg_lista_czy_dok_bz";
            this.dtg_lista_czy_dok_bz.DataPropertyName = "czy_dok_bz";
            this.dtg_lista_czy_dok_bz.HeaderText = "czy_dok_bz";
            this.dtg_lista_status_id.Name = "dtg_lista_status_id";
            this.dtg_lista_status_id.DataPropertyName = "status_id";
            this.dtg_lista_status_id.HeaderText = "status_id";
            this.dtg_lista_status_id.Visible = false;
            this.dtg_lista_kolor.Name = "dtg_lista_kolor";
            this.dtg_lista_kolor.DataPropertyName = "kolor";
            this.dtg_lista_kolor.HeaderText = "kolor";
            this.dtg_lista_dok_obiekt_id.Name = "dtg_lista_dok_obiekt_id";
            this.dtg_lista_dok_obiekt_id.DataPropertyName = "dok_obiekt_id";
            this.dtg_lista_dok_obiekt_id.HeaderText = "dok_obiekt_id";
            this.dtg_lista_dok_obiekt_id.Visible = false;
            this.dtg_lista_dok_dokumnet_id.Name = "dtg_lista_dok_dokumnet_id";
            this.dtg_lista_dok_dokumnet_id.DataPropertyName = "dok_dokumnet_id";
            this.dtg_lista_dok_dokumnet_id.HeaderText = "dok_dokumnet_id";
            this.dtg_lista_dok_dokumnet_id.Visible = false;
            this.dtg_lista_ksefnr.Name = "dtg_lista_ksefnr";
            this.dtg_lista_ksefnr.DataPropertyName = "ksefnr";
            this.dtg_lista_ksefnr.HeaderText = "ksefnr";
            this.dtg_lista_status.Name = "dtg_lista_status";
            this.dtg_lista_status.DataPropertyName = "status";
            this.dtg_lista_status.HeaderText = "status";
            this.dtg_lista_findoktyp.Name = "dtg_lista_findoktyp";
            this.dtg_lista_findoktyp.DataPropertyName = "findoktyp";
            this.dtg_lista_findoktyp.HeaderText = "findoktyp";
            this.dtg_lista_symbol.Name = "dtg_lista_symbol";
            this.dtg_lista_symbol.DataPropertyName = "symbol";
            this.dtg_lista_symbol.HeaderText = "symbol";
            this.dtg_lista_identyfikator.Name = "dtg_lista_identyfikator";
            this.dtg_lista_identyfikator.DataPropertyName = "identyfikator";
            this.dtg_lista_identyfikator.HeaderText = "identyfikator";
            this.dtg_lista_data_dok.Name = "dtg_lista_data_dok";
            this.dtg_lista_data_dok.DataPropertyName = "data_dok";
            this.dtg_lista_data_dok.HeaderText = "data_dok";
            this.dtg_lista_data_ksi.Name = "dtg_lista_data_ksi";
            this.dtg_lista_data_ksi.DataPropertyName = "data_ksi";
            this.dtg_lista_data_ksi.HeaderText = "data_ksi";
            this.dtg_lista_data_ope.Name = "dtg_lista_data_ope";
            this.dtg_lista_data_ope.DataPropertyName = "data_ope";
            this.dtg_lista_data_ope.HeaderText = "data_ope";
            this.dtg_lista_data_ins.Name = "dtg_lista_data_ins";
            this.dtg_lista_data_ins.DataPropertyName = "data_ins";
            this.dtg_lista_data_ins.HeaderText = "data_ins";
            this.dtg_lista_data_mod.Name = "dtg_lista_data_mod";
            this.dtg_lista_data_mod.DataPropertyName = "data_mod";
            this.dtg_lista_data_mod.HeaderText = "data_mod";
            this.dtg_lista_czy_dekret.Name = "dtg_lista_czy_dekret";
            this.dtg_lista_czy_dekret.DataPropertyName = "czy_dekret";
            this.dtg_lista_czy_dekret.HeaderText = "czy_dekret";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "opis";
            this.dtg_lista_blad.Name = "dtg_lista_blad";
            this.dtg_lista_blad.DataPropertyName = "blad";
            this.dtg_lista_blad.HeaderText = "blad";
            this.dtg_lista_suma_wn.Name = "dtg_lista_suma_wn";
            this.dtg_lista_suma_wn.DataPropertyName = "suma_wn";
            this.dtg_lista_suma_wn.HeaderText = "suma_wn";
            this.dtg_lista_suma_ma.Name = "dtg_lista_suma_ma";
            this.dtg_lista_suma_ma.DataPropertyName = "suma_ma";
            this.dtg_lista_suma_ma.HeaderText = "suma_ma";
            this.dtg_lista_suma_wn_b.Name = "dtg_lista_suma_wn_b";
            this.dtg_lista_suma_wn_b.DataPropertyName = "suma_wn_b";
            this.dtg_lista_suma_wn_b.HeaderText = "suma_wn_b";
            this.dtg_lista_suma_ma_b.Name = "dtg_lista_suma_ma_b";
            this.dtg_lista_suma_ma_b.DataPropertyName = "suma_ma_b";
            this.dtg_lista_suma_ma_b.HeaderText = "suma_ma_b";
            this.dtg_lista_suma_wn_p.Name = "dtg_lista_suma_wn_p";
            this.dtg_lista_suma_wn_p.DataPropertyName = "suma_wn_p";
            this.dtg_lista_suma_wn_p.HeaderText = "suma_wn_p";
            this.dtg_lista_suma_ma_p.Name = "dtg_lista_suma_ma_p";
            this.dtg_lista_suma_ma_p.DataPropertyName = "suma_ma_p";
            this.dtg_lista_suma_ma_p.HeaderText = "suma_ma_p";
            this.dtg_lista_symbol_dk.Name = "dtg_lista_symbol_dk";
            this.dtg_lista_symbol_dk.DataPropertyName = "symbol_dk";
            this.dtg_lista_symbol_dk.HeaderText = "symbol_dk";
            this.dtg_lista_numer_dk.Name = "dtg_lista_numer_dk";
            this.dtg_lista_numer_dk.DataPropertyName = "numer_dk";
            this.dtg_lista_numer_dk.HeaderText = "numer_dk";
            this.dtg_lista_numer_fn.Name = "dtg_lista_numer_fn";
            this.dtg_lista_numer_fn.DataPropertyName = "numer_fn";
            this.dtg_lista_numer_fn.HeaderText = "numer_fn";
            this.dtg_lista_usr_ins.Name = "dtg_lista_usr_ins";
            this.dtg_lista_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_lista_usr_ins.HeaderText = "usr_ins";
            this.dtg_lista_usr_ksi.Name = "dtg_lista_usr_ksi";
            this.dtg_lista_usr_ksi.DataPropertyName = "usr_ksi";
            this.dtg_lista_usr_ksi.HeaderText = "usr_ksi";
            this.filtr_data_dok.DataGridViewColumn = this.dtg_lista_data_dok;
            this.filtr_symbol.DataGridViewColumn = this.dtg_lista_symbol;
            this.filtr_opis.DataGridViewColumn = this.dtg_lista_opis;
            this.filtr_identyfikator.DataGridViewColumn = this.dtg_lista_identyfikator;
            this.filtr_status.DataGridViewColumn = this.dtg_lista_status;
            this.filtr_findoktyp.DataGridViewColumn = this.dtg_lista_findoktyp;
            this.dtg_lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.dtg_lista);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Height = 75;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.dtg_folder.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtg_folder.Width = 180;
            this.splitContainer1.Panel1.Controls.Add(this.dtg_folder);
            this.dtg_poz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Panel2.Controls.Add(this.dtg_poz);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Height = 150;
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            System.Windows.Forms.FlowLayoutPanel flow1 = new System.Windows.Forms.FlowLayoutPanel();
            flow1.Dock = System.Windows.Forms.DockStyle.Top;
            flow1.AutoSize = true;
            flow1.Controls.Add(this.filtr_data_dok);
            flow1.Controls.Add(this.filtr_symbol);
            flow1.Controls.Add(this.filtr_opis);
            flow1.Controls.Add(this.lbl_liczba);
            flow1.Controls.Add(this.label1);
            flow1.Controls.Add(this.cmb_plan_kont);
            flow1.Controls.Add(this.dtp_filtr_data_do);
            flow1.Controls.Add(this.dtp_filtr_data_od);
            flow1.Controls.Add(this.label3);
            flow1.Controls.Add(this.label2);
            flow1.Controls.Add(this.filtr_czy_dekret);
            flow1.Controls.Add(this.filtr_identyfikator);
            flow1.Controls.Add(this.filtr_status);
            flow1.Controls.Add(this.filtr_data_typ);
            flow1.Controls.Add(this.chb_filtr_czy_rkurs);
            flow1.Controls.Add(this.filtr_findoktyp);
            this.groupBox2.Controls.Add(flow1);
            System.Windows.Forms.FlowLayoutPanel flow2 = new System.Windows.Forms.FlowLayoutPanel();
            flow2.Dock = System.Windows.Forms.DockStyle.Top;
            flow2.AutoSize = true;
            flow2.Controls.Add(this.txt_data_ins);
            flow2.Controls.Add(this.poz_opis);
            flow2.Controls.Add(this.poz_kurs);
            flow2.Controls.Add(this.poz_waluta);
            flow2.Controls.Add(this.poz_kwota);
            flow2.Controls.Add(this.poz_konto_ma);
            flow2.Controls.Add(this.poz_konto_wn);
            flow2.Controls.Add(this.lbl_suma_ma);
            flow2.Controls.Add(this.lbl_suma_wn);
            flow2.Controls.Add(this.poz_czy_zaplata);
            flow2.Controls.Add(this.poz_data_pla);
            flow2.Controls.Add(this.poz_data_dok);
            flow2.Controls.Add(this.poz_identyfikator);
            flow2.Controls.Add(this.lbl_poz_blad_info);
            flow2.Controls.Add(this.label4);
            flow2.Controls.Add(this.label5);
            flow2.Controls.Add(this.lbl_lista_nr_dk_ks);
            flow2.Controls.Add(this.label8);
            flow2.Controls.Add(this.poz_data_ope);
            flow2.Controls.Add(this.label17);
            flow2.Controls.Add(this.label16);
            flow2.Controls.Add(this.label15);
            flow2.Controls.Add(this.label14);
            flow2.Controls.Add(this.label13);
            flow2.Controls.Add(this.label12);
            flow2.Controls.Add(this.lbl_kwota_w_wal);
            flow2.Controls.Add(this.label10);
            flow2.Controls.Add(this.label9);
            flow2.Controls.Add(this.label18);
            flow2.Controls.Add(this.poz_kwota_pln);
            flow2.Controls.Add(this.poz_czy_rozrach_skip);
            flow2.Controls.Add(this.btn_brak);
            flow2.Controls.Add(this.lbl_suma_ma_p);
            flow2.Controls.Add(this.lbl_suma_ma_b);
            flow2.Controls.Add(this.lbl_suma_wn_b);
            flow2.Controls.Add(this.label11);
            flow2.Controls.Add(this.lbl_suma_wn_p);
            flow2.Controls.Add(this.label7);
            flow2.Controls.Add(this.label6);
            flow2.Controls.Add(this.lbl_poz_ilosc);
            flow2.Controls.Add(this.poz_ilosc);
            flow2.Controls.Add(this.lbl_poz_data_usr_mod);
            flow2.Controls.Add(this.lbl_ksefnr);
            this.groupBox1.Controls.Add(flow2);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.splitContainer1);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_findok_id,
            this.dtg_lista_czy_zaplata,
            this.dtg_lista_czy_rkurs,
            this.dtg_lista_czy_dok_bz,
            this.dtg_lista_status_id,
            this.dtg_lista_kolor,
            this.dtg_lista_dok_obiekt_id,
            this.dtg_lista_dok_dokumnet_id,
            this.dtg_lista_ksefnr,
            this.dtg_lista_status,
            this.dtg_lista_findoktyp,
            this.dtg_lista_symbol,
            this.dtg_lista_identyfikator,
            this.dtg_lista_data_dok,
            this.dtg_lista_data_ksi,
            this.dtg_lista_data_ope,
            this.dtg_lista_data_ins,
            this.dtg_lista_data_mod,
            this.dtg_lista_czy_dekret,
            this.dtg_lista_opis,
            this.dtg_lista_blad,
            this.dtg_lista_suma_wn,
            this.dtg_lista_suma_ma,
            this.dtg_lista_suma_wn_b,
            this.dtg_lista_suma_ma_b,
            this.dtg_lista_suma_wn_p,
            this.dtg_lista_suma_ma_p,
            this.dtg_lista_symbol_dk,
            this.dtg_lista_numer_dk,
            this.dtg_lista_numer_fn,
            this.dtg_lista_usr_ins,
            this.dtg_lista_usr_ksi});
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Pozycja";
            this.dtg_poz.Name = "dtg_poz";
            this.dtg_poz.AllowUserToAddRows = false;
            this.dtg_poz.AllowUserToDeleteRows = false;
            this.dtg_poz.RowHeadersVisible = false;
            this.dtg_poz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_poz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_poz_findok_id,
            this.dtg_poz_findokpoz_id,
            this.dtg_poz_konto_wn_id,
            this.dtg_poz_konto_ma_id,
            this.dtg_poz_czy_wn_ok,
            this.dtg_poz_czy_ma_ok,
            this.dtg_poz_czy_pozabilans_wn,
            this.dtg_poz_czy_pozabilans_ma,
            this.dtg_poz_czy_ilosc,
            this.dtg_poz_waluta_id,
            this.dtg_poz_blad,
            this.dtg_poz_blad_info,
            this.dtg_poz_kurs,
            this.dtg_poz_data_mod,
            this.dtg_poz_usr_mod,
            this.dtg_poz_nrpoz,
            this.dtg_poz_konto_wn,
            this.dtg_poz_konto_ma,
            this.dtg_poz_kwota,
            this.dtg_poz_kwota_pln,
            this.dtg_poz_identyfikator,
            this.dtg_poz_data_dok,
            this.dtg_poz_data_ksi,
            this.dtg_poz_data_ope,
            this.dtg_poz_czy_zaplata,
            this.dtg_poz_data_pla,
            this.dtg_poz_opis,
            this.dtg_poz_ilosc,
            this.dtg_poz_waluta,
            this.dtg_poz_czy_rozrch_skip,
            this.dtg_poz_konto_ma_nazwa,
            this.dtg_poz_konto_wn_nazwa,
            this.dtg_poz_konto_wn_X,
            this.dtg_poz_konto_ma_X,
            this.dtg_poz_dirty});
            this.filtr_data_dok.Name = "filtr_data_dok";
            this.filtr_symbol.Name = "filtr_symbol";
            this.filtr_opis.Name = "filtr_opis";
            this.lbl_liczba.Name = "lbl_liczba";
            this.lbl_liczba.AutoSize = true;
            this.txt_data_ins.Name = "txt_data_ins";
            this.txt_data_ins.AutoSize = true;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Filtr";
            this.label1.Name = "label1";
            this.label1.Text = "Plan kont:";
            this.label1.AutoSize = true;
            this.cmb_plan_kont.Name = "cmb_plan_kont";
            this.dtp_filtr_data_do.Name = "dtp_filtr_data_do";
            this.dtp_filtr_data_od.Name = "dtp_filtr_data_od";
            this.label3.Name = "label3";
            this.label3.Text = "Do:";
            this.label3.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Od:";
            this.label2.AutoSize = true;
            this.dtg_folder.Name = "dtg_folder";
            this.dtg_folder.AllowUserToAddRows = false;
            this.dtg_folder.AllowUserToDeleteRows = false;
            this.dtg_folder.RowHeadersVisible = false;
            this.dtg_folder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_folder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_folder_lst_folder_id,
            this.dtg_folder_lst_ikona,
            this.dtg_folder_lst_nazwa,
            this.dtg_folder_lst_aktywny,
            this.dtg_folder_lst_findoktyp_id});
            this.filtr_czy_dekret.Name = "filtr_czy_dekret";
            this.filtr_czy_dekret.Text = "Zadekretowane";
            this.filtr_czy_dekret.AutoSize = true;
            this.poz_opis.Name = "poz_opis";
            this.poz_kurs.Name = "poz_kurs";
            this.poz_waluta.Name = "poz_waluta";
            this.poz_kwota.Name = "poz_kwota";
            this.poz_konto_ma.Name = "poz_konto_ma";
            this.poz_konto_wn.Name = "poz_konto_wn";
            this.lbl_suma_ma.Name = "lbl_suma_ma";
            this.lbl_suma_ma.AutoSize = true;
            this.lbl_suma_wn.Name = "lbl_suma_wn";
            this.lbl_suma_wn.AutoSize = true;
            this.filtr_identyfikator.Name = "filtr_identyfikator";
            this.poz_czy_zaplata.Name = "poz_czy_zaplata";
            this.poz_czy_zaplata.Text = "Zapłata";
            this.poz_czy_zaplata.AutoSize = true;
            this.poz_data_pla.Name = "poz_data_pla";
            this.poz_data_dok.Name = "poz_data_dok";
            this.poz_identyfikator.Name = "poz_identyfikator";
            this.lbl_poz_blad_info.Name = "lbl_poz_blad_info";
            this.lbl_poz_blad_info.AutoSize = true;
            this.filtr_status.Name = "filtr_status";
            this.label4.Name = "label4";
            this.label4.Text = "Wn:";
            this.label4.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "Ma:";
            this.label5.AutoSize = true;
            this.lbl_lista_nr_dk_ks.Name = "lbl_lista_nr_dk_ks";
            this.lbl_lista_nr_dk_ks.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "Waluta:";
            this.label8.AutoSize = true;
            this.filtr_data_typ.Name = "filtr_data_typ";
            this.poz_data_ope.Name = "poz_data_ope";
            this.label17.Name = "label17";
            this.label17.Text = "Bilans:";
            this.label17.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Text = "Suma Ma:";
            this.label16.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Text = "Suma Wn:";
            this.label15.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Text = "Kwota PLN:";
            this.label14.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Text = "Data pła.:";
            this.label13.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Text = "Data ope.:";
            this.label12.AutoSize = true;
            this.lbl_kwota_w_wal.Name = "lbl_kwota_w_wal";
            this.lbl_kwota_w_wal.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Text = "Identyfikator:";
            this.label10.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.Text = "Opis:";
            this.label9.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Text = "Pozabilans:";
            this.label18.AutoSize = true;
            this.poz_kwota_pln.Name = "poz_kwota_pln";
            this.chb_filtr_czy_rkurs.Name = "chb_filtr_czy_rkurs";
            this.chb_filtr_czy_rkurs.Text = "Różnice kursowe";
            this.chb_filtr_czy_rkurs.AutoSize = true;
            this.poz_czy_rozrach_skip.Name = "poz_czy_rozrach_skip";
            this.poz_czy_rozrach_skip.Text = "Pomiń rozrachunki";
            this.poz_czy_rozrach_skip.AutoSize = true;
            this.btn_brak.Name = "btn_brak";
            this.btn_brak.Text = "Brak";
            this.lbl_suma_ma_p.Name = "lbl_suma_ma_p";
            this.lbl_suma_ma_p.AutoSize = true;
            this.lbl_suma_ma_b.Name = "lbl_suma_ma_b";
            this.lbl_suma_ma_b.AutoSize = true;
            this.lbl_suma_wn_b.Name = "lbl_suma_wn_b";
            this.lbl_suma_wn_b.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Text = "Data dok.:";
            this.label11.AutoSize = true;
            this.lbl_suma_wn_p.Name = "lbl_suma_wn_p";
            this.lbl_suma_wn_p.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "Kurs:";
            this.label7.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Text = "Kwota:";
            this.label6.AutoSize = true;
            this.splitContainer1.Name = "splitContainer1";
            this.lbl_poz_ilosc.Name = "lbl_poz_ilosc";
            this.lbl_poz_ilosc.AutoSize = true;
            this.poz_ilosc.Name = "poz_ilosc";
            this.lbl_poz_data_usr_mod.Name = "lbl_poz_data_usr_mod";
            this.lbl_poz_data_usr_mod.AutoSize = true;
            this.filtr_findoktyp.Name = "filtr_findoktyp";
            this.lbl_ksefnr.Name = "lbl_ksefnr";
            this.lbl_ksefnr.AutoSize = true;
            this.cmb_plan_kont.SelectedValueChanged += this.cmb_plan_kont_SelectedValueChanged;
            this.dtp_filtr_data_od.ValueChanged += this.dtp_filtr_data_od_ValueChanged;
            this.dtp_filtr_data_do.ValueChanged += this.dtp_filtr_data_do_ValueChanged;
            this.dtg_folder.SelectionChanged += this.dtg_folder_SelectionChanged;
            this.dtg_lista.DataBindingComplete += this.dtg_lista_DataBindingComplete;
            this.dtg_lista.SelectionChanged += this.dtg_lista_SelectionChanged;
            this.dtg_lista.CellContentClick += this.dtg_lista_CellContentClick;
            this.dtg_lista.MouseClick += this.dtg_lista_MouseClick;
            this.dtg_lista.MouseDoubleClick += this.dtg_lista_MouseDoubleClick;
            this.dtg_lista.RowPrePaint += this.dtg_lista_RowPrePaint;
            this.dtg_lista.Enter += this.dtg_lista_Enter;
            this.dtg_lista.Leave += this.dtg_lista_Leave;
            this.dtg_poz.SelectionChanged += this.dtg_poz_SelectionChanged;
            this.dtg_poz.MouseClick += this.dtg_poz_MouseClick;
            this.dtg_poz.MouseDoubleClick += this.dtg_poz_MouseDoubleClick;
            this.dtg_poz.RowPrePaint += this.dtg_poz_RowPrePaint;
            this.dtg_poz.DragEnter += this.dtg_poz_DragEnter;
            this.dtg_poz.DragDrop += this.dtg_poz_DragDrop;
            this.dtg_poz.AllowDrop = true;
            this.dtg_poz.Enter += this.dtg_poz_Enter;
            this.dtg_poz.Leave += this.dtg_poz_Leave;
            this.poz_kwota.ValueChanged += this.poz_kwota_ValueChanged;
            this.poz_kwota_pln.ValueChanged += this.poz_kwota_pln_ValueChanged;
            this.poz_kurs.ValueChanged += this.poz_kurs_ValueChanged;
            this.poz_waluta.SelectedValueChanged += this.poz_waluta_SelectedValueChanged;
            this.poz_ilosc.ValueChanged += this.poz_ilosc_ValueChanged;
            this.poz_opis.TextChanged += this.poz_opis_TextChanged;
            this.poz_konto_wn.TextChanged += this.poz_konto_wn_TextChanged;
            this.poz_konto_ma.TextChanged += this.poz_konto_ma_TextChanged;
            this.poz_identyfikator.TextChanged += this.poz_identyfikator_TextChanged;
            this.poz_data_dok.ValueChanged += this.poz_data_dok_ValueChanged;
            this.poz_data_ope.ValueChanged += this.poz_data_ope_ValueChanged;
            this.poz_data_pla.ValueChanged += this.poz_data_pla_ValueChanged;
            this.poz_czy_zaplata.CheckedChanged += this.poz_czy_zaplata_CheckedChanged;
            this.poz_czy_rozrach_skip.CheckedChanged += this.poz_czy_rozrach_skip_CheckedChanged;
            this.dtg_poz.RowLeave += this.dtg_poz_RowLeave;
            this.dtg_poz.CellToolTipTextNeeded += this.dtg_poz_CellToolTipTextNeeded;
            this.poz_opis.KeyPress += this.poz_opis_KeyPress;
            this.poz_czy_zaplata.Enter += this.poz_czy_zaplata_Enter;
            this.filtr_data_typ.SelectedIndexChanged += this.filtr_data_typ_SelectedIndexChanged;
            this.btn_brak.Click += this.btn_brak_Click;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Name = "frm_fin_dok_lista";
            this.Text = "Dokumenty księgowe";
            this.DokTyp = SytaVo.SQL.Obiekt.FinDok;
            this.filtr_data_typ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filtr_data_typ.Items.AddRange(new object[] { "Data dokumentu", "Data księgowania", "Data operacji", "Data wprowadzenia", "Data modyfikacji" });
            this.filtr_czy_dekret.ThreeState = true;
            this.filtr_czy_dekret.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chb_filtr_czy_rkurs.ThreeState = true;
            this.chb_filtr_czy_rkurs.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.filtr_data_typ.SelectedIndex = 0;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.SplitterDistance = 380;
            ((System.ComponentModel.ISupportInitialize)(this.poz_ilosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kwota_pln)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poz_kurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_folder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
