/*
 * Writes the settings window back to the database and handles its smaller controls. btn_ok_Click
 * opens one transaction on App.SQLConnection and calls the page saves in a fixed order: the ksi
 * page, then the zak page, then parametry_zapisz, which writes every other page still present in
 * tab_parametry. A false from any of them, or an exception, rolls everything back and leaves the
 * window open. The interest-table and ZUS grids read through SytaVo.SQL with no transaction, and a
 * ZUS value is edited in a child window while this one is disabled. The locations strip walks down
 * and back up a hierarchy kept in the _miejsce_ids stack.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Controls.TouchedControls;
using SytaVo.SQL;

namespace SytaVo.Parametry
{
    /// <summary>
    /// The members that the other pieces of the settings window call and none of them holds:
    /// save and cancel, the tab change, the interest and ZUS grids, the locations strip.
    /// </summary>
    public partial class frm_parametry : FormList
    {
        /// <summary>
        /// Runs on every page switch, including a switch made from code through SelectedIndex or
        /// SelectedTab.
        /// </summary>
        private void tab_parametry_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Closes without writing anything; a transaction only ever exists inside btn_ok_Click, so
        /// there is nothing to roll back here.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the pages that have a save, in one transaction: all of them or none.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the catch can roll back; if BeginTransaction itself
            // throws, t stays null and the Rollback in the catch fails into its empty handler.
            SqlTransaction t = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                t = App.SQLConnection.BeginTransaction();
                // A page missing from tab_parametry counts as saved, because the negated Contains
                // makes its term true. The && operators short-circuit: if tabp_ksi is present and
                // parametry_ksi_zapisz returns false, neither parametry_zak_zapisz nor
                // parametry_zapisz runs.
                bool ok = (!tab_parametry.TabPages.Contains(tabp_ksi) || parametry_ksi_zapisz(t))
                    && (!tab_parametry.TabPages.Contains(tab_zak) || parametry_zak_zapisz(t));
                // parametry_zapisz runs last, and only when the ksi and zak saves both succeeded
                // or were skipped.
                ok = ok && parametry_zapisz(t);
                this.Cursor = Cursors.Default;
                if (!ok)
                {
                    // Undoes the ksi and zak writes already made in t; the window stays open with
                    // its values, so the user can correct them and press OK again.
                    t.Rollback();
                    return;
                }
                // Commit comes before DialogResult is set, so the caller sees OK only after the
                // data is stored; if Commit throws, the catch runs instead and the window stays
                // open.
                t.Commit();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Errors from the rollback are dropped, so App.OnError still reports the exception
                // that started the failure.
                try { t.Rollback(); } catch { }
                App.OnError(this, "zapisu parametrów", ex);
            }
        }

        /// <summary>
        /// The pages whose settings SytaVo.SQL updates in one call, each the mirror of its load;
        /// false when the company's procedure refuses (its message shown).
        /// </summary>
        private bool parametry_zapisz(SqlTransaction t)
        {
            // The company page goes first, so a refusal there returns false before any page below
            // it is written.
            if (tab_parametry.TabPages.Contains(tab_firma))
            {
                short blad = 0;
                string info = "";
                byte[] logo = null;
                // The logo is re-encoded as JPEG on every save, whatever format it was loaded in;
                // with no image, null is passed.
                if (firma_pcb_logo.Image != null)
                    using (MemoryStream ms = new MemoryStream())
                    {
                        firma_pcb_logo.Image.Save(ms, ImageFormat.Jpeg);
                        logo = ms.ToArray();
                    }
                // A combo whose SelectedValue is null or not of the tested type sends 0.
                // cmb_status_pod is tested for int and the other id combos for long, while
                // cmb_dokument_typ falls back to an empty string.
                SytaVo.SQL.NFirma.Firma.pFirma(App.SQLConnection, t, Convert.ToInt64(firma_id), firma_chb_czy_osobafizyczna.Checked, firma_chb_czy_zpchr.Checked, firma_txt_symbol.Text,
                    firma_txt_nazwa.Text, firma_txt_nazwisko.Text, firma_txt_imie.Text, firma_dtp_data_ur.Value, firma_txt_kraj.Text, firma_txt_wojewodztwo.Text, firma_txt_powiat.Text,
                    firma_txt_gmina.Text, firma_txt_ulica.Text, firma_nrdomu.Text, firma_nrlokalu.Text, firma_txt_miejscowosc.Text, firma_txt_kodpoczt.Text, firma_txt_poczta.Text,
                    firma_txt_nip.Text, firma_txt_pesel.Text, firma_txt_regon.Text, firma_txt_ekd.Text, firma_txt_bdo.Text, cmb_dokument_typ.SelectedValue as string ?? "", txt_dokument.Text,
                    cmb_uskarbowy.SelectedValue is long ? (long)cmb_uskarbowy.SelectedValue : 0, firma_info1.Text, firma_info2.Text, firma_info3.Text, firma_txt_konto.Text, logo,
                    firma_txt_krs.Text, firma_txt_konbanzus.Text, firma_txt_konbanvat.Text, firma_txt_konbanpit.Text, firma_txt_konbancit.Text,
                    cmb_esprawozdanie.SelectedValue is long ? (long)cmb_esprawozdanie.SelectedValue : 0, firma_chb_czy_zw_vat_podmiot.Checked,
                    cmb_status_pod.SelectedValue is int ? (int)cmb_status_pod.SelectedValue : 0, firma_chb_czy_met_kas.Checked, firma_txt_nazwa_pelna.Text, ref blad, ref info);
                // Any message is shown, even on success. blad of -100 or lower means refusal: blad
                // -100 with empty info shows the generic error text with an Error icon and returns
                // false, while blad -99 with info shows that info as Information and the save goes
                // on.
                if (!String.IsNullOrEmpty(info) || blad <= -100)
                    MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieznany bład podczas zapisu danych firmy !" : info, "Zapis danych", MessageBoxButtons.OK,
                        blad <= -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                if (blad <= -100)
                    return false;
            }
            if (tab_parametry.TabPages.Contains(tab_mag))
                ParametryMag.Update(App.SQLConnection, t, mag_czy_stany.Checked, mag_txt_finkonto.Text, mag_czy_pz_kor_cena.Checked, mag_czy_dokmag_close.Checked, mag_czy_lista_tow_stan.Checked,
                    mag_czy_kontrahent_uwaga_alert.Checked, mag_czy_pz_dokzak_data_prz.Checked, mag_czy_towar_stan_zero_cena_last.Checked);
            if (tab_parametry.TabPages.Contains(tab_kasa))
                ParametryKas.Update(App.SQLConnection, t, kas_czy_dokkas_chronologia.Checked, kas_czy_dokkas_autonapraw.Checked, kas_czy_rap_closed_blokada.Checked, kas_czy_dokkas_numer.Checked,
                    kas_czy_wyciag_rozbij_dokbandok_zak.Checked, kas_czy_wyciag_rozbij_dokbandok_spr.Checked, chb_kas_czy_wyciag_all_dok.Checked);
            // ColorTranslator.ToHtml stores each colour as an HTML colour string, the form
            // ColorTranslator.FromHtml reads back. The (short) casts on NumericUpDown values throw
            // OverflowException above 32767, which reaches the catch in btn_ok_Click and rolls the
            // whole save back.
            if (tab_parametry.TabPages.Contains(tab_roz))
                ParametryRoz.Update(App.SQLConnection, t, roz_czy_insert_dokban.Checked, roz_czy_insert_gotowka.Checked, roz_czy_insert_dokkas.Checked, roz_czy_rozlicz_gotowka.Checked,
                    roz_czy_rozlicz_gotowka_add.Checked, (short)roz_dni_okres_vat.Value, (short)roz_dni_okres_pod_pla.Value, (short)roz_dni_okres_pod_ksi.Value,
                    ColorTranslator.ToHtml(roz_kolor_okres_vat.ForeColor), ColorTranslator.ToHtml(roz_kolor_okres_pod.ForeColor), ColorTranslator.ToHtml(roz_kolor_okres_vat_pod.ForeColor),
                    chb_roz_czy_fvrr_fpwio_add.Checked, num_roz_split_payment_prog.Value, txt_roz_split_payment_opis.Text, chb_roz_split_payment_info.Checked, chb_roz_split_payment_all.Checked);
            // Convert.ToInt16 on the text throws for empty or non-numeric input such as "" or
            // "12a", while "12" becomes 12; the exception undoes every earlier write in t through
            // btn_ok_Click.
            if (tab_parametry.TabPages.Contains(tab_mtw))
                ParametryMtw.Update(App.SQLConnection, t, mtw_chb_karta.Checked, mtw_chb_grupa.Checked, Convert.ToInt16(mtw_txt_dlugosc.Text), mtw_txt_separator.Text,
                    ColorTranslator.ToHtml(btn_mtw_kolor.ForeColor), mtw_txt_maska.Text, mtw_txt_numer_zn.Text, (short)mtw_numer_dl.Value, mtw_idn_dek_amo.Text);
            if (tab_parametry.TabPages.Contains(tabp_deklaracje))
                ParametryJpk.Update(App.SQLConnection, t, chb_jpk_czy_grp_detal_vat.Checked, cmb_jpk_grp_detal_vat.SelectedValue is long ? (long)cmb_jpk_grp_detal_vat.SelectedValue : 0,
                    (short)num_jpk_grp_detal_ilznak.Value, txt_jpk_grp_detal_przed.Text, txt_jpk_brak_nip.Text, txt_jpk_brak_nazwa.Text, txt_jpk_brak_adres.Text);
            if (tab_parametry.TabPages.Contains(tab_fis))
                ParametryFis.Update(App.SQLConnection, t, (short)num_dl_towaru.Value, chb_czy_obsluga.Checked, (short)num_dl_plu.Value,
                    cmb_fiskalne_rodzaj.SelectedValue is long ? (long)cmb_fiskalne_rodzaj.SelectedValue : 0, cmb_fiskalne_jm.SelectedValue is long ? (long)cmb_fiskalne_jm.SelectedValue : 0,
                    chb_zawiera_ean.Checked, chb_edycja_plu.Checked, chb_zmiana_plu.Checked, chb_zmiana_nazwy.Checked, chb_zmiana_ceny.Checked, chb_zmiana_ean.Checked);
            // Written when either the sales page or the company page is present, so these print
            // settings are sent from their controls even when only tab_firma is shown.
            if (tab_parametry.TabPages.Contains(tab_spr) || tab_parametry.TabPages.Contains(tab_firma))
                ParametrySpr.Update(App.SQLConnection, t, chb_spr_wdr_oryginal.Checked, txt_spr_wdr_przed_fv.Text, txt_spr_wdr_przed_fv_kor.Text, txt_spr_wdr_duplikat.Text,
                    (short)num_spr_wdr_ile_kopii_fv.Value, txt_spr_wdr_uwaga_fv.Text, txt_spr_wdr_stopka1_fv.Text, txt_spr_wdr_stopka2_fv.Text, txt_spr_wdr_stopka1_par.Text,
                    txt_spr_wdr_stopka2_par.Text, chb_spr_wdr_bez_rabat.Checked, chb_spr_wdr_fv_kor_poz_all.Checked, chb_spr_wdr_fv_czy_sumvat_pln.Checked, chb_spr_wdr_fv_czy_pkwiu.Checked,
                    chb_spr_wdr_fv_czy_kodcn.Checked, chb_spr_wdr_fv_czy_gtu.Checked, chb_spr_wdr_fv_czy_gtu_opis.Checked, chb_spr_czy_blokada_cenzak.Checked, (short)num_spr_min_marza_cenzak.Value,
                    chb_spr_czy_edit_tow_nazwa.Checked, chb_spr_czy_fv_fisk.Checked, chb_spr_czy_rezerwacja.Checked, chb_spr_czy_zaliczka_rodzaj.Checked, spr_czy_kontrahent_uwaga_alert.Checked,
                    spr_czy_lista_towar_stan.Checked, spr_czy_fisk_close.Checked, spr_czy_dok_close_all.Checked, chb_spr_czy_spr_fast.Checked);
            if (tab_parametry.TabPages.Contains(tab_zam_odb))
            {
                // The status filter is stored as its ids, each followed by ';' (as the load reads it).
                string filtr_status = "";
                // Selected ids 3 and 7 give "3;7;"; no selection, or a null SelectedValues, gives
                // an empty string.
                if (zao_cmb_filtr_status.SelectedValues != null)
                    foreach (object id in zao_cmb_filtr_status.SelectedValues)
                        filtr_status += id + ";";
                ParametryZao.Update(App.SQLConnection, t, zao_wdr_oryginal.Checked, zao_wdr_przed_pf.Text, zao_wdr_duplikat.Text, (short)zao_wdr_ile_kopi_pf.Value, zao_wdr_stopka1_pf.Text,
                    zao_wdr_stopka2_pf.Text, zao_txt_maska.Text, zao_txt_numer_zn.Text, (short)zao_num_numer_dl.Value, zao_czy_brutto.Checked, zao_czy_kontrahent_uwaga_alert.Checked,
                    zao_cmb_wdr.SelectedValue is long ? (long)zao_cmb_wdr.SelectedValue : 0, zao_txt_mail_temat.Text, zao_txt_mail_tresc.Text, zao_txt_wdr_opis.Text, filtr_status,
                    zao_czy_zaowyc_sumpoz.Checked, zao_czy_zaowyc_close_powdok.Checked, zao_czy_zaowyc_one_spr_zao.Checked);
            }
            // A Tag that is not a Keys value sends Keys.None, and the Convert.ToInt32 and
            // Convert.ToInt16 calls turn a null SelectedValue into 0.
            if (tab_parametry.TabPages.Contains(tab_dodatkowe))
                ParametrySys.Update(App.SQLConnection, t, sys_skrklaw_podp_tow.Tag is Keys ? (Keys)sys_skrklaw_podp_tow.Tag : Keys.None, sys_czy_kopia.Checked, sys_kopia_folder.Text,
                    (short)sys_kopia_dni.Value, sys_nie_aktywny_kolor.ForeColor, sys_nie_aktywny_italic.Checked, txt_sys_plik_sciezka.Text, txt_sys_kurs_walut_path.Text,
                    chb_sys_kurs_walut_api.Checked, txt_folder_update.Text, chb_silne_haslo.Checked, (short)num_usrinfo_czas_add.Value, (short)num_haslo_ile_dni.Value,
                    chb_towar_find_nazwa.Checked, chb_towar_czy_ean.Checked, Convert.ToInt32(cmb_towar_cennik_sort.SelectedValue ?? 0), (int)num_towar_foto_max.Value,
                    chb_czy_towar_cennik_update.Checked, chb_czy_kontrahent_usr.Checked, chb_czy_usr_login.Checked, Convert.ToInt32(cmb_kontrahent_symbol.SelectedValue ?? 0),
                    chb_kontrahent_symbol_kreska_del.Checked, sys_wdr_koperta_nag.Text, chb_system_czy_towar_dieta.Checked, chb_system_czy_towar_mater.Checked,
                    sys_txt_mail_serwer.Text, sys_txt_mail_adres.Text, sys_txt_mail_user.Text, sys_txt_mail_haslo.Text, (int)sys_txt_mail_port.Value, sys_chb_mail_ssl.Checked,
                    Convert.ToInt16(sys_cmb_mail_potw.SelectedValue ?? 0), chb_system_czy_find_symbol_start.Checked, (short)sys_num_appinfo_czas.Value, sys_txt_appinfo_select.Text);
            if (tab_parametry.TabPages.Contains(tab_system))
            {
                // The statuses in the order statusy_load shows them.
                System.Collections.Generic.List<Status> lst = Status.Load(App.SQLConnection);
                // Buttons and statuses are matched by position: the first status loaded gets
                // btn_status_roboczy's colour, the second btn_status_zatwierdzony's, and the third
                // btn_status_zaksiegowany's.
                Button[] kolory = { btn_status_roboczy, btn_status_zatwierdzony, btn_status_zaksiegowany };
                // With two statuses only the first two buttons are written; statuses past the
                // third are left unchanged.
                for (int i = 0; i < lst.Count && i < kolory.Length; i++)
                    Status.Update(App.SQLConnection, t, lst[i].Status_id, kolory[i].ForeColor);
            }
            // The Update calls above report no result, so only the company procedure can make this
            // false; their exceptions propagate to btn_ok_Click.
            return true;
        }

        /// <summary>A folder button fills the path field beside it.</summary>
        private void folder_Click(TextBox pole)
        {
            // The dialog opens at the path already typed; Cancel leaves the text as it was, and
            // the using releases the dialog either way.
            using (FolderBrowserDialog d = new FolderBrowserDialog { SelectedPath = pole.Text })
                if (d.ShowDialog(this) == DialogResult.OK)
                    pole.Text = d.SelectedPath;
        }

        /// <summary>A colour button shows its colour as its text colour; a click picks another.</summary>
        private void kolor_Click(object sender, EventArgs e)
        {
            // The sender must be a Control. color_wybor is one dialog shared by all colour
            // buttons, and it is seeded with the clicked button's colour so that Cancel keeps it.
            Control c = (Control)sender;
            color_wybor.Color = c.ForeColor;
            if (color_wybor.ShowDialog(this) == DialogResult.OK)
                c.ForeColor = color_wybor.Color;
        }

        private void oknoEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Enabled is restored first, whatever the result; the taxpayers list reloads only on
            // OK and only if this window was not disposed meanwhile.
            this.Enabled = true;
            if (!IsDisposed && (sender as Form).DialogResult == DialogResult.OK)
                parametry_podatnicy_load();
        }

        private void dtg_ods_load(long tabods_id)
        {
            try
            {
                DataTable dt = ParametryTabOds.pSysTabOds_lst(App.SQLConnection, null, tabods_id);
                // An id of 0 rebinds the whole grid. Any other id hands the rows fetched for it to
                // AppUtils.AddDellDataRowToDataGridView with the dtg_ods_tabods_id column, instead
                // of replacing the DataSource.
                if (tabods_id == 0)
                    dtg_ods.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_ods, dtg_ods_tabods_id, tabods_id, dt, false);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania tabeli odsetek", ex);
            }
        }

        private void dtg_ksizusprm_load()
        {
            try
            {
                // The arguments 0, 0 fetch the upper list of parameters. The selection handler is
                // then called directly, so the lower grid follows whatever row is selected after
                // the rebind.
                dtg_ksizusprm.DataSource = new BindingSource(KsiZusPrm.pKsiZUSPrm_lst(App.SQLConnection, null, 0, 0), null);
                dtg_ksizusprm_SelectionChanged(dtg_ksizusprm, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania parametrów ZUS", ex);
            }
        }

        /// <summary>The values of the parameter selected above, from date to date.</summary>
        private void dtg_ksizusprm_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Anything other than exactly one selected row gives -1, which is still sent to
                // pKsiZUSPrm_lst; otherwise the number comes from the dtg_ksizusprm_numer column.
                int numer = dtg_ksizusprm.SelectedRows.Count == 1 ? Convert.ToInt32(dtg_ksizusprm.SelectedRows[0].Cells[dtg_ksizusprm_numer.Index].Value) : -1;
                dtg_ksizusprm_poz.DataSource = new BindingSource(KsiZusPrm.pKsiZUSPrm_lst(App.SQLConnection, null, numer, 0), null);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania parametrów ZUS", ex);
            }
        }

        private void dtg_ksizusprm_poz_edit(DataGridViewRow row)
        {
            // A null row opens a new value, with id 0 and the number of the single selected
            // parameter above, or 0 when none or several are selected; a row opens with its own id
            // and number.
            frm_parametry_ksizusprm_edit okno = App.OknoGlowne.ShowMdiChildForm(new frm_parametry_ksizusprm_edit(
                row == null ? 0 : (long)row.Cells[dtg_ksizusprm_poz_dane_id.Index].Value,
                row != null ? Convert.ToInt32(row.Cells[dtg_ksizusprm_poz_numer.Index].Value)
                : dtg_ksizusprm.SelectedRows.Count == 1 ? Convert.ToInt32(dtg_ksizusprm.SelectedRows[0].Cells[dtg_ksizusprm_numer.Index].Value) : 0), this);
            // The handler re-enables this window, and it refreshes the lower grid only on OK and
            // while this window still exists.
            okno.FormClosed += (s, e) =>
            {
                this.Enabled = true;
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    dtg_ksizusprm_SelectionChanged(dtg_ksizusprm, EventArgs.Empty);
            };
            // Disabled after the edit window is shown, so this window stays inert until that
            // window closes and the handler above runs.
            this.Enabled = false;
        }

        private void dtg_ksizusprm_poz_dell(DataGridViewRow row)
        {
            // A No, or a closed box, returns before any transaction is opened.
            if (MessageBox.Show(this, "Czy usunąć wartość parametru ZUS ?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlTransaction t = null;
            try
            {
                short blad = 0;
                string info = "";
                t = App.SQLConnection.BeginTransaction();
                KsiZusPrm.pKsiZUSPrm_del(App.SQLConnection, t, (long)row.Cells[dtg_ksizusprm_poz_dane_id.Index].Value, Convert.ToString(row.Cells[dtg_ksizusprm_poz_nazwa.Index].Value), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
                // Uses the same threshold as the company save: blad -100 or lower rolls back and
                // anything else commits. Any message is shown afterwards, with an icon that
                // matches the outcome.
                if (blad <= -100) t.Rollback(); else t.Commit();
                if (!String.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Usuń", MessageBoxButtons.OK, blad <= -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                // The lower grid is reloaded after either outcome.
                dtg_ksizusprm_SelectionChanged(dtg_ksizusprm, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // A null t, left by BeginTransaction failing, makes this Rollback throw into the
                // empty handler.
                try { t.Rollback(); } catch { }
                App.OnError(this, "usuwania danych", ex);
            }
        }

        /// <summary>
        /// Shows the locations under the one on top of the stack (the top level when it is empty).
        /// A double click opens a location's own places, or picks it when the window chooses one.
        /// </summary>
        private void ts_miejsca_load()
        {
            try
            {
                // The strip is emptied first. If the read or a colour throws, the panels added
                // before the failure stay in the strip and App.OnError reports the error.
                ts_miejsca.Clear();
                // An empty stack means the top level, which is passed as parent 0.
                long nad = _miejsce_ids.Count > 0 ? _miejsce_ids.Peek() : 0;
                foreach (ParametryMiejsce m in ParametryMiejsce.Parse(ParametryMiejsce.pTransMiejsce_lst(App.SQLConnection, null, -1, nad).CreateDataReader()))
                {
                    // Sizes have a floor of 80 by 40, so WymS 50 and WymW 60 give an 80 by 60
                    // panel. The Tag keeps the location for the double-click handler.
                    TouchedPanel p = new TouchedPanel { Text = m.Nazwa, Tag = m, Size = new Size(Math.Max(m.WymS, 80), Math.Max(m.WymW, 40)) };
                    // An empty colour keeps the panel's default background; a non-empty one must
                    // be a string that ColorTranslator.FromHtml accepts.
                    if (!String.IsNullOrEmpty(m.Kolor))
                        p.BackColor = ColorTranslator.FromHtml(m.Kolor);
                    ts_miejsca.Add(p);
                }
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania miejsc", ex);
            }
        }

        private void ts_miejsca_ItemDoubleClick(object sender, EventArgs e)
        {
            ParametryMiejsce m = (sender as TouchedPanel).Tag as ParametryMiejsce;
            // In choice mode the location is handed to Wybierz, and the strip does not descend
            // into it.
            if (_wybor)
            {
                Wybierz(m);
                return;
            }
            // With the stack holding 5, a double click on location 9 makes it 5, 9, and the strip
            // then shows the locations under 9.
            _miejsce_ids.Push(m.Miejsce_id);
            ts_miejsca_load();
        }

        private void btn_cofnij_Click(object sender, EventArgs e)
        {
            // Pops only when there is something to pop, so at the top level the button just
            // reloads the top level.
            if (_miejsce_ids.Count > 0)
                _miejsce_ids.Pop();
            ts_miejsca_load();
        }

        /// <summary>
        /// The strip moves no location, so no change waits to be written before an edit or a delete.
        /// </summary>
        private void zapisz_miejsca()
        {
        }
    }
}
