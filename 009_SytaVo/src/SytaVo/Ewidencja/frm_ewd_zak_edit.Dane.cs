/*
 * Fills the purchase-register edit form's pickers from the database and owner-draws multi-column
 * combo items. It keeps the dates, accounting period, currency and exchange rate in step with the
 * in-memory entry list `_pozycje`, loads a stored document into the controls, and offers a
 * right-click split of one entry. Most loaders share one pattern: wait cursor, `App.ComboLoad`,
 * restore the cursor, report errors. Several loaders detach their `SelectedValueChanged` handler
 * while filling, so loading never runs it. Every rate change ends in
 * `num_waluta_kurs_ValueChanged`, which recomputes PLN amounts on all entries. Currency id 1 acts
 * as the home currency: it hides the PLN fields and forces a rate of 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Classes;
using ZenriBex.Efektywnie;
using WalutaKurs = SytaVo.SQL.WalutaKurs;

namespace SytaVo.Ewidencja
{
    public partial class frm_ewd_zak_edit : SytaVo.Controls.FormList
    {
        #region poz_st_vat

        /// <summary>
        /// Loads VAT rates into `poz_st_vat`. The cursor is reset in both branches, so a failed
        /// query never leaves the wait cursor showing.
        /// </summary>
        private void poz_st_vat_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_st_vat);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania stawek VAT !\n[" + error.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Draws a VAT-rate item as two columns: the combo's display text on the left and the row's
        /// "nazwa" value to its right, both in the combo's own font and colour.
        /// </summary>
        private void poz_st_vat_DrawItem(object sender, DrawItemEventArgs e)
        {
            // https://codereview.stackexchange.com/questions/8904/owner-drawn-combobox-that-shows-two-columns-instead-of-one

            if (e.Index < 0) return;
            // Items that are not `DataRowView` still draw their display text, with an empty second
            // column.
            DataRowView dr = poz_st_vat.Items[e.Index] as DataRowView;
            string stawka = "";
            if (dr != null)
            {
                stawka = dr["nazwa"].ToString();
            }

            var bounds = (RectangleF)e.Bounds;
            // The first column is the combo width minus 30 pixels; a 130 px combo gives a 100 px
            // first column.
            bounds.Width = poz_st_vat.Width - 30;

            // `EndEllipsis` trims text that does not fit, `WordBreak` lets it wrap inside the
            // rectangle, and `VerticalCenter` centres it in the item height.
            var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;

            e.DrawBackground();
            using (var foreBrush = new SolidBrush(poz_st_vat.ForeColor)) //use ForeColor!
            {
                e.Graphics.DrawString(poz_st_vat.GetItemText(poz_st_vat.Items[e.Index]), poz_st_vat.Font, foreBrush, bounds); //use Font and Text of the ComboBox, otherwise the settings (font size, color, etc.) will be ignored!
                // The second column starts where the first ends and takes the rest of
                // `DropDownWidth`. With `DropDownWidth` 250 and a 100 px first column, it is 150
                // px wide.
                bounds.Location = new PointF(bounds.Left + bounds.Width, bounds.Top);
                bounds.Width = poz_st_vat.DropDownWidth - bounds.Width;                
                TextRenderer.DrawText(e.Graphics, stawka, poz_st_vat.Font, Rectangle.Ceiling(bounds), poz_st_vat.ForeColor, flags); //use Font of the ComboBox! all other parameters are for positioning and alignment
            }

            e.DrawFocusRectangle();
        }
        #endregion

        #region poz_towar_rodzaj
        /// <summary>
        /// Loads goods kinds into `poz_towar_rodzaj`, with the same cursor handling and error
        /// message pattern as the VAT-rate loader.
        /// </summary>
        private void poz_towar_rodzaj_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_towar_rodzaj);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów towarów !\n[" + error.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region poz_magazyn
        /// <summary>
        /// Loads warehouses into `poz_magazyn`; errors are shown in a message box and the combo is
        /// left as `ComboLoad` left it.
        /// </summary>
        private void poz_magazyn_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_magazyn);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania magazynów !\n[" + error.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region poz_dokkas_rodzaj

        /// <summary>
        /// Loads cash-document kinds into `poz_dokkas_rodzaj`, following the shared loader pattern.
        /// </summary>
        private void poz_dokkas_rodzaj_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_dokkas_rodzaj);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów dokumentów kasowych !\n[" + error.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region poz_opis_ksi

        /// <summary>
        /// Builds autocomplete suggestions for `poz_opis_ksi` only when the accounting parameter is
        /// `Uzupelnij` or `Wymagany`. For any other setting the box gets no custom source and no
        /// query is run.
        /// </summary>
        private void poz_opis_ksi_load()
        {
            if (App.Parametry.Ksi.Czy_dokzakpoz_opis_ksi == (long)EwdOpisKsi.Uzupelnij || App.Parametry.Ksi.Czy_dokzakpoz_opis_ksi == (long)EwdOpisKsi.Wymagany)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    poz_opis_ksi.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    poz_opis_ksi.AutoCompleteMode = AutoCompleteMode.Suggest;

                    // The lookup is keyed by the form name, a control name and the current user
                    // id. The value in column index 1 of each returned row becomes one suggestion.
                    DataTable ds = SQL.App.pAppCombo(App.SQLConnection, null, this.Name, poz_opis.Name, PS_Usr.UsrId);

                    string[] items = new string[ds.Rows.Count];
                    for (int i = 0; i < ds.Rows.Count; i++)
                    {
                       items[i] = ds.Rows[i][1].ToString();
                    }
                    // `AddRange` appends to whatever the custom source already holds.
                    poz_opis_ksi.AutoCompleteCustomSource.AddRange(items);

                    Cursor = Cursors.Default;
                }
                catch (Exception error)
                {
                    Cursor = Cursors.Default;
                    // Errors here go through `App.OnError` rather than a direct message box.
                    App.OnError(this, "opisów księgowych", error);
                }
            }
        }
        #endregion

        #region poz_typ
        /// <summary>
        /// Loads entry types into `poz_typ`; the extra columns drawn per item come from the same
        /// data rows.
        /// </summary>
        private void poz_typ_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_typ);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania typów !\n[" + error.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws an entry-type item as four columns: display text at 250 px, then the "typ_ksi",
        /// "typ_rej" and "typ_vat" codes at 100 px each in a 7-point font. Inactive rows are drawn
        /// in `DisabledColor`.
        /// </summary>
        private void poz_typ_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Called with e.Index of -1 when nothing is selected, where Items[e.Index] throws;
            // nothing is drawn in that case.
            if (e.Index < 0) return;
            DataRowView dr = poz_typ.Items[e.Index] as DataRowView;
            bool isAktywny = true;
            string ksi = "";
            string vat = "";
            string rej = "";
            string opis = "";

            if (dr != null && dr.Row != null)
            {
                // The direct casts require "typ_ksi", "typ_vat", "typ_rej" and "opis" to hold
                // non-null strings in every row.
                ksi = (string)dr.Row["typ_ksi"];
                vat = (string)dr.Row["typ_vat"];
                rej = (string)dr.Row["typ_rej"];
                opis = (string)dr.Row["opis"];

                // The active flag is read only when `AktywnyMember` names a column; otherwise
                // every item is drawn as active.
                if (!string.IsNullOrEmpty(poz_typ.AktywnyMember))
                {
                    isAktywny = (bool)dr.Row[poz_typ.AktywnyMember];
                }
            }

            var bounds = (RectangleF)e.Bounds;

            Color foreColor = poz_typ.ForeColor;
            if (!isAktywny)
            {
                foreColor = poz_typ.DisabledColor;
            }

            // Column edges for an item starting at x = 0: display text 0–250, ksi 250–350, rej
            // 350–450, vat 450–550.
            bounds.Width = 250;

            e.DrawBackground();

            Font font = poz_typ.Font;
            var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
            TextRenderer.DrawText(e.Graphics, poz_typ.GetItemText(poz_typ.Items[e.Index]), font, Rectangle.Ceiling(bounds), foreColor, flags); //use Font of the ComboBox! all other parameters are for positioning and alignment

            bounds.Location = new PointF(bounds.Left + bounds.Width, bounds.Top);
            bounds.Width = 100;

            // Only the three code columns use this smaller font; the display text keeps the combo
            // font.
            font = new Font(font.FontFamily, 7, FontStyle.Regular);

            // For unselected items, the ksi and vat cells get a WhiteSmoke background and the rej
            // cell the window colour, giving alternating bands. Selected items keep the highlight
            // painted by `DrawBackground`.
            if ((e.State & DrawItemState.Selected) == 0)
            {
                using (var foreBrush = new SolidBrush(Color.WhiteSmoke))
                {
                    e.Graphics.FillRectangle(foreBrush, bounds);
                }
            }
            TextRenderer.DrawText(e.Graphics, ksi, font, Rectangle.Ceiling(bounds), foreColor, flags); //use Font of the ComboBox! all other parameters are for positioning and alignment
            bounds.Location = new PointF(bounds.Left + bounds.Width, bounds.Top);

            if ((e.State & DrawItemState.Selected) == 0)
            {
                using (var foreBrush = new SolidBrush(SystemColors.Window))
                {
                    e.Graphics.FillRectangle(foreBrush, bounds);
                }
            }
            TextRenderer.DrawText(e.Graphics, rej, font, Rectangle.Ceiling(bounds), foreColor, flags); //use Font of the ComboBox! all other parameters are for positioning and alignment
            bounds.Location = new PointF(bounds.Left + bounds.Width, bounds.Top);

            if ((e.State & DrawItemState.Selected) == 0)
            {
                using (var foreBrush = new SolidBrush(Color.WhiteSmoke))
                {
                    e.Graphics.FillRectangle(foreBrush, bounds);
                }
            }
            TextRenderer.DrawText(e.Graphics, vat, font, Rectangle.Ceiling(bounds), foreColor, flags); //use Font of the ComboBox! all other parameters are for positioning and alignment

            e.DrawFocusRectangle();
        }

        private void poz_typ_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every item is 26 px tall whatever the font. `MeasureItem` is raised only when the
            // combo's DrawMode is OwnerDrawVariable.
            e.ItemHeight = 26;
        }
        #endregion

        #region poz_typ_rej
        /// <summary>
        /// Loads VAT register types and reselects `_typ_rej_id`. The handler is detached so this
        /// selection does not run `poz_typ_rej_SelectedValueChanged`, and it is reattached after
        /// the try/catch so it returns even when loading fails.
        /// </summary>
        private void poz_typ_rej_load()
        {
            poz_typ_rej.SelectedValueChanged -= poz_typ_rej_SelectedValueChanged;
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_typ_rej);
                // `zaznaczTyp` is then called with the same id that was just selected here.
                poz_typ_rej.SelectedValue = _typ_rej_id;

                // ustaw aktualny na przyszłosć
                zaznaczTyp(_typ_rej_id);

                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania typów rejestru VAT !\n[" + error.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            poz_typ_rej.SelectedValueChanged += poz_typ_rej_SelectedValueChanged;
        }
        #endregion

        #region poz_typ_ksi

        /// <summary>
        /// Loads posting types with `poz_typ_ksi_SelectedValueChanged` detached, so filling the
        /// list does not act as a user selection.
        /// </summary>
        private void poz_typ_ksi_load()
        {
            poz_typ_ksi.SelectedValueChanged -= poz_typ_ksi_SelectedValueChanged;
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_typ_ksi);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania typów księgowania !\n[" + error.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            poz_typ_ksi.SelectedValueChanged += poz_typ_ksi_SelectedValueChanged;
        }

        #endregion

        #region poz_typ_vat

        /// <summary>
        /// Loads VAT types with the change handler detached; it is reattached after the catch, so
        /// an error does not leave the combo without it.
        /// </summary>
        private void poz_typ_vat_load()
        {
            poz_typ_vat.SelectedValueChanged -= poz_typ_vat_SelectedValueChanged;
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_typ_vat);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów  VAT", error);
            }
            poz_typ_vat.SelectedValueChanged += poz_typ_vat_SelectedValueChanged;
        }
        #endregion

        #region poz_typ_vat_poz
        private void poz_typ_vat_poz_load()
        {
            poz_typ_vat_poz.SelectedValueChanged -= poz_typ_vat_poz_SelectedValueChanged;
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, poz_typ_vat_poz);
                // Wrapping the bound data in a new `BindingSource` gives this combo its own
                // current position, separate from other controls bound to the same list.
                poz_typ_vat_poz.DataSource = new BindingSource(poz_typ_vat_poz.DataSource, null);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów  VAT", error);
            }
            poz_typ_vat_poz.SelectedValueChanged += poz_typ_vat_poz_SelectedValueChanged;
        }
        #endregion

        #region poz_data_wys
        /// <summary>
        /// The issue date is copied to the receipt date, which raises `dtp_data_prz_ValueChanged`
        /// when the value actually differs. The payment date is then shifted by `przesun_data_pla`.
        /// </summary>
        private void dtp_data_wys_ValueChanged(object sender, EventArgs e)
        {
            dtp_data_prz.Value = dtp_data_wys.Value;
            przesun_data_pla();
        }
        #endregion

        #region poz_data_prz
        /// <summary>
        /// Copies the receipt date into the register date, looks up the matching period, and pushes
        /// the date and period onto every entry in `_pozycje`.
        /// </summary>
        private void dtp_data_prz_ValueChanged(object sender, EventArgs e)
        {
            poz_data_ewd.Value = dtp_data_prz.Value;

            DataRowView drv = getOkres(dtp_data_prz.Value);
            poz_okres.SelectedItem = drv;
            foreach (EwidencjaPoz itemPoz in _pozycje)
            {
                itemPoz.DataEwd = poz_data_ewd.Value;
                if (drv != null)
                {
                    itemPoz.Okres = poz_okres.GetItemText(drv);
                    // The period id is taken only when the `ValueMember` column holds a long;
                    // otherwise it is 0. When no period matches, each entry gets id 0 and an empty
                    // name.
                    itemPoz.Okres_id = drv[poz_okres.ValueMember] is long ? (long)drv[poz_okres.ValueMember] : 0;
                }
                else
                {
                    itemPoz.Okres_id = 0;
                    itemPoz.Okres = "";
                }
                // Called once per entry, with the period combo as sender and this handler's own
                // event args.
                poz_getParametryKsiOkres(poz_okres, e, itemPoz);
            }

        }
        #endregion

        #region cmb_waluta
        /// <summary>
        /// Selects currency 1 and calls the change handler by hand, because it is detached during
        /// loading. This sets control visibility and the rate once.
        /// </summary>
        private void cmb_waluta_load()
        {
            cmb_waluta.SelectedValueChanged -= cmb_waluta_SelectedValueChanged;
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, cmb_waluta);
                cmb_waluta.SelectedValue = 1;
                cmb_waluta_SelectedValueChanged(cmb_waluta, EventArgs.Empty);
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania walut", error);
            }
            cmb_waluta.SelectedValueChanged += cmb_waluta_SelectedValueChanged;
        }

        /// <summary>
        /// `cmb_waluta_set` shows or hides the foreign-currency controls. For any currency id above
        /// 1, a rate is fetched for the issue date. Otherwise the rate is reset through the Empty
        /// record, which sets the spinner to 1 for currency 1.
        /// </summary>
        private void cmb_waluta_SelectedValueChanged(object sender, EventArgs e)
        {
            cmb_waluta_set(cmb_waluta.SelectedItem);

            if (cmb_waluta.SelectedValue is long && (long)cmb_waluta.SelectedValue > 1)
            {
                WalutaKurs waluta = Classes.WalutaKurs.Get(this, (long)cmb_waluta.SelectedValue, GetWalutaData());
                num_waluta_kurs_SetValue(waluta);
                lbl_waluta.Text = (cmb_waluta.SelectedItem as System.Data.DataRowView)["symbol"].ToString();
            }
            else
            {
                num_waluta_kurs_SetValue(Classes.WalutaKurs.Empty);
                lbl_waluta.Text = "";
            }
        }

        /// <summary>
        /// Receives the selected item, not an id. The controls are shown only for a `DataRowView`
        /// whose "waluta_id" is not 1; null or any other object hides them. The cast requires
        /// "waluta_id" to hold a non-null long.
        /// </summary>
        private void cmb_waluta_set(object waluta_id)
        {
            if (waluta_id is DataRowView && (long)((DataRowView)waluta_id)["waluta_id"] != 1)
            {
                poz_netto_pln.Visible = true;
                poz_vat_pln.Visible = true;
                poz_brutto_pln.Visible = true;
                lbl_waluta.Visible = true;
                lbl_waluta_pln.Visible = true;
                lbl_waluta.Text = ((DataRowView)waluta_id)["symbol"].ToString();
                lbl_waluta_tabela.Visible = true;
                cmb_waluta_kurs_data.Visible = true;
                lbl_waluta_kurs.Visible = true;
                num_waluta_kurs.Visible = true;
            }
            else
            {
                poz_netto_pln.Visible = false;
                poz_vat_pln.Visible = false;
                poz_brutto_pln.Visible = false;
                lbl_waluta.Visible = false;
                lbl_waluta_pln.Visible = false;
                lbl_waluta_tabela.Visible = false;
                cmb_waluta_kurs_data.Visible = false;
                lbl_waluta_kurs.Visible = false;
                num_waluta_kurs.Visible = false;
            }
        }
        #endregion

        #region cmb_waluta_kurs_data
        private void cmb_waluta_kurs_data_DropDown(object sender, EventArgs e)
        {
            // Posted with `BeginInvoke`, so the close runs after the combo finishes opening; the
            // native list is suppressed and never stays open.
            BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    cmb_waluta_kurs_data.DroppedDown = false;
                                                }));
            // Outside preview mode and only for a currency id above 1, it opens the rate picker at
            // the combo's screen position. It passes the current rate id from `Tag` (0 when none),
            // and the chosen rate comes back through `num_waluta_kurs_SetValue`.
            if (!_czy_podglad &&
                cmb_waluta.SelectedValue is long && (long)cmb_waluta.SelectedValue > 1
                )
            {
                Classes.WalutaKurs.Get(this, cmb_waluta_kurs_data.PointToScreen(Point.Empty),
                    (long)cmb_waluta.SelectedValue, cmb_waluta.Text,
                    num_waluta_kurs.Tag is long ? (long)num_waluta_kurs.Tag : 0,
                    GetWalutaData(),
                    num_waluta_kurs_SetValue);
            }
        }

        /// <summary>
        /// Applies a rate record to the spinner, its `Tag` and the table text without taking the
        /// manual-edit path. The handler is detached while writing, then reattached and called with
        /// this as sender so the recalculation runs exactly once.
        /// </summary>
        private void num_waluta_kurs_SetValue(WalutaKurs kursik)
        {
            num_waluta_kurs.ValueChanged -= num_waluta_kurs_ValueChanged;
            // For null or Empty, the value is forced to 1 only for currency 1. For other
            // currencies the numeric value stays, but `Tag` and the table text are cleared, so the
            // rate is no longer tied to a table entry.
            if (kursik == null || kursik == Classes.WalutaKurs.Empty)
            {
                if (cmb_waluta.SelectedValue is long && (long)cmb_waluta.SelectedValue == 1)
                {
                    num_waluta_kurs.Value = 1;
                }
                num_waluta_kurs.Tag = null;
                cmb_waluta_kurs_data.Text = "";
            }
            else
            {
                num_waluta_kurs.Value = kursik.Kurs;
                num_waluta_kurs.Tag = kursik.Kurs_id;
                cmb_waluta_kurs_data.Text = kursik.Kurs_tabela;
            }
            num_waluta_kurs.ValueChanged += num_waluta_kurs_ValueChanged;
            num_waluta_kurs_ValueChanged(this, EventArgs.Empty);
        }

        private void num_waluta_kurs_ValueChanged(object sender, EventArgs e)
        {
            // A manual edit (sender is the spinner) goes through `SetValue` with Empty, which
            // clears `Tag` and the table text and calls back with this as sender. Only that second
            // call reaches the recalculation below.
            if (sender != this)
            {
                num_waluta_kurs_SetValue(Classes.WalutaKurs.Empty);
                return;
            }
            // Example at rate 4.3215: Netto 100.00 gives 432.15, Vat 23.00 gives 99.39 (from
            // 99.3945), and Brutto 123.00 gives 531.54. `Math.Round` without a mode rounds
            // midpoints to even, so 0.125 becomes 0.12.
            foreach (EwidencjaPoz item in _pozycje)
            {
                // Only visible PLN fields are recomputed, so for currency 1 the PLN amounts are
                // left untouched.
                if (poz_netto_pln.Visible)
                {
                    item.Netto_pln = Math.Round(item.Netto * num_waluta_kurs.Value, 2);
                }
                if (poz_vat_pln.Visible)
                {
                    item.Vat_pln = Math.Round(item.Vat * num_waluta_kurs.Value, 2);
                }
                if (poz_brutto_pln.Visible)
                {
                    item.Brutto_pln = Math.Round(item.Brutto * num_waluta_kurs.Value, 2);
                }
            }
            reloadSelectedPozData();
        }

        private DateTime GetWalutaData()
        {
            // The rate date is the issue date with its time part removed.
            return dtp_data_wys.Value.Date;
        }
        #endregion

        #region data_load
        /// <summary>
        /// Reads the document header and entries. When `_ewdnag_id_copy` is above 0, it reads that
        /// document instead. In copy mode the purchase-document link is not taken, entry ids are
        /// zeroed, and the KSeF number is kept in `_ksefNrCopy`.
        /// </summary>
        private void data_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                long ewdnag_id = _ewdnag_id;
                if (_ewdnag_id_copy > 0) ewdnag_id = _ewdnag_id_copy;
                DataTable ds = SytaVo.SQL.Ewd.EwdZak.pEwdZak_lst_poz(App.SQLConnection, ewdnag_id, 0);

                // Header fields come from the first row only; when no rows return, the controls
                // keep their current values and the entry loop adds nothing.
                if (ds.Rows.Count > 0)
                {
                    txt_symbol.Text = ds.Rows[0].ItemArray[ds.Columns["symbol"].Ordinal].ToString();
                    if (_ewdnag_id_copy == 0)
                    {
                        cmb_dokzak.SelectedItemID = ds.Rows[0].ItemArray[ds.Columns["dokzak_id"].Ordinal] != DBNull.Value ? (long)ds.Rows[0].ItemArray[ds.Columns["dokzak_id"].Ordinal] : 0;
                    }
                    cmb_dokzak.Text = ds.Rows[0].ItemArray[ds.Columns["symbol_dokzak"].Ordinal].ToString();
                    cmb_kasa.SelectedValue = ds.Rows[0].ItemArray[ds.Columns["kasa_id"].Ordinal];
                    if (ds.Rows[0].ItemArray[ds.Columns["pracownik_id"].Ordinal] is long)
                    {
                        cmb_pracownik.SelectedItemID = (long)ds.Rows[0].ItemArray[ds.Columns["pracownik_id"].Ordinal];
                    }
                    // If `dtp_data_wys_ValueChanged` is attached, it overwrites the receipt and
                    // payment dates. Setting those two after the issue date keeps their stored
                    // values.
                    dtp_data_wys.Value = (DateTime)ds.Rows[0].ItemArray[ds.Columns["data_wys"].Ordinal];
                    dtp_data_prz.Value = (DateTime)ds.Rows[0].ItemArray[ds.Columns["data_prz"].Ordinal];
                    cmb_platnosc_typ.SelectedValue = (long)ds.Rows[0].ItemArray[ds.Columns["platnosc_typ_id"].Ordinal];
                    dtp_data_pla.Value = (DateTime)ds.Rows[0].ItemArray[ds.Columns["data_pla"].Ordinal];
                    cmb_kontrahent.SelectedItemID = ds.Rows[0].ItemArray[ds.Columns["kontrahent_id"].Ordinal] != DBNull.Value ? (long)ds.Rows[0].ItemArray[ds.Columns["kontrahent_id"].Ordinal] : 0;
                    cmb_kontrahent.Text = ds.Rows[0].ItemArray[ds.Columns["kontrahent_nazwa"].Ordinal].ToString();

                    txt_kontrahent_adres.Text = ds.Rows[0].ItemArray[ds.Columns["kontrahent_adres"].Ordinal].ToString();
                    txt_kontrahent_nip.Text = ds.Rows[0].ItemArray[ds.Columns["kontrahent_nip"].Ordinal].ToString();
                    txt_kontrahent_pesel.Text = ds.Rows[0].ItemArray[ds.Columns["kontrahent_pesel"].Ordinal].ToString();

                    DataRow drv = ds.Rows[0];
                    cmb_sprzedawca.Text = drv["sprzedawca_nazwa"].ToString();
                    cmb_sprzedawca.SelectedItemID = drv.IsNull("sprzedawca_id") ? 0 : (long)drv["sprzedawca_id"];
                    
                    txt_sprzedawca_adres.Text = drv["sprzedawca_adres"].ToString();
                    txt_sprzedawca_nip.Text = drv["sprzedawca_nip"].ToString();
                    txt_sprzedawca_info.Text = drv["sprzedawca_info"].ToString();

                    // The currency handler is detached so the stored rate is not replaced by a
                    // freshly fetched one. Visibility is then set by calling `cmb_waluta_set`
                    // directly. A null currency id selects 0.
                    cmb_waluta.SelectedValueChanged -= cmb_waluta_SelectedValueChanged;
                    cmb_waluta.SelectedValue = ds.Rows[0].ItemArray[ds.Columns["waluta_id"].Ordinal] != DBNull.Value ? (long)ds.Rows[0].ItemArray[ds.Columns["waluta_id"].Ordinal] : 0;
                    cmb_waluta_set(cmb_waluta.SelectedItem);

                    num_waluta_kurs.Value = (decimal)ds.Rows[0].ItemArray[ds.Columns["kurs"].Ordinal];
                    // `Tag` and the table text are written after `Value` because a value change
                    // routed through `num_waluta_kurs_ValueChanged` as a manual edit clears them.
                    num_waluta_kurs.Tag = ds.Rows[0].ItemArray[ds.Columns["kurs_id"].Ordinal];
                    cmb_waluta_kurs_data.Text = ds.Rows[0].ItemArray[ds.Columns["kurs_tabela"].Ordinal].ToString();

                    cmb_waluta.SelectedValueChanged += cmb_waluta_SelectedValueChanged;

                    num_split_netto.Value = (decimal)drv["split_netto"];
                    num_split_vat.Value = (decimal)drv["split_vat"];
                    num_split_brutto.Value = (decimal)drv["split_brutto"];

                    txt_ksefnr.Text = drv["ksefnr"].ToString();
                    cmb_ksefozn.SelectedValue = drv["ksefozn"];
                    if (_ewdnag_id_copy > 0) _ksefNrCopy = txt_ksefnr.Text;
                }
                // Entries are parsed from the same table. The reference, margin-VAT, MPP and
                // import checkboxes are set from each entry in turn, so the last entry's values
                // remain.
                foreach (EwidencjaPoz poz in EwidencjaPoz.Parse(ds))
                {
                    // Copied entries carry no entry id from the source document.
                    if (_ewdnag_id_copy > 0) poz.EwdPoz_id = 0;
                    if (poz.Odn.HasValue)
                    {
                        chb_odn.Checked = true;
                        cmb_odn.SelectedValue = poz.Odn;
                    }
                    else
                    {
                        chb_odn.Checked = false;
                    }

                    chb_czy_vat_marza.Checked = poz.Czy_vat_marza.HasValue && poz.Czy_vat_marza.Value;

                    // The MPP handler is detached so setting the checkbox during loading does not
                    // run its logic.
                    chb_czy_mpp.CheckedChanged -= chb_czy_mpp_CheckedChanged;
                    chb_czy_mpp.Checked = poz.Czy_mpp.HasValue && poz.Czy_mpp.Value;
                    chb_czy_mpp.CheckedChanged += chb_czy_mpp_CheckedChanged;

                    chb_czy_imp.Checked = poz.Czy_imp.HasValue && poz.Czy_imp.Value;
                    _pozycje.Add(poz);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception error)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", error);
            }
        }
        #endregion

        #region dtg_poz_SelectionChanged
        /// <summary>
        /// Each grid selection change refreshes the selected-entry editors and then the top menu
        /// items.
        /// </summary>
        private void dtg_poz_SelectionChanged(object sender, EventArgs e)
        {
            reloadSelectedPozData();

            OnTopMenuItemsChanged();
        }

        private void dtg_poz_MouseClick(object sender, MouseEventArgs e)
        {
            // On a single right-click, the row under the cursor is selected, and an existing
            // multi-selection is kept if that row is already part of it. A click outside any row
            // clears the selection before the context menu is built.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo info = dtg_poz.HitTest(e.X, e.Y);
                if (info.RowIndex >= 0)
                {
                    if (!dtg_poz.Rows[info.RowIndex].Selected)
                    {
                        dtg_poz.ClearSelection();
                    }
                    dtg_poz.Rows[info.RowIndex].Selected = true;
                }
                else
                {
                    dtg_poz.ClearSelection();
                }

                ContextMenuStrip menu = PrepareContextMenu();

                // The split item is added only when the grid allows adding rows, exactly one
                // non-new row is selected, and its `Typ_vat_id` is 4 or 6.
                if (dtg_poz.AllowUserToAddRows && dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow && 
                   ((dtg_poz.SelectedRows[0].DataBoundItem as EwidencjaPoz).Typ_vat_id == 4 ||
                   (dtg_poz.SelectedRows[0].DataBoundItem as EwidencjaPoz).Typ_vat_id == 6))
                {
                    if (menu.Items.Count > 0)
                    {
                        menu.Items.Add(new ToolStripSeparator());
                    }
                    menu.Items.Add("Podziel po 50%", SytaVo.Properties.Resources.komplet, (ss, ee) =>
                    {
                        // Before sending, the entry takes the header currency and rate. Currency 1
                        // copies the amounts into the PLN fields and sets rate 1 with id 0. Other
                        // currencies use the `Tag` rate id (0 when none) and the spinner value.
                        long fs_waluta_id = 0;
                        if (cmb_waluta.SelectedValue is long)
                        {
                            fs_waluta_id = (long)cmb_waluta.SelectedValue;
                        }
                        long fs_kurs_id = 0;
                        if (num_waluta_kurs.Tag is long) { fs_kurs_id = (long)num_waluta_kurs.Tag; }
                        DDokEwdZak flgSplit = new DDokEwdZak();
                      
                        EwidencjaPoz nextItem = dtg_poz.SelectedRows[0].DataBoundItem as EwidencjaPoz;
                        nextItem.Waluta_id = fs_waluta_id;
                        if (nextItem.Waluta_id == 1)
                        {
                            nextItem.Netto_pln = nextItem.Netto;
                            nextItem.Vat_pln = nextItem.Vat;
                            nextItem.Brutto_pln = nextItem.Brutto;
                            nextItem.Kurs_id = 0;
                            nextItem.Kurs = 1;
                        }
                        else
                        {
                            nextItem.Kurs_id = fs_kurs_id;
                            nextItem.Kurs = num_waluta_kurs.Value;
                        }

                        flgSplit.Add(nextItem);
                        try
                        {
                            Cursor = Cursors.WaitCursor;

                            short err = 0;
                            string msg = "";

                            // `pEwdZakSplit` returns the replacement rows. An err of -100 or below
                            // is a failure: the message (or a default text) is shown and the list
                            // is left untouched. Any other message is shown as information and
                            // processing continues.
                            DataTable ds = SytaVo.SQL.Ewd.EwdZak.pEwdZakSplit(App.SQLConnection, null, flgSplit, ref err, ref msg);
                            if (err <= -100)
                            {
                                Cursor = Cursors.Default;
                                if (string.IsNullOrEmpty(msg))
                                {
                                    msg = "Wystąpił nieznany bład podczas zapisu danych !";
                                }
                                MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (!string.IsNullOrEmpty(msg))
                            {
                                Cursor = Cursors.Default;
                                MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            // The original entry is removed and the returned rows are inserted at
                            // its position in order. An entry at index 2 split into two rows
                            // yields entries at 2 and 3, and later entries move down by one.
                            int older = _pozycje.IndexOf(nextItem);
                            _pozycje.RemoveAt(older);

                            foreach (EwidencjaPoz item in EwidencjaPoz.Parse(ds))
                            {
                                _pozycje.Insert(older, item);
                                older++;
                            }

                            Cursor = Cursors.Default;

                        }
                        catch (Exception error)
                        {
                            Cursor = Cursors.Default;
                            App.OnError(this, "zapisu danych", error);
                        }
                    });
                }

                // The menu is shown at the click point only when it has at least one item.
                if (menu.Items.Count > 0)
                {
                    menu.Show(dtg_poz, e.Location);
                }
            }
        }

        #endregion
    }
}
