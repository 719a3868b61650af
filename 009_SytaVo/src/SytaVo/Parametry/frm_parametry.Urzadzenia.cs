/*
 * Lets the user browse and maintain the Drukarki, Czytniki, Terminale Płatnicze and Wagi records
 * of a computer, plus the VAT sales and database grids, inside frm_parametry. Each section follows
 * the same cycle. A load method fetches rows through a stored-procedure wrapper on
 * App.SQLConnection: id 0 rebuilds and rebinds the whole list, and a non-zero id patches a single
 * entry. Mouse handlers select the clicked row and either show the shared context menu or raise
 * EditItemClick. Edit methods open an MDI editor, disable this form until it closes, then reload
 * and reselect one row. Delete methods confirm, run the delete in a transaction and reload the
 * affected id.
 */
using System;
using System.Collections.Generic;
using BindingFiltering;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Controls;
using SytaVo.Items;
using SytaVo.Peryferia;

namespace SytaVo.Parametry
{
    public partial class frm_parametry : FormList
    {
        #region Drukarki

        /// <summary>
        /// Opens the editor for one KomputerDF record. A null row means a new record, so id 0 is
        /// passed; a null komputer likewise gives komputer_id 0. The editor is modeless, so this
        /// method returns at once, and all follow-up work happens in the FormClosed handler.
        /// </summary>
        private void edytujDrukarka(Komputer komputer, DataGridViewRow row)
        {
            Int64 komputer_df_id = 0;
            if (row != null)
            {
                // The unboxing cast needs the id cell to hold a boxed Int64. A DBNull or an Int32
                // value there throws InvalidCastException.
                komputer_df_id = (Int64)row.Cells[this.dkomputer_df_id.Index].Value;
            }

            var okno = new Peryferia.frm_komputer_drukarka_edit(komputer_df_id: komputer_df_id, komputer_id: komputer == null ? 0 : komputer.Komputer_id);
            okno.MdiParent = this.MdiParent;
            // The handler runs on every close, whatever the result. Re-enabling comes first so
            // that Cancel or the close box also gives this form back to the user.
            okno.FormClosed += (ss, ee) =>
            {
                this.Enabled = true;

                // Only an OK result refreshes the grid; any other result leaves it untouched.
                if ((ss as Form).DialogResult == DialogResult.OK)
                {
                    // The id is read back from the editor rather than taken from komputer_df_id.
                    // For a new record the local value is still 0, and only the editor holds the
                    // id assigned on save.
                    Int64 komputer_df_id2 = (ss as Peryferia.frm_komputer_drukarka_edit).Komputer_df_id;
                    this.dtg_drukarki_load(komputer_df_id2);

                    // Selection is cleared before the matching row is selected, so only the edited
                    // record ends up highlighted.
                    this.dtg_drukarki.ClearSelection();
                    foreach (DataGridViewRow r in this.dtg_drukarki.Rows)
                    {
                        if ((Int64)r.Cells[this.dkomputer_df_id.Index].Value == komputer_df_id2)
                        {
                            r.Selected = true;
                            // Scrolls so the selected row sits two rows below the top. For
                            // example, index 7 makes row 5 the first displayed, while indexes 0 to
                            // 2 scroll to the top. The loop has no break, so if several rows
                            // matched, the last match sets the scroll position.
                            this.dtg_drukarki.FirstDisplayedScrollingRowIndex = r.Index > 2 ? (r.Index - 2) : 0;
                        }
                    }

                    (this.MdiParent as frm__okno_glowne).ReloadDrukarka(null, true, true);
                }
            };
            // The form is disabled before Show so the user cannot start another edit or delete
            // while the editor is open.
            this.Enabled = false;
            okno.Show();
        }

