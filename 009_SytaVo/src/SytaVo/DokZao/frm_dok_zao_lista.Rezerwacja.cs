/*
 * Reserves batches for lines of the selected order. It takes the lines ticked in the lines grid,
 * or the selected lines if none are ticked, and calls pDokZao_rez in a new transaction. The
 * returned state picks the branch: at or below -255 an unexpected error, -254 to -200 a warning
 * question, -199 to -100 an error message, and above -100 a commit. A warning rolls back and
 * repeats the call with the user's answer in sw; every other branch sets sw to 0 and ends the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZenriBex;
using System.Net.Http;
using SytaVo.SQL.Typy;
using SytaVo.Controls;
using IReports;
using System.Data.SqlClient;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_lista
    {
        private void cmRezerwujPartie(object ss, EventArgs ee)
        {
            SqlTransaction tra = null;
            DDane dok_ids;
            DDane dan_ids;
            short sw;
            string mess;
            short state;

            try
            {
                // dok_ids is never filled here, so the procedure receives only line ids.
                dok_ids = new DDane();
                dan_ids = new DDane();
                sw = 0;
                mess = "";
                // Since state is passed by ref and starts at -255, a call that never sets it is
                // treated as the unexpected-error case.
                state = -255;

                // Pobranie zaznaczonych pozycji
                foreach (DataGridViewRow dgvr in dtg_poz.Rows)
                {
                    object val;
                    // Only a cell holding a bool true counts as ticked; null or DBNull does not.
                    if ((val = dgvr.Cells[dtg_poz_wybrany.Index].Value) is bool && (bool)val)
                        dan_ids.Add((long)dgvr.Cells[dtg_poz_dokzao_poz_id.Index].Value);
                }
                // With nothing ticked, the grid's selected rows are used; if none are selected
                // either, an empty list is still sent.
                if (dan_ids.Count < 1)
                    foreach (DataGridViewRow dgvr in dtg_poz.SelectedRows)
                        dan_ids.Add((long)dgvr.Cells[dtg_poz_dokzao_poz_id.Index].Value);

                do
                {
                    Cursor = Cursors.WaitCursor;
                    // Each pass opens its own transaction, and each branch below either rolls it
                    // back or commits it.
                    tra = App.SQLConnection.BeginTransaction();

                    // Wykonanie rezerwacji
                    SQL.DokZao.pDokZao_rez(
                        App.SQLConnection,
                        tra,
                        sw,
                        dok_ids,
                        dan_ids,
                        PS_Usr.Nazwa,
                        PS_Usr.UsrId,
                        ref state,
                        ref mess);

                    // Wyświetlenie informacji
                    if (state <= -255)
                    {
                        tra.Rollback();
                        Cursor = Cursors.Default;
                        MessageBox.Show(
                            this,
                            "Wystąpił nieoczekiwany błąd podczas rezerwacji partii !",
                            "Błąd",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        sw = 0;
                    }
                    else if (state <= -200)
                    {
                        // The warning is shown only after the rollback, so nothing is kept while
                        // the user decides.
                        tra.Rollback();
                        Cursor = Cursors.Default;
                        DialogResult dr = MessageBox.Show(
                            this,
                            mess,
                            "Ostrzeżenie",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning);
                        // Yes repeats the call with sw equal to the state and No with its
                        // negation, so a state of -210 gives sw -210 for Yes and 210 for No.
                        if (dr == DialogResult.Yes)
                            sw = state;
                        else if (dr == DialogResult.No)
                            sw = (short)(-state);
                        else
                            sw = 0;
                    }
                    else if (state <= -100)
                    {
                        tra.Rollback();
                        Cursor = Cursors.Default;
                        if (string.IsNullOrEmpty(mess))
                            MessageBox.Show(
                                this,
                                "Wystąpił nieoczekiwany błąd podczas rezerwacji partii !",
                                "Błąd",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        else
                            MessageBox.Show(
                                this,
                                mess,
                                "Błąd",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        sw = 0;
                    }
                    else
                    {
                        tra.Commit();
                        Cursor = Cursors.Default;
                        if (!string.IsNullOrEmpty(mess))
                        {
                            MessageBox.Show(
                                this,
                                mess,
                                "Info",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        sw = 0;
                        // After a commit, the row of each selected order is reloaded by id.
                        foreach (DataGridViewRow dgvr in dtg_lista.SelectedRows)
                            dtg_lista_load((long)dgvr.Cells[dtg_lista_dokzao_id.Index].Value);
                    }
                }
                while (sw != 0);
            }
            catch (Exception e)
            {
                // The rollback is wrapped because tra may be null or already committed or rolled
                // back when the exception is thrown.
                try { tra.Rollback(); } catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "rezerwacji partii", e);
            }
        }
    }
}
