using System;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.SQL;
using IReports;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_lista : SytaVo.Controls.FormList, IRaportForm, SytaVo.Controls.SysRunInterface, miroTra.Classes.IObiektAtr
    {
        /// <summary>
        /// Saves one cost entry against the sales document selected in dtg_lista. Returns true only
        /// after a commit; on a rejected save or an exception the transaction is rolled back and
        /// false is returned.
        /// </summary>
        private bool dtg_koszt_zapisz(DokSprKoszt koszt)
        {
            System.Data.SqlClient.SqlTransaction tran = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                String retMsg = "";
                short retVal = -255;
                long koszt_id = koszt.Dokspr_koszt_id;
                DokSprKoszt.pDokSprKoszt(App.SQLConnection, tran, ref koszt_id, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, koszt.Dokument, koszt.Dokzak_id, koszt.Kwota, koszt.Procent, koszt.Opis, PS_Usr.Nazwa, PS_Usr.UsrId, ref retVal, ref retMsg);
                // Return codes of -100 or below mean the procedure rejected the save. Higher codes
                // are committed, and any message is then shown as information, not as an error.
                if (retVal <= -100)
                {
                    tran.Rollback();
                    Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(retMsg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu kosztów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, retMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                tran.Commit();
                // Written back only after commit, so a rolled-back save never leaves a new id on
                // the entry.
                koszt.Dokspr_koszt_id = koszt_id;
                Cursor = Cursors.Default;
                if (!String.IsNullOrEmpty(retMsg))
                {
                    MessageBox.Show(this, retMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return true;
            }
            catch (Exception bl)
            {
                try
                {
                    // tran is null if BeginTransaction threw, so a failed rollback is ignored and
                    // the original error is still reported.
                    tran.Rollback();
                }
                catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu kosztów", bl);
                return false;
            }
        }
        /// <summary>
        /// The cost whose cell the grid committed last, saved whole once the user leaves its row.
        /// </summary>
        private DokSprKoszt _koszt_zmieniony;

        private void dtg_koszt_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                _koszt_zmieniony = dtg_koszt.Rows[e.RowIndex].DataBoundItem as DokSprKoszt;
        }

        /// <summary>
        /// Another row (or none) is current: the changed cost is saved. Under .NET and under Mono,
        /// whose grid raises no RowValidated, this and Validated follow the cell's commit.
        /// </summary>
        private void dtg_koszt_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dtg_koszt.CurrentRow == null || dtg_koszt.CurrentRow.DataBoundItem != _koszt_zmieniony)
                dtg_koszt_Validated(sender, e);
        }

        /// <summary>
        /// The grid is left: the changed cost is saved, unless it is no longer in the grid (deleted,
        /// or the costs of another document loaded).
        /// </summary>
        private void dtg_koszt_Validated(object sender, EventArgs e)
        {
            DokSprKoszt koszt = _koszt_zmieniony;
            _koszt_zmieniony = null;
            if (koszt != null && dtg_koszt.DataSource is BindingSource koszty && koszty.Contains(koszt))
                dtg_koszt_zapisz(koszt);
        }
        private void cena_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so Backspace still works. Minus and comma are allowed
            // anywhere, so the text can still fail to parse.
            e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == '-');
        }
    }
}