        /// <summary>
        /// Deletes the record in the given row after a Yes/No confirmation. The row must not be
        /// null: its id cell is read without a check. The reload after the try block runs whether
        /// the delete succeeded, was rolled back or threw.
        /// </summary>
        private void usunDrukarka(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy na pewno chcesz usunąć wybraną drukarkę ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                Int64 id = (Int64)row.Cells[this.dkomputer_df_id.Index].Value;


                // The variable is declared outside the try so the catch block can roll back. If
                // BeginTransaction itself throws, it stays null, and the inner empty catch absorbs
                // the resulting failure of Rollback.
                SqlTransaction transakcja = null;
                try
                {
                    transakcja = App.SQLConnection.BeginTransaction();

                    // The out variables get their real values from pKomputerDF_del; these initial
                    // values only satisfy definite assignment before the call.
                    String error_message_out = "";
                    Int16 error_status_out = -255;

                    KomputerDF.pKomputerDF_del(App.SQLConnection, transakcja, id, out error_status_out, out error_message_out);

                    // Status -100 or lower counts as failure and rolls back. Anything higher
                    // commits, for example -99 or 0. On failure the procedure's own message is
                    // preferred, and the generic text is used only when the message is empty.
                    if (error_status_out <= -100)
                    {
                        transakcja.Rollback();
                        if (String.IsNullOrEmpty(error_message_out))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania drukarki !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, error_message_out, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        transakcja.Commit();

                        // After a commit, a non-empty message is shown as information rather than
                        // an error, so the procedure can report a warning on success.
                        if (!String.IsNullOrEmpty(error_message_out))
                        {
                            MessageBox.Show(this, error_message_out, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rollback is wrapped so that its own failure, for example on a transaction
                    // already rolled back in the status branch, cannot replace the original
                    // exception passed to App.OnError.
                    try
                    {
                        transakcja.Rollback();
                    }
                    catch { }
                    App.OnError(this, "usuwania drukarki", ex);
                }

                // The deleted id is reloaded on every outcome, so the grid matches the database
                // whether or not the delete went through.
                this.dtg_drukarki_load(id);
                (App.OknoGlowne as frm__okno_glowne).ReloadDrukarka(null, true, true);
            }
        }

        #endregion

        #region Czytniki

        /// <summary>
        /// With id 0, fetches the full list and rebinds the grid. With a non-zero id, it patches
        /// only that entry in czytniki: found and still returned means replaced in place; found but
        /// no longer returned, for example after a delete, means removed; not found but returned,
        /// as for a new record, means appended; neither case leaves the list unchanged. Only the
        /// first returned item is used. A non-zero id needs czytniki to be loaded already,
        /// otherwise the exception ends in the catch below.
        /// </summary>
        private void dtg_czytnik_load(Int64 komputer_czytnik_id)
        {
            try
            {
                var lst_new = new FilteredBindingList<KomputerCzytnik>(KomputerCzytnik.pKomputerCzytnik_lst(App.SQLConnection, komputer_czytnik_id));

                if (komputer_czytnik_id == 0)
                {
                    czytniki = lst_new;
                    // A fresh BindingSource on each full reload rebinds the grid, so any earlier
                    // selection and scroll position are lost.
                    this.dtg_czytnik.DataSource = new BindingSource(czytniki, null);
                }
                else
                {
                    // SingleOrDefault throws if the list holds the id twice. That exception, like
                    // any other here, ends in the message box below and leaves the list as it was.
                    var czyt = czytniki.SingleOrDefault(p => p.Komputer_czytnik_id == komputer_czytnik_id);
                    if (czyt != null)
                    {
                        if (lst_new.Count > 0)
                        {
                            // Assigning by index swaps the item at the same position, so the grid
                            // row keeps its place instead of moving to the end.
                            czytniki[czytniki.IndexOf(czyt)] = lst_new[0];
                        }
                        else
                        {
                            czytniki.Remove(czyt);
                        }
                    }
                    else
                    {
                        if (lst_new.Count > 0)
                        {
                            czytniki.Add(lst_new[0]);
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // The exception text is shown in brackets after the generic message. No rethrow
                // happens, so callers continue as if the load had finished.
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych czytników !\n[" + ex1.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// A single right click selects the row under the cursor before the menu opens. Clicking a
        /// row that is already selected keeps a multi-row selection intact; clicking any other row
        /// replaces the selection. A click outside any row keeps the current selection and still
        /// shows the menu built by PrepareContextMenu.
        /// </summary>
        private void dtg_czytnik_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = this.dtg_czytnik.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!this.dtg_czytnik.Rows[hit.RowIndex].Selected)
                    {
                        this.dtg_czytnik.ClearSelection();
                    }
                    this.dtg_czytnik.Rows[hit.RowIndex].Selected = true;
                }

                this.PrepareContextMenu().Show(this.dtg_czytnik, e.Location);
            }
        }

        /// <summary>
        /// Focuses this grid, selects the row under the cursor and raises EditItemClick. Double
        /// clicks on headers or empty space give RowIndex -1 and do nothing.
        /// </summary>
        private void dtg_czytnik_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.dtg_czytnik.Select();
            DataGridView.HitTestInfo hit = this.dtg_czytnik.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                if (!this.dtg_czytnik.Rows[hit.RowIndex].Selected)
                {
                    this.dtg_czytnik.ClearSelection();
                }
                this.dtg_czytnik.Rows[hit.RowIndex].Selected = true;

                // The null check avoids a NullReferenceException when no handler is attached to
                // EditItemClick.
                if (EditItemClick != null) { EditItemClick(this, e); }
            }
        }

        /// <summary>
        /// Follows the same open, disable and reselect cycle as edytujDrukarka for KomputerCzytnik
        /// records, with an extra IsDisposed guard in the close handler.
        /// </summary>
        private void edytujCzytnik(Komputer komputer, DataGridViewRow row)
        {
            Int64 komputer_czytnik_id = 0;
            if (row != null)
            {
                komputer_czytnik_id = (Int64)row.Cells[this.dtg_czytnik_komputer_czytnik_id.Index].Value;
            }

            var okno = new Peryferia.frm_komputer_czytnik_edit(komputer_czytnik_id: komputer_czytnik_id, komputer_id: komputer == null ? 0 : komputer.Komputer_id);
            okno.MdiParent = this.MdiParent;
            okno.FormClosed += (ss, ee) =>
            {
                this.Enabled = true;

                // This form may be closed while the modeless editor stays open. The IsDisposed
                // guard skips grid work on a disposed form, while setting Enabled above still
                // runs.
                if (!IsDisposed && (ss as Form).DialogResult == DialogResult.OK)
                {
                    // The id comes from the editor so that a newly created reader, which started
                    // as id 0, can be found and selected.
                    Int64 komputer_czytnik_id2 = (ss as Peryferia.frm_komputer_czytnik_edit).Komputer_czytnik_id;
                    this.dtg_czytnik_load(komputer_czytnik_id2);

                    this.dtg_czytnik.ClearSelection();
                    foreach (DataGridViewRow r in this.dtg_czytnik.Rows)
                    {
                        if ((Int64)r.Cells[this.dtg_czytnik_komputer_czytnik_id.Index].Value == komputer_czytnik_id2)
                        {
                            r.Selected = true;
                            this.dtg_czytnik.FirstDisplayedScrollingRowIndex = r.Index > 2 ? (r.Index - 2) : 0;
                        }
                    }

                    (this.MdiParent as frm__okno_glowne).ReloadDrukarka(null, true, true);
                }
            };
            this.Enabled = false;
            okno.Show();
        }

        /// <summary>
        /// Uses the same transaction and status rules as usunDrukarka, with pKomputerCzytnik_del.
        /// Here an exception is shown in a message box with its text instead of going to
        /// App.OnError.
        /// </summary>
        private void usunCzytnik(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy na pewno chcesz usunąć wybrany czytnik ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                Int64 id = (Int64)row.Cells[this.dtg_czytnik_komputer_czytnik_id.Index].Value;

                SqlTransaction transakcja = null;
                try
                {
                    transakcja = App.SQLConnection.BeginTransaction();

                    String error_message_out = "";
                    Int16 error_status_out = -255;

                    KomputerCzytnik.pKomputerCzytnik_del(App.SQLConnection, transakcja, id, out error_status_out, out error_message_out);

                    // As elsewhere, -100 or lower rolls back; for example, status -100 rolls back
                    // and -99 commits.
                    if (error_status_out <= -100)
                    {
                        transakcja.Rollback();
                        if (String.IsNullOrEmpty(error_message_out))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania czytnika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, error_message_out, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        transakcja.Commit();

                        if (!String.IsNullOrEmpty(error_message_out))
                        {
                            MessageBox.Show(this, error_message_out, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex3)
                {
                    try
                    {
                        // Kept in its own try so a failing Rollback cannot hide the exception
                        // reported in the message below.
                        transakcja.Rollback();
                    }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania czytnika !\n[" + ex3.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Reloading by id removes the entry when the record is gone, because the fetched
                // list is empty. If the delete was rolled back, it replaces the entry with a fresh
                // copy.
                this.dtg_czytnik_load(id);

                (this.MdiParent as frm__okno_glowne).ReloadDrukarka(null, true, true);
            }
        }

        #endregion
        
        #region Terminale Płatnicze

        /// <summary>
        /// Applies the same id-0 full reload and single-entry patch rules as dtg_czytnik_load to
        /// terminale. The procedure result is read through CreateDataReader and turned into
        /// KomputerTP objects by KomputerTP.Parse before being wrapped in a FilteredBindingList.
        /// </summary>
        private void dtg_komputer_tp_load(Int64 komputer_tp_id)
        {
            try
            {
                var lst_new = new FilteredBindingList<KomputerTP>(KomputerTP.Parse(KomputerTP.pKomputerTP_lst(App.SQLConnection, komputer_tp_id).CreateDataReader()));

                if (komputer_tp_id == 0)
                {
                    terminale = lst_new;
                    this.dtg_komputer_tp.DataSource = new BindingSource(terminale, null);
                }
                else
                {
                    // Matches on Komputer_tp_id. A duplicate id in terminale makes SingleOrDefault
                    // throw into the catch below.
                    var terminal = terminale.SingleOrDefault(p => p.Komputer_tp_id == komputer_tp_id);
                    if (terminal != null)
                    {
                        if (lst_new.Count > 0)
                        {
                            terminale[terminale.IndexOf(terminal)] = lst_new[0];
                        }
                        else
                        {
                            terminale.Remove(terminal);
                        }
                    }
                    else
                    {
                        if (lst_new.Count > 0)
                        {
                            terminale.Add(lst_new[0]);
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // Unlike the Czytniki and Wagi loaders, failures here go through App.OnError
                // instead of a local message box.
                App.OnError(this, "pobierania danych terminali płatniczych", ex1);
            }
        }
        /// <summary>
        /// Shows the protocol column as text. An Int32 value is cast to
        /// StanowiskoTermialPOS.TerminalTyp and passed to GetSupportedTypesText. Setting
        /// FormattingApplied stops the grid from formatting the value again. Header rows (RowIndex
        /// -1) and values that are not Int32, such as DBNull, pass through unchanged.
        /// </summary>
        private void dtg_komputer_tp_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == this.dtg_komputer_tp_protokol.Index && e.Value is Int32)
            {
                e.Value = StanowiskoTermialPOS.GetSupportedTypesText((StanowiskoTermialPOS.TerminalTyp)e.Value);
                e.FormattingApplied = true;
            }
        }
        /// <summary>
        /// Right-click selection and context menu, with the same rules as the Czytniki grid.
        /// </summary>
        private void dtg_komputer_tp_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = this.dtg_komputer_tp.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!this.dtg_komputer_tp.Rows[hit.RowIndex].Selected)
                    {
                        this.dtg_komputer_tp.ClearSelection();
                    }
                    this.dtg_komputer_tp.Rows[hit.RowIndex].Selected = true;
                }

                this.PrepareContextMenu().Show(this.dtg_komputer_tp, e.Location);
            }
        }

        /// <summary>
        /// A double click on a data row selects it and raises EditItemClick; clicks outside rows
        /// are ignored.
        /// </summary>
        private void dtg_komputer_tp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.dtg_komputer_tp.Select();
            DataGridView.HitTestInfo hit = this.dtg_komputer_tp.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                if (!this.dtg_komputer_tp.Rows[hit.RowIndex].Selected)
                {
                    this.dtg_komputer_tp.ClearSelection();
                }
                this.dtg_komputer_tp.Rows[hit.RowIndex].Selected = true;

                if (EditItemClick != null) { EditItemClick(this, e); }
            }
        }

        /// <summary>
        /// Opens the editor through App.OknoGlowne.ShowMdiChildForm, passing this form as the third
        /// argument, and then attaches the close handler and calls Show. Id 0 and komputer_id 0
        /// mark a new record, as in the other edit methods.
        /// </summary>
        private void dtg_komputer_tp_edit(Komputer komputer, DataGridViewRow row)
        {
            Int64 komputer_tp_id = 0;
            if (row != null)
            {
                komputer_tp_id = (Int64)row.Cells[this.dtg_komputer_tp_komputer_tp_id.Index].Value;
            }

            var okno = App.OknoGlowne.ShowMdiChildForm<Peryferia.frm_komputer_teminal_edit>(
                new Peryferia.frm_komputer_teminal_edit(komputer_tp_id, komputer == null ? 0 : komputer.Komputer_id),
                this);

            okno.FormClosed += (ss, ee) =>
            {
                this.Enabled = true;

                if (!IsDisposed && (ss as Form).DialogResult == DialogResult.OK)
                {
                    // Uses the captured okno instead of casting ss; both refer to the same editor,
                    // whose Komputer_tp_id carries the id assigned on save.
                    this.dtg_komputer_tp_load(okno.Komputer_tp_id);

                    this.dtg_komputer_tp.ClearSelection();
                    foreach (DataGridViewRow r in this.dtg_komputer_tp.Rows)
                    {
                        if ((Int64)r.Cells[this.dtg_komputer_tp_komputer_tp_id.Index].Value == okno.Komputer_tp_id)
                        {
                            r.Selected = true;
                            // Same scroll rule as the other grids: the selected row appears two
                            // rows below the top when its index is above 2.
                            this.dtg_komputer_tp.FirstDisplayedScrollingRowIndex = r.Index > 2 ? (r.Index - 2) : 0;
                        }
                    }

                    (this.MdiParent as frm__okno_glowne).ReloadDrukarka(null, true, true);
                }
            };
            this.Enabled = false;
            okno.Show();
        }

        /// <summary>
        /// Deletes the terminal row in a transaction with the same rules as usunDrukarka: status
        /// -100 or lower rolls back, otherwise it commits. Exceptions go to App.OnError, and the id
        /// is reloaded afterwards in every case.
        /// </summary>
        private void dtg_komputer_tp_dell(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy na pewno chcesz usunąć wybrany terminal płatniczy ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                Int64 id = (Int64)row.Cells[this.dtg_komputer_tp_komputer_tp_id.Index].Value;

                SqlTransaction transakcja = null;
                try
                {
                    transakcja = App.SQLConnection.BeginTransaction();

                    String error_message_out = "";
                    Int16 error_status_out = -255;

                    KomputerTP.pKomputerTP_del(App.SQLConnection, transakcja, id, out error_status_out, out error_message_out);

                    if (error_status_out <= -100)
                    {
                        transakcja.Rollback();
                        if (String.IsNullOrEmpty(error_message_out))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania terminala płatniczego !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, error_message_out, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        transakcja.Commit();

                        if (!String.IsNullOrEmpty(error_message_out))
                        {
                            MessageBox.Show(this, error_message_out, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        transakcja.Rollback();
                    }
                    catch { }
                    App.OnError(this, "usuwania terminala płatniczego", ex);
                }

                // The reload removes the entry from terminale when the record no longer exists, or
                // refreshes it when the delete did not go through.
                this.dtg_komputer_tp_load(id);

                (this.MdiParent as frm__okno_glowne).ReloadDrukarka(null, true, true);
            }
        }


        #endregion

        #region Wagi

        /// <summary>
        /// Keeps wagi in step with the database using the same id-0 full reload and single-entry
        /// patch rules as dtg_czytnik_load, based on Komputer_waga_id.
        /// </summary>
        private void dtg_wagi_load(Int64 komputer_waga_id)
        {
            try
            {
                var lst_new = new FilteredBindingList<KomputerWaga>(KomputerWaga.pKomputerWaga_lst(App.SQLConnection, komputer_waga_id));

                if(komputer_waga_id == 0){
                    wagi = lst_new;
                    this.dtg_wagi.DataSource = new BindingSource(wagi, null);
                }else{
                    var waga = wagi.SingleOrDefault(p => p.Komputer_waga_id == komputer_waga_id);
                    if(waga != null){
                        if (lst_new.Count > 0)
                        {
                            wagi[wagi.IndexOf(waga)] = lst_new[0];
                        }
                        else
                        {
                            wagi.Remove(waga);
                        }
                    }else{
                        if (lst_new.Count > 0)
                        {
                            wagi.Add(lst_new[0]);
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // Load failures are reported in a message box, and wagi is left as it was before
                // the call.
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych wag !\n[" + ex1.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same right-click selection and context menu behaviour as the other peripheral grids.
        /// </summary>
        private void dtg_wagi_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = this.dtg_wagi.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!this.dtg_wagi.Rows[hit.RowIndex].Selected)
                    {
                        this.dtg_wagi.ClearSelection();
                    }
                    this.dtg_wagi.Rows[hit.RowIndex].Selected = true;
                }

                this.PrepareContextMenu().Show(this.dtg_wagi, e.Location);
            }
        }

        /// <summary>
        /// Double click selects the row and raises EditItemClick; header and empty-area clicks do
        /// nothing.
        /// </summary>
        private void dtg_wagi_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.dtg_wagi.Select();
            DataGridView.HitTestInfo hit = this.dtg_wagi.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                if (!this.dtg_wagi.Rows[hit.RowIndex].Selected)
                {
                    this.dtg_wagi.ClearSelection();
                }
                this.dtg_wagi.Rows[hit.RowIndex].Selected = true;

                if (EditItemClick != null) { EditItemClick(this, e); }
            }
        }

        /// <summary>
        /// Same editor cycle as edytujCzytnik, but the id cell is looked up by the column name
        /// string. Renaming that column would make the lookup throw. This close handler has no
        /// IsDisposed guard and calls no main-window reload.
        /// </summary>
        private void edytujWaga(Komputer komputer, DataGridViewRow row)
        {
            Int64 komputer_waga_id = 0;
            if(row != null){
                komputer_waga_id = (Int64)row.Cells["dtg_wagi_komputer_waga_id"].Value;
            }

            var okno = new Peryferia.frm_komputer_waga_edit(komputer_waga_id: komputer_waga_id, komputer_id: komputer == null ? 0 : komputer.Komputer_id);
            okno.MdiParent = this.MdiParent;
            okno.FormClosed += (ss, ee) =>
            {
                this.Enabled = true;

                if ((ss as Form).DialogResult == DialogResult.OK)
                {
                    // The editor's id is used so that a just-created record, passed in as 0, can
                    // be found and selected.
                    Int64 komputer_waga_id2 = (ss as Peryferia.frm_komputer_waga_edit).Komputer_waga_id;
                    this.dtg_wagi_load(komputer_waga_id2);

                    this.dtg_wagi.ClearSelection();
                    foreach (DataGridViewRow r in this.dtg_wagi.Rows)
                    {
                        if ((Int64)r.Cells["dtg_wagi_komputer_waga_id"].Value == komputer_waga_id2)
                        {
                            r.Selected = true;
                            this.dtg_wagi.FirstDisplayedScrollingRowIndex = r.Index > 2 ? (r.Index - 2) : 0;
                        }
                    }
                }
            };
            this.Enabled = false;
            okno.Show();
        }

        /// <summary>
        /// Deletes a KomputerWaga record with the same confirmation, transaction and status rules
        /// as the other delete methods. Unlike them, it makes no main-window reload call
        /// afterwards.
        /// </summary>
        private void usunWaga(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy na pewno chcesz usunąć wybraną wagę ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                Int64 id = (Int64)row.Cells[this.dtg_wagi_komputer_waga_id.Index].Value;

                SqlTransaction transakcja = null;
                try
                {
                    transakcja = App.SQLConnection.BeginTransaction();

                    String error_message_out = "";
                    Int16 error_status_out = -255;

                    // pKomputerWaga_del runs on the shared connection inside the transaction; its
                    // status and message decide below whether to commit or roll back.
                    KomputerWaga.pKomputerWaga_del(App.SQLConnection, transakcja, id, out error_status_out, out error_message_out);

                    if (error_status_out <= -100)
                    {
                        transakcja.Rollback();
                        if (String.IsNullOrEmpty(error_message_out))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania wagi !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, error_message_out, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        transakcja.Commit();

                        if (!String.IsNullOrEmpty(error_message_out))
                        {
                            MessageBox.Show(this, error_message_out, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex3)
                {
                    try
                    {
                        transakcja.Rollback();
                    }
                    catch { }
                    // The exception text is appended in brackets so the user sees the underlying
                    // cause.
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania wagi !\n[" + ex3.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The id is reloaded whatever happened above, so wagi drops the entry only when
                // the record is really gone.
                this.dtg_wagi_load(id);
            }
        }

        #endregion

        #region Sprzedaz VAT

        /// <summary>
        /// Works on a DataTable instead of a typed list. Id 0 rebinds the grid to the full table. A
        /// non-zero id hands the grid, its id column, the id and the fetched rows to
        /// AppUtils.AddDellDataRowToDataGridView so only that record is updated.
        /// </summary>
        private void dtg_spr_vat_load(Int64 dokspr_zbvat_id)
        {
            // The wait cursor is reset on both the success and the error path, because no finally
            // block is used.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                DataTable Sl_dokument = ParametrySprVat.pDokSprZbVat_lst(App.SQLConnection, null, dokspr_zbvat_id);

                if (dokspr_zbvat_id == 0)
                {
                    dtg_spr_vat.DataSource = new BindingSource(Sl_dokument, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_spr_vat, dtg_spr_vat_dokspr_zbvat_id, dokspr_zbvat_id, Sl_dokument, true);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same right-click selection and context menu behaviour as the peripheral grids.
        /// </summary>
        private void dtg_spr_vat_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = this.dtg_spr_vat.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!this.dtg_spr_vat.Rows[hit.RowIndex].Selected)
                    {
                        this.dtg_spr_vat.ClearSelection();
                    }
                    this.dtg_spr_vat.Rows[hit.RowIndex].Selected = true;
                }

                this.PrepareContextMenu().Show(this.dtg_spr_vat, e.Location);
            }
        }

        /// <summary>
        /// Double click selects the clicked row and raises EditItemClick.
        /// </summary>
        private void dtg_spr_vat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.dtg_spr_vat.Select();
            DataGridView.HitTestInfo hit = this.dtg_spr_vat.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                if (!this.dtg_spr_vat.Rows[hit.RowIndex].Selected)
                {
                    this.dtg_spr_vat.ClearSelection();
                }
                this.dtg_spr_vat.Rows[hit.RowIndex].Selected = true;

                if (EditItemClick != null) { EditItemClick(this, e); }
            }
        }

        /// <summary>
        /// Opens frm_parametry_spr_vat through ShowMdiChildForm with the row's id, or 0 when row is
        /// null, and disables this form. Here the close handler is a named method, not a lambda.
        /// </summary>
        private void Edytuj_spr_vat(DataGridViewRow row)
        {
            Int64 dokspr_zbvat_id = 0;
            if (row != null)
            {
                dokspr_zbvat_id = (Int64)row.Cells[this.dtg_spr_vat_dokspr_zbvat_id.Index].Value;
            }

            frm_parametry_spr_vat okno = App.OknoGlowne.ShowMdiChildForm<frm_parametry_spr_vat>(
                new frm_parametry_spr_vat(dokspr_zbvat_id: dokspr_zbvat_id));
            // Removing before adding keeps at most one copy of this handler on the form instance,
            // so a single close does not reload the grid twice.
            okno.FormClosed -= new FormClosedEventHandler(oknoEdit_spr_vat_FormClosed);
            okno.FormClosed += new FormClosedEventHandler(oknoEdit_spr_vat_FormClosed);
			this.Enabled = false;
        }

        /// <summary>
        /// Re-enables this form on every close. The grid is reloaded only for an OK result from a
        /// frm_parametry_spr_vat sender while this form is still alive. The reload uses the
        /// editor's Dokspr_zbvat_id, so a new record is picked up by its assigned id.
        /// </summary>
        private void oknoEdit_spr_vat_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            frm_parametry_spr_vat okno = sender as frm_parametry_spr_vat;
            if (!IsDisposed && okno != null && okno.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dtg_spr_vat_load(okno.Dokspr_zbvat_id);
            }
        }

        #endregion

        #region Bazy danch

        /// <summary>
        /// Loads the whole SysBaza list into dtg_baza in one step. There is no single-row patch
        /// path here; each call replaces the binding.
        /// </summary>
        private void parametry_baza_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

				DataTable Lista = SysBaza.pSysBaza_lst(App.SQLConnection, null, 0);

                // A new BindingSource replaces the previous binding, so any current selection in
                // dtg_baza is dropped.
                this.dtg_baza.DataSource = new BindingSource(Lista, null);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania parametrów zamówień odbiorców !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
