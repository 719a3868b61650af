using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Controls.TouchedControls;
using SytaVo.SQL;

namespace SytaVo.Parametry
{
    /// <summary>
    /// The members that the other pieces of the settings window call and none of them holds:
    /// save and cancel, the tab change, the interest and ZUS grids, the locations strip.
    /// </summary>
    public partial class frm_parametry : FormList
    {
        private void tab_parametry_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the pages that have a save, in one transaction: all of them or none.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            SqlTransaction t = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                t = App.SQLConnection.BeginTransaction();
                bool ok = (!tab_parametry.TabPages.Contains(tabp_ksi) || parametry_ksi_zapisz(t))
                    && (!tab_parametry.TabPages.Contains(tab_zak) || parametry_zak_zapisz(t));
                this.Cursor = Cursors.Default;
                if (!ok)
                {
                    t.Rollback();
                    return;
                }
                t.Commit();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                try { t.Rollback(); } catch { }
                App.OnError(this, "zapisu parametrów", ex);
            }
        }

        private void oknoEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            if (!IsDisposed && (sender as Form).DialogResult == DialogResult.OK)
                parametry_podatnicy_load();
        }

        private void dtg_ods_load(long tabods_id)
        {
            try
            {
                DataTable dt = ParametryTabOds.pSysTabOds_lst(App.SQLConnection, null, tabods_id);
                if (tabods_id == 0)
                    dtg_ods.DataSource = new BindingSource(dt, null);
                else
                    AppUtils.AddDellDataRowToDataGridView(dtg_ods, dtg_ods_tabods_id, tabods_id, dt, false);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania tabeli odsetek", ex);
            }
        }

        private void dtg_ksizusprm_load()
        {
            try
            {
                dtg_ksizusprm.DataSource = new BindingSource(KsiZusPrm.pKsiZUSPrm_lst(App.SQLConnection, null, 0, 0), null);
                dtg_ksizusprm_SelectionChanged(dtg_ksizusprm, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania parametrów ZUS", ex);
            }
        }

        /// <summary>The values of the parameter selected above, from date to date.</summary>
        private void dtg_ksizusprm_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int numer = dtg_ksizusprm.SelectedRows.Count == 1 ? Convert.ToInt32(dtg_ksizusprm.SelectedRows[0].Cells[dtg_ksizusprm_numer.Index].Value) : -1;
                dtg_ksizusprm_poz.DataSource = new BindingSource(KsiZusPrm.pKsiZUSPrm_lst(App.SQLConnection, null, numer, 0), null);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania parametrów ZUS", ex);
            }
        }

        private void dtg_ksizusprm_poz_edit(DataGridViewRow row)
        {
            frm_parametry_ksizusprm_edit okno = App.OknoGlowne.ShowMdiChildForm(new frm_parametry_ksizusprm_edit(
                row == null ? 0 : (long)row.Cells[dtg_ksizusprm_poz_dane_id.Index].Value,
                row != null ? Convert.ToInt32(row.Cells[dtg_ksizusprm_poz_numer.Index].Value)
                : dtg_ksizusprm.SelectedRows.Count == 1 ? Convert.ToInt32(dtg_ksizusprm.SelectedRows[0].Cells[dtg_ksizusprm_numer.Index].Value) : 0), this);
            okno.FormClosed += (s, e) =>
            {
                this.Enabled = true;
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    dtg_ksizusprm_SelectionChanged(dtg_ksizusprm, EventArgs.Empty);
            };
            this.Enabled = false;
        }

        private void dtg_ksizusprm_poz_dell(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy usunąć wartość parametru ZUS ?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlTransaction t = null;
            try
            {
                short blad = 0;
                string info = "";
                t = App.SQLConnection.BeginTransaction();
                KsiZusPrm.pKsiZUSPrm_del(App.SQLConnection, t, (long)row.Cells[dtg_ksizusprm_poz_dane_id.Index].Value, Convert.ToString(row.Cells[dtg_ksizusprm_poz_nazwa.Index].Value), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
                if (blad <= -100) t.Rollback(); else t.Commit();
                if (!String.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Usuń", MessageBoxButtons.OK, blad <= -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                dtg_ksizusprm_SelectionChanged(dtg_ksizusprm, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                try { t.Rollback(); } catch { }
                App.OnError(this, "usuwania danych", ex);
            }
        }

        /// <summary>
        /// Shows the locations under the one on top of the stack (the top level when it is empty).
        /// A double click opens a location's own places, or picks it when the window chooses one.
        /// </summary>
        private void ts_miejsca_load()
        {
            try
            {
                ts_miejsca.Clear();
                long nad = _miejsce_ids.Count > 0 ? _miejsce_ids.Peek() : 0;
                foreach (ParametryMiejsce m in ParametryMiejsce.Parse(ParametryMiejsce.pTransMiejsce_lst(App.SQLConnection, null, -1, nad).CreateDataReader()))
                {
                    TouchedPanel p = new TouchedPanel { Text = m.Nazwa, Tag = m, Size = new Size(Math.Max(m.WymS, 80), Math.Max(m.WymW, 40)) };
                    if (!String.IsNullOrEmpty(m.Kolor))
                        p.BackColor = ColorTranslator.FromHtml(m.Kolor);
                    ts_miejsca.Add(p);
                }
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania miejsc", ex);
            }
        }

        private void ts_miejsca_ItemDoubleClick(object sender, EventArgs e)
        {
            ParametryMiejsce m = (sender as TouchedPanel).Tag as ParametryMiejsce;
            if (_wybor)
            {
                Wybierz(m);
                return;
            }
            _miejsce_ids.Push(m.Miejsce_id);
            ts_miejsca_load();
        }

        private void btn_cofnij_Click(object sender, EventArgs e)
        {
            if (_miejsce_ids.Count > 0)
                _miejsce_ids.Pop();
            ts_miejsca_load();
        }

        /// <summary>
        /// The strip moves no location, so no change waits to be written before an edit or a delete.
        /// </summary>
        private void zapisz_miejsca()
        {
        }
    }
}
