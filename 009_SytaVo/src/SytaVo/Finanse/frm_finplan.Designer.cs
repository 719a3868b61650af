using System.Windows.Forms;
using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.Finanse
{
    partial class frm_finplan
    {
        // The form's controls in the plainest layout.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtg_plan_fin_poz = new TreeGridView();
            this.dtg_plan_fin = new DataGridView();
            this.chb_analityka = new BiznesCheckBox();
            this.chb_walutowe = new BiznesCheckBox();
            this.lbl_waluta = new Label();
            this.label2 = new Label();
            this.lbl_format = new Label();
            this.label7 = new Label();
            this.lbl_skor_nazwa = new Label();
            this.chb_symbol = new BiznesCheckBox();
            this.chb_rozrachunek = new BiznesCheckBox();
            this.lbl_usr = new Label();
            this.tabControl1 = new TabControl();
            this.tabp_poz = new TabPage();
            this.tabp_skor = new TabPage();
            this.dtg_poz = new DataGridView();
            this.dtg_skorowidz_lst = new DataGridView();
            this.chb_plan_poz_czy_platnosc = new BiznesCheckBox();
            this.chb_plan_poz_czy_wieloletnie = new BiznesCheckBox();
            this.chb_plan_poz_czy_wynikowe = new BiznesCheckBox();
            this.chb_plan_poz_czy_ilosciowe = new BiznesCheckBox();
            this.chb_plan_poz_czy_pozabilans = new BiznesCheckBox();
            this.tabp_krgkos = new TabPage();
            this.dtg_krgkos3 = new DataGridView();
            this.dtg_krgkos2 = new DataGridView();
            this.dtg_krgkos1 = new DataGridView();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dtg_skorowidz_lst_skor_id = new DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_plan_id = new DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_czy_system = new DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_symbol = new DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_format = new DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_czy_sql = new DataGridViewCheckBoxColumn();
            this.dtg_skorowidz_lst_czy_archiwum = new DataGridViewCheckBoxColumn();
            this.dtg_skorowidz_lst_sqlexe = new DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_usr_ins = new DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_data_ins = new DataGridViewTextBoxColumn();
            this.dtg_krgkos1_ring_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos1_plan_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos1_plan_poz_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos1_konto = new DataGridViewTextBoxColumn();
            this.dtg_krgkos1_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_krgkos3_ring_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos3_plan_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos3_plan_poz_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos3_konto = new DataGridViewTextBoxColumn();
            this.dtg_krgkos3_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_krgkos2_ring_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos2_plan_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos2_plan_poz_id = new DataGridViewTextBoxColumn();
            this.dtg_krgkos2_konto = new DataGridViewTextBoxColumn();
            this.dtg_krgkos2_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_plan_id = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_okres_od = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_okres_do = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_ks_od = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_ks_do = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_podstawowy = new DataGridViewCheckBoxColumn();
            this.dtg_poz_skor_poz_id = new DataGridViewTextBoxColumn();
            this.dtg_poz_plan_id = new DataGridViewTextBoxColumn();
            this.dtg_poz_skor_id = new DataGridViewTextBoxColumn();
            this.dtg_poz_symbol = new DataGridViewTextBoxColumn();
            this.dtg_poz_konto = new DataGridViewTextBoxColumn();
            this.dtg_poz_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_poz_opis = new DataGridViewTextBoxColumn();
            this.dtg_poz_czy_aktywny = new DataGridViewCheckBoxColumn();
            this.lbl_plan_poz_kr_pd_poz1_nazwa = new Label();
            this.label1 = new Label();
            this.dtg_plan_fin_poz_nazwa_tree = new TreeGridColumn();
            this.dtg_kls_poz_format = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_krgkos_ = new DataGridViewImageColumn();
            this.dtg_plan_fin_poz_kr_pd_poz1_symbol = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_kr_pd_poz2_symbol = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_kr_pd_poz3_symbol = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_symbol = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_kr_pd_poz1_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_kr_pd_poz2_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_kr_pd_poz3_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_krgkos = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_poz_id_nad = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_plan_poz_id = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_aktywny = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_plan_id = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_kr_pd_typ_poz1_id = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_kr_pd_typ_poz2_id = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_kr_pd_typ_poz3_id = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_czy_analityka = new DataGridViewCheckBoxColumn();
            this.dtg_plan_fin_poz_czy_waluta = new DataGridViewCheckBoxColumn();
            this.dtg_plan_fin_poz_waluta_id = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_waluta = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_czy_rozrach = new DataGridViewCheckBoxColumn();
            this.dtg_plan_fin_poz_czy_pozabilans = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_czy_wynikowe = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_czy_wieloletnie = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_czy_ilosciowe = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_czy_platnosc = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_formatAdd = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_konto = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_numer = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_nrmax = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_skor_id = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_skorowidz = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_czy_symbol = new DataGridViewCheckBoxColumn();
            this.dtg_plan_fin_poz_data_ins = new DataGridViewTextBoxColumn();
            this.dtg_plan_fin_poz_usr_ins = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_plan_fin_poz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_plan_fin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_skorowidz_lst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_krgkos3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_krgkos2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_krgkos1)).BeginInit();
            this.SuspendLayout();
            this.dtg_skorowidz_lst_skor_id.Name = "dtg_skorowidz_lst_skor_id";
            this.dtg_skorowidz_lst_skor_id.DataPropertyName = "skor_id";
            this.dtg_skorowidz_lst_skor_id.HeaderText = "skor_id";
            this.dtg_skorowidz_lst_skor_id.Visible = false;
            this.dtg_skorowidz_lst_plan_id.Name = "dtg_skorowidz_lst_plan_id";
            this.dtg_skorowidz_lst_plan_id.DataPropertyName = "plan_id";
            this.dtg_skorowidz_lst_plan_id.HeaderText = "plan_id";
            this.dtg_skorowidz_lst_plan_id.Visible = false;
            this.dtg_skorowidz_lst_czy_system.Name = "dtg_skorowidz_lst_czy_system";
            this.dtg_skorowidz_lst_czy_system.DataPropertyName = "czy_system";
            this.dtg_skorowidz_lst_czy_system.HeaderText = "czy_system";
            this.dtg_skorowidz_lst_symbol.Name = "dtg_skorowidz_lst_symbol";
            this.dtg_skorowidz_lst_symbol.DataPropertyName = "symbol";
            this.dtg_skorowidz_lst_symbol.HeaderText = "symbol";
            this.dtg_skorowidz_lst_nazwa.Name = "dtg_skorowidz_lst_nazwa";
            this.dtg_skorowidz_lst_nazwa.DataPropertyName = "nazwa";
            this.dtg_skorowidz_lst_nazwa.HeaderText = "nazwa";
            this.dtg_skorowidz_lst_format.Name = "dtg_skorowidz_lst_format";
            this.dtg_skorowidz_lst_format.DataPropertyName = "format";
            this.dtg_skorowidz_lst_format.HeaderText = "format";
            this.dtg_skorowidz_lst_czy_sql.Name = "dtg_skorowidz_lst_czy_sql";
            this.dtg_skorowidz_lst_czy_sql.DataPropertyName = "czy_sql";
            this.dtg_skorowidz_lst_czy_sql.HeaderText = "czy_sql";
            this.dtg_skorowidz_lst_czy_archiwum.Name = "dtg_skorowidz_lst_czy_archiwum";
            this.dtg_skorowidz_lst_czy_archiwum.DataPropertyName = "czy_archiwum";
            this.dtg_skorowidz_lst_czy_archiwum.HeaderText = "czy_archiwum";
            this.dtg_skorowidz_lst_sqlexe.Name = "dtg_skorowidz_lst_sqlexe";
            this.dtg_skorowidz_lst_sqlexe.DataPropertyName = "sqlexe";
            this.dtg_skorowidz_lst_sqlexe.HeaderText = "sqlexe";
            this.dtg_skorowidz_lst_usr_ins.Name = "dtg_skorowidz_lst_usr_ins";
            this.dtg_skorowidz_lst_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_skorowidz_lst_usr_ins.HeaderText = "usr_ins";
            this.dtg_skorowidz_lst_data_ins.Name = "dtg_skorowidz_lst_data_ins";
            this.dtg_skorowidz_lst_data_ins.DataPropertyName = "data_ins";
            this.dtg_skorowidz_lst_data_ins.HeaderText = "data_ins";
            this.dtg_krgkos1_ring_id.Name = "dtg_krgkos1_ring_id";
            this.dtg_krgkos1_ring_id.DataPropertyName = "ring_id";
            this.dtg_krgkos1_ring_id.HeaderText = "ring_id";
            this.dtg_krgkos1_ring_id.Visible = false;
            this.dtg_krgkos1_plan_id.Name = "dtg_krgkos1_plan_id";
            this.dtg_krgkos1_plan_id.DataPropertyName = "plan_id";
            this.dtg_krgkos1_plan_id.HeaderText = "plan_id";
            this.dtg_krgkos1_plan_id.Visible = false;
            this.dtg_krgkos1_plan_poz_id.Name = "dtg_krgkos1_plan_poz_id";
            this.dtg_krgkos1_plan_poz_id.DataPropertyName = "plan_poz_id";
            this.dtg_krgkos1_plan_poz_id.HeaderText = "plan_poz_id";
            this.dtg_krgkos1_plan_poz_id.Visible = false;
            this.dtg_krgkos1_konto.Name = "dtg_krgkos1_konto";
            this.dtg_krgkos1_konto.DataPropertyName = "konto";
            this.dtg_krgkos1_konto.HeaderText = "konto";
            this.dtg_krgkos1_nazwa.Name = "dtg_krgkos1_nazwa";
            this.dtg_krgkos1_nazwa.DataPropertyName = "nazwa";
            this.dtg_krgkos1_nazwa.HeaderText = "nazwa";
            this.dtg_krgkos3_ring_id.Name = "dtg_krgkos3_ring_id";
            this.dtg_krgkos3_ring_id.DataPropertyName = "ring_id";
            this.dtg_krgkos3_ring_id.HeaderText = "ring_id";
            this.dtg_krgkos3_ring_id.Visible = false;
            this.dtg_krgkos3_plan_id.Name = "dtg_krgkos3_plan_id";
            this.dtg_krgkos3_plan_id.DataPropertyName = "plan_id";
            this.dtg_krgkos3_plan_id.HeaderText = "plan_id";
            this.dtg_krgkos3_plan_id.Visible = false;
            this.dtg_krgkos3_plan_poz_id.Name = "dtg_krgkos3_plan_poz_id";
            this.dtg_krgkos3_plan_poz_id.DataPropertyName = "plan_poz_id";
            this.dtg_krgkos3_plan_poz_id.HeaderText = "plan_poz_id";
            this.dtg_krgkos3_plan_poz_id.Visible = false;
            this.dtg_krgkos3_konto.Name = "dtg_krgkos3_konto";
            this.dtg_krgkos3_konto.DataPropertyName = "konto";
            this.dtg_krgkos3_konto.HeaderText = "konto";
            this.dtg_krgkos3_nazwa.Name = "dtg_krgkos3_nazwa";
            this.dtg_krgkos3_nazwa.DataPropertyName = "nazwa";
            this.dtg_krgkos3_nazwa.HeaderText = "nazwa";
            this.dtg_krgkos2_ring_id.Name = "dtg_krgkos2_ring_id";
            this.dtg_krgkos2_ring_id.DataPropertyName = "ring_id";
            this.dtg_krgkos2_ring_id.HeaderText = "ring_id";
            this.dtg_krgkos2_ring_id.Visible = false;
            this.dtg_krgkos2_plan_id.Name = "dtg_krgkos2_plan_id";
            this.dtg_krgkos2_plan_id.DataPropertyName = "plan_id";
            this.dtg_krgkos2_plan_id.HeaderText = "plan_id";
            this.dtg_krgkos2_plan_id.Visible = false;
            this.dtg_krgkos2_plan_poz_id.Name = "dtg_krgkos2_plan_poz_id";
            this.dtg_krgkos2_plan_poz_id.DataPropertyName = "plan_poz_id";
            this.dtg_krgkos2_plan_poz_id.HeaderText = "plan_poz_id";
            this.dtg_krgkos2_plan_poz_id.Visible = false;
            this.dtg_krgkos2_konto.Name = "dtg_krgkos2_konto";
            this.dtg_krgkos2_konto.DataPropertyName = "konto";
            this.dtg_krgkos2_konto.HeaderText = "konto";
            this.dtg_krgkos2_nazwa.Name = "dtg_krgkos2_nazwa";
            this.dtg_krgkos2_nazwa.DataPropertyName = "nazwa";
            this.dtg_krgkos2_nazwa.HeaderText = "nazwa";
            this.dtg_plan_fin_plan_id.Name = "dtg_plan_fin_plan_id";
            this.dtg_plan_fin_plan_id.DataPropertyName = "plan_id";
            this.dtg_plan_fin_plan_id.HeaderText = "plan_id";
            this.dtg_plan_fin_plan_id.Visible = false;
            this.dtg_plan_fin_nazwa.Name = "dtg_plan_fin_nazwa";
            this.dtg_plan_fin_nazwa.DataPropertyName = "nazwa";
            this.dtg_plan_fin_nazwa.HeaderText = "nazwa";
            this.dtg_plan_fin_okres_od.Name = "dtg_plan_fin_okres_od";
            this.dtg_plan_fin_okres_od.DataPropertyName = "okres_od";
            this.dtg_plan_fin_okres_od.HeaderText = "okres_od";
            this.dtg_plan_fin_okres_do.Name = "dtg_plan_fin_okres_do";
            this.dtg_plan_fin_okres_do.DataPropertyName = "okres_do";
            this.dtg_plan_fin_okres_do.HeaderText = "okres_do";
            this.dtg_plan_fin_ks_od.Name = "dtg_plan_fin_ks_od";
            this.dtg_plan_fin_ks_od.DataPropertyName = "ks_od";
            this.dtg_plan_fin_ks_od.HeaderText = "ks_od";
            this.dtg_plan_fin_ks_do.Name = "dtg_plan_fin_ks_do";
            this.dtg_plan_fin_ks_do.DataPropertyName = "ks_do";
            this.dtg_plan_fin_ks_do.HeaderText = "ks_do";
            this.dtg_plan_fin_podstawowy.Name = "dtg_plan_fin_podstawowy";
            this.dtg_plan_fin_podstawowy.DataPropertyName = "podstawowy";
            this.dtg_plan_fin_podstawowy.HeaderText = "podstawowy";
            this.dtg_poz_skor_poz_id.Name = "dtg_poz_skor_poz_id";
            this.dtg_poz_skor_poz_id.DataPropertyName = "skor_poz_id";
            this.dtg_poz_skor_poz_id.HeaderText = "skor_poz_id";
            this.dtg_poz_skor_poz_id.Visible = false;
            this.dtg_poz_plan_id.Name = "dtg_poz_plan_id";
            this.dtg_poz_plan_id.DataPropertyName = "plan_id";
            this.dtg_poz_plan_id.HeaderText = "plan_id";
            this.dtg_poz_plan_id.Visible = false;
            this.dtg_poz_skor_id.Name = "dtg_poz_skor_id";
            this.dtg_poz_skor_id.DataPropertyName = "skor_id";
            this.dtg_poz_skor_id.HeaderText = "skor_id";
            this.dtg_poz_skor_id.Visible = false;
            this.dtg_poz_symbol.Name = "dtg_poz_symbol";
            this.dtg_poz_symbol.DataPropertyName = "symbol";
            this.dtg_poz_symbol.HeaderText = "symbol";
            this.dtg_poz_konto.Name = "dtg_poz_konto";
            this.dtg_poz_konto.DataPropertyName = "konto";
            this.dtg_poz_konto.HeaderText = "konto";
            this.dtg_poz_nazwa.Name = "dtg_poz_nazwa";
            this.dtg_poz_nazwa.DataPropertyName = "nazwa";
            this.dtg_poz_nazwa.HeaderText = "nazwa";
            this.dtg_poz_opis.Name = "dtg_poz_opis";
            this.dtg_poz_opis.DataPropertyName = "opis";
            this.dtg_poz_opis.HeaderText = "opis";
            this.dtg_poz_czy_aktywny.Name = "dtg_poz_czy_aktywny";
            this.dtg_poz_czy_aktywny.DataPropertyName = "czy_aktywny";
            this.dtg_poz_czy_aktywny.HeaderText = "czy_aktywny";
            this.dtg_plan_fin_poz_nazwa_tree.Name = "dtg_plan_fin_poz_nazwa_tree";
            this.dtg_plan_fin_poz_nazwa_tree.HeaderText = "nazwa_tree";
            this.dtg_kls_poz_format.Name = "dtg_kls_poz_format";
            this.dtg_kls_poz_format.DataPropertyName = "t";
            this.dtg_kls_poz_format.HeaderText = "t";
            this.dtg_plan_fin_poz_nazwa.Name = "dtg_plan_fin_poz_nazwa";
            this.dtg_plan_fin_poz_nazwa.DataPropertyName = "nazwa";
            this.dtg_plan_fin_poz_nazwa.HeaderText = "nazwa";
            this.dtg_plan_fin_poz_krgkos_.Name = "dtg_plan_fin_poz_krgkos_";
            this.dtg_plan_fin_poz_krgkos_.HeaderText = "krgkos_";
            this.dtg_plan_fin_poz_kr_pd_poz1_symbol.Name = "dtg_plan_fin_poz_kr_pd_poz1_symbol";
            this.dtg_plan_fin_poz_kr_pd_poz1_symbol.DataPropertyName = "kr_pd_poz1_symbol";
            this.dtg_plan_fin_poz_kr_pd_poz1_symbol.HeaderText = "kr_pd_poz1_symbol";
            this.dtg_plan_fin_poz_kr_pd_poz2_symbol.Name = "dtg_plan_fin_poz_kr_pd_poz2_symbol";
            this.dtg_plan_fin_poz_kr_pd_poz2_symbol.DataPropertyName = "kr_pd_poz2_symbol";
            this.dtg_plan_fin_poz_kr_pd_poz2_symbol.HeaderText = "kr_pd_poz2_symbol";
            this.dtg_plan_fin_poz_kr_pd_poz3_symbol.Name = "dtg_plan_fin_poz_kr_pd_poz3_symbol";
            this.dtg_plan_fin_poz_kr_pd_poz3_symbol.DataPropertyName = "kr_pd_poz3_symbol";
            this.dtg_plan_fin_poz_kr_pd_poz3_symbol.HeaderText = "kr_pd_poz3_symbol";
            this.dtg_plan_fin_poz_symbol.Name = "dtg_plan_fin_poz_symbol";
            this.dtg_plan_fin_poz_symbol.DataPropertyName = "symbol";
            this.dtg_plan_fin_poz_symbol.HeaderText = "symbol";
            this.dtg_plan_fin_poz_kr_pd_poz1_nazwa.Name = "dtg_plan_fin_poz_kr_pd_poz1_nazwa";
            this.dtg_plan_fin_poz_kr_pd_poz1_nazwa.DataPropertyName = "kr_pd_poz1_nazwa";
            this.dtg_plan_fin_poz_kr_pd_poz1_nazwa.HeaderText = "kr_pd_poz1_nazwa";
            this.dtg_plan_fin_poz_kr_pd_poz2_nazwa.Name = "dtg_plan_fin_poz_kr_pd_poz2_nazwa";
            this.dtg_plan_fin_poz_kr_pd_poz2_nazwa.DataPropertyName = "kr_pd_poz2_nazwa";
            this.dtg_plan_fin_poz_kr_pd_poz2_nazwa.HeaderText = "kr_pd_poz2_nazwa";
            this.dtg_plan_fin_poz_kr_pd_poz3_nazwa.Name = "dtg_plan_fin_poz_kr_pd_poz3_nazwa";
            this.dtg_plan_fin_poz_kr_pd_poz3_nazwa.DataPropertyName = "kr_pd_poz3_nazwa";
            this.dtg_plan_fin_poz_kr_pd_poz3_nazwa.HeaderText = "kr_pd_poz3_nazwa";
            this.dtg_plan_fin_poz_krgkos.Name = "dtg_plan_fin_poz_krgkos";
            this.dtg_plan_fin_poz_krgkos.DataPropertyName = "krgkos";
            this.dtg_plan_fin_poz_krgkos.HeaderText = "krgkos";
            this.dtg_plan_fin_poz_poz_id_nad.Name = "dtg_plan_fin_poz_poz_id_nad";
            this.dtg_plan_fin_poz_poz_id_nad.DataPropertyName = "poz_id_nad";
            this.dtg_plan_fin_poz_poz_id_nad.HeaderText = "poz_id_nad";
            this.dtg_plan_fin_poz_plan_poz_id.Name = "dtg_plan_fin_poz_plan_poz_id";
            this.dtg_plan_fin_poz_plan_poz_id.DataPropertyName = "plan_poz_id";
            this.dtg_plan_fin_poz_plan_poz_id.HeaderText = "plan_poz_id";
            this.dtg_plan_fin_poz_plan_poz_id.Visible = false;
            this.dtg_plan_fin_poz_aktywny.Name = "dtg_plan_fin_poz_aktywny";
            this.dtg_plan_fin_poz_aktywny.DataPropertyName = "aktywny";
            this.dtg_plan_fin_poz_aktywny.HeaderText = "aktywny";
            this.dtg_plan_fin_poz_plan_id.Name = "dtg_plan_fin_poz_plan_id";
            this.dtg_plan_fin_poz_plan_id.DataPropertyName = "plan_id";
            this.dtg_plan_fin_poz_plan_id.HeaderText = "plan_id";
            this.dtg_plan_fin_poz_plan_id.Visible = false;
            this.dtg_plan_fin_poz_kr_pd_typ_poz1_id.Name = "dtg_plan_fin_poz_kr_pd_typ_poz1_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz1_id.DataPropertyName = "kr_pd_typ_poz1_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz1_id.HeaderText = "kr_pd_typ_poz1_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz1_id.Visible = false;
            this.dtg_plan_fin_poz_kr_pd_typ_poz2_id.Name = "dtg_plan_fin_poz_kr_pd_typ_poz2_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz2_id.DataPropertyName = "kr_pd_typ_poz2_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz2_id.HeaderText = "kr_pd_typ_poz2_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz2_id.Visible = false;
            this.dtg_plan_fin_poz_kr_pd_typ_poz3_id.Name = "dtg_plan_fin_poz_kr_pd_typ_poz3_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz3_id.DataPropertyName = "kr_pd_typ_poz3_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz3_id.HeaderText = "kr_pd_typ_poz3_id";
            this.dtg_plan_fin_poz_kr_pd_typ_poz3_id.Visible = false;
            this.dtg_plan_fin_poz_czy_analityka.Name = "dtg_plan_fin_poz_czy_analityka";
            this.dtg_plan_fin_poz_czy_analityka.DataPropertyName = "czy_analityka";
            this.dtg_plan_fin_poz_czy_analityka.HeaderText = "czy_analityka";
            this.dtg_plan_fin_poz_czy_waluta.Name = "dtg_plan_fin_poz_czy_waluta";
            this.dtg_plan_fin_poz_czy_waluta.DataPropertyName = "czy_waluta";
            this.dtg_plan_fin_poz_czy_waluta.HeaderText = "czy_waluta";
            this.dtg_plan_fin_poz_waluta_id.Name = "dtg_plan_fin_poz_waluta_id";
            this.dtg_plan_fin_poz_waluta_id.DataPropertyName = "waluta_id";
            this.dtg_plan_fin_poz_waluta_id.HeaderText = "waluta_id";
            this.dtg_plan_fin_poz_waluta_id.Visible = false;
            this.dtg_plan_fin_poz_waluta.Name = "dtg_plan_fin_poz_waluta";
            this.dtg_plan_fin_poz_waluta.DataPropertyName = "waluta";
            this.dtg_plan_fin_poz_waluta.HeaderText = "waluta";
            this.dtg_plan_fin_poz_czy_rozrach.Name = "dtg_plan_fin_poz_czy_rozrach";
            this.dtg_plan_fin_poz_czy_rozrach.DataPropertyName = "czy_rozrach";
            this.dtg_plan_fin_poz_czy_rozrach.HeaderText = "czy_rozrach";
            this.dtg_plan_fin_poz_czy_pozabilans.Name = "dtg_plan_fin_poz_czy_pozabilans";
            this.dtg_plan_fin_poz_czy_pozabilans.DataPropertyName = "czy_pozabilans";
            this.dtg_plan_fin_poz_czy_pozabilans.HeaderText = "czy_pozabilans";
            this.dtg_plan_fin_poz_czy_wynikowe.Name = "dtg_plan_fin_poz_czy_wynikowe";
            this.dtg_plan_fin_poz_czy_wynikowe.DataPropertyName = "czy_wynikowe";
            this.dtg_plan_fin_poz_czy_wynikowe.HeaderText = "czy_wynikowe";
            this.dtg_plan_fin_poz_czy_wieloletnie.Name = "dtg_plan_fin_poz_czy_wieloletnie";
            this.dtg_plan_fin_poz_czy_wieloletnie.DataPropertyName = "czy_wieloletnie";
            this.dtg_plan_fin_poz_czy_wieloletnie.HeaderText = "czy_wieloletnie";
            this.dtg_plan_fin_poz_czy_ilosciowe.Name = "dtg_plan_fin_poz_czy_ilosciowe";
            this.dtg_plan_fin_poz_czy_ilosciowe.DataPropertyName = "czy_ilosciowe";
            this.dtg_plan_fin_poz_czy_ilosciowe.HeaderText = "czy_ilosciowe";
            this.dtg_plan_fin_poz_czy_platnosc.Name = "dtg_plan_fin_poz_czy_platnosc";
            this.dtg_plan_fin_poz_czy_platnosc.DataPropertyName = "czy_platnosc";
            this.dtg_plan_fin_poz_czy_platnosc.HeaderText = "czy_platnosc";
            this.dtg_plan_fin_poz_formatAdd.Name = "dtg_plan_fin_poz_formatAdd";
            this.dtg_plan_fin_poz_formatAdd.DataPropertyName = "formatAdd";
            this.dtg_plan_fin_poz_formatAdd.HeaderText = "formatAdd";
            this.dtg_plan_fin_poz_konto.Name = "dtg_plan_fin_poz_konto";
            this.dtg_plan_fin_poz_konto.DataPropertyName = "konto";
            this.dtg_plan_fin_poz_konto.HeaderText = "konto";
            this.dtg_plan_fin_poz_numer.Name = "dtg_plan_fin_poz_numer";
            this.dtg_plan_fin_poz_numer.DataPropertyName = "numer";
            this.dtg_plan_fin_poz_numer.HeaderText = "numer";
            this.dtg_plan_fin_poz_nrmax.Name = "dtg_plan_fin_poz_nrmax";
            this.dtg_plan_fin_poz_nrmax.DataPropertyName = "nrmax";
            this.dtg_plan_fin_poz_nrmax.HeaderText = "nrmax";
            this.dtg_plan_fin_poz_skor_id.Name = "dtg_plan_fin_poz_skor_id";
            this.dtg_plan_fin_poz_skor_id.DataPropertyName = "skor_id";
            this.dtg_plan_fin_poz_skor_id.HeaderText = "skor_id";
            this.dtg_plan_fin_poz_skor_id.Visible = false;
            this.dtg_plan_fin_poz_skorowidz.Name = "dtg_plan_fin_poz_skorowidz";
            this.dtg_plan_fin_poz_skorowidz.DataPropertyName = "skorowidz";
            this.dtg_plan_fin_poz_skorowidz.HeaderText = "skorowidz";
            this.dtg_plan_fin_poz_czy_symbol.Name = "dtg_plan_fin_poz_czy_symbol";
            this.dtg_plan_fin_poz_czy_symbol.DataPropertyName = "czy_symbol";
            this.dtg_plan_fin_poz_czy_symbol.HeaderText = "czy_symbol";
            this.dtg_plan_fin_poz_data_ins.Name = "dtg_plan_fin_poz_data_ins";
            this.dtg_plan_fin_poz_data_ins.DataPropertyName = "data_ins";
            this.dtg_plan_fin_poz_data_ins.HeaderText = "data_ins";
            this.dtg_plan_fin_poz_usr_ins.Name = "dtg_plan_fin_poz_usr_ins";
            this.dtg_plan_fin_poz_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_plan_fin_poz_usr_ins.HeaderText = "usr_ins";
            this.dtg_plan_fin_poz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_poz.Controls.Add(this.dtg_plan_fin_poz);
            System.Windows.Forms.FlowLayoutPanel flow1 = new System.Windows.Forms.FlowLayoutPanel();
            flow1.Dock = System.Windows.Forms.DockStyle.Top;
            flow1.AutoSize = true;
            flow1.Controls.Add(this.chb_analityka);
            flow1.Controls.Add(this.chb_walutowe);
            flow1.Controls.Add(this.lbl_waluta);
            flow1.Controls.Add(this.label2);
            flow1.Controls.Add(this.lbl_format);
            flow1.Controls.Add(this.label7);
            flow1.Controls.Add(this.lbl_skor_nazwa);
            flow1.Controls.Add(this.chb_symbol);
            flow1.Controls.Add(this.chb_rozrachunek);
            flow1.Controls.Add(this.lbl_usr);
            flow1.Controls.Add(this.chb_plan_poz_czy_platnosc);
            flow1.Controls.Add(this.chb_plan_poz_czy_wieloletnie);
            flow1.Controls.Add(this.chb_plan_poz_czy_wynikowe);
            flow1.Controls.Add(this.chb_plan_poz_czy_ilosciowe);
            flow1.Controls.Add(this.chb_plan_poz_czy_pozabilans);
            flow1.Controls.Add(this.lbl_plan_poz_kr_pd_poz1_nazwa);
            flow1.Controls.Add(this.label1);
            this.tabp_poz.Controls.Add(flow1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.tabControl1);
            this.dtg_plan_fin.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtg_plan_fin.Height = 160;
            this.Controls.Add(this.dtg_plan_fin);
            this.tabControl1.Controls.Add(this.tabp_poz);
            this.tabControl1.Controls.Add(this.tabp_skor);
            this.tabControl1.Controls.Add(this.tabp_krgkos);
            this.dtg_poz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_skor.Controls.Add(this.dtg_poz);
            this.dtg_skorowidz_lst.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtg_skorowidz_lst.Width = 450;
            this.tabp_skor.Controls.Add(this.dtg_skorowidz_lst);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel1.Controls.Add(this.dtg_krgkos3, 0, 0);
            this.dtg_krgkos3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel1.Controls.Add(this.dtg_krgkos2, 1, 0);
            this.dtg_krgkos2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel1.Controls.Add(this.dtg_krgkos1, 2, 0);
            this.dtg_krgkos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabp_krgkos.Controls.Add(this.tableLayoutPanel1);
            this.dtg_plan_fin_poz.Name = "dtg_plan_fin_poz";
            this.dtg_plan_fin_poz.AllowUserToAddRows = false;
            this.dtg_plan_fin_poz.AllowUserToDeleteRows = false;
            this.dtg_plan_fin_poz.RowHeadersVisible = false;
            this.dtg_plan_fin_poz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_plan_fin_poz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_plan_fin_poz_nazwa_tree,
            this.dtg_kls_poz_format,
            this.dtg_plan_fin_poz_nazwa,
            this.dtg_plan_fin_poz_krgkos_,
            this.dtg_plan_fin_poz_kr_pd_poz1_symbol,
            this.dtg_plan_fin_poz_kr_pd_poz2_symbol,
            this.dtg_plan_fin_poz_kr_pd_poz3_symbol,
            this.dtg_plan_fin_poz_symbol,
            this.dtg_plan_fin_poz_kr_pd_poz1_nazwa,
            this.dtg_plan_fin_poz_kr_pd_poz2_nazwa,
            this.dtg_plan_fin_poz_kr_pd_poz3_nazwa,
            this.dtg_plan_fin_poz_krgkos,
            this.dtg_plan_fin_poz_poz_id_nad,
            this.dtg_plan_fin_poz_plan_poz_id,
            this.dtg_plan_fin_poz_aktywny,
            this.dtg_plan_fin_poz_plan_id,
            this.dtg_plan_fin_poz_kr_pd_typ_poz1_id,
            this.dtg_plan_fin_poz_kr_pd_typ_poz2_id,
            this.dtg_plan_fin_poz_kr_pd_typ_poz3_id,
            this.dtg_plan_fin_poz_czy_analityka,
            this.dtg_plan_fin_poz_czy_waluta,
            this.dtg_plan_fin_poz_waluta_id,
            this.dtg_plan_fin_poz_waluta,
            this.dtg_plan_fin_poz_czy_rozrach,
            this.dtg_plan_fin_poz_czy_pozabilans,
            this.dtg_plan_fin_poz_czy_wynikowe,
            this.dtg_plan_fin_poz_czy_wieloletnie,
            this.dtg_plan_fin_poz_czy_ilosciowe,
            this.dtg_plan_fin_poz_czy_platnosc,
            this.dtg_plan_fin_poz_formatAdd,
            this.dtg_plan_fin_poz_konto,
            this.dtg_plan_fin_poz_numer,
            this.dtg_plan_fin_poz_nrmax,
            this.dtg_plan_fin_poz_skor_id,
            this.dtg_plan_fin_poz_skorowidz,
            this.dtg_plan_fin_poz_czy_symbol,
            this.dtg_plan_fin_poz_data_ins,
            this.dtg_plan_fin_poz_usr_ins});
            this.dtg_plan_fin.Name = "dtg_plan_fin";
            this.dtg_plan_fin.AllowUserToAddRows = false;
            this.dtg_plan_fin.AllowUserToDeleteRows = false;
            this.dtg_plan_fin.RowHeadersVisible = false;
            this.dtg_plan_fin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_plan_fin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_plan_fin_plan_id,
            this.dtg_plan_fin_nazwa,
            this.dtg_plan_fin_okres_od,
            this.dtg_plan_fin_okres_do,
            this.dtg_plan_fin_ks_od,
            this.dtg_plan_fin_ks_do,
            this.dtg_plan_fin_podstawowy});
            this.chb_analityka.Name = "chb_analityka";
            this.chb_analityka.Text = "Analityka";
            this.chb_analityka.AutoSize = true;
            this.chb_walutowe.Name = "chb_walutowe";
            this.chb_walutowe.Text = "Walutowe";
            this.chb_walutowe.AutoSize = true;
            this.lbl_waluta.Name = "lbl_waluta";
            this.lbl_waluta.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Waluta:";
            this.label2.AutoSize = true;
            this.lbl_format.Name = "lbl_format";
            this.lbl_format.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "Skorowidz:";
            this.label7.AutoSize = true;
            this.lbl_skor_nazwa.Name = "lbl_skor_nazwa";
            this.lbl_skor_nazwa.AutoSize = true;
            this.chb_symbol.Name = "chb_symbol";
            this.chb_symbol.Text = "Symbol";
            this.chb_symbol.AutoSize = true;
            this.chb_rozrachunek.Name = "chb_rozrachunek";
            this.chb_rozrachunek.Text = "Rozrachunkowe";
            this.chb_rozrachunek.AutoSize = true;
            this.lbl_usr.Name = "lbl_usr";
            this.lbl_usr.AutoSize = true;
            this.tabControl1.Name = "tabControl1";
            this.tabp_poz.Name = "tabp_poz";
            this.tabp_poz.Text = "Konta";
            this.tabp_poz.UseVisualStyleBackColor = true;
            this.tabp_skor.Name = "tabp_skor";
            this.tabp_skor.Text = "Skorowidze";
            this.tabp_skor.UseVisualStyleBackColor = true;
            this.dtg_poz.Name = "dtg_poz";
            this.dtg_poz.AllowUserToAddRows = false;
            this.dtg_poz.AllowUserToDeleteRows = false;
            this.dtg_poz.RowHeadersVisible = false;
            this.dtg_poz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_poz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_poz_skor_poz_id,
            this.dtg_poz_plan_id,
            this.dtg_poz_skor_id,
            this.dtg_poz_symbol,
            this.dtg_poz_konto,
            this.dtg_poz_nazwa,
            this.dtg_poz_opis,
            this.dtg_poz_czy_aktywny});
            this.dtg_skorowidz_lst.Name = "dtg_skorowidz_lst";
            this.dtg_skorowidz_lst.AllowUserToAddRows = false;
            this.dtg_skorowidz_lst.AllowUserToDeleteRows = false;
            this.dtg_skorowidz_lst.RowHeadersVisible = false;
            this.dtg_skorowidz_lst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_skorowidz_lst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_skorowidz_lst_skor_id,
            this.dtg_skorowidz_lst_plan_id,
            this.dtg_skorowidz_lst_czy_system,
            this.dtg_skorowidz_lst_symbol,
            this.dtg_skorowidz_lst_nazwa,
            this.dtg_skorowidz_lst_format,
            this.dtg_skorowidz_lst_czy_sql,
            this.dtg_skorowidz_lst_czy_archiwum,
            this.dtg_skorowidz_lst_sqlexe,
            this.dtg_skorowidz_lst_usr_ins,
            this.dtg_skorowidz_lst_data_ins});
            this.chb_plan_poz_czy_platnosc.Name = "chb_plan_poz_czy_platnosc";
            this.chb_plan_poz_czy_platnosc.Text = "Płatność";
            this.chb_plan_poz_czy_platnosc.AutoSize = true;
            this.chb_plan_poz_czy_wieloletnie.Name = "chb_plan_poz_czy_wieloletnie";
            this.chb_plan_poz_czy_wieloletnie.Text = "Wieloletnie";
            this.chb_plan_poz_czy_wieloletnie.AutoSize = true;
            this.chb_plan_poz_czy_wynikowe.Name = "chb_plan_poz_czy_wynikowe";
            this.chb_plan_poz_czy_wynikowe.Text = "Wynikowe";
            this.chb_plan_poz_czy_wynikowe.AutoSize = true;
            this.chb_plan_poz_czy_ilosciowe.Name = "chb_plan_poz_czy_ilosciowe";
            this.chb_plan_poz_czy_ilosciowe.Text = "Ilościowe";
            this.chb_plan_poz_czy_ilosciowe.AutoSize = true;
            this.chb_plan_poz_czy_pozabilans.Name = "chb_plan_poz_czy_pozabilans";
            this.chb_plan_poz_czy_pozabilans.Text = "Pozabilansowe";
            this.chb_plan_poz_czy_pozabilans.AutoSize = true;
            this.tabp_krgkos.Name = "tabp_krgkos";
            this.tabp_krgkos.Text = "Koszty";
            this.tabp_krgkos.UseVisualStyleBackColor = true;
            this.dtg_krgkos3.Name = "dtg_krgkos3";
            this.dtg_krgkos3.AllowUserToAddRows = false;
            this.dtg_krgkos3.AllowUserToDeleteRows = false;
            this.dtg_krgkos3.RowHeadersVisible = false;
            this.dtg_krgkos3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_krgkos3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_krgkos3_ring_id,
            this.dtg_krgkos3_plan_id,
            this.dtg_krgkos3_plan_poz_id,
            this.dtg_krgkos3_konto,
            this.dtg_krgkos3_nazwa});
            this.dtg_krgkos2.Name = "dtg_krgkos2";
            this.dtg_krgkos2.AllowUserToAddRows = false;
            this.dtg_krgkos2.AllowUserToDeleteRows = false;
            this.dtg_krgkos2.RowHeadersVisible = false;
            this.dtg_krgkos2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_krgkos2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_krgkos2_ring_id,
            this.dtg_krgkos2_plan_id,
            this.dtg_krgkos2_plan_poz_id,
            this.dtg_krgkos2_konto,
            this.dtg_krgkos2_nazwa});
            this.dtg_krgkos1.Name = "dtg_krgkos1";
            this.dtg_krgkos1.AllowUserToAddRows = false;
            this.dtg_krgkos1.AllowUserToDeleteRows = false;
            this.dtg_krgkos1.RowHeadersVisible = false;
            this.dtg_krgkos1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_krgkos1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_krgkos1_ring_id,
            this.dtg_krgkos1_plan_id,
            this.dtg_krgkos1_plan_poz_id,
            this.dtg_krgkos1_konto,
            this.dtg_krgkos1_nazwa});
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.lbl_plan_poz_kr_pd_poz1_nazwa.Name = "lbl_plan_poz_kr_pd_poz1_nazwa";
            this.lbl_plan_poz_kr_pd_poz1_nazwa.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Koszty:";
            this.label1.AutoSize = true;
            this.dtg_plan_fin.SelectionChanged += this.dtg_plan_fin_SelectionChanged;
            this.dtg_plan_fin.MouseClick += this.dtg_plan_fin_MouseClick;
            this.dtg_plan_fin.CellDoubleClick += this.dtg_plan_fin_CellDoubleClick;
            this.dtg_plan_fin.RowPrePaint += this.dtg_plan_fin_RowPrePaint;
            this.dtg_plan_fin.Enter += this.dtg_plan_fin_Enter;
            this.dtg_plan_fin_poz.SelectionChanged += this.dtg_plan_fin_poz_SelectionChanged;
            this.dtg_plan_fin_poz.MouseClick += this.dtg_plan_fin_poz_MouseClick;
            this.dtg_plan_fin_poz.CellDoubleClick += this.dtg_plan_fin_poz_CellDoubleClick;
            this.dtg_plan_fin_poz.RowsAdded += this.dtg_plan_fin_poz_RowsAdded;
            this.dtg_plan_fin_poz.RowPrePaint += this.dtg_plan_fin_poz_RowPrePaint;
            this.dtg_plan_fin_poz.Enter += this.dtg_plan_fin_poz_Enter;
            this.dtg_skorowidz_lst.SelectionChanged += this.dtg_skorowidz_lst_SelectionChanged;
            this.dtg_skorowidz_lst.MouseClick += this.dtg_skorowidz_lst_MouseClick;
            this.dtg_skorowidz_lst.CellDoubleClick += this.dtg_skorowidz_lst_CellDoubleClick;
            this.dtg_skorowidz_lst.Enter += this.dtg_skorowidz_lst_Enter;
            this.dtg_poz.MouseClick += this.dtg_poz_MouseClick;
            this.dtg_poz.CellDoubleClick += this.dtg_poz_CellDoubleClick;
            this.dtg_poz.Enter += this.dtg_poz_Enter;
            this.tabControl1.SelectedIndexChanged += this.tabControl1_SelectedIndexChanged;
            this.dtg_poz.ColumnHeaderMouseClick += this.dtg_poz_ColumnHeaderMouseClick;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "frm_finplan";
            this.Text = "Plan kont";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_krgkos1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_krgkos2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_krgkos3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_skorowidz_lst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_plan_fin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_plan_fin_poz)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
