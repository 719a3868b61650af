/*
 * Loads a purchase document into the editor and keeps its lines, payments and VAT summary in bound
 * lists. The constructor binds the grids and sets view mode. OnShown fills the dictionary combos,
 * then loads the header, lines, payments and summary, and only then attaches the change handlers,
 * so loading triggers none of them. The fields below the grid mirror the selected line and write
 * edits back into it. Price and grid-cell edits recompute the summary from the lines in memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The purchase editor's members that its pieces call and none holds: the constructor, the
    /// state, the loading of the header, lines, payments and VAT summary, and the line editor.
    /// </summary>
    public partial class frm_dok_zak_edit
    {
        /// <summary>
        /// Passed as a short object code to f_dDokVatSuma when the summary is computed from the
        /// lines.
        /// </summary>
        private readonly Obiekt _obiekt = Obiekt.DokZak;
        private readonly DDane _doknag;
        private readonly Obiekt _doknad_typ;
        /// <summary>
        /// When above 0, the header, lines, payments and stored summary are read by this id, and it
        /// outranks the correction and copy ids.
        /// </summary>
        private long _dokzak_id;
        private readonly long _dokzak_id_copy;
        private readonly long _dokzak_id_kor;
        /// <summary>
        /// Starts as the constructor's supplier for a new document, is replaced by the loaded
        /// header, and is set to 0 whenever the supplier combo has no selection.
        /// </summary>
        private long _kontrahent_id;
        private readonly bool _czy_podglad;
        private bool _czy_mpp_UserChanged;
        /// <summary>
        /// Bound to dtg_poz; the ListChanged handler below numbers every line added to it.
        /// </summary>
        private readonly BindingList<DokumentPoz> _pozycje = new BindingList<DokumentPoz>();
        private readonly List<DokumentPoz> _pozycje_old = new List<DokumentPoz>();
        /// <summary>
        /// Filled only for a saved document, so a copy or a correction starts with no payments.
        /// </summary>
        private readonly BindingList<DDokPlat.Poz> _platnosci = new BindingList<DDokPlat.Poz>();
        private readonly DDokSum _sumaVAT = new DDokSum();

        /// <summary>The saved document (0 until a new one is saved).</summary>
        public long DokZak_id { get { return _dokzak_id; } }

        /// <summary>
        /// Returns whatever is currently typed in the field, not the loaded value.
        /// </summary>
        public string KsefNr { get { return txt_ksefnr.Text; } }

        /// <summary>
        /// dokzak_id edits (or with czy_podglad shows) a document, dokzak_id_copy copies one,
        /// dokzak_id_kor corrects one; with all 0 a new document for kontrahent_id is written.
        /// </summary>
        public frm_dok_zak_edit(DDane doknag, Obiekt doknag_typ, long dokzak_id, long dokzak_id_copy, long dokzak_id_kor, long kontrahent_id, bool czy_podglad)
        {
            // Must run first, since every statement below uses the designer's controls.
            InitializeComponent();
            // dtg_poz keeps only its designer columns, which are bound by DataPropertyName, while
            // the summary grid builds its columns from the DDokSum.Poz properties.
            dtg_poz.AutoGenerateColumns = false;
            dtg_suma_vat.AutoGenerateColumns = true;
            ControlsExcludedFromDataChanged.Add(chb_auto_zatw);
            _doknag = doknag ?? new DDane();
            _doknad_typ = doknag_typ;
            _dokzak_id = dokzak_id;
            _dokzak_id_copy = dokzak_id_copy;
            _dokzak_id_kor = dokzak_id_kor;
            _kontrahent_id = kontrahent_id;
            _czy_podglad = czy_podglad;
            // Rodzaj is read later by dokzak_load and OnDataChangedChenged.
            Rodzaj = czy_podglad ? FormListRodzaj.Podglad : FormListRodzaj.Edycja;
            // View takes precedence, then edit, then correction; a copy with only dokzak_id_copy
            // set gets the "nowy" title.
            Text = czy_podglad ? "Dokument zakupu - podgląd" : dokzak_id > 0 ? "Dokument zakupu - edycja" : dokzak_id_kor > 0 ? "Dokument zakupu - korekta" : "Dokument zakupu - nowy";
            dtg_poz.AllowUserToAddRows = !czy_podglad;
            dtg_poz.ReadOnly = czy_podglad;
            dtg_poz.DataSource = _pozycje;
            dtg_platnosc.DataSource = _platnosci;
            dtg_suma_vat.DataSource = _sumaVAT;
            // A line is numbered by its position when added, so a third line at index 2 gets NrPoz
            // 3. Only additions are handled, so a deletion leaves the remaining numbers as they
            // were.
            _pozycje.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemAdded) _pozycje[e.NewIndex].NrPoz = (short)(e.NewIndex + 1); };
            if (czy_podglad)
            {
                // In view only the supplier and the external number can be unlocked for correction.
                foreach (Control c in tab_naglowek.Controls[0].Controls)
                    c.Enabled = c == btn_kontrahent || c == btn_symbol_zew;
                // Both Enabled and ReadOnly are cleared on the two unlockable fields, so they stay
                // locked until their buttons are used.
                dtg_platnosc.ReadOnly = true;
                cmb_kontrahent.Enabled = false;
                cmb_kontrahent.ReadOnly = true;
                txt_symbol_zew.Enabled = false;
                txt_symbol_zew.ReadOnly = true;
                btn_kontrahent.Visible = true;
                btn_symbol_zew.Visible = true;
                // Starts as a close button; OnDataChangedChenged turns it back into a save button
                // once something changes.
                btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
            }
        }

        /// <summary>In view the button saves only while a field is unlocked, else it closes.</summary>
        protected override void OnDataChangedChenged()
        {
            base.OnDataChangedChenged();
            if (btn_ok != null && Rodzaj == FormListRodzaj.Podglad)
                btn_ok.Typ = DataChenged ? ZenriBex.RalberiaPanelButton.PanelButtonType.Zapisz : ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Cursor = Cursors.WaitCursor;
                // The combos are filled before the header is loaded, so the SelectedValue
                // assignments in dokzak_load can find their items. An exception stops the
                // remaining combos but not the loading below.
                foreach (Control c in new Control[] { cmb_rodzaj, cmb_platnosc_typ, cmb_waluta, cmb_ksefozn, cmb_odn, poz_typ_rej, poz_typ_ksi, poz_typ_vat, poz_typ_vat_poz })
                    App.ComboLoad(App.SQLConnection, null, c);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania słowników", ex);
            }
            dokzak_load();
            dtg_poz_load();
            dtg_platnosc_load();
            // A saved document shows its stored summary. With _dokzak_id at 0, the summary is
            // computed from the lines, which is why dtg_poz_load must run first.
            dtg_suma_vat_load(_dokzak_id);
            // Attached only after loading, so setting the loaded supplier does not overwrite the
            // stored bank details.
            cmb_kontrahent.SelectedValueChanged += cmb_kontrahent_SelectedValueChanged;
            dtg_poz.SelectionChanged += dtg_poz_SelectionChanged;
            // Passing 0 forces recalculation from the lines in memory, even for a saved document.
            dtg_poz.CellEndEdit += (s, a) => { DataChenged = true; dtg_suma_vat_load(0); };
            foreach (ComboBox c in new ComboBox[] { poz_typ_rej, poz_typ_ksi, poz_typ_vat, poz_typ_vat_poz })
                c.SelectedValueChanged += poz_ValueChanged;
            poz_cenab.ValueChanged += poz_ValueChanged;
            poz_cecha.TextChanged += poz_ValueChanged;
            poz_cechad.ValueChanged += poz_ValueChanged;
            // Fills the line fields for whatever row the grid selected while binding.
            dtg_poz_SelectionChanged(dtg_poz, EventArgs.Empty);
            // Clears the flag that loading may have set, so a freshly opened document counts as
            // unchanged.
            DataChenged = false;
        }

        private static object Pole(DataRow dr, string kolumna)
        {
            // Returns null for a column missing from the result as well as for DBNull, so optional
            // columns can be absent without an exception.
            return dr.Table.Columns.Contains(kolumna) && dr[kolumna] != DBNull.Value ? dr[kolumna] : null;
        }

        private static bool? Znacznik(DataRow dr, string kolumna)
        {
            // Null whenever the value is missing or not a bool.
            return Pole(dr, kolumna) as bool?;
        }

        private static CheckState Stan(bool? wartosc)
        {
            // Maps null to Indeterminate for the three-state boxes, so "unknown" survives a load:
            // true gives Checked, false gives Unchecked.
            return wartosc.HasValue ? (wartosc.Value ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
        }

        /// <summary>
        /// The header of the saved, corrected or copied document; a copy and a correction get
        /// their own supplier's number. A new document takes the supplier it is started for.
        /// </summary>
        private void dokzak_load()
        {
            // Edit outranks correction, which outranks copy; for example (0, 7, 5) reads document
            // 7.
            long id = _dokzak_id > 0 ? _dokzak_id : _dokzak_id_kor > 0 ? _dokzak_id_kor : _dokzak_id_copy;
            // Auto-approve is offered only in edit mode, never in view.
            chb_auto_zatw.Visible = Rodzaj == FormListRodzaj.Edycja;
            if (id <= 0)
            {
                try
                {
                    cmb_kontrahent.SelectedItemID = _kontrahent_id;
                    // Called directly because OnShown attaches the handler only after loading;
                    // this fills bank, account and payment type from the supplier.
                    cmb_kontrahent_SelectedValueChanged(cmb_kontrahent, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    App.OnError(this, "pobierania kontrahenta", ex);
                }
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                DataTable dt = SQL.DokZak.pDokZak_lst(App.SQLConnection, id);
                Cursor = Cursors.Default;
                // With no row, the form keeps its empty defaults.
                if (dt.Rows.Count == 0)
                    return;
                DataRow dr = dt.Rows[0];
                cmb_rodzaj.SelectedValue = Pole(dr, "rodzaj_id");
                // Any value that is not a long leaves the supplier id at 0.
                _kontrahent_id = Pole(dr, "kontrahent_id") is long ? (long)dr["kontrahent_id"] : 0;
                cmb_kontrahent.SelectedItemID = _kontrahent_id;
                // The stored name is written after the id, so the combo shows the name saved on
                // the document.
                cmb_kontrahent.Text = Convert.ToString(Pole(dr, "kontrahent_nazwa"));
                lbl_symbol.Text = _dokzak_id > 0 ? Convert.ToString(Pole(dr, "symbol")) : "";
                // Only the edited document keeps its symbol, external and KSeF numbers, dates and
                // split amounts. A copy or correction starts these empty or at the pickers'
                // defaults.
                bool wlasny = _dokzak_id > 0;
                txt_symbol_zew.Text = wlasny ? Convert.ToString(Pole(dr, "symbol_zew")) : "";
                txt_ksefnr.Text = wlasny ? Convert.ToString(Pole(dr, "ksefnr")) : "";
                if (wlasny) cmb_ksefozn.SelectedValue = Pole(dr, "ksefozn");
                foreach (var d in new[] { Tuple.Create(dtp_data_prz, "data_prz"), Tuple.Create(dtp_data_wys, "data_wys"), Tuple.Create(dtp_data_pla, "data_pla"), Tuple.Create(dtp_data_ksi, "data_ksi"), Tuple.Create(dtp_data_rej, "data_rej") })
                    if (wlasny && Pole(dr, d.Item2) is DateTime) d.Item1.Value = (DateTime)dr[d.Item2];
                cmb_platnosc_typ.SelectedValue = Pole(dr, "platnosc_typ_id");
                txt_kontrahent_bank.Text = Convert.ToString(Pole(dr, "kontrahent_bank"));
                txt_kontrahent_konto.Text = Convert.ToString(Pole(dr, "kontrahent_konto"));
                if (Pole(dr, "pracownik_id") is long) cmb_pracownik.SelectedItemID = (long)dr["pracownik_id"];
                if (Pole(dr, "sprzedawca_id") is long) cmb_sprzedawca.SelectedItemID = (long)dr["sprzedawca_id"];
                txt_sprzedawca_info.Text = Convert.ToString(Pole(dr, "sprzedawca_info"));
                cmb_waluta.SelectedValue = Pole(dr, "waluta_id");
                // The rate's id travels in the control's Tag alongside the rate value.
                num_waluta_kurs.Tag = Pole(dr, "kurs_id");
                if (Pole(dr, "kurs") is decimal) num_waluta_kurs.Value = (decimal)dr["kurs"];
                // Two-state boxes: a null or non-bool value gives unchecked.
                chb_czy_dokmag.Checked = Znacznik(dr, "czy_dokmag") == true;
                chb_czy_dokkas.Checked = Znacznik(dr, "czy_dokkas") == true;
                chb_czy_dokwew.Checked = Znacznik(dr, "czy_dokwew") == true;
                chb_czy_brutto.Checked = Znacznik(dr, "czy_brutto") == true;
                chb_czy_vat_marza.CheckState = Stan(Znacznik(dr, "czy_vat_marza"));
                chb_czy_imp.CheckState = Stan(Znacznik(dr, "czy_imp"));
                // Detached so that chb_czy_mpp_CheckedChanged does not run for the loaded value;
                // it is reattached right after.
                chb_czy_mpp.CheckedChanged -= chb_czy_mpp_CheckedChanged;
                chb_czy_mpp.CheckState = Stan(Znacznik(dr, "czy_mpp"));
                chb_czy_mpp.CheckedChanged += chb_czy_mpp_CheckedChanged;
                // Ticked whenever the header has any reference value.
                chb_odn.Checked = Pole(dr, "odn") != null;
                cmb_odn.SelectedValue = Pole(dr, "odn");
                if (wlasny)
                {
                    if (Pole(dr, "split_netto") is decimal) num_split_netto.Value = (decimal)dr["split_netto"];
                    if (Pole(dr, "split_vat") is decimal) num_split_vat.Value = (decimal)dr["split_vat"];
                    if (Pole(dr, "split_brutto") is decimal) num_split_brutto.Value = (decimal)dr["split_brutto"];
                }
                txt_opis.Text = Convert.ToString(Pole(dr, "opis"));
                cmb_opis_ksi.Text = Convert.ToString(Pole(dr, "opis_ksi"));
            }
            catch (Exception ex)
            {
                // Resets the cursor here too, since an exception can skip the reset after the
                // query.
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania dokumentu", ex);
            }
        }

        /// <summary>
        /// Lines of the saved, corrected or copied document; a copy saves them as new lines.
        /// </summary>
        private void dtg_poz_load()
        {
            long id = _dokzak_id > 0 ? _dokzak_id : _dokzak_id_kor > 0 ? _dokzak_id_kor : _dokzak_id_copy;
            if (id <= 0)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (DokumentPoz poz in DokumentPoz.Parse(SQL.DokZak.pDokZak_lst_poz(App.SQLConnection, id)))
                {
                    // A copy clears the line ids so the lines are saved as new ones. A correction
                    // keeps them, pointing at the corrected document's lines.
                    if (_dokzak_id == 0 && _dokzak_id_kor == 0)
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

        private void dtg_platnosc_load()
        {
            // Payments exist only for a saved document.
            if (_dokzak_id <= 0)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (DataRow dr in SQL.DokZak.pDokZak_lst_plat(App.SQLConnection, null, _dokzak_id).Rows)
                {
                    var pl = new DDokPlat.Poz();
                    // The id column name and the owning document's id are handed to the payment
                    // row loader.
                    pl.Wczytaj(dr, "dokzak_plat_id", _dokzak_id);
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

        /// <summary>
        /// The VAT summary: as saved for a document (dokzak_id), else from the lines as they stand.
        /// Its totals go to the labels that the split payment takes over.
        /// </summary>
        private void dtg_suma_vat_load(long dokzak_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DataTable dt;
                // Stored summary by id; otherwise it is computed from the current lines with the
                // chosen kind (0 when none is selected), the corrected document's id and the gross
                // flag.
                if (dokzak_id > 0)
                    dt = SQL.DokZak.pDokZak_lst_sum(App.SQLConnection, null, dokzak_id, false);
                else
                {
                    DDokPoz poz = new DDokPoz();
                    foreach (DokumentPoz p in _pozycje)
                        poz.Add(p);
                    dt = SQL.Funkcje.f_dDokVatSuma(App.SQLConnection, null, (short)_obiekt, cmb_rodzaj.SelectedValue is long ? (long)cmb_rodzaj.SelectedValue : 0, 0, _dokzak_id_kor, chb_czy_brutto.Checked, poz);
                }
                // Cleared only after the query succeeds, so a failed query leaves the previous
                // rows in place.
                _sumaVAT.Clear();
                foreach (DDokSum.Poz s in DDokSum.Poz.Parse(dt.CreateDataReader()))
                    _sumaVAT.Add(s);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "przeliczania podsumowania VAT", ex);
            }
            // Totalled outside the try, so the labels always match the list. Rows with netto 100
            // and 50 show "150.00".
            decimal netto = 0, vat = 0, brutto = 0;
            foreach (DDokSum.Poz s in (BindingList<DDokSum.Poz>)_sumaVAT)
            {
                netto += s.Netto;
                vat += s.Vat;
                brutto += s.Brutto;
            }
            lbl_suma_vat_netto.Text = netto.ToString("0.00");
            lbl_suma_vat_vat.Text = vat.ToString("0.00");
            lbl_suma_vat_brutto.Text = brutto.ToString("0.00");
        }

        /// <summary>
        /// The chosen supplier's id goes to the save; a new or edited document also takes its
        /// bank account and payment type.
        /// </summary>
        private void cmb_kontrahent_SelectedValueChanged(object sender, EventArgs e)
        {
            SytaVo.Classes.Kontrahent k = cmb_kontrahent.SelectedItem;
            // Kept even in view, so an unlocked supplier change reaches the save.
            _kontrahent_id = k != null ? k.Kontrahent_id : 0;
            // View mode stops here, so changing the supplier there does not replace the stored
            // bank data.
            if (k == null || _czy_podglad)
                return;
            txt_kontrahent_bank.Text = k.Bank;
            txt_kontrahent_konto.Text = k.Konto;
            // Payment type changes only when the supplier has one set.
            if (k.Platnosc_typ_id > 0)
                cmb_platnosc_typ.SelectedValue = k.Platnosc_typ_id;
        }

        private DokumentPoz wybranaPoz()
        {
            // Null with no selection or several selected rows, and for a row not bound to a
            // DokumentPoz.
            return dtg_poz.SelectedRows.Count == 1 ? dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz : null;
        }

        /// <summary>
        /// True while the selection is copied into the fields, so their change events do not write
        /// back into the line.
        /// </summary>
        private bool _pozWczytywanie;

        /// <summary>
        /// Shows the selected line in the fields below the grid; with no single line they are
        /// emptied and locked.
        /// </summary>
        private void dtg_poz_SelectionChanged(object sender, EventArgs e)
        {
            DokumentPoz poz = wybranaPoz();
            _pozWczytywanie = true;
            foreach (Control c in new Control[] { poz_typ_rej, poz_typ_ksi, poz_typ_vat, poz_typ_vat_poz, poz_cenab, poz_cecha, poz_cechad, btn_ilosc })
                c.Enabled = poz != null && !_czy_podglad;
            poz_typ_rej.SelectedValue = poz != null ? (object)poz.Typ_rej_id : null;
            poz_typ_ksi.SelectedValue = poz != null ? (object)poz.Typ_ksi_id : null;
            poz_typ_vat.SelectedValue = poz != null ? (object)poz.Typ_vat_id : null;
            poz_typ_vat_poz.SelectedValue = poz != null ? (object)poz.Typ_vat_poz_id : null;
            // Shows the gross price when "Od brutto" is ticked, else the net price.
            poz_cenab.Value = poz == null ? 0 : chb_czy_brutto.Checked ? poz.Cenab : poz.Cenan;
            poz_cecha.Text = poz != null ? poz.Cecha : "";
            // A line without a date leaves the picker at its previous value.
            if (poz != null && poz.Cechad.HasValue) poz_cechad.Value = poz.Cechad.Value;
            // The product button works only for a line that has a product.
            btn_dok_towar.Enabled = poz != null && poz.Towar_id > 0;
            _pozWczytywanie = false;
        }

        /// <summary>
        /// A change in the fields below the grid goes to the selected line, whose setters
        /// recalculate it; the summary follows.
        /// </summary>
        private void poz_ValueChanged(object sender, EventArgs e)
        {
            DokumentPoz poz = wybranaPoz();
            if (_pozWczytywanie || poz == null || _czy_podglad)
                return;
            // Only the field that raised the event is copied. A combo without a long value falls
            // through to the final return, so nothing is marked as changed.
            if (sender == poz_typ_rej && poz_typ_rej.SelectedValue is long) poz.Typ_rej_id = (long)poz_typ_rej.SelectedValue;
            else if (sender == poz_typ_ksi && poz_typ_ksi.SelectedValue is long) poz.Typ_ksi_id = (long)poz_typ_ksi.SelectedValue;
            else if (sender == poz_typ_vat && poz_typ_vat.SelectedValue is long) poz.Typ_vat_id = (long)poz_typ_vat.SelectedValue;
            else if (sender == poz_typ_vat_poz && poz_typ_vat_poz.SelectedValue is long) poz.Typ_vat_poz_id = (long)poz_typ_vat_poz.SelectedValue;
            else if (sender == poz_cenab && chb_czy_brutto.Checked) poz.Cenab = poz_cenab.Value;
            else if (sender == poz_cenab) poz.Cenan = poz_cenab.Value;
            else if (sender == poz_cecha) poz.Cecha = poz_cecha.Text;
            else if (sender == poz_cechad) poz.Cechad = poz_cechad.Value.Date;
            else return;
            DataChenged = true;
            // SelectedRows[0] exists because wybranaPoz returned a line only with exactly one row
            // selected; repainting shows the line's recalculated values.
            dtg_poz.InvalidateRow(dtg_poz.SelectedRows[0].Index);
            // Only price edits recompute the summary here; type, feature and date edits do not.
            if (sender == poz_cenab)
                dtg_suma_vat_load(0);
        }
    }
}
