/*
 * Opens the main window's child windows, one method per window type, almost all by the same rule.
 * A field holds the last instance, and while that instance exists and is not disposed, the method
 * only activates it and returns it. Otherwise it builds a new one from the arguments, passes it to
 * UstawForme, shows it modelessly and stores it. Arguments therefore reach only a newly built
 * window: a second call with another id brings back the window opened for the first id. A modeless
 * form is disposed when it closes, which lets the IsDisposed check start a fresh one.
 * Show_frm_towar_select alone goes through ShowMdiChildForm.
 */
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.DokMag;
using SytaVo.DokSpr;
using SytaVo.DokZak;
using SytaVo.DokZao;
using SytaVo.DokZad;
using SytaVo.Ewidencja;
using SytaVo.Ksi;
using SytaVo.Peryferia;
using SytaVo.Pliki;
using SytaVo.Slowniki;
using SytaVo.SQL;
using SytaVo.Towary;
using SytaVo.Usr;
using SytaVo.WdrDok;
using miroTra.Forms.DokKSeF;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace SytaVo
{
    public partial class frm__okno_glowne
    {

        #region DokMag
        /// <summary>
        /// wybor takes effect only when a new list is built; a list already open keeps the mode it
        /// was created with, so a call with true returns a browsing list unchanged.
        /// </summary>
        public frm_dok_mag_rodz_lista Show_frm_dok_mag_rodz_lista(bool wybor)
        {
            // The null check covers the first call, and IsDisposed covers a window the user has
            // already closed.
            if (_frm_dok_mag_rodz_lista != null && !_frm_dok_mag_rodz_lista.IsDisposed)
            {
                _frm_dok_mag_rodz_lista.Activate();
                return _frm_dok_mag_rodz_lista;
            }

            // UstawForme runs on the new instance before Show, so whatever it sets is in place
            // when the window first appears.
            _frm_dok_mag_rodz_lista = new frm_dok_mag_rodz_lista(wybor);
            UstawForme(_frm_dok_mag_rodz_lista);
            _frm_dok_mag_rodz_lista.Show();
            return _frm_dok_mag_rodz_lista;
        }

        /// <summary>
        /// An edit window already open for rodzaj_id 3 is returned as it is when the call asks for
        /// 7; the second id is dropped.
        /// </summary>
        public frm_dok_mag_rodz_edit Show_frm_dok_mag_rodz_edit(long rodzaj_id)
        {
            if (_frm_dok_mag_rodz_edit != null && !_frm_dok_mag_rodz_edit.IsDisposed)
            {
                _frm_dok_mag_rodz_edit.Activate();
                return _frm_dok_mag_rodz_edit;
            }

            _frm_dok_mag_rodz_edit = new frm_dok_mag_rodz_edit(rodzaj_id);
            UstawForme(_frm_dok_mag_rodz_edit);
            _frm_dok_mag_rodz_edit.Show();
            return _frm_dok_mag_rodz_edit;
        }
        #endregion DokMag

        #region DokZak
        /// <summary>
        /// Named Create, yet it shows and activates like the Show methods; dokzak_id reaches only a
        /// newly built selection window.
        /// </summary>
        public frm_dok_zak_select Create_frm_dok_zak_select(long dokzak_id)
        {
            if (_frm_dok_zak_select != null && !_frm_dok_zak_select.IsDisposed)
            {
                _frm_dok_zak_select.Activate();
                return _frm_dok_zak_select;
            }

            _frm_dok_zak_select = new frm_dok_zak_select(dokzak_id);
            UstawForme(_frm_dok_zak_select);
            _frm_dok_zak_select.Show();
            return _frm_dok_zak_select;
        }
        /// <summary>
        /// Returns the list whether it was just built or already open, so callers can work with the
        /// live instance.
        /// </summary>
        public frm_dok_zak_lista Show_frm_dok_zak_lista()
        {
            if (_frm_dok_zak_lista != null && !_frm_dok_zak_lista.IsDisposed)
            {
                _frm_dok_zak_lista.Activate();
                return _frm_dok_zak_lista;
            }

            _frm_dok_zak_lista = new frm_dok_zak_lista();
            UstawForme(_frm_dok_zak_lista);
            _frm_dok_zak_lista.Show();
            return _frm_dok_zak_lista;
        }

        /// <summary>
        /// All seven arguments are ignored while an edit window from this field is open, so this
        /// method edits one document at a time.
        /// </summary>
        public frm_dok_zak_edit Show_frm_dok_zak_edit(
            SQL.Typy.DDane doknag,
            SQL.Obiekt doknag_typ,
            long dokzak_id,
            long dokzak_id_kor,
            long dokzak_id_copy,
            long kontrahent_id,
            bool czy_podglad)
        {
            if (_frm_dok_zak_edit != null && !_frm_dok_zak_edit.IsDisposed)
            {
                _frm_dok_zak_edit.Activate();
                return _frm_dok_zak_edit;
            }

            _frm_dok_zak_edit = new frm_dok_zak_edit(doknag, doknag_typ, dokzak_id, dokzak_id_copy, dokzak_id_kor, kontrahent_id, czy_podglad);
            UstawForme(_frm_dok_zak_edit);
            _frm_dok_zak_edit.Show();
            return _frm_dok_zak_edit;
        }
        /// <summary>
        /// Acts only when the closing window is a frm_dok_zak_edit with DialogResult OK; any other
        /// sender or result does nothing.
        /// </summary>
        private void _frm_dok_zak_edit_FormClosed(object ss, FormClosedEventArgs ee)
        {
            if (ss is frm_dok_zak_edit frm && frm.DialogResult == DialogResult.OK)
            {
                // Every open MDI child is checked, so several frm_dok_zak_lista windows all
                // reload, each one around the saved DokZak_id.
                foreach (var form in MdiChildren)
                {
                    if (form is frm_dok_zak_lista zak_lista)
                    {
                        zak_lista.LoadData(frm.DokZak_id);
                        // continue skips the frm_dok_ksef_lista test for a form already handled as
                        // a list.
                        continue;
                    }
                    // frm_dok_ksef_lista windows refresh only when the saved document carries a
                    // non-empty KsefNr.
                    if (form is frm_dok_ksef_lista frmKSeF && !string.IsNullOrEmpty(frm.KsefNr))
                    {
                        frmKSeF.RefreshByKesfNr(frm.KsefNr);
                    }
                }
            }
        }

        /// <summary>
        /// Takes no parameters, so reusing an open window loses nothing.
        /// </summary>
        public frm_dok_zak_definicje Show_frm_dok_zak_definicje()
        {
            if (_frm_dok_zak_definicje != null && !_frm_dok_zak_definicje.IsDisposed)
            {
                _frm_dok_zak_definicje.Activate();
                return _frm_dok_zak_definicje;
            }

            _frm_dok_zak_definicje = new frm_dok_zak_definicje();
            UstawForme(_frm_dok_zak_definicje);
            _frm_dok_zak_definicje.Show();
            return _frm_dok_zak_definicje;
        }
        public frm_dok_zak_rodz_edit Show_frm_dok_zak_rodz_edit(long rodzaj_id)
        {
            if (_frm_dok_zak_rodz_edit != null && !_frm_dok_zak_rodz_edit.IsDisposed)
            {
                _frm_dok_zak_rodz_edit.Activate();
                return _frm_dok_zak_rodz_edit;
            }

            _frm_dok_zak_rodz_edit = new frm_dok_zak_rodz_edit(rodzaj_id);
            UstawForme(_frm_dok_zak_rodz_edit);
            _frm_dok_zak_rodz_edit.Show();
            return _frm_dok_zak_rodz_edit;
        }
        /// <summary>
        /// typ_id_tmp and podrzedny join typ_id as constructor arguments, and like it they are
        /// dropped when a type edit window is already open.
        /// </summary>
        public frm_dok_zak_typ_edit Show_frm_dok_zak_typ_edit(long typ_id, long typ_id_tmp, bool podrzedny)
        {
            if (_frm_dok_zak_typ_edit != null && !_frm_dok_zak_typ_edit.IsDisposed)
            {
                _frm_dok_zak_typ_edit.Activate();
                return _frm_dok_zak_typ_edit;
            }

            _frm_dok_zak_typ_edit = new frm_dok_zak_typ_edit(typ_id, typ_id_tmp, podrzedny);
            UstawForme(_frm_dok_zak_typ_edit);
            _frm_dok_zak_typ_edit.Show();
            return _frm_dok_zak_typ_edit;
        }
        /// <summary>
        /// The same reuse rule, keyed by typrej_id: a second id reaches nothing while the first
        /// window is open.
        /// </summary>
        public frm_dok_zak_typrej_edit Show_frm_dok_zak_typrej_edit(long typrej_id)
        {
            if (_frm_dok_zak_typrej_edit != null && !_frm_dok_zak_typrej_edit.IsDisposed)
            {
                _frm_dok_zak_typrej_edit.Activate();
                return _frm_dok_zak_typrej_edit;
            }

            _frm_dok_zak_typrej_edit = new frm_dok_zak_typrej_edit(typrej_id);
            UstawForme(_frm_dok_zak_typrej_edit);
            _frm_dok_zak_typrej_edit.Show();
            return _frm_dok_zak_typrej_edit;
        }
        /// <summary>
        /// The same reuse rule, keyed by typ_ksi_id.
        /// </summary>
        public frm_dok_zak_typksi_edit Show_frm_dok_zak_typksi_edit(long typ_ksi_id)
        {
            if (_frm_dok_zak_typksi_edit != null && !_frm_dok_zak_typksi_edit.IsDisposed)
            {
                _frm_dok_zak_typksi_edit.Activate();
                return _frm_dok_zak_typksi_edit;
            }

            _frm_dok_zak_typksi_edit = new frm_dok_zak_typksi_edit(typ_ksi_id);
            UstawForme(_frm_dok_zak_typksi_edit);
            _frm_dok_zak_typksi_edit.Show();
            return _frm_dok_zak_typksi_edit;
        }
        #endregion DokZak

        #region DokZao
        /// <summary>
        /// List windows take no arguments, so the reuse rule only decides whether the user sees a
        /// new window or the one already open.
        /// </summary>
        public frm_dok_zao_lista Show_frm_dok_zao_lista()
        {
            if (_frm_dok_zao_lista != null && !_frm_dok_zao_lista.IsDisposed)
            {
                _frm_dok_zao_lista.Activate();
                return _frm_dok_zao_lista;
            }

            _frm_dok_zao_lista = new frm_dok_zao_lista();
            UstawForme(_frm_dok_zao_lista);
            _frm_dok_zao_lista.Show();
            return _frm_dok_zao_lista;
        }

        /// <summary>
        /// czy_podglad is fixed at construction: an open edit window stays in whatever mode it was
        /// built with, even when this call asks for the other mode.
        /// </summary>
        public frm_dok_zao_edit Show_frm_dok_zao_edit(long dokzao_id, long dokzao_id_copy, bool czy_podglad, SQL.Typy.DDane doknag, SQL.Obiekt doknag_typ)
        {
            if (_frm_dok_zao_edit != null && !_frm_dok_zao_edit.IsDisposed)
            {
                _frm_dok_zao_edit.Activate();
                return _frm_dok_zao_edit;
            }

            _frm_dok_zao_edit = new frm_dok_zao_edit(dokzao_id, dokzao_id_copy, czy_podglad, doknag, doknag_typ);
            UstawForme(_frm_dok_zao_edit);
            _frm_dok_zao_edit.Show();
            return _frm_dok_zao_edit;
        }

        /// <summary>
        /// Built without arguments and reused the same way as the other lists.
        /// </summary>
        public frm_dok_zao_rodz_lista Show_frm_dok_zao_rodz_lista()
        {
            if (_frm_dok_zao_rodz_lista != null && !_frm_dok_zao_rodz_lista.IsDisposed)
            {
                _frm_dok_zao_rodz_lista.Activate();
                return _frm_dok_zao_rodz_lista;
            }

            _frm_dok_zao_rodz_lista = new frm_dok_zao_rodz_lista();
            UstawForme(_frm_dok_zao_rodz_lista);
            _frm_dok_zao_rodz_lista.Show();
            return _frm_dok_zao_rodz_lista;
        }
        #endregion DokZao

        #region DokZad
        /// <summary>
        /// The same reuse rule for the zad list.
        /// </summary>
        public frm_dok_zad_lista Show_frm_dok_zad_lista()
        {
            if (_frm_dok_zad_lista != null && !_frm_dok_zad_lista.IsDisposed)
            {
                _frm_dok_zad_lista.Activate();
                return _frm_dok_zad_lista;
            }

            _frm_dok_zad_lista = new frm_dok_zad_lista();
            UstawForme(_frm_dok_zad_lista);
            _frm_dok_zad_lista.Show();
            return _frm_dok_zad_lista;
        }
        #endregion DokZad

        #region Ewidencja
        /// <summary>
        /// The same reuse rule for the ewd spr list.
        /// </summary>
        public frm_ewd_spr_lista Show_frm_ewd_spr_lista()
        {
            if (_frm_ewd_spr_lista != null && !_frm_ewd_spr_lista.IsDisposed)
            {
                _frm_ewd_spr_lista.Activate();
                return _frm_ewd_spr_lista;
            }

            _frm_ewd_spr_lista = new frm_ewd_spr_lista();
            UstawForme(_frm_ewd_spr_lista);
            _frm_ewd_spr_lista.Show();
            return _frm_ewd_spr_lista;
        }

        /// <summary>
        /// As with the other wybor lists, the flag reaches only a newly built window.
        /// </summary>
        public frm_ewd_zak_lista Show_frm_ewd_zak_lista(bool wybor)
        {
            if (_frm_ewd_zak_lista != null && !_frm_ewd_zak_lista.IsDisposed)
            {
                _frm_ewd_zak_lista.Activate();
                return _frm_ewd_zak_lista;
            }

            _frm_ewd_zak_lista = new frm_ewd_zak_lista(wybor);
            UstawForme(_frm_ewd_zak_lista);
            _frm_ewd_zak_lista.Show();
            return _frm_ewd_zak_lista;
        }
        #endregion Ewidencja

        #region Ksi
        /// <summary>
        /// The same reuse rule for frm_KsiPod_lst.
        /// </summary>
        public frm_KsiPod_lst Show_frm_KsiPod_lst()
        {
            if (_frm_KsiPod_lst != null && !_frm_KsiPod_lst.IsDisposed)
            {
                _frm_KsiPod_lst.Activate();
                return _frm_KsiPod_lst;
            }

            _frm_KsiPod_lst = new frm_KsiPod_lst();
            UstawForme(_frm_KsiPod_lst);
            _frm_KsiPod_lst.Show();
            return _frm_KsiPod_lst;
        }
        #endregion Ksi

        #region Slowniki
        /// <summary>
        /// The only Show method that subscribes to an event of the window it builds.
        /// </summary>
        public frm_slowniki Show_frm_slowniki()
        {
            if (_frm_slowniki != null && !_frm_slowniki.IsDisposed)
            {
                _frm_slowniki.Activate();
                return _frm_slowniki;
            }

            _frm_slowniki = new frm_slowniki();
            UstawForme(_frm_slowniki);
            _frm_slowniki.Show();
            // Subscribed after Show and only on a freshly built window, so each instance carries
            // exactly one handler; an existing window that is only activated gets no second one.
            _frm_slowniki.FormClosed += (sender, e) =>
            {
                // The reload runs on every close, whatever the DialogResult, and it changes this
                // main window's cursor.
                try
                {
                    Cursor = Cursors.WaitCursor;

                    // SQL.Typy.Jm.Load reads again through App.SQLConnection once the dictionaries
                    // window has closed.
                    SQL.Typy.Jm.Load(App.SQLConnection);
                }
                catch (Exception ex)
                {
                    // Reset before App.OnError so the report does not appear under a wait cursor;
                    // the line after the catch sets Default again on both paths.
                    Cursor = Cursors.Default;

                    App.OnError(this, "inicjowania jednostek miar", ex);
                }

                Cursor = Cursors.Default;
            };
            return _frm_slowniki;
        }

        /// <summary>
        /// Each dictionary edit below follows the same rule with its single id; asking for kasa 2
        /// while kasa 1 is open returns the kasa 1 window.
        /// </summary>
        public frm_kasa_edit Show_frm_kasa_edit(long kasa_id)
        {
            if (_frm_kasa_edit != null && !_frm_kasa_edit.IsDisposed)
            {
                _frm_kasa_edit.Activate();
                return _frm_kasa_edit;
            }

            _frm_kasa_edit = new frm_kasa_edit(kasa_id);
            UstawForme(_frm_kasa_edit);
            _frm_kasa_edit.Show();
            return _frm_kasa_edit;
        }

        public frm_kraj_edit Show_frm_kraj_edit(long kraj_id)
        {
            if (_frm_kraj_edit != null && !_frm_kraj_edit.IsDisposed)
            {
                _frm_kraj_edit.Activate();
                return _frm_kraj_edit;
            }

            _frm_kraj_edit = new frm_kraj_edit(kraj_id);
            UstawForme(_frm_kraj_edit);
            _frm_kraj_edit.Show();
            return _frm_kraj_edit;
        }

        public frm_magazyn_edit Show_frm_magazyn_edit(long magazyn_id)
        {
            if (_frm_magazyn_edit != null && !_frm_magazyn_edit.IsDisposed)
            {
                _frm_magazyn_edit.Activate();
                return _frm_magazyn_edit;
            }

            _frm_magazyn_edit = new frm_magazyn_edit(magazyn_id);
            UstawForme(_frm_magazyn_edit);
            _frm_magazyn_edit.Show();
            return _frm_magazyn_edit;
        }

        /// <summary>
        /// The field and window are named mskl, while the id passed is miejsce_def_id.
        /// </summary>
        public frm_mskl_edit Show_frm_mskl_edit(long miejsce_def_id)
        {
            if (_frm_mskl_edit != null && !_frm_mskl_edit.IsDisposed)
            {
                _frm_mskl_edit.Activate();
                return _frm_mskl_edit;
            }

            _frm_mskl_edit = new frm_mskl_edit(miejsce_def_id);
            UstawForme(_frm_mskl_edit);
            _frm_mskl_edit.Show();
            return _frm_mskl_edit;
        }

        public frm_platnosc_typ_edit Show_frm_platnosc_typ_edit(long platnosc_typ_id)
        {
            if (_frm_platnosc_typ_edit != null && !_frm_platnosc_typ_edit.IsDisposed)
            {
                _frm_platnosc_typ_edit.Activate();
                return _frm_platnosc_typ_edit;
            }

            _frm_platnosc_typ_edit = new frm_platnosc_typ_edit(platnosc_typ_id);
            UstawForme(_frm_platnosc_typ_edit);
            _frm_platnosc_typ_edit.Show();
            return _frm_platnosc_typ_edit;
        }

        public frm_USkarbowy_edit Show_frm_USkarbowy_edit(long uskarbowy_id)
        {
            if (_frm_USkarbowy_edit != null && !_frm_USkarbowy_edit.IsDisposed)
            {
                _frm_USkarbowy_edit.Activate();
                return _frm_USkarbowy_edit;
            }

            _frm_USkarbowy_edit = new frm_USkarbowy_edit(uskarbowy_id);
            UstawForme(_frm_USkarbowy_edit);
            _frm_USkarbowy_edit.Show();
            return _frm_USkarbowy_edit;
        }

        /// <summary>
        /// The method and field say slo_waluta, while the window class built is frm_waluta_edit.
        /// </summary>
        public frm_waluta_edit Show_frm_slo_waluta_edit(long waluta_id)
        {
            if (_frm_slo_waluta_edit != null && !_frm_slo_waluta_edit.IsDisposed)
            {
                _frm_slo_waluta_edit.Activate();
                return _frm_slo_waluta_edit;
            }

            _frm_slo_waluta_edit = new frm_waluta_edit(waluta_id);
            UstawForme(_frm_slo_waluta_edit);
            _frm_slo_waluta_edit.Show();
            return _frm_slo_waluta_edit;
        }

        public frm_vat_edit Show_frm_vat_edit(long vat_id)
        {
            if (_frm_vat_edit != null && !_frm_vat_edit.IsDisposed)
            {
                _frm_vat_edit.Activate();
                return _frm_vat_edit;
            }

            _frm_vat_edit = new frm_vat_edit(vat_id);
            UstawForme(_frm_vat_edit);
            _frm_vat_edit.Show();
            return _frm_vat_edit;
        }
        #endregion Slowniki

        #region Pliki
        /// <summary>
        /// There is one files grid for the whole main window.
        /// </summary>
        public frm_plik_lista_grid Show_frm_plik_lista_grid()
        {
            if (_frm_plik_lista_grid != null && !_frm_plik_lista_grid.IsDisposed)
            {
                _frm_plik_lista_grid.Activate();
                return _frm_plik_lista_grid;
            }

            _frm_plik_lista_grid = new frm_plik_lista_grid();
            UstawForme(_frm_plik_lista_grid);
            _frm_plik_lista_grid.Show();
            return _frm_plik_lista_grid;
        }
        #endregion Pliki

        #region Towary
        /// <summary>
        /// The method and field say rodzaj_lista, while the window built is frm_towar_rodzaj_grupa.
        /// </summary>
        public frm_towar_rodzaj_grupa Show_frm_towar_rodzaj_lista()
        {
            if (_frm_towar_rodzaj_lista != null && !_frm_towar_rodzaj_lista.IsDisposed)
            {
                _frm_towar_rodzaj_lista.Activate();
                return _frm_towar_rodzaj_lista;
            }

            _frm_towar_rodzaj_lista = new frm_towar_rodzaj_grupa();
            UstawForme(_frm_towar_rodzaj_lista);
            _frm_towar_rodzaj_lista.Show();
            return _frm_towar_rodzaj_lista;
        }

        /// <summary>
        /// rodzaj_id_tmp and podrzedny, like rodzaj_id, reach only a newly built window.
        /// </summary>
        public frm_towar_rodzaj_edit Show_frm_towar_rodzaj_edit(long rodzaj_id, long rodzaj_id_tmp, bool podrzedny)
        {
            if (_frm_towar_rodzaj_edit != null && !_frm_towar_rodzaj_edit.IsDisposed)
            {
                _frm_towar_rodzaj_edit.Activate();
                return _frm_towar_rodzaj_edit;
            }

            _frm_towar_rodzaj_edit = new frm_towar_rodzaj_edit(rodzaj_id, rodzaj_id_tmp, podrzedny);
            UstawForme(_frm_towar_rodzaj_edit);
            _frm_towar_rodzaj_edit.Show();
            return _frm_towar_rodzaj_edit;
        }

        public frm_towar_grupa_edit Show_frm_towar_grupa_edit(long grupa_id)
        {
            if (_frm_towar_grupa_edit != null && !_frm_towar_grupa_edit.IsDisposed)
            {
                _frm_towar_grupa_edit.Activate();
                return _frm_towar_grupa_edit;
            }

            _frm_towar_grupa_edit = new frm_towar_grupa_edit(grupa_id);
            UstawForme(_frm_towar_grupa_edit);
            _frm_towar_grupa_edit.Show();
            return _frm_towar_grupa_edit;
        }

        /// <summary>
        /// wybor reaches only a newly built price-list window, the same as at
        /// Show_frm_dok_mag_rodz_lista.
        /// </summary>
        public frm_towar_cennik_lista Show_frm_towar_cennik_lista(bool wybor)
        {
            if (_frm_towar_cennik_lista != null && !_frm_towar_cennik_lista.IsDisposed)
            {
                _frm_towar_cennik_lista.Activate();
                return _frm_towar_cennik_lista;
            }

            _frm_towar_cennik_lista = new frm_towar_cennik_lista(wybor);
            UstawForme(_frm_towar_cennik_lista);
            _frm_towar_cennik_lista.Show();
            return _frm_towar_cennik_lista;
        }

        public frm_towar_cennik_rodzaj_edit Show_frm_towar_cennik_rodzaj_edit(long rodzaj_id)
        {
            if (_frm_towar_cennik_rodzaj_edit != null && !_frm_towar_cennik_rodzaj_edit.IsDisposed)
            {
                _frm_towar_cennik_rodzaj_edit.Activate();
                return _frm_towar_cennik_rodzaj_edit;
            }

            _frm_towar_cennik_rodzaj_edit = new frm_towar_cennik_rodzaj_edit(rodzaj_id);
            UstawForme(_frm_towar_cennik_rodzaj_edit);
            _frm_towar_cennik_rodzaj_edit.Show();
            return _frm_towar_cennik_rodzaj_edit;
        }

        /// <summary>
        /// The two prices go only into the constructor; an open prices window keeps the prices it
        /// was built with.
        /// </summary>
        public frm_towar_ceny_edit Show_frm_towar_ceny_edit(long towar_ceny_id, long towar_id, decimal cenan, decimal cenab)
        {
            if (_frm_towar_ceny_edit != null && !_frm_towar_ceny_edit.IsDisposed)
            {
                _frm_towar_ceny_edit.Activate();
                return _frm_towar_ceny_edit;
            }

            _frm_towar_ceny_edit = new frm_towar_ceny_edit(towar_ceny_id, towar_id, cenan, cenab);
            UstawForme(_frm_towar_ceny_edit);
            _frm_towar_ceny_edit.Show();
            return _frm_towar_ceny_edit;
        }

        /// <summary>
        /// towary is handed to the constructor as it is; this method reads nothing from it.
        /// </summary>
        public frm_towar_kasyfis_dzial Show_frm_towar_kasyfis_dzial(SQL.Typy.DDane towary, long kasyfis_def_id)
        {
            if (_frm_towar_kasyfis_dzial != null && !_frm_towar_kasyfis_dzial.IsDisposed)
            {
                _frm_towar_kasyfis_dzial.Activate();
                return _frm_towar_kasyfis_dzial;
            }

            _frm_towar_kasyfis_dzial = new frm_towar_kasyfis_dzial(towary, kasyfis_def_id);
            UstawForme(_frm_towar_kasyfis_dzial);
            _frm_towar_kasyfis_dzial.Show();
            return _frm_towar_kasyfis_dzial;
        }

        public frm_towar_select Show_frm_towar_select(long doknag_id, SQL.Obiekt doktyp, IEnumerable<DokumentPoz> wybrane, long cennik_rodzaj_id, long magazyn_id, string magazyn, bool czy_cena_brutto, long waluta_id, string waluta_symbol, decimal waluta_kurs, long kontrahent_id, DateTime data_dok, DokumentPoz poz = null)
        {
            // Builds a new frm_towar_select on every call and hands it to ShowMdiChildForm with a
            // null second argument and the CloseOld mode, instead of using a cached field. The
            // constructor takes wybrane and poz after data_dok, and poz defaults to null.
            return ShowMdiChildForm<frm_towar_select>(new frm_towar_select(doknag_id, doktyp, cennik_rodzaj_id, magazyn_id, magazyn, czy_cena_brutto, waluta_id, waluta_symbol, waluta_kurs, kontrahent_id, data_dok, wybrane, poz), null, ShowMdiChildFormTryb.CloseOld);
        }

        /// <summary>
        /// The field and method say towar_stany, while the window is frm_stany.
        /// </summary>
        public frm_stany Show_frm_towar_stany()
        {
            if (_frm_towar_stany != null && !_frm_towar_stany.IsDisposed)
            {
                _frm_towar_stany.Activate();
                return _frm_towar_stany;
            }

            _frm_towar_stany = new frm_stany();
            UstawForme(_frm_towar_stany);
            _frm_towar_stany.Show();
            return _frm_towar_stany;
        }
        #endregion Towary

        #region Usr
        /// <summary>
        /// zmiana_hasla is fixed when the window is built; a user window already open is returned
        /// without it.
        /// </summary>
        public frm_usr_edit Show_frm_usr_edit(long usr_id, bool zmiana_hasla)
        {
            if (_frm_usr_edit != null && !_frm_usr_edit.IsDisposed)
            {
                _frm_usr_edit.Activate();
                return _frm_usr_edit;
            }

            _frm_usr_edit = new frm_usr_edit(usr_id, zmiana_hasla);
            UstawForme(_frm_usr_edit);
            _frm_usr_edit.Show();
            return _frm_usr_edit;
        }

        /// <summary>
        /// The same reuse rule for the user list.
        /// </summary>
        public frm_usr_lista Show_frm_usr_lista()
        {
            if (_frm_usr_lista != null && !_frm_usr_lista.IsDisposed)
            {
                _frm_usr_lista.Activate();
                return _frm_usr_lista;
            }

            _frm_usr_lista = new frm_usr_lista();
            UstawForme(_frm_usr_lista);
            _frm_usr_lista.Show();
            return _frm_usr_lista;
        }
        #endregion Usr

        #region WdrDok
        /// <summary>
        /// Overrides the base window's method, so code holding only an OknoGlowneForm gets this
        /// cached window back as a plain Form.
        /// </summary>
        public override Form ShowWdrDokObiektLista(SQL.Obiekt obiekt, long rodzaj_id, eBiznesRaport.TypEnum typ)
        {
            if (_frm_wdrdokobiekt_lista != null && !_frm_wdrdokobiekt_lista.IsDisposed)
            {
                _frm_wdrdokobiekt_lista.Activate();
                return _frm_wdrdokobiekt_lista;
            }

            _frm_wdrdokobiekt_lista = new frm_wdrdokobiekt_lista(obiekt, rodzaj_id, typ);
            UstawForme(_frm_wdrdokobiekt_lista);
            _frm_wdrdokobiekt_lista.Show();
            return _frm_wdrdokobiekt_lista;
        }
        #endregion WdrDok


        #region Peryferia
        /// <summary>
        /// The same reuse rule, keyed by komputer_id.
        /// </summary>
        public frm_komputer_edit Show_frm_komputer_edit(long komputer_id)
        {
            if (_frm_komputer_edit != null && !_frm_komputer_edit.IsDisposed)
            {
                _frm_komputer_edit.Activate();
                return _frm_komputer_edit;
            }

            _frm_komputer_edit = new frm_komputer_edit(komputer_id);
            UstawForme(_frm_komputer_edit);
            _frm_komputer_edit.Show();
            return _frm_komputer_edit;
        }
        /// <summary>
        /// Both ids reach only a newly built window.
        /// </summary>
        public frm_komputer_drukarka_edit Show_frm_komputer_drukarka_edit(long komputer_id, long komputer_df_id)
        {
            if (_frm_komputer_drukarka_edit != null && !_frm_komputer_drukarka_edit.IsDisposed)
            {
                _frm_komputer_drukarka_edit.Activate();
                return _frm_komputer_drukarka_edit;
            }

            _frm_komputer_drukarka_edit = new frm_komputer_drukarka_edit(komputer_df_id, komputer_id);
            UstawForme(_frm_komputer_drukarka_edit);
            _frm_komputer_drukarka_edit.Show();
            return _frm_komputer_drukarka_edit;
        }

        /// <summary>
        /// The same reuse rule, keyed by kasyfis_def_id.
        /// </summary>
        public frm_kasyfis_edit Show_frm_kasyfis_edit(long kasyfis_def_id)
        {
            if (_frm_kasyfis_edit != null && !_frm_kasyfis_edit.IsDisposed)
            {
                _frm_kasyfis_edit.Activate();
                return _frm_kasyfis_edit;
            }

            _frm_kasyfis_edit = new frm_kasyfis_edit(kasyfis_def_id);
            UstawForme(_frm_kasyfis_edit);
            _frm_kasyfis_edit.Show();
            return _frm_kasyfis_edit;
        }

        /// <summary>
        /// The pair kasyfis_def_id and dzial_id is ignored while a window from this field is open.
        /// </summary>
        public frm_kasyfis_dzial_edit Show_frm_kasyfis_dzial_edit(long kasyfis_def_id, long dzial_id)
        {
            if (_frm_kasyfis_dzial_edit != null && !_frm_kasyfis_dzial_edit.IsDisposed)
            {
                _frm_kasyfis_dzial_edit.Activate();
                return _frm_kasyfis_dzial_edit;
            }

            _frm_kasyfis_dzial_edit = new frm_kasyfis_dzial_edit(kasyfis_def_id, dzial_id);
            UstawForme(_frm_kasyfis_dzial_edit);
            _frm_kasyfis_dzial_edit.Show();
            return _frm_kasyfis_dzial_edit;
        }

        /// <summary>
        /// The same reuse rule for the fiscal document list.
        /// </summary>
        public frm_kasy_fis_dok_lista Show_frm_kasy_fis_dok_lista()
        {
            if (_frm_kasy_fis_dok_lista != null && !_frm_kasy_fis_dok_lista.IsDisposed)
            {
                _frm_kasy_fis_dok_lista.Activate();
                return _frm_kasy_fis_dok_lista;
            }

            _frm_kasy_fis_dok_lista = new frm_kasy_fis_dok_lista();
            UstawForme(_frm_kasy_fis_dok_lista);
            _frm_kasy_fis_dok_lista.Show();
            return _frm_kasy_fis_dok_lista;
        }

        /// <summary>
        /// pozycje and typ go to the constructor, so a window already open keeps the items and typ
        /// it was built with.
        /// </summary>
        public frm_kasa_import_export Show_frm_kasa_import_export(long kasyfis_dok_id, SQL.Typy.dKasyFisPoz pozycje, frm_kasa_import_export.DokumentKasaTyp typ)
        {

            if (_frm_kasa_import_export != null && !_frm_kasa_import_export.IsDisposed)
            {
                _frm_kasa_import_export.Activate();
                return _frm_kasa_import_export;
            }

            _frm_kasa_import_export = new frm_kasa_import_export(kasyfis_dok_id, pozycje, typ);
            UstawForme(_frm_kasa_import_export);
            _frm_kasa_import_export.Show();
            return _frm_kasa_import_export;

        }
        #endregion Peryferia
    }
}
