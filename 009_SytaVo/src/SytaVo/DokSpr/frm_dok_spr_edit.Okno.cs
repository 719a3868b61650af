/*
 * Drives the editor window for a sales document: an invoice or a receipt, including corrections,
 * advances and settlements of advances. The constructors copy start data into private fields.
 * OnShown then sets which controls are editable from the view mode and the kind of correction,
 * sets the title and fills the combos. After that it loads the document from whichever id applies,
 * hooks the position list events and sets the changed flag. cmb_rodzaj_SelectedIndexChanged copies
 * flags from the chosen document kind into fields that the later loads and button logic read.
 * OnDataChangedChenged recomputes the save, fiscal, cash and card buttons whenever the changed
 * flag is raised.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Classes;
using Kontrahent = SytaVo.Classes.Kontrahent;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.User;
using ZenriBex;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// edytor formy dokumentu sprzedazy - faktura lub paragon
    /// </summary>
    public partial class frm_dok_spr_edit : FormList, IKalkulatorCen,IFormPlatnoscKartaPlatnicza
    {
        #region Konstruktory
        /// <summary>
        /// Correction constructor: runs the main constructor with all ids zero and all flags off,
        /// then marks the form as a correction of the document in the options. _dokspr_id stays 0,
        /// so OnShown loads data from _dokspr_id_kor and treats the form as a new document.
        /// </summary>
        public frm_dok_spr_edit(KorektaOpcje opcje)
            : this(0, 0, false, false, null, false)
        {
            _korektaOpcje = opcje;
            _dokspr_id_kor = _korektaOpcje.DokSpr_id;
            _czy_korekta = true;
        }

        /// <summary>
        /// Passes the ids and flags on to the main constructor, then copies the source headers,
        /// buyer, recipient, currency, advance amount and payment date into fields that OnShown
        /// reads later.
        /// </summary>
        public frm_dok_spr_edit(StartInfo startInfo) : this(startInfo.DokSpr_id, startInfo.DokSpr_id_copy,
            startInfo.Czy_paragon, startInfo.Czy_faktura, startInfo.Czy_brutto, startInfo.Czy_podglad)
        {
            _startInfo = startInfo;

            if (startInfo.DokNag != null)
            {
                _doknag = startInfo.DokNag;
            }
            else
            {
                // With no source headers given, an empty DDane is used, so the Count checks in
                // OnShown see zero instead of needing a null test.
                _doknag = new SQL.Typy.DDane();
            }


            _doknag_typ = startInfo.DokNagTyp;
            _doknagnag = startInfo.DokNagNag;
            _doknagnag_typ = startInfo.DokNagNagTyp;
            _kontrahent_nag = startInfo.Kontrahent;
            _odbiorca_nag = startInfo.Odbiorca;
            _waluta_id = startInfo.Waluta_id;
            _rozl_zal_kwota = startInfo.Rozl_zal_kwota;
            _czy_zaliczka = startInfo.Czy_zaliczka;
            _data_pla = startInfo.Data_pla;
            if (startInfo.Czy_kursc.HasValue)
            {
                // The handler is detached while the initial value is set, so
                // chb_czy_kursc_CheckedChanged does not run during construction; it is reattached
                // right after.
                chb_czy_kursc.CheckedChanged -= new EventHandler(chb_czy_kursc_CheckedChanged);
                chb_czy_kursc.Checked = startInfo.Czy_kursc.Value;
                chb_czy_kursc.CheckedChanged += new EventHandler(chb_czy_kursc_CheckedChanged);
            }

            chb_czy_split_payment.Checked = startInfo.Czy_split_payment;
            txt_opis.Text = startInfo.Opis;

            if (startInfo.Pozycje != null)
            {
                // Positions are renumbered from 1 in list order by pre-increment, overriding any
                // NrPoz they came with; for example, three passed positions become 1, 2 and 3.
                short i = 0;
                foreach (DokumentPoz poz in startInfo.Pozycje)
                {
                    poz.NrPoz = ++i;
                    _pozycje.Add(poz);
                }
            }
        }
        #endregion

        #region Zmienne prywatne

        /// <summary>
        /// Enter acts like Tab, except on buttons and multiline text boxes, where it keeps its
        /// normal meaning. Returning true swallows the key. Escape closes the form. The configured
        /// new-position shortcut clicks btn_new_poz, but it then falls through to the base call, so
        /// the key is still processed further. A shortcut of value 0 (Keys.None) disables it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (!(ActiveControl is Button) && !(ActiveControl is TextBox && (ActiveControl as TextBox).Multiline))
                {
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            else if ((int) Konfiguracja.Sktklaw_new_poz != 0 && keyData == Konfiguracja.Sktklaw_new_poz)
            {
                btn_new_poz.PerformClick();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Zdarzenia

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The batch grid and adding rows by hand are both turned off for corrections and for
            // advance settlements, that is when _rozl_zal_kwota is nonzero.
            dtg_partia.Visible = !_czy_korekta && _rozl_zal_kwota == 0;
            dtg_poz.AllowUserToAddRows = !_czy_korekta && Rodzaj != FormListRodzaj.Podglad && _rozl_zal_kwota == 0;

            //readonly nie blokuja michania, zdezaktywowac kolorow nie mozna
            dtg_partia.ReadOnly = true;
            dtg_platnosc.ReadOnly = Rodzaj == FormListRodzaj.Podglad;
            dtg_koszt.ReadOnly = Rodzaj == FormListRodzaj.Podglad;

            cmb_rodzaj.Enabled = Rodzaj != FormListRodzaj.Podglad;
            // When _korektaOpcje is null, the null-conditional gives null, which is not equal to
            // Naglowka, so these stay enabled for ordinary documents. Only a header-only
            // correction locks them.
            chb_czy_dokmag.Enabled = Rodzaj != FormListRodzaj.Podglad && _korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka;
            chb_czy_dokkas.Enabled = Rodzaj != FormListRodzaj.Podglad && _korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka;
            chb_czy_detal.Enabled = Rodzaj != FormListRodzaj.Podglad && _korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka;

            cmb_kontrahent.Enabled = Rodzaj != FormListRodzaj.Podglad;
            txt_kontrahent_adres.ReadOnly = Rodzaj == FormListRodzaj.Podglad;
            // NIP is locked for every correction kind except Brak, and for view mode.
            txt_kontrahent_nip.ReadOnly = Rodzaj == FormListRodzaj.Podglad || (_korektaOpcje != null && _korektaOpcje.KorektaRodzaj != KorektaRodzaj.Brak);

            btn_kontrahent_edit.Enabled = Rodzaj != FormListRodzaj.Podglad;

            dtp_data_wys.Enabled = Rodzaj != FormListRodzaj.Podglad;
            dtp_data_P_6_Od.Enabled = Rodzaj != FormListRodzaj.Podglad;
            dtp_data_P_6_Do.Enabled = Rodzaj != FormListRodzaj.Podglad;
            dtp_data_rej.Enabled = Rodzaj != FormListRodzaj.Podglad;
            dtp_data_pla.Enabled = Rodzaj != FormListRodzaj.Podglad;
            dtp_data_ksi.Enabled = Rodzaj != FormListRodzaj.Podglad;

            num_rabat.ReadOnly = Rodzaj == FormListRodzaj.Podglad || _korektaOpcje?.KorektaRodzaj == KorektaRodzaj.Naglowka;

            cmb_platnosc_typ.Enabled = Rodzaj != FormListRodzaj.Podglad;
            cmb_konto.Enabled = Rodzaj != FormListRodzaj.Podglad;
            cmb_cennik_rodzaj.Enabled = Rodzaj != FormListRodzaj.Podglad && _korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka;

            txt_opis.ReadOnly = Rodzaj == FormListRodzaj.Podglad;
            btn_opis_zapisz.Enabled = Rodzaj != FormListRodzaj.Podglad;
            btn_opis_select.Enabled = Rodzaj != FormListRodzaj.Podglad;
            cmb_opis_ksi.ReadOnly = Rodzaj == FormListRodzaj.Podglad;

            txt_korekta_przyczyna.ReadOnly = Rodzaj == FormListRodzaj.Podglad;
            cmb_typ_korekty.ReadOnly = Rodzaj == FormListRodzaj.Podglad;

            chb_czy_kursc.Enabled = Rodzaj != FormListRodzaj.Podglad;
            cmb_waluta.Enabled = Rodzaj != FormListRodzaj.Podglad && _korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka;
            num_waluta_kurs.Enabled = Rodzaj != FormListRodzaj.Podglad && _korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka;
            cmb_waluta_kurs_data.Enabled = Rodzaj != FormListRodzaj.Podglad && _korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka;
            chb_czy_split_payment.Enabled = Rodzaj != FormListRodzaj.Podglad;

            chb_odp.Enabled = Rodzaj != FormListRodzaj.Podglad;
            chb_ods.Enabled = Rodzaj != FormListRodzaj.Podglad;
            chb_gtu.Enabled = Rodzaj != FormListRodzaj.Podglad;
            chb_czy_vat_marza.Enabled = Rodzaj != FormListRodzaj.Podglad;

            txt_ksefnr.ReadOnly = Rodzaj == FormListRodzaj.Podglad;

            cmb_ksefozn.ReadOnly = Rodzaj == FormListRodzaj.Podglad;

            // The auto-approve box is shown only when editing and when the user holds the approve
            // right; its default comes from parameters only in that case.
            chb_auto_zatw.Visible = Rodzaj != FormListRodzaj.Podglad && PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.SprzedazZatwierdz);
            if (chb_auto_zatw.Visible)
            {
                chb_auto_zatw.Checked = App.Parametry.Spr.Czy_dok_close_all;
            }
            chb_find_ean.Checked = App.Parametry.Sys.Towar_czy_ean;//ustaw domyslna wartosc, parametr moze w tej formie ulec zmianie przez uzytkownika

            if (Rodzaj == FormListRodzaj.Podglad)
            {
                disable_skonto();
            }

            if ((int) Konfiguracja.Sktklaw_new_poz != 0)
            {
                btn_new_poz.Text += Konfiguracja.Sktklaw_new_poz_string;
            }

            dtg_partia.Height = 0;
            // The title is chosen in order: an existing id wins over every other flag, so an
            // edited advance or correction is titled as plain edit or view.
            if (_dokspr_id > 0)
            {
                if (Rodzaj == FormListRodzaj.Podglad)
                {
                    Text = "Dokument sprzedaży - podgląd";
                }
                else
                {
                    Text = "Dokument sprzedaży - edycja";
                }
            }
            else if (_czy_zaliczka)
            {
                Text = "Dokument sprzedaży - zaliczka";
            }
            else if (_rozl_zal_kwota > 0)
            {
                Text = "Dokument sprzedaży - rozliczenie zaliczki";
            }
            else if (_doknag != null && _doknag.Count > 0 && _doknag_typ == Obiekt.DokSpr)
            {
                Text = "Dokument sprzedaży - z paragonów";
            }
            else if (_czy_korekta)
            {
                if (_dokspr_id > 0)
                {
                    Text = "Dokument sprzedaży - edycja korekty";
                }
                else
                {
                    Text = "Dokument sprzedaży - nowa korekta";
                }
                disable_skonto();
            }
            else
            {
                Text = "Dokument sprzedaży - nowy";
            }


            // DoEvents lets the window paint with its title before the combo loads, which query
            // the database.
            Application.DoEvents();
            //wypełnij combo rodzajów dokumentów
            cmb_rodzaj_load();

            //wypełnij combo konta
            cmb_konto_load();

            //wypełnij combo form płatności
            cmb_platnosc_load();

            //wypełnij combo form płatności skonta
            cmb_skonto_platnosc_typ_load();

            //ustaw paragon
            if (_czy_paragon && _dokspr_id == 0)
            {
                // A new receipt gets the retail buyer from Kontrahent.GetDETAL. This happens
                // before the kind handler runs again on the next line, so that handler sees the
                // receipt buyer.
                SetKontrahent(Kontrahent.GetDETAL(),false);
            }
            cmb_rodzaj_SelectedIndexChanged(cmb_rodzaj, EventArgs.Empty);

            //wypelnij combo rodzaj cennika
            cmb_cennik_rodzaj_load();

            //wypełnij combo walut
            cmb_waluta_load();

            //wypełnij combo gtu
            cmb_gtu_load();

            //wypelnij combo odchylenia ujemne
            cmb_odp_load();

            //wypelnij combo odchylenia dodatnie
            cmb_ods_load();

            //wypelnij combo znaczniki
            cmb_ksefozn_load();

            //wypelnij combo typy korekty
            cmb_typ_korekty_load();

            //wypelnij combo kraje
            cmb_k_kraj_load();

            //wypełnij combo magazyny
            poz_magazyn_load();

            //wypełnij combo jm
            poz_jm_load();

            //wypełnij stawki VAT
            poz_st_vat_load();

            //wypełnij combo form płatności
            dtg_platnosc_platnosc_load();

            // The data source is chosen here: the own id (edit or view), else the corrected
            // document, else the copy source, else a new document built from the header type with
            // the current document date. For a correction, the type and reason from the options
            // overwrite the loaded values.
            if (_dokspr_id > 0)
            {
                dokspr_load(_dokspr_id);
                tabp_ksef_load(_dokspr_id);
            }
            else if (_czy_korekta)
            {
                dokspr_load(_dokspr_id_kor);
                tabp_ksef_load(_dokspr_id_kor);
                cmb_typ_korekty.SelectedValue = (long)_korektaOpcje.KorektaTyp;
                txt_korekta_przyczyna.Text = _korektaOpcje.Przyczyna;
            }
            else if (_dokspr_id_copy > 0)
            {
                dokspr_load(_dokspr_id_copy);
                tabp_ksef_load(_dokspr_id_copy);
            }
            else
            {
                dtp_data_wys.Value = App.BierzacaDataDok;

                dokspr_load(_doknag_typ);
            }

            // When both symbol labels are longer than 20 characters, the main symbol font is
            // shrunk by 2 points and shared with the correction label.
            if (lbl_symbol_kor.Visible && lbl_symbol_kor.Text.Length > 20 && lbl_symbol.Text.Length > 20)
            {
                lbl_symbol.Font = new Font(lbl_symbol_kor.Font.FontFamily, lbl_symbol_kor.Font.Size - 2);
                lbl_symbol_kor.Font = lbl_symbol.Font;
            }
            dtg_poz_load();
            dtg_koszt_load();
            dtg_platnosc_load();
            listaPodmiotow_load();
            skonto_load();
            // The position list events are hooked only after the grids are loaded, so filling them
            // neither raises DataChenged nor runs _pozycje_AddingNew.
            _pozycje.ListChanged += new ListChangedEventHandler(_pozycje_ListChanged);
            _pozycje.AddingNew += new AddingNewEventHandler(_pozycje_AddingNew);

            if (_czy_korekta)
            {
                // Corrections other than header-only lock the buyer fields, overriding the
                // mode-based settings made above.
                if (_korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka)
                {
                    cmb_kontrahent.ReadOnly = true;
                    txt_kontrahent_adres.ReadOnly = true;
                    txt_kontrahent_nip.ReadOnly = true;
                }
            }

            //P_6 - jeżeli z parametrów przekazane
            if (_startInfo.Data_spr_do.HasValue)
            {
                dtp_data_P_6_Do.Value = _startInfo.Data_spr_do.Value;
            }
            if (_startInfo.Data_spr_od.HasValue)
            {
                dtp_data_P_6_Od.Value = _startInfo.Data_spr_od.Value;
            }
            //data płatności z parametrów

            if (_data_pla.HasValue)
            {
                dtp_data_pla.Value = _data_pla.Value;
            }

            //Aktualizuj sumę platności
            dtg_suma_vat_load(_dokspr_id);

            if (_czy_paragon)
            {
                poz_towar.Select();
            }
            else
            {
                cmb_rodzaj.Select();
            }

            if (_dokspr_id == 0 && magazyn_id > 0)
            {
                poz_magazyn.SelectedValueChanged -= new EventHandler(poz_magazyn_SelectedValueChanged);
                poz_magazyn.SelectedValue = magazyn_id;
                poz_magazyn.SelectedValueChanged += new EventHandler(poz_magazyn_SelectedValueChanged);
            }

            if (_dokspr_id == 0 && _czy_zaliczka)
            {
                cmb_rodzaj_SelectedIndexChanged(cmb_rodzaj, EventArgs.Empty);
            }

            //Aktualizuj analizę kontrahenta
            kontrahent_analiza_reload();

            // DataChenged is reset after loading, then forced true where the form starts with
            // unsaved data. These cases are an advance settlement, creation from DokZao or
            // WycDokZao headers, a new document prefilled with positions, and a copy. Since &&
            // binds tighter than ||, each header-type test pairs with its own Count check.
            DataChenged = false;
            if (_rozl_zal_kwota > 0 || _doknag_typ == Obiekt.DokZao && _doknag != null && _doknag.Count > 0 || _doknag_typ == Obiekt.WycDokZao && _doknag != null && _doknag.Count > 0)
            {
                DataChenged = true;
            }
            if (!DataChenged && _dokspr_id == 0 && _pozycje.Count > 0)
            {
                DataChenged = true;
            }
            if (_dokspr_id_copy > 0)
            {
                DataChenged = true;
            }
            OnDataChangedChenged();

            //Jeżeli podgląd ustaw tylko zamknij
            if (Rodzaj == FormListRodzaj.Podglad)
            {
                // Set after OnDataChangedChenged, which would otherwise choose the button type
                // from DataChenged.
                btn_ok.Typ = RalberiaPanelButton.PanelButtonType.Zamknij;
            }
            // The GTU and ODP auto-calculation flags and _form_loaded are switched on only after
            // all loading above has finished.
            _czy_gtu_autoCalculate = true;
            _czy_odp_autoCalculate = true;

            _form_loaded = true;

            //Wstawienie kontrahenta i odbiory
            if (_kontrahent_nag != null)
            {
                Kontrahent kontrahent = _kontrahent_nag;
                // A passed buyer with an id is reloaded in full from the database. Name, address,
                // NIP, PESEL and price-list kind from the passed data then overwrite it, and the
                // post office and postal code are cleared. A buyer without an id is used exactly
                // as passed.
                if (_kontrahent_nag.Kontrahent_id > 0)
                {
                    kontrahent = Kontrahent.GetKontrahent(_kontrahent_nag.Kontrahent_id);
                    kontrahent.Nazwa = _kontrahent_nag.Nazwa;
                    kontrahent.Poczta = "";
                    kontrahent.Kodpoczt = "";
                    kontrahent.Adres = _kontrahent_nag.Adres;
                    kontrahent.Nip = _kontrahent_nag.Nip;
                    kontrahent.Pesel = _kontrahent_nag.Pesel;
                    kontrahent.Cennik_rodzaj_id = _kontrahent_nag.Cennik_rodzaj_id;
                    _kontrahent_nag = kontrahent;
                }
                SetKontrahent(_kontrahent_nag, false);
            }
            else if (_dokspr_id == 0 && !_czy_korekta && _dokspr_id_copy == 0 && _kontrahent_id>0)
            {
                setCzyDetal(cmb_kontrahent, _kontrahent_czy_detal);
            }

            // The recipient is added only when it has a nonempty name, with code 2, and without
            // the third option.
            if (_odbiorca_nag != null && !string.IsNullOrEmpty(_odbiorca_nag.Nazwa))
            {
                listaPodmiotow.PodmiotAdd(_odbiorca_nag, 2, false);
            }

        }

        /// <summary>
        /// Additions raised by the list itself are ignored unless a grid cell is dirty or poz_towar
        /// has focus; e.NewObject is then left as it was. Otherwise a DokumentPoz gets the gross
        /// flag, the next number (Count + 1, so 4 when three exist) and its VAT rate.
        /// </summary>
        void _pozycje_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (sender == _pozycje && !dtg_poz.IsCurrentCellDirty && ActiveControl != poz_towar)
            {
                return;
            }

            DokumentPoz poz = e.NewObject as DokumentPoz;
            if (poz == null)
            {
                poz = new DokumentPoz();
            }

            poz.Czy_cena_brutto = chb_czy_brutto.Checked;
            poz.NrPoz = (short)(_pozycje.Count + 1);
            poz.AutoCalculate = true;
            AddPozSetStawkaVat(poz);
            e.NewObject = poz;
        }

        /// <summary>
        /// Only ItemChanged marks the form changed here; added or removed items do not.
        /// </summary>
        void _pozycje_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                DataChenged = true;
            }
        }

        private void frm_dok_spr_edit_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// OK reads Save while there are unsaved changes and Close otherwise. Fiscal printing needs
        /// a saved, unfiscalized, gross, non-correction document with no pending changes and a
        /// connected fiscal printer. It also needs the document to be a receipt or invoice
        /// fiscalization to be allowed. Cash needs OK enabled and in Close mode.
        /// </summary>
        protected override void OnDataChangedChenged()
        {
            base.OnDataChangedChenged();
            btn_ok.Typ = DataChenged ? RalberiaPanelButton.PanelButtonType.Zapisz : RalberiaPanelButton.PanelButtonType.Zamknij;
            btn_fiskalizuj.Enabled = !_czy_fisk && _dokspr_id > 0 && (_czy_paragon || App.Parametry.Spr.Czy_fv_fisk || SytaVo.Items.Stanowisko.DrukarkaFiskalna.KomputerDF.Czy_wdr_fv) && chb_czy_brutto.Checked && !_czy_korekta && !DataChenged && SytaVo.Items.Stanowisko.DrukarkaFiskalna.Connected;
            btn_gotowka.Enabled = btn_ok.Enabled && btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij;

            // Card payment counts when the selected payment type row has czy_karta. Otherwise it
            // counts when any split payment has type id 2. It is then cleared unless the document
            // is saved, not a correction, unchanged, and at least one terminal exists.
            bool karta = false;
            if (cmb_platnosc_typ.SelectedItem is DataRowView && (bool)(cmb_platnosc_typ.SelectedItem as DataRowView)["czy_karta"])
            {
                karta = true;
            }
            else
            {
                foreach (DokumentPlatnosc pl in _platnosci)
                {
                    if (pl.Platnosc_typ_id == 2)
                    {
                        karta = true;
                    }
                }
            }
            karta &= _dokspr_id > 0 && !_czy_korekta && !DataChenged && SytaVo.Items.Stanowisko.TerminalePlatnicze.Count > 0;


            btn_karta_terminal.Enabled = karta;
            OnTopMenuItemsChanged();

            chb_wdrfv_setVisible();
        }


        /// <summary>
        /// The kind handler is detached during the load, so filling and preselecting do not trigger
        /// it. It is then called once explicitly, and reattached after the try block even when the
        /// load fails. The combo Name is set per document kind before App.ComboLoad receives the
        /// combo. A correction flagged as neither receipt nor invoice keeps its current Name.
        /// </summary>
        private void cmb_rodzaj_load()
        {
            cmb_rodzaj.SelectedIndexChanged -= new EventHandler(cmb_rodzaj_SelectedIndexChanged);
            try
            {
                Cursor = Cursors.WaitCursor;

                if (_czy_korekta)
                {
                    if (_czy_paragon)
                    {
                        cmb_rodzaj.Name = "cmb_rodzaj_kor_par";
                    }
                    else if (_czy_faktura)
                    {
                        cmb_rodzaj.Name = "cmb_rodzaj_kor_fv";
                    }
                }
                else if (_czy_zaliczka)
                {
                    cmb_rodzaj.Name = "cmb_rodzaj_zaliczka";
                }
                else if (_rozl_zal_kwota > 0)
                {
                    cmb_rodzaj.Name = "cmb_rodzaj_zaliczka_rozl";
                }
                else if (_czy_paragon)
                {
                    cmb_rodzaj.Name = "cmb_rodzaj_par";
                }
                else if (_czy_faktura)
                {
                    if (_doknag_typ == Obiekt.DokSpr)
                    {
                        cmb_rodzaj.Name = "cmb_rodzaj_fv_paragon";
                    }
                    else if (_doknag_typ == Obiekt.DokMag)
                    {
                        cmb_rodzaj.Name = "cmb_rodzaj_z_dokmag";
                    }
                    else
                    {
                        cmb_rodzaj.Name = "cmb_rodzaj_fv";
                    }
                }
                App.ComboLoad(App.SQLConnection, null, cmb_rodzaj);

                //ustaw miedzy fv i fv rr
                if (_czy_brutto != null)
                {
                    // With _czy_brutto given, the first kind whose czy_brutto matches is selected;
                    // for example, true picks the first gross kind. With it null, the combo's own
                    // selection is kept.
                    foreach (DataRowView item in cmb_rodzaj.Items)
                    {
                        if (_czy_brutto.Value == (bool)item.Row["czy_brutto"])
                        {
                            cmb_rodzaj.SelectedItem = item;
                            break;
                        }
                    }
                }

                cmb_rodzaj_SelectedIndexChanged(cmb_rodzaj, EventArgs.Empty);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów dokumentów", ex);
            }

            cmb_rodzaj.SelectedIndexChanged += new EventHandler(cmb_rodzaj_SelectedIndexChanged);
        }
        /// <summary>
        /// Copies the kind row's flags into fields used by payments, buyer and button logic. The
        /// warehouse is set only outside advance settlements. magazyn_id keeps its previous value
        /// when the row has no magazyn_id column or holds no long there.
        /// </summary>
        private void cmb_rodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_rodzaj.SelectedItem is DataRowView)
            {
                DataRowView drv = cmb_rodzaj.SelectedItem as DataRowView;
                chb_czy_brutto.Checked = (bool)drv.Row["czy_brutto"];
                cmb_konto.SelectedValue = drv.Row["nrkonta"];
                _czy_paragon = (bool)drv.Row["czy_paragon"];
                _czy_faktura = (bool)drv.Row["czy_faktura"];
                _rodzaj_czy_detal = (bool)drv.Row["czy_detal"];
                _rodzaj_czy_minus = (bool)drv.Row["czy_minus"];
                _rodzaj_czy_fv_paragon = (bool)drv.Row["czy_fv_paragon"];
                _rodzaj_odp = drv["odp"] is long ? (long)drv["odp"] : (long?)null;

                if (_rozl_zal_kwota == 0)
                {
                    if (drv.Row.Table.Columns.Contains("magazyn_id") && drv["magazyn_id"] is long)
                    {
                        magazyn_id = (long)drv["magazyn_id"];
                    }
                    //ustaw magazyn
                    poz_magazyn.SelectedValueChanged -= new EventHandler(poz_magazyn_SelectedValueChanged);
                    poz_magazyn.SelectedValue = magazyn_id;
                    poz_magazyn.SelectedValueChanged += new EventHandler(poz_magazyn_SelectedValueChanged);
                }

                // For advances, every position is moved to the kind's warehouse, with the name
                // found by scanning the combo items. If the kind has no warehouse, the positions
                // get id 0 and an empty name. The selection handler then refreshes the position
                // editor.
                if (_czy_zaliczka)
                {
                    
                    long magazyn_id_new = 0;
                    string magazyn_name_new = "";
                    if (drv.Row.Table.Columns.Contains("magazyn_id"))
                    {
                        if (drv["magazyn_id"] is long)
                        {
                            magazyn_id_new = (long)drv["magazyn_id"];
                            foreach (var item in poz_magazyn.Items)
                            {
                                DataRowView item_drw = item as DataRowView;
                                DataRowView dataitem_drw = item_drw;
                                if (item_drw != null && magazyn_id_new.Equals(dataitem_drw[poz_magazyn.ValueMember]))
                                {
                                    magazyn_name_new = dataitem_drw[poz_magazyn.DisplayMember].ToString();
                                }
                            }
                            
                        }
                    }
            
                    foreach (DokumentPoz poz in _pozycje)
                    {
                        poz.Magazyn_id = magazyn_id_new;
                        poz.Magazyn = magazyn_name_new;
                    }
                    dtg_poz_SelectionChanged(this, EventArgs.Empty);
                }

                //jezeli zmienil sie z paragonu - przypisz detal lub zmiana z par na fv  i nadal jest id na detaliczny 
                if (_czy_paragon && _kontrahent_id == 0)
                {
                    _kontrahent_id = 1;
                    _kontrahent_czy_detal = true;
                    _kontrahent_cennik_rodzaj_id = 0;
                }
                else if (_czy_faktura && _kontrahent_id == 1)
                {
                    _kontrahent_id = 0; _kontrahent_cennik_rodzaj_id = 0;
                }

                //czy przepływ magazynowy i kasowy
                chb_czy_dokmag.ReadOnly = !(drv["dokmag_rodz_id"] is long);
                // Each flow box is checked and editable only when the kind row holds a linked
                // document kind; otherwise it is unchecked and read-only.
                chb_czy_dokmag.Checked = !chb_czy_dokmag.ReadOnly;
                chb_czy_dokkas.ReadOnly = !(drv["dokkas_rodz_id"] is long);
                chb_czy_dokkas.Checked = !chb_czy_dokkas.ReadOnly;

                cmb_kontrahent.SelectedValue = _kontrahent_id;
                setCzyDetal(sender, _rodzaj_czy_detal);
                cmb_ods_Calculate(sender, e);
                cmb_odp_Calculate(sender, e);
                setCennikRodzaj();
            }


            // The KSeF flag follows the invoice flag, even when no kind row is selected.
            _rodzaj_czy_ksef = _czy_faktura;

            //ustaw domyslne konto
            if(cmb_konto.Items.Count>0 && cmb_konto.SelectedValue ==null)
            {
                cmb_konto.SelectedIndex = 0;
            }
            
        }
        #endregion

        #region Combo - konto

        private void cmb_konto_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_konto);
                
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania kont", ex);
            }
        }

        #endregion

        #region Combo - platnosc

        /// <summary>
        /// For an existing non-advance document, the combo keeps its Name, so only advances and new
        /// documents change what is passed to App.ComboLoad.
        /// </summary>
        private void cmb_platnosc_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (_czy_zaliczka)
                {
                    cmb_platnosc_typ.Name = "cmb_platnosc_typ_zaliczka";
                }
                else if (_dokspr_id == 0)
                {
                    //nowy przekaz jako paretno dodanie
                    cmb_platnosc_typ.Name = "cmb_platnosc_typ_add";
                }

                App.ComboLoad(App.SQLConnection, null, cmb_platnosc_typ);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania płatności", ex);
            }
        }
        private void cmb_platnosc_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_platnosc_typ.SelectedItem is DataRowView)
            {
                // A payment type without czy_inne clears the split payment list and locks its
                // grid. Otherwise the grid is editable outside view mode and the amounts are
                // checked. The payment date is recalculated in both cases.
                if ((bool)(cmb_platnosc_typ.SelectedItem as DataRowView).Row["czy_inne"] == false)
                {
                    _platnosci.Clear();
                    dtg_platnosc.ReadOnly = true;
                }
                else
                {
                    dtg_platnosc.ReadOnly = Rodzaj == FormListRodzaj.Podglad;
                    dtg_platnosc_CheckKwoty(false);
                }

                dtp_data_pla_SetValue(sender);
            }
        }

        #endregion
    }
}
