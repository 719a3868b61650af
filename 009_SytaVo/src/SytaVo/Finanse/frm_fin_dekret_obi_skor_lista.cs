/*
 * Shows the index entries linked to one object, loaded by pFinDekretObiSkor_lst with the object
 * kind and dane_id as the filter and plan_id passed as 0. The constructor or SetNewValues stores
 * that filter, and OnShown or the refresh action loads the grid. Edit, delete and refresh are
 * exposed as overridden EventHandler properties that the base form reads. Selection changes and
 * entering the grid call OnTopMenuItemsChanged so those properties are read again. After an edit
 * or delete the grid reloads and tries to reselect the affected row by finskorobi_id.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SytaVo.Finanse
{
    public partial class frm_fin_dekret_obi_skor_lista : Controls.FormList
    {
        /// <summary>
        /// Object kind and id used as the list filter, cast to Int64 for the query and passed on to
        /// the edit form; SetNewValues replaces both.
        /// </summary>
        SQL.Obiekt _obiekt_nad;
        Int64 _dane_id;

        /// <summary>
        /// Builds a new handler on each read; reloading with 0 leaves no row selected by id.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                return new EventHandler((sender, e) =>
                {
                    dtg_lista_load(0);
                });
            }
        }

        /// <summary>
        /// The result depends on the selection when the property is read: with exactly one selected
        /// row it edits that row, otherwise the base handler is returned. MultiSelect is off, so
        /// the count is 0 or 1.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    return new EventHandler((sender, e) =>
                    {
                        dtg_lista_edit(dtg_lista.SelectedRows[0]);
                    });
                }
                return base.EditItemClick;
            }
        }

        /// <summary>
        /// Follows the same selection rule as EditItemClick, but for deletion.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    return new EventHandler((sender, e) =>
                    {
                        dtg_lista_dell(dtg_lista.SelectedRows[0]);
                    });
                }
                return base.DellItemClick;
            }
        }



        /// <summary>
        /// Replaces the filter and reloads at once, with no row preselected.
        /// </summary>
        public void SetNewValues(SQL.Obiekt obiekt_nad, long dane_id)
        {
            _obiekt_nad = obiekt_nad;
            _dane_id = dane_id;
            dtg_lista_load(0);
        }

        /// <summary>
        /// Column auto-generation is turned off so only the designer columns, bound by
        /// DataPropertyName, appear. The grid is not filled here; loading waits for OnShown.
        /// </summary>
        public frm_fin_dekret_obi_skor_lista(SQL.Obiekt obiekt_nad, long dane_id, string symbol)
        {
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;
            _obiekt_nad = obiekt_nad;
            _dane_id = dane_id;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the shown form paint before the query runs.
            Application.DoEvents();
            dtg_lista_load(0);

        }

        /// <summary>
        /// With a null row all three ids stay 0 and the edit form opens without an existing entry.
        /// Otherwise the hidden cells are cast directly to Int64, so they must hold long values.
        /// </summary>
        private void dtg_lista_edit(DataGridViewRow row)
        {
            Int64 plan_id = 0;
            Int64 skor_id = 0;
            Int64 finskorobi_id = 0;
            if (row != null)
            {
                plan_id = (Int64)row.Cells[dtg_lista_plan_id.Index].Value;
                skor_id = (Int64)row.Cells[dtg_lista_skor_id.Index].Value;
                finskorobi_id = (Int64)row.Cells[dtg_lista_finskorobi_id.Index].Value;
            }

            App.OknoGlowne.ShowMdiChildForm<frm_finskorobi_edit>(new frm_finskorobi_edit(_obiekt_nad, plan_id, skor_id, finskorobi_id, _dane_id), this).FormClosed += new FormClosedEventHandler((sender, e) =>
            {
                frm_finskorobi_edit f = (sender as frm_finskorobi_edit);
                // Reloads only when this list is still open and the edit form closed with OK, then
                // selects the id that the edit form reports.
                if (!IsDisposed && f != null && f.DialogResult == DialogResult.OK)
                {
                    dtg_lista_load(f.FinSkorObi_id);
                }

            });
        }

        /// <summary>
        /// The status code decides the outcome. A code of -255 or below is an unexpected error and
        /// is rolled back. Codes from -254 to -100 are rolled back and show info, or a generic
        /// message when info is empty. Anything above -100 is committed, and a non-empty info is
        /// shown. Every branch sets powtorz to 0, so the loop body runs once.
        /// </summary>
        private void dtg_lista_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć skorowidz " + row.Cells[dtg_lista_fin_skor.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction st = null;
                try
                {
                    string info = "";
                    // If the procedure leaves the code at -255, the delete is treated as an
                    // unexpected error.
                    short _StatusCode = -255;
                    short powtorz = 0;
                    do
                    {
                        Cursor = Cursors.WaitCursor;
                        st = App.SQLConnection.BeginTransaction();
                        SQL.Finanse.FinDekretObiSkor.pFinDekretObiSkor_del(
                                                App.SQLConnection,
                                                st,
                                                (Int64)row.Cells[dtg_lista_finskorobi_id.Index].Value,
                                                ref _StatusCode,
                                                ref info);
                        Cursor = Cursors.Default;

                        if (_StatusCode <= -255)
                        {
                            st.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania skorowidza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            powtorz = 0;                            
                        }
                        else if (_StatusCode <= -100)
                        {
                            st.Rollback();
                            if (String.IsNullOrEmpty(info))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania skorowidza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            powtorz = 0;                            
                        }
                        else
                        {
                            st.Commit();
                            if (!String.IsNullOrEmpty(info))
                            {
                                MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }                            
                           
                            powtorz = 0;
                            // The id is read from the old row before dtg_lista_load rebinds the
                            // grid.
                            dtg_lista_load((Int64)row.Cells[dtg_lista_finskorobi_id.Index].Value);
                        }

                    }
                    while (powtorz != 0);
                }
                catch (Exception e)
                {
                    Cursor = Cursors.Default;
                    try
                    {
                        // st is still null if BeginTransaction threw. Any rollback exception is
                        // swallowed so the original error reaches App.OnError.
                        st.Rollback();
                    }
                    catch { }
                    App.OnError(this, "usuwania skorowidza", e);
                }

            }
        }

        /// <summary>
        /// After rebinding, a positive finskorobi_id selects the matching row, while 0 or less
        /// skips selection. The cursor is reset on both the success and the error path.
        /// </summary>
        private void dtg_lista_load(Int64 finskorobi_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SytaVo.SQL.Finanse.FinDekretObiSkor.pFinDekretObiSkor_lst(App.SQLConnection,
                                                                                             null,
                                                                                             0, //plan_id
                                                                                             (Int64)_obiekt_nad,
                                                                                             _dane_id);
                dtg_lista.DataSource = new BindingSource(dt, null);

                if (finskorobi_id > 0)
                {
                    AppUtils.SelectDataGridViewRowById(dtg_lista, dtg_lista_finskorobi_id, new long[] { finskorobi_id });
                }
                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania skorowidzów", e);
            }

        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // A single right click selects the row under the pointer and first clears other rows
            // if it was not selected. A click outside any row clears the selection, so the menu
            // opens without an edit or delete target.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                dtg_lista.Focus();
                DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);

                if (hit.RowIndex >= 0)
                {
                    if (!dtg_lista.Rows[hit.RowIndex].Selected)
                    {
                        dtg_lista.ClearSelection();
                    }
                    dtg_lista.Rows[hit.RowIndex].Selected = true;
                }
                else { dtg_lista.ClearSelection(); }

                ShowContextMenu(dtg_lista, e.Location);
            }
        }

        /// <summary>
        /// Runs edit when the property yields a handler and falls back to preview otherwise. Each
        /// read of EditItemClick builds a new handler.
        /// </summary>
        private void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dtg_lista.Focus();
            if (EditItemClick != null)
            {
                EditItemClick(sender, e);
            }
            else if (PreViewItemClick != null)
            {
                PreViewItemClick(sender, e);
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row colouring is delegated to the shared VisualSettings routine.
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            // Entering the grid refreshes the top menu items just as a selection change does.
            OnTopMenuItemsChanged();
        }
    }
}
