/*
 * Manages the attachment sections of a VAT declaration edit form. Paired checkboxes act as
 * mutually exclusive choices: one box of each pair creates its attachment object when first needed
 * and shows or hides that attachment's tab page. The Reload methods copy attachment fields into
 * the controls, so each attachment field must already be set before its Reload method runs. The
 * VAT-ZD grid is kept in step with the P_B array, with each row's Tag holding the array element
 * that row shows. Edits open a child form, and on OK the returned position either refreshes its
 * row or is appended to both the array and the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.Controls;
using eDeklaracje;

using pl.gov.briletec;
using pl.gov.briletec.ZAL;
using System.Xml.Serialization;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_18 : Controls.FormList
    {
        #region Załacznik VAT-ZD
        /// <summary>
        /// Handles both P070 boxes. The first two branches make checking one box clear the other,
        /// and then only P070_1 decides whether VAT-ZT is active. Unchecking removes only the tab,
        /// and the attachment object is kept, so its data reappears if the box is checked again.
        /// </summary>
        private void P070_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == P070_1)
            {
                if (P070_1.Checked)
                {   //VAT-ZT
                    P070_2.Checked = false;
                }
            }
            else if (sender == P070_2)
            {
                if (P070_2.Checked)
                {
                    P070_1.Checked = false;
                }
            }

            if (P070_1.Checked)
            {
                if (_zalacznik_VATZT == null)
                {
                    // The object is created only once, from VATZT_typ, and cast to the concrete
                    // version type.
                    _zalacznik_VATZT = (VAT_ZT_v5_2)DeklaracjaBase.Create(VATZT_typ);
                }

                // The Contains check stops the tab being added twice when the handler runs again
                // for the other box.
                if (!TC1.TabPages.Contains(tabp_VAT_ZT)) TC1.TabPages.Add(tabp_VAT_ZT);
                ReloadVATZT();
            }
            else
            {   //wyłącz załącznik
                if (TC1.TabPages.Contains(tabp_VAT_ZT)) TC1.TabPages.Remove(tabp_VAT_ZT);
            }
        }

        /// <summary>
        /// Follows the same pattern as P070, here for VAT-ZD and its grid tab.
        /// </summary>
        private void P071_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == P071_1)
            {
                if (P071_1.Checked)
                {   //VAT-ZD
                    P071_2.Checked = false;
                }
            }
            else if (sender == P071_2)
            {
                if (P071_2.Checked)
                {
                    P071_1.Checked = false;
                }
            }

            if (P071_1.Checked)
            {
                if (_zalacznik_VATZD == null)
                {
                    _zalacznik_VATZD = (VAT_ZD_1_v2)DeklaracjaBase.Create(VATZD_typ);
                }

                if (!TC1.TabPages.Contains(tabp_VAT_ZD)) TC1.TabPages.Add(tabp_VAT_ZD);
                ReloadVATZD();
            }
            else
            {   //wyłącz załącznik
                if (TC1.TabPages.Contains(tabp_VAT_ZD)) TC1.TabPages.Remove(tabp_VAT_ZD);
            }
        }
        #endregion
        #region Załącznik VAT-ZZ
        void ReloadVATZZ()
        {
            // P_8 holds a single choice from 1 to 4, shown as four boxes; any other value leaves
            // all four unchecked.
            ZZ_P008_1.Checked = (_zalacznik_VATZZ.PozycjeSzczegolowe.P_8 == 1);
            ZZ_P008_2.Checked = (_zalacznik_VATZZ.PozycjeSzczegolowe.P_8 == 2);
            ZZ_P008_3.Checked = (_zalacznik_VATZZ.PozycjeSzczegolowe.P_8 == 3);
            ZZ_P008_4.Checked = (_zalacznik_VATZZ.PozycjeSzczegolowe.P_8 == 4);
            ZZ_P009.Text = NumericTextHelper.GetkwotaString(_zalacznik_VATZZ.PozycjeSzczegolowe.P_9);
            // A null P_10 is shown as empty text.
            if (_zalacznik_VATZZ.PozycjeSzczegolowe.P_10 != null)
                ZZ_P010.Text = _zalacznik_VATZZ.PozycjeSzczegolowe.P_10.Value;
            else ZZ_P010.Text = "";
        }

        /// <summary>
        /// Makes the four P008 boxes behave like radio buttons. Clearing the other boxes calls this
        /// handler again, but with Checked false, so nothing more happens.
        /// </summary>
        private void ZZ_P008_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is BiznesCheckBox && ((BiznesCheckBox)sender).Checked)
            {
                foreach (var c in new BiznesCheckBox[4] { ZZ_P008_1, ZZ_P008_2, ZZ_P008_3, ZZ_P008_4 })
                {
                    if (c != sender)
                    { c.Checked = false; }
                }
            }
        }
        #endregion
        #region Załącznik VAT-ZT
        void ReloadVATZT()
        {
            ZT_P010.Text = _zalacznik_VATZT.PozycjeSzczegolowe.P_10.ToString();
            if (_zalacznik_VATZT.PozycjeSzczegolowe.P_11 != null)
                ZT_P011.Text = _zalacznik_VATZT.PozycjeSzczegolowe.P_11.Value;
            else ZT_P011.Text = "";
        }
        #endregion

        #region Załącznik VAT-ZD - Grid
        /// <summary>
        /// A null row means a new position, so the child form receives null. The result is handled
        /// in FormClosed because the child is shown as an MDI child.
        /// </summary>
        void dtg_vatzd_edit(DataGridViewRow row)
        {
            VAT_ZD_1_v2.TPozycjeSzczegoloweP_B p = null;
            if (row != null)
            {
                p = (VAT_ZD_1_v2.TPozycjeSzczegoloweP_B)row.Tag;
            }

            var okno = App.OknoGlowne.ShowMdiChildForm(new frm_dekvat_zd_edit(p), this);

            okno.FormClosed += (Object sender, FormClosedEventArgs e) =>
            {
                if (okno.DialogResult == DialogResult.OK)
                {
                    bool insertRow = true;
                    //sprawdzamy czy już jest na liście
                    foreach (DataGridViewRow x in dtg_vatzd.Rows)
                    {
                        // When the returned object is the same reference as a row's Tag, that row
                        // is refreshed and nothing is appended.
                        if (x.Tag == okno.Pozycja)
                        {
                            dtg_vatzd_reloadRowData(row);
                            insertRow = false;
                        }
                    }
                    if (insertRow)
                    {
                        //dodajemy do pozycji.
                        var l = _zalacznik_VATZD.PozycjeSzczegolowe.P_B;
                        // The array grows by one for each added position: a null array becomes
                        // length 1, and three entries become four with the new one at index 3.
                        if (l == null)
                        {
                            l = new VAT_ZD_1_v2.TPozycjeSzczegoloweP_B[1];
                        }
                        else
                        {
                            Array.Resize(ref l, l.Length + 1);
                        }
                        l[l.Length - 1] = okno.Pozycja;
                        // Array.Resize produces a new array, so it is assigned back to P_B.
                        _zalacznik_VATZD.PozycjeSzczegolowe.P_B = l;
                        dtg_vatzd_addPoz(okno.Pozycja);
                    }
                }
            };
        }

        /// <summary>
        /// Removes the row, then copies every element except the one matched by reference into a
        /// new array one shorter. For example, deleting B from [A,B,C] copies A, skips B at id 1,
        /// and copies C into index 1; the loop ends when i1 reaches 2.
        /// </summary>
        void dtg_vatzd_dell(DataGridViewRow row)
        {
            VAT_ZD_1_v2.TPozycjeSzczegoloweP_B p = row.Tag as VAT_ZD_1_v2.TPozycjeSzczegoloweP_B;

            dtg_vatzd.Rows.Remove(row);

            int i1 = 0;
            int id = 0;
            var l = _zalacznik_VATZD.PozycjeSzczegolowe.P_B;
            _zalacznik_VATZD.PozycjeSzczegolowe.P_B = new VAT_ZD_1_v2.TPozycjeSzczegoloweP_B[l.Length - 1];
            while (i1 < l.Length - 1)
            {
                if (l[id] == p)
                {   //pomijamy wybrany
                    id++;
                }
                else
                {
                    _zalacznik_VATZD.PozycjeSzczegolowe.P_B[i1] = l[id];
                    i1++;
                    id++;
                }
            }
        }
        /// <summary>
        /// Rebuilds the grid from P_B; a null array gives an empty grid.
        /// </summary>
        void ReloadVATZD()
        {
            dtg_vatzd.Rows.Clear();
            if (_zalacznik_VATZD.PozycjeSzczegolowe.P_B != null)
            {
                foreach (var l in _zalacznik_VATZD.PozycjeSzczegolowe.P_B)
                {
                    dtg_vatzd_addPoz(l);
                }
            }
        }

        void dtg_vatzd_addPoz(VAT_ZD_1_v2.TPozycjeSzczegoloweP_B p)
        {
            int i1 = dtg_vatzd.Rows.Add();
            // The row keeps a reference to the element, so editing, refreshing and deleting can
            // find it.
            dtg_vatzd.Rows[i1].Tag = p;
            dtg_vatzd_reloadRowData(dtg_vatzd.Rows[i1]);
        }

        private void dtg_vatzd_MouseClick(object sender, MouseEventArgs e)
        {
            // A single right click selects the row under the cursor before the context menu opens.
            // A click outside any row gives RowIndex -1, which keeps the current selection and
            // still shows the menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = this.dtg_vatzd.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    this.dtg_vatzd.ClearSelection();
                    this.dtg_vatzd.Rows[hti.RowIndex].Selected = true;
                }
                ShowContextMenu(this.dtg_vatzd, e.Location);
            }
        }

        void dtg_vatzd_reloadRowData(DataGridViewRow row)
        {
            // Rows whose Tag is not a position are left untouched.
            if (row.Tag is VAT_ZD_1_v2.TPozycjeSzczegoloweP_B)
            {
                VAT_ZD_1_v2.TPozycjeSzczegoloweP_B p = row.Tag as VAT_ZD_1_v2.TPozycjeSzczegoloweP_B;
                row.Cells[this.dtg_vatzd_nazwa.Index].Value = p.P_BB;
                row.Cells[this.dtg_vatzd_nip.Index].Value = p.P_BC;
                row.Cells[this.dtg_vatzd_dokument.Index].Value = p.P_BD1;
                row.Cells[this.dtg_vatzd_data_wys.Index].Value = p.P_BD2;
                row.Cells[this.dtg_vatzd_data_pla.Index].Value = p.P_BE;
                row.Cells[this.dtg_vatzd_kwota_podstawy.Index].Value = p.P_BF;
                row.Cells[this.dtg_vatzd_kwota_podatku.Index].Value = p.P_BG;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
