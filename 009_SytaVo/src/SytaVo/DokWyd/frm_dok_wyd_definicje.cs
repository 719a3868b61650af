/*
 * Shows the rows returned by `pDokWydRodz_lst` in a grid and exposes add, edit and delete handlers
 * to the `FormList` base, which get them through the overridden properties. Editing opens an MDI
 * child editor and disables this form until the editor closes; an OK result reloads only that row.
 * Deletion calls a stored procedure inside a transaction on the shared `App.SQLConnection`, then
 * reloads the same id. `dtg_lista_load` with 0 rebinds the whole list, while any other id is
 * merged into the existing grid. Each selection change refreshes the menu and the two detail boxes
 * from hidden grid columns.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ZenriBex;

using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokWyd
{
    public partial class frm_dok_wyd_definicje : SytaVo.Controls.FormList
    {
        /// <summary>
        /// A new handler is returned on every read, and `Edytuj(null)` makes the editor start with
        /// id 0.
        /// </summary>
        public override EventHandler AddItemClick { 
            get { 
                return delegate(System.Object sender, System.EventArgs e) 
                {
                    Edytuj(null); 
                };
            } 
        }
       
        /// <summary>
        /// Returns null unless exactly one row is selected, and the double-click handler relies on
        /// that null. The returned delegate reads `SelectedRows` again when it runs, not when the
        /// getter ran.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate(System.Object sender, System.EventArgs e) 
                    {
                        Edytuj(dtg_lista.SelectedRows[0]);
                    };
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Uses the same single-row rule as `EditItemClick`.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate(System.Object sender, System.EventArgs e)
                    {
                        usun(dtg_lista.SelectedRows[0]);
                    };
                }
                else
                {
                    return null;
                }
            }
        }

        private void Edytuj(DataGridViewRow row)
        {

            // The list is reloaded only on OK, and it uses the editor's `Rodzaj_id`, so a new
            // record's id can be found.
            FormClosedEventHandler closed = delegate(System.Object ss, FormClosedEventArgs ee)
            {
                this.Enabled = true;
                // This form may have been disposed while the editor was open.
                if (!this.IsDisposed)
                {
                    frm_dok_wyd_rodz_edit frm = ss as frm_dok_wyd_rodz_edit;
                    if (frm != null && frm.DialogResult == DialogResult.OK)
                    {
                        dtg_lista_load(frm.Rodzaj_id);
                    }
                }
            };

            long id = 0;
            if (row != null)
            {
                // The cell must hold a boxed `long`, or the cast throws.
                id = (long)row.Cells[dtg_lista_rodzaj_id.Index].Value;
            }

            frm_dok_wyd_rodz_edit frm_new = App.OknoGlowne.ShowMdiChildForm<frm_dok_wyd_rodz_edit>(new frm_dok_wyd_rodz_edit(id), this);
            // Removing before adding keeps an equal handler from being subscribed twice to the
            // returned form.
            frm_new.FormClosed -= new FormClosedEventHandler(closed);
            frm_new.FormClosed += new FormClosedEventHandler(closed);

            // This form stays disabled until the `closed` handler runs.
            this.Enabled = false;
        }
        private void usun(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć rodzaj " + row.Cells[dtg_lista_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction sqlTran = null;
                try
                {
                    Int16 sqlErrNumber = 0;
                    string sqlErrMessage = "";

                    sqlTran = App.SQLConnection.BeginTransaction();

                    SytaVo.SQL.DokWydRodz.pDokWydRodz_del(
                        App.SQLConnection, sqlTran,
                        (long)row.Cells[dtg_lista_rodzaj_id.Index].Value, (string)row.Cells[dtg_lista_nazwa.Index].Value,
                        PS_Usr.Nazwa,
                        ref sqlErrNumber, ref sqlErrMessage);

                    // An error number below -100 means failure. For example, -150 with a message
                    // shows an Error icon and rolls back, while -50 with a message shows
                    // Information and commits.
                    if (!string.IsNullOrEmpty(sqlErrMessage))
                    {
                        MessageBox.Show(this, sqlErrMessage, this.Text, MessageBoxButtons.OK, sqlErrNumber < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (sqlErrNumber < -100)
                    {
                        MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                    if (sqlErrNumber < -100)
                    {
                        sqlTran.Rollback();
                    }
                    else
                    {
                        sqlTran.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // The rollback has its own try so that a failing rollback does not hide the
                    // original exception message.
                    if (sqlTran != null){ try { sqlTran.Rollback(); } catch { } }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // The row is reloaded by its id whatever the outcome, including after an
                // exception.
                dtg_lista_load((long)row.Cells[dtg_lista_rodzaj_id.Index].Value);

            }
        }

        public frm_dok_wyd_definicje()
        {
            InitializeComponent();
            // Only the designer columns are shown, bound through their `DataPropertyName`.
            dtg_lista.AutoGenerateColumns = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pending messages are processed so the form can paint before the load blocks the UI
            // thread.
            Application.DoEvents();
            dtg_lista_load(0);
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_load(long rodzaj_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable tab = SytaVo.SQL.DokWydRodz.pDokWydRodz_lst(App.SQLConnection, null, rodzaj_id);
                // Id 0 replaces the data source with the full table. Any other id is merged into
                // the current rows by the `rodzaj_id` column, which keeps the user's place in the
                // grid.
                if (rodzaj_id == 0)
                {                
                    dtg_lista.DataSource = new BindingSource(tab, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_rodzaj_id, rodzaj_id, tab, true);
                    // The merge may not raise `SelectionChanged`, so it is called by hand to
                    // refresh the menu and details.
                    dtg_lista_SelectionChanged(dtg_lista, null);
                }                           
                
                this.Cursor = Cursors.Default;

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", e);
            }
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a single right click opens the menu.
            if (e.Button != MouseButtons.Right || e.Clicks != 1) return;

            DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);

            if (hti.RowIndex >= 0)
            {
                // Right-clicking an unselected row makes it the only selection, while
                // right-clicking a selected row keeps a multi-row selection. A click outside any
                // row leaves the selection as it is, but the menu still opens.
                if (!dtg_lista.Rows[hti.RowIndex].Selected) dtg_lista.ClearSelection();
                dtg_lista.Rows[hti.RowIndex].Selected = true;
            }
            ContextMenuStrip ctm = PrepareContextMenu();
            ctm.Show(dtg_lista, e.Location);
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);

            if (hti.RowIndex >= 0)
            {
                if (!dtg_lista.Rows[hti.RowIndex].Selected) dtg_lista.ClearSelection();
                dtg_lista.Rows[hti.RowIndex].Selected = true;
                // If other rows were already selected alongside the clicked one, more than one row
                // stays selected, so `EditItemClick` is null and nothing opens.
                if (EditItemClick != null) EditItemClick(this, e);
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();

            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow r = dtg_lista.SelectedRows[0];
                // The length and padding values come from the hidden `numer_dl` and `numer_zn`
                // columns.
                txt_numer_dl.Text = r.Cells[dtg_lista_numer_dl.Index].Value.ToString();
                txt_numer_zn.Text = r.Cells[dtg_lista_numer_zn.Index].Value.ToString();
            }
            else
            {
                detailsClear();
            }
        }

        private void detailsClear()
        {
            txt_numer_dl.Text = ""; txt_numer_zn.Text = "";
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Painting is delegated with the index of the `aktywny` column so that
            // `VisualSettings` can style each row by that value.
            VisualSettings.ExtendedGridRowPrePaint(sender, e, dtg_lista_aktywny.Index);
        }
    }
}
