/*
 * Shows the notes attached to one record, given a document type and a data id, in a read-only
 * grid, and lets the user add, edit and delete them. The base form's toolbar actions come from the
 * overridden handler properties. Adding or editing opens an edit form as an MDI child and disables
 * this list until that form closes. After an edit closes or a delete succeeds, only the affected
 * note is fetched again and merged into the bound table, so the whole list is not reloaded.
 */
using SytaVo.SQL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Pliki
{
    public partial class frm_nota_lista : SytaVo.Controls.BaseForm
    {
        /// <summary>
        /// Together with _dane_id, this is set once in the constructor and passed to every fetch
        /// and to each edit form, so the list and new notes stay tied to the same record.
        /// </summary>
        private SQL.Obiekt _doktyp;
        private long _dane_id;

        #region overrites classes
        public override EventHandler RefreshItemClick
        {
            get
            {
                return new EventHandler(delegate
                {
                    dtg_lista_load(0);
                });
            }
        }
        public override EventHandler AddItemClick
        {
            get
            {
                return new EventHandler(delegate
                {
                    dtg_lista_edit(null, false);
                });
            }
        }
        /// <summary>
        /// The base handler is returned unless exactly one row is selected; the delegate reads
        /// SelectedRows[0] when it runs, not when the getter is read.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    return new EventHandler(delegate
                    {
                        dtg_lista_edit(dtg_lista.SelectedRows[0], false);
                    });

                return base.EditItemClick;
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    return new EventHandler(delegate
                    {
                        dtg_lista_dell(dtg_lista.SelectedRows[0]);
                    });

                return base.DellItemClick;
            }
        }
        #endregion

        public frm_nota_lista(SytaVo.SQL.Obiekt doktyp, long dane_id)
        {
            InitializeComponent();

            // Only the designer's columns are shown, so extra columns returned by the fetch stay
            // out of the grid.
            dtg_lista.AutoGenerateColumns = false;
            _doktyp = doktyp;
            _dane_id = dane_id;
        }

        #region zdarzenia klasy
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pending messages are processed first so the form is painted before the synchronous
            // load runs.
            Application.DoEvents();

            dtg_lista_load(0);
        }
        #endregion

        private void dtg_lista_edit(DataGridViewRow row, bool czy_podglad)
        {
            // A null row leaves the id at 0, which the edit form receives for a new note.
            long nota_id = 0;

            if (row != null)
                nota_id = (long)row.Cells[dtg_lista_nota_id.Index].Value;

            frm_nota_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_nota_edit(nota_id, _doktyp, _dane_id), this);

            // Removing before adding keeps the handler attached once, even if the same form
            // instance comes back from ShowMdiChildForm.
            oknoEdit.FormClosed -= new FormClosedEventHandler(oknoEdit_FormClosed);
            oknoEdit.FormClosed += new FormClosedEventHandler(oknoEdit_FormClosed);
            // The list stays disabled until oknoEdit_FormClosed re-enables it, which prevents a
            // second edit from starting.
            Enabled = false;
        }
        private void oknoEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            Enabled = true;

            frm_nota_edit oknoEdit = sender as frm_nota_edit;

            // The list may have been closed in the meantime; reloading by the edited note's id
            // refreshes or appends only that row.
            if (!IsDisposed && oknoEdit != null)
            {
                dtg_lista_load(oknoEdit.Nota_id);
            }
        }

        private void dtg_lista_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć notatke " + row.Cells[dtg_lista_symbol.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction trans = null;

                try
                {
                    string info = "";
                    // A result the call leaves unchanged at -255 falls into the first branch as an
                    // unexpected error.
                    short result = -255;

                    Cursor = Cursors.WaitCursor;

                    trans = App.SQLConnection.BeginTransaction();


                    ObiektNota.pObiektNota_del(App.SQLConnection, trans, (long)row.Cells[dtg_lista_nota_id.Index].Value, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref info);

                    Cursor = Cursors.Default;

                    // Result ranges: -255 or lower means rollback with a generic message; -254 to
                    // -100 means rollback and show info, or the generic text if info is empty;
                    // above -100 means commit and show any info. For example, -150 rolls back and
                    // shows info.
                    if (result <= -255)
                    {
                        trans.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania notatki !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (result <= -100)
                    {
                        trans.Rollback();

                        if (string.IsNullOrEmpty(info)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania notatki !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        trans.Commit();

                        if (!string.IsNullOrEmpty(info)) MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);


                        // If the fetch returns no row for the deleted id, dtg_lista_load removes
                        // that row from the table.
                        dtg_lista_load((long)row.Cells[dtg_lista_nota_id.Index].Value);
                    }
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    // trans is null if BeginTransaction threw; the inner catch lets the original
                    // exception still reach App.OnError.
                    try { trans.Rollback(); }
                    catch { }

                    App.OnError(this, "usuwania notatki", ex);
                }
            }
        }
        /// <summary>
        /// An id of 0 rebinds the full list. Any other id fetches that one note and merges it: the
        /// matching row is overwritten, or it is removed if nothing comes back, or the note is
        /// appended and selected if it is not yet in the table.
        /// </summary>
        private void dtg_lista_load(long nota_id)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                DataTable dane = ObiektNota.pObiektNota_get(App.SQLConnection, null, nota_id, (long)_doktyp, _dane_id, PS_Usr.UsrId);

                if (nota_id == 0)
                {
                    dtg_lista.DataSource = new BindingSource(dane, null);
                }
                else
                {
                    DataRow row = null;
                    // This requires an earlier full load, because it expects the grid source to be
                    // a BindingSource over a DataTable.
                    DataTable tabela = (dtg_lista.DataSource as BindingSource).DataSource as DataTable;

                    foreach (DataRow r in tabela.Rows)
                        if ((long)r.ItemArray[r.Table.Columns[dtg_lista_nota_id.DataPropertyName].Ordinal] == nota_id)
                        {
                            row = r;
                            break;
                        }

                    if (row != null)
                    {
                        if (dane.Rows.Count > 0) row.ItemArray = dane.Rows[0].ItemArray;
                        else tabela.Rows.Remove(row);
                    }
                    else if (row == null && dane.Rows.Count > 0)
                    {
                        row = tabela.Rows.Add(dane.Rows[0].ItemArray);

                        foreach (DataGridViewRow r in dtg_lista.Rows)
                        {
                            r.Selected = (r.DataBoundItem as DataRowView).Row == row;

                            if (r.Selected)
                            {
                                // This keeps the new row about five rows below the top. For
                                // example, index 12 scrolls to 7, and index 3 scrolls to 0.
                                if (r.Index > 5) dtg_lista.FirstDisplayedScrollingRowIndex = r.Index - 5;
                                else dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                            }
                        }
                    }

                    // Called directly so the top menu items are recomputed after an in-place
                    // update or removal.
                    dtg_lista_SelectionChanged(dtg_lista, null);
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Rows grow to fit the wrapped note text plus 6 pixels of padding, and are never made
        /// shorter than the template height.
        /// </summary>
        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow r in dtg_lista.Rows)
            {
                Size size = TextRenderer.MeasureText(r.Cells[dtg_lista_nota.Index].Value.ToString(), r.Cells[dtg_lista_nota.Index].Style.Font, r.Cells[dtg_lista_nota.Index].Size, TextFormatFlags.WordBreak);

                if (size.Height > dtg_lista.RowTemplate.Height)
                {
                    r.Height = size.Height + 6;
                }
            }
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click keeps an existing multi-row selection if the clicked row is already
            // part of it; otherwise it selects only that row. The menu opens even outside any row.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);

                if (hit.RowIndex >= 0)
                {
                    if (!dtg_lista.Rows[hit.RowIndex].Selected)
                        dtg_lista.ClearSelection();

                    dtg_lista.Rows[hit.RowIndex].Selected = true;
                }

                PrepareContextMenu().Show(dtg_lista, e.Location);
            }
        }
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);

            if (hit.RowIndex >= 0)
            {
                dtg_lista.ClearSelection();
                dtg_lista.Rows[hit.RowIndex].Selected = true;

                // With exactly one row now selected, the getter returns the edit delegate for that
                // row.
                if (EditItemClick != null)
                    EditItemClick(this, e);
            }
        }
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        private void dtg_lista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The visible user column is built from two hidden columns: the insert date in short
            // "g" form, then a line break, then the user.
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_data_usr_ins.Index)
                e.Value = ((DateTime)dtg_lista[dtg_lista_data_ins.Index, e.RowIndex].Value).ToString("g") + Environment.NewLine + dtg_lista[dtg_lista_usr_ins.Index, e.RowIndex].Value.ToString();
        }
    }
}
