/*
 * Computes the derived totals of a VAT declaration form whenever an input field's text changes,
 * and manages the declaration's attachment of detailed entries. P041 and P051 are recalculated
 * from their input fields, and each recalculation updates P054 and P056 from the difference
 * between the two. The P057 amount is copied into one of P058–P061, and P058 in turn sets the P068
 * checkbox. Entries are kept both in the _zalacznik_VATZD.PozycjeSzczegolowe.P_B array and in the
 * dtg_vatzd grid, where each row's Tag refers to the same object as the array, so edits and
 * deletions must keep both in step.
 */
using eDeklaracje;
using pl.gov.briletec;
using pl.gov.briletec.ZAL;
using SytaVo;
using SytaVo.Controls;
using SytaVo.Ewidencja.DekVAT;
using SytaVo.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_20 : FormList
    {

        #region Sumy
        private void Sum_P041_TextChanged(object sender, EventArgs e)
        {
            // P041 is the sum of P016–P037 minus P038 and P039. The code then splits on the sign
            // of P041 − P051, for example P041=1000 and P051=300 give iR=700 and iSB=−700.
            P041.Text = ((P016.Text.StringToDecimalNullableWith0() + P018.Text.StringToDecimalNullableWith0() + P020.Text.StringToDecimalNullableWith0() + P024.Text.StringToDecimalNullableWith0() + P026.Text.StringToDecimalNullableWith0() + P028.Text.StringToDecimalNullableWith0() + P030.Text.StringToDecimalNullableWith0() + P033.Text.StringToDecimalNullableWith0() + P035.Text.StringToDecimalNullableWith0() + P036.Text.StringToDecimalNullableWith0() + P037.Text.StringToDecimalNullableWith0()) - P038.Text.StringToDecimalNullableWith0() - P039.Text.StringToDecimalNullableWith0()).ToString();
            decimal iR = ((P041.Text.StringToDecimalNullableWith0() - P051.Text.StringToDecimalNullableWith0()) ?? 0);
            decimal iSB = ((P051.Text.StringToDecimalNullableWith0() - P041.Text.StringToDecimalNullableWith0()) ?? 0);
            // When P051 is not below P041, P056 is that excess plus P055, for example P041=300,
            // P051=1000 and P055=20 give 720. When the two are equal, P056 equals P055.
            if (iSB >= 0) P056.Text = (P051.Text.StringToDecimalNullableWith0() - P041.Text.StringToDecimalNullableWith0() + P055.Text.StringToDecimalNullableWith0()).ToString();
            else P056.Text = "0";

            // With iR=700, P052=100 and P053=50, P054 becomes 550. When P051 is not below P041,
            // P054 is 0, so P054 and P056 are never both set from a positive difference.
            if (iR <= 0) P054.Text = "0";
            else if (iR > 0) P054.Text = (P041.Text.StringToDecimalNullableWith0() - P051.Text.StringToDecimalNullableWith0() - P052.Text.StringToDecimalNullableWith0() - P053.Text.StringToDecimalNullableWith0()).ToString();
        }
        private void Sum_P051_TextChanged(object sender, EventArgs e)
        {
            // P051 is the sum of P042–P050 without P043 and P045. The P054 and P056 logic below
            // matches Sum_P041_TextChanged, so both totals stay consistent whichever side changed
            // last.
            P051.Text = ((P042.Text.StringToDecimalNullableWith0() + P044.Text.StringToDecimalNullableWith0() + P046.Text.StringToDecimalNullableWith0() + P047.Text.StringToDecimalNullableWith0() + P048.Text.StringToDecimalNullableWith0() + P049.Text.StringToDecimalNullableWith0() + P050.Text.StringToDecimalNullableWith0())).ToString();
            // The ?? 0 turns a null difference into 0, which counts as "P051 not below P041".
            if (((P051.Text.StringToDecimalNullableWith0() - P041.Text.StringToDecimalNullableWith0()) ?? 0) >= 0) P056.Text = (P051.Text.StringToDecimalNullableWith0() - P041.Text.StringToDecimalNullableWith0() + P055.Text.StringToDecimalNullableWith0()).ToString();
            else P056.Text = "0";
            decimal iR = ((P041.Text.StringToDecimalNullableWith0() - P051.Text.StringToDecimalNullableWith0()) ?? 0);
            if (iR <= 0) P054.Text = "0";
            else if (iR > 0) P054.Text = (P041.Text.StringToDecimalNullableWith0() - P051.Text.StringToDecimalNullableWith0() - P052.Text.StringToDecimalNullableWith0() - P053.Text.StringToDecimalNullableWith0()).ToString();
        }
        private void P052_TextChanged(object sender, EventArgs e)
        {
        }
        private void P052_Leave(object sender, EventArgs e)
        {
            // This check runs only when P052 parses to a value. It warns without changing or
            // rejecting the entry, for example P041=1000, P051=300 and P052=800 show the message.
            decimal? km = NumericTextHelper.StringToDecimalNullable(P052.Text);
            if (km != null)
            {
                if (km > (P041.Text.StringToDecimalNullableWith0() - P051.Text.StringToDecimalNullableWith0() ?? 0))
                    MessageBox.Show(this, "Kwota w polu " + getPoleNumer(P052) + " nie powinna być wyższa od" + Environment.NewLine +
                        "różnicy kwot z pozycji " + getPoleNumer(P041) + " i " + getPoleNumer(P051) + ".",
                        null, MessageBoxButtons.OK);
            }
        }
        private void P053_Leave(object sender, EventArgs e)
        {
            decimal? km = NumericTextHelper.StringToDecimalNullable(P053.Text);
            if (km != null)
            {
                // The limit here also deducts P052, for example P041=1000, P051=300 and P052=100
                // allow at most 600 in P053.
                if (km > (P041.Text.StringToDecimalNullableWith0() - (P051.Text.StringToDecimalNullableWith0() + P052.Text.StringToDecimalNullableWith0()) ?? 0))
                    MessageBox.Show(this, "Kwota w polu " + getPoleNumer(P053) + " nie powinna być wyższa od" + Environment.NewLine +
                        "różnicy kwot z pozycji " + getPoleNumer(P041) + " i (" + getPoleNumer(P051) + " + " + getPoleNumer(P052) + ").",
                        null, MessageBoxButtons.OK);
            }
        }
        private void Sum_P053_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        private void P057_TextChanged(object sender, EventArgs e)
        {
            // A zero amount is shown as an empty field.
            if (P057.Text.StringToDecimalNullableWith0() == 0M)
                P057.Text = "";
            // Trim('0') treats text made only of zeros, such as "0" or "000", as empty. Text like
            // "0,00" still counts as filled because the separator remains.
            if (String.IsNullOrEmpty(P059.Text.Trim('0')) &&
                String.IsNullOrEmpty(P060.Text.Trim('0')) &&
                String.IsNullOrEmpty(P061.Text.Trim('0')))
            {
                // When none of P059–P061 holds an amount, P057 goes to P058. Otherwise it goes to
                // the first of P059, P060 or P061 that holds one, and the other three fields are
                // cleared, so exactly one of them carries the amount.
                P058.Text = P057.Text;
                P059.Text = "";
                P060.Text = "";
                P061.Text = "";
            }
            else if (!String.IsNullOrEmpty(P059.Text.Trim('0')))
            {
                P058.Text = "";
                P059.Text = P057.Text;
                P060.Text = "";
                P061.Text = "";
            }
            else if (!String.IsNullOrEmpty(P060.Text.Trim('0')))
            {
                P058.Text = "";
                P059.Text = "";
                P060.Text = P057.Text;
                P061.Text = "";
            }
            else if (!String.IsNullOrEmpty(P061.Text.Trim('0')))
            {
                P058.Text = "";
                P059.Text = "";
                P060.Text = "";
                P061.Text = P057.Text;
            }
            // P062 is what remains of P056 after P057, for example P056=720 and P057=200 give 520.
            P062.Text = (P056.Text.StringToDecimalNullableWith0() - P057.Text.StringToDecimalNullableWith0()).ToString();
        }
        private void P058_TextChanged(object sender, EventArgs e)
        {
            // P068 is checked only while P058 holds a positive amount, so moving the P057 amount
            // to P059–P061 clears it.
            P068.Checked = P058.Text.StringToDecimalNullableWith0() > 0M;
        }

        /// <summary>
        /// Wczytuje dane do kontrolki dtg_vatwsp dla zapisu wskazanego w _dane_id
        /// </summary>
        private void dtg_vatwsp_load()
        {
            // The wait cursor is reset on both the success path and the error path, so a failed
            // query does not leave it showing.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The rows are loaded for the record identified by _dane_id and bound directly as
                // the grid's data source.
                DataTable dt = SytaVo.SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, _dane_id);

                dtg_vatwsp.DataSource = dt;
                this.Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                this.Cursor = Cursors.Default;
                // Errors are passed to App.OnError rather than rethrown, leaving the grid
                // unchanged.
                App.OnError(this, "pobierania danych współczynników VAT", oEx);
            }
        }
        private void dtg_vatwsp_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The RowIndex check skips calls that do not refer to a data row.
            if (e.RowIndex >= 0)
            {
                // The dtg_vatwsp_czy_bold column decides the font. The else branch resets the
                // style because a row's DefaultCellStyle keeps whatever font was last assigned.
                if ((bool)(sender as DataGridView)[dtg_vatwsp_czy_bold.Index, e.RowIndex].Value)
                {
                    (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.Font = new Font(dtg_vatwsp.Font, FontStyle.Bold);
                }
                else
                {
                    (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.Font = dtg_vatwsp.Font;
                }
            }
        }

        #region Strona "Załączniki"

        private void TC1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
        }
        private void P070_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one of the two boxes unchecks the other. Unchecking leaves the other as it
            // is, so both may be unchecked.
            if (sender == P070_1)
            {
                P070_2.Checked = P070_1.Checked ? false : P070_2.Checked;
            }
            else if (sender == P070_2)
            {
                P070_1.Checked = P070_2.Checked ? false : P070_1.Checked;
            }


            if (P070_1.Checked)
            {
                // The attachment object is created only once and is kept when the box is
                // unchecked, so checking it again restores the entries already entered.
                if (_zalacznik_VATZD == null)
                    _zalacznik_VATZD = (VAT_ZD_1_v3)DeklaracjaBase.Create(VATZD_typ);

                if (!(TC1.TabPages.Contains(tabp_VAT_ZD)))
                    TC1.TabPages.Add(tabp_VAT_ZD);

                // The grid then shows one row for each stored entry.
                ReloadVATZD();
            }
            else
            {
                // Unchecking only hides the tab. The attachment data stays in _zalacznik_VATZD.
                if (TC1.TabPages.Contains(tabp_VAT_ZD))
                    TC1.TabPages.Remove(tabp_VAT_ZD);
            }
        }

        private void dtg_vatzd_edit(DataGridViewRow row)
        {
            // A null row means a new entry, and p stays null for the edit window. For an existing
            // row, the fields are copied into a separate object of the type the edit window takes,
            // so the stored entry changes only if the user confirms.
            VAT_ZD_1_v2.TPozycjeSzczegoloweP_B p = null;
            if (row != null)
            {
                p = new VAT_ZD_1_v2.TPozycjeSzczegoloweP_B();
                VAT_ZD_1_v3.TPozycjeSzczegoloweP_B oldObj = (row.Tag as VAT_ZD_1_v3.TPozycjeSzczegoloweP_B);
                p.P_BB = oldObj.P_BB;
                p.P_BC = oldObj.P_BC;
                p.P_BD1 = oldObj.P_BD1;
                p.P_BD2 = oldObj.P_BD2;
                p.P_BE = oldObj.P_BE;
                p.P_BF = oldObj.P_BF;
                p.P_BG = oldObj.P_BG;
            }
            var okno = App.OknoGlowne.ShowMdiChildForm<frm_dekvat_zd_edit>(new frm_dekvat_zd_edit(p), this);
            // The window is shown without waiting, so all changes happen in this FormClosed
            // handler. Closing with any result other than OK leaves the attachment untouched.
            okno.FormClosed += (object ksender, FormClosedEventArgs kz) =>
            {
                if (okno.DialogResult == DialogResult.OK)
                {
                    var noweObiekty = true;
                    if (row != null)
                    {
                        foreach (DataGridViewRow row2 in dtg_vatzd.Rows)
                        {
                            // Rows are matched by reference to the entry object, so updating t
                            // updates the entry inside the attachment array as well.
                            if (row2.Tag == row.Tag)
                            {
                                var t = (row.Tag as VAT_ZD_1_v3.TPozycjeSzczegoloweP_B);
                                t.P_BB = okno.Pozycja.P_BB;
                                t.P_BC = okno.Pozycja.P_BC;
                                t.P_BD1 = okno.Pozycja.P_BD1;
                                t.P_BD2 = okno.Pozycja.P_BD2;
                                t.P_BE = okno.Pozycja.P_BE;
                                t.P_BF = okno.Pozycja.P_BF;
                                t.P_BG = okno.Pozycja.P_BG;
                                dtg_vatzd_reloadRowData(row, okno.Pozycja);
                                noweObiekty = false;
                            }
                        }
                    }
                    if (noweObiekty)
                    {
                        // A missing array becomes a one-element array, and an existing one grows
                        // by one. The new entry always goes in the last slot.
                        VAT_ZD_1_v3.TPozycjeSzczegoloweP_B[] arr = _zalacznik_VATZD.PozycjeSzczegolowe.P_B;
                        if (arr == null)
                            arr = new VAT_ZD_1_v3.TPozycjeSzczegoloweP_B[1];
                        else
                            Array.Resize<VAT_ZD_1_v3.TPozycjeSzczegoloweP_B>(ref arr, arr.Length + 1);


                        var o = new VAT_ZD_1_v3.TPozycjeSzczegoloweP_B();
                        o.P_BB = okno.Pozycja.P_BB;
                        o.P_BC = okno.Pozycja.P_BC;
                        o.P_BD1 = okno.Pozycja.P_BD1;
                        o.P_BD2 = okno.Pozycja.P_BD2;
                        o.P_BE = okno.Pozycja.P_BE;
                        o.P_BF = okno.Pozycja.P_BF;
                        o.P_BG = okno.Pozycja.P_BG;

                        arr[arr.Length - 1] = o;

                        // Array.Resize produces a new array, so the result must be assigned back
                        // to the attachment.
                        _zalacznik_VATZD.PozycjeSzczegolowe.P_B = arr;

                        dtg_vatzd_addPoz(o);
                    }
                }
            };
        }
        private void dtg_vatzd_dell(DataGridViewRow row)
        {
            // The row's Tag is the same object stored in the array, and it is used to locate the
            // entry to drop.
            VAT_ZD_1_v3.TPozycjeSzczegoloweP_B i = (row.Tag as VAT_ZD_1_v3.TPozycjeSzczegoloweP_B);
            dtg_vatzd.Rows.Remove(row);

            int k = 0;
            int j = 0;

            var arrOld = _zalacznik_VATZD.PozycjeSzczegolowe.P_B;
            // The array is rebuilt one element shorter, with k as the target index and j as the
            // source index. For [A,B,C] with B removed, A is copied, B is skipped and C is copied,
            // giving [A,C].
            _zalacznik_VATZD.PozycjeSzczegolowe.P_B = new VAT_ZD_1_v3.TPozycjeSzczegoloweP_B[arrOld.Length - 1];
            while (k < (arrOld.Length - 1))
            {
                if (arrOld[j] == i)
                    j++;
                else
                {
                    _zalacznik_VATZD.PozycjeSzczegolowe.P_B[k] = arrOld[j];
                    k++;
                    j++;
                }
            }
        }

        private void ReloadVATZD()
        {
            // The grid is cleared first so that reloading does not duplicate rows. A null P_B
            // array leaves the grid empty.
            dtg_vatzd.Rows.Clear();
            if (_zalacznik_VATZD.PozycjeSzczegolowe.P_B != null)
            {
                foreach (var item in _zalacznik_VATZD.PozycjeSzczegolowe.P_B)
                {
                    dtg_vatzd_addPoz(item);
                }
            }
        }
        private void dtg_vatzd_addPoz(VAT_ZD_1_v3.TPozycjeSzczegoloweP_B p)
        {
            var i = dtg_vatzd.Rows.Add();
            // The row's Tag refers to the entry object itself rather than to a copy, which editing
            // and deleting rely on.
            dtg_vatzd.Rows[i].Tag = p;
            // Passing null makes the cells be filled from the Tag.
            dtg_vatzd_reloadRowData(dtg_vatzd.Rows[i], null);
        }

        private void dtg_vatzd_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                // On a single right-click, the row under the cursor becomes the only selected row
                // before the menu opens, so menu actions apply to that row. Clicking outside the
                // rows opens the menu without changing the selection.
                var hitTest = dtg_vatzd.HitTest(e.X, e.Y);
                if (hitTest.RowIndex >= 0)
                {
                    dtg_vatzd.ClearSelection();
                    dtg_vatzd.Rows[hitTest.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_vatzd, e.Location);
            }
        }

        private void dtg_vatzd_reloadRowData(DataGridViewRow row, VAT_ZD_1_v2.TPozycjeSzczegoloweP_B poz)
        {
            // When a value from the edit window is given it fills the cells; otherwise the row's
            // Tag does. Both map P_BB to P_BG onto the same seven columns.
            if (poz != null)
            {
                row.Cells[dtg_vatzd_nazwa.Index].Value = poz.P_BB;
                row.Cells[dtg_vatzd_nip.Index].Value = poz.P_BC;
                row.Cells[dtg_vatzd_dokument.Index].Value = poz.P_BD1;
                row.Cells[dtg_vatzd_data_wys.Index].Value = poz.P_BD2;
                row.Cells[dtg_vatzd_data_pla.Index].Value = poz.P_BE;
                row.Cells[dtg_vatzd_kwota_podstawy.Index].Value = poz.P_BF;
                row.Cells[dtg_vatzd_kwota_podatku.Index].Value = poz.P_BG;
            }
            else if (row.Tag is VAT_ZD_1_v3.TPozycjeSzczegoloweP_B)
            {
                var tag = (row.Tag as VAT_ZD_1_v3.TPozycjeSzczegoloweP_B);
                row.Cells[dtg_vatzd_nazwa.Index].Value = tag.P_BB;
                row.Cells[dtg_vatzd_nip.Index].Value = tag.P_BC;
                row.Cells[dtg_vatzd_dokument.Index].Value = tag.P_BD1;
                row.Cells[dtg_vatzd_data_wys.Index].Value = tag.P_BD2;
                row.Cells[dtg_vatzd_data_pla.Index].Value = tag.P_BE;
                row.Cells[dtg_vatzd_kwota_podstawy.Index].Value = tag.P_BF;
                row.Cells[dtg_vatzd_kwota_podatku.Index].Value = tag.P_BG;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization. The base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
