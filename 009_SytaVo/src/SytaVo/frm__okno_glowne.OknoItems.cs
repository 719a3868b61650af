/*
 * Opens and tracks the main window's child windows, one field per window kind. Most Show methods
 * follow a single-instance pattern: if the cached form exists and is not disposed, it is activated
 * and returned; otherwise a new one is built, passed to UstawForme, shown and stored back in the
 * field. Show_frm_dok_select and every Show_frm_dok_spr_edit overload build a new form on each
 * call, and the sales edit overloads route it through the base ShowMdiChildForm. When the id-based
 * sales editor closes with OK, the open sales and KSeF list windows are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SytaVo
{
    public partial class frm__okno_glowne : Controls.OknoGlowneForm
    {
        private bool zamknij = false;

        #region Kontrahenci
        /// <summary>
        /// Holds the one contractor editor the main window reuses. The field keeps pointing at the
        /// form after it closes, so it is tested with IsDisposed as well as null.
        /// </summary>
        private Kontrahenci.frm_kontrahent_edit _frm_kontrahent_edit;
        /// <summary>
        /// When an editor is already open, the arguments are ignored. For example, asking for
        /// contractor 5 while the editor for contractor 3 is open just brings the contractor-3
        /// window forward and returns it.
        /// </summary>
        public Kontrahenci.frm_kontrahent_edit Show_frm_kontrahent_edit(long rodzaj_id, long kontrahent_id)
        {
            // A closed form stays referenced but is disposed, and activating it would fail, so a
            // disposed instance is treated as absent and replaced.
            if (_frm_kontrahent_edit != null && !_frm_kontrahent_edit.IsDisposed)
            {
                _frm_kontrahent_edit.Activate();
                return _frm_kontrahent_edit;
            }
            _frm_kontrahent_edit = new Kontrahenci.frm_kontrahent_edit(rodzaj_id, kontrahent_id);
            // UstawForme runs only on a newly built form and before Show; a reused window goes
            // straight to Activate without it.
            UstawForme(_frm_kontrahent_edit);
            _frm_kontrahent_edit.Show();
            return _frm_kontrahent_edit;
        }

        private Kontrahenci.frm_kontrahent_kontakt_edit _frm_kontrahent_kontakt_edit;
        /// <summary>
        /// Single-instance like the contractor editor: an open contact editor is returned
        /// unchanged, whatever kontakt_id or kontrahent_id is passed.
        /// </summary>
        public Kontrahenci.frm_kontrahent_kontakt_edit Show_frm_kontrahent_kontakt_edit(long kontakt_id, long kontrahent_id)
        {
            if (_frm_kontrahent_kontakt_edit != null && !_frm_kontrahent_kontakt_edit.IsDisposed)
            {
                _frm_kontrahent_kontakt_edit.Activate();
                return _frm_kontrahent_kontakt_edit;
            }
            _frm_kontrahent_kontakt_edit = new Kontrahenci.frm_kontrahent_kontakt_edit(kontakt_id, kontrahent_id);
            UstawForme(_frm_kontrahent_kontakt_edit);
            _frm_kontrahent_kontakt_edit.Show();
            return _frm_kontrahent_kontakt_edit;
        }

        private Kontrahenci.frm_kontrahent_rodzaj_edit _frm_kontrahent_rodzaj_edit;
        /// <summary>
        /// podrzedny and rodzaj_id_tmp reach the constructor only when no undisposed type editor
        /// exists; otherwise the open one is activated and returned as is.
        /// </summary>
        public Kontrahenci.frm_kontrahent_rodzaj_edit Show_frm_kontrahent_rodzaj_edit(long rodzaj_id, long rodzaj_id_tmp, bool podrzedny)
        {
            if (_frm_kontrahent_rodzaj_edit != null && !_frm_kontrahent_rodzaj_edit.IsDisposed)
            {
                _frm_kontrahent_rodzaj_edit.Activate();
                return _frm_kontrahent_rodzaj_edit;
            }
            _frm_kontrahent_rodzaj_edit = new Kontrahenci.frm_kontrahent_rodzaj_edit(rodzaj_id, rodzaj_id_tmp, podrzedny);
            UstawForme(_frm_kontrahent_rodzaj_edit);
            _frm_kontrahent_rodzaj_edit.Show();
            return _frm_kontrahent_rodzaj_edit;
        }
        #endregion

        #region DokBank
        /// <summary>
        /// No cached field: every call builds and shows a new selection window, so several can be
        /// open at once. The flags and ids go to the constructor in the same order they arrive
        /// here, with kasa_id after czy_dokkas and bank_id after czy_dokban.
        /// </summary>
        public DokBank.frm_dok_select Show_frm_dok_select(SQL.Obiekt obiekt_nad, long kontrahent_id, long okres_id, bool czy_dokspr, bool czy_dokzak, bool czy_dokzao, bool czy_dokzad, bool czy_dokkas, long kasa_id, bool czy_dokban, long bank_id)
        {
            DokBank.frm_dok_select frm = new DokBank.frm_dok_select(
                    obiekt_nad,
                    kontrahent_id,
                    okres_id,
                    czy_dokspr,
                    czy_dokzak,
                    czy_dokzao,
                    czy_dokzad,
                    czy_dokkas,
                    kasa_id,
                    czy_dokban,
                    bank_id);
            UstawForme(frm);
            frm.Show();
            return frm;
        }
        #endregion DokBank

        #region DokSpr
        private frm_dok_select _frm_dok_spr_select;
        /// <summary>
        /// Despite the Create_ name it also shows the form, and it reuses an open, undisposed
        /// instance exactly as the Show methods do.
        /// </summary>
        public frm_dok_select Create_frm_dok_spr_select(SQL.Obiekt doktyp, SQL.Typy.DDokPoz wybrane, SQL.Obiekt doktyp_nad, SQL.Typy.DDane doknag)
        {
            if (_frm_dok_spr_select != null && !_frm_dok_spr_select.IsDisposed)
            {
                _frm_dok_spr_select.Activate();
                return _frm_dok_spr_select;
            }
            _frm_dok_spr_select = new frm_dok_select(doktyp, wybrane, doktyp_nad, doknag);
            UstawForme(_frm_dok_spr_select);
            _frm_dok_spr_select.Show();
            return _frm_dok_spr_select;
        }
        /// <summary>
        /// Each call constructs a new editor and returns whatever ShowMdiChildForm hands back. Only
        /// this overload wires the close handler that refreshes list windows.
        /// </summary>
        public DokSpr.frm_dok_spr_edit Show_frm_dok_spr_edit(long dokspr_id, long dokspr_id_copy, bool czy_paragon, bool czy_faktura, bool? czy_brutto, bool czy_podglad)
        {
            DokSpr.frm_dok_spr_edit frm = base.ShowMdiChildForm<DokSpr.frm_dok_spr_edit>(
                new DokSpr.frm_dok_spr_edit(dokspr_id, dokspr_id_copy, czy_paragon, czy_faktura, czy_brutto, czy_podglad),
                null);
            // Removing the handler before adding it leaves exactly one subscription, even if the
            // returned form already carried it, so one close cannot trigger the refresh twice.
            frm.FormClosed -= _frm_dok_spr_edit_FormClosed;
            frm.FormClosed += _frm_dok_spr_edit_FormClosed;
            return frm;
        }

        /// <summary>
        /// Refreshes lists after a sales document editor closes. The sender must be a
        /// frm_dok_spr_edit, and the refresh happens only when the result is OK. Sales list
        /// children are restored if minimized and reloaded; KSeF list children are refreshed by the
        /// document's KSeF number. Any other MDI child is left alone.
        /// </summary>
        private void _frm_dok_spr_edit_FormClosed(object ss, FormClosedEventArgs ee)
        {
            // If the sender is some other type, nothing happens, including no unsubscribe.
            if (ss is DokSpr.frm_dok_spr_edit form)
            {
                // Detaches first, so the handler runs at most once per editor even when the result
                // is not OK.
                form.FormClosed -= _frm_dok_spr_edit_FormClosed;
                // Cancel or any other result skips the refresh entirely.
                if (form.DialogResult == DialogResult.OK)
                {
                    foreach (var f in this.MdiChildren)
                    {
                        if (f is DokSpr.frm_dok_spr_lista flista)
                        {
                            if (flista.WindowState == FormWindowState.Minimized)
                            {
                                flista.WindowState = FormWindowState.Normal;
                            }
                            // When DokSpr_id_kor is 0, only DokSpr_id is reloaded. When it is,
                            // say, 12, the list loads 12 first and then DokSpr_id, so both rows
                            // are refreshed.
                            if (form.DokSpr_id_kor > 0)
                            {
                                flista.LoadData(form.DokSpr_id_kor);
                            }
                            flista.LoadData(form.DokSpr_id);
                        }
                        else
                        {
                            // Reached only for children that are not sales lists. An empty or null
                            // KsefNr skips the KSeF refresh.
                            if (f is miroTra.Forms.DokKSeF.frm_dok_ksef_lista ksefLista && !string.IsNullOrEmpty(form.KsefNr))
                            {
                                ksefLista.RefreshByKesfNr(form.KsefNr);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds an editor from a parent document. The constructor receives czy_faktura before
        /// czy_brutto, the reverse of this method's parameter order, then a fixed false, then
        /// pozycje (null when omitted). No FormClosed handler is attached, so closing this editor
        /// does not refresh the lists.
        /// </summary>
        public DokSpr.frm_dok_spr_edit Show_frm_dok_spr_edit(SQL.Typy.DDane doknag, SQL.Obiekt doknag_typ, SQL.Typy.DDane doknagnag, SQL.Obiekt doknagnag_typ, Classes.Kontrahent kontrahent, Classes.Kontrahent odbiorca, string opis, long waluta_id, bool? czy_kursc, DateTime? data_pla, bool czy_split_payment, decimal rozl_zal_kwota, bool czy_zaliczka, bool czy_paragon, bool? czy_brutto, bool czy_faktura, List<Classes.DokumentPoz> pozycje = null)
        {
            return base.ShowMdiChildForm<DokSpr.frm_dok_spr_edit>(
                new DokSpr.frm_dok_spr_edit(
                    doknag,
                    doknag_typ,
                    doknagnag,
                    doknagnag_typ,
                    kontrahent,
                    odbiorca,
                    opis,
                    waluta_id,
                    czy_kursc,
                    data_pla,
                    czy_split_payment,
                    rozl_zal_kwota,
                    czy_zaliczka,
                    czy_paragon,
                    czy_faktura,
                    czy_brutto,
                    false,
                    pozycje
                ),
                null
            );
        }

        /// <summary>
        /// Builds an editor from a ready list of positions and contractor data. As with the
        /// previous overload, no close handler is wired.
        /// </summary>
        public DokSpr.frm_dok_spr_edit Show_frm_dok_spr_edit(bool czy_paragon, bool czy_faktura, bool? czy_brutto, List<Classes.DokumentPoz> pozycje, Classes.Kontrahent kontrahent, Classes.Kontrahent odbiorca, string opis, long waluta_id, bool? czy_kursc, bool czy_split_payment)
        {
            return base.ShowMdiChildForm<DokSpr.frm_dok_spr_edit>(
                new DokSpr.frm_dok_spr_edit(
                    czy_paragon,
                    czy_faktura,
                    czy_brutto,
                    pozycje,
                    kontrahent,
                    odbiorca,
                    opis,
                    waluta_id,
                    czy_kursc,
                    czy_split_payment
                ),
                null
            );
        }

        /// <summary>
        /// Passes all start data in one StartInfo object; likewise no close handler is attached
        /// here.
        /// </summary>
        public DokSpr.frm_dok_spr_edit Show_frm_dok_spr_edit(DokSpr.frm_dok_spr_edit.StartInfo startInfo)
        {
            return base.ShowMdiChildForm<DokSpr.frm_dok_spr_edit>(
                new DokSpr.frm_dok_spr_edit(startInfo),
                null
            );
        }
        #endregion DokSpr

        #region DokSprFast
        private DokSprFast.frm_towar_fast_edit _frm_towar_fast_edit;
        /// <summary>
        /// Reuses an open fast-product editor, so fast_id only matters when a new editor has to be
        /// created.
        /// </summary>
        public DokSprFast.frm_towar_fast_edit Show_frm_towar_fast_edit(long fast_id)
        {
            if (_frm_towar_fast_edit != null && !_frm_towar_fast_edit.IsDisposed)
            {
                _frm_towar_fast_edit.Activate();
                return _frm_towar_fast_edit;
            }
            _frm_towar_fast_edit = new DokSprFast.frm_towar_fast_edit(fast_id);
            UstawForme(_frm_towar_fast_edit);
            _frm_towar_fast_edit.Show();
            return _frm_towar_fast_edit;
        }
        #endregion

        #region DokSprFastGrupa
        private DokSprFast.frm_towar_grupa_fast_edit _frm_towar_grupa_fast_edit;
        /// <summary>
        /// Same single-instance rule as the contractor type editor: grupa_id, grupa_id_tmp and
        /// podrzedny are used only for a newly built form.
        /// </summary>
        public DokSprFast.frm_towar_grupa_fast_edit Show_frm_towar_grupa_fast_edit(long grupa_id, long grupa_id_tmp, bool podrzedny)
        {
            if (_frm_towar_grupa_fast_edit != null && !_frm_towar_grupa_fast_edit.IsDisposed)
            {
                _frm_towar_grupa_fast_edit.Activate();
                return _frm_towar_grupa_fast_edit;
            }
            _frm_towar_grupa_fast_edit = new DokSprFast.frm_towar_grupa_fast_edit(grupa_id, grupa_id_tmp, podrzedny);
            UstawForme(_frm_towar_grupa_fast_edit);
            _frm_towar_grupa_fast_edit.Show();
            return _frm_towar_grupa_fast_edit;
        }
        #endregion DokSprFastGrupa

        #region DokMag

        #region DokMagLista
        private DokMag.frm_dok_mag_lista _frm_dok_mag_lista;
        /// <summary>
        /// A reused list keeps the wybor mode it was first opened with; a later call with a
        /// different wybor does not switch it.
        /// </summary>
        public DokMag.frm_dok_mag_lista Show_frm_dok_mag_lista(bool wybor)
        {
            if (_frm_dok_mag_lista != null && !_frm_dok_mag_lista.IsDisposed)
            {
                _frm_dok_mag_lista.Activate();
                return _frm_dok_mag_lista;
            }
            _frm_dok_mag_lista = new DokMag.frm_dok_mag_lista(wybor);
            UstawForme(_frm_dok_mag_lista);
            _frm_dok_mag_lista.Show();
            return _frm_dok_mag_lista;
        }
        #endregion DokMagLista

        #region DokMagEdit
        private DokMag.frm_dok_mag_edit _frm_dok_mag_edit;
        /// <summary>
        /// Shares _frm_dok_mag_edit with the overload below, so both together allow only one
        /// warehouse document editor at a time.
        /// </summary>
        public DokMag.frm_dok_mag_edit Show_frm_dok_mag_edit(long dok_mag_id, long dokmag_id_kor, bool czy_podglad)
        {
            if (_frm_dok_mag_edit != null && !_frm_dok_mag_edit.IsDisposed)
            {
                _frm_dok_mag_edit.Activate();
                return _frm_dok_mag_edit;
            }
            _frm_dok_mag_edit = new DokMag.frm_dok_mag_edit(dok_mag_id, dokmag_id_kor, czy_podglad);
            UstawForme(_frm_dok_mag_edit);
            _frm_dok_mag_edit.Show();
            return _frm_dok_mag_edit;
        }

        /// <summary>
        /// If an editor opened by either overload is still open, it is returned and these arguments
        /// are dropped. For example, requesting a document built from a parent with its pozycje
        /// while document 7 is being edited returns the document-7 window without the new
        /// positions.
        /// </summary>
        public DokMag.frm_dok_mag_edit Show_frm_dok_mag_edit(SQL.Obiekt typ_nad, SQL.Typy.DDane doknad_id, Classes.Kontrahent doknad_kontrahent, Classes.Kontrahent doknad_odbiorca, long rodzaj_id, DateTime? data, long magazyn_id, long magazyn_pod_id, List<Classes.DokumentPoz> pozycje)
        {
            if (_frm_dok_mag_edit != null && !_frm_dok_mag_edit.IsDisposed)
            {
                _frm_dok_mag_edit.Activate();
                return _frm_dok_mag_edit;
            }
            _frm_dok_mag_edit = new DokMag.frm_dok_mag_edit(typ_nad, doknad_id, doknad_kontrahent, doknad_odbiorca, rodzaj_id, data, magazyn_id, magazyn_pod_id, pozycje);
            UstawForme(_frm_dok_mag_edit);
            _frm_dok_mag_edit.Show();
            return _frm_dok_mag_edit;
        }
        #endregion DokMagEdit

        #region DokMagRodzaj
        private DokMag.frm_dok_mag_rodz_lista _frm_dok_mag_rodz_lista;
        private DokMag.frm_dok_mag_rodz_edit _frm_dok_mag_rodz_edit;
        #endregion DokMagRodzaj

        #endregion DokMag

        #region DokZak

        private DokZak.frm_dok_zak_select _frm_dok_zak_select;
        private DokZak.frm_dok_zak_lista _frm_dok_zak_lista;
        private DokZak.frm_dok_zak_edit _frm_dok_zak_edit;
        private DokZak.frm_dok_zak_definicje _frm_dok_zak_definicje;
        #endregion DokZak

        #region DokZak Def

        private DokZak.frm_dok_zak_rodz_edit _frm_dok_zak_rodz_edit;
        private DokZak.frm_dok_zak_typ_edit _frm_dok_zak_typ_edit;
        private DokZak.frm_dok_zak_typrej_edit _frm_dok_zak_typrej_edit;
        private DokZak.frm_dok_zak_typksi_edit _frm_dok_zak_typksi_edit;

        #endregion DokZak Def

        #region DokZako
        private DokZao.frm_dok_zao_lista _frm_dok_zao_lista;
        private DokZao.frm_dok_zao_edit _frm_dok_zao_edit;
        #endregion DokZako

        #region DokZako Rodz
        private DokZao.frm_dok_zao_rodz_lista _frm_dok_zao_rodz_lista;
        #endregion DokZako Rodz

        #region DokZad
        private DokZad.frm_dok_zad_lista _frm_dok_zad_lista;
        #endregion DokZad

        #region Ewidencja
        /// <summary>
        /// Ewidencja Sprzedaży
        /// </summary>
        private Ewidencja.frm_ewd_spr_lista _frm_ewd_spr_lista;

        /// <summary>
        /// Ewidencja Zakupu
        /// </summary>
        private Ewidencja.frm_ewd_zak_lista _frm_ewd_zak_lista;

        #endregion Ewidencja

        #region Ksi
        private Ksi.frm_KsiPod_lst _frm_KsiPod_lst;
        #endregion Ksi

        #region Slowniki

        #region SlownikiLista
        private Slowniki.frm_slowniki _frm_slowniki;
        #endregion SlownikiLista

        #region SlownikEdit
        private Slowniki.frm_kasa_edit _frm_kasa_edit;
        private Slowniki.frm_kraj_edit _frm_kraj_edit;
        private Slowniki.frm_magazyn_edit _frm_magazyn_edit;
        private Slowniki.frm_mskl_edit _frm_mskl_edit;
        private Slowniki.frm_platnosc_typ_edit _frm_platnosc_typ_edit;
        private Slowniki.frm_USkarbowy_edit _frm_USkarbowy_edit;
        private Slowniki.frm_waluta_edit _frm_slo_waluta_edit;
        private Slowniki.frm_vat_edit _frm_vat_edit;
        #endregion SlownikEdit

        #endregion Slowniki

        #region Pliki

        #region PliciPlikLista
        private Pliki.frm_plik_lista_grid _frm_plik_lista_grid;
        #endregion PlikLista

        #endregion Pliki

        #region Towary

        #region TowarRodzaj

        private Towary.frm_towar_rodzaj_grupa _frm_towar_rodzaj_lista;
        #endregion TowarRodzaj

        #region TowarRodzajEdit
        private Towary.frm_towar_rodzaj_edit _frm_towar_rodzaj_edit;
        #endregion TowarRodzajEdit

        #region Grupa

        private Towary.frm_towar_grupa_edit _frm_towar_grupa_edit;
        #endregion Grupa

        #region Cennik
        private Towary.frm_towar_cennik_lista _frm_towar_cennik_lista;
        #endregion Cennik

        #region CennikRodzajEdit
        private Towary.frm_towar_cennik_rodzaj_edit _frm_towar_cennik_rodzaj_edit;
        #endregion CennikRodzajEdit

        #region Ceny
        private Towary.frm_towar_ceny_edit _frm_towar_ceny_edit;
        #endregion Ceny

        #region Kasyfis dzial

        private Towary.frm_towar_kasyfis_dzial _frm_towar_kasyfis_dzial;

        #endregion Kasyfis dzial

        #region Towar Stany

        private Towary.frm_stany _frm_towar_stany;

        #endregion Towar Stany

        #endregion Towary

        #region Users
        private Usr.frm_usr_edit _frm_usr_edit;
        private Usr.frm_usr_lista _frm_usr_lista;

        #endregion Users

        #region WdrDok
        private WdrDok.frm_wdrdokobiekt_lista _frm_wdrdokobiekt_lista;
        #endregion WdrDok

        #region Peryferia
        private Peryferia.frm_komputer_edit _frm_komputer_edit;
        private Peryferia.frm_komputer_drukarka_edit _frm_komputer_drukarka_edit;
        private Peryferia.frm_kasyfis_edit _frm_kasyfis_edit;
        private Peryferia.frm_kasyfis_dzial_edit _frm_kasyfis_dzial_edit;
        private Peryferia.frm_kasy_fis_dok_lista _frm_kasy_fis_dok_lista;
        private Peryferia.frm_kasa_import_export _frm_kasa_import_export;
        #endregion Peryferia

        #region Parametry
        private Parametry.frm_parametry_podatnicy _frm_parametry_podatnicy;
        private Parametry.frm_parametry_baza_edit _frm_parametry_baza_edit;
        private Parametry.frm_parametry_waluta_edit _frm_parametry_waluta_edit;
        #endregion Parametry

        #region Finanse
        private Finanse.frm_fin_dok_lista _frm_fin_dok_lista;
        private Finanse.frm_fin_dok_numeruj _frm_fin_dok_numeruj;
        private Finanse.frm_fin_zapisy _frm_fin_zapisy;
        private Finanse.frm_fin_obroty _frm_fin_obroty;
        private Finanse.frm_finplan_poz_edit _frm_finplan_poz_edit;
        private Finanse.frm_finplan_edit _frm_finplan_edit;
        private Finanse.frm_finplan _frm_finplan;
        private Finanse.frm_finskor_lista _frm_finskor_lista;
        private Finanse.frm_finskor_edit _frm_finskor_edit;
        private Finanse.frm_fin_definicje _frm_fin_definicje;
        private Finanse.frm_finfolder_edit _frm_finfolder_edit;
        private Finanse.frm_doktyp_edit _frm_doktyp_edit;
        private Finanse.frm_fin_dziennik_edit _frm_fin_dziennik_edit;
        private Finanse.frm_finRapPoz_edit _frm_finRapPoz_edit;
        private Finanse.frm_finRap_lista _frm_finBil;
        private Finanse.frm_finRoz_lista _frm_finRoz_lista;
        private Finanse.frm_fin_dekret_def_lista _frm_finDekretDef_lista;
        #endregion Finanse

        #region Dodatki
        private frm_kalkulator_cen _frm_kalkulator_cen;
        private IKalkulatorCen _lastIKalkulatorCenForm;
        #endregion Dodatki

        #region Obiekt ATR
        private miroTra.Slowniki.frm_obiekt_atr_edit _frm_obiekt_atr_edit;
        private bool _disable_obiekt_atr_load = false;
        #endregion Obiekt ATR
    }
}
