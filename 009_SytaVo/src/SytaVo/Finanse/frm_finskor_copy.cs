/*
 * Lists the rows returned by FinSkor.pFinSkorCopy_lst for one plan and copies the rows the user
 * selects into that plan inside one SQL transaction. The plan id given to the constructor is kept
 * in a field and used by both the load and the copy call. Loading runs when the form is first
 * shown. OK, or a double-click on a row, gathers three hidden numeric keys from each selected row
 * and passes them all in a single FinSkor.pFinSkorCopy call. A result code of -100 or lower rolls
 * back and reports the error; any other code commits, sets DialogResult to OK and closes the form.
 */
using System;
using System.Windows.Forms;

using SytaVo.Controls;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;

using System.Data.SqlClient;

namespace SytaVo.Finanse
{
    public partial class frm_finskor_copy : SytaVo.Controls.FormList
    {
        private long _plan_id;

        public frm_finskor_copy(long plan_id)
        {
            InitializeComponent();

            // Columns are declared in the designer and bound by DataPropertyName, so automatic
            // generation is turned off to avoid extra columns for every property of the data
            // source.
            dtg_lista.AutoGenerateColumns = false;

            _plan_id = plan_id;
        }

        private void frm_finskor_copy_Shown(object sender, EventArgs e)
        {
            // Lets the form finish painting before the blocking load starts.
            Application.DoEvents();

            dtg_skorowidz_lst_load();
        }

        public void dtg_skorowidz_lst_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // No transaction is passed here. If the call throws, the grid keeps its previous
                // data source and the catch resets the cursor.
                dtg_lista.DataSource = FinSkor.pFinSkorCopy_lst(App.SQLConnection, null, _plan_id);
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtg_skorowidz_lst_MouseClick(object sender, MouseEventArgs e)
        {
            this.dtg_lista.Focus();
            // A single right click selects the row under the pointer. A click outside any row
            // gives RowIndex -1, so the selection stays as it is, but the menu still opens.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo htInfo = this.dtg_lista.HitTest(e.X, e.Y);
                if (htInfo.RowIndex >= 0)
                {
                    this.dtg_lista.Rows[htInfo.RowIndex].Selected = true;
                }

                ShowContextMenu(this.dtg_lista, e.Location);
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Routes through the OK button so both paths share the same copy logic.
            btn_ok.PerformClick();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.DataChenged = false;
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With no row selected, the click does nothing.
            if (dtg_lista.SelectedRows.Count < 1) return;

            SqlTransaction transaction = null;
            try
            {
                SytaVo.SQL.Typy.DDaneDod d = new DDaneDod();
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                {
                    // The hidden cells are unboxed straight to long. A null or non-long value
                    // throws before the transaction exists, and the catch below reports it.
                    d.Add((long)row.Cells[dtg_lista_dane1.Index].Value, (long)row.Cells[dtg_lista_dane2.Index].Value, (long)row.Cells[dtg_lista_dane3.Index].Value, "", "", "");
                }

                this.Cursor = Cursors.WaitCursor;

                transaction = App.SQLConnection.BeginTransaction();
                {
                    string info = "";
                    {
                        // Starts inside the failure range, so if the procedure leaves the value
                        // unchanged the copy counts as failed.
                        short numer = -255;
                        FinSkor.pFinSkorCopy(App.SQLConnection, transaction , _plan_id, d, PS_Usr.Nazwa, ref numer, ref info);
                        // For example, -100 rolls back, while -99 or 0 commits.
                        if (numer <= -100)
                        {
                            transaction.Rollback();
                            this.Cursor = Cursors.Default;
                            if (string.IsNullOrEmpty(info))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        else
                        {
                            transaction.Commit();
                            this.Cursor = Cursors.Default;
                            if (!string.IsNullOrEmpty(info))
                            {
                                MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            DataChenged = false;
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failed rollback is ignored here. This includes the case where transaction is
                // still null because the error came before BeginTransaction.
                try { transaction.Rollback(); }
                catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
    }
}
