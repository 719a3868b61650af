/*
 * Event handlers for the purchase-document edit form: they handle position quantity and goods
 * views, split-payment amounts, unlocking the contractor and external symbol for correction, and
 * saving. The OK handler picks a path. A close-type button just closes the form. In preview mode
 * with unlocked fields, each unlocked field is saved in its own transaction. Otherwise the form
 * fields and every position in _pozycje are validated and packed, then passed to the new, edit or
 * correction save. The save calls share App.SQLConnection and a return-code convention: ret <=
 * -255 is an unexpected error, <= -200 is a warning that needs confirmation (edit only), <= -100
 * is an error with a message, and anything higher is committed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Kontrahenci;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.DokZak
{
    public partial class frm_dok_zak_edit : FormList, IKalkulatorCen
    {
        /// <summary>
        /// Acts only when exactly one real, non-new row bound to a DokumentPoz is selected. That
        /// row's DokumentPoz is handed to the conversion dialog. After OK, the selection handler
        /// and the VAT summary are rerun so the screen matches the changed position.
        /// </summary>
        private void btn_ilosc_Click(object sender, EventArgs e)
        {
            if (dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow && dtg_poz.SelectedRows[0].DataBoundItem is DokumentPoz)
            {
                using (frm_ilosc_przelicznik f = new frm_ilosc_przelicznik(dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz))
                {
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The selection handler is called directly with null event args to refresh
                        // whatever it derives from the current row.
                        dtg_poz_SelectionChanged(dtg_poz, null);
                        dtg_suma_vat_load(0);
                    }
                }
            }
        }

        /// <summary>
        /// The goods view opens only for a position linked to goods (Towar_id above 0); rows with
        /// Towar_id 0 or below do nothing. It gets the form's _obiekt, the position, the document
        /// id and the contractor id.
        /// </summary>
        private void btn_dok_towar_Click(object sender, EventArgs e)
        {
            if (dtg_poz.SelectedRows.Count == 1 && dtg_poz.SelectedRows[0].DataBoundItem is DokumentPoz && (dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz).Towar_id > 0)
            {
                DokumentPoz poz = dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz;
                frm_dok_towar.Show(_obiekt, poz, _dokzak_id, _kontrahent_id);
            }
        }

        private void btn_split_z_vat_Click(object sender, EventArgs e)
        {
            // Yes copies the document's VAT summary labels, No sums the positions flagged for
            // split payment, and Cancel leaves the fields as they are.
            DialogResult res = MessageBox.Show(this, "TAK - pobranie z sumy dokumentu" + System.Environment.NewLine + "NIE - naliczenie z znacznika pozycji \"MPP\"", "Pobieranie wartości \"Split payment\"", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (res == DialogResult.Yes)
            {
                //wartosci z sumy
                if (!string.IsNullOrEmpty(lbl_suma_vat_netto.Text))
                    num_split_netto.Value = Convert.ToDecimal(lbl_suma_vat_netto.Text);
                // Each label is parsed with Convert.ToDecimal under the current culture, and an
                // empty label leaves its field unchanged. Assigning a NumericUpDown a value
                // outside its Minimum/Maximum throws ArgumentOutOfRangeException.
                if (!string.IsNullOrEmpty(lbl_suma_vat_vat.Text))
                    num_split_vat.Value = Convert.ToDecimal(lbl_suma_vat_vat.Text);
                if (!string.IsNullOrEmpty(lbl_suma_vat_brutto.Text))
                    num_split_brutto.Value = Convert.ToDecimal(lbl_suma_vat_brutto.Text);
            }
            else if (res == DialogResult.No)
            {
                //wartosci z pozycji
                decimal netto, vat, brutto;
                netto = 0;
                vat = 0;
                brutto = 0;

                // Example: flagged positions 100/23/123 and 50/4/54 plus one unflagged position
                // give 150/27/177. If no position is flagged, all three fields become 0.
                foreach (var item in _pozycje)
                {
                    if (item.Czy_split_payment)
                    {
                        netto += item.Netto;
                        vat += item.Vat;
                        brutto += item.Brutto;
                    }
                }

                num_split_netto.Value = netto;
                num_split_vat.Value = vat;
                num_split_brutto.Value = brutto;
            }
        }

        private void btn_kontrahent_Click(object sender, EventArgs e)
        {
            // Unlocks the contractor combo for correction and marks the form as changed.
            // btn_ok_Click recognises this unlocked state (Enabled true and ReadOnly false) and
            // takes the correction path.
            cmb_kontrahent.Enabled = true;
            cmb_kontrahent.ReadOnly = false;
            lbl_kontrahent.Visible = true;
            btn_kontrahent.Visible = false;
            DataChenged = true;

            cmb_kontrahent.Select();
        }

        private void btn_symbol_zew_Click(object sender, EventArgs e)
        {
            // Same unlocking pattern for the external symbol; btn_ok_Click checks Enabled true and
            // ReadOnly false on this text box.
            txt_symbol_zew.Enabled = true;
            txt_symbol_zew.ReadOnly = false;
            lbl_symbol_zew.Visible = true;
            btn_symbol_zew.Visible = false;
            DataChenged = true;

            txt_symbol_zew.Select();
        }

        private void btn_new_poz_Click(object sender, EventArgs e)
        {
            // Does nothing when the grid does not allow new rows. Otherwise the current cell moves
            // to the goods column of the new row, and focus then moves forward in tab order from
            // the grid, counting tab stops and nested children, without wrapping.
            if (dtg_poz.AllowUserToAddRows)
            {
                dtg_poz.CurrentCell = dtg_poz[dtg_poz_towar.Index, dtg_poz.NewRowIndex];
                this.SelectNextControl(dtg_poz, true, true, true, false);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // When the button is configured as a close button, OK only closes the form, with no
            // validation or saving.
            if (btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                this.Close();
                return;
            }
            // Correction path: it runs in preview mode when at least one of the two fields was
            // unlocked. The contractor is saved first, then the external symbol, each in a
            // separate transaction, so a failure in the first does not stop the second. The
            // changed flag is then cleared and the method returns, skipping full validation.
            if (Rodzaj == FormListRodzaj.Podglad && (cmb_kontrahent.ReadOnly == false && cmb_kontrahent.Enabled == true || txt_symbol_zew.ReadOnly == false && txt_symbol_zew.Enabled == true))
            {
                //dok zew - poprawa
                //najpierw kontrahenta
                if (cmb_kontrahent.ReadOnly == false && cmb_kontrahent.Enabled == true)
                {
                    SqlTransaction transaction = null;
                    try
                    {
                        // Start a local transaction.
                        string mess = "";
                        // ret starts at -255, so if the procedure leaves it untouched the
                        // unexpected-error branch runs.
                        short ret = -255;
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        transaction = App.SQLConnection.BeginTransaction();
                        // The contractor id saved is the _kontrahent_id field; the combo's
                        // selection is not read here.
                        SytaVo.SQL.DokZak.pDokZakKontrahent(App.SQLConnection, transaction, _dokzak_id, _kontrahent_id, PS_Usr.Nazwa, ref ret, ref mess);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // Attempt to commit the transaction.
                        if (ret <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu kontrahenta !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (ret <= -100)
                        {
                            // Codes from -254 to -100 roll back and show the procedure's message,
                            // or the generic one when the message is empty. Example: ret -150 with
                            // an empty message shows the generic error.
                            transaction.Rollback();
                            if (string.IsNullOrEmpty(mess))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu kontrahenta !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, mess, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            transaction.Commit();
                            if (!string.IsNullOrEmpty(mess))
                            {
                                MessageBox.Show(this, mess, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            // The combo is locked again and the button restored only after a
                            // commit. On failure the field stays unlocked, so pressing OK again
                            // retries.
                            cmb_kontrahent.Enabled = false;
                            cmb_kontrahent.ReadOnly = true;

                            btn_kontrahent.Visible = true;
                            lbl_kontrahent.Visible = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // Attempt to roll back the transaction. 
                        try
                        {
                            // The rollback is wrapped because transaction is still null when
                            // BeginTransaction itself threw, or may already be finished. Either
                            // exception is swallowed so that App.OnError still reports the
                            // original error.
                            transaction.Rollback();
                        }
                        catch
                        {

                        }
                        App.OnError(this, "zapisu kontrahenta", ex);
                    }

                }

                //poźniej symbol zewnętrzny
                if (txt_symbol_zew.ReadOnly == false && txt_symbol_zew.Enabled == true)
                {
                    SqlTransaction transaction = null;
                    try
                    {
                        // Start a local transaction.
                        string mess = "";
                        short ret = -255;
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        transaction = App.SQLConnection.BeginTransaction();
                        // The external symbol is saved as typed, with no empty check on this path.
                        SytaVo.SQL.DokZak.pDokZakDokZew(App.SQLConnection, transaction, _dokzak_id, txt_symbol_zew.Text, PS_Usr.Nazwa, ref ret, ref mess);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // Attempt to commit the transaction.
                        if (ret <= -255)
                        {
                            transaction.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu symbolu zewnętrznego !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (ret <= -100)
                        {
                            transaction.Rollback();
                            if (string.IsNullOrEmpty(mess))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu symbolu zewnętrznego !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, mess, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            transaction.Commit();
                            if (!string.IsNullOrEmpty(mess))
                            {
                                MessageBox.Show(this, mess, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            txt_symbol_zew.Enabled = false;
                            txt_symbol_zew.ReadOnly = true;

                            btn_symbol_zew.Visible = true;
                            lbl_symbol_zew.Visible = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // Attempt to roll back the transaction. 
                        try
                        {
                            transaction.Rollback();
                        }
                        catch
                        {
                        }
                        App.OnError(this, "zapisu symbolu zewnętrznego", ex);
                    }
                }

                //wszystko ok
                DataChenged = false;
                return;
            }

            // On the full save path the external symbol is required. An empty value stops before
            // any data is collected.
            if (string.IsNullOrEmpty(txt_symbol_zew.Text))
            {
                MessageBox.Show(this, "Proszę podać symbol zewnętrzny.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_symbol_zew.Select();
                return;
            }
            #region Zbieranie danych z formularza
            // Each combo value is used only when SelectedValue is a boxed long. Anything else,
            // including null, leaves the id at 0.
            long rodzaj_id = 0;
            if (cmb_rodzaj.SelectedValue is long)
                rodzaj_id = (long)cmb_rodzaj.SelectedValue;

            long platnosc_typ = 0;
            if (cmb_platnosc_typ.SelectedValue is long)
                platnosc_typ = (long)cmb_platnosc_typ.SelectedValue;

            long waluta_id = 0;
            if (cmb_waluta.SelectedValue is long)
                waluta_id = (long)cmb_waluta.SelectedValue;

            long kurs_id = 0;
            // The exchange rate's id travels in the Tag of the rate field and is used only if it
            // is a long.
            if (num_waluta_kurs.Tag is long)
                kurs_id = (long)num_waluta_kurs.Tag;

            // Three states: null when the checkbox is off, 0 when it is on but nothing usable is
            // selected, otherwise the selected id.
            long? odn_id = null;
            if (chb_odn.Checked)
            {
                if (cmb_odn.SelectedValue is long)
                    odn_id = (long)cmb_odn.SelectedValue;
                else
                    odn_id = 0;
            }

            // Positions are checked in list order, and the first failure stops the whole save. The
            // grid cell is set with _pozycje.IndexOf(item) as the row index, so this relies on
            // grid rows following the list order.
            DDokZakPoz poz = new DDokZakPoz();
            foreach (var item in _pozycje)
            {
                #region Walidacja danych
                if (item.Typ_rej_id == 0)
                {
                    MessageBox.Show(this, "Proszę podać typ rejestru dla wszystkich pozycji.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtg_poz.CurrentCell = dtg_poz[dtg_poz_towar.Index, _pozycje.IndexOf(item)];
                    poz_typ_rej.Select();
                    return;
                }
                if (item.Typ_ksi_id == 0)
                {
                    MessageBox.Show(this, "Proszę podać typ księgowania dla wszystkich pozycji.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtg_poz.CurrentCell = dtg_poz[dtg_poz_towar.Index, _pozycje.IndexOf(item)];
                    poz_typ_ksi.Select();
                    return;
                }
                if (item.Typ_vat_id == 0)
                {
                    MessageBox.Show(this, "Proszę podać typ VAT dla wszystkich pozycji.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtg_poz.CurrentCell = dtg_poz[dtg_poz_towar.Index, _pozycje.IndexOf(item)];
                    poz_typ_vat.Select();
                    return;
                }
                // VAT details are required only while that column is visible and the VAT type id
                // is not 1 or 2.
                if (poz_typ_vat_poz.Visible == true && item.Typ_vat_id != 1 && item.Typ_vat_id != 2 && item.Typ_vat_poz_id == 0)
                {
                    MessageBox.Show(this, "Proszę podać szczegóły \"Typ VAT\" dla wszystkich pozycji.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtg_poz.CurrentCell = dtg_poz[dtg_poz_towar.Index, _pozycje.IndexOf(item)];
                    poz_typ_vat_poz.Select();
                    return;
                }
                // A batch feature value is required when the position is flagged for it and has a
                // non-empty feature label. The label text goes into the message. The row is found
                // by reference equality with its bound item, selected and scrolled into view
                // before the message appears.
                if (item.Czy_partia_cecha && !string.IsNullOrEmpty(item.Partia_cecha) && string.IsNullOrEmpty(item.Cecha))
                {
                    dtg_poz.ClearSelection();
                    foreach (DataGridViewRow row in dtg_poz.Rows)
                    {
                        if (row.DataBoundItem == item)
                        {
                            row.Selected = true;
                            dtg_poz.FirstDisplayedScrollingRowIndex = row.Index;
                        }
                    }
                    poz_cecha.Select();
                    MessageBox.Show(this, "Proszę podać '" + item.Partia_cecha + "' dla pozycji", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Same pattern for the date feature: it is required when flagged and labelled, and
                // missing means Cechad is null.
                if (item.Czy_partia_data && !string.IsNullOrEmpty(item.Partia_data) && item.Cechad == null)
                {
                    dtg_poz.ClearSelection();
                    foreach (DataGridViewRow row in dtg_poz.Rows)
                    {
                        if (row.DataBoundItem == item)
                        {
                            row.Selected = true;
                            dtg_poz.FirstDisplayedScrollingRowIndex = row.Index;
                        }
                    }
                    poz_cechad.Select();
                    MessageBox.Show(this, "Proszę podać '" + item.Partia_data + "' dla pozycji", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion
                // Each position that passed is converted to DDokZakPoz.Poz and added, so poz
                // reaches the save only when every position is valid.
                poz.Add((DDokZakPoz.Poz)item);
            }
            #endregion
            #region Zapis danych do bd
            // A non-zero correction id always selects the correction save, whatever _dokzak_id is.
            // Otherwise id 0 means a new document and any other id means an edit. All three get
            // the same arguments.
            if (_dokzak_id_kor == 0)
            {
                if (_dokzak_id == 0)//dodanie
                    zapiszNowy(rodzaj_id, cmb_pracownik.SelectedItemID, _kontrahent_id, waluta_id, kurs_id, platnosc_typ, odn_id, poz, _sumaVAT);
                else //edycja
                    zapiszEdycja(rodzaj_id, cmb_pracownik.SelectedItemID, _kontrahent_id, waluta_id, kurs_id, platnosc_typ, odn_id, poz, _sumaVAT);
            }
            else //korekta
                zapiszKorekta(rodzaj_id, cmb_pracownik.SelectedItemID, _kontrahent_id, waluta_id, kurs_id, platnosc_typ, odn_id, poz, _sumaVAT);
            #endregion
        }

        /// <summary>
        /// Totals are recalculated here from _pozycje rather than taken from the _poz argument.
        /// Every entry in _platnosci is sent as a payment, without the sum check used in edit.
        /// </summary>
        private void zapiszNowy(long rodzaj_id, long pracownik_id, long kontrahent_id, long waluta_id, long kurs_id, long platnosc_typ_id, long? odn, DDokZakPoz _poz, DDokSum _sum)
        {
            decimal netto = 0, brutto = 0, vat = 0;
            foreach (var item in _pozycje)
            {
                netto += item.Netto;
                brutto += item.Brutto;
                vat += item.Vat;
            }

            SqlTransaction transaction = null;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                DDokPlat platnosci = new DDokPlat();
                foreach (var item in _platnosci)
                    platnosci.Add(item);

                // Start a local transaction.
                long dok_zak_id = _dokzak_id;
                // ret starts at 0 here, so a procedure that leaves ret unchanged lands in the
                // success branch.
                short ret = 0;
                string mess = "";
                transaction = App.SQLConnection.BeginTransaction();

                // dok_zak_id is passed by ref and receives the new document's id. Each tri-state
                // checkbox becomes null when Indeterminate, otherwise true or false. A KSeF
                // marking that is not a string becomes "". The issue date is passed twice.
                SytaVo.SQL.DokZak.pDokZak_add(
                    App.SQLConnection, transaction,
                    ref dok_zak_id,
                    (short)_doknad_typ,
                    rodzaj_id,
                    chb_czy_dokmag.Checked, chb_czy_dokkas.Checked, chb_czy_dokwew.Checked, _dokzak_id_kor,
                    chb_czy_vat_marza.CheckState != CheckState.Indeterminate ? (bool?)(chb_czy_vat_marza.CheckState == CheckState.Checked) : null,
                    chb_czy_mpp.CheckState != CheckState.Indeterminate ? (bool?)(chb_czy_mpp.CheckState == CheckState.Checked) : null,
                    chb_czy_imp.CheckState != CheckState.Indeterminate ? (bool?)(chb_czy_imp.CheckState == CheckState.Checked) : null,
                    odn, chb_czy_brutto.Checked,
                    txt_ksefnr.Text, cmb_ksefozn.SelectedValue as string ?? "",
                    txt_symbol_zew.Text,
                    dtp_data_prz.Value.Date, dtp_data_wys.Value.Date, dtp_data_wys.Value.Date, dtp_data_pla.Value.Date, dtp_data_ksi.Value.Date, dtp_data_rej.Value.Date,
                    platnosc_typ_id, txt_kontrahent_bank.Text, txt_kontrahent_konto.Text,
                    pracownik_id,
                    kontrahent_id,
                    cmb_sprzedawca.SelectedItemID, txt_sprzedawca_info.Text,
                    waluta_id, kurs_id, num_waluta_kurs.Value,
                    netto, vat, brutto,
                    num_split_netto.Value, num_split_vat.Value, num_split_brutto.Value,
                    txt_opis.Text, cmb_opis_ksi.Text,
                    PS_Usr.Nazwa, PS_Usr.UsrId, PS_Usr.KasaId, _poz, platnosci,
                    _sum,
                    ref ret, ref mess
                );

                this.Cursor = System.Windows.Forms.Cursors.Default;

                // In this method only ret <= -100 counts as failure, with no separate -255 or -200
                // handling. An empty message is replaced by a generic one before it is shown.
                if (ret <= -100)
                {
                    // Attempt to roll back the transaction.
                    transaction.Rollback();

                    if (string.IsNullOrEmpty(mess))
                        mess = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, mess, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return; //jak dodawanie nie powiodło się to nie ma sensu dalej
                }
                else
                {
                    // Any informational message is shown before the commit. _dokzak_id changes
                    // only after the commit succeeds, and only then does the form close with
                    // DialogResult OK.
                    if (!string.IsNullOrEmpty(mess))
                        MessageBox.Show(this, mess, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Attempt to commit the transaction.
                    transaction.Commit();
                    _dokzak_id = dok_zak_id;

                    closeDokIfNeeded();

                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Attempt to roll back the transaction. 
                try
                {
                    // Swallowed for the same reason as above: transaction is null if
                    // BeginTransaction failed.
                    transaction.Rollback();
                }
                catch
                {
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        /// <summary>
        /// Totals are recalculated from _pozycje as in the new-document save. Payments are
        /// validated and sent only when needed; otherwise an empty payment list is passed.
        /// </summary>
        private void zapiszEdycja(long rodzaj_id, long pracownik_id, long kontrahent_id, long waluta_id, long kurs_id, long platnosc_typ_id, long? odn, DDokZakPoz _poz, DDokSum _sum)
        {
            decimal netto = 0, brutto = 0, vat = 0;
            foreach (var item in _pozycje)
            {
                netto += item.Netto;
                brutto += item.Brutto;
                vat += item.Vat;
            }

            DataRowView dvr = cmb_platnosc_typ.SelectedItem as DataRowView;
            DDokPlat platnosci = new DDokPlat();
            // The payment list must be used when the selected payment type row has czy_inne set or
            // more than one payment exists. Its Kwota sum must then equal the gross total exactly.
            // Example: gross 123.00 with payments 100 + 23 passes, while 100 + 20 fails and
            // switches to the payments tab.
            if ((dvr != null && (bool)dvr.Row["czy_inne"]) || _platnosci.Count > 1)
            {
                decimal sumaPlat = 0;
                foreach (var item in _platnosci)
                    sumaPlat += item.Kwota;
                if (sumaPlat != brutto)
                {
                    MessageBox.Show(this, "Proszę poprawnie zdefiniować listę płatności !", "Płatności", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tabControl1.SelectedTab = tab_platnosci;
                    dtg_platnosc.Select();
                    return;
                }
                foreach (var item in _platnosci)
                    platnosci.Add(item);
            }
            string mess = "";

            //check if at least one item on DokumentPoz is different by object comparion with List<DokumentPoz_old>
            short ret = -255;
            short ans = 0;
            SqlTransaction transaction = null;
            try
            {
                // checkpoz becomes true when the old and new position counts differ or any pair at
                // the same index has CompareTo not equal to 0. Example: 3 old and 2 new positions
                // set it at i = 2 and stop. Equal lists leave it false. The result is passed to
                // the procedure.
                bool checkpoz = false;

                //check every element
                for (int i = 0; i < _pozycje_old.Count || i < _pozycje.Count; i++)
                {
                    checkpoz |= _pozycje.Count <= i;
                    checkpoz |= _pozycje_old.Count <= i;
                    if (checkpoz)
                        break;
                    checkpoz |= _pozycje[i].CompareTo(_pozycje_old[i]) != 0;
                }

                // Confirmation loop: ans starts at 0, and each pass opens a new transaction and
                // sends ans as the answer to a previous warning. Error branches set ans to 0,
                // which ends the loop. The success branch leaves through break.
                do
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Start a local transaction.
                    transaction = App.SQLConnection.BeginTransaction();
                    SytaVo.SQL.DokZak.pDokZak_edit(
                        App.SQLConnection, transaction,
                        _dokzak_id,
                        ans,
                        checkpoz,
                        rodzaj_id,
                        chb_czy_dokmag.Checked, chb_czy_dokkas.Checked, chb_czy_dokwew.Checked, _dokzak_id_kor,
                        chb_czy_vat_marza.CheckState != CheckState.Indeterminate ? (bool?)(chb_czy_vat_marza.CheckState == CheckState.Checked) : null,
                        chb_czy_mpp.CheckState != CheckState.Indeterminate ? (bool?)(chb_czy_mpp.CheckState == CheckState.Checked) : null,
                        chb_czy_imp.CheckState != CheckState.Indeterminate ? (bool?)(chb_czy_imp.CheckState == CheckState.Checked) : null,
                        odn, chb_czy_brutto.Checked,
                        txt_ksefnr.Text, cmb_ksefozn.SelectedValue as string ?? "",
                        txt_symbol_zew.Text,
                        dtp_data_prz.Value.Date, dtp_data_wys.Value.Date, dtp_data_wys.Value.Date, dtp_data_pla.Value.Date, dtp_data_ksi.Value.Date, dtp_data_rej.Value.Date,
                        platnosc_typ_id, txt_kontrahent_bank.Text, txt_kontrahent_konto.Text,
                        pracownik_id,
                        kontrahent_id,
                        cmb_sprzedawca.SelectedItemID, txt_sprzedawca_info.Text,
                        waluta_id, kurs_id, num_waluta_kurs.Value,
                        netto, vat, brutto,
                        num_split_netto.Value, num_split_vat.Value, num_split_brutto.Value,
                        txt_opis.Text, cmb_opis_ksi.Text,
                        PS_Usr.Nazwa, PS_Usr.UsrId, PS_Usr.KasaId, _poz, platnosci,
                        _sum,
                        ref ret, ref mess
                    );
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    // Attempt to commit the transaction.
                    if (ret <= -255)
                    {
                        transaction.Rollback();

                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ans = 0;
                    }
                    else if (ret <= -200)
                    {
                        transaction.Rollback();

                        DialogResult result = MessageBox.Show(this, mess, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        if (result == DialogResult.Yes)
                            ans = (short)(ret * -1);
                        else if (result == DialogResult.No)
                            ans = ret;
                        else
                            ans = 0;//odwolanie
                    }
                    else if (ret <= -100)
                    {
                        transaction.Rollback();

                        if (string.IsNullOrEmpty(mess))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, mess, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ans = 0;
                    }
                    else
                    {
                        // After a commit, a non-negative ans closes the form with OK. A negative
                        // ans (the user answered No) commits but keeps the form open. break leaves
                        // the loop in both cases.
                        transaction.Commit();
                        if (!string.IsNullOrEmpty(mess))
                            MessageBox.Show(this, mess, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        if (ans >= 0)
                        {
                            ans = 0;
                            closeDokIfNeeded();

                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }

                        break;//wyjscie z pentli
                    }
                }
                while (ans != 0);
            }
            catch (Exception ex)
            {
                // The cursor is reset first because the exception may have happened while the wait
                // cursor was shown. The rollback failure is ignored as in the other save paths.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Attempt to roll back the transaction. 
                try
                {
                    transaction.Rollback();
                }
                catch
                {
                    // Do nothing here; transaction is not active.
                }
                App.OnError(this, "zapisu danych", ex);
            }
        }
    }
}
