/*
 * Keeps a VAT declaration edit form's computed totals consistent as fields change, and manages its
 * coefficient grid and the VAT-ZD attachment tab. The Sum_* handlers rebuild P041 and P051 from
 * their component fields and then re-derive P054 and P056 from the difference of those two totals.
 * The P052 and P053 handlers cap their values by that same difference. For VAT-ZD, entries live in
 * the _zalacznik_VATZD.PozycjeSzczegolowe.P_B array, and each grid row's Tag holds a reference to
 * one of those array objects. Edits, additions and deletions change the array and the grid
 * together, so each row stays paired with its entry.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using SytaVo.SQL;
using eDeklaracje;
using v1 = pl.gov.briletec.ZAL.VAT_ZD_1_v2;
using v2 = pl.gov.briletec.ZAL.VAT_ZD_1_v3;

namespace SytaVo.Ewidencja.DekVAT
{
	public partial class frm_dekvat_edit_19 : SytaVo.Controls.FormList
	{
        #region Sumowanie
        /// <summary>
        /// Recomputes P041 as a signed sum of its component fields, then re-derives P056 and P054
        /// from P051 − P041. If the conversion helper returns null for any term, the nullable sum
        /// is null and its ToString gives an empty string. Example: P016=100, P018=50, P038=30 and
        /// every other term 0 gives P041 = 120.
        /// </summary>
        private void Sum_P041_TextChanged(object sender, EventArgs e)
        {
            this.P041.Text = (
                this.P016.Text.StringToDecimalNullableWith0() +
                this.P018.Text.StringToDecimalNullableWith0() +
                this.P020.Text.StringToDecimalNullableWith0() +
                this.P024.Text.StringToDecimalNullableWith0() +
                this.P026.Text.StringToDecimalNullableWith0() +
                this.P028.Text.StringToDecimalNullableWith0() +
                this.P030.Text.StringToDecimalNullableWith0() +
                this.P033.Text.StringToDecimalNullableWith0() +
                this.P035.Text.StringToDecimalNullableWith0() +
                this.P036.Text.StringToDecimalNullableWith0() +
                this.P037.Text.StringToDecimalNullableWith0() -
                this.P038.Text.StringToDecimalNullableWith0() -
                this.P039.Text.StringToDecimalNullableWith0()).ToString();

            // P056 carries the surplus when P051 ≥ P041. Example: P051=200, P041=120, P055=10
            // gives 200 − 120 + 10 = 90. Otherwise P056 is forced to 0.
            if (((this.P051.Text.StringToDecimalNullableWith0() - this.P041.Text.StringToDecimalNullableWith0()) ?? 0) >= 0)                                          
                    this.P056.Text = (
                            this.P051.Text.StringToDecimalNullableWith0() -
                            this.P041.Text.StringToDecimalNullableWith0() +
                            this.P055.Text.StringToDecimalNullableWith0()
                            ).ToString();
            else
                this.P056.Text = "0" ;

            // The reverse difference feeds P054, which is nonzero only when P041 exceeds P051. The
            // ?? 0 treats a null difference as zero, so P054 becomes "0".
            Decimal v_P041 = (this.P041.Text.StringToDecimalNullableWith0() - this.P051.Text.StringToDecimalNullableWith0()) ?? 0;
            if (v_P041 <= 0)
                this.P054.Text = "0";

            // Example: P041=300, P051=200, P052=20, P053=5 gives P054 = 300 − 200 − 20 − 5 = 75.
            // In that case the check above has set P056 to "0".
            if (v_P041 > 0)
                this.P054.Text = (
                            this.P041.Text.StringToDecimalNullableWith0() -
                            this.P051.Text.StringToDecimalNullableWith0() -
                            this.P052.Text.StringToDecimalNullableWith0() -
                            this.P053.Text.StringToDecimalNullableWith0()
                            ).ToString();
        }

        /// <summary>
        /// Recomputes P051 as a plain sum of its seven component fields. It then repeats the P056
        /// and P054 derivation from Sum_P041_TextChanged, so both totals give the same results
        /// whichever one changed last.
        /// </summary>
        private void Sum_P051_TextChanged(object sender, EventArgs e)
        {
            this.P051.Text = (
                this.P042.Text.StringToDecimalNullableWith0() +
                this.P044.Text.StringToDecimalNullableWith0() +
                this.P046.Text.StringToDecimalNullableWith0() +
                this.P047.Text.StringToDecimalNullableWith0() +
                this.P048.Text.StringToDecimalNullableWith0() +
                this.P049.Text.StringToDecimalNullableWith0() +
                this.P050.Text.StringToDecimalNullableWith0() 
                ).ToString();
            if (((this.P051.Text.StringToDecimalNullableWith0() - this.P041.Text.StringToDecimalNullableWith0()) ?? 0) >= 0)
                this.P056.Text = (
                        this.P051.Text.StringToDecimalNullableWith0() -
                        this.P041.Text.StringToDecimalNullableWith0() +
                        this.P055.Text.StringToDecimalNullableWith0()
                        ).ToString();
            else
                this.P056.Text = "0";

            Decimal v_P041 = (this.P041.Text.StringToDecimalNullableWith0() - this.P051.Text.StringToDecimalNullableWith0()) ?? 0;
            if (v_P041 <= 0)
                this.P054.Text = "0";

            if (v_P041 > 0)
                this.P054.Text = (
                            this.P041.Text.StringToDecimalNullableWith0() -
                            this.P051.Text.StringToDecimalNullableWith0() -
                            this.P052.Text.StringToDecimalNullableWith0() -
                            this.P053.Text.StringToDecimalNullableWith0()
                            ).ToString();
        }

        private void Sum_P052_TextChanged(object sender, EventArgs e)
        {
            // The allowed ceiling for P052 is P041 − P051. When that is zero or negative, P052 is
            // reset to "0" and no further check runs.
            Decimal v_P041_P051 = (this.P041.Text.StringToDecimalNullableWith0() - this.P051.Text.StringToDecimalNullableWith0()) ?? 0;
            if (v_P041_P051 <=  0)
            {
                this.P052.Text = "0";
                return;
            }

            Decimal v_max = v_P041_P051;
            // An over-limit entry drops its last typed character rather than being clamped.
            // Example: with P041=300 and P051=200 the ceiling is 100, so typing "150" shows the
            // message and leaves "15". The caret is moved back to the end so typing can continue.
            if (this.P052.Text.StringToDecimalNullableWith0() > v_max)
            {
                MessageBox.Show(this, "Kwota nie może być wyższa od różnicy kwot z pozycji 49 i 58.", null, MessageBoxButtons.OK);
                this.P052.Text = this.P052.Text.Substring(0, this.P052.TextLength - 1);
                this.P052.SelectionStart = this.P052.TextLength;
            }
        }

        private void Sum_P053_TextChanged(object sender, EventArgs e)
        {
            // P053's ceiling also subtracts P052, so P052 takes its share first. Example:
            // P041=300, P051=200, P052=20 allows at most 80.
            Decimal v_P041_P051 = (this.P041.Text.StringToDecimalNullableWith0() - (this.P051.Text.StringToDecimalNullableWith0() + this.P052.Text.StringToDecimalNullableWith0())) ?? 0;
            if (v_P041_P051 <= 0)
            {
                this.P053.Text = "0";
                return;
            }

            Decimal v_max = v_P041_P051;
            if (this.P053.Text.StringToDecimalNullableWith0() > v_max)
            {
                MessageBox.Show(this, "Kwota nie może być wyższa od różnicy kwot z pozycji 39 i (48 + 49).", null, MessageBoxButtons.OK);
                this.P053.Text = this.P053.Text.Substring(0, this.P053.TextLength - 1);
                this.P053.SelectionStart = this.P053.TextLength;
            }
        }

        private void P057_TextChanged(object sender, EventArgs e)
        {
            // A zero amount is shown as an empty field.
            if (this.P057.Text.StringToDecimalNullableWith0() == 0)
                this.P057.Text = "";

            // Trim('0') strips leading and trailing zeros, so an empty "0" or "000" counts as
            // unused. When none of P059–P061 holds a value, the amount goes to P058 and the other
            // three are blanked.
            if (string.IsNullOrEmpty(this.P059.Text.Trim(new char[] { '0' })) &&
                string.IsNullOrEmpty(this.P060.Text.Trim(new char[] { '0' })) &&
                string.IsNullOrEmpty(this.P061.Text.Trim(new char[] { '0' })))
            {
                P058.Text = P057.Text;
                P059.Text = "";
                P060.Text = "";
                P061.Text = "";
            }
            else if (!string.IsNullOrEmpty(this.P059.Text.Trim(new char[] { '0' })))
            {
                P058.Text = "";
                P059.Text = P057.Text;
                P060.Text = "";
                P061.Text = "";
            }
            else if (!string.IsNullOrEmpty(this.P060.Text.Trim(new char[] { '0' })))
            {
                P058.Text = "";
                P059.Text = "";
                P060.Text = P057.Text;
                P061.Text = "";
            }
            else if (!string.IsNullOrEmpty(this.P061.Text.Trim(new char[] { '0' })))
            {
                P058.Text = "";
                P059.Text = "";
                P060.Text = "";
                P061.Text = P057.Text;
            }

            // P062 is what remains of P056 after P057. Example: P056=90 and P057=40 gives 50.
            P062.Text = (
                    this.P056.Text.StringToDecimalNullableWith0() - 
                    this.P057.Text.StringToDecimalNullableWith0()
                    ).ToString();
        }

        private void P058_TextChanged(object sender, EventArgs e)
        {
            // A null from the conversion helper compares as false here, so P068 is left unchecked.
            P068.Checked = this.P058.Text.StringToDecimalNullableWith0() > 0;
        }
        #endregion

        #region zakladka 'Współczynnik'
        /// <summary>
        /// Loads the coefficient rows for the current _dane_id and binds the resulting DataTable to
        /// dtg_vatwsp. The cursor is restored on both paths, and failures are reported through
        /// App.OnError instead of being thrown.
        /// </summary>
        private void dtg_vatwsp_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable ds = SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, _dane_id);

                this.dtg_vatwsp.DataSource = ds;
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex) { this.Cursor = Cursors.Default; App.OnError(this, "pobierania danych współczynników VAT", ex); }
        }

        /// <summary>
        /// Sets each row's font from the boolean in its dtg_vatwsp_czy_bold cell: bold when true,
        /// otherwise the grid's own font. Negative row indexes are skipped because they do not
        /// address a data row.
        /// </summary>
        private void dtg_vatwsp_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if ((Boolean)((DataGridView)sender)[this.dtg_vatwsp_czy_bold.Index, e.RowIndex].Value)
                    ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.Font = new Font(this.dtg_vatwsp.Font, FontStyle.Bold);
                else
                    ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.Font = this.dtg_vatwsp.Font;
            }
        }
        #endregion

        /// <summary>
        /// Every tab switch calls OnTopMenuItemsChanged.
        /// </summary>
        private void TC1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
        }

        #region  P069_1 -> Załącznik VAT-ZD        

        /// <summary>
        /// Makes P069_1 and P069_2 mutually exclusive: checking one unchecks the other. The
        /// unchecked box raises this handler again, but as an uncheck it changes nothing further.
        /// </summary>
        private void P069_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == P069_1)
            {
                if (P069_1.Checked)
                    P069_2.Checked = false;
            }
            else if (sender == P069_2)
            {
                if (P069_2.Checked)
                    P069_1.Checked = false;
            }

            if (P069_1.Checked)
            {
                // The attachment object is created once, on first use, through
                // DeklaracjaBase.Create with VATZD_typ. Unchecking only removes the tab and leaves
                // _zalacznik_VATZD in place, so checking again shows the earlier entries.
                if (_zalacznik_VATZD == null)
                    _zalacznik_VATZD = (pl.gov.briletec.ZAL.VAT_ZD_1_v3)pl.gov.briletec.DeklaracjaBase.Create(VATZD_typ);

                if (!TC1.TabPages.Contains(tabp_VAT_ZD))
                    TC1.TabPages.Add(tabp_VAT_ZD);

                ReloadVATZD();
            }
            else
            { 
                if (TC1.TabPages.Contains(tabp_VAT_ZD))
                    TC1.TabPages.Remove(tabp_VAT_ZD);
            }
        }

        /// <summary>
        /// Opens the entry editor for an existing row, or for a new entry when row is null. The
        /// editor works with the v1 entry type while the attachment stores v2, so the seven fields
        /// are copied across in each direction.
        /// </summary>
        private void dtg_vatzd_edit(DataGridViewRow row)
        {
            v1.TPozycjeSzczegoloweP_B pozycja_edytowana = null;

            if (row != null)
            {
                pozycja_edytowana = new pl.gov.briletec.ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B();
                var pozycja_inna = (row.Tag as v2.TPozycjeSzczegoloweP_B);
                pozycja_edytowana.P_BB = pozycja_inna.P_BB;
                pozycja_edytowana.P_BC = pozycja_inna.P_BC;
                pozycja_edytowana.P_BD1 = pozycja_inna.P_BD1;
                pozycja_edytowana.P_BD2 = pozycja_inna.P_BD2;
                pozycja_edytowana.P_BE = pozycja_inna.P_BE;
                pozycja_edytowana.P_BF = pozycja_inna.P_BF;
                pozycja_edytowana.P_BG = pozycja_inna.P_BG;
            }

            // The form is opened as an MDI child and this method returns immediately. All results
            // are applied later, in the FormClosed handler.
            frm_dekvat_zd_edit okno = App.OknoGlowne.ShowMdiChildForm<frm_dekvat_zd_edit>(new frm_dekvat_zd_edit(pozycja_edytowana), this);
            okno.FormClosed += new FormClosedEventHandler(
            delegate(object sender, FormClosedEventArgs e)
            {
                if (okno.DialogResult == DialogResult.OK)
                {
                    Boolean nowy = true;
                    // The tagged v2 object is the same instance held in the P_B array. Writing the
                    // fields onto it updates the attachment in place, and the cells are then
                    // refilled from the editor's result.
                    if (row != null)
                        foreach (DataGridViewRow r in dtg_vatzd.Rows)
                            if (r.Tag == row.Tag)
                            {
                                v2.TPozycjeSzczegoloweP_B zmieniona = (row.Tag as v2.TPozycjeSzczegoloweP_B);
                                zmieniona.P_BB = okno.Pozycja.P_BB;
                                zmieniona.P_BC = okno.Pozycja.P_BC;
                                zmieniona.P_BD1 = okno.Pozycja.P_BD1;
                                zmieniona.P_BD2 = okno.Pozycja.P_BD2;
                                zmieniona.P_BE = okno.Pozycja.P_BE;
                                zmieniona.P_BF = okno.Pozycja.P_BF;
                                zmieniona.P_BG = okno.Pozycja.P_BG;
                                dtg_vatzd_reloadRowData(row, okno.Pozycja);
                                nowy = false;
                            }

                    if (nowy)
                    {
                        // Array.Resize allocates a new array, so the result must be assigned back
                        // to PozycjeSzczegolowe.P_B. A null array starts with a single slot, and
                        // the new entry always goes in the last slot.
                        v2.TPozycjeSzczegoloweP_B[] P_B = this._zalacznik_VATZD.PozycjeSzczegolowe.P_B;
                        if (P_B == null)
                            P_B = new v2.TPozycjeSzczegoloweP_B[1];
                        else
                            Array.Resize<v2.TPozycjeSzczegoloweP_B>(ref P_B, P_B.Length + 1);

                        v2.TPozycjeSzczegoloweP_B nowa = new v2.TPozycjeSzczegoloweP_B();
                        nowa.P_BB = okno.Pozycja.P_BB;
                        nowa.P_BC = okno.Pozycja.P_BC;
                        nowa.P_BD1 = okno.Pozycja.P_BD1;
                        nowa.P_BD2 = okno.Pozycja.P_BD2;
                        nowa.P_BE = okno.Pozycja.P_BE;
                        nowa.P_BF = okno.Pozycja.P_BF;
                        nowa.P_BG = okno.Pozycja.P_BG;
                        P_B[P_B.Length - 1] = nowa;

                        this._zalacznik_VATZD.PozycjeSzczegolowe.P_B = P_B;

                        dtg_vatzd_addPoz(nowa);
                    }
                }
            });
        }

        /// <summary>
        /// Removes the grid row, then rebuilds P_B one element shorter, skipping the entry that is
        /// the same object as the row's Tag. Example: [A, B, C] with B removed gives [A, C]: A is
        /// copied, B is skipped by advancing only j, then C is copied.
        /// </summary>
        private void dtg_vatzd_dell(DataGridViewRow row)
        {
            v2.TPozycjeSzczegoloweP_B pozycja = row.Tag as v2.TPozycjeSzczegoloweP_B;


            this.dtg_vatzd.Rows.Remove(row);

            int i = 0;
            int j = 0;
            v2.TPozycjeSzczegoloweP_B[] temp = this._zalacznik_VATZD.PozycjeSzczegolowe.P_B;
            this._zalacznik_VATZD.PozycjeSzczegolowe.P_B = new v2.TPozycjeSzczegoloweP_B[temp.Length - 1];
            while (i < temp.Length - 1)
            {
                if (temp[j] == pozycja)
                {
                    j++;
                }
                else
                {
                    this._zalacznik_VATZD.PozycjeSzczegolowe.P_B[i] = temp[j];
                    
                    i++;
                    j++;
                }
            }
            
        }

        /// <summary>
        /// Rebuilds the grid from scratch with one row per P_B entry, in array order. A null array
        /// leaves the grid empty.
        /// </summary>
        private void ReloadVATZD()
        {
            this.dtg_vatzd.Rows.Clear();
            if(this._zalacznik_VATZD.PozycjeSzczegolowe.P_B != null)
                foreach (v2.TPozycjeSzczegoloweP_B P_B in this._zalacznik_VATZD.PozycjeSzczegolowe.P_B)
                {
                    dtg_vatzd_addPoz(P_B);
                }            
        }

        /// <summary>
        /// Adds an empty row, tags it with the entry, then fills the cells from that Tag by passing
        /// null to dtg_vatzd_reloadRowData.
        /// </summary>
        private void dtg_vatzd_addPoz(v2.TPozycjeSzczegoloweP_B p)
        {
            int i = dtg_vatzd.Rows.Add();
            this.dtg_vatzd.Rows[i].Tag = p;
            dtg_vatzd_reloadRowData(this.dtg_vatzd.Rows[i], null);
        }

        private void dtg_vatzd_MouseClick(object sender, MouseEventArgs e)
        {
            // A single right click selects only the row under the pointer before the context menu
            // opens, so menu actions apply to that row. A click outside any row still opens the
            // menu and leaves the selection as it was.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hittest = this.dtg_vatzd.HitTest(e.X, e.Y);

                if (hittest.RowIndex >= 0)
                {
                    this.dtg_vatzd.ClearSelection();
                    this.dtg_vatzd.Rows[hittest.RowIndex].Selected = true;
                }
                this.ShowContextMenu(this.dtg_vatzd, e.Location);
            }
        }

        /// <summary>
        /// Fills the seven cells from poz when given, which is the editor's v1 result; otherwise it
        /// reads from the row's v2 Tag. A Tag of any other type leaves the cells unchanged.
        /// </summary>
        private void dtg_vatzd_reloadRowData(DataGridViewRow row, v1.TPozycjeSzczegoloweP_B poz)
        {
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
            else
                if (row.Tag is v2.TPozycjeSzczegoloweP_B)
                {
                    v2.TPozycjeSzczegoloweP_B p = (row.Tag as v2.TPozycjeSzczegoloweP_B);
                    row.Cells[dtg_vatzd_nazwa.Index].Value = p.P_BB;
                    row.Cells[dtg_vatzd_nip.Index].Value = p.P_BC;
                    row.Cells[dtg_vatzd_dokument.Index].Value = p.P_BD1;
                    row.Cells[dtg_vatzd_data_wys.Index].Value = p.P_BD2;
                    row.Cells[dtg_vatzd_data_pla.Index].Value = p.P_BE;
                    row.Cells[dtg_vatzd_kwota_podstawy.Index].Value = p.P_BF;
                    row.Cells[dtg_vatzd_kwota_podatku.Index].Value = p.P_BG;
                }
        }
        #endregion
    }
}
