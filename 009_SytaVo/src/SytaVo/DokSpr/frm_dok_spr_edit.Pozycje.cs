/*
 * Sales-document editor members for the line list, payments, cash discount and buyer. Lines and
 * payments are read from the database into the bound _pozycje and _platnosci lists. Every database
 * read catches its exception, resets the cursor and reports the error through App.OnError. The
 * editors under the line grid all route through pozZmien. It applies the change to the single
 * selected line, then refreshes the stock and price marks, the VAT summary and the editors.
 * Recalculations work from _pozycje: the line numbers, the single payment amount, split payment
 * and the cash discount amount all follow the current lines.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using Kontrahent = SytaVo.Classes.Kontrahent;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// The editor's members that its pieces call and none holds: loading of lines, payments and
    /// cash discount, the buyer, the line editor's handlers and the recalculations.
    /// </summary>
    public partial class frm_dok_spr_edit
    {
        private readonly Obiekt _obiekt = Obiekt.DokSpr;
        /// <summary>
        /// Id of the saved cash discount payment. It is 0 until skonto_load finds one, and
        /// pDokSprPlatS receives it by ref when saving.
        /// </summary>
        private long _dokspr_plat_id_s;

        public long DokId { get; set; }

        /// <summary>
        /// Returns null for both a missing column and DBNull. Callers test the result with `is
        /// long`, `is decimal` or `is DateTime`, so either case falls back to a default.
        /// </summary>
        private static object Pole(DataRow dr, string kolumna)
        {
            return dr.Table.Columns.Contains(kolumna) && dr[kolumna] != DBNull.Value ? dr[kolumna] : null;
        }

        #region Kontrahent
        /// <summary>
        /// Takes over the buyer's data; with czy_uwagi its notes are shown as the customer
        /// parameters require.
        /// </summary>
        private void SetKontrahent(Kontrahent kontrahent, bool czy_uwagi)
        {
            // A null buyer clears only the id, the price list type and Odp. setCennikRodzaj then
            // leaves the price list as it is, and the analysis button is disabled because the id
            // is 0.
            if (kontrahent == null)
            {
                _kontrahent_id = 0;
                _kontrahent_cennik_rodzaj_id = 0;
                _kontrahent_odp = null;
                setCennikRodzaj();
                kontrahent_analiza_reload();
                return;
            }
            _kontrahent_id = kontrahent.Kontrahent_id;
            cmb_kontrahent.Text = kontrahent.Nazwa;
            txt_kontrahent_adres.Text = kontrahent.AdresCaly;
            txt_kontrahent_nip.Text = kontrahent.Nip;
            lbl_kontrahent_kraj.Text = kontrahent.Kraj;
            pcb_czy_ue.Visible = kontrahent.Czy_ue;
            _kontrahent_cennik_rodzaj_id = kontrahent.Cennik_rodzaj_id;
            _kontrahent_odp = kontrahent.Odp;
            // Any country other than PL makes the buyer an export one.
            _kontrahent_czy_eksport = !string.IsNullOrEmpty(kontrahent.Kraj) && kontrahent.Kraj != "PL";
            // The payment type is changed only when the buyer has one. Otherwise the current
            // choice stays.
            if (kontrahent.Platnosc_typ_id > 0)
                cmb_platnosc_typ.SelectedValue = kontrahent.Platnosc_typ_id;
            setCzyDetal(cmb_kontrahent, kontrahent.Czy_detal);
            setCennikRodzaj();
            cmb_ods_Calculate(cmb_kontrahent, EventArgs.Empty);
            kontrahent_analiza_reload();
            // The message box is posted with BeginInvoke, so it appears after the current event
            // handler finishes, not in the middle of filling the buyer's fields.
            if (czy_uwagi && !string.IsNullOrEmpty(kontrahent.Uwagi) && kontrahent.Czy_uwaga && App.Parametry.Spr.Czy_kontrahent_uwaga_alert)
                BeginInvoke(new MethodInvoker(() => MessageBox.Show(this, kontrahent.Uwagi, "Uwagi do kontrahenta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
        }

        /// <summary>
        /// The buyer's price list, when it has one, replaces the current choice.
        /// </summary>
        private void setCennikRodzaj()
        {
            // 0 means the buyer has no price list, and the user's current choice is kept.
            if (_kontrahent_cennik_rodzaj_id != 0)
                cmb_cennik_rodzaj.SelectedValue = _kontrahent_cennik_rodzaj_id;
        }

        private void kontrahent_analiza_reload()
        {
            try
            {
                // Ids 0 and 1 are the template customers.
                ds_kontrahent_analiza = _kontrahent_id > 1 ? SQL.Kontrahent.pKontrahentAnaliza_lst(App.SQLConnection, null, _kontrahent_id, false) : null;
            }
            catch (Exception ex)
            {
                // On failure the analysis is cleared, which also disables the button below.
                ds_kontrahent_analiza = null;
                App.OnError(this, "generowania analizy sprzedaży", ex);
            }
            // At least two tables are needed because the analysis form takes Tables[0] and
            // Tables[1].
            btn_kontrahent_analiza.Enabled = ds_kontrahent_analiza != null && ds_kontrahent_analiza.Tables.Count > 1;
        }

        private void btn_kontrahent_analiza_Click(object sender, EventArgs e)
        {
            // The condition is checked again at click time, since the data set may have been
            // cleared by a later reload.
            if (ds_kontrahent_analiza != null && ds_kontrahent_analiza.Tables.Count > 1)
                App.OknoGlowne.ShowMdiChildForm(new Kontrahenci.frm_kontrahent_analiza(_kontrahent_id, cmb_kontrahent.Text, txt_kontrahent_adres.Text, txt_kontrahent_nip.Text, ds_kontrahent_analiza.Tables[0], ds_kontrahent_analiza.Tables[1]), this);
        }

        /// <summary>
        /// The invoice-print mark shows for a saved document on a workstation whose fiscal printer
        /// prints invoices.
        /// </summary>
        private void chb_wdrfv_setVisible()
        {
            // Every link in the chain is checked for null, so a workstation without a fiscal
            // printer or printer computer just hides the mark.
            chb_fvwdr.Visible = _dokspr_id > 0 && Items.Stanowisko.DrukarkaFiskalna != null && Items.Stanowisko.DrukarkaFiskalna.KomputerDF != null
                && Items.Stanowisko.DrukarkaFiskalna.KomputerDF.Czy_wdr_fv;
        }
        #endregion

        #region Pozycje
        private void dtg_poz_load()
        {
            // Lines of the saved document, of the corrected one, or of the copied one.
            long dokspr_id = _dokspr_id > 0 ? _dokspr_id : _czy_korekta ? _dokspr_id_kor : _dokspr_id_copy;
            // A new, empty document still gets its row marks refreshed.
            if (dokspr_id <= 0)
            {
                calculateStan();
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (DokumentPoz poz in DokumentPoz.Parse(SQL.DokSpr.pDokSpr_lst_poz(App.SQLConnection, null, dokspr_id)))
                {
                    // A copy saves its lines as new ones.
                    if (_dokspr_id == 0 && !_czy_korekta)
                        poz.DokPoz_id = 0;
                    // The list is not cleared first, so each call appends the loaded lines to what
                    // _pozycje already holds. A correction keeps the loaded DokPoz_id values.
                    _pozycje.Add(poz);
                }
                calculateStan();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania pozycji dokumentu", ex);
            }
        }

        /// <summary>
        /// Renumbers from 1 in list order. After deleting the second of three lines, the remaining
        /// two become 1 and 2.
        /// </summary>
        private void recalculateNrPoz()
        {
            short nr = 0;
            foreach (DokumentPoz poz in _pozycje)
                poz.NrPoz = ++nr;
        }

        /// <summary>
        /// Rows not bound to a DokumentPoz, such as the new-row placeholder, are ignored. After
        /// removal, the numbering, GTU, the Odp value and the VAT summary are all recalculated.
        /// </summary>
        private void dtg_poz_dell(DataGridViewRow row)
        {
            DokumentPoz poz = row.DataBoundItem as DokumentPoz;
            if (poz == null)
                return;
            _pozycje.Remove(poz);
            recalculateNrPoz();
            cmb_gtu_Calculate(this, EventArgs.Empty);
            cmb_odp_Calculate(this, EventArgs.Empty);
            dtg_suma_vat_load(0);
        }

        /// <summary>
        /// Marks the lines whose quantity exceeds the stock or whose price is under the purchase
        /// price.
        /// </summary>
        private void calculateStan()
        {
            foreach (DataGridViewRow row in dtg_poz.Rows)
            {
                DokumentPoz poz = row.DataBoundItem as DokumentPoz;
                if (poz == null)
                    continue;
                // Only the quantity above the previously saved quantity is compared with stock,
                // and a negative Ilosc_old counts as 0. For example, Ilosc 10 with Ilosc_old 6 and
                // Stan 3 gives 4 > 3, so the row is marked. The stock mark takes precedence over
                // the price mark.
                if (poz.Czy_towar && poz.Ilosc - Math.Max(poz.Ilosc_old, 0) > poz.Stan)
                    row.ErrorText = ROW_ERROR_PRZEKROCZONO_STAN;
                else if (poz.Cenaz > 0 && poz.Cenan < poz.Cenaz)
                    row.ErrorText = ROW_ERROR_SPRZEDAZ_PONIZEJ_CENY_ZAK;
                else
                    row.ErrorText = "";
            }
        }

        /// <summary>
        /// Reads the components of a kit once, for the lines that follow it on the document.
        /// </summary>
        private void getSkladnikiKompletu(DokumentPoz poz)
        {
            // Components are read once per line. A line that already has any components is
            // skipped.
            if (poz == null || !poz.Czy_komplet || poz.Skladniki.Count > 0)
                return;
            try
            {
                foreach (DataRow dr in TowarKomplet.pTowarKomplet_lst(App.SQLConnection, 0, poz.Towar_id).Rows)
                {
                    // Optional columns go through Pole. komplet_id, towar_id, symbol, nazwa,
                    // ilosc, czy_dokspr and czy_mnoznik are read directly, so a NULL in any of
                    // them throws and is reported by the catch below. Components added before the
                    // failure stay, and because Count is then above 0, the list is not read again.
                    poz.Skladniki.Add(new TowarKomplet((long)dr["komplet_id"], (long)dr["towar_id"], Pole(dr, "skladnik_id") is long ? (long)dr["skladnik_id"] : 0,
                        dr["symbol"].ToString(), dr["nazwa"].ToString(), Convert.ToString(Pole(dr, "kodprod")), (decimal)dr["ilosc"], Convert.ToString(Pole(dr, "jm")),
                        Pole(dr, "czy_towar") is bool && (bool)dr["czy_towar"], (bool)dr["czy_dokspr"], (bool)dr["czy_mnoznik"], Convert.ToString(Pole(dr, "opis"))));
                }
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania składników kompletu", ex);
            }
        }

        private void dtg_poz_ShowHideCalculator(object sender, EventArgs e)
        {
            // The calculator is shown only for exactly one selected row bound to a line, and
            // hidden in every other case.
            if (dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow && dtg_poz.SelectedRows[0].DataBoundItem is DokumentPoz)
            {
                DokumentPoz poz = (DokumentPoz)dtg_poz.SelectedRows[0].DataBoundItem;
                OnCalculatePrice(ActiveControl, poz, poz.Cenaz, poz.Vat_prc, poz.Cenan, poz.Cenab);
            }
            else
                OnHideCalculator();
        }

        private void cena_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Price input allows digits, control keys, a comma as the decimal separator and a
            // minus sign.
            e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == '-');
        }

        private void ilosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Quantity input is the same as price input except that a minus sign is not allowed.
            e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == ',');
        }
        #endregion

        #region Edycja pozycji
        /// <summary>
        /// The line that the editors below the grid show; the line's own setters recalculate its
        /// prices and values, and the editors are then filled again from it.
        /// </summary>
        private void pozZmien(Action<DokumentPoz> zmiana)
        {
            // Without exactly one selected bound line, the change is dropped.
            if (dtg_poz.SelectedRows.Count != 1 || !(dtg_poz.SelectedRows[0].DataBoundItem is DokumentPoz))
                return;
            zmiana((DokumentPoz)dtg_poz.SelectedRows[0].DataBoundItem);
            // The steps run in order: mark the document changed, repaint the row, refresh the
            // marks and VAT totals, then refill the editors from the updated line through the
            // selection handler.
            DataChenged = true;
            dtg_poz.InvalidateRow(dtg_poz.SelectedRows[0].Index);
            calculateStan();
            dtg_suma_vat_load(0);
            dtg_poz_SelectionChanged(this, EventArgs.Empty);
        }

        private void poz_towar_TextChanged(object sender, EventArgs e)
        {
            // Typing in the goods field opens the goods picker with the text as its filter.
            if (!poz_towar.ReadOnly && poz_towar.Focused && !string.IsNullOrEmpty(poz_towar.Text))
                showWyborTowaru(dtg_poz.SelectedRows.Count == 1 ? dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz : null, poz_towar.Text);
        }

        private void poz_towar_SelectedValueChanged(object sender, EventArgs e)
        {
            // The guard skips values that are not a long, such as a null SelectedValue while the
            // combo is being filled or cleared.
            if (poz_towar.SelectedValue is long)
                pozZmien(p => { p.Towar_id = (long)poz_towar.SelectedValue; p.Towar = poz_towar.Text; });
        }

        private void poz_magazyn_SelectedValueChanged(object sender, EventArgs e)
        {
            if (poz_magazyn.SelectedValue is long)
                pozZmien(p => { p.Magazyn_id = (long)poz_magazyn.SelectedValue; p.Magazyn = poz_magazyn.Text; });
        }

        private void poz_ilosc_ValueChanged(object sender, EventArgs e) { pozZmien(p => p.Ilosc = poz_ilosc.Value); }

        private void poz_cena_ValueChanged(object sender, EventArgs e) { pozZmien(p => p.Cena = poz_cena.Value); }

        private void poz_rabat_ValueChanged(object sender, EventArgs e) { pozZmien(p => p.Rabat = poz_rabat.Value); }

        private void poz_cenab_ValueChanged(object sender, EventArgs e)
        {
            // The shared price field holds the gross or the net unit price, as the document does.
            pozZmien(p => { if (chb_czy_brutto.Checked) p.Cenab = poz_cenab.Value; else p.Cenan = poz_cenab.Value; });
        }

        private void poz_netto_ValueChanged(object sender, EventArgs e) { pozZmien(p => p.Netto = poz_netto.Value); }

        private void poz_brutto_ValueChanged(object sender, EventArgs e) { pozZmien(p => p.Brutto = poz_brutto.Value); }

        private void poz_jm_SelectedValueChanged(object sender, EventArgs e)
        {
            if (poz_jm.SelectedValue is long)
                pozZmien(p => { p.Jm_id = (long)poz_jm.SelectedValue; p.Jm = poz_jm.Text; });
        }

        private void poz_st_vat_SelectedValueChanged(object sender, EventArgs e)
        {
            if (poz_st_vat.SelectedValue is long)
                pozZmien(p => p.VATSTawka = StawkiVAT.Get((long)poz_st_vat.SelectedValue));
        }

        private void poz_opis_TextChanged(object sender, EventArgs e) { pozZmien(p => p.Opis = poz_opis.Text); }
        #endregion

        #region Płatności i skonto
        private void dtg_platnosc_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A new document loads no payments, but the grid is still bound to the list so
                // payments can be added.
                if (_dokspr_id > 0)
                {
                    foreach (DataRow dr in SQL.DokSpr.pDokSpr_lst_plat(App.SQLConnection, null, _dokspr_id).Rows)
                    {
                        DokumentPlatnosc pl = new DokumentPlatnosc();
                        pl.Wczytaj(dr, "dokspr_plat_id", _dokspr_id);
                        // A payment with no cash register gets id 0 and an empty name.
                        pl.Kasa_id = Pole(dr, "kasa_id") is long ? (long)dr["kasa_id"] : 0;
                        pl.Kasa = Convert.ToString(Pole(dr, "kasa"));
                        pl.Kwota_pln = pl.Kwota;
                        _platnosci.Add(pl);
                    }
                }
                dtg_platnosc.DataSource = _platnosci;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania płatności dokumentu", ex);
            }
        }

        /// <summary>
        /// A single payment follows the document's gross total; several are left as entered and,
        /// with czy_komunikat, a sum other than the total is reported.
        /// </summary>
        private void dtg_platnosc_CheckKwoty(bool czy_komunikat = true)
        {
            // The document's gross total is the sum of the lines' gross values.
            decimal brutto = _pozycje.Sum(p => p.Brutto);
            // With one payment, the amount is overwritten. For example, a payment of 100 on a 123
            // document becomes 123. With no payments nothing happens.
            if (_platnosci.Count == 1)
            {
                if (_platnosci[0].Kwota != brutto)
                    _platnosci[0].Kwota = brutto;
            }
            else if (czy_komunikat && _platnosci.Count > 1 && _platnosci.Sum(p => p.Kwota) != brutto)
                MessageBox.Show(this, "Suma płatności różni się od wartości dokumentu !", "Płatności", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Split payment is set for a total from the parameters' threshold up when a line's goods
        /// require it.
        /// </summary>
        private void czy_split_payment_recalculate(decimal brutto)
        {
            // Both conditions must hold. With a threshold of 15000, a total of 14999.99 leaves the
            // box unchecked even when some goods require split payment.
            chb_czy_split_payment.Checked = brutto >= App.Parametry.Roz.Split_payment_prog && _pozycje.Any(p => p.Czy_split_payment);
        }

        private void cmb_skonto_platnosc_typ_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_skonto_platnosc_typ);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania form płatności skonta", ex);
            }
        }

        /// <summary>
        /// Locks all four cash discount editors together.
        /// </summary>
        private void disable_skonto()
        {
            cmb_skonto_platnosc_typ.Enabled = false;
            dtp_skonto_data.Enabled = false;
            num_skonto_skonto.Enabled = false;
            num_skonto_kwota.Enabled = false;
        }

        private void skonto_load()
        {
            // A new document has no saved cash discount to read.
            if (_dokspr_id <= 0)
                return;
            try
            {
                DataTable dt = DokSprPlatS.pDokSprPlatS_lst(App.SQLConnection, null, 0, _dokspr_id);
                // Only the first returned row is used.
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    _dokspr_plat_id_s = Pole(dr, "dokspr_plat_id_s") is long ? (long)dr["dokspr_plat_id_s"] : 0;
                    // A missing or NULL platnosc_typ_id sets SelectedValue to null.
                    cmb_skonto_platnosc_typ.SelectedValue = Pole(dr, "platnosc_typ_id");
                    if (Pole(dr, "data") is DateTime)
                        dtp_skonto_data.Value = (DateTime)dr["data"];
                    num_skonto_skonto.Value = Pole(dr, "skonto") is decimal ? (decimal)dr["skonto"] : 0;
                    num_skonto_kwota.Value = Pole(dr, "kwota") is decimal ? (decimal)dr["kwota"] : 0;
                }
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania płatności skonto", ex);
            }
        }

        /// <summary>
        /// The amount to pay with the cash discount: the gross total less the discount percent.
        /// </summary>
        private void skonto_recalculate()
        {
            decimal brutto = _pozycje.Sum(p => p.Brutto);
            // The value is clamped to the control's range, because NumericUpDown throws when Value
            // is outside Minimum to Maximum. For example, a gross of 200 with a 2 percent discount
            // gives 200 * 98 / 100 = 196.00, rounded to 2 places away from zero.
            num_skonto_kwota.Value = Math.Max(num_skonto_kwota.Minimum, Math.Min(num_skonto_kwota.Maximum,
                decimal.Round(brutto * (100 - num_skonto_skonto.Value) / 100, 2, MidpointRounding.AwayFromZero)));
        }

        /// <summary>
        /// Saves the cash discount payment in the document's transaction; on failure the
        /// transaction is rolled back here, as dtg_koszt_zapis does.
        /// </summary>
        private bool skonto_zapis(long dokspr_id, SqlTransaction transakcja)
        {
            // An unselected or non-long value counts as no payment type.
            long platnosc_typ_id = cmb_skonto_platnosc_typ.SelectedValue is long ? (long)cmb_skonto_platnosc_typ.SelectedValue : 0;
            // Nothing is saved when no type is chosen and no discount was saved before. If a saved
            // discount exists, the call is still made with type 0.
            if (platnosc_typ_id <= 0 && _dokspr_plat_id_s == 0)
                return true;
            // The error code starts at -255, so a call that never sets it is treated as a failure.
            short blad = -255;
            string info = "";
            DokSprPlatS.pDokSprPlatS(App.SQLConnection, transakcja, ref _dokspr_plat_id_s, dokspr_id, platnosc_typ_id, dtp_skonto_data.Value,
                num_skonto_skonto.Value, num_skonto_kwota.Value, ref blad, ref info);
            // Codes of -100 and below are errors. Because the transaction is already rolled back
            // when false is returned, the caller must not use it afterwards.
            if (blad <= -100)
            {
                transakcja.Rollback();
                Cursor = Cursors.Default;
                MessageBox.Show(this, string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu płatności skonto !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion
    }
}
