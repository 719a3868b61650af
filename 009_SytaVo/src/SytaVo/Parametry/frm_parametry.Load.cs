/*
 * Loads the parameters form once it is first shown. It first sets up a focus handler that shows
 * the copy button only while a control listed in the form's AppFormsControl entries has focus. It
 * then checks, page by page, whether each tab page is in tab_parametry and runs only the loaders
 * for the pages that are there. Nearly every loader switches to the wait cursor, reads through
 * App.SQLConnection, binds or assigns the result, and restores the cursor. All but the licence
 * loader catch and report their own errors, so one failure does not stop the others. Combo boxes
 * are filled before the record loaders that select values in them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using System.Data.SqlClient;
using System.IO;

using SytaVo.SQL;
using SytaVo.Controls;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.Parametry
{
    public partial class frm_parametry : FormList
    {
        /// <summary>
        /// Runs after the base Shown handling. Everything below uses the already created controls
        /// and the open App.SQLConnection. The tab page checks decide which loaders run, so a page
        /// missing from tab_parametry costs no database round trip.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes the pending window messages so the form can paint itself before the series
            // of blocking database loads below begins.
            Application.DoEvents();

            // Appends this form's entries, selected by the form Name, to _appFormsControl. When
            // the list stays empty, no focus handlers are attached, and btn_baza_copy is never
            // shown or hidden by this code.
            _appFormsControl.AddRange(SytaVo.SQL.AppFormsControl.Get(App.SQLConnection, null, Name));
            if (_appFormsControl.Count > 0)
            {
                // Shared focus handler. On each GotFocus it looks up the active control, stores it
                // in btn_baza_copy.Tag and shows the button only when an entry's Control value
                // equals that control's Name. In every other case it clears Tag and hides the
                // button, so a click handler reading Tag sees either a matching control or null.
                EventHandler eh = new EventHandler((ss, ee) =>
                {
                    Control c = GetActiveControl();
                    
                    if (c == null)
                    {
                        btn_baza_copy.Tag = null;
                        btn_baza_copy.Visible = false;
                        return;
                    }

                    // The match is by Name only. Two controls on different pages with the same
                    // Name would both show the button.
                    if (_appFormsControl.FirstOrDefault(p => p.Control == c.Name) == null)
                    {
                        btn_baza_copy.Tag = null;
                        btn_baza_copy.Visible = false;
                        return;
                    }

                    btn_baza_copy.Tag = c;
                    btn_baza_copy.Visible = true;
                });

                // Declared as null first so the lambda can call itself recursively, because C#
                // does not let a local be read inside its own initializer.
                Action<Control> koer = null;
                // Walks the control tree depth first and attaches eh to every descendant except
                // btn_baza_copy. If the button raised the handler itself, it would hide on its own
                // focus.
                koer = new Action<Control>(control =>
                {
                    foreach (Control c in control.Controls)
                    {
                        if (c != btn_baza_copy)
                        {
                            // Removing the handler before adding it means that, if this same
                            // handler instance is already attached to c, it stays attached only
                            // once.
                            c.GotFocus -= eh;
                            c.GotFocus += eh;
                        }
                        // For a TabControl the walk goes through TabPages explicitly and skips the
                        // generic recursion through continue. The pages themselves get no handler,
                        // but their children do.
                        TabControl t = c as TabControl;
                        if (t != null)
                        {
                            foreach (TabPage p in t.TabPages)
                                koer(p);
                            continue;
                        }
                        koer(c);
                    }
                });
                // Starts the walk at the form, so every nested control below it is covered.
                koer(this);
            }

            // Each block below runs only when its page is present in tab_parametry, so pages
            // removed from the control cost no database access.
            if (tab_parametry.TabPages.Contains(tabp_kpir))
            {
                txt_ksi_maska_dw_load();
            }

            if (tab_parametry.TabPages.Contains(tabp_ksi))
            {
                txt_ksi_maska_nota_load();
                parametry_ksi_load();
            }

            // Company tab. The combo sources (document types, tax offices, e-report targets,
            // taxpayer statuses) are loaded before parametry_firma_load, which assigns
            // SelectedValue. Without bound items, those selections would have nothing to match.
            if (tab_parametry.TabPages.Contains(tab_firma))
            {
                cmb_dokument_typ_load();
                cmb_uskarbowy_load();
                cmb_esprawozdanie_load();
                cmb_status_pod_load();

                parametry_firma_banki_load();
                parametry_firma_load();
                dtg_firma_mpk_load();

                // The zero arguments here and below are passed as given to each grid loader.
                dtg_arch_load(0);

                parametry_podatnicy_load();
                parametry_podatek_load(0);
                // Subscribed only after parametry_firma_banki_load has bound the grid, so the rows
                // created by that initial binding do not raise this handler.
                firma_dtg_banki.RowsAdded += firma_dtg_banki_RowsAdded;                
                // parametry_spr_load also runs in the tab_spr block below, so when both pages are
                // present it is called twice.
                parametry_spr_load();
            }

            if (tab_parametry.TabPages.Contains(tab_system))
            {
                cmb_kontrahent_symbol_load();
                statusy_load();
            }

            if (tab_parametry.TabPages.Contains(tab_fis))
            {
                // The fiscal combo sources are filled before parametry_fis_load and the fiscal
                // grid load that follow.
                cmb_fiskalne_rodzaj_load();
                cmb_fiskalne_jm_load();

                parametry_fis_load();
                parametry_fis_dtg_load();
            }

            if (tab_parametry.TabPages.Contains(tab_licencja))
            {
                parametry_lic_load();
                // The counts come from the licence and are shown for reading only, after
                // parametry_lic_load has written them.
                lic_liczba_stanowisk.Enabled = false;
                lic_liczba_zakladow.Enabled = false;
            }

            if (tab_parametry.TabPages.Contains(tab_spr))
            {
                parametry_spr_load();
            }
            if (tab_parametry.TabPages.Contains(tab_spr_vat))
            {
                dtg_spr_vat_load(0);
            }

            if (tab_parametry.TabPages.Contains(tab_dodatkowe))
            {
                cmb_towar_cennik_sort_load();
                sys_cmb_mail_potw_load();

                parametry_sys_load();
            }

            if (tab_parametry.TabPages.Contains(tab_zak))
            {
                parametry_zak_load();
            }

            if (tab_parametry.TabPages.Contains(tabp_deklaracje))
            {
                // The JPK grouping combo is filled before the JPK parameters and declarations are
                // loaded.
                cmb_jpk_grp_detal_vat_load();
                parametry_jpk_load();

                deklaracje_load();
            }

            if (tab_parametry.TabPages.Contains(tab_mag))
            {
                parametry_mag_load();
            }

            if (tab_parametry.TabPages.Contains(tab_kasa))
            {
                parametry_kas_load();
            }

            if (tab_parametry.TabPages.Contains(tab_roz))
            {
                parametry_roz_load();
                dtg_ods_load(0);
            }

            if (tab_parametry.TabPages.Contains(tab_mtw))
            {
                parametry_mtw_load();
                mtw_txt_maska_load();
            }

            if (tab_parametry.TabPages.Contains(tab_zam_odb))
            {
                zao_cmb_filtr_status_load();
                zao_txt_maska_load();

                zao_cmb_wdr_load();

                zao_txt_mail_temat_load();
                zao_txt_mail_tresc_load();

                parametry_zao_load();
            }

            if (tab_parametry.TabPages.Contains(tab_baza))
            {
                parametry_baza_load();
            }

            if (tab_parametry.TabPages.Contains(tab_miejsca))
            {
                ts_miejsca_load();
            }

            if (tab_parametry.TabPages.Contains(tabp_ksizusprm))
            {
                dtg_ksizusprm_load();
            }

            if (tab_parametry.TabPages.Contains(tab_komp))
            {
                dtg_komputery_load(0);
                dtg_drukarki_load(0);
                dtg_czytnik_load(0);
                dtg_komputer_tp_load(0);
                dtg_wagi_load(0);
                // Calls the selection handler directly once the grids are bound, so whatever it
                // does for the current computer row also happens for the row the grid starts on.
                dtg_komputery_SelectionChanged(dtg_komputery, EventArgs.Empty);
            }

            // Runs the tab change logic once for the tab that is selected at start, because no
            // index change occurs for it when the form opens.
            tab_parametry_SelectedIndexChanged(this, e);
        }

        #region Core

            /// <summary>
            /// Fills the tax office combo through App.ComboLoad. Errors go to App.OnError with a
            /// description and are not rethrown, and the cursor is restored on both paths. OnShown
            /// therefore goes on with the next loader even when this one fails.
            /// </summary>
            private void cmb_uskarbowy_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_uskarbowy);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania urzędów skarbowych", ex);
                }
            }

            /// <summary>
            /// Same pattern for the e-report purpose combo, which parametry_firma_load later
            /// selects from the esprawozdanie column.
            /// </summary>
            private void cmb_esprawozdanie_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_esprawozdanie);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania celów e-Sprawozdań", ex);
                }
            }

            /// <summary>
            /// Taxpayer status combo. parametry_firma_load selects a value in it only when
            /// status_pod holds an int.
            /// </summary>
            private void cmb_status_pod_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_status_pod);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania statusów podatnika", ex);
                }
            }

            /// <summary>
            /// Fills the contractor symbol handling combo for the system tab. It follows the same
            /// report-and-continue error handling.
            /// </summary>
            private void cmb_kontrahent_symbol_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_kontrahent_symbol);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania sposobów obsługi symbolu kontrahenta", ex);
                }
            }

            /// <summary>
            /// Unlike most loaders here, this one shows its error directly in a MessageBox with the
            /// exception message instead of going through App.OnError.
            /// </summary>
            private void cmb_fiskalne_rodzaj_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_fiskalne_rodzaj);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania domyślnych rodzajów towarów urządzeń fiskalnych !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Fiscal units combo. It handles errors the same way as the fiscal kinds loader above.
            /// </summary>
            private void cmb_fiskalne_jm_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_fiskalne_jm);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania domyślnych jednostek urządzeń fiskalnych !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Fills the JPK grouping period combo before parametry_jpk_load runs in the
            /// declarations block.
            /// </summary>
            private void cmb_jpk_grp_detal_vat_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_jpk_grp_detal_vat);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania okresów grupowania JPK", ex);
                }
            }

            /// <summary>
            /// Fills the price list sort combo for the additional tab. It runs before
            /// parametry_sys_load.
            /// </summary>
            private void cmb_towar_cennik_sort_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_towar_cennik_sort);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania sortowania cenników", ex);
                }
            }

            /// <summary>
            /// After ComboLoad, the display and value members are forced to the nazwa and kod
            /// columns. That way SelectedValue compares against the string dokument_typ that
            /// parametry_firma_load assigns.
            /// </summary>
            private void cmb_dokument_typ_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, cmb_dokument_typ);
                    cmb_dokument_typ.DisplayMember = "nazwa";
                    cmb_dokument_typ.ValueMember = "kod";
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania typów dokumentu", ex);
                }
            }



            /// <summary>
            /// Fills the mail confirmation combo for the additional tab ahead of
            /// parametry_sys_load.
            /// </summary>
            private void sys_cmb_mail_potw_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    App.ComboLoad(App.SQLConnection, null, sys_cmb_mail_potw);
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania potwierdzeń", ex);
                }
            }

            /// <summary>
            /// Colours the three status buttons by list position from Status.Load. Entry 0 colours
            /// the draft button, entry 1 the approved one and entry 2 the posted one.
            /// </summary>
            private void statusy_load()
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    List<Status> lst = Status.Load(App.SQLConnection);
                    // Each index is guarded on its own, so a short list only colours some buttons.
                    // For example, with two statuses the posted button keeps its current colour.
                    // Entries past the third are ignored.
                    if (lst.Count > 0)
                    {
                        btn_status_roboczy.ForeColor = lst[0].Kolor;
                    }
                    if (lst.Count > 1)
                    {
                        btn_status_zatwierdzony.ForeColor = lst[1].Kolor;
                    }
                    if (lst.Count > 2)
                    {
                        btn_status_zaksiegowany.ForeColor = lst[2].Kolor;
                    }
                    
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kolorów !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        #endregion

        #region Firma
            #region event
                /// <summary>
                /// Attached in OnShown after the banks grid is first bound. Its body is empty.
                /// </summary>
                private void firma_dtg_banki_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
                {
                }
            #endregion
            #region methods
                /// <summary>
                /// Shows the licence held in App.License in the licence tab. The 25 checkboxes are
                /// kept read-only by lic_chb_CheckedChanged, which reverts every change. That
                /// handler has to be detached while the values are written here; otherwise each
                /// assignment that changes a box would flip straight back. For example, setting
                /// lic_ksef from false to true would leave it false. This method has no try block,
                /// so an exception propagates to OnShown.
                /// </summary>
                private void parametry_lic_load()
                {
                    lic_czy_biuro_rach.CheckedChanged -= lic_chb_CheckedChanged;

                    lic_sprzedaz.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_zakupy.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_zamowienia.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_magazyny.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_personel.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_ksiegowosc.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_finanase.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_majatek.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_produkcja.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_samkarty.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_gastronomia.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_hotel.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_rezerwacje.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_bilety.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_jpk.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_task.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_arena.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_sklep.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_ezla.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_esprawozdania.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_wypozyczalnia.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_ppk.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_prc_mail.CheckedChanged -= lic_chb_CheckedChanged;
                    lic_ksef.CheckedChanged -= lic_chb_CheckedChanged;
                    // The remaining licence flags are written below, after the name, address, tax
                    // number and licence number fields.
                    lic_czy_biuro_rach.Checked = App.License.CzyBiuroRach;
                    
                    lic_nazwa.Text = App.License.Nazwa;
                    lic_adres.Text = App.License.Adres;
                    lic_nip.Text = App.License.NIP;
                    lic_numer.Text = App.License.Numer;

                    lic_sprzedaz.Checked = App.License.FunkcSprzedaz;
                    lic_zakupy.Checked = App.License.FunkcZakupy;
                    lic_zamowienia.Checked = App.License.FunkcZamowienia;
                    lic_magazyny.Checked = App.License.FunkcMagazyn;
                    lic_personel.Checked = App.License.FunkcPersonel;
                    lic_ksiegowosc.Checked = App.License.FunkcKsiegowosc;
                    lic_finanase.Checked = App.License.FunkcFinanse;
                    lic_majatek.Checked = App.License.FunkcMajatek;
                    lic_produkcja.Checked = App.License.FunkcProdukcja;
                    lic_samkarty.Checked = App.License.FunkcSamKarta;
                    lic_gastronomia.Checked = App.License.FunkcGastronomia;
                    lic_hotel.Checked = App.License.FunkcHotel;
                    lic_rezerwacje.Checked = App.License.FunkcRezerwacje;
                    lic_bilety.Checked = App.License.FunkcBilety;
                    lic_jpk.Checked = App.License.FunkcJPK;
                    lic_task.Checked = App.License.FunkcTasks;
                    lic_arena.Checked = App.License.FunkcArena;
                    lic_sklep.Checked = App.License.FunkcSklep;
                    // The XLS and sales rep values are shown as text rather than checkboxes, so
                    // they are not in the handler lists.
                    lic_xls.Text = App.License.FunkcXLS.ToString();
                    lic_ezla.Checked = App.License.FunkcEZLA;
                    lic_esprawozdania.Checked = App.License.FunkcESprawozdania;
                    lic_wypozyczalnia.Checked = App.License.FunkcWypozyczalnia;
                    lic_ppk.Checked = App.License.FunkcPPK;
                    lic_prc_mail.Checked = App.License.FunkcPrcMail;
                    lic_shandlowiec.Text = App.License.FunkcSHandlowiec.ToString();
                    lic_ksef.Checked = App.License.FunkcKSeF;

                    // Each date is assigned only when it is later than the picker's minimum. A
                    // value below the picker's minimum date would throw, and an unset date leaves
                    // the picker at its current value.
                    if (App.License.DataZakupu > DateTimePicker.MinimumDateTime)
                        lic_data_zak.Value = App.License.DataZakupu;
                    if (App.License.DataAbonamentu > DateTimePicker.MinimumDateTime)
                        lic_data_abonamentu.Value = App.License.DataAbonamentu;
                    if (App.License.DataGwarancji > DateTimePicker.MinimumDateTime)
                        lic_data_gwarancji.Value = App.License.DataGwarancji;
                    if (App.License.DataEnd > DateTimePicker.MinimumDateTime)
                        lic_data_end.Value = App.License.DataEnd;

                    // The subscription warning shows only for a real date that is already past. A
                    // date set to yesterday shows it, while an unset (minimum) date or today's
                    // date hides it.
                    lbl_abonament_end.Visible = App.License.DataAbonamentu > DateTimePicker.MinimumDateTime && App.License.DataAbonamentu < DateTime.Today;
                    lbl_wersja_data.Visible = !App.License.DataWersjaOK;
                    
                    // NumericUpDown.Value throws when the count lies outside the control's Minimum
                    // to Maximum range. Nothing here catches that exception.
                    lic_liczba_zakladow.Value = (decimal)App.License.LiczbaZakladow;
                    lic_liczba_stanowisk.Value = (decimal)App.License.LiczbaStanowisk;

                    // Reattaches the reverting handler to the same 25 checkboxes, now that the
                    // licence values are in place.
                    lic_czy_biuro_rach.CheckedChanged += lic_chb_CheckedChanged;
                    lic_sprzedaz.CheckedChanged += lic_chb_CheckedChanged;
                    lic_zakupy.CheckedChanged += lic_chb_CheckedChanged;
                    lic_zamowienia.CheckedChanged += lic_chb_CheckedChanged;
                    lic_magazyny.CheckedChanged += lic_chb_CheckedChanged;
                    lic_personel.CheckedChanged += lic_chb_CheckedChanged;
                    lic_ksiegowosc.CheckedChanged += lic_chb_CheckedChanged;
                    lic_finanase.CheckedChanged += lic_chb_CheckedChanged;
                    lic_majatek.CheckedChanged += lic_chb_CheckedChanged;
                    lic_produkcja.CheckedChanged += lic_chb_CheckedChanged;
                    lic_samkarty.CheckedChanged += lic_chb_CheckedChanged;
                    lic_gastronomia.CheckedChanged += lic_chb_CheckedChanged;
                    lic_hotel.CheckedChanged += lic_chb_CheckedChanged;
                    lic_rezerwacje.CheckedChanged += lic_chb_CheckedChanged;
                    lic_bilety.CheckedChanged += lic_chb_CheckedChanged;
                    lic_jpk.CheckedChanged += lic_chb_CheckedChanged;
                    lic_task.CheckedChanged += lic_chb_CheckedChanged;
                    lic_arena.CheckedChanged += lic_chb_CheckedChanged;
                    lic_sklep.CheckedChanged += lic_chb_CheckedChanged;
                    lic_ezla.CheckedChanged += lic_chb_CheckedChanged;
                    lic_esprawozdania.CheckedChanged += lic_chb_CheckedChanged;
                    lic_wypozyczalnia.CheckedChanged += lic_chb_CheckedChanged;
                    lic_ppk.CheckedChanged += lic_chb_CheckedChanged;
                    lic_prc_mail.CheckedChanged += lic_chb_CheckedChanged;
                    lic_ksef.CheckedChanged += lic_chb_CheckedChanged;

                    // Without the accounting office flag, the rewrite button is hidden and column
                    // 2 of the button layout is collapsed to zero width, so no empty gap is left.
                    if (!lic_czy_biuro_rach.Checked)
                    {
                        btn_lic_przepisz.Visible = false;
                        tab_lic_btn.ColumnStyles[2].Width = 0;
                    }
                }

                /// <summary>
                /// Makes the licence checkboxes effectively read-only by undoing each user toggle.
                /// The handler unsubscribes itself around its own assignment. Otherwise, setting
                /// Checked would raise CheckedChanged again and the handler would keep flipping the
                /// box by re-entering itself.
                /// </summary>
                private void lic_chb_CheckedChanged(object sender, EventArgs e)
                {
                    CheckBox chb = sender as CheckBox;
                    if (chb != null)
                    {
                        chb.CheckedChanged -= lic_chb_CheckedChanged;
                        chb.Checked = !chb.Checked;
                        chb.CheckedChanged += lic_chb_CheckedChanged;
                    }
                }

                /// <summary>
                /// Loads the tax parameter list for podatnik_id into tgv. The trans variable stays
                /// null, so the query is passed no transaction.
                /// </summary>
                private void parametry_podatek_load(long podatnik_id)
                {
                    SqlTransaction trans = null;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        DataTable dataSource = ParametryPod.pParametryPod_lst(App.SQLConnection, trans, podatnik_id, 0);

                        // Clearing DataSource first makes the grid rebind even when the new table
                        // replaces an earlier one.
                        tgv.DataSource = null;
                        tgv.DataSource = dataSource;

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania parametrów firmy !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                /// <summary>
                /// Binds the taxpayers grid through a BindingSource.
                /// </summary>
                private void parametry_podatnicy_load()
                {
                    SqlTransaction trans = null;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        DataTable frPodatnik = SytaVo.SQL.NFirma.FirmaPodatnik.pFirmaPodatnik_lst(App.SQLConnection, trans, 0);

                        // Set before binding so the grid shows only its designer columns. Columns
                        // are generated at bind time, so setting this afterwards would come too
                        // late.
                        firma_dtg_podatnicy.AutoGenerateColumns = false;
                        firma_dtg_podatnicy.DataSource = new BindingSource(frPodatnik, null);
                        
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania parametrów firmy !\n[" + ex.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                /// <summary>
                /// Binds the company bank accounts through a BindingSource. The grid's RowsAdded
                /// handler is attached by OnShown only after this returns.
                /// </summary>
                private void parametry_firma_banki_load()
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        DataTable dataSource = SytaVo.SQL.NFirma.FirmaBank.pFirmaBank_lst(App.SQLConnection, null, 0);

                        firma_dtg_banki.DataSource = new BindingSource(dataSource, null);

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "pobierania kont bankowych", ex);
                    }
                }

                /// <summary>
                /// Copies the single company record into the company tab fields. Any exception,
                /// whether from the row count check or a failed cast, lands in the catch and goes
                /// to App.OnError. The fields after the failing step then keep their previous
                /// contents.
                /// </summary>
                private void parametry_firma_load()
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        DataTable tab = SytaVo.SQL.NFirma.Firma.Load(App.SQLConnection);
                        // Exactly one row is expected. Zero rows or two rows both abort the load
                        // at this point.
                        if (tab.Rows.Count != 1)
                            throw new ArgumentOutOfRangeException("Pobranie parametrów firmy zwróciło nieprawidłową liczbę wierszy (" + tab.Rows.Count + ")");

                        DataRow row = tab.Rows[0];

                        // wartosciurzedu skarbowego
                        cmb_uskarbowy.SelectedValue = row["uskarbowy_id"] != DBNull.Value ? (long)row["uskarbowy_id"] : 0;
                        // A DBNull in a bool column throws here on the unboxing cast, which ends
                        // the load through the catch.
                        firma_chb_czy_osobafizyczna.Checked = (bool)row["czy_osfiz"];
                        firma_info1.Text = row["info1"].ToString();
                        firma_info2.Text = row["info2"].ToString();
                        firma_info3.Text = row["info3"].ToString();
                        firma_txt_ekd.Text = row["ekd"].ToString();
                        firma_txt_gmina.Text = row["gmina"].ToString();
                        firma_txt_kodpoczt.Text = row["kodpoczt"].ToString();
                        firma_txt_kraj.Text = row["kraj"].ToString();
                        firma_txt_krs.Text = row["krs"].ToString();
                        firma_txt_bdo.Text = row["bdo"].ToString();
                        firma_txt_konbanzus.Text = row["konbanzus"].ToString();
                        firma_txt_konbanvat.Text = row["konbanvat"].ToString();
                        firma_txt_konbanpit.Text = row["konbanpit"].ToString();
                        firma_txt_konbancit.Text = row["konbancit"].ToString();
                        firma_txt_miejscowosc.Text = row["miejscowosc"].ToString();
                        firma_txt_nazwa.Text = row["nazwa"].ToString();
                        firma_txt_nip.Text = row["nip"].ToString();
                        firma_txt_pesel.Text = row["pesel"].ToString();
                        firma_txt_poczta.Text = row["poczta"].ToString();
                        firma_txt_powiat.Text = row["powiat"].ToString();
                        firma_txt_regon.Text = row["regon"].ToString();
                        firma_txt_symbol.Text = row["symbol"].ToString();
                        firma_txt_ulica.Text = row["ulica"].ToString();
                        firma_txt_wojewodztwo.Text = row["wojewodztwo"].ToString();
                        firma_txt_konto.Text = row["konto"].ToString();

                        // Cleared first so that a record without a logo, or with an empty byte
                        // array, shows no image instead of a previous one.
                        firma_pcb_logo.Image = null;
                        if (row["logo"] != DBNull.Value)
                        {
                            byte[] jpeg = (byte[])row["logo"];
                            if (jpeg.Length > 0)
                            {
                                MemoryStream ms = new MemoryStream();
                                ms.Write(jpeg, 0, jpeg.Length);
                                ms.Position = 0;
                                Image image = Image.FromStream(ms);
                                // Copies the decoded image into a new Bitmap. An Image created by
                                // FromStream depends on its stream for its lifetime, while the
                                // copy does not.
                                Bitmap bitmap = new Bitmap(image, image.Size);
                                firma_pcb_logo.Image = bitmap;
                            }
                        }

                        // Stored as a string in the form's firma_id field.
                        firma_id = row["firma_id"].ToString();
                        firma_nrdomu.Text = row["nrdom"].ToString();
                        firma_nrlokalu.Text = row["nrlokal"].ToString();
                        firma_adres.Text = row["adres"].ToString();
                        firma_chb_czy_zpchr.Checked = (bool)row["czy_zpchr"];

                        // For a natural person, the personal fields are filled in. For a company
                        // they are cleared or disabled. The person branch does not set Enabled, so
                        // those fields keep whatever state they already have.
                        if ((bool)row["czy_osfiz"])
                        {
                            firma_txt_nazwisko.Text = row["nazwisko"].ToString();
                            firma_txt_imie.Text = row["imie"].ToString();
                            if (row["data_urodz"] is DateTime)
                                firma_dtp_data_ur.Value = (DateTime)row["data_urodz"];
                            else
                                firma_dtp_data_ur.Value = null;
                            
                            // A missing document type selects the empty string, which matches no
                            // item unless one has an empty kod.
                            cmb_dokument_typ.SelectedValue = row["dokument_typ"] != DBNull.Value ? (string)row["dokument_typ"] : "";

                            txt_dokument.Text = row["dokument"].ToString();
                        }
                        else
                        {
                            // Setting the date picker's Value to null leaves the birth date empty
                            // for a non-person.
                            firma_dtp_data_ur.Value = null;
                            firma_txt_nazwisko.Enabled = false;
                            firma_txt_imie.Enabled = false;
                            firma_dtp_data_ur.Enabled = false;
                            cmb_dokument_typ.Enabled = false;
                            txt_dokument.Enabled = false;
                        }
                        // This uses the same long-or-zero rule as the tax office. The ternary has
                        // type long, so the literal 0 is passed as a long as well.
                        cmb_esprawozdanie.SelectedValue = row["esprawozdanie"] != DBNull.Value ? (long)row["esprawozdanie"] : 0;

                        firma_chb_czy_zw_vat_podmiot.Checked = (bool)row["czy_zw_vat_podmiot"];
                        // The status is selected only when the column holds an int. DBNull or any
                        // other type leaves the combo's selection as it was.
                        if (row["status_pod"] is int)
                        {
                            int spVal = (int)row["status_pod"];
                            cmb_status_pod.SelectedValue = spVal;
                        };
                        firma_chb_czy_met_kas.Checked = (bool)row["czy_met_kas"];
                        firma_txt_nazwa_pelna.Text = row["nazwa_pelna"].ToString();   
                        
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "pobierania parametrów firmy", ex);
                    }

                }

            #endregion
        #endregion
    }
}
