/*
 * Keeps the grid dtg_vatzd in step with the P_B array of _zalacznik_VATZD.PozycjeSzczegolowe, with
 * each grid row holding its array item in Tag. ReloadVATZD rebuilds the grid from the array
 * through dtg_vatzd_addPoz, which fills the cells via dtg_vatzd_reloadRowData. dtg_vatzd_dell
 * removes a row and shrinks the array by one. A right click selects the row under the pointer
 * before the context menu opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SytaVo.Controls;
using ZenriBex;
using pl.gov.briletec;
using ZAL = pl.gov.briletec.ZAL;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_17 : FormList
    {
        private void dtg_vatzd_dell(DataGridViewRow row)
        {
            ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B t = row.Tag as ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B;
            dtg_vatzd.Rows.Remove(row);
            int new_v = 0;
            int old_v = 0;
            // Copies into a new array one shorter, skipping entries equal by reference to the
            // row's Tag; for example, [a, t, c] becomes [a, c].
            ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B[] _tab = _zalacznik_VATZD.PozycjeSzczegolowe.P_B;
            _zalacznik_VATZD.PozycjeSzczegolowe.P_B = new ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B[_tab.Length - 1];
            while (new_v < _tab.Length - 1)
            {
                if (_tab[old_v] == t)
                    old_v++;
                else
                {
                    _zalacznik_VATZD.PozycjeSzczegolowe.P_B[new_v] = _tab[old_v];
                    new_v++;
                    old_v++;
                }
            }
        }

        private void ReloadVATZD()
        {
            // Clears the grid first so that repeated reloads do not duplicate rows; a null P_B
            // array leaves the grid empty.
            dtg_vatzd.Rows.Clear();
            if (_zalacznik_VATZD.PozycjeSzczegolowe.P_B != null)
                foreach (ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B p in _zalacznik_VATZD.PozycjeSzczegolowe.P_B)
                {
                    dtg_vatzd_addPoz(p);
                }
        }

        private void dtg_vatzd_addPoz(ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B p)
        {
            int new_row=dtg_vatzd.Rows.Add();
            // Storing the item in Tag lets deletion and refresh find the same object later.
            dtg_vatzd.Rows[new_row].Tag=p;
            dtg_vatzd_reloadRowData(dtg_vatzd.Rows[new_row]);
        }

        private void dtg_vatzd_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hitTest = dtg_vatzd.HitTest(e.X, e.Y);
                // A click outside any row gives RowIndex -1, which keeps the current selection.
                if (hitTest.RowIndex >= 0)
                {
                    dtg_vatzd.ClearSelection();
                    dtg_vatzd.Rows[hitTest.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_vatzd, e.Location);
            }
        }

        private void dtg_vatzd_reloadRowData(DataGridViewRow row)
        {
            // Rows whose Tag is not a P_B item keep their cells unchanged.
            if (row.Tag is ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B)
            {
                ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B p = row.Tag as ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B;

                // Cells are addressed by each column's Index, so the order of the grid's columns
                // does not matter.
                row.Cells[dtg_vatzd_nazwa.Index].Value = p.P_BB;
                row.Cells[dtg_vatzd_nip.Index].Value = p.P_BC;
                row.Cells[dtg_vatzd_dokument.Index].Value = p.P_BD1;
                row.Cells[dtg_vatzd_data_wys.Index].Value = p.P_BD2;
                row.Cells[dtg_vatzd_data_pla.Index].Value = p.P_BE;
                row.Cells[dtg_vatzd_kwota_podstawy.Index].Value = p.P_BF;
                row.Cells[dtg_vatzd_kwota_podatku.Index].Value = p.P_BG;
            }

        }

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
