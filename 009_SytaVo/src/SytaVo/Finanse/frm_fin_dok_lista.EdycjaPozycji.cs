/*
 * Edits the lines of the financial document selected in dtg_lista, shown in the dtg_poz grid,
 * through a panel of poz_* editor controls. Each editor handler writes its value into the row
 * returned by checkForNewRow and sets that row's hidden dirty cell. The row is saved only when the
 * user leaves it: dtg_poz_RowLeave sends it to pFinDokPoz inside a transaction and then reloads
 * the grid. New rows come from dtg_poz_CreateNewRow, which the drag-and-drop handlers also use,
 * and which copies defaults from the line above or from the selected document. Currency and rate
 * follow the accounts' parts through getWaluta and getKurs, and handlers are detached while
 * controls are set from code so that no row is marked dirty by accident.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    public partial class frm_fin_dok_lista : SytaVo.Controls.FormList, IReports.IRaportForm, SytaVo.Controls.SysRunInterface
    {
        /// <summary>
        /// Returns a DataRow built from dtg_poz's table schema but not added to it, so the caller
        /// must add it. Along the way the identifier, date and payment controls are set to the
        /// values the new line inherits. Every branch reads dtg_lista.SelectedRows[0], so a
        /// document row must be selected before this is called.
        /// </summary>
        private DataRow dtg_poz_CreateNewRow()
        {
            // Index of the single selected line, or -1. If line index 3 is selected, values are
            // copied from line index 2; if index 0 is selected or there is no single selection,
            // they come from the selected document in dtg_lista.
            int row_mem = (dtg_poz.SelectedRows.Count == 1) ? dtg_poz.SelectedRows[0].Index : -1;

            DataRow row = (dtg_poz.DataSource as DataTable).NewRow();

            // An identifier the user already typed is kept; it is only prefilled when the box is
            // empty.
            if (string.IsNullOrEmpty(poz_identyfikator.Text))
            {
                // Detached so that setting Text from code does not run
                // poz_identyfikator_TextChanged, which would write into the current grid row and
                // mark it dirty. The same detach and reattach pattern wraps each date and the
                // checkbox below.
                poz_identyfikator.TextChanged -= poz_identyfikator_TextChanged;
                if (row_mem > 0)
                {
                    poz_identyfikator.Text = dtg_poz[dtg_poz_identyfikator.Index, row_mem - 1].Value.ToString();
                }
                else
                {
                    poz_identyfikator.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_identyfikator.Index].Value.ToString();
                }
                poz_identyfikator.TextChanged += poz_identyfikator_TextChanged;
            }
            poz_data_dok.ValueChanged -= poz_data_dok_ValueChanged;
            if (row_mem > 0)
            {
                poz_data_dok.Value = (DateTime)dtg_poz[dtg_poz_data_dok.Index, row_mem - 1].Value;
            }
            else
            {
                poz_data_dok.Value = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_dok.Index].Value;
            }
            poz_data_dok.ValueChanged += poz_data_dok_ValueChanged;

            poz_data_ope.ValueChanged -= poz_data_ope_ValueChanged;
            if (row_mem > 0)
            {
                poz_data_ope.Value = (DateTime)dtg_poz[dtg_poz_data_ope.Index, row_mem - 1].Value;
            }
            else
            {
                poz_data_ope.Value = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_ope.Index].Value;
            }
            poz_data_ope.ValueChanged += poz_data_ope_ValueChanged;

            // With no earlier line, this date is seeded from the document's dtg_lista_data_ope
            // cell.
            poz_data_pla.ValueChanged -= poz_data_pla_ValueChanged;
            if (row_mem > 0)
            {
                poz_data_pla.Value = (DateTime)dtg_poz[dtg_poz_data_pla.Index, row_mem - 1].Value;
            }
            else
            {
                poz_data_pla.Value = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_ope.Index].Value;
            }
            poz_data_pla.ValueChanged += poz_data_pla_ValueChanged;

            poz_czy_zaplata.CheckedChanged -= poz_czy_zaplata_CheckedChanged;
            // The payment flag always comes from the document, never from the previous line.
            poz_czy_zaplata.Checked = (bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_zaplata.Index].Value;
            poz_czy_zaplata.CheckedChanged += poz_czy_zaplata_CheckedChanged;

            // An id of 0 marks a line not yet stored. dtg_poz_RowLeave passes it by ref to
            // pFinDokPoz and writes back the id returned, and it removes clean rows whose id is
            // still 0.
            row[dtg_poz_findokpoz_id.DataPropertyName] = (long)0;
            if (dtg_lista.SelectedRows.Count == 1)
            {
                row[dtg_poz_findok_id.DataPropertyName] = dtg_lista.SelectedRows[0].Cells[dtg_lista_findok_id.Index].Value;
            }
            else
            {
                row[dtg_poz_findok_id.DataPropertyName] = (long)0;
            }
            // Numbers the line after the selected one, so a selection at index 2 gives 3. With no
            // single selection it gets the current row count. dtg_poz_RecalculateNrPoz renumbers
            // all lines after an insert, and the save reads this cell as a short.
            row[dtg_poz_nrpoz.DataPropertyName] = (short)(dtg_poz.SelectedRows.Count == 1 ? dtg_poz.SelectedRows[0].Index + 1 : dtg_poz.Rows.Count);
            row[dtg_poz_ilosc.DataPropertyName] = 0M;
            row[dtg_poz_kwota.DataPropertyName] = 0M;
            row[dtg_poz_kwota_pln.DataPropertyName] = 0M;
            row[dtg_poz_czy_rozrch_skip.DataPropertyName] = false;
            // Currency id and name start as the columns' DefaultCellStyle.NullValue, with amounts
            // at 0 and rate 1 so the PLN amount equals the amount.
            row[dtg_poz_waluta_id.DataPropertyName] = dtg_poz_waluta_id.DefaultCellStyle.NullValue;
            row[dtg_poz_waluta.DataPropertyName] = dtg_poz_waluta.DefaultCellStyle.NullValue;
            row[dtg_poz_kurs.DataPropertyName] = 1M;
            row[dtg_poz_opis.DataPropertyName] = "";
            row[dtg_poz_identyfikator.DataPropertyName] = poz_identyfikator.Text;
            // The booking date is always the document's, while the other dates come from the
            // editor controls set above.
            row[dtg_poz_data_ksi.DataPropertyName] = dtg_lista.SelectedRows[0].Cells[dtg_lista_data_ksi.Index].Value;
            row[dtg_poz_data_dok.DataPropertyName] = poz_data_dok.Value;
            row[dtg_poz_data_ope.DataPropertyName] = poz_data_ope.Value;
            row[dtg_poz_data_mod.DataPropertyName] = DateTime.Now;
            row[dtg_poz_czy_zaplata.DataPropertyName] = poz_czy_zaplata.Checked;
            row[dtg_poz_data_pla.DataPropertyName] = poz_data_pla.Value;

            return row;
        }

        /// <summary>
        /// A line is read-only when the form is in Podglad mode, when not exactly one document is
        /// selected, or when the selected document's status_id is above 0. The status cell must
        /// hold a long for the unboxing to work.
        /// </summary>
        private bool dtg_poz_rowReadOnly(DataGridViewRow row)
        {
            return ((Rodzaj == SytaVo.Controls.BaseForm.FormListRodzaj.Podglad) || (dtg_lista.SelectedRows.Count != 1) || ((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value > 0));
        }

        private void dtg_poz_RecalculateNrPoz()
        {
            foreach (DataGridViewRow row in dtg_poz.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.Cells[dtg_poz_nrpoz.Index].Value = row.Index + 1;
                }
            }
        }

        /// <summary>
        /// Sets the drop effect only when the grid accepts new rows and the payload is a DataRow,
        /// or a DataRowView, whose table has konto_ma_id, konto_wn_id and kwota columns. Otherwise
        /// e.Effect is left as it came in.
        /// </summary>
        private void dtg_poz_DragEnter(object sender, DragEventArgs e)
        {
            if (!dtg_poz.AllowUserToAddRows)
            {
                return;
            }

            DataRow row = null;

            if (e.Data.GetDataPresent(typeof(DataRowView)))
            {
                DataRowView drv;
                if ((drv = e.Data.GetData(typeof(DataRowView)) as DataRowView) != null)
                {
                    row = drv.Row;
                }
            }

            // Checked after the DataRowView format, so a DataRow wins when both formats are
            // present.
            if (e.Data.GetDataPresent(typeof(DataRow)))
            {
                DataRow dr;
                if ((dr = e.Data.GetData(typeof(DataRow)) as DataRow)!=null)
                {
                    row = dr;
                }
            }

            if ((row != null) && row.Table.Columns.Contains("konto_ma_id") && row.Table.Columns.Contains("konto_wn_id") && row.Table.Columns.Contains("kwota"))
            {
                e.Effect = e.AllowedEffect;
            }
        }

        /// <summary>
        /// Repeats the DragEnter payload check, then turns the dropped row into a new line with its
        /// amount and accounts.
        /// </summary>
        private void dtg_poz_DragDrop(object sender, DragEventArgs e)
        {
            if (!dtg_poz.AllowUserToAddRows)
            {
                return;
            }

            DataRow row = null;

            if (e.Data.GetDataPresent(typeof(DataRowView)))
            {
                DataRowView drv;
                if ((drv = e.Data.GetData(typeof(DataRowView)) as DataRowView) != null)
                {
                    row = drv.Row;
                }
            }

            if (e.Data.GetDataPresent(typeof(DataRow)))
            {
                DataRow dr;
                if ((dr = e.Data.GetData(typeof(DataRow)) as DataRow) != null)
                {
                    row = dr;
                }
            }

            if ((row != null) && row.Table.Columns.Contains("konto_ma_id") && row.Table.Columns.Contains("konto_wn_id") && row.Table.Columns.Contains("kwota"))
            {
                DataTable table = dtg_poz.DataSource as DataTable;

                DataRow cRow = dtg_poz_CreateNewRow();

                // The dropped amount goes into both the amount and the PLN amount, matching the
                // rate of 1 set by dtg_poz_CreateNewRow.
                cRow[dtg_poz_kwota.DataPropertyName] = row["kwota"];
                cRow[dtg_poz_kwota_pln.DataPropertyName] = row["kwota"];

                // An account is copied only when its id is a long above 0, so DBNull or 0 leaves
                // that side empty.
                if (row["konto_ma_id"] is long)
                {
                    long id = (long)row["konto_ma_id"];
                    if (id > 0)
                    {
                        cRow[dtg_poz_konto_ma.DataPropertyName] = row["konto_ma"];
                        cRow[dtg_poz_konto_ma_id.DataPropertyName] = id;
                    }
                }

                if (row["konto_wn_id"] is long)
                {
                    long id = (long)row["konto_wn_id"];
                    if (id > 0)
                    {
                        cRow[dtg_poz_konto_wn.DataPropertyName] = row["konto_wn"];
                        cRow[dtg_poz_konto_wn_id.DataPropertyName] = id;
                    }
                }

                // Read before Add because the added row takes the position of the new-row
                // placeholder at the grid's end, and the placeholder then moves down one.
                int newRowIndex = dtg_poz.NewRowIndex;
                table.Rows.Add(cRow);

                dtg_poz.ClearSelection();
                dtg_poz.Rows[newRowIndex].Selected = true;

                // Marking the row dirty makes dtg_poz_RowLeave save it when the user leaves it.
                dtg_poz[dtg_poz_dirty.Index, newRowIndex].Value = true;
                dtg_poz.CurrentCell = dtg_poz[dtg_poz_konto_wn.Index, newRowIndex];

                dtg_poz_RecalculateNrPoz();

                // Brings the form forward and activates it after the drop so editing continues on
                // this form.
                this.BringToFront();
                this.Activate();
            }
        }

        /// <summary>
        /// Focus entering or leaving the line grid triggers OnTopMenuItemsChanged.
        /// </summary>
        private void dtg_poz_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_poz_Leave(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        #region pozycja zdarzenia

        /// <summary>
        /// Writes the amount and recomputes the PLN amount as amount × rate, rounded to 2 places
        /// with decimal.Round's default to-even rounding. For example, 10 × 1.23456 = 12.3456 gives
        /// 12.35. Setting poz_kwota_pln runs its own handler, which stores the PLN cell again and
        /// refreshes the totals. CalculatePozSuma runs even when no row is returned.
        /// </summary>
        private void poz_kwota_ValueChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row!=null)
            {
                row.Cells[dtg_poz_kwota.Index].Value = poz_kwota.Value;
                
                poz_kwota_pln.Value = decimal.Round(poz_kwota.Value * poz_kurs.Value, 2);
                row.Cells[dtg_poz_kwota_pln.Index].Value = poz_kwota_pln.Value;

                row.Cells[dtg_poz_dirty.Index].Value = true;
            }

            CalculatePozSuma(dtg_poz);
        }

        private void poz_kwota_pln_ValueChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_kwota_pln.Index].Value = poz_kwota_pln.Value;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
            CalculatePozSuma(dtg_poz);
        }

        /// <summary>
        /// Changing the rate recomputes the PLN amount, and poz_kwota_pln_ValueChanged then stores
        /// it and refreshes the totals.
        /// </summary>
        private void poz_kurs_ValueChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_kurs.Index].Value = poz_kurs.Value;
                row.Cells[dtg_poz_dirty.Index].Value = true;
                poz_kwota_pln.Value = Decimal.Round(poz_kwota.Value * poz_kurs.Value, 2);
            }
        }

        /// <summary>
        /// A SelectedValue that is not a long, for example when nothing is selected, becomes id 0.
        /// poz_waluta_set treats id 0 like any non-1 currency.
        /// </summary>
        private void poz_waluta_SelectedValueChanged(object sender, EventArgs e)
        {
            long waluta_id = 0;
            if (poz_waluta.SelectedValue is long)
            {
                waluta_id = (long)poz_waluta.SelectedValue;
            }

            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_waluta_id.Index].Value = waluta_id;
                row.Cells[dtg_poz_waluta.Index].Value = poz_waluta.Text;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }

            // Runs even without an edited row so the panel layout always matches the chosen
            // currency.
            poz_waluta_set(waluta_id, true);
        }

        /// <summary>
        /// Id 1, marked PLN in the code, hides the PLN amount and the rate and forces the rate to
        /// 1, which runs poz_kurs_ValueChanged when the rate actually changes. Any other id shows
        /// those fields, and with reload_kurs set it loads the rate for the document date.
        /// </summary>
        private void poz_waluta_set(long waluta_id, bool reload_kurs)
        {
            if (waluta_id == 1)
            {   //PLN
                poz_kwota_pln.Visible = false;
                label18.Visible = false;
                
                poz_kurs.Value = 1;
                poz_kurs.Visible = false;
                label8.Visible = false;

                lbl_kwota_w_wal.Text = "Kwota";
            }
            else
            {
                poz_kwota_pln.Visible = true;
                label18.Visible = true;

                poz_kurs.Visible = true;
                label8.Visible = true;

                lbl_kwota_w_wal.Text = "Kwota w walucie";

                if (reload_kurs)
                {
                    poz_kurs.Value = getKurs(waluta_id, poz_data_dok.Value);
                }
            }
        }

        private void poz_ilosc_ValueChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_ilosc.Index].Value = poz_ilosc.Value;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
        }

        private void poz_opis_TextChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_opis.Index].Value = poz_opis.Text;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
        }

        /// <summary>
        /// Stores the account text and a copy of the control's parts array in the hidden _X cell.
        /// GetKonto later turns that copy into the account passed to the save. Array.Clone copies
        /// the array but shares the items.
        /// </summary>
        private void poz_konto_wn_TextChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_konto_wn.Index].Value = poz_konto_wn.Text;
                row.Cells[dtg_poz_konto_wn_X.Index].Value = poz_konto_wn._parts.Clone();

                // Currency is only adjusted for a non-empty account when one document is selected
                // and that document's czy_rkurs cell is false.
                if (!string.IsNullOrEmpty(poz_konto_wn.Text) && (dtg_lista.SelectedRows.Count==1) && !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_rkurs.Index].Value)
                {
                    long waluta_id = getWaluta(poz_konto_wn);

                    // long.Equals(object) is true only for a boxed long with the same value, so a
                    // null or differently typed SelectedValue also counts as a change.
                    if (!waluta_id.Equals(poz_waluta.SelectedValue))
                    {
                        poz_waluta.SelectedValue = waluta_id;
                        poz_kurs.Value = getKurs(waluta_id, poz_data_dok.Value);
                    }
                    else
                    {
                        // The currency is unchanged and not 1. Once the last account part has been
                        // reached, a current rate that differs from the looked-up rate triggers a
                        // Yes/No prompt, and No replaces it with the looked-up rate.
                        if (waluta_id != 1)
                        {
                            //dodatkowe pytania
                            if (poz_konto_wn.CurentPartNumber >= poz_konto_wn.MaxPartsCount)
                            {
                                decimal kurs = getKurs(waluta_id, poz_data_dok.Value);
                                if ((poz_kurs.Value != kurs) && MessageBox.Show(this, "Wykryto różnicę kursu dowodu i tabeli kursów!" + Environment.NewLine + "Czy pozostawić bieżący kurs?" + Environment.NewLine + Environment.NewLine + "NIE - kurs zgodnie z tabelą kursową.",
                                    "Kurs waluty", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                {
                                    poz_kurs.Value = kurs;
                                }
                            }
                        }
                    }
                }

                // The quantity editor is shown only when a part of this account carries
                // czy_ilosciowe set to true.
                poz_ilosc.Visible = getCzyIlosciowe(poz_konto_wn);
                lbl_poz_ilosc.Visible = poz_ilosc.Visible;

                row.Cells[dtg_poz_dirty.Index].Value = true;
            }

            CalculatePozSuma(dtg_poz);
        }

        /// <summary>
        /// Mirrors poz_konto_wn_TextChanged for the other account, so the account edited last
        /// decides the currency and the quantity visibility.
        /// </summary>
        private void poz_konto_ma_TextChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_konto_ma.Index].Value = poz_konto_ma.Text;
                row.Cells[dtg_poz_konto_ma_X.Index].Value = poz_konto_ma._parts.Clone();

                if (!string.IsNullOrEmpty(poz_konto_ma.Text) && (dtg_lista.SelectedRows.Count == 1) && !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_rkurs.Index].Value)
                {
                    long waluta_id = getWaluta(poz_konto_ma);

                    if (!waluta_id.Equals(poz_waluta.SelectedValue))
                    {
                        poz_waluta.SelectedValue = waluta_id;
                        poz_kurs.Value = getKurs(waluta_id, poz_data_dok.Value);
                    }
                    else
                    {
                        if (waluta_id != 1)
                        {
                            //dodatkowe pytania
                            if (poz_konto_ma.CurentPartNumber >= poz_konto_ma.MaxPartsCount)
                            {
                                decimal kurs = getKurs(waluta_id, poz_data_dok.Value);
                                if ((poz_kurs.Value != kurs) && MessageBox.Show(this, "Wykryto różnicę kursu dowodu i tabeli kursów!" + Environment.NewLine + "Czy pozostawić bieżący kurs?" + Environment.NewLine + Environment.NewLine + "NIE - kurs zgodnie z tabelą kursową.",
                                    "Kurs waluty", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                {
                                    poz_kurs.Value = kurs;
                                }
                            }
                        }
                    }
                }

                poz_ilosc.Visible = getCzyIlosciowe(poz_konto_ma);
                lbl_poz_ilosc.Visible = poz_ilosc.Visible;

                row.Cells[dtg_poz_dirty.Index].Value = true;
            }

            CalculatePozSuma(dtg_poz);
        }

        private void poz_identyfikator_TextChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_identyfikator.Index].Value = poz_identyfikator.Text;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
        }

        /// <summary>
        /// The currency is taken from the konto_wn account and falls back to konto_ma only when
        /// konto_wn yields 1. With konto_wn at 1 and konto_ma carrying 3, the result is 3. A change
        /// of currency goes through the combo's handler, which reloads the rate. Otherwise a
        /// foreign currency whose rate differs from the one for the new date raises the same Yes/No
        /// prompt.
        /// </summary>
        private void poz_data_dok_ValueChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_data_dok.Index].Value = poz_data_dok.Value;

                long waluta_id = getWaluta(poz_konto_wn);
                if (waluta_id == 1)
                {
                    waluta_id = getWaluta(poz_konto_ma);
                }

                if (!waluta_id.Equals(poz_waluta.SelectedValue))
                {
                    poz_waluta.SelectedValue = waluta_id;
                }
                else
                {
                    if (waluta_id != 1)
                    {
                        //dodatkowe pytania
                        decimal kurs = getKurs(waluta_id, poz_data_dok.Value);
                        if ((poz_kurs.Value != kurs) && MessageBox.Show(this, "Wykryto różnicę kursu dowodu i tabeli kursów!" + Environment.NewLine + "Czy pozostawić bieżący kurs?" + Environment.NewLine + Environment.NewLine + "NIE - kurs zgodnie z tabelą kursową.",
                            "Kurs waluty", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            poz_kurs.Value = kurs;
                        }
                    }
                }

                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
        }

        private void poz_data_ope_ValueChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_data_ope.Index].Value = poz_data_ope.Value;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
        }

        private void poz_data_pla_ValueChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_data_pla.Index].Value = poz_data_pla.Value;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
        }

        private void poz_czy_zaplata_CheckedChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_czy_zaplata.Index].Value = poz_czy_zaplata.Checked;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
        }

        private void poz_czy_rozrach_skip_CheckedChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = checkForNewRow();
            if (row != null)
            {
                row.Cells[dtg_poz_czy_rozrch_skip.Index].Value = poz_czy_rozrach_skip.Checked;
                row.Cells[dtg_poz_dirty.Index].Value = true;
            }
        }

        /// <summary>
        /// Shows the checkbox in red while it is checked; Color.Empty lets the control fall back to
        /// its default colour.
        /// </summary>
        private void poz_czy_rozrach_skip_CheckedChanged_color(object sender, EventArgs e)
        {
            poz_czy_rozrach_skip.ForeColor = poz_czy_rozrach_skip.Checked ? Color.Red : Color.Empty;
        }

        #endregion
        /// <summary>
        /// Saves a dirty line when the user leaves it. A clean line with no stored id is discarded
        /// instead, but only while focus is still in the grid.
        /// </summary>
        private void dtg_poz_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && !dtg_poz.Rows[e.RowIndex].IsNewRow)
            {
                if ((dtg_poz[dtg_poz_dirty.Index, e.RowIndex].Value is bool) && ((bool)dtg_poz[dtg_poz_dirty.Index, e.RowIndex].Value))
                {
                    DataGridViewRow row = dtg_poz.Rows[e.RowIndex];

                    System.Data.SqlClient.SqlTransaction sqlTran = null;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The whole save runs in one transaction on the shared App.SQLConnection,
                        // and every path either commits or rolls it back.
                        sqlTran = App.SQLConnection.BeginTransaction();

                        string errMsg = "";
                        // Starts at -255, inside the error range checked below, so the save counts
                        // as failed unless pFinDokPoz replaces it.
                        short poz_status = -255;
                        long findokpoz_id = (long)row.Cells[dtg_poz_findokpoz_id.Index].Value;
                        SQL.Typy.DFinKonto konto_wn = GetKonto(row.Cells[dtg_poz_konto_wn_X.Index].Value, row.Cells[dtg_poz_konto_wn.Index].Value.ToString());
                        SQL.Typy.DFinKonto konto_ma = GetKonto(row.Cells[dtg_poz_konto_ma_X.Index].Value, row.Cells[dtg_poz_konto_ma.Index].Value.ToString());

                        // For currency 1 the amount itself is passed as the PLN amount, otherwise
                        // kwota_pln is passed, and the flag after the currency id is true for
                        // non-1 currencies. Each cell must hold exactly the type it is cast to; a
                        // failed cast lands in the catch and rolls back.
                        SQL.Finanse.FinDok.pFinDokPoz(App.SQLConnection, sqlTran, ref findokpoz_id, (long)row.Cells[dtg_poz_findok_id.Index].Value, (short)row.Cells[dtg_poz_nrpoz.Index].Value,
                            konto_wn, konto_ma, (string)row.Cells[dtg_poz_identyfikator.Index].Value, (DateTime)row.Cells[dtg_poz_data_ksi.Index].Value, (DateTime)row.Cells[dtg_poz_data_dok.Index].Value, (DateTime)row.Cells[dtg_poz_data_ope.Index].Value,
                            (bool)row.Cells[dtg_poz_czy_zaplata.Index].Value, (bool)row.Cells[dtg_poz_czy_rozrch_skip.Index].Value, (DateTime)row.Cells[dtg_poz_data_pla.Index].Value,

                            (decimal)row.Cells[dtg_poz_kwota.Index].Value, ((long)row.Cells[dtg_poz_waluta_id.Index].Value == 1) ? (decimal)row.Cells[dtg_poz_kwota.Index].Value : (decimal)row.Cells[dtg_poz_kwota_pln.Index].Value,
                            (decimal)row.Cells[dtg_poz_ilosc.Index].Value, (long)row.Cells[dtg_poz_waluta_id.Index].Value, ((long)row.Cells[dtg_poz_waluta_id.Index].Value != 1),
                            (decimal)row.Cells[dtg_poz_kurs.Index].Value, (string)row.Cells[dtg_poz_opis.Index].Value, PS_Usr.Nazwa, ref poz_status, ref errMsg);

                        // A status of -100 or below is a failure: the transaction is rolled back
                        // and the dirty flag stays set, so the line is saved again the next time
                        // the user leaves it.
                        if (poz_status <= -100)
                        {   //error
                            sqlTran.Rollback();

                            this.Cursor = Cursors.Default;

                            if (string.IsNullOrEmpty(errMsg))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            //poprawnie
                            sqlTran.Commit();

                            // The dirty flag is cleared and the returned id is stored before
                            // dtg_poz_load rebuilds the grid with the document id and the saved
                            // line id.
                            row.Cells[dtg_poz_dirty.Index].Value = false;

                            row.Cells[dtg_poz_findokpoz_id.Index].Value = findokpoz_id;

                            dtg_poz_load((long)row.Cells[dtg_poz_findok_id.Index].Value, findokpoz_id);

                            this.Cursor = Cursors.Default;

                            // A message returned alongside a successful save is passed to f
                            // through the delegate's BeginInvoke. This runs f asynchronously, so
                            // RowLeave returns without waiting. Column index 0 selects the
                            // Information icon.
                            if (!string.IsNullOrEmpty(errMsg))
                            {
                                System.Windows.Forms.DataGridViewCellValueEventHandler temp = f;

                                temp.BeginInvoke(null, new DataGridViewCellValueEventArgs(0, 0) { Value = errMsg }, null, null);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // The rollback has its own try, because sqlTran is null if
                        // BeginTransaction threw. Any error from it is swallowed so the original
                        // exception's message is the one shown.
                        try
                        {
                            sqlTran.Rollback();
                        }
                        catch
                        {
                        }

                        this.Cursor = Cursors.Default;

                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !" + "\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The line has no stored id, meaning the value is not a long or is 0, and it
                    // is clean. It is removed from the table and the rest are renumbered, and any
                    // error from the removal is ignored.
                    if (!(dtg_poz[dtg_poz_findokpoz_id.Index, e.RowIndex].Value is long) || ((long)dtg_poz[dtg_poz_findokpoz_id.Index, e.RowIndex].Value == 0))
                    {
                        if ((this.ActiveControl == dtg_poz) && (dtg_poz[dtg_poz_dirty.Index, e.RowIndex].Value is bool) && !((bool)dtg_poz[dtg_poz_dirty.Index, e.RowIndex].Value))
                        {
                            try
                            {
                                (dtg_poz.DataSource as DataTable).Rows.Remove((dtg_poz.Rows[e.RowIndex].DataBoundItem as DataRowView).Row);
                                dtg_poz_RecalculateNrPoz();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows e.Value in a message box, with a Warning icon for a negative column index and
        /// Information otherwise.
        /// </summary>
        private void f(object sender, DataGridViewCellValueEventArgs e)
        {
            MessageBox.Show(e.Value.ToString(), "Info", MessageBoxButtons.OK, e.ColumnIndex < 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Hovering either account column shows the matching account name column as the tooltip.
        /// </summary>
        private void dtg_poz_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if ((e.RowIndex >= 0) && !dtg_poz.Rows[e.RowIndex].IsNewRow)
            {
                if (e.ColumnIndex == dtg_poz_konto_wn.Index)
                {
                    e.ToolTipText = dtg_poz[dtg_poz_konto_wn_nazwa.Index, e.RowIndex].Value.ToString();
                }
                else
                    if (e.ColumnIndex == dtg_poz_konto_ma.Index)
                {
                    e.ToolTipText = dtg_poz[dtg_poz_konto_ma_nazwa.Index, e.RowIndex].Value.ToString();
                }
            }
        }

        /// <summary>
        /// When o is a TextBoxKontoItem array, the result holds one Poz with id 0, the account text
        /// and the ids of parts 0 to 9, so the array needs at least ten entries. Any other o, such
        /// as DBNull in an unset cell, yields an empty DFinKonto.
        /// </summary>
        private SQL.Typy.DFinKonto GetKonto(object o, string konto)
        {
            SQL.Typy.DFinKonto ret = new SQL.Typy.DFinKonto();
            SytaVo.Controls.TextBoxKonto.TextBoxKontoItem[] x = o as SytaVo.Controls.TextBoxKonto.TextBoxKontoItem[];
            if (x != null)
            {
                SQL.Typy.DFinKonto.Poz p = new SQL.Typy.DFinKonto.Poz(0L, konto);

                p.Konto0_id = GetKontoX(x[0]);
                p.Konto1_id = GetKontoX(x[1]);
                p.Konto2_id = GetKontoX(x[2]);
                p.Konto3_id = GetKontoX(x[3]);
                p.Konto4_id = GetKontoX(x[4]);
                p.Konto5_id = GetKontoX(x[5]);
                p.Konto6_id = GetKontoX(x[6]);
                p.Konto7_id = GetKontoX(x[7]);
                p.Konto8_id = GetKontoX(x[8]);
                p.Konto9_id = GetKontoX(x[9]);

                ret.Add(p);
            }
            return ret;
        }

        private long GetKontoX(Controls.TextBoxKonto.TextBoxKontoItem item)
        {
            // A missing part, or one without Data, contributes id 0.
            return ((item == null) || (item.Data == null)) ? 0 : item.KontoX;
        }

        /// <summary>
        /// Starts at 1 and scans every part, accepting a waluta_id column on either DataRowView or
        /// DataRow data, so the last part that carries one wins. If parts 0 and 2 carry 1 and 5,
        /// the result is 5. The column must hold a long.
        /// </summary>
        private long getWaluta(Controls.TextBoxKonto txt)
        {
            long waluta_id = 1;
            for (int i = 0; i < txt._parts.Length; i++)
            {
                if ((txt._parts[i] != null) && ((txt._parts[i].Data is DataRowView) && (txt._parts[i].Data as DataRowView).Row.Table.Columns.Contains("waluta_id")))
                {
                    waluta_id = (long)(txt._parts[i].Data as DataRowView).Row["waluta_id"];
                }
                else
                    if (txt._parts[i] != null)
                {
                    DataRow row = txt._parts[i].Data as DataRow;
                    if ((row != null) && row.Table.Columns.Contains("waluta_id"))
                    {
                        waluta_id = (long)row["waluta_id"];
                    }
                }
            }
            return waluta_id;
        }

        /// <summary>
        /// Only parts whose Data is a DataRowView are consulted; the last one with a czy_ilosciowe
        /// column decides, and the default is false.
        /// </summary>
        private bool getCzyIlosciowe(Controls.TextBoxKonto txt)
        {
            bool czy = false;
            for (int i = 0; i < txt._parts.Length; i++)
            {
                if ((txt._parts[i] != null) && ((txt._parts[i].Data is DataRowView) && (txt._parts[i].Data as DataRowView).Row.Table.Columns.Contains("czy_ilosciowe")))
                {
                    czy = (bool)(txt._parts[i].Data as DataRowView).Row["czy_ilosciowe"];
                }
            }
            return czy;
        }

        /// <summary>
        /// When the lookup throws (no rate for the date, a lost connection) the error is shown and
        /// the current rate is returned, so the line keeps it.
        /// </summary>
        private decimal getKurs(long waluta_id, DateTime data)
        {
            decimal kurs = poz_kurs.Value;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The lookup runs with no transaction, and the cursor is reset on both the success
                // and the error path.
                kurs = SQL.Funkcje.f_waluta_kurs(App.SQLConnection, null, waluta_id, data);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania kursu waluty", exc);
            }

            return kurs;
        }

        /// <summary>
        /// Loads the list from pFinAutomat_lst with argument 0L, parses its reader and stores the
        /// result in _finAutomaty. On failure the error is reported through App.OnError and
        /// _finAutomaty is left unchanged.
        /// </summary>
        private void fin_automat_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                _finAutomaty = SQL.Finanse.Automaty.FinAutomat.Parse(SQL.Finanse.Automaty.FinAutomat.pFinAutomat_lst(App.SQLConnection, null, 0L).CreateDataReader());
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania automatów księgowych", exc);
            }
        }
    }
}
