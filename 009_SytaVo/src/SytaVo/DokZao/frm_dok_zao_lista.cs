/*
 * Builds the command layer of a list form over orders shown in dtg_lista, with detail grids for
 * positions (dtg_poz) and their dostawa and zwrot records. Each overridden EventHandler property
 * is a getter that runs when the host asks for a command. It checks which control GetActiveControl
 * reports and how many rows are selected, and for some commands also the row's status_id and the
 * user's PS_Usr rights. It then returns a delegate bound to the matching action, the base FormList
 * handler, or null. That choice is made when the property is read, but the delegates read
 * SelectedRows again when they run, so they act on the selection at click time. Cell reads go
 * through the Index of the declared column fields and cast Value directly, so those cells must
 * hold non-null values of the cast type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.Controls;
using IReports;
using SytaVo.SQL;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_lista : SytaVo.Controls.FormList, IRaportForm, SysRunInterface, miroTra.Classes.IObiektAtr
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form rather than kept per
        /// window.
        /// </summary>
        private static bool showObiektAttr = false;

        /// <summary>
        /// Backing field for Selected_rodzaj_id; outside code can read it, but only this class can
        /// assign it.
        /// </summary>
        private long _selected_rodzaj_id;
        private ToolTip tooltip_towar_info;
        private bool _suspendDatagridSelectionChanges;
        private DataTable dt_dtg_lista_menu_dokspr_powiaany;
        private bool btn_poz_dostawa_mouseOver;
        private bool btn_poz_zwrot_mouseOver;
        private bool btn_skl_partie_mouseOver;
        private bool btn_skl_dokumenty_mouseOver;
        private System.ComponentModel.IContainer components;
        private RalberiaGrid dtg_lista;
        private GroupBox groupBox1;
        private SytaVo.Controls.GlassTextBox txt_kontrahent_adres;
        private Label label1;
        private TabControl tab_szczegoly;
        private TabPage tabp_szczegoly;
        private TabPage tabp_pozycje;
        private TabPage tabp_platnosci;
        private SytaVo.Controls.GlassTextBox txt_komputer;
        private SytaVo.Controls.GlassTextBox txt_usr_ins;
        private SytaVo.Controls.GlassTextBox txt_data_ins;
        private DataGridView dtg_poz;
        private SytaVo.Controls.GlassTextBox txt_poz_opis;
        private Label label16;
        private RalberiaGrid dtg_platnosc;
        private Label lbl_suma_brutto;
        private Label lbl_suma_vat;
        private Label lbl_liczba;
        private Label lbl_suma_netto;
        private RalberiaGrid dtg_sum;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dtg_vat_stawka_vat;
        private DataGridViewTextBoxColumn dtg_vat_st_vat;
        private DataGridViewTextBoxColumn dtg_vat_netto;
        private DataGridViewTextBoxColumn dtg_vat_vat;
        private DataGridViewTextBoxColumn dtg_vat_brutto;
        private DataGridViewTextBoxColumn dtg_platnosc_dokspr_plat_id;
        private DataGridViewTextBoxColumn dtg_platnosc_platnosc;
        private DataGridViewTextBoxColumn dtg_platnosc_kwota;
        private DataGridViewTextBoxColumn dtg_platnosc_data;
        private DataGridViewTextBoxColumn dtg_platnosc_kasa;
        private DataGridViewTextBoxColumn dtg_platnosc_dokkas;
        private DataGridViewTextBoxColumn dtg_platnosc_opis;
        private Label label8;
        private SytaVo.Controls.GlassTextBox txt_opis;
        private Label label22;
        private GroupBox groupBox2;
        private Label label21;
        private Label label3;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_kon_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_kon_do;
        private Label label19;
        private Label label5;
        private Label label18;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_pla_od;
        private Label label4;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_pla_do;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_data_pla;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_zak_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_zak_do;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_data_zak;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_data_kon;
        private Label label20;
        private Label label2;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_dok_od;
        private SytaVo.Controls.DateTimePicker dtp_filtr_data_dok_do;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_data_dok;
        private Label label13;
        private SytaVo.Controls.ComboTowar cmb_filtr_poz_towar;
        private RalberiaCombo cmb_filtr_rodzaj;
        private Label label10;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_czy_rozliczone;
        private Label label6;
        private SytaVo.Controls.ComboKontrahent cmb_filtr_kontrahent;
        private SytaVo.Controls.GlassTextBox txt_zysk_p;
        private Label label27;
        private SytaVo.Controls.GlassTextBox txt_zysk;
        private Label label7;
        private SytaVo.Controls.GlassTextBox txt_filtr_opis;
        private TabPage tabp_skladniki;
        private ZenriBex.TreeGridView dtg_skladniki;
        private SytaVo.Controls.BiznesCheckBox chb_skldniki_czy_pozycje;
        private RalberiaGrid dtg_skl_dokmag;
        private DataGridViewTextBoxColumn dtg_skl_dokmag_dokmag_id;
        private DataGridViewLinkColumn dtg_skl_dokmag_dokmag;
        private DataGridViewTextBoxColumn dtg_skl_dokmag_data;
        private Button btn_rej_pism;
        private RalberiaCombo cmb_filtr_etap;
        private Label label9;
        private RalberiaCombo cmb_filtr_etap_warunek;
        private RalberiaCombo cmb_etap;
        private Button btn_etap;
        private SytaVo.Controls.GridFiltrPanel dtg_lista_filtr;
        private SytaVo.Controls.GridFiltrCheckBox grid_filtr_plik_nota;
        private SytaVo.Controls.GridFiltrCheckBox grid_filtr_waluta;
        private SytaVo.Controls.BiznesCheckBox chb_poz_czy_material;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_pozycje;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_czy_material;
        private Label label14;
        private Label label12;
        private Label label11;
        private SytaVo.Controls.BiznesSplitContainer biznesSplitContainer1;
        private SytaVo.Controls.BiznesCheckBox chb_filtr_czy_moje;
        private SytaVo.Controls.GridFiltrTextBox filtr_usr;
        private Label label28;
        private Label label15;
        private ZenriBex.CheckedComboBox cmb_filtr_status;
        private Label label17;
        private SytaVo.Controls.GlassTextBox txt_usr_edit;
        private SytaVo.Controls.GlassTextBox txt_data_edit;
        private SytaVo.Controls.GlassTextBox txt_poz_ins;
        private Button btn_poz_dostawa;
        private RalberiaGrid dtg_dostawa;
        private DataGridViewTextBoxColumn dtg_dostawa_dokzao_pozt_id;
        private DataGridViewTextBoxColumn dtg_dostawa_dokzao_poz_id;
        private DataGridViewTextBoxColumn dtg_dostawa_dokzao_id;
        private DataGridViewTextBoxColumn dtg_dostawa_ilosc;
        private DataGridViewTextBoxColumn dtg_dostawa_data;
        private DataGridViewTextBoxColumn dtg_dostawa_opis;
        private DataGridViewTextBoxColumn dtg_dostawa_data_ins;
        private DataGridViewTextBoxColumn dtg_dostawa_usr_ins;
        private SytaVo.Controls.BiznesCheckBox chb_poz_select_all;
        private DataGridViewTextBoxColumn dtg_lista_dokzao_id;
        private DataGridViewTextBoxColumn dtg_lista_rodzaj_id;
        private DataGridViewTextBoxColumn dtg_lista_waluta_id;
        /// <summary>
        /// The command getters unbox this cell straight to Int64, so it must carry a number,
        /// because DBNull or null there makes the cast throw. A value of 0 enables edit, delete and
        /// close, while close-undo needs every selected row at 1.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_status_id;
        private DataGridViewTextBoxColumn dtg_lista_etap_id;
        private DataGridViewTextBoxColumn dtg_lista_kolor;
        private DataGridViewTextBoxColumn dtg_lista_czy_brutto;
        private DataGridViewTextBoxColumn dtg_lista_anulowane;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_id;
        private DataGridViewTextBoxColumn dtg_lista_post_id;
        private DataGridViewTextBoxColumn dtg_lista_post_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_post_kolor;
        private DataGridViewTextBoxColumn dtg_lista_rezerwacja_opis;
        /// <summary>
        /// The print handler calls ToString on this cell's Value, and on odbiorca_email's, so
        /// DBNull reads as an empty string and counts as no address, while a null Value would
        /// throw.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_email;
        private DataGridViewTextBoxColumn dtg_lista_email_info;
        private DataGridViewTextBoxColumn dtg_lista_dokspr_zaliczka;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_email;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_email_info;
        private DataGridViewTextBoxColumn dtg_lista_etap_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_dostawa;
        private DataGridViewTextBoxColumn dtg_lista_czy_plik;
        private DataGridViewTextBoxColumn dtg_lista_status;
        private DataGridViewImageColumn dtg_lista_plik_nota;
        private DataGridViewTextBoxColumn dtg_lista_etap;
        private DataGridViewTextBoxColumn dtg_lista_symbol;
        private DataGridViewTextBoxColumn dtg_lista_symbol_zew;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_nip;
        private DataGridViewTextBoxColumn dtg_lista_data;
        private DataGridViewTextBoxColumn dtg_lista_data_kon;
        private DataGridViewTextBoxColumn dtg_lista_data_zak;
        private DataGridViewTextBoxColumn dtg_lista_data_pla;
        private DataGridViewTextBoxColumn dtg_lista_netto;
        private DataGridViewTextBoxColumn dtg_lista_vat;
        private DataGridViewTextBoxColumn dtg_lista_brutto;
        private DataGridViewTextBoxColumn dtg_lista_waluta_kod;
        private DataGridViewTextBoxColumn dtg_lista_rezerwacja_kod;
        private DataGridViewTextBoxColumn dtg_lista_dokspr;
        private DataGridViewTextBoxColumn dtg_lista_opis;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_symbol;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_adres;
        private DataGridViewTextBoxColumn dtg_lista_kontrahent_pesel;
        private DataGridViewTextBoxColumn dtg_lista_komputer;
        private DataGridViewTextBoxColumn dtg_lista_usr_ins;
        private DataGridViewTextBoxColumn dtg_lista_data_ins;
        private DataGridViewCheckBoxColumn dtg_lista_czy_split_payment;
        private DataGridViewTextBoxColumn dtg_lista_usr_edit;
        private DataGridViewTextBoxColumn dtg_lista_data_edit;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_adres;
        private DataGridViewTextBoxColumn dtg_lista_odbiorca_nip;
        private DataGridViewTextBoxColumn dtg_lista_dokspr_cykl_data;
        private DataGridViewTextBoxColumn dtg_lista_brutto_wal;
        private RalberiaGrid dtg_zwrot;
        private Button btn_poz_zwrot;
        /// <summary>
        /// Together with dtg_poz_dokzao_poz_id, this cell supplies the ids passed to
        /// dtg_dostawa_edit and dtg_zwrot_edit when a record is added for the selected position;
        /// both are unboxed as Int64.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_poz_dokzao_id;
        private DataGridViewTextBoxColumn dtg_poz_dokzao_poz_id;
        private DataGridViewTextBoxColumn dtg_poz_dokpoz_id;
        private DataGridViewTextBoxColumn dtg_poz_towar_id;
        private DataGridViewTextBoxColumn dtg_poz_doknag_id;
        private DataGridViewTextBoxColumn dtg_poz_rezerwacja_opis;
        private DataGridViewCheckBoxColumn dtg_poz_wybrany;
        private DataGridViewTextBoxColumn dtg_poz_rezerwacja_kod;
        private DataGridViewTextBoxColumn dtg_poz_lp;
        private DataGridViewTextBoxColumn dtg_poz_data_kon;
        private DataGridViewTextBoxColumn dtg_poz_symbol;
        private DataGridViewTextBoxColumn dtg_poz_kodprod;
        private DataGridViewTextBoxColumn dtg_poz_towar;
        /// <summary>
        /// Unboxed as decimal to give the starting quantity from which existing dostawa or zwrot
        /// quantities are subtracted to get the default for a new record.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_poz_ilosc;
        private DataGridViewTextBoxColumn dtg_poz_jm;
        private DataGridViewTextBoxColumn dtg_poz_cena;
        private DataGridViewTextBoxColumn dtg_poz_rabat;
        private DataGridViewTextBoxColumn dtg_poz_cenan;
        private DataGridViewTextBoxColumn dtg_poz_cenab;
        private DataGridViewTextBoxColumn dtg_poz_cenazp;
        private DataGridViewTextBoxColumn dtg_poz_st_vat;
        private DataGridViewTextBoxColumn dtg_poz_netto;
        private DataGridViewTextBoxColumn dtg_poz_vat;
        private DataGridViewTextBoxColumn dtg_poz_brutto;
        private DataGridViewTextBoxColumn dtg_poz_opis;
        private DataGridViewTextBoxColumn dtg_poz_czy_material;
        private DataGridViewTextBoxColumn dtg_poz_usr_ins;
        private DataGridViewTextBoxColumn dtg_poz_data_ins;
        private ZenriBex.TreeGridColumn dtg_skladniki_towar;
        private DataGridViewTextBoxColumn dtg_skladniki_ilosc_jedn;
        private DataGridViewTextBoxColumn dtg_skladniki_ilosc;
        private DataGridViewTextBoxColumn dtg_skladniki_ilosc_rz;
        private DataGridViewTextBoxColumn dtg_skladniki_ilosc_r;
        private DataGridViewTextBoxColumn dtg_skladniki_ilosc_bm;
        private DataGridViewTextBoxColumn dtg_skladniki_skladnik_id;
        private DataGridViewTextBoxColumn dtg_skladniki_dokzao_skl_id;
        private DataGridViewTextBoxColumn dtg_skladniki_dokzao_poz_id;
        private Button btn_skl_partie;
        private Button btn_skl_dokumenty;
        private RalberiaGrid dtg_skl_rezerwacje;
        private DataGridViewTextBoxColumn dtg_skl_rezerwacje_dokzao_sklp_id;
        private DataGridViewButtonColumn dtg_skl_rezerwacje_edit;
        private DataGridViewTextBoxColumn dtg_skl_rezerwacje_ilosc;
        private DataGridViewTextBoxColumn dtg_skl_rezerwacje_iloscMM;
        private DataGridViewTextBoxColumn dtg_skl_rezerwacje_magazyn;
        private DataGridViewTextBoxColumn dtg_skl_rezerwacje_partia_id;
        private DataGridViewTextBoxColumn dtg_zwrot_dokzao_pozz_id;
        private DataGridViewTextBoxColumn dtg_zwrot_dokzao_poz_id;
        private DataGridViewTextBoxColumn dtg_zwrot_dokzao_id;
        private DataGridViewTextBoxColumn dtg_zwrot_ilosc;
        private DataGridViewTextBoxColumn dtg_zwrot_data;
        private DataGridViewTextBoxColumn dtg_zwrot_opis;
        private DataGridViewTextBoxColumn dtg_zwrot_data_ins;
        private DataGridViewTextBoxColumn dtg_zwrot_usr_ins;
        private SytaVo.Controls.BiznesCheckBox chb_obiektatr_show;
        
        /// <summary>
        /// Has no setter, so its value changes only through assignments to _selected_rodzaj_id
        /// inside the class.
        /// </summary>
        public long Selected_rodzaj_id
        {
            get { return _selected_rodzaj_id; }
        }

        /// <summary>
        /// Unlike the other commands, this one ignores the active control and the selection and
        /// always returns a delegate.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                return delegate
                {
                    // Reload first, then give dtg_lista focus, so keyboard input goes to the
                    // refreshed list.
                    dtg_lista_load(0);
                    dtg_lista.Select();
                };
            }
        }

        /// <summary>
        /// Chooses the add action by the grid in focus: a new order from the list when AllowAddNew
        /// is set, or a new dostawa or zwrot record for the single selected position. Anything else
        /// falls back to the base handler.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                // This local hides the form's inherited ActiveControl property, so every branch
                // below compares against GetActiveControl's result, not the framework property.
                Control ActiveControl = GetActiveControl();
                if (ActiveControl == dtg_lista
                    && AllowAddNew)
                {
                    // Edytuj gets a null row and false as its last argument here, whereas the edit
                    // path passes the selected row.
                    return delegate { Edytuj(null, 0, false); };
                }
                else if (ActiveControl == dtg_dostawa
                    && dtg_poz.SelectedRows.Count == 1)
                {
                    // The default is what is still outstanding on the position. For ilosc 10 with
                    // dostawa rows of 4 and 3, the delegate offers 3.
                    return delegate
                    {
                        //Dodaje domyślną ilość
                        decimal iloscDostawa = (decimal)dtg_poz.SelectedRows[0].Cells[dtg_poz_ilosc.Index].Value;
                        // Every dostawa row is summed, and each cell is unboxed as decimal, so an
                        // empty or non-decimal ilosc cell makes the delegate throw.
                        foreach (DataGridViewRow row in dtg_dostawa.Rows)
                        {
                            iloscDostawa -= (decimal)row.Cells[dtg_dostawa_ilosc.Index].Value;
                        }
                        // When recorded dostawy exceed the position, for example 10 against 6 and
                        // 6 giving -2, the default is clamped to 0 instead of going negative.
                        if (iloscDostawa < 0)
                        {
                            iloscDostawa = 0;
                        }
                        // The third argument is 0 here, while the edit path passes the selected
                        // row's dokzao_pozt_id. The ids come from the selected position rather
                        // than a dostawa row, so this works even when dtg_dostawa is empty.
                        dtg_dostawa_edit((Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokzao_id.Index].Value, (Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokzao_poz_id.Index].Value, 0, iloscDostawa);
                    };
                }
                else if (ActiveControl == dtg_zwrot
                    && dtg_poz.SelectedRows.Count == 1)
                {
                    // Same outstanding-quantity rule, summed over dtg_zwrot. For ilosc 5 with one
                    // zwrot of 2 the default is 3, and a total above ilosc gives 0.
                    return delegate
                    {
                        //Dodaje domyślną ilość
                        decimal iloscZwroty = (decimal)dtg_poz.SelectedRows[0].Cells[dtg_poz_ilosc.Index].Value;
                        foreach (DataGridViewRow row in dtg_zwrot.Rows)
                        {
                            iloscZwroty -= (decimal)row.Cells[dtg_zwrot_ilosc.Index].Value;
                        }
                        if (iloscZwroty < 0)
                        {
                            iloscZwroty = 0;
                        }
                        // As in the dostawa branch, 0 stands where the edit path passes the row's
                        // dokzao_pozz_id.
                        dtg_zwrot_edit((Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokzao_id.Index].Value, (Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokzao_poz_id.Index].Value, 0, iloscZwroty);
                    };
                }
                else
                {
                    return base.AddItemClick;
                }
            }
        }
        /// <summary>
        /// Editing needs exactly one selected row in the focused grid, and list rows also need
        /// status_id 0. When nothing matches, this returns null rather than the base handler that
        /// AddItemClick falls back to.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                Control ActiveControl = GetActiveControl();
                // The && order matters: the count check runs before SelectedRows[0] is indexed, so
                // an empty selection never reaches the status cast.
                if (ActiveControl == dtg_lista
                    && dtg_lista.SelectedRows.Count == 1
                    && (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0) //Zamowienie w trakcie
                {
                    return delegate { Edytuj(dtg_lista.SelectedRows[0], 0, false); };
                }
                else if (ActiveControl == dtg_dostawa
                    && dtg_dostawa.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        // All four values come from the selected dostawa row, including its own
                        // dokzao_pozt_id and current ilosc, so the editor opens on the existing
                        // record.
                        dtg_dostawa_edit((Int64)dtg_dostawa.SelectedRows[0].Cells[dtg_dostawa_dokzao_id.Index].Value, (Int64)dtg_dostawa.SelectedRows[0].Cells[dtg_dostawa_dokzao_poz_id.Index].Value, (Int64)dtg_dostawa.SelectedRows[0].Cells[dtg_dostawa_dokzao_pozt_id.Index].Value, (decimal)dtg_dostawa.SelectedRows[0].Cells[dtg_dostawa_ilosc.Index].Value);
                    };
                }
                else if (ActiveControl == dtg_zwrot
                    && dtg_zwrot.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        // Mirrors the dostawa edit, using the zwrot row's dokzao_pozz_id and
                        // ilosc.
                        dtg_zwrot_edit((Int64)dtg_zwrot.SelectedRows[0].Cells[dtg_zwrot_dokzao_id.Index].Value, (Int64)dtg_zwrot.SelectedRows[0].Cells[dtg_zwrot_dokzao_poz_id.Index].Value, (Int64)dtg_zwrot.SelectedRows[0].Cells[dtg_zwrot_dokzao_pozz_id.Index].Value, (decimal)dtg_zwrot.SelectedRows[0].Cells[dtg_zwrot_ilosc.Index].Value);
                    };
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Preview needs only one selected list row and no status check, so orders in any status
        /// can be opened. It differs from editing only in passing true as Edytuj's last argument.
        /// </summary>
        public override EventHandler PreViewItemClick
        {
            get
            {
                if (GetActiveControl() == dtg_lista
                    && dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate { Edytuj(dtg_lista.SelectedRows[0], 0, true); };
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Deleting a list row needs status_id 0, as editing does, and a single selected zwrot row
        /// can also be deleted. Any other focused grid, dtg_dostawa included, gets null.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                Control ActiveControl = GetActiveControl();
                if (ActiveControl == dtg_lista
                    && dtg_lista.SelectedRows.Count == 1
                    && (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0) //Zamowienie w trakcie
                {
                    return delegate { usun(dtg_lista.SelectedRows[0]); };
                }
                else if (ActiveControl == dtg_zwrot
                    && dtg_zwrot.SelectedRows.Count == 1)
                {
                    return delegate { dtg_zwrot_del(dtg_zwrot.SelectedRows[0]); };
                }
                else
                    return null;
            }
        }


        /// <summary>
        /// Printing needs one selected list row. The delegate builds a WdrZamOdb report from the
        /// row's rodzaj_id, dokzao_id and symbol, fills its mail recipients, and hands it to Drukuj
        /// with the original sender and event args.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (GetActiveControl() == dtg_lista
                    && dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate (object sender, EventArgs e)
                    {
                        WdrZamOdb raport = new WdrZamOdb(this, (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_rodzaj_id.Index].Value, (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString());

                        // With both addresses set, both are added, labelled Kontrahent and
                        // Odbiorca. With only odbiorca_email set, just that one is added with an
                        // empty label. Otherwise the kontrahent address is added alone with an
                        // empty label.
                        if (!string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_email.Index].Value.ToString())
                         && !string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_odbiorca_email.Index].Value.ToString()))
                        {
                            raport.ExportPDFMailTo.Add(new RaportBase.EmailClass(dtg_lista.SelectedRows[0].Cells[dtg_lista_email.Index].Value.ToString(), dtg_lista.SelectedRows[0].Cells[dtg_lista_email_info.Index].Value.ToString(), "Kontrahent"));
                            raport.ExportPDFMailTo.Add(new RaportBase.EmailClass(dtg_lista.SelectedRows[0].Cells[dtg_lista_odbiorca_email.Index].Value.ToString(), dtg_lista.SelectedRows[0].Cells[dtg_lista_odbiorca_email_info.Index].Value.ToString(), "Odbiorca"));
                        }
                        else if (!string.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_odbiorca_email.Index].Value.ToString()))
                        {
                            raport.ExportPDFMailTo.Add(new RaportBase.EmailClass(dtg_lista.SelectedRows[0].Cells[dtg_lista_odbiorca_email.Index].Value.ToString(), dtg_lista.SelectedRows[0].Cells[dtg_lista_odbiorca_email_info.Index].Value.ToString(), ""));
                        }
                        else
                        {
                            // This branch also runs when both addresses are empty, so
                            // ExportPDFMailTo gets one entry even then, with an empty address.
                            raport.ExportPDFMailTo.Add(new RaportBase.EmailClass(dtg_lista.SelectedRows[0].Cells[dtg_lista_email.Index].Value.ToString(), dtg_lista.SelectedRows[0].Cells[dtg_lista_email_info.Index].Value.ToString(), ""));
                        }
                        Drukuj(sender, e, raport);
                    };
                }
                else
                {
                    // Without exactly one selected list row, printing is whatever the base form
                    // provides.
                    return base.PrintItemClick;
                }
            }
        }

        /// <summary>
        /// Zatwierdzenie / odtwierdzenie
        /// </summary>
        public override bool CanClose
        {
            // True whenever dtg_lista has focus and the user holds either the Zatwierdz or the
            // Odtwierdz right, whatever rows are selected. The per-row status checks happen in
            // CloseItemClick and CloseUndoItemClick.
            get
            {
                Control ActiveControl = GetActiveControl();
                if (ActiveControl == dtg_lista
                    && (PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.ZamowienieOdbiorcowZatwierdz)
                    || PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.ZamowienieOdbiorcowOdtwierdz)))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Closing needs the Zatwierdz right and a selection in which every row has status_id 0.
        /// One row in another status, as in a selection of 0, 0, 1, returns from the loop early and
        /// sends the whole command to the base handler.
        /// </summary>
        public override EventHandler CloseItemClick
        {
            get
            {
                Control ActiveControl = GetActiveControl();
                if (ActiveControl == dtg_lista
                    && dtg_lista.SelectedRows.Count > 0
                    && PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.ZamowienieOdbiorcowZatwierdz))
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        if ((Int64)row.Cells[dtg_lista_status_id.Index].Value != 0)
                        {
                            return base.CloseItemClick;
                        }
                    }
                    // The delegate passes the whole SelectedRows collection, read when it runs, so
                    // rows selected after the check are included too.
                    return delegate { DokClose(dtg_lista.SelectedRows); };
                }
                else
                    return base.CloseItemClick;
            }
        }

        /// <summary>
        /// Reverse of CloseItemClick: it needs the Odtwierdz right and every selected row at
        /// status_id 1, and a mixed selection falls back to the base handler.
        /// </summary>
        public override EventHandler CloseUndoItemClick
        {
            get
            {
                Control ActiveControl = GetActiveControl();
                if (ActiveControl == dtg_lista
                    && dtg_lista.SelectedRows.Count > 0
                    && PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.ZamowienieOdbiorcowOdtwierdz))
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        if ((Int64)row.Cells[dtg_lista_status_id.Index].Value != 1)
                        {
                            return base.CloseUndoItemClick;
                        }
                    }
                    return delegate { DokCloseUndo(dtg_lista.SelectedRows); };
                }
                else
                    return base.CloseUndoItemClick;
            }
        }

        /// <summary>
        /// Only focus is checked here; TopMenuAllokacjaItemClick also needs exactly one selected
        /// row before it returns a delegate.
        /// </summary>
        public override bool CanAlokacja
        {
            get
            {
                return GetActiveControl() == dtg_lista;
            }
        }


        public override EventHandler TopMenuAllokacjaItemClick
        {
            get
            {
                if (GetActiveControl() == dtg_lista
                     && dtg_lista.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        // ShowAlokacja gets the selected order's dokzao_id. Because long and Int64
                        // are the same type, the cell must hold a 64-bit integer.
                        ShowAlokacja((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value);
                    };
                }
                else
                {
                    return base.TopMenuAllokacjaItemClick;
                }
            }
        }

        /// <summary>
        /// Any non-empty selection enables export. The selection only gates the command, and the
        /// grid itself is passed with a fixed title.
        /// </summary>
        public override EventHandler TopMenuExportItemClick
        {
            get
            {
                if (GetActiveControl() == dtg_lista
                     && dtg_lista.SelectedRows.Count > 0)
                {
                    return (sender, e) =>
                    {
                        ExportGridToFile((DataGridView)dtg_lista, "Lista zamówień odbiorcy");
                    };
                }
                else
                {
                    return base.TopMenuExportItemClick;
                }
            }
        }

        public override EventHandler TopMenuFilesItemClik
        {
            get
            {
                if (GetActiveControl() == dtg_lista
                     && dtg_lista.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        // Passes App.OknoGlowne, this form and the selected order's dokzao_id to
                        // ShowFiles; the getter offers this only for exactly one selected list
                        // row.
                        ShowFiles(App.OknoGlowne, this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value);
                    };
                }
                else
                {
                    return base.TopMenuFilesItemClik;
                }
            }
        }
    }
}
