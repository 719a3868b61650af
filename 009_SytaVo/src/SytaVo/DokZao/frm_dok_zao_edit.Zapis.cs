/*
 * Saves a purchase-side document ("DokZao") edited in this form and handles its calculator and
 * description helpers. The OK button gathers the combo-box ids, the bank account, the gross total
 * and the flattened positions and batches. It then calls zapiszNowy when the document has no id
 * yet, or zapiszEdycja otherwise. Both run one database procedure inside a transaction and decide
 * whether to commit or roll back from the status code it returns. The calculator members convert
 * prices by the exchange rate and write chosen prices back into the position editor. The
 * description buttons open child windows and keep this form disabled until they close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Kontrahenci;
using SytaVo.Controls;
using SytaVo.Classes;
using ZenriBex;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_edit : FormList, IKalkulatorCen
    {
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // In the Zamknij (close) state the button only closes the form with an OK result and
            // saves nothing.
            if (btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                // Each lookup id defaults to 0 when its combo has no selection or holds a non-long
                // value, and 0 is passed on to the procedure as-is.
                long rodzaj_id = 0;
                if (cmb_rodzaj.SelectedValue is long)
                {
                    rodzaj_id = (long)cmb_rodzaj.SelectedValue;
                }
                long cennik_rodzaj_id = 0;
                if (cmb_cennik_rodzaj.SelectedValue is long)
                {
                    cennik_rodzaj_id = (long)cmb_cennik_rodzaj.SelectedValue;
                }
                long dostawa_id = 0;
                if (cmb_dostawa.SelectedValue is long)
                {
                    dostawa_id = (long)cmb_dostawa.SelectedValue;
                }
                long platnosc_typ_id = 0;
                if (cmb_platnosc_typ.SelectedValue is long)
                {
                    platnosc_typ_id = (long)cmb_platnosc_typ.SelectedValue;
                }
                long waluta_id = 0;
                if (cmb_waluta.SelectedValue is long)
                {
                    waluta_id = (long)cmb_waluta.SelectedValue;
                }
                long kurs_id = 0;
                // The exchange-rate record id is kept in the numeric control's Tag, not in a
                // combo.
                if (num_waluta_kurs.Tag is long)
                {
                    kurs_id = (long)num_waluta_kurs.Tag;
                }
                string firmaBank = "";
                string firmaKonto = "";
                // The company bank account is the only field checked here, and saving stops
                // without it; the bank name and the account number both come from the selected
                // data row.
                if (cmb_konto.SelectedItem is DataRowView)
                {
                    firmaBank = (cmb_konto.SelectedItem as DataRowView).Row["nazwa"].ToString();
                    firmaKonto = (cmb_konto.SelectedItem as DataRowView).Row["nrkonta"].ToString();
                }
                else
                {
                    MessageBox.Show(this, "Proszę wybrać konto !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmb_konto.Select();
                    return;
                }

                // The gross total is taken from the VAT summary grid and is later checked against
                // the payment list in zapiszEdycja.
                decimal dok_brutto = dtg_suma_vat_CalculatePodsumowanie(true);

                DDokPoz poz = new DDokPoz();
                DDokPozP poz_partie = new DDokPozP();
                // Positions and their batches are flattened into two typed lists, and each batch
                // gets its position's NrPoz so the procedure can link them.
                foreach (DokumentPoz p in _pozycje)
                {
                    poz.Add((DDokPoz.Poz)p);
                    foreach (Partia pp in p.Partie)
                    {
                        pp.DokPoz_id = p.NrPoz;
                        poz_partie.Add((DDokPozP.Poz)pp);
                    }
                }

                // A zero id means the document has not been stored yet; after a successful
                // zapiszNowy the id is set, so the next OK press goes to zapiszEdycja.
                if ((_dokzao_id == 0))
                {
                    zapiszNowy(rodzaj_id, cennik_rodzaj_id, dostawa_id, platnosc_typ_id,
                               waluta_id, kurs_id, num_waluta_kurs.Value,
                               firmaBank, firmaKonto, poz, poz_partie, dok_brutto);
                }
                else
                {
                    zapiszEdycja(rodzaj_id, cennik_rodzaj_id, dostawa_id, platnosc_typ_id,
                                 waluta_id, kurs_id, num_waluta_kurs.Value, 0,
                                 firmaBank, firmaKonto, poz, poz_partie, dok_brutto);
                }
            }
        }

        /// <summary>
        /// Inserts a new document with its positions, batches and payments in one transaction, then
        /// reloads the form around the id the procedure returns.
        /// </summary>
        private void zapiszNowy(long rodzaj_id, long cennik_rodzaj_id, long dostawa_id, long platnosc_typ_id,
                                long waluta_id, long kurs_id, decimal kurs,
                                string firmaBank, string firmaKonto,
                                DDokPoz pozycje, DDokPozP partie,
                                decimal brutto)
        {
            SqlTransaction sqlTran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The id goes to the procedure through a local copy, so the field changes only
                // after a successful commit.
                long _dokzao_id_local = _dokzao_id;
                short errorCode = 0;
                string errorMsg = "";
                sqlTran = App.SQLConnection.BeginTransaction();
                // The completion date is sent as DateTime.MinValue when its picker is unchecked.
                SQL.DokZao.pDokZao_add(App.SQLConnection, sqlTran, ref _dokzao_id_local, (short)_doknag_typ, rodzaj_id, chb_czy_split_payment.Checked, txt_symbol_zew.Text, txt_symbol.Text,
                    dtp_data_dok.Value.Date, dtp_data_kon.Value.Date, dtp_data_zak.Checked ? dtp_data_zak.Value.Date : DateTime.MinValue, dostawa_id,
                    platnosc_typ_id, dtp_data_pla.Value.Date, brutto, cennik_rodzaj_id,
                    waluta_id, kurs_id, kurs, firmaBank, firmaKonto,
                    _kontrahent_id, cmb_kontrahent.Text, txt_kontrahent_adres.Text, txt_kontrahent_nip.Text, txt_kontrahent_pesel.Text,
                    cmb_odbiorca.SelectedItemID, cmb_odbiorca.Text, txt_odbiorca_adres.Text, txt_odbiorca_nip.Text, txt_odbiorca_info.Text,
                    cmb_handlowiec.SelectedItemID,
                    txt_opis.Text, PS_Usr.Nazwa, PS_Usr.UsrId, pozycje, partie, _platnosci, ref errorCode, ref errorMsg);
                this.Cursor = Cursors.Default;
                // A code of -100 or lower is a failure: the insert is rolled back and the server
                // message is shown, or a generic one if it is empty.
                if (errorCode <= -100)
                {
                    sqlTran.Rollback();
                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        errorMsg = "Wystąpił nieznany bład podczas zapisu danych !";
                    }
                    MessageBox.Show(this, errorMsg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Any other code counts as success, and a non-empty message is only shown as
                    // information before committing.
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        MessageBox.Show(this, errorMsg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    sqlTran.Commit();
                    // After commit the copy-source id, cached header and document type are
                    // cleared, and both position lists are emptied before the grids reload for the
                    // saved document.
                    _dokzao_id = _dokzao_id_local;
                    _dokzao_id_copy = 0;
                    _doknag = null;
                    _doknag_typ = Obiekt.Unknown;
                    _pozycje.Clear();
                    _pozycje_old.Clear();
                    dtg_poz_load();
                    dtg_platnosc_load();
                    dtg_suma_vat_load(0);
                    DataChenged = false;
                }
            }
            catch (Exception ex)
            {
                // The rollback is guarded so that a transaction that was never started, or a
                // failed rollback, does not hide the original error reported below.
                try { sqlTran.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        /// <summary>
        /// Updates an existing document. It first checks payments and detects position changes,
        /// then runs the edit procedure in a retry loop driven by its status.
        /// </summary>
        private void zapiszEdycja(long rodzaj_id, long cennik_rodzaj_id, long dostawa_id, long platnosc_typ_id,
                                  long waluta_id, long kurs_id, decimal kurs, short doktyp,
                                  string firmaBank, string firmaKonto,
                                  DDokPoz pozycje, DDokPozP partie,
                                  decimal brutto)
        {
            DDokPlat platnosci = new DDokPlat();
            // Payments are checked only when the payment grid is editable; the sum must equal the
            // gross total exactly, e.g. 100.00 + 23.00 passes for a gross total of 123.00.
            if (dtg_platnosc.ReadOnly == false)
            {
                decimal kwota_suma = 0;
                foreach (SQL.Typy.DDokPlat.Poz o in _platnosci)
                {
                    platnosci.Add(o);
                    kwota_suma += o.Kwota;
                }
                if (kwota_suma != brutto)
                {
                    MessageBox.Show(this, "Proszę poprawnie zdefiniować listę płatności !", "Płatności", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tabControl1.SelectedTab = tab_platnosci;
                    dtg_platnosc.Select();
                    return;
                }
            }
            string msg = "";
            short status = -255;
            bool czy_zmiany = false;
            // czy_zmiany becomes true if the lists differ in length or any pair at the same index
            // compares unequal. Example: 3 old and 2 current positions stop at i = 2 with
            // czy_zmiany true.
            for (int i = 0; (i < _pozycje_old.Count) || (i < _pozycje.Count); i++)
            {
                czy_zmiany |= _pozycje.Count <= i;
                czy_zmiany |= _pozycje_old.Count <= i;
                if (czy_zmiany)
                {
                    break;
                }
                czy_zmiany |= (_pozycje[i].CompareTo(_pozycje_old[i]) != 0);
            }
            SqlTransaction sqlTran = null;
            try
            {
                short czy_przeliczanie_poz = 0;
                // The edit is retried in a loop: a status between -255 and -200 means the server
                // asks a question (msg) and the whole transaction is rolled back; answering Yes
                // reruns the save with czy_przeliczanie_poz set to the negated status, e.g. status
                // -210 gives 210 on the next pass. Answering No resets it to 0, which ends the
                // loop.
                do
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // A new transaction is opened on each pass because the previous pass was
                    // rolled back.
                    sqlTran = App.SQLConnection.BeginTransaction();
                    SQL.DokZao.pDokZao_edit(App.SQLConnection, sqlTran, _dokzao_id, (short)_doknag_typ, czy_przeliczanie_poz, czy_zmiany,
                                    rodzaj_id, chb_czy_split_payment.Checked, txt_symbol_zew.Text, txt_symbol.Text,
                                    dtp_data_dok.Value.Date, dtp_data_kon.Value.Date, dtp_data_zak.Checked ? dtp_data_zak.Value.Date : DateTime.MinValue, dostawa_id, platnosc_typ_id, dtp_data_pla.Value.Date,
                                    brutto, cennik_rodzaj_id, waluta_id, kurs_id, kurs,
                                    firmaBank, firmaKonto,
                                    _kontrahent_id, cmb_kontrahent.Text, txt_kontrahent_adres.Text, txt_kontrahent_nip.Text, txt_kontrahent_pesel.Text,
                                    cmb_odbiorca.SelectedItemID, cmb_odbiorca.Text, txt_odbiorca_adres.Text, txt_odbiorca_nip.Text, txt_odbiorca_info.Text,
                                    cmb_handlowiec.SelectedItemID,
                                    txt_opis.Text, PS_Usr.Nazwa, PS_Usr.UsrId, pozycje, partie, platnosci, ref status, ref msg);
                    this.Cursor = Cursors.Default;
                    // A status of -255 or lower is an unexpected failure; resetting the flag to 0
                    // ends the loop.
                    if (status <= -255)
                    {
                        sqlTran.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        czy_przeliczanie_poz = 0;
                    }
                    else if (status <= -200)
                    {
                        sqlTran.Rollback();
                        if (MessageBox.Show(this, msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            czy_przeliczanie_poz = (short)(status * -1);
                        }
                        else
                        {
                            czy_przeliczanie_poz = 0;
                        }
                    }
                    else if (status <= -100)
                    {
                        sqlTran.Rollback();
                        if (string.IsNullOrEmpty(msg))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        czy_przeliczanie_poz = 0;
                    }
                    else
                    {
                        // Any status above -100 is success; return leaves the loop right after the
                        // commit.
                        sqlTran.Commit();
                        if (!string.IsNullOrEmpty(msg))
                        {
                            MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (czy_przeliczanie_poz >= 0)
                        {
                            DataChenged = false;
                        }
                        czy_przeliczanie_poz = 0;
                        return;
                    }
                }
                while (czy_przeliczanie_poz != 0);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                try { sqlTran.Rollback(); }
                catch { }
                // Any exception rolls back the current pass and shows the exception text appended
                // to the generic error.
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region IKalkulatorCen Members

        /// <summary>
        /// Raised with prices converted to the document currency when the calculator needs to
        /// compute a price.
        /// </summary>
        public event EventHandler<KalkulatorEventArgs> CalculatePrice;
        /// <summary>
        /// Does nothing in preview mode. Otherwise it divides the purchase price by the exchange
        /// rate, e.g. 430 at rate 4.30 gives 100, and skips the division when the rate is zero.
        /// Focus is returned to the calling control even when no handler is attached.
        /// </summary>
        protected void OnCalculatePrice(Control control, object tag, decimal cenaz, decimal vat_prc, decimal cenan, decimal cenab)
        {
            if (Rodzaj != FormListRodzaj.Podglad)
            {
                if (CalculatePrice != null)
                {
                    if (num_waluta_kurs.Value != decimal.Zero)
                    {
                        cenaz /= num_waluta_kurs.Value;
                    }
                    CalculatePrice(this, new KalkulatorEventArgs(control, tag, cenaz, vat_prc, cenan, cenab, 0, 0, 0));
                }
                if ((control != null) && (!control.Focused))
                {
                    control.Select();
                }
            }
        }
        public event EventHandler HideCalculator;
        protected void OnHideCalculator()
        {
            if (HideCalculator != null)
            {
                HideCalculator(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Writes the calculator result back: the discount goes onto the position in Tag, and the
        /// price editor gets the gross or net price depending on the gross-pricing checkbox.
        /// </summary>
        public void SetPrice(KalkulatorEventArgs e)
        {
            if (e.Tag is DokumentPoz)
            {
                (e.Tag as DokumentPoz).Rabat = e.Rabat;
                if (chb_czy_brutto.Checked)
                {
                    poz_cena.Value = e.Cenab;
                }
                else
                {
                    poz_cena.Value = e.Cenan;
                }
            }
        }

        #endregion

        private void btn_dok_towar_Click(object sender, EventArgs e)
        {
            // Product details open only for exactly one selected row bound to a position that has
            // a positive product id.
            if (dtg_poz.SelectedRows.Count == 1)
            {
                if (dtg_poz.SelectedRows[0].DataBoundItem is DokumentPoz)
                {
                    if ((dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz).Towar_id > 0)
                    {
                        DokumentPoz towar = dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz;
                        frm_dok_towar.Show(_obiekt, towar, _dokzao_id, _kontrahent_id);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the description picker as an MDI child and disables this form until it closes; the
        /// close handler re-enables it.
        /// </summary>
        private void btn_opis_select_Click(object sender, EventArgs e)
        {
            frm_dokopis_select okno = new frm_dokopis_select(DokTyp, _kontrahent_id, 0);
            App.OknoGlowne.ShowMdiChildForm(okno, this);
            okno.FormClosed += (ss, ee) => {
                this.Enabled = true;
                // The IsDisposed check covers this form being closed while the picker was open.
                if ((!this.IsDisposed) && (okno.DialogResult == DialogResult.OK))
                {
                    // An empty description is replaced without asking; if the user declines to
                    // replace, the chosen text is appended, on a new line when the last line is
                    // not empty.
                    if (string.IsNullOrEmpty(txt_opis.Text) || (MessageBox.Show(this, "Czy zamienić istniejący opis ?", "Opis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        txt_opis.Text = okno.SelectedOpis;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txt_opis.Lines[txt_opis.Lines.Length - 1]))
                        {
                            txt_opis.AppendText(Environment.NewLine);
                        }
                        txt_opis.AppendText(okno.SelectedOpis);
                    }
                }
            };
            this.Enabled = false;
        }

        private void btn_opis_zapisz_Click(object sender, EventArgs e)
        {
            // Yes stores the description for the current contractor, No stores it as general with
            // contractor id 0, and Cancel opens nothing.
            DialogResult res = MessageBox.Show(this, "WYWOŁANO OPCJĘ DODANIA OPISU DO LISTY WYBORU !" + Environment.NewLine +
                                                           Environment.NewLine +
                                                           "\"Tak\" - Opis do kontrahenta " + cmb_kontrahent.Text + Environment.NewLine +
                                                           "\"Nie\" - Dodanie opisu ogólnie dostępnego",
                                               "Opis", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            frm_dokopis_edit okno = null;
            if (res == DialogResult.Yes)
            {                
                okno = new frm_dokopis_edit(0, txt_opis.Text, _kontrahent_id, cmb_kontrahent.Text, DokTyp);
            }
            else if (res == DialogResult.No)
            {
                okno = new frm_dokopis_edit(0, txt_opis.Text, 0, "- OGÓLNY -", DokTyp);
            }
            if (okno != null)
            {
                App.OknoGlowne.ShowMdiChildForm(okno, this);
                okno.FormClosed += (ss, ee) => {
                    this.Enabled = true;
                };
                this.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
