using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZao
{
    /// <summary>
    /// The order editor's members that its pieces call and none holds: loading of the lines and
    /// payments, the VAT summary, the line editor below the grid and the renumbering of lines.
    /// </summary>
    public partial class frm_dok_zao_edit
    {
        private readonly Obiekt _obiekt = Obiekt.DokZao;

        public long DokId { get; set; }

        #region Pozycje
        /// <summary>
        /// Lines of the saved order, or of the copied one (saved then as new lines).
        /// </summary>
        private void dtg_poz_load()
        {
            long dokzao_id = _dokzao_id > 0 ? _dokzao_id : _dokzao_id_copy;
            if (dokzao_id > 0)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    DDane dok = new DDane();
                    dok.Add(dokzao_id);
                    foreach (DokumentPoz poz in DokumentPoz.Parse(SQL.DokZao.pDokZao_lst_poz(App.SQLConnection, null, dok)))
                    {
                        if (_dokzao_id == 0)
                            poz.DokPoz_id = 0;
                        _pozycje.Add(poz);
                        // The saved state that zapiszEdycja compares the lines with.
                        _pozycje_old.Add(poz.Clone());
                    }
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania pozycji dokumentu", ex);
                }
            }
            dtg_poz.DataSource = _pozycje;
            dtg_poz.SelectionChanged -= dtg_poz_SelectionChanged;
            dtg_poz.SelectionChanged += dtg_poz_SelectionChanged;
            dtg_poz_SelectionChanged(dtg_poz, EventArgs.Empty);
        }

        private void recalculateNrPoz()
        {
            short nr = 0;
            foreach (DokumentPoz poz in _pozycje)
                poz.NrPoz = ++nr;
        }

        /// <summary>
        /// Adds a line: the given one, or a new one with the header's defaults (_pozycje_AddingNew),
        /// and selects it for the line editor.
        /// </summary>
        private void AddPoz(DokumentPoz poz)
        {
            if (Rodzaj == FormListRodzaj.Podglad)
                return;
            if (poz == null)
                poz = _pozycje.AddNew();
            else
            {
                poz.NrPoz = (short)(_pozycje.Count + 1);
                _pozycje.Add(poz);
            }
            _pozycje.EndNew(_pozycje.IndexOf(poz));
            int index = _pozycje.IndexOf(poz);
            if (index >= 0 && index < dtg_poz.Rows.Count)
            {
                dtg_poz.ClearSelection();
                dtg_poz.Rows[index].Selected = true;
                dtg_poz.CurrentCell = dtg_poz.Rows[index].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            }
            DataChenged = true;
            dtg_suma_vat_load(0);
            poz_towar.Select();
        }

        /// <summary>
        /// Shows the selected line in the editor below the grid; with no single line selected the
        /// editor is emptied and locked.
        /// </summary>
        private void dtg_poz_SelectionChanged(object sender, EventArgs e)
        {
            pozEdycja(false);
            DokumentPoz poz = dtg_poz.SelectedRows.Count == 1 ? dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz : null;
            bool czy_edycja = poz != null && Rodzaj != FormListRodzaj.Podglad;
            foreach (Control c in new Control[] { poz_ilosc, poz_cena, poz_rabat, poz_cenab, poz_netto, poz_brutto, poz_opis })
                c.Enabled = czy_edycja;
            poz_towar.Text = poz != null ? poz.Towar : "";
            poz_magazyn.SelectedValue = poz != null ? (object)poz.Magazyn_id : null;
            poz_jm.SelectedValue = poz != null ? (object)poz.Jm_id : null;
            poz_st_vat.SelectedValue = poz != null ? (object)poz.Vat_id : null;
            poz_ilosc.Value = poz != null ? poz.Ilosc : 0;
            poz_cena.Value = poz != null ? poz.Cena : 0;
            poz_rabat.Value = poz != null ? poz.Rabat : 0;
            // The shared price field holds the gross or the net unit price, as the order does.
            poz_cenab.Value = poz == null ? 0 : chb_czy_brutto.Checked ? poz.Cenab : poz.Cenan;
            poz_netto.Value = poz != null ? poz.Netto : 0;
            poz_vat.Value = poz != null ? poz.Vat : 0;
            poz_brutto.Value = poz != null ? poz.Brutto : 0;
            poz_opis.Text = poz != null ? poz.Opis : "";
            poz_czy_material.Checked = poz != null && poz.Czy_material;
            poz_czy_rezerwacja.Checked = poz != null && poz.Partia_id != 0;
            dtg_partia.DataSource = poz != null ? poz.Partie : null;
            pozEdycja(true);
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Joins (or parts) the line editor's fields and the selected line.
        /// </summary>
        private void pozEdycja(bool czy_wlacz)
        {
            foreach (NumericUpDown num in new NumericUpDown[] { poz_ilosc, poz_cena, poz_rabat, poz_cenab, poz_netto, poz_brutto })
            {
                num.ValueChanged -= poz_ValueChanged;
                if (czy_wlacz) num.ValueChanged += poz_ValueChanged;
            }
            poz_opis.TextChanged -= poz_ValueChanged;
            if (czy_wlacz) poz_opis.TextChanged += poz_ValueChanged;
        }

        /// <summary>
        /// A change in the line editor goes to the selected line, whose own setters recalculate
        /// its prices and values; the editor and the summary are then filled again from it.
        /// </summary>
        private void poz_ValueChanged(object sender, EventArgs e)
        {
            if (dtg_poz.SelectedRows.Count != 1 || !(dtg_poz.SelectedRows[0].DataBoundItem is DokumentPoz))
                return;
            DokumentPoz poz = (DokumentPoz)dtg_poz.SelectedRows[0].DataBoundItem;
            if (sender == poz_ilosc) poz.Ilosc = poz_ilosc.Value;
            else if (sender == poz_cena) poz.Cena = poz_cena.Value;
            else if (sender == poz_rabat) poz.Rabat = poz_rabat.Value;
            else if (sender == poz_cenab && chb_czy_brutto.Checked) poz.Cenab = poz_cenab.Value;
            else if (sender == poz_cenab) poz.Cenan = poz_cenab.Value;
            else if (sender == poz_netto) poz.Netto = poz_netto.Value;
            else if (sender == poz_brutto) poz.Brutto = poz_brutto.Value;
            else if (sender == poz_opis) poz.Opis = poz_opis.Text;
            DataChenged = true;
            dtg_poz.InvalidateRow(dtg_poz.SelectedRows[0].Index);
            dtg_suma_vat_load(0);
            dtg_poz_SelectionChanged(this, EventArgs.Empty);
        }
        #endregion

        #region Płatności
        private void dtg_platnosc_load()
        {
            if (_dokzao_id > 0)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    foreach (DataRow dr in SQL.DokZao.pDokZao_lst_plat(App.SQLConnection, null, _dokzao_id).Rows)
                    {
                        var pl = new DDokPlat.Poz();
                        pl.Wczytaj(dr, "dokzao_plat_id", _dokzao_id);
                        _platnosci.Add(pl);
                    }
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    App.OnError(this, "pobierania płatności dokumentu", ex);
                }
            }
            dtg_platnosc.DataSource = _platnosci;
        }
        #endregion

        #region Podsumowanie
        /// <summary>
        /// The VAT summary of the lines as they stand in the editor.
        /// </summary>
        private void dtg_suma_vat_load(long doknag_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DDokPoz poz = new DDokPoz();
                foreach (DokumentPoz p in _pozycje)
                    poz.Add((DDokPoz.Poz)p);
                dtg_suma_vat.DataSource = SQL.Funkcje.f_dDokVatSuma(App.SQLConnection, null, (short)_obiekt,
                    cmb_rodzaj.SelectedValue is long ? (long)cmb_rodzaj.SelectedValue : 0, doknag_id, 0, chb_czy_brutto.Checked, poz);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "przeliczania podsumowania VAT", ex);
            }
            dtg_suma_vat_CalculatePodsumowanie();
        }

        /// <summary>
        /// Totals of the VAT summary into the labels; returns the gross total. Unless
        /// calculateOnly, the split payment mark follows the total.
        /// </summary>
        private decimal dtg_suma_vat_CalculatePodsumowanie(bool calculateOnly = false)
        {
            decimal netto = 0, vat = 0, brutto = 0;
            if (dtg_suma_vat.DataSource is DataTable)
            {
                foreach (DataRow dr in (dtg_suma_vat.DataSource as DataTable).Rows)
                {
                    netto += (decimal)dr["netto"];
                    vat += (decimal)dr["vat"];
                    brutto += (decimal)dr["brutto"];
                }
            }
            lbl_netto.Text = lbl_suma_vat_netto.Text = netto.ToString("N2");
            lbl_vat.Text = lbl_suma_vat_vat.Text = vat.ToString("N2");
            lbl_brutto.Text = lbl_suma_vat_brutto.Text = brutto.ToString("N2");
            if (!calculateOnly)
                czy_split_payment_recalculate(brutto);
            return brutto;
        }
        #endregion
    }
}
