/*
 * Shows the metryka entries of one document header for one object in a read-only grid and lets the
 * user add, edit or delete them. The object and document id are fixed by the constructor or
 * replaced by SetNewValues, and every load and delete call passes both to the stored-procedure
 * wrappers in SytaVo.SQL.Dok.DokMetryka. Loading starts in OnShown. Adding and editing open a
 * child edit form and reload the grid when that form closes with OK. Deleting runs the procedure
 * inside a transaction. Three filter boxes narrow the bound BindingSource, and the grid's events
 * keep the top menu and context menu in step with the selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;
using System.Data.SqlClient;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    public partial class frm_dok_metryka_lista : FormList
    {
        public override EventHandler AddItemClick
        {
            get
            {
                // A new entry is requested by passing no row, which the edit method turns into id
                // 0.
                return (sender, e) =>
                {
                    dtg_lista_edit(null);
                };
            }
        }

        public override EventHandler EditItemClick
        {
            // Editing is offered only when exactly one row is selected; otherwise the base class
            // decides, and it may return null.
            get { return dtg_lista.SelectedRows.Count == 1 ? (sender, e) => dtg_lista_edit(dtg_lista.SelectedRows[0]) : base.EditItemClick; }
        }

        public override EventHandler DellItemClick
        {
            get { return dtg_lista.SelectedRows.Count == 1 ? (sender, e) => dtg_lista_dell(dtg_lista.SelectedRows[0]) : base.DellItemClick; }
        }

        Obiekt _obiekt_nad;
        Int64 _doknag_id;

        /// <summary>
        /// Lets an open form be pointed at another document: it swaps the context and reloads the
        /// full list at once (id 0).
        /// </summary>
        public void SetNewValues(Obiekt obiekt_nad, Int64 doknag_id, string symbol)
        {
            _obiekt_nad = obiekt_nad;
            _doknag_id = doknag_id;
            this.Text = "Metryka    " + symbol;
            dtg_lista_load(0);
        }

        public frm_dok_metryka_lista(Obiekt obiekt_nad, Int64 doknag_id, string symbol)
        {
            InitializeComponent();
            // Turned off so only the designer's columns, including the hidden id, format and opis
            // columns, appear when a DataTable is bound.
            dtg_lista.AutoGenerateColumns = false;
            _obiekt_nad = obiekt_nad;
            _doknag_id = doknag_id;
            this.Text = "Metryka    " + symbol;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish painting before the synchronous database load blocks the UI
            // thread.
            Application.DoEvents();
            dtg_lista_load(0);
        }

        void dtg_lista_edit(DataGridViewRow row)
        {
            // An id of 0 tells the edit form to create a new entry.
            Int64 metryka_id = 0;
            if (row != null)
            {
                metryka_id = (Int64)row.Cells[dtg_lista_metryka_id.Index].Value;
            }
            var okno = App.OknoGlowne.ShowMdiChildForm(new frm_dok_metryka_edit(metryka_id, _obiekt_nad, _doknag_id), this);
            // The list is disabled while the child form is open and re-enabled on close; after OK
            // only the id the edit form reports is reloaded.
            okno.FormClosed += (sender, e) =>
            {
                this.Enabled = true;
                if (okno.DialogResult == DialogResult.OK)
                {
                    dtg_lista_load(okno.Metryka_id);
                }
            };
            this.Enabled = false;
        }

        void dtg_lista_dell(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć metrykę " + row.Cells[dtg_lista_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction sqlTran = null;
                try
                {
                    string error_msg = "";
                    // Starts at -255, so a call that leaves error_no unchanged falls into the
                    // unexpected-error branch.
                    short error_no = -255;
                    short tran_opt = 0;
                    // The selected id is sent to the procedure negated; for id 42 the call gets
                    // -42, with zeros and empty strings for the other value fields.
                    Int64 metryka_id = (Int64)row.Cells[dtg_lista_metryka_id.Index].Value * -1;
                    do
                    {
                        Cursor = Cursors.WaitCursor;
                        sqlTran = App.SQLConnection.BeginTransaction();
                        SytaVo.SQL.Dok.DokMetryka.pDokMetryka(App.SQLConnection, sqlTran, ref metryka_id, (int)_obiekt_nad, _doknag_id, 0, 0,"","", 0, 0, 0,"", ref error_no, ref error_msg);

                        Cursor = Cursors.Default;
                        // Codes from -255 down mean a failure with no usable message, -254 to -100
                        // a failure whose message is shown if present, and anything above -100
                        // success, with any message shown as information.
                        if (error_no <= -255)
                        {
                            sqlTran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania metryki !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Every branch sets tran_opt to 0, so the loop body runs once.
                            tran_opt = 0;
                        }
                        else if (error_no <= -100)
                        {
                            sqlTran.Rollback();
                            if (String.IsNullOrEmpty(error_msg))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania metryki !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                MessageBox.Show(this, error_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            tran_opt = 0;
                        }
                        else
                        {
                            sqlTran.Commit();
                            if (!String.IsNullOrEmpty(error_msg))
                                MessageBox.Show(this, error_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tran_opt = 0;
                            // Reloads using the original positive id read from the row again, not
                            // the negated value sent to the procedure.
                            dtg_lista_load((Int64)row.Cells[dtg_lista_metryka_id.Index].Value);
                        }
                    } while (tran_opt != 0);
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    try
                    {
                        // sqlTran is still null if BeginTransaction threw, and a transaction
                        // already committed or rolled back cannot be rolled back, so errors here
                        // are ignored.
                        sqlTran.Rollback();
                    }
                    catch { }
                    App.OnError(this, "usuwania metryki", ex);
                }
            }
        }

        void dtg_lista_FilterChange(object sender, EventArgs e)
        {
            // All three boxes are combined into one filter expression on each change. If the grid
            // has no BindingSource yet, the null access throws and is ignored.
            try
            {
                (dtg_lista.DataSource as BindingSource).Filter = GridFiltrTextBox.ComputeFilter(new IGridFiltrControl[] { filtr_slownik, filtr_nazwa,filtr_opis });
            }
            catch { }
        }

        void dtg_lista_load(long metryka_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Table 0 carries the captions for the three value columns in its first row. Table
                // 1 holds the list rows.
                DataSet data = SytaVo.SQL.Dok.DokMetryka.pDokMetryka_lst(App.SQLConnection, null, metryka_id, (int)_obiekt_nad, _doknag_id);
                if (data.Tables.Count > 0 && data.Tables[0].Rows.Count>0)
                {
                    dtg_lista_wrt1.HeaderText = data.Tables[0].Rows[0]["Kolumna1"].ToString();
                    dtg_lista_wrt2.HeaderText = data.Tables[0].Rows[0]["Kolumna2"].ToString();
                    dtg_lista_wrt3.HeaderText = data.Tables[0].Rows[0]["Kolumna3"].ToString();
                }
                
                DataTable dt = data.Tables[1];
                // With id 0 the whole grid is rebound. With any other id, the returned table, the
                // id column and the id go to the AppUtils helper instead.
                if (metryka_id == 0)
                {
                    dtg_lista.DataSource = new BindingSource(dt, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_metryka_id, metryka_id, dt, false);
                }
                
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        void dtg_lista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells (row -1) are left alone.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dtg_lista_wrt1.Index)
                {
                    // A value column shows nothing when its matching opis is empty; otherwise the
                    // decimal uses that row's format string, so 3.5 with format "0.00" shows
                    // "3.50".
                    if (String.IsNullOrEmpty(dtg_lista[dtg_lista_opis1.Index, e.RowIndex].Value.ToString()))
                    { e.Value = null; }
                    else
                    {
                        e.Value = ((decimal)dtg_lista[e.ColumnIndex, e.RowIndex].Value).ToString(dtg_lista[dtg_lista_format1.Index, e.RowIndex].Value.ToString());
                    }
                }
                else if (e.ColumnIndex == dtg_lista_wrt2.Index)
                {
                    if (String.IsNullOrEmpty(dtg_lista[dtg_lista_opis2.Index, e.RowIndex].Value.ToString()))
                    { e.Value = null; }
                    else
                    {
                        e.Value = ((decimal)dtg_lista[e.ColumnIndex, e.RowIndex].Value).ToString(dtg_lista[dtg_lista_format2.Index, e.RowIndex].Value.ToString());
                    }
                }
                else if (e.ColumnIndex == dtg_lista_wrt3.Index)
                {
                    if (String.IsNullOrEmpty(dtg_lista[dtg_lista_opis3.Index, e.RowIndex].Value.ToString()))
                    { e.Value = null; }
                    else
                    {
                        e.Value = ((decimal)dtg_lista[e.ColumnIndex, e.RowIndex].Value).ToString(dtg_lista[dtg_lista_format3.Index, e.RowIndex].Value.ToString());
                    }
                }
            }
        }

        void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click on an unselected row replaces the selection with that row. On an
            // already selected row the selection is kept. Outside any row the selection is
            // cleared. The context menu opens in every case.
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
                else
                {
                    dtg_lista.ClearSelection();
                }
                ShowContextMenu(dtg_lista, e.Location);
            }
        }

        void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dtg_lista.Focus();
            // EditItemClick returns the base handler unless one row is selected, so it may be
            // null; preview is the fallback.
            if (EditItemClick != null)
                EditItemClick.Invoke(sender, e);
            else if (PreViewItemClick != null)
                PreViewItemClick.Invoke(sender, e);
        }

        void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        void dtg_lista_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

    }
}
