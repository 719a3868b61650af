/*
 * Fills the dtg_obizmn grid for an object and handles that grid's mouse, focus and selection
 * events, and lets the user pick a contractor to pass to dtg_str_wiek_skip_dodaj_usun. Loading
 * reads rows through FinDekretObiZmn.pFinDekretObiZmn_lst, then either binds them directly or
 * hands them to AppUtils.AddDellDataRowToDataGridView. Selection, focus and load all call
 * OnTopMenuItemsChanged to refresh the top menu. The contractor picker keeps this form disabled
 * until the picker closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Finanse;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Resources;

namespace SytaVo.Finanse
{
    public partial class frm_fin_definicje : FormList
    {
        #region #### DEKRETACJA ZAPIS DOKUMENTOW ####
        private void dtg_obizmn_load(long zmienna_id, long obiekt_id)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // An object id of zero clears the grid without querying the database.
                if (obiekt_id == 0)
                {
                    dtg_obizmn.DataSource = null;
                }
                else
                {
                    DataTable dtTmp = FinDekretObiZmn.pFinDekretObiZmn_lst(App.SQLConnection, null, zmienna_id, obiekt_id);

                    // A zero zmienna_id binds the whole result; otherwise the rows go to the
                    // helper keyed on the dtg_obizmn_zmienna_id column.
                    if (zmienna_id == 0)
                    {
                        dtg_obizmn.DataSource = new BindingSource(dtTmp, null);
                    }
                    else
                    {
                        AppUtils.AddDellDataRowToDataGridView(dtg_obizmn, this.dtg_obizmn_zmienna_id, zmienna_id, dtTmp, true);

                        // The selection handler is called by hand here so the top menu is
                        // refreshed after this load.
                        dtg_obizmn_SelectionChanged(dtg_obizmn, EventArgs.Empty);
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset before reporting, so the wait cursor is not left showing
                // after a failure.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania zmiennych dekretacji", ex);
            }
        }

        private void dtg_obizmn_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        private void dtg_obizmn_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        private void dtg_obizmn_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_obizmn.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_obizmn.HitTest(e.X, e.Y);

                // A right-click outside any row gives RowIndex -1, so the selection stays as it is
                // but the context menu still opens.
                if (hit.RowIndex >= 0)
                {
                    dtg_obizmn.Rows[hit.RowIndex].Selected = true;
                }

                PrepareContextMenu().Show(dtg_obizmn, e.Location);
            }
        }
        private void dtg_obizmn_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dtg_obizmn.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                dtg_obizmn.ClearSelection();
                dtg_obizmn.Rows[hit.RowIndex].Selected = true;
                // Edit takes priority over preview; with neither subscribed, a double-click only
                // selects the row.
                if (EditItemClick != null)
                {
                    EditItemClick(this, e);
                }
                else if (PreViewItemClick != null)
                {
                    PreViewItemClick(this, e);
                }
            }
        }
        private void dtg_obizmn_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion
        #region ----- Dodaj operacje do wykluczenia -----
        private void btn_str_wiek_skip_add_Click(object sender, EventArgs e)
        {
            var okno = App.OknoGlowne.ShowMdiChildForm(new SytaVo.Kontrahenci.frm_kontrahent_select_base(0, ""), btn_str_wiek_skip_add.PointToScreen(System.Drawing.Point.Empty));
            okno.FormClosed += (ss, ee) =>
            {
                // The form is re-enabled on every close, whatever the dialog result.
                this.Enabled = true;

                // Only an OK close with a contractor selected passes its Kontrahent_id on.
                if (okno.DialogResult == DialogResult.OK && okno.SelectedKontrahnet != null)
                {
                    dtg_str_wiek_skip_dodaj_usun(okno.SelectedKontrahnet.Kontrahent_id);
                }
            };
            // Disabling the form makes the MDI picker act as a modal dialog until its FormClosed
            // handler runs.
            this.Enabled = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
