/*
 * Handles the button and event actions of the sales document edit form, centred on saving a
 * correction document. zapiszKorekta totals the gross difference of the positions, checks a split
 * payment list against it and calls pDokSpr_kor inside a transaction, repeating the call when the
 * user confirms a warning code. The payment, calculator, discount, description, register and
 * subject-list handlers read and update the form's shared state: _dokspr_id, _kontrahent_id,
 * _pozycje, _platnosci and DataChenged. Several handlers open child windows as MDI children and
 * disable this form until the child closes.
 */
#region using

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using SytaVo;
using SytaVo.Controls;
using SytaVo.Classes;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Peryferia;

#endregion

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_edit : FormList, IKalkulatorCen, IFormPlatnoscKartaPlatnicza
    {
        /// <summary>
        /// Each read returns a new handler whose body is empty, so invoking it has no effect.
        /// </summary>
        public EventHandler ZatwierdzHandler
        {
            get { return (sender, e) => { }; }
        }
        #region private

        /// <summary>
        /// A null result is ignored. Otherwise result.Update writes the card payment data for this
        /// document inside a transaction, which is committed only when Update returns true.
        /// </summary>
        public void SetFormPlatnoscKartaPlatniczaResult(FormPlatnoscKartaPlatniczaResult result)
        {
            if (result != null)
            {
                SqlTransaction Transaction = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    Transaction = App.SQLConnection.BeginTransaction();

                    if (!result.Update(this, Obiekt.DokSpr, _dokspr_id, Transaction))
                    { this.Cursor = Cursors.Default; return; }
                    else
                        Transaction.Commit();

                    this.Cursor = Cursors.Default;
                }
                catch (Exception er)
                {
                    // The rollback has its own try so that an error raised while rolling back
                    // cannot replace the original error reported below.
                    try { Transaction.Rollback(); }
                    catch { }

                    this.Cursor = Cursors.Default;
                    App.OnError(this, "aktualizacji danych karty płatniczej", er);
                }
            }
        }

        /// <summary>
        /// Przedmiot korekty - gotowy do zapisu
        /// </summary>
        private bool zapiszKorekta(long rodzaj_id, long cennik_rodzaj_id, long platnosc_typ_id, bool czy_vat_marza, long? gtu, long? odp, long? ods, long waluta_id, long kurs_id, string firmaBank, string firmaKonto, DDokPoz pozycje, DDokPozP partie, string parametry)
        {
            // Builds the correction amount and payment list, then saves through pDokSpr_kor.
            // Returns true only after the cost rows are written and the transaction is committed.
            // Returns false on a payment mismatch, an error code, a declined warning or an
            // exception.
            this.Cursor = Cursors.WaitCursor;
            long dokspr_id = _dokspr_id;

            short ret = 0;
            short err = 0; string err_mes = "";

            // The correction amount is the sum of each position's Brutto minus Brutto_old. For
            // example, positions changed from 100 to 120 and from 50 to 40 give 20 + (-10) = 10.
            decimal bruttoczy = 0;
            foreach (var item in _pozycje)
            {
                bruttoczy += (item.Brutto - item.Brutto_old);
            }

            DDokPlat platnosci = new DDokPlat();
            // Payments are checked and sent only when there is more than one entry; with zero or
            // one entry an empty DDokPlat goes to the procedure. A split must add up exactly to
            // the correction amount, for example 6 + 4 for 10. Otherwise the payments tab is shown
            // and nothing is saved.
            if (_platnosci.Count > 1)
            {
                decimal bruttoplat = 0;
                foreach (DDokPlat.Poz item in _platnosci)
                {
                    bruttoplat += item.Kwota;
                }
                if (bruttoplat != bruttoczy)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Proszę poprawnie zdefiniować listę płatności !", "Płatności", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tabControl1.SelectedTab = tab_platnosci;
                    dtg_platnosc.Select();
                    return false;
                }
                else
                {
                    foreach (DDokPlat.Poz item in _platnosci)
                    {
                        platnosci.Add(item);
                    }
                }
            }

            SqlTransaction Transaction = null;
            try
            {
                // ret starts at 0. After a confirmed warning it holds the positive warning code
                // and the procedure is called again with it. Every other outcome either returns or
                // sets ret to 0, which ends the loop.
                do
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Each attempt opens a new transaction, because every failed attempt is rolled
                    // back before the loop repeats.
                    Transaction = App.SQLConnection.BeginTransaction();

                    // dokspr_id is passed by ref and receives the id of the saved document. err
                    // and err_mes come back by ref and decide the branch below.
                    SytaVo.SQL.DokSpr.pDokSpr_kor(App.SQLConnection, Transaction, ref dokspr_id, ret, _dokspr_id_kor
                        , rodzaj_id, chb_czy_dokmag.Checked, chb_czy_dokkas.Checked, chb_czy_detal.Checked
                        , chb_czy_split_payment.Checked, czy_vat_marza
                        , gtu, odp, ods
                        , txt_ksefnr.Text, cmb_ksefozn.SelectedValue as string ?? ""
                        , dtp_data_wys.Value.Date, dtp_data_P_6_Do.Value.Date, dtp_data_pla.Value.Date, dtp_data_ksi.Value.Date, dtp_data_rej.Value.Date
                        , platnosc_typ_id, waluta_id, kurs_id, num_waluta_kurs.Value
                        , bruttoczy, cennik_rodzaj_id
                        , firmaBank, firmaKonto
                        , _kontrahent_id, cmb_kontrahent.Text, txt_kontrahent_adres.Text, txt_kontrahent_nip.Text
                        , "", 0, "", "", "", ""
                        , txt_opis.Text, txt_korekta_przyczyna.Text
                        , PS_Usr.Nazwa, PS_Usr.UsrId, PS_Usr.KasaId
                        , pozycje, partie, platnosci, parametry
                        , ref err, ref err_mes);

                    this.Cursor = Cursors.Default;
                    // Error ranges: -255 or lower is an unexpected failure; -254 to -200 is a
                    // warning the user may confirm; -199 to -100 is an error with an optional
                    // message; anything above -100 counts as success, with err_mes shown as
                    // information.
                    if (err <= -255)
                    {
                        Transaction.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ret = 0;
                    }
                    else if (err <= -200)
                    {
                        Transaction.Rollback();
                        // Answering Yes to warning -210 sets ret to 210, so the loop calls the
                        // procedure again with that value.
                        if (MessageBox.Show(this, err_mes, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                            ret = (short)(err * -1);
                        else
                            ret = 0;
                    }
                    else if (err <= -100)
                    {
                        Transaction.Rollback();
                        if (string.IsNullOrEmpty(err_mes))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, err_mes, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ret = 0;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(err_mes))
                            MessageBox.Show(this, err_mes, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The cost rows are written in the same transaction, and the commit
                        // happens only if that write succeeds.
                        if (dtg_koszt_zapis(dokspr_id, Transaction))
                        {
                            Transaction.Commit();

                            // The form adopts the saved id so that the symbol reload and later
                            // saves use it.
                            _dokspr_id = dokspr_id;
                            if (ret >= 0)
                                DataChenged = false;

                            dokspr_load_symbol(_dokspr_id);

                            return true;
                        }
                        else
                            ret = 0;
                    }

                } while (ret != 0);
            }
            catch (Exception er)
            {
                // Any exception rolls back the current attempt and ends the loop with a false
                // result.
                this.Cursor = Cursors.Default;
                try { Transaction.Rollback(); }
                catch { }
                App.OnError(this, "zapisu danych", er);
            }
            return false;
        }
        #endregion

        private void btn_gotowka_Click(object sender, EventArgs e)
        {
            // Works only while btn_ok is in its Zamknij state.
            if (btn_ok.Typ != ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
                return;

            // The gross total from the VAT summary is passed to the payment dialog as the amount
            // due.
            decimal s_brutto = dtg_suma_vat_CalculatePodsumowanie(true);
            using (var okno = new miroTra.frm_dok_platnosc(s_brutto, cmb_platnosc_typ.Text, "", btn_fiskalizuj.Enabled))
            {
                DrukarkaFiskalnaOperacja oper = null;

                okno.Owner = this;
                // Fiscal printing starts only when btn_fiskalizuj is enabled and the user ticked
                // it in the dialog. The returned operation is kept so the form can wait for it.
                okno.OKClick += (ss, ee) =>
                {
                    if (btn_fiskalizuj.Enabled && okno.CzyFisk)
                        oper = fiskalizuj();
                    okno.Close();
                };

                okno.ShowDialog();

                if (oper != null)
                {
                    // Polls every 200 ms and calls DoEvents so the UI keeps responding. The form
                    // closes only if the result is not an Exception; without a fiscal operation it
                    // closes at once.
                    while (oper.Result == null)
                    {
                        Thread.Sleep(200);
                        Application.DoEvents();
                    }

                    if (!(oper.Result is Exception))
                        Close();
                }
                else
                    Close();
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// Does nothing in Podglad mode. cenaz is divided by the exchange rate when the rate is
        /// non-zero, so 430 at a rate of 4.30 becomes 100; a zero rate leaves it unchanged. Focus
        /// then returns to the calling control.
        /// </summary>
        protected void OnCalculatePrice(Control control, object tag, decimal cenaz, decimal vat_prc, decimal cenan, decimal cenab)
        {
            if (Rodzaj != FormListRodzaj.Podglad)
            {
                if (CalculatePrice != null)
                {
                    if (num_waluta_kurs.Value != 0)
                        cenaz /= num_waluta_kurs.Value;

                    CalculatePrice(this, new KalkulatorEventArgs(control, tag, cenaz, vat_prc, cenan, cenab, 0, 0, 0));
                }

                if (control != null)
                {
                    if (!control.Focused)
                        control.Select();
                }
            }
        }

        public event EventHandler<KalkulatorEventArgs> CalculatePrice;

        /// <summary>
        /// Raises HideCalculator for any subscribers; with none it does nothing.
        /// </summary>
        protected void OnHideCalculator()
        {
            if (HideCalculator != null)
                HideCalculator(this, EventArgs.Empty);
        }
        /// <summary>
        /// Ukrycie kalkulatora
        /// </summary>
        public event EventHandler HideCalculator;

        /// <summary>
        /// Applies the calculator result to the edited position. It copies the discount and puts
        /// the gross or net price into poz_cena, depending on chb_czy_brutto. A tag that is not a
        /// DokumentPoz is ignored.
        /// </summary>
        public void SetPrice(KalkulatorEventArgs e)
        {
            DokumentPoz poz = e.Tag as DokumentPoz;
            if (poz != null)
            {
                poz.Rabat = e.Rabat;
                if (chb_czy_brutto.Checked)
                    poz_cena.Value = e.Cenab;
                else
                    poz_cena.Value = e.Cenan;
            }
        }

        /// <summary>
        /// The header discount is copied to every position except those flagged Czy_rabat_brak.
        /// Totals, the VAT summary and the position details are then refreshed in that order.
        /// </summary>
        private void num_rabat_ValueChanged(object sender, EventArgs e)
        {
            foreach (var item in _pozycje)
            {
                if (!item.Czy_rabat_brak)
                    item.Rabat = num_rabat.Value;
            }

            calculateStan();
            dtg_suma_vat_load(0);
            dtg_poz_SelectionChanged(sender, e);
        }

        private void btn_dok_towar_Click(object sender, EventArgs e)
        {
            // Requires exactly one selected row bound to a DokumentPoz; the window opens only for
            // positions with a positive Towar_id.
            if (dtg_poz.SelectedRows.Count == 1 && dtg_poz.SelectedRows[0].DataBoundItem is DokumentPoz)
            {
                var poz = dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz;
                if (poz.Towar_id > 0)
                {
                    frm_dok_towar.Show(_obiekt, poz, _dokspr_id, _kontrahent_id);
                }
            }
        }

        private void btn_poz_opis_edit_Click(object sender, EventArgs e)
        {
            // A read-only description cannot be switched between single-line and multiline.
            if (poz_opis.ReadOnly)
                return;
            poz_opis_SetMultiline(!poz_opis.Multiline);
        }
        private void poz_opis_SetMultiline(bool multiline)
        {
            poz_opis.Multiline = multiline;
            poz_opis.ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None;
            lbl_towar.Visible = !multiline;
            chb_find_ean.Visible = !multiline;
            lbl_magazyn.Visible = !multiline;
            if (multiline)
            {
                // In multiline mode the box stretches from the top of poz_towar to the bottom of
                // the edit button. BringToFront keeps it above the controls it covers, while the
                // labels hidden above leave that space free.
                poz_opis.Height = btn_poz_opis_edit.Bottom - poz_towar.Top - 1;
                poz_opis.Top = poz_towar.Top;
                poz_opis.BringToFront();
            }
            else
            {
                poz_opis.Height = btn_poz_opis_edit.Height;
                poz_opis.Top = btn_poz_opis_edit.Top + 1;
            }
        }
        private void btn_opis_select_Click(object sender, EventArgs e)
        {
            // The picker opens as an MDI child. This form stays disabled until the picker's
            // FormClosed handler enables it again.
            frm_dokopis_select okno = new frm_dokopis_select(DokTyp, _kontrahent_id, 0);
            App.OknoGlowne.ShowMdiChildForm(okno, this);
            okno.FormClosed += (ss, ee) =>
                {
                    this.Enabled = true;
                    if (!this.IsDisposed)
                        if (okno.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // An empty description, or a Yes answer, replaces the text. Otherwise
                            // the chosen text is appended, after a line break unless the last line
                            // is already empty.
                            if (string.IsNullOrEmpty(this.txt_opis.Text) || MessageBox.Show(this, "Czy zamienić istniejący opis ?", "Opis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                this.txt_opis.Text = okno.SelectedOpis;
                            else
                            {
                                if (!string.IsNullOrEmpty(this.txt_opis.Lines[this.txt_opis.Lines.Length - 1]))
                                    this.txt_opis.AppendText(Environment.NewLine);
                                this.txt_opis.AppendText(okno.SelectedOpis);
                            }
                        }
                };
            this.Enabled = false;
        }
        private void btn_opis_zapisz_Click(object sender, EventArgs e)
        {
            // Yes stores the description for the current contractor, No stores it as general with
            // contractor id 0, and Cancel opens nothing.
            DialogResult result = MessageBox.Show(this, "WYWOŁANO OPCJĘ DODANIA OPISU DO LISTY WYBORU !"
                + Environment.NewLine + Environment.NewLine
                + "\"Tak\" - Opis do kontrahenta " + cmb_kontrahent.Text + Environment.NewLine
                + "\"Nie\" - Dodanie opisu ogólnie dostępnego"
                , "Opis", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            frm_dokopis_edit okno = null;
            if (result == DialogResult.Yes)
                okno = new frm_dokopis_edit(0, txt_opis.Text, _kontrahent_id, cmb_kontrahent.Text, DokTyp);
            else if (result == DialogResult.No)
                okno = new frm_dokopis_edit(0, txt_opis.Text, 0, "- OGÓLNY -", DokTyp);

            if (okno != null)
            {
                App.OknoGlowne.ShowMdiChildForm(okno, this);
                okno.FormClosed += (ss, ee) =>
                {
                    this.Enabled = true;
                };
                this.Enabled = false;
            }
        }
        private void btn_rej_pism_Click(object sender, EventArgs e)
        {
            // The button's Tag supplies the description id only when it holds a long; otherwise 0
            // is used.
            long opis_id = 0;
            if (btn_rej_pism.Tag is long)
                opis_id = (long)btn_rej_pism.Tag;
            
            var okno = new Kontrahenci.frm_kores_edit(0, opis_id, DokTyp, _dokspr_id, lbl_symbol.Text, _kontrahent_id, cmb_kontrahent.Text, txt_kontrahent_adres.Text);
            // The handler is attached to the form returned by ShowMdiChildForm. After an OK close,
            // the document symbol is reloaded, provided this form still exists.
            okno = App.OknoGlowne.ShowMdiChildForm(okno);
            okno.FormClosed += (ss, ee) =>
            {
                if (okno.DialogResult == System.Windows.Forms.DialogResult.OK && !this.IsDisposed)
                {
                    dokspr_load_symbol(_dokspr_id);
                }
            };
        }

        private void btn_k_adres_Click(object sender, EventArgs e)
        {
            pan_k_adres.Visible = !pan_k_adres.Visible;
        }
        private void listaPodmiotow_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Source id priority: the saved document, then the corrected document for a
                // correction, then the copied document. With none of these the list is cleared.
                long dokspr_id = 0;
                if (_dokspr_id > 0)
                    dokspr_id = _dokspr_id;
                else if (_czy_korekta)
                    dokspr_id = _dokspr_id_kor;
                else if (_dokspr_id_copy > 0)
                    dokspr_id = _dokspr_id_copy;

                if (dokspr_id > 0)
                {
                    listaPodmiotow.Podmiots = DokSprPodmiot.Parse(DokSprPodmiot.pDokSprPodmiot_lst(App.SQLConnection, 0, dokspr_id, PS_Usr.UsrId).CreateDataReader());
                    // From here on, any change to the subject list marks the form as changed
                    // through listaPodmiotow_ListChanged.
                    listaPodmiotow.ListChanged += listaPodmiotow_ListChanged;
                }
                else
                {
                    listaPodmiotow.Podmiots = null;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception er)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania podmiotów dokumentu", er);
            }
        }

    
        private void listaPodmiotow_ListChanged(object sender, ListChangedEventArgs e)
        {
            DataChenged = true;
        }
        private void listaPodmiotow_ListaEnter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void listaPodmiotow_ListaSelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void listaPodmiotow_ListaMouseClick(object sender, MouseEventArgs e)
        {
            var dtg = sender as DataGridView;
            if (dtg != null)
            {
                listaPodmiotow.Select();

                // Only a single right-click opens the context menu, shown at the click position in
                // the grid.
                if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
                    PrepareContextMenu().Show(dtg, e.Location);
            }
        }

        private void listaPodmiotow_ListaCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click is passed to EditItemClick when a handler is attached.
            if (EditItemClick != null)
                EditItemClick(sender, e);
        }

        private void dtp_data_P_6_Od_ValueChanged(object sender, EventArgs e)
        {
            // The two labels switch between period-range wording and single-period wording
            // depending on the picker's Value.
            if (dtp_data_P_6_Od.Value != null)
            {
                lbl_data_P_6_Od.Text = "Okres od";
                lbl_data_P_6_Do.Text = "Okres do";
            }
            else
            {
                lbl_data_P_6_Od.Text = "Za okres";
                lbl_data_P_6_Do.Text = "Data wyd./usł.";
            }
        }

        /// <summary>
        /// Disposes the designer components container, when present, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
