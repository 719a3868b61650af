/*
 * Dialog that lists extra payment data for a DDaneDod as a two-column grid. The grid is filled by
 * pRozDokDanePla once the form is shown, and the form height is then fitted to the number of rows.
 * Return moves focus to the next control unless a button has focus. Escape closes the form.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Controls;
using SytaVo.SQL.Typy;

namespace SytaVo.RozDok
{
    public partial class frm_przelew_dane : FormList
    {
        DDaneDod _rozdok_id;
        public DDaneDod Rozdok_id { get { return _rozdok_id; } }

        public frm_przelew_dane(DDaneDod rozdok_ids)
        {
            InitializeComponent();
            _rozdok_id = rozdok_ids;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (!(this.ActiveControl is Button))
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
            // Reached only for Return away from a button; returning true consumes the key.
            return true;
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            // DoEvents lets the form paint before the blocking query runs.
            System.Windows.Forms.Application.DoEvents();
            dtg_dane_load();
        }

        void dtg_dane_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                dtg_analiza.DataSource = SytaVo.SQL.RozDok.pRozDokDanePla(App.SQLConnection, null, _rozdok_id);
                // Growth is rows times template height, plus 3, minus the grid's current height.
                // With 4 rows of height 22 and the designer height of 1, the form grows by
                // 4*22+3-1 = 90.
                if (dtg_analiza.Rows.Count > 0)
                    this.Height += (dtg_analiza.Rows.Count * dtg_analiza.RowTemplate.Height) + 3 - dtg_analiza.Height;
                else
                {
                    // With no rows the grid is hidden and the form shrinks by 3 instead.
                    dtg_analiza.Visible = false;
                    this.Height -= 3;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // On failure the form stays open with the grid left as it was.
                App.OnError(this, "pobierania danych dodatkowych", ex);
            }
        }

        #region buttony

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
