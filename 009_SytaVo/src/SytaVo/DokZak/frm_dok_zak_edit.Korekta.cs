/*
 * Saves a correcting purchase document from the edit form, optionally closes it afterwards, and
 * links the form to a price calculator. zapiszKorekta totals the positions, checks a multi-entry
 * payment list against the gross change, and calls pDokZak_kor in one transaction on
 * App.SQLConnection. After a commit it stores the returned id in _dokzak_id and calls
 * closeDokIfNeeded, which depends on that id. OnCalculatePrice and SetPrice read and write a
 * product's stored prices around the CalculatePrice event.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using ZenriBex;
using SytaVo.Controls;
using SytaVo.Classes;
using SytaVo.Kontrahenci;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZak
{
    public partial class frm_dok_zak_edit : FormList, IKalkulatorCen
    {
        private void zapiszKorekta(long rodzaj_id, long pracownik_id, long kontrahent_id,
            long waluta_id, long kurs_id, long platnosc_typ_id, long? odn,
            SytaVo.SQL.Typy.DDokZakPoz _poz,
            SytaVo.SQL.Typy.DDokSum _sum)
        {

            // Net and VAT are summed as the positions hold them, but gross is summed as a
            // difference: a position with Brutto 123 and Brutto_old 100 adds 23.
            decimal sum_netto = 0, sum_brutto = 0, sum_vat = 0;
            foreach (DokumentPoz dp in _pozycje)
            {
                sum_netto += dp.Netto;
                sum_brutto += dp.Brutto - dp.Brutto_old;
                sum_vat += dp.Vat;
            }


            SytaVo.SQL.Typy.DDokPlat dokPlat = new SytaVo.SQL.Typy.DDokPlat();
            // The payment list is checked and passed on only when it has more than one entry. With
            // zero or one entry, dokPlat is sent empty.
            if (_platnosci.Count > 1)
            {
                decimal suma = 0;
                foreach (SytaVo.SQL.Typy.DDokPlat.Poz poz in _platnosci)
                {
                    suma += poz.Kwota;
                }
                // Payment amounts must match the gross change exactly: entries of 10 and 13 pass
                // for a sum_brutto of 23. Any mismatch stops the save and moves the user to the
                // payments tab.
                if (suma != sum_brutto)
                {
                    MessageBox.Show(this, "Proszę poprawnie zdefiniować listę płatności !", "Płatności", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tabControl1.SelectedTab = tab_platnosci;
                    dtg_platnosc.Select();
                    return;
                }
                foreach (SytaVo.SQL.Typy.DDokPlat.Poz poz in _platnosci)
                {
                    dokPlat.Add(poz);
                }
            }


            SqlTransaction trans = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // id is passed by ref. It is copied into _dokzak_id only after a successful
                // commit, so a rolled-back save leaves the form's id unchanged.
                long id = _dokzak_id;
                short errorCode = 0;
                string errorMsg = "";

                trans = App.SQLConnection.BeginTransaction();
                // Each tri-state checkbox is sent as null when Indeterminate, and otherwise as
                // true or false.
                SytaVo.SQL.DokZak.pDokZak_kor(App.SQLConnection, trans,
                    ref id, rodzaj_id,
                    chb_czy_dokmag.Checked, chb_czy_dokkas.Checked, this._dokzak_id_kor,
                    chb_czy_vat_marza.CheckState == CheckState.Indeterminate ? (bool?)null
                        : (chb_czy_vat_marza.CheckState == CheckState.Checked),
                    chb_czy_mpp.CheckState == CheckState.Indeterminate ? (bool?)null
                        : (chb_czy_mpp.CheckState == CheckState.Checked),
                    chb_czy_imp.CheckState == CheckState.Indeterminate ? (bool?)null
                        : (chb_czy_imp.CheckState == CheckState.Checked), odn,
                    chb_czy_brutto.Checked, txt_ksefnr.Text, cmb_ksefozn.SelectedValue as string??"", txt_symbol_zew.Text,
                    dtp_data_prz.Value.Date, dtp_data_wys.Value.Date, dtp_data_wys.Value.Date,
                    dtp_data_pla.Value.Date, dtp_data_ksi.Value.Date, dtp_data_rej.Value.Date,
                    platnosc_typ_id, txt_kontrahent_bank.Text, txt_kontrahent_konto.Text,
                    pracownik_id, kontrahent_id, cmb_sprzedawca.SelectedItemID, txt_sprzedawca_info.Text,
                    waluta_id, kurs_id, num_waluta_kurs.Value, sum_netto, sum_vat, sum_brutto, txt_opis.Text,
                    PS_Usr.Nazwa, PS_Usr.UsrId, PS_Usr.KasaId,
                    _poz, dokPlat, _sum,
                    ref errorCode, ref errorMsg
                    );


                this.Cursor = Cursors.Default;
                // Codes of -100 or below are failures and roll everything back. A non-empty
                // message with a higher code is shown only as information, and the save still
                // commits.
                if (errorCode <= -100)
                {
                    trans.Rollback();
                    if (string.IsNullOrEmpty(errorMsg))
                        errorMsg = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, errorMsg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else if (!string.IsNullOrEmpty(errorMsg))
                {
                    MessageBox.Show(this, errorMsg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                trans.Commit();

                _dokzak_id = id;
                // This runs after the commit, so the close procedure sees the saved document in
                // its own transaction.
                this.closeDokIfNeeded();

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The rollback is wrapped so that an error here, including trans still being null
                // when BeginTransaction itself threw, does not replace the reported exception.
                try { trans.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this,  "zapisu danych", ex);
            }
        }

        private void closeDokIfNeeded()
        {
            // Auto-closing happens only for a saved document (id above 0), in edit mode, when the
            // auto-confirm checkbox is both visible and checked.
            if (_dokzak_id > 0 && Rodzaj == FormListRodzaj.Edycja && chb_auto_zatw.Visible && chb_auto_zatw.Checked)
            {
                string errorMsg = "";
                // errorCode starts at -255, the "unexpected" range, so a call that never sets it
                // counts as a failure.
                short errorCode = -255;
                // This value is sent back to the close procedure on each pass. Any non-zero value
                // makes the loop run again, and 0 ends it.
                short errorDokZak_zatw_wym = 0;                

                SqlTransaction trans = null;
                try
                {
                    SytaVo.SQL.Typy.DDane dc = new SytaVo.SQL.Typy.DDane();
                    dc.Add(_dokzak_id);
                    // Each pass opens a new transaction, because every branch below either rolls
                    // back or commits the previous one.
                    do
                    {

                        this.Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();
                        SytaVo.SQL.DokZak.pDokZak_close(App.SQLConnection, trans,
                                    errorDokZak_zatw_wym, dc, PS_Usr.Nazwa, PS_Usr.UsrId, PS_Usr.KasaId, ref errorCode, ref errorMsg);
                        this.Cursor = Cursors.Default;

                        // Codes of -255 or below are unexpected errors, -254 to -200 are questions
                        // for the user, -199 to -100 are reported errors, and anything higher
                        // commits.
                        if (errorCode <= -255)
                        {
                            trans.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            errorDokZak_zatw_wym = 0;
                        }
                        else if (errorCode <= -200)
                        {
                            trans.Rollback();
                            DialogResult qs = MessageBox.Show(this, errorMsg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (qs == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The user's answer is sent back by sign. For code -210, Yes
                                // retries with -210 and No retries with 210. Any other result ends
                                // the loop.
                                errorDokZak_zatw_wym = errorCode;
                            }
                            else if (qs == System.Windows.Forms.DialogResult.No)
                            {
                                errorDokZak_zatw_wym = (short)(errorCode * -1);
                            }
                            else
                            {
                                errorDokZak_zatw_wym = 0;
                            }
                        }
                        else if (errorCode <= -100)
                        {
                            trans.Rollback();
                            if (string.IsNullOrEmpty(errorMsg))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentu!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show(this, errorMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            errorDokZak_zatw_wym = 0;
                        }
                        else
                        {
                            // Only this branch keeps the close. A message here is informational.
                            trans.Commit();
                            if (!string.IsNullOrEmpty(errorMsg))
                            {
                                MessageBox.Show(this, errorMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            errorDokZak_zatw_wym = 0;
                        }

                    } while (errorDokZak_zatw_wym != 0);

                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try { trans.Rollback(); }
                    catch { }
                    App.OnError(this,  "zatwierdzania dokumentu", ex);
                }
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #region IKalkulatorCen Members

        /// <summary>
        /// Nothing is raised in preview mode or without subscribers. The entered gross price is
        /// converted by the exchange rate when the rate is non-zero, so 100 at rate 4 gives 25.
        /// </summary>
        protected void OnCalculatePrice(Control control, DokumentPoz poz)
        {
            if (!_czy_podglad && this.CalculatePrice != null)
            {
                decimal cenaN = 0, cenaB = 0;
                decimal cenaZ = poz_cenab.Value;
                if(num_waluta_kurs.Value != 0)
                {
                    cenaZ = cenaZ / num_waluta_kurs.Value;
                }

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // If either lookup fails, the error is reported and the event is still raised
                    // with the prices that were already read, or 0 for those that were not.
                    cenaN = SytaVo.SQL.Towar.GetCenaN(App.SQLConnection, null, poz.Towar_id);
                    cenaB = SytaVo.SQL.Towar.GetCenaB(App.SQLConnection, null, poz.Towar_id);
                    
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    App.OnError(this,  "pobierania cen towaru", ex);
                }

                this.CalculatePrice.Invoke(this, new KalkulatorEventArgs(control, poz,
                    cenaZ,
                    poz.Vat_prc,
                    cenaN,
                    cenaB,
                    0, 0, 0, "Zapisz" + Environment.NewLine + "do indeksu"
                    ));
            }
            // Focus returns to the calling control even when no calculator is subscribed.
            if (!_czy_podglad && control != null) control.Select();
        }
        public event EventHandler<KalkulatorEventArgs> CalculatePrice;

        protected void OnHideCalculator()
        {
            // HideCalculator is raised only when it has subscribers.
            if (HideCalculator != null) HideCalculator(this, new EventArgs());
        }
        public event EventHandler HideCalculator;


        /// <summary>
        /// Only a DokumentPoz in e.Tag is handled. Its product's net and gross prices are written
        /// outside any transaction, and any other Tag is ignored.
        /// </summary>
        public void SetPrice(KalkulatorEventArgs e)
        {
            DokumentPoz poz = e.Tag as DokumentPoz;
            if (poz != null)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    SytaVo.SQL.Towar.SetCenaNCenaB(App.SQLConnection, null, poz.Towar_id, e.Cenan, e.Cenab);
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "zapisu cen towaru", ex);
                }
            }
        }

        #endregion


        #region MPP

        private void num_split_vat_ValueChanged(object sender, EventArgs e)
        {
        }

        private void chb_czy_mpp_CheckedChanged(object sender, EventArgs e)
        {
            // The flag records that the user changed the checkbox. Checking it also runs the
            // split-payment handler, while unchecking it only sets the flag.
            this._czy_mpp_UserChanged = true;

            if (this.chb_czy_mpp.Checked)
                btn_split_z_vat_Click(sender, e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
