/*
 * Supplies the toolbar actions of a list form over dokspr records by overriding the refresh, add,
 * edit, preview and delete handler properties of FormList. Each getter looks at _cuurentControl
 * and the current grid selection and hands out a delegate, or none. The main grid dtg_lista drives
 * document-level actions through Edytuj and usun. The dtg_partia and dtg_koszt grids get their own
 * actions, which read the selected dtg_lista and dtg_poz rows for parent ids. A getter runs on
 * every read, so its choice reflects state at that moment, and each delegate reads the selected
 * rows again when it is invoked. Deleting a saved koszt row goes through DokSprKoszt.pDokSprKoszt
 * inside a SQL transaction before the row leaves its BindingSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.Xml.Linq;

using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo;
using ZenriBex;
using System.Data.SqlClient;
using IReports;
using miroTra.SQL;
using System.Xml.Schema;
using System.Xml.Serialization;
using solsaZa.pl.gov.Shared_NET45;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using miroTra.Classes;


namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_lista : FormList, IReports.IRaportForm, SytaVo.Controls.SysRunInterface, miroTra.Classes.IObiektAtr
    {
        /// <summary>
        /// Static, so the value is shared by every open instance of this form rather than held per
        /// window.
        /// </summary>
        private static bool showObiektAttr;

        /// <summary>
        /// Compared by reference against dtg_lista, dtg_partia and dtg_koszt in the add, edit,
        /// preview and delete getters below. When it matches none of them, add falls back to
        /// base.AddItemClick and the other three yield null. It starts as null, so no grid-specific
        /// action is offered until it is assigned.
        /// </summary>
        private Control _cuurentControl = null;

        private bool _opisChenged = false;
        private bool _intrastatChanged = false;
        private Boolean _infdodChanged = false;

        private ToolTip tooltip_towar_info;

        private Font _duplikatFont = null;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main document grid. Its single selected row supplies dokspr_id, status_id, ksef_status,
        /// czy_korekta and dokmag, which both gate and parameterize the toolbar actions, including
        /// those run from dtg_partia and dtg_koszt.
        /// </summary>
        private RalberiaGrid dtg_lista;
        private GroupBox groupBox1;
        private GlassTextBox txt_kontrahent_adres;
        private Label label1;
        private TabControl tab_szczegoly;
        private TabPage tabp_szczegoly;
        private TabPage tabp_pozycje;
        private TabPage tabp_platnosci;
        private TabControl tab_filtr;
        private TabPage tab_filtr_naglowek;
        private TabPage tab_filtr_pozycje;
        private GlassTextBox txt_komputer;
        private GlassTextBox txt_usr_ins;
        private GlassTextBox txt_data_ins;
        private GlassTextBox txt_data_rej;
        private Label label7;
        private GlassTextBox txt_data_ksi;
        private Label label6;
        private GlassTextBox txt_fisk_usr;
        private GlassTextBox txt_fisk_data;
        /// <summary>
        /// Position grid. Its selected row gives dokpoz_id, towar_id and magazyn_id to the partia
        /// edit and delete actions.
        /// </summary>
        private DataGridView dtg_poz;
        private GlassTextBox txt_poz_opis;
        private Label label16;
        private BiznesCheckBox chb_filtr_czy_korekta;
        private RalberiaTreeViewCombo cmb_filtr_okres_vat;
        private RalberiaTreeViewCombo cmb_filtr_okres_pod;
        private TabPage tab_filtr_daty;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_pla_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_pla_do;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_ksi_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_ksi_do;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_wys_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_wys_do;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_spr_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_spr_do;
        private BiznesCheckBox chb_filtr_data_pla;
        private BiznesCheckBox chb_filtr_data_ksi;
        private BiznesCheckBox chb_filtr_data_wys;
        private BiznesCheckBox chb_filtr_data_spr;
        private RalberiaCombo cmb_filtr_poz_magazyn;
        private RalberiaCombo cmb_filtr_poz_typ_vat;
        private RalberiaCombo cmb_filtr_poz_typ_rej;
        private ComboTowar cmb_filtr_poz_towar;
        private GlassTextBox txt_fisk_config;
        private BiznesCheckBox chb_filtr_czy_paragon;
        private BiznesCheckBox chb_filtr_czy_faktura;
        private BiznesCheckBox chb_filtr_czy_zaliczka;
        private BiznesCheckBox chb_filtr_czy_skoryg;
        private BiznesCheckBox chb_filtr_czy_fisk;
        private RalberiaGrid dtg_platnosc;
        private Label lbl_suma_brutto;
        private Label lbl_suma_vat;
        private Label lbl_liczba;
        private Label lbl_suma_netto;
        private RalberiaGrid dtg_vat;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dtg_vat_stawka_vat;
        private DataGridViewTextBoxColumn dtg_vat_st_vat;
        private DataGridViewTextBoxColumn dtg_vat_netto;
        private DataGridViewTextBoxColumn dtg_vat_vat;
        private DataGridViewTextBoxColumn dtg_vat_brutto;
        private RalberiaGrid dtg_paragony;
        private DataGridViewTextBoxColumn dtg_paragony_dokspr_par_id;
        private DataGridViewTextBoxColumn dtg_paragony_rodzaj;
        private DataGridViewTextBoxColumn dtg_paragony_symbol;
        private DataGridViewTextBoxColumn dtg_paragony_nrpoz;
        private DataGridViewTextBoxColumn dtg_paragony_towar;
        private DataGridViewCheckBoxColumn dtg_paragony_czy_get;
        private DataGridViewTextBoxColumn dtg_platnosc_dokspr_plat_id;
        private DataGridViewTextBoxColumn dtg_platnosc_platnosc;
        private DataGridViewTextBoxColumn dtg_platnosc_kwota;
        private DataGridViewTextBoxColumn dtg_platnosc_data;
        private DataGridViewTextBoxColumn dtg_platnosc_kasa;
        private DataGridViewTextBoxColumn dtg_platnosc_dokkas;
        private DataGridViewTextBoxColumn dtg_platnosc_opis;
        private ZenriBex.CheckedComboBox cmb_filtr_rodzaj;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label9;
        private Label label8;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label17;
        private Label label14;
        private Label label15;
        private Label label13;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private GlassTextBox txt_opis_ksi;
        private Label label23;
        private GlassTextBox txt_opis;
        private Label label22;
        private Label label24;
        private ComboKontrahent cmb_filtr_kontrahent;
        private GlassTextBox txt_symbol_kor;
        private Label label25;
        private GridFiltrTextBox filtr_opis;
        private Label label39;
        private GridFiltrCheckBox chb_filtr_czy_duplikat;
        private GridFiltrTextBox txt_filtr_poz_opis;
        private Label label26;
        private GlassTextBox txt_zysk_p;
        private Label label27;
        private GlassTextBox txt_zysk;
        private BiznesCheckBox chb_filtr_czy_paragon_fv;
        private RalberiaCombo cmb_zmiana;
        private Label lbl_zmiana;
        private GridFiltrTextBox filtr_usr;
        private Label label28;
        private Label label29;
        private RalberiaTreeViewCombo cmb_filtr_poz_towar_rodzaj;
        private BiznesCheckBox chb_filtr_czy_gotowka;
        private Button btn_rej_pism;
        private BiznesCheckBox chb_filtr_czy_trans;
        private GlassTextBox txt_kurs;
        private GlassTextBox txt_waluta;
        private Label label31;
        private Button btn_poz_partie;
        /// <summary>
        /// Partia grid. Its edit and delete actions also depend on the selected rows of dtg_lista
        /// and dtg_poz.
        /// </summary>
        private RalberiaGrid dtg_partia;
        private BiznesCheckBox chb_filtr_czy_moje;
        private TabPage tab_intrastat;
        private GroupBox groupBox2;
        private BiznesCheckBox chb_czy_intrastat;
        private RalberiaCombo cmb_dostawa;
        private Label label43;
        private RalberiaCombo cmb_transport;
        private Label label42;
        private RalberiaCombo cmb_transakcja;
        private Label label41;
        private Label label44;
        private Label label45;
        private Label label46;
        private GridFiltrPanel dtg_lista_filtr;
        private GridFiltrCheckBox grid_filtr_waluta;
        private GridFiltrCheckBox grid_filtr_plik_nota;
        private ComboPracownik cmb_poz_handlowiec;
        private Label label30;
        /// <summary>
        /// These column fields are used for their Index, so handlers can read cells of a selected
        /// row by position in this grid.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_poz_dokpoz_id;
        private DataGridViewTextBoxColumn dtg_poz_towar_id;
        private DataGridViewTextBoxColumn dtg_poz_doknag_id;
        private DataGridViewTextBoxColumn dtg_poz_magazyn_id;
        private DataGridViewTextBoxColumn dtg_poz_handlowiec_id;
        private DataGridViewTextBoxColumn dtg_poz_nrpoz;
        private DataGridViewTextBoxColumn dtg_poz_symbol;
        private DataGridViewTextBoxColumn dtg_poz_towar;
        private DataGridViewTextBoxColumn dtg_poz_ilosc;
        private DataGridViewTextBoxColumn dtg_poz_jm;
        private DataGridViewTextBoxColumn dtg_poz_cena;
        private DataGridViewTextBoxColumn dtg_poz_rabat;
        private DataGridViewTextBoxColumn dtg_poz_cenan;
        private DataGridViewTextBoxColumn dtg_poz_cenab;
        private DataGridViewTextBoxColumn dtg_poz_st_vat;
        private DataGridViewTextBoxColumn dtg_poz_netto;
        private DataGridViewTextBoxColumn dtg_poz_vat;
        private DataGridViewTextBoxColumn dtg_poz_brutto;
        private DataGridViewTextBoxColumn dtg_poz_opis;
        private ComboPracownik cmb_filtr_poz_handlowiec;
        private Label label32;
        private BiznesCheckBox chb_filtr_czy_brak_wz;
        private DataGridViewTextBoxColumn dtg_partia_partia_id;
        private DataGridViewTextBoxColumn dtg_partia_magazyn_id;
        private DataGridViewTextBoxColumn dtg_partia_towar_id;
        private DataGridViewTextBoxColumn dtg_partia_ilosc;
        private DataGridViewTextBoxColumn dtg_partia_magazyn;
        private DataGridViewTextBoxColumn dtg_partia_cena;
        private DataGridViewTextBoxColumn dtg_partia_data_ins;
        private DataGridViewTextBoxColumn dtg_partia_dokmag;
        /// <summary>
        /// Koszt grid. Add and delete act only when its DataSource is a BindingSource: add checks
        /// this with is, and delete casts with as.
        /// </summary>
        private RalberiaGrid dtg_koszt;
        private DataGridViewTextBoxColumn dtg_koszt_dokspr_koszt_id;
        private DataGridViewTextBoxColumn dtg_koszt_dokument;
        private DataGridViewTextBoxColumn dtg_koszt_dokzak;
        private DataGridViewTextBoxColumn dtg_koszt_kwota;
        private DataGridViewTextBoxColumn dtg_koszt_procent;
        private DataGridViewTextBoxColumn dtg_koszt_opis;
        private BiznesSplitContainer biznesSplitContainer1;
        private TabPage tabPage4;
        private BiznesCheckBox chb_filtr_odp;
        private BiznesCheckBox chb_filtr_gtu;
        private Label label33;
        private Label label34;
        private BiznesCheckBox chb_filtr_czy_vat_marza;
        private RalberiaCombo cmb_filtr_ods;
        private Label label35;
        private ZenriBex.CheckedComboBox cmb_filtr_odp;
        private ZenriBex.CheckedComboBox cmb_filtr_gtu;
        private Label label36;
        private GlassTextBox txt_infdod;
        /// <summary>
        /// As with dtg_poz, these columns serve mainly as Index sources when the toolbar getters
        /// read the selected list row.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_dokspr_id;
        private DataGridViewTextBoxColumn dtg_lista_dokspr_nad_id;
        private DataGridViewTextBoxColumn dtg_lista_rodzaj_id;
        private DataGridViewTextBoxColumn dtg_lista_waluta_id;
        private DataGridViewTextBoxColumn dtg_lista_status_id;
        private DataGridViewTextBoxColumn dtg_lista_dokspr_id_kor;
        private DataGridViewTextBoxColumn dtg_lista_skonto_rodzaj_id_kor;
        private DataGridViewTextBoxColumn dtg_lista_czy_korekta;
        private DataGridViewTextBoxColumn dtg_lista_czy_skoryg;
        private DataGridViewTextBoxColumn dtg_lista_czy_paragon;
        private DataGridViewTextBoxColumn dtg_lista_czy_faktura;
        private DataGridViewTextBoxColumn dtg_lista_czy_dokdok;
        private DataGridViewTextBoxColumn dtg_lista_czy_zaliczka;
        private DataGridViewTextBoxColumn dtg_lista_czy_zaliczka_rozl;
        private DataGridViewTextBoxColumn dtg_lista_czy_fisk;
        private DataGridViewTextBoxColumn dtg_lista_czy_fisk_zmien;
        private DataGridViewTextBoxColumn dtg_lista_czy_brutto;
        private DataGridViewTextBoxColumn dtg_lista_czy_duplikat;
        private DataGridViewTextBoxColumn dtg_lista_czy_fvwdr;
        private DataGridViewTextBoxColumn dtg_lista_czy_ksef;
        private DataGridViewTextBoxColumn dtg_lista_kolor;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_id;
        private DataGridViewTextBoxColumn dtg_lista_email;
        private DataGridViewTextBoxColumn dtg_lista_email_info;
        private DataGridViewTextBoxColumn dtg_lista_symbol_kor;
        private DataGridViewTextBoxColumn dtg_lista_dokmag;
        private DataGridViewTextBoxColumn dtg_lista_ksef_status;
        private DataGridViewTextBoxColumn dtg_lista_ksefnr;
        private DataGridViewTextBoxColumn dtg_lista_ksef_czy_upo;
        private DataGridViewTextBoxColumn dtg_lista_status;
        private DataGridViewImageColumn dtg_lista_plik_nota;
        private DataGridViewTextBoxColumn dtg_lista_symbol;
        private DataGridViewTextBoxColumn dtg_lista_data;
        private DataGridViewTextBoxColumn dtg_lista_data_spr;
        private DataGridViewTextBoxColumn dtg_lista_data_pla;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_nip;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_pesel;
        private DataGridViewTextBoxColumn dtg_lista_netto;
        private DataGridViewTextBoxColumn dtg_lista_vat;
        private DataGridViewTextBoxColumn dtg_lista_brutto;
        private DataGridViewTextBoxColumn dtg_lista_waluta_kod;
        private DataGridViewTextBoxColumn dtg_lista_brutto_w;
        private DataGridViewTextBoxColumn dtg_lista_split_netto;
        private DataGridViewTextBoxColumn dtg_lista_split_vat;
        private DataGridViewTextBoxColumn dtg_lista_split_brutto;
        private DataGridViewTextBoxColumn dtg_lista_zaliczka;
        private DataGridViewTextBoxColumn dtg_lista_dokspr_nad;
        private DataGridViewCheckBoxColumn dtg_lista_czy_split_payment;
        private DataGridViewTextBoxColumn dtg_lista_opis;
        private DataGridViewTextBoxColumn dtg_lista_opis_ksi;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_adres;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_adres;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_nip;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_email;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_email_info;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_bank;
        private DataGridViewTextBoxColumn dtg_lista_data_ksi;
        private DataGridViewTextBoxColumn dtg_lista_data_rej;
        private DataGridViewTextBoxColumn dtg_lista_fisk_data;
        private DataGridViewTextBoxColumn dtg_lista_fisk_usr;
        private DataGridViewTextBoxColumn dtg_lista_fisk_config;
        private DataGridViewTextBoxColumn dtg_lista_waluta;
        private DataGridViewTextBoxColumn dtg_lista_kurs;
        private DataGridViewTextBoxColumn dtg_lista_kurs_tabela;
        private DataGridViewTextBoxColumn dtg_lista_paragony;
        private DataGridViewTextBoxColumn dtg_lista_komputer;
        private DataGridViewTextBoxColumn dtg_lista_usr_ins;
        private DataGridViewTextBoxColumn dtg_lista_data_ins;
        private DataGridViewTextBoxColumn dtg_lista_post_id;
        private DataGridViewTextBoxColumn dtg_lista_post_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_post_kolor;
        private DataGridViewTextBoxColumn dtg_lista_infdod;
        private TabPage tabPage2;
        private BiznesCheckBox chb_filtr_czy_ksefnr;
        private BiznesCheckBox chb_filtr_czy_ksefozn;
        private BiznesCheckBox chb_obiektatr_show;

        /// <summary>
        /// Unlike the other actions, this one never depends on _cuurentControl or on the selection,
        /// so a handler is always returned.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                return new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    // Reloads the list with argument 0 before the grid is focused again.
                    dtg_lista_load(0);
                    // Puts keyboard focus back on the list after the reload.
                    dtg_lista.Select();
                });
            }
        }

        public override EventHandler AddItemClick
        {
            get
            {
                // The first match wins. With list focus and AllowAddNew, Edytuj gets a null row.
                // With dtg_koszt focused and a BindingSource behind it, a blank item is appended.
                // In every other case the base form's handler is used unchanged.
                return _cuurentControl == dtg_lista && AllowAddNew ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    // A null row with false is the same flag the edit action passes, while preview
                    // passes true.
                    Edytuj(null, false);
                })
                : _cuurentControl == dtg_koszt && dtg_koszt.DataSource is BindingSource ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    (dtg_koszt.DataSource as BindingSource).AddNew();
                }) :
                base.AddItemClick;
            }
        }

        /// <summary>
        /// Three cases are tried in order: a list document, a partia of the selected position, and
        /// a koszt row. Anything else yields null, so there is no edit handler then.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                // Because && short-circuits, cells are read only once exactly one row is selected.
                // The (long) cast assumes status_id holds a boxed long. Example: status_id 0 with
                // an empty ksef_status allows editing. Status 1, or any ksef_status text, fails
                // this branch, and with list focus the later branches fail too, giving null.
                return _cuurentControl == dtg_lista && dtg_lista.SelectedRows.Count == 1 && (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0 && String.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_ksef_status.Index].Value.ToString()) ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    Edytuj(dtg_lista.SelectedRows[0], false);
                })
                : _cuurentControl == dtg_partia && dtg_poz.SelectedRows.Count == 1 && dtg_poz.SelectedRows[0].Cells[dtg_poz_towar_id.Index].Value is long && !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_korekta.Index].Value && String.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_dokmag.Index].Value.ToString()) ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    // Passes the document id, position id and towar_id. The magazyn_id falls back
                    // to 0 when that cell holds no long, for example DBNull.
                    dtg_partia_edit((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, (long)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokpoz_id.Index].Value, (long)dtg_poz.SelectedRows[0].Cells[dtg_poz_towar_id.Index].Value, dtg_poz.SelectedRows[0].Cells[dtg_poz_magazyn_id.Index].Value is long ? (long)dtg_poz.SelectedRows[0].Cells[dtg_poz_magazyn_id.Index].Value : 0);
                })
                : _cuurentControl == dtg_koszt && dtg_koszt.SelectedRows.Count == 1 ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    // BeginEdit(true) starts editing the current koszt cell with its whole content
                    // selected.
                    dtg_koszt.BeginEdit(true);
                })
                : null;
            }
        }

        /// <summary>
        /// Only a single selected list row is needed here, with no status_id or ksef_status check,
        /// because Edytuj is called with true instead of the false used for editing.
        /// </summary>
        public override EventHandler PreViewItemClick
        {
            get
            {
                return _cuurentControl == dtg_lista && dtg_lista.SelectedRows.Count == 1 ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    Edytuj(dtg_lista.SelectedRows[0], true);
                })
                : null;
            }
        }

        /// <summary>
        /// The branch order mirrors the edit action: list document, then partia, then koszt. Any
        /// other state yields null.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                // Same gate as editing: exactly one row, status_id 0 and an empty ksef_status.
                return _cuurentControl == dtg_lista && dtg_lista.SelectedRows.Count == 1 && (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0 && String.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_ksef_status.Index].Value.ToString()) ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    // usun receives the selected list row itself, not its id.
                    usun(dtg_lista.SelectedRows[0]);
                })
                : _cuurentControl == dtg_partia && dtg_partia.SelectedRows.Count == 1 && !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_korekta.Index].Value && String.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_dokmag.Index].Value.ToString()) ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    // Passes the selected partia row together with the dokspr_id of the list row
                    // and the dokpoz_id of the current position row.
                    dtg_partia_del(dtg_partia.SelectedRows[0], (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, (long)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokpoz_id.Index].Value);
                })
                : _cuurentControl == dtg_koszt && dtg_koszt.SelectedRows.Count == 1 && dtg_lista.SelectedRows.Count == 1 ? new System.EventHandler(delegate(Object o, EventArgs a)
                {
                    // as yields null when the bound item is not a DokSprKoszt, and that skips the
                    // database block below.
                    DokSprKoszt item = dtg_koszt.SelectedRows[0].DataBoundItem as DokSprKoszt;
                    // Only items with a positive Dokspr_koszt_id go through the database. Items
                    // with 0 or a negative id skip this block and are only removed from the
                    // BindingSource below.
                    if (item != null && item.Dokspr_koszt_id > 0)
                    {
                        // Starts as null, so if BeginTransaction throws, the guarded Rollback in
                        // the catch fails silently instead of raising a second error.
                        SqlTransaction sqlt = null;
                        try
                        {
                            // The wait cursor is reset on each exit path below: the error return,
                            // the commit and the catch.
                            Cursor = Cursors.WaitCursor;
                            // The transaction is opened on the shared App.SQLConnection and passed
                            // into the procedure call together with that connection.
                            sqlt = App.SQLConnection.BeginTransaction();

                            // msg and blad are ref outputs of the procedure. blad starts at -255,
                            // so if the call never assigns it, the result counts as an error (-255
                            // <= -100) and the change is rolled back.
                            String msg = "";
                            Int16 blad = -255;
                            // The id is sent negated, for example item 42 goes in as -42, while
                            // the other arguments repeat the item's current values. The ref
                            // parameter can write back only into this local, not into item.
                            long dokspr_koszt_id = -1 * item.Dokspr_koszt_id;
                            // The list row's dokspr_id ties the koszt to its document, and PS_Usr
                            // supplies the user's name and id.
                            DokSprKoszt.pDokSprKoszt(App.SQLConnection, sqlt, ref dokspr_koszt_id, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, item.Dokument, item.Dokzak_id, item.Kwota, item.Procent, item.Opis, PS_Usr.Nazwa, PS_Usr.UsrId, ref blad, ref msg);
                            // The threshold is -100: for example, -255 or -100 roll back, while
                            // -99 or 0 commit.
                            if (blad <= -100)
                            {
                                // Rolls back before any message box, so the transaction is not
                                // left open while the dialog waits for the user.
                                sqlt.Rollback();
                                Cursor = Cursors.Default;
                                // When the procedure gave no text, a fixed error message is shown
                                // instead.
                                if (String.IsNullOrEmpty(msg))
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kosztu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Returning here skips the removal at the end, so a row the
                                // database refused stays in the grid.
                                return;
                            }
                            else
                            {
                                // After the commit, any text from the procedure is still shown,
                                // but as information rather than as an error.
                                sqlt.Commit();
                                Cursor = Cursors.Default;
                                if (!String.IsNullOrEmpty(msg))
                                    MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                        }
                        catch (Exception ex)
                        {
                            // The rollback is itself guarded, since sqlt may be null or already
                            // finished, and its failure must not hide the original exception.
                            try { sqlt.Rollback(); }
                            catch { }
                            Cursor = Cursors.Default;
                            // App.OnError receives the form, a context phrase and the exception.
                            App.OnError(this, "usuwania kosztu", ex);
                            // As with a refused delete, returning keeps the row in the
                            // BindingSource.
                            return;
                        }
                    }

                    // Tells the grid its current cell has no uncommitted change before the item
                    // under it is removed from the BindingSource.
                    dtg_koszt.NotifyCurrentCellDirty(false);
                    (dtg_koszt.DataSource as BindingSource).Remove(item);
                })
                : null;
            }
        }
    }
}
