/*
 * Declares the fields of a list form that derives from FormList, implements IKalkulatorCen,
 * IRaportForm and SysRunInterface, and overrides one refresh hook. The RefreshItemClick getter
 * returns an anonymous handler, and that handler reloads the main grid by calling dtg_lista_load
 * with 0. The other members are three bool flags, a drag start point, a DataTable, a TowarJmStan
 * reference and a long run of Windows Forms controls and grid columns: the main grid with its
 * filters, a tab control of detail tabs and the grids on those tabs. No field has an initializer,
 * so every reference starts as null and every bool as false until assigned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SytaVo.Controls;

using ZenriBex;
using IReports;

namespace SytaVo.Towary
{
    public partial class frm_towar_lista : SytaVo.Controls.FormList, IKalkulatorCen, IRaportForm, SysRunInterface
    {
        /// <summary>
        /// Hands the refresh action out as an EventHandler instead of handling a click itself, so a
        /// caller that reads the property can subscribe it to any event with the standard (sender,
        /// e) signature or invoke it directly.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            // Each read evaluates the anonymous method again and returns a new delegate object, so
            // callers should not rely on getting the same instance twice.
            get
            {
                // The anonymous method captures this form, so it always reloads this form's grid,
                // whichever control raises the event; sender and e are ignored.
                return delegate(object sender, EventArgs e)
                {
                    // The refresh path always passes 0; what that argument selects is decided
                    // inside dtg_lista_load.
                    dtg_lista_load(0);
                };
            }
        }

        /// <summary>
        /// One of three independent flags, with _uwagiChenged and zamiennik_opis_Changed, whose
        /// names match the txt_opis, txt_uwagi and txt_zamiennik_opis boxes below; all start false.
        /// </summary>
        bool _opisChenged;
        bool _uwagiChenged;
        /// <summary>
        /// Reference type with no initializer, so any code that reads panTowarJmStan has to cope
        /// with null until something assigns it.
        /// </summary>
        TowarJmStan panTowarJmStan;
        /// <summary>
        /// Point is a value type, so this field starts as (0, 0), not null; a check for "no drag
        /// recorded yet" cannot test for null.
        /// </summary>
        Point mousePositionBeforeDragdrop;
        bool zamiennik_opis_Changed;
        /// <summary>
        /// Declared with its full System.Data name and starts as null; it sits beside the dtg_dieta
        /// tree grid and the btn_dieta_info button declared below.
        /// </summary>
        System.Data.DataTable dt_dieta_info;
        /// <summary>
        /// An IContainer is where a form usually registers non-visual components, such as a
        /// ToolTip, so that disposing the container disposes them too.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The form's main grid; its columns are the dtg_lista_* fields further down, and the
        /// RefreshItemClick handler reloads it.
        /// </summary>
        private RalberiaGrid dtg_lista;
        private GroupBox groupBox1;
        /// <summary>
        /// Holds the tabp_* pages declared below; each page carries its own grid or text boxes for
        /// the row selected in dtg_lista.
        /// </summary>
        private TabControl tab_szczegoly;
        private TabPage tabp_szczegoly;
        private TabPage tabp_zamiennik;
        private TabPage tabp_cennik;
        private GlassTextBox txt_producent;
        private Label label12;
        private GlassTextBox txt_masa;
        private Label label11;
        private GlassTextBox txt_konto;
        private Label label10;
        private GlassTextBox txt_dostawca;
        private Label label8;
        private GlassTextBox txt_stan_max;
        private Label label7;
        private GlassTextBox txt_stan_min;
        private Label label6;
        private GlassTextBox txt_pkwiu;
        private Label label5;
        private GlassTextBox txt_ean;
        private Label label3;
        /// <summary>
        /// Its columns are the dtg_zamiennik_* fields, and dtg_zamiennik_filtr is a separate
        /// GridFiltrPanel declared for it.
        /// </summary>
        private DataGridView dtg_zamiennik;
        private BiznesCheckBox chb_filtr_czy_towar;
        private Label label20;
        /// <summary>
        /// First of the multi-select filter combos; cmb_filtr_rodzaj, cmb_filtr_magazyn,
        /// cmb_filtr_odp and cmb_filtr_gtu share the CheckedComboBox type.
        /// </summary>
        private CheckedComboBox cmb_filtr_grupa;
        private CheckedComboBox cmb_filtr_rodzaj;
        private GlassTextBox txt_opis;
        private Label label21;
        private BiznesCheckBox chb_filtr_czy_stan_min;
        private GlassTextBox txt_cennik;
        private Label label1;
        private DataGridView dtg_cennik;
        private TabPage tabp_grupy_i_partie;
        private DataGridView dtg_partia_poz;
        private DataGridView dtg_partia;
        private GlassTextBox txt_zamiennik_opis;
        private GroupBox groupBox3;
        private DataGridView dtg_grupa_przydzial;
        private DataGridViewTextBoxColumn dtg_grupa_przydzial_grupa_id;
        private DataGridViewTextBoxColumn dtg_grupa_przydzial_grupa;
        private GroupBox groupBox2;
        private DataGridView dtg_grupa;
        private DataGridViewTextBoxColumn dtg_grupa_grupa_id;
        private DataGridViewTextBoxColumn dtg_grupa_grupa;
        /// <summary>
        /// The two sum boxes pair with the dtg_partia_detale_iloscP and dtg_partia_detale_iloscR
        /// columns of dtg_partia_detale, declared further down.
        /// </summary>
        private GlassTextBox txt_partia_detale_iloscP_suma;
        private GlassTextBox txt_partia_detale_iloscR_suma;
        private DataGridView dtg_partia_detale;
        private BiznesCheckBox filtr_blokada;
        private CheckedComboBox cmb_filtr_magazyn;
        private Label label2;
        private TabPage tabp_komplet;
        private DataGridView dtg_komplet;
        private TabPage tabp_fisk;
        private GroupBox groupBox5;
        private DataGridView dtg_kasafis_przydzial;
        private GroupBox groupBox6;
        private DataGridView dtg_kasafis;
        private DataGridViewTextBoxColumn dtg_kasafis_przydzial_kasyfis_def_id;
        private DataGridViewTextBoxColumn dtg_kasafis_przydzial_nazwa;
        /// <summary>
        /// Unlike the other filter combos, this one is a RalberiaTreeViewCombo, so its selection
        /// comes from a tree rather than a checked list.
        /// </summary>
        private RalberiaTreeViewCombo cmb_filtr_kasyfis_def;
        private Label label4;
        /// <summary>
        /// The four filtr_czy_kasa_fis* boxes share their suffixes with the dtg_lista_czy_kasa_fis*
        /// columns of the main grid.
        /// </summary>
        private BiznesCheckBox filtr_czy_kasa_fis_in;
        private BiznesCheckBox filtr_czy_kasa_fis_out;
        private BiznesCheckBox filtr_czy_kasa_fis_new;
        private BiznesCheckBox filtr_czy_kasa_fis;
        private DataGridView dtg_kasyfis_dok;
        private DataGridViewTextBoxColumn dtg_kasafis_kasyfis_def_id;
        private DataGridViewTextBoxColumn dtg_kasafis_nazwa;
        private DataGridViewTextBoxColumn dtg_kasafis_dzial;
        private Label lbl_liczba;
        /// <summary>
        /// Named with a dgt_ prefix instead of dtg_, so a search for dtg_partia_poz members will
        /// not find it.
        /// </summary>
        private BiznesCheckBox dgt_partia_poz_chb_ilosc;
        private BiznesCheckBox chb_czy_cenaz_zero;
        /// <summary>
        /// Together with chb_czy_printbar, chb_czy_printbar_skl and grb_printbar, this combo shares
        /// its printbar naming with the dtg_lista_czy_printbar, dtg_lista_printbar_id and
        /// dtg_lista_czy_printbar_skl columns.
        /// </summary>
        private RalberiaCombo cmb_printbar;
        private Label label15;
        private BiznesCheckBox chb_czy_printbar_skl;
        private BiznesCheckBox chb_czy_printbar;
        private GroupBox grb_printbar;
        private BiznesCheckBox chb_czy_waga;
        private TabPage tabp_komplet_dod;
        private DataGridView dtg_komplet_dod;
        private BiznesCheckBox filtr_czy_stan;
        private TabPage tabp_nazwa;
        private DataGridView dtg_nazwa;
        private ToolTip toolTip1;
        /// <summary>
        /// A RalberiaGrid like dtg_lista, not a plain DataGridView; its eleven columns are the
        /// dtg_atrybuty_* fields that follow.
        /// </summary>
        private RalberiaGrid dtg_atrybuty;
        private DataGridViewTextBoxColumn dtg_atrybuty_towar_id;
        private DataGridViewTextBoxColumn dtg_atrybuty_atrybut_id;
        private DataGridViewTextBoxColumn dtg_atrybuty_atrybut_poz_id;
        private DataGridViewTextBoxColumn dtg_atrybuty_typ;
        private DataGridViewTextBoxColumn dtg_atrybuty_format;
        private DataGridViewTextBoxColumn dtg_atrybuty_slownik;
        private DataGridViewTextBoxColumn dtg_atrybuty_tekst;
        private DataGridViewTextBoxColumn dtg_atrybuty_wartosc;
        private DataGridViewTextBoxColumn dtg_atrybuty_data;
        private DataGridViewTextBoxColumn dtg_atrybuty_atrybut;
        /// <summary>
        /// The trailing underscore keeps this column distinct from dtg_atrybuty_wartosc; both
        /// exist, so code that names either must use the exact field.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_atrybuty_wartosc_;
        private DataGridViewTextBoxColumn dtg_nazwa_jezyk_id;
        private DataGridViewTextBoxColumn dtg_nazwa_towar_id;
        /// <summary>
        /// An image column, so any value placed in its cells has to be an image, not text.
        /// </summary>
        private DataGridViewImageColumn dtg_nazwa_flaga;
        private DataGridViewTextBoxColumn dtg_nazwa_jezyk;
        private DataGridViewTextBoxColumn dtg_nazwa_symbol;
        private DataGridViewTextBoxColumn dtg_nazwa_nazwa;
        private DataGridViewTextBoxColumn dtg_nazwa_opis;
        /// <summary>
        /// Its seven columns are the dtg_jm_* fields declared after the two text boxes that follow.
        /// </summary>
        private DataGridView dtg_jm;
        private GlassTextBox txt_kodcn;
        private Label label16;
        private GlassTextBox txt_partia_poz_data_ins;
        private DataGridViewTextBoxColumn dtg_jm_towar_jm_id;
        private DataGridViewTextBoxColumn dtg_jm_towar_id;
        private DataGridViewTextBoxColumn dtg_jm_precyzja;
        private DataGridViewTextBoxColumn dtg_jm_typ;
        private DataGridViewTextBoxColumn dtg_jm_symbol;
        private DataGridViewTextBoxColumn dtg_jm_mnoznik;
        private DataGridViewCheckBoxColumn dtg_jm_czy_intrastat;
        /// <summary>
        /// Filter panel for the main grid; grid_filtr_plik_nota matches the dtg_lista_plik_nota
        /// image column by name.
        /// </summary>
        private GridFiltrPanel dtg_lista_filtr;
        private GridFiltrCheckBox grid_filtr_plik_nota;
        private GridFiltrPanel dtg_zamiennik_filtr;
        private DataGridViewTextBoxColumn dtg_zamiennik_towar_id_zam;
        private DataGridViewTextBoxColumn dtg_zamiennik_symbol;
        private DataGridViewTextBoxColumn dtg_zamiennik_nazwa;
        private DataGridViewTextBoxColumn dtg_zamiennik_cena;
        private DataGridViewTextBoxColumn dtg_zamiennik_producent;
        private DataGridViewTextBoxColumn dtg_zamiennik_kodprod;
        private DataGridViewTextBoxColumn dtg_zamiennik_opis;
        /// <summary>
        /// Default designer-style name; nothing in its name ties it to one grid.
        /// </summary>
        private GridFiltrCheckBox gridFiltrCheckBox1;
        /// <summary>
        /// Same shape as the dtg_komplet_* column set near the end, with komplet_dod_id in place of
        /// komplet_id and skladnik_id and without the stan, cenaz and rodzaj columns.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_komplet_dod_komplet_dod_id;
        private DataGridViewTextBoxColumn dtg_komplet_dod_towar_id;
        private DataGridViewTextBoxColumn dtg_komplet_dod_symbol;
        private DataGridViewTextBoxColumn dtg_komplet_dod_nazwa;
        private DataGridViewTextBoxColumn dtg_komplet_dod_kodprod;
        private DataGridViewTextBoxColumn dtg_komplet_dod_ilosc;
        private DataGridViewTextBoxColumn dtg_komplet_dod_jm;
        private DataGridViewCheckBoxColumn dtg_komplet_dod_czy_towar;
        private DataGridViewCheckBoxColumn dtg_komplet_dod_czy_dokspr;
        private DataGridViewCheckBoxColumn dtg_komplet_dod_czy_mnoznik;
        private DataGridViewTextBoxColumn dtg_komplet_dod_opis;
        /// <summary>
        /// Columns of dtg_kasyfis_dok; the dtg_lista_data_zat field below sits in this run despite
        /// its dtg_lista prefix.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_kasyfis_dok_id;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_kasyfis_def_id;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_status_id;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_kolor;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_zlicz_all;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_zlicz_blad;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_status;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_rodzaj;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_kasa;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_data_ins;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_usr_ins;
        /// <summary>
        /// Placed among the dtg_kasyfis_dok columns although its name uses the dtg_lista prefix;
        /// match columns to grids by the owning grid, not by the name alone.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_data_zat;
        private DataGridViewTextBoxColumn dtg_kasyfis_dok_usr_zat;
        /// <summary>
        /// A second TabControl with generically named pages tabPage1 and tabPage2, separate from
        /// tab_szczegoly.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label17;
        private TabPage tabp_dieta;
        /// <summary>
        /// A TreeGridView rather than a flat grid; its first column, dtg_dieta_dieta, is a
        /// TreeGridColumn and so holds the tree, while the rest are plain text columns.
        /// </summary>
        private TreeGridView dtg_dieta;
        private TreeGridColumn dtg_dieta_dieta;
        private DataGridViewTextBoxColumn dtg_dieta_wrtspoz_jm;
        private DataGridViewTextBoxColumn dtg_dieta_wrtspoz;
        private DataGridViewTextBoxColumn dtg_dieta_wrtspoz_100;
        private DataGridViewTextBoxColumn dtg_dieta_wrtener_j;
        private DataGridViewTextBoxColumn dtg_dieta_wrtener_c;
        private DataGridViewTextBoxColumn dtg_dieta_wrtener_j100;
        private DataGridViewTextBoxColumn dtg_dieta_wrtener_c100;
        private Button btn_dieta_info;
        /// <summary>
        /// The trailing underscore keeps this page distinct from tabp_cennik; the two are separate
        /// pages.
        /// </summary>
        private TabPage tabp_cennik_;
        /// <summary>
        /// Its thirteen columns are the dtg_cennik_kontr_* fields that follow, four of them ids.
        /// </summary>
        private DataGridView dtg_cennik_kontr;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_cennik_id;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_kontrahent_id;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_towar_id;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_rodzaj_id;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_kontrahent_symbol;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_kontrahent_nazwa;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_kontrahent_nip;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_symbol;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_rabat;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_cenan;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_cenab;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_okres_od;
        private DataGridViewTextBoxColumn dtg_cennik_kontr_okres_do;
        /// <summary>
        /// The txt_wymiar_*, txt_sr, txt_grupa_mater and txt_atest_* boxes share suffixes with the
        /// dtg_lista_wymiar_*, dtg_lista_grupa_mater and dtg_lista_atest_* columns.
        /// </summary>
        private GlassTextBox txt_wymiar_dl;
        private Label label18;
        private GlassTextBox txt_wymiar_gr;
        private Label label19;
        private GlassTextBox txt_wymiar_sz;
        private Label label22;
        private GlassTextBox txt_sr;
        private Label label23;
        private GlassTextBox txt_grupa_mater;
        private Label label24;
        private GlassTextBox txt_atest_norma;
        private Label label25;
        private GlassTextBox txt_atest_rodzaj;
        private Label label26;
        private Label lbl_towar_typ;
        /// <summary>
        /// Declared after the text boxes and label it sits near; pan_mater is a plain Panel.
        /// </summary>
        private Panel pan_mater;
        private DataGridViewTextBoxColumn dtg_partia_magazyn_id;
        private DataGridViewTextBoxColumn dtg_partia_magazyn;
        private DataGridViewTextBoxColumn dtg_partia_cena;
        private DataGridViewTextBoxColumn dtg_partia_ilosc;
        /// <summary>
        /// Despite the txt_ prefix this is a Label, so users cannot type into it and it has no
        /// TextBox members.
        /// </summary>
        private Label txt_partia_cena;
        /// <summary>
        /// Layout container declared with panel1, panel2 and panel3; their names do not show which
        /// content each holds.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// The two chb_partia_detale_* boxes sit beside dtg_partia_detale, whose
        /// dtg_partia_detale_czy_magazyn column shares the magazyn suffix.
        /// </summary>
        private BiznesCheckBox chb_partia_detale_inne;
        private BiznesCheckBox chb_partia_detale_magazyn;
        /// <summary>
        /// Columns of dtg_cennik, which unlike dtg_cennik_kontr carries detal and promocja check
        /// boxes and marza and zysk columns.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_cennik_towar_ceny_id;
        private DataGridViewTextBoxColumn dtg_cennik_towar_id;
        private DataGridViewTextBoxColumn dtg_cennik_rodzaj_id;
        private DataGridViewTextBoxColumn dtg_cennik_symbol;
        private DataGridViewTextBoxColumn dtg_cennik_rodzaj;
        private DataGridViewTextBoxColumn dtg_cennik_nazwa;
        private DataGridViewTextBoxColumn dtg_cennik_cenan;
        private DataGridViewTextBoxColumn dtg_cennik_cenab;
        private DataGridViewCheckBoxColumn dtg_cennik_czy_detal;
        private DataGridViewCheckBoxColumn dtg_cennik_czy_promocja;
        private DataGridViewTextBoxColumn dtg_cennik_okres;
        private DataGridViewTextBoxColumn dtg_cennik_marza;
        private DataGridViewTextBoxColumn dtg_cennik_zysk;
        private DataGridViewTextBoxColumn dtg_cennik_okres_od;
        private DataGridViewTextBoxColumn dtg_cennik_okres_do;
        private GlassTextBox txt_masab;
        private Label label9;
        private GlassTextBox txt_paczka_ilosc;
        private Label label13;
        private GlassTextBox txt_uwagi;
        private Label label14;
        private TabPage tabPage4;
        /// <summary>
        /// Filter check boxes for the cmb_filtr_odp and cmb_filtr_gtu combos declared two lines
        /// below them.
        /// </summary>
        private BiznesCheckBox chb_filtr_odp;
        private BiznesCheckBox chb_filtr_gtu;
        private Label label33;
        private Label label34;
        private CheckedComboBox cmb_filtr_odp;
        private CheckedComboBox cmb_filtr_gtu;
        private Button btn_partia_poz;
        /// <summary>
        /// Columns of dtg_partia_poz, with two quantity columns, ilosc and iloscR.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_partia_poz_towar_id;
        private DataGridViewTextBoxColumn dtg_partia_poz_partia_id;
        private DataGridViewTextBoxColumn dtg_partia_poz_ilosc;
        private DataGridViewTextBoxColumn dtg_partia_poz_iloscR;
        private DataGridViewTextBoxColumn dtg_partia_poz_cena;
        private DataGridViewTextBoxColumn dtg_partia_poz_cecha;
        private DataGridViewTextBoxColumn dtg_partia_poz_cechad;
        private DataGridViewTextBoxColumn dtg_partia_poz_data_ins;
        private DataGridViewTextBoxColumn dtg_partia_detale_czy_magazyn;
        private DataGridViewTextBoxColumn dtg_partia_detale_obiekt_id;
        private DataGridViewTextBoxColumn dtg_partia_detale_doknag_id;
        private DataGridViewLinkColumn dtg_partia_detale_symbol;
        private DataGridViewTextBoxColumn dtg_partia_detale_data;
        private DataGridViewTextBoxColumn dtg_partia_detale_kontrahent;
        private DataGridViewTextBoxColumn dtg_partia_detale_cena;
        private DataGridViewTextBoxColumn dtg_partia_detale_iloscP;
        private DataGridViewTextBoxColumn dtg_partia_detale_iloscR;
        private Label label27;
        /// <summary>
        /// A plain TextBox, not the GlassTextBox used by the other inputs, so code that treats all
        /// inputs as GlassTextBox will not cover it.
        /// </summary>
        private TextBox txt_filtr_stan_min_do;
        private TabPage tabp_towarKoszt;
        private DataGridView dtg_koszt;
        private Label lbl_koszt_mod;
        /// <summary>
        /// Start of the main grid's columns: ids and czy_* flags first, then the visible data
        /// columns.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_towar_id;
        private DataGridViewTextBoxColumn dtg_lista_aktywny;
        private DataGridViewTextBoxColumn dtg_lista_czy_towar;
        private DataGridViewTextBoxColumn dtg_lista_czy_usluga;
        private DataGridViewTextBoxColumn dtg_lista_czy_stw;
        /// <summary>
        /// Although the other czy_* flags here are text columns, this one is a check box column, as
        /// are dtg_lista_selected and dtg_lista_czy_split_payment.
        /// </summary>
        private DataGridViewCheckBoxColumn dtg_lista_czy_komplet;
        private DataGridViewTextBoxColumn dtg_lista_czy_kasa_fis;
        private DataGridViewTextBoxColumn dtg_lista_czy_kasa_fis_new;
        private DataGridViewTextBoxColumn dtg_lista_czy_kasa_fis_out;
        private DataGridViewTextBoxColumn dtg_lista_czy_kasa_fis_in;
        private DataGridViewTextBoxColumn dtg_lista_czy_printbar;
        private DataGridViewTextBoxColumn dtg_lista_printbar_id;
        private DataGridViewTextBoxColumn dtg_lista_czy_printbar_skl;
        private DataGridViewTextBoxColumn dtg_lista_gwarancja;
        private DataGridViewTextBoxColumn dtg_lista_dieta_jm;
        private DataGridViewTextBoxColumn dtg_lista_dieta_jm_wrt;
        private DataGridViewTextBoxColumn dtg_lista_partia_cecha;
        private DataGridViewTextBoxColumn dtg_lista_partia_data;
        /// <summary>
        /// A check box column that lets rows be marked in the grid.
        /// </summary>
        private DataGridViewCheckBoxColumn dtg_lista_selected;
        private DataGridViewTextBoxColumn dtg_lista_rodzaj;
        /// <summary>
        /// Image column; grid_filtr_plik_nota on dtg_lista_filtr carries the same plik_nota name.
        /// </summary>
        private DataGridViewImageColumn dtg_lista_plik_nota;
        private DataGridViewTextBoxColumn dtg_lista_symbol;
        private DataGridViewTextBoxColumn dtg_lista_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_kodprod;
        private DataGridViewTextBoxColumn dtg_lista_jm;
        /// <summary>
        /// cenaz, cenan and cenab appear in the main grid; chb_czy_cenaz_zero and
        /// dtg_lista_czy_cenaz_zero share the cenaz name.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_cenaz;
        private DataGridViewTextBoxColumn dtg_lista_cenan;
        private DataGridViewTextBoxColumn dtg_lista_cenab;
        private DataGridViewTextBoxColumn dtg_lista_vat_st;
        private DataGridViewTextBoxColumn dtg_lista_stan;
        private DataGridViewTextBoxColumn dtg_lista_stan_rez;
        private DataGridViewTextBoxColumn dtg_lista_vat_prc;
        private DataGridViewTextBoxColumn dtg_lista_opis;
        private DataGridViewCheckBoxColumn dtg_lista_czy_split_payment;
        private DataGridViewTextBoxColumn dtg_lista_uwagi;
        private DataGridViewTextBoxColumn dtg_lista_ean;
        private DataGridViewTextBoxColumn dtg_lista_pkwiu;
        private DataGridViewTextBoxColumn dtg_lista_stan_min;
        private DataGridViewTextBoxColumn dtg_lista_stan_max;
        private DataGridViewTextBoxColumn dtg_lista_stan_min_proc;
        private DataGridViewTextBoxColumn dtg_lista_konto;
        private DataGridViewTextBoxColumn dtg_lista_kodcn;
        private DataGridViewTextBoxColumn dtg_lista_masa;
        private DataGridViewTextBoxColumn dtg_lista_masab;
        private DataGridViewTextBoxColumn dtg_lista_paczka_ilosc;
        private DataGridViewTextBoxColumn dtg_lista_wymiar_dl;
        private DataGridViewTextBoxColumn dtg_lista_wymiar_sz;
        private DataGridViewTextBoxColumn dtg_lista_wymiar_gr;
        private DataGridViewTextBoxColumn dtg_lista_wymiar_sr;
        private DataGridViewTextBoxColumn dtg_lista_grupa_mater;
        private DataGridViewTextBoxColumn dtg_lista_atest_rodzaj;
        private DataGridViewTextBoxColumn dtg_lista_atest_norma;
        private DataGridViewTextBoxColumn dtg_lista_cennik;
        private DataGridViewTextBoxColumn dtg_lista_dostawca;
        private DataGridViewTextBoxColumn dtg_lista_producent;
        private DataGridViewTextBoxColumn dtg_lista_czy_cenaz_zero;
        private DataGridViewTextBoxColumn dtg_lista_czy_waga;
        /// <summary>
        /// narzut, marza and zysk close the main grid's column list; dtg_cennik also has marza and
        /// zysk columns.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_narzut;
        private DataGridViewTextBoxColumn dtg_lista_marza;
        private DataGridViewTextBoxColumn dtg_lista_zysk;
        /// <summary>
        /// Declared apart from the other chb_filtr_* boxes, after the main grid's columns.
        /// </summary>
        private BiznesCheckBox chb_filtr_czy_rezerwacja;
        private TabPage tabp_dokzlc;
        /// <summary>
        /// Grid on tabp_dokzlc; its seven columns are the dtg_zlc_* fields that follow, two of them
        /// ids.
        /// </summary>
        private DataGridView dtg_zlc;
        private DataGridViewTextBoxColumn dtg_zlc_dokzlc_id;
        private DataGridViewTextBoxColumn dtg_zlc_dokzao_id;
        private DataGridViewTextBoxColumn dtg_zlc_ilosc_zlc;
        private DataGridViewTextBoxColumn dtg_zlc_symbol;
        private DataGridViewTextBoxColumn dtg_zlc_data_zlc;
        private DataGridViewTextBoxColumn dtg_zlc_symbol_zao;
        private DataGridViewTextBoxColumn dtg_zlc_data_zao;
        /// <summary>
        /// Columns of dtg_koszt on tabp_towarKoszt, ending with the modification date and user
        /// columns and a historia column.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_koszt_towar_koszt_id;
        private DataGridViewTextBoxColumn dtg_koszt_towar_id;
        private DataGridViewTextBoxColumn dtg_koszt_symbol;
        private DataGridViewTextBoxColumn dtg_koszt_nazwa;
        private DataGridViewTextBoxColumn dtg_koszt_ilosc;
        private DataGridViewTextBoxColumn dtg_koszt_cenan;
        private DataGridViewTextBoxColumn dtg_koszt_kosztn;
        private DataGridViewTextBoxColumn dtg_koszt_data_mod;
        private DataGridViewTextBoxColumn dtg_koszt_usr_mod;
        private DataGridViewTextBoxColumn dtg_koszt_historia;
        private Label label28;
        /// <summary>
        /// Columns of dtg_komplet on tabp_komplet; the dtg_komplet_dod_* set declared earlier has
        /// the same core columns.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_komplet_komplet_id;
        private DataGridViewTextBoxColumn dtg_komplet_skladnik_id;
        private DataGridViewTextBoxColumn dtg_komplet_towar_id;
        private DataGridViewCheckBoxColumn dtg_komplet_czy_komplet;
        private DataGridViewTextBoxColumn dtg_komplet_symbol;
        private DataGridViewTextBoxColumn dtg_komplet_nazwa;
        private DataGridViewTextBoxColumn dtg_komplet_kodprod;
        private DataGridViewTextBoxColumn dtg_komplet_ilosc;
        private DataGridViewTextBoxColumn dtg_komplet_jm;
        private DataGridViewCheckBoxColumn dtg_komplet_czy_towar;
        private DataGridViewCheckBoxColumn dtg_komplet_czy_dokspr;
        private DataGridViewCheckBoxColumn dtg_komplet_czy_mnoznik;
        private DataGridViewTextBoxColumn dtg_komplet_stan;
        private DataGridViewTextBoxColumn dtg_komplet_cenaz;
        private DataGridViewTextBoxColumn dtg_komplet_opis;
        private DataGridViewTextBoxColumn dtg_komplet_rodzaj;
        /// <summary>
        /// Label on the kit tab area, declared last among the form's fields.
        /// </summary>
        private Label lbl_komplet_opis;
    }
}
