/*
 * Drives the line-item grid of the financial document list: it copies the selected item into the
 * edit panel, sums debit (WN) and credit (MA) amounts, builds the grid's right-click menu, marks
 * error rows in red, and turns the grid's placeholder new row into a real data row. Filling the
 * edit panel detaches the panel's change handlers first and reattaches them at the end, so setting
 * the controls does not run those handlers. The hidden X cells of each grid row act as shared
 * state: they hold account parts loaded from the database, so later selections of the same row can
 * skip the lookup.
 */
#pragma warning disable CS1591

namespace SytaVo.Finanse
{
    using SytaVo.Controls;
    using SytaVo.SQL.Finanse;
    using System;
    using System.Windows.Forms;

    public partial class frm_fin_dok_lista : SytaVo.Controls.FormList, IReports.IRaportForm, SytaVo.Controls.SysRunInterface
    {
        #region Pozycje - Events
        /// <summary>
        /// Loads a row into the panel only when exactly one row is selected and it is not the
        /// placeholder new row. In every other case the controls are reset to defaults. The panel
        /// is then editable only when that single selection is the placeholder.
        /// </summary>
        private void dtg_poz_SelectionChanged(object sender, EventArgs e) {
            // This runs before the handlers are detached, whichever branch follows.
            OnTopMenuItemsChanged();

            //remove events
            poz_konto_wn.TextChanged -= poz_konto_wn_TextChanged;
            poz_konto_ma.TextChanged -= poz_konto_ma_TextChanged;
            poz_kwota.ValueChanged -= poz_kwota_ValueChanged;
            poz_kwota_pln.ValueChanged -= poz_kwota_pln_ValueChanged;
            poz_waluta.SelectedValueChanged -= poz_waluta_SelectedValueChanged;
            poz_kurs.ValueChanged -= poz_kurs_ValueChanged;
            poz_ilosc.ValueChanged -= poz_ilosc_ValueChanged;
            poz_opis.TextChanged -= poz_opis_TextChanged;
            poz_identyfikator.TextChanged -= poz_identyfikator_TextChanged;
            poz_data_dok.ValueChanged -= poz_data_dok_ValueChanged;
            poz_data_ope.ValueChanged -= poz_data_ope_ValueChanged;
            poz_czy_zaplata.CheckedChanged -= poz_czy_zaplata_CheckedChanged;
            poz_data_pla.ValueChanged -= poz_data_pla_ValueChanged;
            poz_czy_rozrach_skip.CheckedChanged -= poz_czy_rozrach_skip_CheckedChanged;

            // Starts as true, so any path that does not decide otherwise leaves the panel locked.
            var readOnly = true;
            if (dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow) {
                var row = dtg_poz.SelectedRows[0];
                // ORed over both the WN and MA lookups, so an account on either side that is
                // quantity-based shows the quantity field.
                var czy_ilosc = false;

                // Both account boxes are cleared from index 0, so no parts from the previously
                // selected row remain before the new ones are added.
                poz_konto_wn.DeletePartsFromIndex(0);
                poz_konto_ma.DeletePartsFromIndex(0);
                // Three sources are tried in order: the cached parts array in the hidden X cell,
                // then a database lookup by account id, then the plain text of the display cell.
                if (row.Cells[dtg_poz_konto_wn_X.Index].Value != null) {
                    //x1-x10
                    foreach (Controls.TextBoxKonto.TextBoxKontoItem item in (Controls.TextBoxKonto.TextBoxKontoItem[])row.Cells[dtg_poz_konto_wn_X.Index].Value) {
                        // Entries in the cached array can be null, because levels whose id was
                        // zero were never set. Those entries are skipped.
                        if (item != null)
                            poz_konto_wn.AddPart(item);
                    }
                    // In the cached branch the quantity flag comes from the row's own cell instead
                    // of the database. A non-bool value such as DBNull leaves the flag unchanged.
                    if (row.Cells[dtg_poz_czy_ilosc.Index].Value is bool)
                        czy_ilosc |= (bool)row.Cells[dtg_poz_czy_ilosc.Index].Value;
                } else if (row.Cells[dtg_poz_konto_wn_id.Index].Value is Int64) {
                    //id
                    try {
                        // The wait cursor covers the database round trip. It is reset both after
                        // success and in the catch.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        var dt = FinKonto.pFinKontoGetX(App.SQLConnection, (Int64)row.Cells[dtg_poz_konto_wn_id.Index].Value);
                        // Exactly one row is expected. A result of zero or two rows throws into
                        // the catch, which shows a message box and leaves the WN box without
                        // parts.
                        if (dt.Rows.Count != 1) throw new Exception("Procedura pFinKontoGetX zwróciła nieprawidłową liczbe wierszy - " + dt.Rows.Count);
                        // Columns konto0_id through konto9_id map to part indexes 0 through 9, and
                        // a zero id means that level is absent. For example, konto0_id=12,
                        // konto1_id=0 and konto2_id=40 set only parts 0 and 2.
                        if ((Int64)dt.Rows[0]["konto0_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto0_id"], 0);
                        if ((Int64)dt.Rows[0]["konto1_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto1_id"], 1);
                        if ((Int64)dt.Rows[0]["konto2_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto2_id"], 2);
                        if ((Int64)dt.Rows[0]["konto3_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto3_id"], 3);
                        if ((Int64)dt.Rows[0]["konto4_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto4_id"], 4);
                        if ((Int64)dt.Rows[0]["konto5_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto5_id"], 5);
                        if ((Int64)dt.Rows[0]["konto6_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto6_id"], 6);
                        if ((Int64)dt.Rows[0]["konto7_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto7_id"], 7);
                        if ((Int64)dt.Rows[0]["konto8_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto8_id"], 8);
                        if ((Int64)dt.Rows[0]["konto9_id"] != 0) poz_konto_wn.SetPartByKontoX((Int64)dt.Rows[0]["konto9_id"], 9);
                        czy_ilosc |= (bool)dt.Rows[0]["czy_ilosciowe"];

                        // The loaded parts are cached in the hidden X cell, so the next time this
                        // row is selected it takes the first branch and makes no database call.
                        row.Cells[dtg_poz_konto_wn_X.Index].Value = poz_konto_wn._parts.Clone();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    } catch (Exception ex) {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // The error is only shown to the user. The method goes on and still loads
                        // the rest of the row and the MA account.
                        System.Windows.Forms.MessageBox.Show(this, "Wystąpił błąd podczas pobierania konto WN !" + Environment.NewLine + ex.Message, "Konto", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                } else {
                    //tekst
                    poz_konto_wn.Text = row.Cells[dtg_poz_konto_wn.Index].Value.ToString();
                }

                // The MA side repeats the same three-way lookup using the konto_ma cells. It does
                // not depend on how the WN lookup ended.
                if (row.Cells[dtg_poz_konto_ma_X.Index].Value != null) {
                    //x1-x10
                    foreach (Controls.TextBoxKonto.TextBoxKontoItem item in (Controls.TextBoxKonto.TextBoxKontoItem[])row.Cells[dtg_poz_konto_ma_X.Index].Value) {
                        if (item != null)
                            poz_konto_ma.AddPart(item);
                    }
                    if (row.Cells[dtg_poz_czy_ilosc.Index].Value is bool)
                        czy_ilosc |= (bool)row.Cells[dtg_poz_czy_ilosc.Index].Value;
                } else if (row.Cells[dtg_poz_konto_ma_id.Index].Value is Int64) {
                    //id
                    try {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        var dt = FinKonto.pFinKontoGetX(App.SQLConnection, (Int64)row.Cells[dtg_poz_konto_ma_id.Index].Value);
                        if (dt.Rows.Count != 1) throw new Exception("Procedura pFinKontoGetX zwróciła nieprawidłową liczbe wierszy - " + dt.Rows.Count);
                        if ((Int64)dt.Rows[0]["konto0_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto0_id"], 0);
                        if ((Int64)dt.Rows[0]["konto1_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto1_id"], 1);
                        if ((Int64)dt.Rows[0]["konto2_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto2_id"], 2);
                        if ((Int64)dt.Rows[0]["konto3_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto3_id"], 3);
                        if ((Int64)dt.Rows[0]["konto4_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto4_id"], 4);
                        if ((Int64)dt.Rows[0]["konto5_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto5_id"], 5);
                        if ((Int64)dt.Rows[0]["konto6_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto6_id"], 6);
                        if ((Int64)dt.Rows[0]["konto7_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto7_id"], 7);
                        if ((Int64)dt.Rows[0]["konto8_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto8_id"], 8);
                        if ((Int64)dt.Rows[0]["konto9_id"] != 0) poz_konto_ma.SetPartByKontoX((Int64)dt.Rows[0]["konto9_id"], 9);
                        czy_ilosc |= (bool)dt.Rows[0]["czy_ilosciowe"];

                        row.Cells[dtg_poz_konto_ma_X.Index].Value = poz_konto_ma._parts.Clone();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    } catch (Exception ex) {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.MessageBox.Show(this, "Wystąpił błąd podczas pobierania konto MA !" + Environment.NewLine + ex.Message, "Konto", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                } else {
                    //tekst
                    poz_konto_ma.Text = row.Cells[dtg_poz_konto_ma.Index].Value.ToString();
                }

                // A non-decimal cell value, for example DBNull on an empty cell, is shown as 0
                // instead of failing the cast.
                poz_kwota.Value = (row.Cells[dtg_poz_kwota.Index].Value is decimal) ? (decimal)row.Cells[dtg_poz_kwota.Index].Value : 0;
                poz_kwota_pln.Value = (row.Cells[dtg_poz_kwota_pln.Index].Value is decimal) ? (decimal)row.Cells[dtg_poz_kwota_pln.Index].Value : 0;
                poz_kurs.Value = (row.Cells[dtg_poz_kurs.Index].Value is decimal) ? (decimal)row.Cells[dtg_poz_kurs.Index].Value : 0;
                poz_ilosc.Value = (row.Cells[dtg_poz_ilosc.Index].Value is decimal) ? (decimal)row.Cells[dtg_poz_ilosc.Index].Value : 0;
                // The quantity field and its label are visible only when either account was
                // flagged as quantity-based.
                poz_ilosc.Visible = czy_ilosc;
                lbl_poz_ilosc.Visible = czy_ilosc;
                // The combo is set from the row's currency id. poz_waluta_set is called only when
                // the combo's resulting value is an Int64.
                poz_waluta.SelectedValue = row.Cells[dtg_poz_waluta_id.Index].Value;
                if (poz_waluta.SelectedValue is Int64)
                    poz_waluta_set((Int64)poz_waluta.SelectedValue, false);
                poz_opis.Text = row.Cells[dtg_poz_opis.Index].Value.ToString();
                poz_identyfikator.Text = row.Cells[dtg_poz_identyfikator.Index].Value.ToString();
                // Unlike the amounts, the dates and flags are cast without a type check, so these
                // cells must hold DateTime and bool values.
                poz_data_dok.Value = (DateTime)row.Cells[dtg_poz_data_dok.Index].Value;
                poz_data_ope.Value = (DateTime)row.Cells[dtg_poz_data_ope.Index].Value;
                poz_czy_zaplata.Checked = (bool)row.Cells[dtg_poz_czy_zaplata.Index].Value;
                poz_data_pla.Value = (DateTime)row.Cells[dtg_poz_data_pla.Index].Value;
                lbl_poz_blad_info.Text = row.Cells[dtg_poz_blad_info.Index].Value.ToString();
                poz_czy_rozrach_skip.Checked = (bool)row.Cells[dtg_poz_czy_rozrch_skip.Index].Value;
                // Shows the modification time in the short "g" date-time format, with the
                // modifying user's name on the next line.
                lbl_poz_data_usr_mod.Text = ((DateTime)row.Cells[dtg_poz_data_mod.Index].Value).ToString("g") + Environment.NewLine + row.Cells[dtg_poz_usr_mod.Index].Value.ToString();

                // For a loaded row, whether the panel is editable is decided per row by
                // dtg_poz_rowReadOnly.
                readOnly = dtg_poz_rowReadOnly(row);

            } else {
                // With no single existing row selected, the accounts are emptied, the numbers are
                // zeroed and all three dates become today.
                poz_konto_wn.DeletePartsFromIndex(0);
                poz_konto_ma.DeletePartsFromIndex(0);
                poz_kwota.Value = 0;
                poz_kwota_pln.Value = 0;
                poz_kurs.Value = 0;
                poz_ilosc.Value = 0;
                poz_ilosc.Visible = false;
                lbl_poz_ilosc.Visible = false;
                poz_waluta.SelectedValue = dtg_poz_waluta_id.DefaultCellStyle.NullValue;
                poz_opis.Text = "";
                poz_identyfikator.Text = "";
                poz_data_dok.Value = DateTime.Today;
                poz_data_ope.Value = DateTime.Today;
                poz_czy_zaplata.Checked = false;
                poz_data_pla.Value = DateTime.Today;
                lbl_poz_blad_info.Text = "";
                poz_czy_rozrach_skip.Checked = false;
                lbl_poz_data_usr_mod.Text = "";

                // Short-circuit order matters: with zero or several rows selected the first test
                // already yields true, and SelectedRows[0] is never read. Only a lone placeholder
                // row gives false.
                readOnly = dtg_poz.SelectedRows.Count != 1 || !dtg_poz.SelectedRows[0].IsNewRow;
            }

            // Text and number controls use ReadOnly, while the date pickers and checkboxes are
            // locked through Enabled with the inverted flag.
            poz_konto_wn.ReadOnly = readOnly;
            poz_konto_ma.ReadOnly = readOnly;
            poz_kwota_pln.ReadOnly = readOnly;
            poz_kwota.ReadOnly = readOnly;
            poz_kurs.ReadOnly = readOnly;
            poz_ilosc.ReadOnly = readOnly;
            poz_waluta.ReadOnly = readOnly;
            poz_opis.ReadOnly = readOnly;
            poz_identyfikator.ReadOnly = readOnly;
            poz_data_dok.Enabled = !readOnly;
            poz_data_ope.Enabled = !readOnly;
            poz_czy_zaplata.Enabled = !readOnly;
            poz_data_pla.Enabled = !readOnly;
            poz_czy_rozrach_skip.Enabled = !readOnly;

            //add events
            poz_konto_wn.TextChanged += poz_konto_wn_TextChanged;
            poz_konto_ma.TextChanged += poz_konto_ma_TextChanged;
            poz_kwota.ValueChanged += poz_kwota_ValueChanged;
            poz_kwota_pln.ValueChanged += poz_kwota_pln_ValueChanged;
            poz_waluta.SelectedValueChanged += poz_waluta_SelectedValueChanged;
            poz_kurs.ValueChanged += poz_kurs_ValueChanged;
            poz_ilosc.ValueChanged += poz_ilosc_ValueChanged;
            poz_opis.TextChanged += poz_opis_TextChanged;
            poz_identyfikator.TextChanged += poz_identyfikator_TextChanged;
            poz_data_dok.ValueChanged += poz_data_dok_ValueChanged;
            poz_data_ope.ValueChanged += poz_data_ope_ValueChanged;
            poz_czy_zaplata.CheckedChanged += poz_czy_zaplata_CheckedChanged;
            poz_data_pla.ValueChanged += poz_data_pla_ValueChanged;
            poz_czy_rozrach_skip.CheckedChanged += poz_czy_rozrach_skip_CheckedChanged;
        }
        #endregion

        #region Pozycje - other
        /// <summary>
        /// Fills six labels with WN and MA totals, each also split into balance (_b) and
        /// off-balance (_p) parts. When the sender is the item grid, the totals come from that
        /// grid's rows. Otherwise they come from the stored totals of the documents selected in
        /// dtg_lista.
        /// </summary>
        private void CalculatePozSuma(object sender) {
            //suma wn/ma
            decimal sum_wn = 0;
            decimal sum_ma = 0;
            decimal sum_wn_b = 0;
            decimal sum_ma_b = 0;
            decimal sum_wn_p = 0;
            decimal sum_ma_p = 0;
            if (sender == dtg_poz) {
                foreach (DataGridViewRow row in dtg_poz.Rows) {
                    if (row.IsNewRow) continue;
                    // A row counts toward a side only when its account text for that side is
                    // non-empty. A row with both accounts counts its amount on both sides: an
                    // amount of 100 with WN and MA filled gives sum_wn=100 and sum_ma=100.
                    if (!string.IsNullOrEmpty(row.Cells[dtg_poz_konto_ma.Index].Value.ToString())) {
                        // The amount cell is cast directly, so every row with an account on this
                        // side must hold a decimal amount.
                        sum_ma += (decimal)row.Cells[dtg_poz_kwota.Index].Value;
                        // The balance/off-balance split happens only when the flag cell holds a
                        // bool. Otherwise the amount counts only toward the side total, so _b plus
                        // _p can be less than that total.
                        if (row.Cells[dtg_poz_czy_pozabilans_ma.Index].Value is bool) {
                            if ((bool)row.Cells[dtg_poz_czy_pozabilans_ma.Index].Value)
                                sum_ma_p += (decimal)row.Cells[dtg_poz_kwota.Index].Value;
                            else
                                sum_ma_b += (decimal)row.Cells[dtg_poz_kwota.Index].Value;
                        }
                    }
                    if (!string.IsNullOrEmpty(row.Cells[dtg_poz_konto_wn.Index].Value.ToString())) {
                        sum_wn += (decimal)row.Cells[dtg_poz_kwota.Index].Value;
                        if (row.Cells[dtg_poz_czy_pozabilans_wn.Index].Value is bool) {
                            if ((bool)row.Cells[dtg_poz_czy_pozabilans_wn.Index].Value)
                                sum_wn_p += (decimal)row.Cells[dtg_poz_kwota.Index].Value;
                            else
                                sum_wn_b += (decimal)row.Cells[dtg_poz_kwota.Index].Value;
                        }
                    }
                }
            } else {
                // Each selected document adds its six stored totals. For example, two documents
                // with suma_wn 50 and 70 give sum_wn=120.
                foreach (DataGridViewRow row in dtg_lista.SelectedRows) {
                    sum_ma += (decimal)row.Cells[dtg_lista_suma_ma.Index].Value;
                    sum_wn += (decimal)row.Cells[dtg_lista_suma_wn.Index].Value;
                    sum_ma_b += (decimal)row.Cells[dtg_lista_suma_ma_b.Index].Value;
                    sum_wn_b += (decimal)row.Cells[dtg_lista_suma_wn_b.Index].Value;
                    sum_ma_p += (decimal)row.Cells[dtg_lista_suma_ma_p.Index].Value;
                    sum_wn_p += (decimal)row.Cells[dtg_lista_suma_wn_p.Index].Value;
                }
            }
            // A zero total shows as an empty label. Other totals use "N2": two decimals with
            // culture group separators.
            lbl_suma_wn.Text = sum_wn != 0 ? sum_wn.ToString("N2") : "";
            lbl_suma_ma.Text = sum_ma != 0 ? sum_ma.ToString("N2") : "";
            // The split labels are tied to their side's total, not to their own value. With
            // sum_wn=100 and sum_wn_p=0 the WN off-balance label shows "0.00". With sum_wn=0 all
            // three WN labels are blank.
            lbl_suma_wn_b.Text = sum_wn != 0 ? sum_wn_b.ToString("N2") : "";
            lbl_suma_ma_b.Text = sum_ma != 0 ? sum_ma_b.ToString("N2") : "";
            lbl_suma_wn_p.Text = sum_wn != 0 ? sum_wn_p.ToString("N2") : "";
            lbl_suma_ma_p.Text = sum_ma != 0 ? sum_ma_p.ToString("N2") : "";
        }
        #endregion

        /// <summary>
        /// Any click focuses the grid, but only a single right-click builds the menu.
        /// Right-clicking an unselected row replaces the selection, while right-clicking an already
        /// selected row keeps a multi-row selection.
        /// </summary>
        private void dtg_poz_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            dtg_poz.Select();
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1) {
                var hti = dtg_poz.HitTest(e.X, e.Y);
                //jeżeli kliknięto na wiersz to go zaznacz
                if (hti.RowIndex >= 0) {
                    if (!dtg_poz.Rows[hti.RowIndex].Selected) dtg_poz.ClearSelection();
                    dtg_poz.Rows[hti.RowIndex].Selected = true;
                }

                // Menu building starts from the items returned by PrepareContextMenu. Separators
                // are added only when items already exist, so the menu never opens with a
                // separator.
                var cms = PrepareContextMenu();

                //edycja
                if (dtg_lista.SelectedRows.Count == 1 && (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0 && dtg_poz.SelectedRows.Count > 0) {
                    if (cms.Items.Count > 0) cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());

                    // The label and icon offer the opposite of the current flag: a paid row offers
                    // "NIE" and an unpaid one offers "TAK". The placeholder new row is treated as
                    // unpaid. The item is enabled only for a single existing row.
                    cms.Items.Add("Ustaw: Czy zapłata = " + ((dtg_poz.SelectedRows[0].IsNewRow == false && (bool)dtg_poz.SelectedRows[0].Cells[dtg_poz_czy_zaplata.Index].Value == true) ? "NIE" : "TAK"), (dtg_poz.SelectedRows[0].IsNewRow == false && (bool)dtg_poz.SelectedRows[0].Cells[dtg_poz_czy_zaplata.Index].Value == true) ? Properties.Resources.money_delete : Properties.Resources.money_add, delegate (object ss, EventArgs ee) {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        System.Data.SqlClient.SqlTransaction transaction = null;
                        try {
                            transaction = App.SQLConnection.BeginTransaction();
                            // Sends the negated flag together with the current user name, inside
                            // its own transaction.
                            FinDok.pFinDokPozCzyZaplata(App.SQLConnection, transaction, (Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_findok_id.Index].Value, (Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_findokpoz_id.Index].Value, (bool)dtg_poz.SelectedRows[0].Cells[dtg_poz_czy_zaplata.Index].Value == false, PS_Usr.Nazwa);
                            transaction.Commit();
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        } catch (Exception ex) {
                            // A failure during rollback is swallowed, so App.OnError reports the
                            // original exception.
                            if (transaction != null) try {
                                    transaction.Rollback();
                                } catch { }
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            App.OnError(this, "zapisu danych", ex);
                        }
                        // The reload runs after both success and failure, so the grid shows the
                        // database state. It uses the ids of the row that is still selected.
                        dtg_poz_load((Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_findok_id.Index].Value, (Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_findokpoz_id.Index].Value);
                    }).Enabled = dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow;

                    if (cms.Items.Count > 0) cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());

                    // Inserts a new row into the DataTable at the position of the selected row.
                    // The selected row moves down, and the same grid index then refers to the new
                    // row, which is selected and marked not dirty before item numbers are
                    // recalculated. This works only when grid order matches table order, hence the
                    // enable condition requiring no sort or a sort by nrpoz.
                    cms.Items.Add("Wstaw powyżej", Properties.Resources.Go_forward, delegate (object ss, EventArgs ee) {
                        var selRow = dtg_poz.SelectedRows[0].Index;
                        var dt = dtg_poz.DataSource as System.Data.DataTable;
                        var drNew = dtg_poz_CreateNewRow();
                        dt.Rows.InsertAt(drNew, dt.Rows.IndexOf((dtg_poz.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row));
                        dtg_poz.ClearSelection();
                        dtg_poz.Rows[selRow].Selected = true;
                        dtg_poz[dtg_poz_dirty.Index, selRow].Value = false;
                        dtg_poz.CurrentCell = dtg_poz[dtg_poz_konto_wn.Index, selRow];
                        dtg_poz_RecalculateNrPoz();
                    }).Enabled = dtg_poz.SelectedRows.Count == 1 && !dtg_poz.SelectedRows[0].IsNewRow && (dtg_poz.SortedColumn == null || dtg_poz.SortedColumn == dtg_poz_nrpoz);

                    // Moving rows is allowed only when every existing row has a positive item id
                    // and the grid is unsorted or sorted by nrpoz.
                    var gridSortAllowed = true;
                    foreach (System.Windows.Forms.DataGridViewRow row in dtg_poz.Rows) gridSortAllowed &= row.IsNewRow || (Int64)row.Cells[dtg_poz_findokpoz_id.Index].Value > 0;
                    gridSortAllowed &= dtg_poz.SortedColumn == null || dtg_poz.SortedColumn == dtg_poz_nrpoz;

                    // Enabled only when the first selected row is below the top row and is not the
                    // placeholder.
                    cms.Items.Add("Przesuń w górę", Properties.Resources.up03, delegate {
                        // After confirmation, each selected item is moved one step in the
                        // database, with true for up. All moves share one transaction, so any
                        // failure rolls them all back.
                        if (MessageBox.Show("Czy na pewno przesunąć wybrane dokumenty w górę ?", "Dowody księgowe", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            System.Data.SqlClient.SqlTransaction transaction = null;
                            try {
                                transaction = App.SQLConnection.BeginTransaction();

                                foreach (DataGridViewRow row in dtg_poz.SelectedRows) {
                                    FinDok.pFinDokPozSort(App.SQLConnection, transaction, (Int64)row.Cells[dtg_poz_findokpoz_id.Index].Value, true);
                                }

                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                transaction.Commit();
                            } catch (Exception ex) {
                                if (transaction != null) try {
                                        transaction.Rollback();
                                    } catch { }
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd przesuwania dokumentów!\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            // For a single selection, the id of the row above is read before
                            // reloading, and then both affected rows are reloaded by item id.
                            // Several selected rows reload the whole document instead. The final
                            // sort by nrpoz makes the grid show the new order.
                            if (dtg_poz.SelectedRows.Count == 1) {
                                //zaznacz poprzedni
                                var idPoz = (Int64)dtg_poz[dtg_poz_findokpoz_id.Index, dtg_poz.SelectedRows[0].Index - 1].Value;
                                dtg_poz_load(0, (Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_findokpoz_id.Index].Value);
                                dtg_poz_load(0, idPoz);
                            } else {
                                dtg_poz_load((Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_findok_id.Index].Value);
                            }

                            dtg_poz.Sort(dtg_poz_nrpoz, System.ComponentModel.ListSortDirection.Ascending);
                        }
                    }).Enabled = gridSortAllowed && dtg_poz.SelectedRows[0].Index > 0 && !dtg_poz.SelectedRows[0].IsNewRow;
                    // Mirror of the move up item, passing false to pFinDokPozSort. For a single
                    // selection, the neighbour refreshed is the row below.
                    var itmDown = cms.Items.Add("Przesuń w dół", Properties.Resources.down03, delegate {
                        if (MessageBox.Show("Czy na pewno przesunąć wybrane dokumenty w dół ?", "Dowody księgowe", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            System.Data.SqlClient.SqlTransaction transaction = null;
                            try {
                                transaction = App.SQLConnection.BeginTransaction();

                                foreach (DataGridViewRow row in dtg_poz.SelectedRows) {
                                    FinDok.pFinDokPozSort(App.SQLConnection, transaction, (Int64)row.Cells[dtg_poz_findokpoz_id.Index].Value, false);
                                }

                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                transaction.Commit();
                            } catch (Exception ex) {
                                if (transaction != null) try {
                                        transaction.Rollback();
                                    } catch { }
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd przesuwania dokumentów!\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            if (dtg_poz.SelectedRows.Count == 1) {
                                //zaznacz następny
                                var idPoz = (Int64)dtg_poz[dtg_poz_findokpoz_id.Index, dtg_poz.SelectedRows[0].Index + 1].Value;
                                dtg_poz_load(0, (Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_findokpoz_id.Index].Value);
                                dtg_poz_load(0, idPoz);
                            } else {
                                dtg_poz_load((Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_findok_id.Index].Value);
                            }

                            dtg_poz.Sort(dtg_poz_nrpoz, System.ComponentModel.ListSortDirection.Ascending);
                        }
                    });
                    // The selected row must be above the last data row. With the placeholder at
                    // index 5, rows 0 to 4 hold data, so the index must be below 4.
                    itmDown.Enabled = (gridSortAllowed && dtg_poz.SelectedRows[0].Index < (dtg_poz.AllowUserToAddRows ? dtg_poz.NewRowIndex - 1 : dtg_poz.Rows.Count - 2) && !dtg_poz.SelectedRows[0].IsNewRow);

                    if (cms.Items.Count > 0) cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());

                    // The last group of the menu is the submenu built by fin_automat_get_menu for
                    // this grid.
                    cms.Items.Add(fin_automat_get_menu(dtg_poz));
                }

                cms.Show(dtg_poz, e.Location);
            }
        }

        /// <summary>
        /// Double-clicking a row selects only that row and raises EditItemClick if it has
        /// subscribers. Double-clicks on headers or empty space give RowIndex -1 and are ignored.
        /// </summary>
        private void dtg_poz_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            var hti = dtg_poz.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0) {
                dtg_poz.ClearSelection();
                dtg_poz.Rows[hti.RowIndex].Selected = true;
                //edycja
                if (EditItemClick != null) EditItemClick(this, e);
            }
        }

        /// <summary>
        /// After the shared row painting, rows whose blad cell is true are drawn in red italic.
        /// Rows with a non-bool value there keep their current style.
        /// </summary>
        private void dtg_poz_RowPrePaint(object sender, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e) {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            if (dtg_poz[dtg_poz_blad.Index, e.RowIndex].Value is bool && (bool)dtg_poz[dtg_poz_blad.Index, e.RowIndex].Value) {
                dtg_poz.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(dtg_poz.Font, System.Drawing.FontStyle.Italic);
                dtg_poz.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Returns the row to edit. An existing selection is returned as is, while the placeholder
        /// new row is first replaced by a real DataTable row, which is selected. Returns null
        /// unless exactly one row is selected.
        /// </summary>
        private System.Windows.Forms.DataGridViewRow checkForNewRow() {
            if (dtg_poz.SelectedRows.Count == 1) {
                //dodawanie nowego dokumentu do pustej listy
                if (dtg_poz.SelectedRows[0].IsNewRow) {
                    // SelectionChanged is detached while the row is swapped, so the edit panel is
                    // not reloaded halfway through. It is reattached before returning.
                    dtg_poz.SelectionChanged -= dtg_poz_SelectionChanged;
                    var idx = dtg_poz.SelectedRows[0].Index;
                    var drNew = dtg_poz_CreateNewRow();
                    // The pending edit on the placeholder is cancelled before the real row is
                    // added to the table.
                    dtg_poz.CancelEdit();
                    (dtg_poz.DataSource as System.Data.DataTable).Rows.Add(drNew);
                    // The grid row bound to the new DataRow is searched for, because under sorting
                    // it need not be at the placeholder's index. If no match is found, idx keeps
                    // the placeholder index.
                    foreach (DataGridViewRow r in dtg_poz.Rows) {
                        if (r.DataBoundItem is System.Data.DataRowView
                            && (r.DataBoundItem as System.Data.DataRowView).Row == drNew) {
                            idx = r.Index;
                        }
                    }
                    dtg_poz.ClearSelection();
                    dtg_poz.Rows[idx].Selected = true;
                    // This row is marked dirty, unlike the row from "Wstaw powyżej", which starts
                    // as not dirty.
                    dtg_poz[dtg_poz_dirty.Index, idx].Value = true;
                    dtg_poz.CurrentCell = dtg_poz[dtg_poz_konto_wn.Index, idx];
                    dtg_poz.SelectionChanged += dtg_poz_SelectionChanged;
                    return dtg_poz.Rows[idx];
                }
                return dtg_poz.SelectedRows[0];
            }
            return null;
        }
    }
}
