/*
 * Shows the document receipt kinds in a grid and lets the user add, edit or delete them through
 * the add, edit and delete handler properties that FormList exposes. The list is filled from
 * DokPrzRodz.pDokPrzRodz_lst: with id 0 on first show, and later with a single kind's id after an
 * edit or delete so only that row is refreshed. Editing opens frm_dok_prz_rodz_edit as an MDI
 * child and keeps this form disabled until the editor closes. Selection changes refresh the top
 * menu and copy two hidden column values into the read-only boxes below the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.DokPrz
{
    public partial class frm_dok_prz_definicje : FormList
    {
        /// <summary>
        /// Always available; passing null makes Edytuj open the editor with id 0.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                return delegate
                {
                    this.Edytuj(null);
                };
            }
        }

        /// <summary>
        /// Yields a handler only when exactly one row is selected and null otherwise; the
        /// double-click handler checks for null before invoking it.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (this.dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        this.Edytuj(this.dtg_lista.SelectedRows[0]);
                    };
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Follows the same single-selection rule as EditItemClick, passing the selected row to
        /// usun.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (this.dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        this.usun(this.dtg_lista.SelectedRows[0]);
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
            // Runs when the editor closes: it re-enables this form and reloads only the edited
            // kind's id, and only if the editor returned OK and this form still exists.
            FormClosedEventHandler _FormClosed = delegate(object ss, FormClosedEventArgs ee)
            {
                this.Enabled = true;
                frm_dok_prz_rodz_edit f = ss as frm_dok_prz_rodz_edit;
                if (!this.IsDisposed && f != null && f.DialogResult == DialogResult.OK)
                {
                    this.dtg_lista_load(f.Rodzaj_id);
                }
            };

            long dok_prz_rodz_id = 0;
            if (row != null)
            {
                // The cast requires the hidden id cell to hold a boxed long.
                dok_prz_rodz_id = (long)row.Cells[this.dtg_lista_rodzaj_id.Index].Value;
            }
            frm_dok_prz_rodz_edit frm = App.OknoGlowne.ShowMdiChildForm<frm_dok_prz_rodz_edit>(new frm_dok_prz_rodz_edit(dok_prz_rodz_id), this);
            // Removing before adding keeps at most one equal copy of the handler attached to the
            // returned form.
            frm.FormClosed -= new FormClosedEventHandler(_FormClosed);
            frm.FormClosed += new FormClosedEventHandler(_FormClosed);
            // Disabled only after the editor is shown; the close handler above is what enables it
            // again.
            this.Enabled = false;
        }

        private void usun(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć rodzaj " + row.Cells[this.dtg_lista_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction _tran = null;
                try
                {
                    // Both values are filled in by the procedure through ref parameters.
                    short err_status = 0;
                    string err_info = "";
                    _tran = App.SQLConnection.BeginTransaction();
                    DokPrzRodz.pDokPrzRodz_del(App.SQLConnection, _tran, (long)row.Cells[this.dtg_lista_rodzaj_id.Index].Value, (string)row.Cells[this.dtg_lista_nazwa.Index].Value, PS_Usr.Nazwa, ref err_status, ref err_info);
                    // Any returned text is shown, with an error icon only when the status is below
                    // -100; a status below -100 without text gets a generic error message.
                    if (!string.IsNullOrEmpty(err_info))
                    {
                        MessageBox.Show(this, err_info, this.Text, MessageBoxButtons.OK, err_status < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (err_status < -100)
                    {
                        MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The status decides the outcome: for example -101 rolls back, while -100 or 0
                    // commits.
                    if (err_status < -100)
                    {
                        _tran.Rollback();
                    }
                    else
                    {
                        _tran.Commit();
                    }
                }
                catch (Exception ex)
                {
                    if (_tran != null)
                    {
                        // Rollback can itself throw, for example on a broken connection; it is
                        // swallowed so the user still sees the original exception message.
                        try { _tran.Rollback(); }
                        catch { }
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !" + "\n" + "[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Runs after commit, rollback or an exception alike, refreshing the grid for the
                // deleted row's id.
                this.dtg_lista_load((long)row.Cells[this.dtg_lista_rodzaj_id.Index].Value);
            }
        }

        public frm_dok_prz_definicje()
        {
            this.InitializeComponent();
            this.dtg_lista.AutoGenerateColumns = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish painting before the blocking database load starts.
            Application.DoEvents();
            this.dtg_lista_load(0);
            this.OnTopMenuItemsChanged();
        }

        private void dtg_lista_load(long rodzaj_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = DokPrzRodz.pDokPrzRodz_lst(App.SQLConnection, null, rodzaj_id);
                // Id 0 replaces the whole data source; any other id merges that one kind's result
                // into the existing rows.
                if (rodzaj_id == 0)
                {
                    dtg_lista.DataSource = new BindingSource(dtb, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_lista, this.dtg_lista_rodzaj_id, rodzaj_id, dtb, true);
                    // Called by hand so the detail boxes and menu match the refreshed row.
                    this.dtg_lista_SelectionChanged(this.dtg_lista, null);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset on both paths so a failed load does not leave the wait
                // cursor showing.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo info = this.dtg_lista.HitTest(e.X, e.Y);
                if (info.RowIndex >= 0)
                {
                    // An existing multi-row selection survives a right-click on one of its rows; a
                    // click on any other row selects only that row.
                    if (!dtg_lista.Rows[info.RowIndex].Selected)
                    {
                        this.dtg_lista.ClearSelection();
                    }
                    this.dtg_lista.Rows[info.RowIndex].Selected = true;
                }
                // The menu is shown even when the click hit no row.
                this.PrepareContextMenu().Show(this.dtg_lista, e.Location);
            }
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = this.dtg_lista.HitTest(e.X, e.Y);
            if (info.RowIndex >= 0)
            {
                if (!this.dtg_lista.Rows[info.RowIndex].Selected)
                {
                    this.dtg_lista.ClearSelection();
                }
                this.dtg_lista.Rows[info.RowIndex].Selected = true;
                // EditItemClick is re-read after selecting, so it is invoked only if exactly one
                // row ends up selected.
                if (this.EditItemClick != null)
                {
                    this.EditItemClick(this, e);
                }
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
            if (this.dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow row = this.dtg_lista.SelectedRows[0];
                // Details come from the hidden numer_dl and numer_zn columns of the single
                // selected row.
                this.txt_numer_dl.Text = row.Cells[this.dtg_lista_numer_dl.Index].Value.ToString();
                this.txt_numer_zn.Text = row.Cells[this.dtg_lista_numer_zn.Index].Value.ToString();
            }
            else
            {
                this.detailsClear();
            }
        }

        private void detailsClear()
        {
            this.txt_numer_dl.Text = "";
            this.txt_numer_zn.Text = "";
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row styling is left to VisualSettings, which receives the index of the active-flag
            // column.
            VisualSettings.ExtendedGridRowPrePaint(sender, e, this.dtg_lista_aktywny.Index);
        }
    }
}
