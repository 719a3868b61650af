/*
 * Loads a filtered list of documents into dtg_lista through DokZaoWyc.pDokZaoWyc_lst and shows the
 * positions of every selected document in dtg_poz. The overridden menu properties are getters that
 * the host reads again whenever OnTopMenuItemsChanged fires. Each one inspects the current
 * selection and the hidden czy_close column, then returns a handler, null, or the base default.
 * Actions that change data (delete, close, reopen, copy, create orders or mail) run a stored
 * procedure inside a transaction on App.SQLConnection. Each procedure reports through ref result
 * and ref info, and its result decides commit or rollback. Afterwards dtg_lista_load(id) refreshes
 * either the whole grid (id 0) or one document. While child edit or copy windows are open, the
 * list disables itself through Enabled and re-enables when they close.
 */
using IReports;
using SytaVo.Controls;
using SytaVo.ModuleHelpers.Task;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using miroTra.ModuleHelpers.Zlecenia;
using miroTra.SQL;
using ZenriBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using JPKRapid=SytaVo.JPK;
using SytaVo.Classes;

namespace SytaVo.DokZao
{
    public partial class frm_wyc_dok_zao_lista : FormList, IReports.IRaportForm, miroTra.Classes.IObiektAtr
    {
        /// <summary>
        /// Report set handed to ReportsChanged listeners; this part of the class only clears it, so
        /// listeners receive an empty collection.
        /// </summary>
        private HashSet<RaportFormPoz> _reports = new HashSet<RaportFormPoz>();

        /// <summary>
        /// Refresh always passes 0, so the returned table replaces the grid's data source instead
        /// of updating one row, using whatever filter values the controls hold now.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                return (sender, e) =>
                {
                    dtg_lista_load(0);
                };
            }
        }

        /// <summary>
        /// When AllowAddNew is set, the handler opens the edit form with a null row, which
        /// dtg_lista_edit turns into document id 0; otherwise the base default is used.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (AllowAddNew)
                    return (sender, e) =>
                    {
                        dtg_lista_edit(null, false);
                    };
                return base.AddItemClick;
            }
        }

        /// <summary>
        /// Editing needs exactly one selected row whose czy_close value is false; a closed document
        /// yields null. The double-click handler then falls back to preview. The lambda reads
        /// SelectedRows again at click time rather than keeping the row seen here.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_close.Index].Value == false)
                        return (sender, e) =>
                        {
                            dtg_lista_edit(dtg_lista.SelectedRows[0], false);
                        };
                return null;
            }
        }

        /// <summary>
        /// Preview has no closed-state check, so any single selected row can be opened read-only
        /// (czy_podglad = true).
        /// </summary>
        public override EventHandler PreViewItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    return (sender, e) =>
                    {
                        dtg_lista_edit(dtg_lista.SelectedRows[0], true);
                    };
                return null;
            }
        }

        /// <summary>
        /// Same gate as editing: one row, not closed. usun then asks for confirmation before
        /// calling the delete procedure.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    if ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_close.Index].Value == false)
                        return (sender, e) =>
                        {
                            usun(dtg_lista.SelectedRows[0]);
                        };
                return null;
            }
        }

        /// <summary>
        /// With one row selected, the handler builds the WdrDokZaoWyc report from that row's id and
        /// symbol and prints it through Drukuj with false. With no single row, the base default is
        /// returned.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    return (sender, e) =>
                    {
                        var raport = new WdrDokZaoWyc(this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString());
                        // The row's email cell becomes the recipient for PDF export; the two other
                        // EmailClass arguments are passed as empty strings.
                        raport.ExportPDFMailTo.Add(new SytaVo.Controls.RaportBase.EmailClass(dtg_lista.SelectedRows[0].Cells[dtg_lista_email.Index].Value.ToString(), "", ""));
                        Drukuj(sender, e, raport, false);
                    };

                return base.PrintItemClick;
            }
        }

        public override bool CanClose
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Closing is offered only when no selected row is already closed. A single closed row in
        /// the selection makes the getter return the base default, so closed and open documents are
        /// never sent to DokClose together.
        /// </summary>
        public override EventHandler CloseItemClick
        {
            get
            {
                if ((dtg_lista.SelectedRows.Count > 0))
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        if ((bool)row.Cells[dtg_lista_czy_close.Index].Value == true)
                            return base.CloseItemClick;
                    }
                    return (sender, e) =>
                    {
                        DokClose(dtg_lista.SelectedRows);
                    };
                }
                return base.CloseItemClick;
            }
        }

        /// <summary>
        /// Mirror of CloseItemClick: every selected row must already be closed, otherwise the base
        /// default is returned and DokCloseUndo is not reachable.
        /// </summary>
        public override EventHandler CloseUndoItemClick
        {
            get
            {
                if ((dtg_lista.SelectedRows.Count > 0))
                {
                    foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    {
                        if ((bool)row.Cells[dtg_lista_czy_close.Index].Value == false)
                            return base.CloseUndoItemClick;
                    }
                    return (sender, e) =>
                    {
                        DokCloseUndo(dtg_lista.SelectedRows);
                    };
                }
                return base.CloseUndoItemClick;
            }
        }

        public override bool CanAlokacja
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Allocation needs exactly one row and passes its zaowyc_id to the base ShowAlokacja.
        /// </summary>
        public override EventHandler TopMenuAllokacjaItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    return (sender, e) =>
                    {
                        ShowAlokacja((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value);
                    };
                return base.TopMenuAllokacjaItemClick;
            }
        }

        /// <summary>
        /// Offered as soon as anything is selected, but the call receives the whole dtg_lista grid
        /// and a fixed title, not a list of the selected rows.
        /// </summary>
        public override EventHandler TopMenuExportItemClick
        {
            get
            {
                if ((dtg_lista.SelectedRows.Count > 0))
                    return (sender, e) =>
                    {
                        ExportGridToFile(dtg_lista, "Lista zamówień odbiorcy");
                    };
                return base.TopMenuExportItemClick;
            }
        }

        /// <summary>
        /// Files and notes, like allocation, take the single selected row's zaowyc_id and open
        /// under App.OknoGlowne with this form as owner.
        /// </summary>
        public override EventHandler TopMenuFilesItemClik
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    return (sender, e) =>
                    {
                        ShowFiles(App.OknoGlowne, this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value);
                    };
                return base.TopMenuFilesItemClik;
            }
        }

        public override EventHandler TopMenuNotesItemClik
        {
            get
            {
                if (dtg_lista.SelectedRows.Count == 1)
                    return (sender, e) =>
                    {
                        ShowNotes(App.OknoGlowne, this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value);
                    };
                return base.TopMenuNotesItemClik;
            }
        }

        /// <summary>
        /// Opens the edit form as an MDI child; a null row means id 0, which the edit form receives
        /// together with the preview flag.
        /// </summary>
        private void dtg_lista_edit(DataGridViewRow row, bool czy_podglad)
        {
            long row_id = 0;
            if (row != null)
                row_id = (long)row.Cells[dtg_lista_zaowyc_id.Index].Value;
            var okno = App.OknoGlowne.ShowMdiChildForm<frm_wyc_dok_zao_edit>(new frm_wyc_dok_zao_edit(row_id, czy_podglad), this);
            // Removing the handler before adding it keeps oknoEdit_FormClosed attached once, even
            // if ShowMdiChildForm hands back a form object that was already subscribed.
            okno.FormClosed -= oknoEdit_FormClosed;
            okno.FormClosed += oknoEdit_FormClosed;
            // The list stays disabled until oknoEdit_FormClosed runs, so selection and menus
            // cannot change while the document is being edited.
            Enabled = false;
        }

        /// <summary>
        /// Re-enables the list first so it is usable even if the form is already disposed. It then
        /// refreshes the row for the edit form's ZaoWyc_id, which is the id the edit form reports
        /// after closing, including a document created there.
        /// </summary>
        private void oknoEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
            var dfo = sender as frm_wyc_dok_zao_edit;
            if ((IsDisposed == false) && (dfo != null))
            {
                //odswież listę
                dtg_lista_load(dfo.ZaoWyc_id);
                // The menu refresh is queued with BeginInvoke, so it runs after the current close
                // notification has been handled rather than in the middle of it.
                BeginInvoke(new MethodInvoker(() =>
                {
                    OnTopMenuItemsChanged();
                }));
            }
        }

        /// <summary>
        /// Deletes one document after a Yes/No prompt that shows its symbol. The delete procedure
        /// runs in its own transaction, and the outcome is decided by the result code rather than
        /// by exceptions alone.
        /// </summary>
        private void usun(DataGridViewRow row)
        {
            if (MessageBox.Show( "Czy usunąć dokument " + row.Cells[dtg_lista_symbol.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction transakcja = null;
                try
                {
                    string info = "";
                    // result starts at -255, so if the procedure leaves it untouched, the first
                    // branch treats the call as an unexpected failure and rolls back.
                    short result = -255;


                    Cursor = Cursors.WaitCursor;
                    transakcja = App.SQLConnection.BeginTransaction();
                    DokZaoWyc.pDokZaoWyc_del(App.SQLConnection, transakcja, (long)row.Cells[dtg_lista_zaowyc_id.Index].Value, (string)row.Cells[dtg_lista_symbol.Index].Value, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref info);
                    Cursor = Cursors.Default;
                    // Branch order matters: -255 or lower gives a fixed error message. -254 to
                    // -100 shows the procedure's info text, or the fixed message when info is
                    // empty. Anything above -100 commits. For example, -150 with info set rolls
                    // back and shows that info.
                    if (result <= -255)
                    {
                        transakcja.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (result <= -100)
                    {
                        transakcja.Rollback();
                        // ostrzeżenie/błąd od procedury sql
                        if (string.IsNullOrEmpty(info) == true)
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // After commit, any non-empty info is shown as a notice, and the list is
                        // reloaded with the deleted document's id, so only that document is
                        // refreshed rather than the whole grid.
                        transakcja.Commit();
                        if (string.IsNullOrEmpty(info) == false)
                            MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // odświeżamy realizacje
                        dtg_lista_load((long)row.Cells[dtg_lista_zaowyc_id.Index].Value);
                    }
                }
                catch (Exception e)
                {
                    Cursor = Cursors.Default;
                    try
                    {
                        // transakcja is still null if BeginTransaction itself threw; the empty
                        // catch swallows that or any rollback error so the original exception
                        // message is what the user sees.
                        transakcja.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Closes every selected row in one procedure call and one transaction, after a single
        /// confirmation for the whole set.
        /// </summary>
        private void DokClose(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy zatwierdzić wybrane dokumenty ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string info = "";
                short result = -255;
                SqlTransaction transakcja = null;
                try
                {
                    // All selected ids go into one DDane, so the procedure receives the full
                    // batch; a failure code rolls back the whole batch, not just one document.
                    DDane dane = new DDane();
                    foreach (DataGridViewRow row in rows)
                        dane.Add((long)row.Cells[dtg_lista_zaowyc_id.Index].Value);

                    Cursor = Cursors.WaitCursor;
                    transakcja = App.SQLConnection.BeginTransaction();

                    // The returned table lists per-document outcomes and is shown only after
                    // commit, and only when it has rows.
                    var dtClosed = DokZaoWyc.pDokZaoWyc_close(App.SQLConnection, transakcja, dane, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref info);
                    Cursor = Cursors.Default;
                    if (result <= -255)
                    {
                        transakcja.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (result <= -100)
                    {
                        transakcja.Rollback();
                        // ostrzeżenie/błąd od procedury sql
                        if (string.IsNullOrEmpty(info) == true)
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                    {
                        transakcja.Commit();
                        if (dtClosed != null && dtClosed.Rows.Count > 0)
                            frm_dok_close_info.Show(this, "Zatwierdzanie zamówienia", dtClosed, info);
                    }
                }
                catch (Exception e)
                {
                    Cursor = Cursors.Default;
                    try
                    {
                        transakcja.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentów !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The reload runs whether the call succeeded, failed or threw, so the grid matches
                // the database afterwards. Several rows cause a full reload with id 0. One row
                // refreshes just that id, for example 42.
                if (rows.Count > 1)
                    dtg_lista_load(0);
                else
                    dtg_lista_load((long)rows[0].Cells[dtg_lista_zaowyc_id.Index].Value);
            }
        }

        /// <summary>
        /// Same flow as DokClose but calls the close_undo procedure; the selection was already
        /// checked to contain only closed rows.
        /// </summary>
        private void DokCloseUndo(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy anulować zatwierdzenie wybranych dokumentów ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string info = "";
                short result = -255;
                SqlTransaction transakcja = null;
                try
                {
                    DDane dane = new DDane();
                    foreach (DataGridViewRow row in rows)
                        dane.Add((long)row.Cells[dtg_lista_zaowyc_id.Index].Value);

                    Cursor = Cursors.WaitCursor;
                    transakcja = App.SQLConnection.BeginTransaction();
                    var dtClosed=DokZaoWyc.pDokZaoWyc_close_undo(App.SQLConnection, transakcja, dane, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref info);
                    Cursor = Cursors.Default;
                    if (result <= -255)
                    {
                        transakcja.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (result <= -100)
                    {
                        transakcja.Rollback();
                        // ostrzeżenie/błąd od procedury sql
                        if (string.IsNullOrEmpty(info) == true)
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                    {
                        transakcja.Commit();
                        if (dtClosed != null && dtClosed.Rows.Count > 0)
                            frm_dok_close_info.Show(this, "Odtwierdzanie zamówienia", dtClosed, info);
                    }
                }
                catch (Exception e)
                {
                    Cursor = Cursors.Default;
                    try
                    {
                        transakcja.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia dokumentów !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (rows.Count > 1)
                    dtg_lista_load(0);
                else
                    dtg_lista_load((long)rows[0].Cells[dtg_lista_zaowyc_id.Index].Value);
            }
        }
        
        /// <summary>
        /// Builds the designer controls, then keeps the grids limited to the designer's columns and
        /// attaches the document counter label.
        /// </summary>
        public frm_wyc_dok_zao_lista()
        {
            InitializeComponent();
            // Without this, binding a table would add a column for every field the procedure
            // returns next to the designer's columns.
            dtg_lista.AutoGenerateColumns = false;
            dtg_poz.AutoGenerateColumns = false;

            // Hands lbl_liczba and the word used in its text to the base class's
            // LinkLabelToDatagridview, which takes over the count display for dtg_lista.
            LinkLabelToDatagridview(dtg_lista, lbl_liczba, "dokumentów");
        }

        /// <summary>
        /// The first load happens here rather than in the constructor, so the filter defaults,
        /// AppFormsFiltrSet and the grid binding run once the form is on screen.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The start date is the first day of the month two months before
            // App.OkresBierzacy.Okres_od. If that period starts mid-March, the filter starts on
            // the first of January. The end date is Okres_do.
            dtp_filtr_data_kon_od.Value = new DateTime(App.OkresBierzacy.Okres_od.AddMonths(-2).Year, App.OkresBierzacy.Okres_od.AddMonths(-2).Month, 1);
            dtp_filtr_data_kon_do.Value = App.OkresBierzacy.Okres_do;

            // Pending window messages are processed before AppFormsFiltrSet runs. AppFormsFiltrSet
            // comes after the default dates, so anything it applies to the filter controls takes
            // effect before the first load.
            Application.DoEvents();
            AppFormsFiltrSet();

            // Id 0 binds the full result as a new data source; the menu refresh follows so the
            // getters see the loaded rows.
            dtg_lista_load(0);

            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Each activation asks the host to read the menu getters again, because the selection or
        /// the closed state may have changed while another window was active.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Only toggles the pickers; dtg_lista_load reads the checkbox itself and sends null dates
        /// when it is unchecked.
        /// </summary>
        private void chb_filtr_data_kon_CheckedChanged(object sender, EventArgs e)
        {
            dtp_filtr_data_kon_od.Enabled = chb_filtr_data_kon.Checked;
            dtp_filtr_data_kon_do.Enabled = chb_filtr_data_kon.Checked;
        }

        /// <summary>
        /// Turns each three-state filter checkbox into a filter expression for the grid filter
        /// panel; Indeterminate produces an empty expression, meaning no filtering on that column.
        /// </summary>
        void dtg_lista_filtr_FilterChange(object sender, GridFiltrChangedEventArgs e)
        {
            if (e.Control == grid_filtr_plik_nota)
            {
                if (grid_filtr_plik_nota.CheckState != System.Windows.Forms.CheckState.Indeterminate)
                {
                    // Checked gives "(czy_plik OR czy_nota)=1", unchecked gives "(czy_plik OR
                    // czy_nota)=0", so rows are split by whether they have a file or a note.
                    e.Filtr = "(czy_plik OR czy_nota)=" + (grid_filtr_plik_nota.CheckState == System.Windows.Forms.CheckState.Checked ? 1 : 0);
                }
                else
                {
                    e.Filtr = "";
                }
            }
            else if (e.Control == grid_filtr_waluta)
            {
                if (grid_filtr_waluta.CheckState != System.Windows.Forms.CheckState.Indeterminate)
                {
                    // Checked gives "waluta_id<>1" and unchecked gives "waluta_id=1"; the value 1
                    // is compared as it stands.
                    e.Filtr = "waluta_id" + (grid_filtr_waluta.CheckState == System.Windows.Forms.CheckState.Checked ? "<>1" : "=1");
                }
                else
                {
                    e.Filtr = "";
                }
            }
        }

        /// <summary>
        /// Fetches documents with the current filter values. Id 0 rebinds the whole grid. Any other
        /// id is also passed to the procedure, and the result goes through the row-merge helper
        /// instead of replacing the data source.
        /// </summary>
        private void dtg_lista_load(long zaowyc_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Date bounds are stripped of their time with .Date and sent as null when the date
                // checkbox is off. The towar combo sends both its selected id and its typed text,
                // and the description box sends its raw text.
                DataTable data_tab = DokZaoWyc.pDokZaoWyc_lst(App.SQLConnection, null, zaowyc_id, PS_Usr.UsrId,
                        cmb_filtr_dokzao.SelectedItemID, cmb_filtr_kontrahent.SelectedItemID,
                        (chb_filtr_data_kon.Checked == false ? (DateTime?)null: dtp_filtr_data_kon_od.Value.Date),
                        (chb_filtr_data_kon.Checked == false ? (DateTime?)null : dtp_filtr_data_kon_do.Value.Date),
                        cmb_filtr_poz_towar.SelectedItemID, cmb_filtr_poz_towar.Text,
                        txt_filtr_opis.Text);
                // A fresh BindingSource per full load also discards any sorting or position held
                // by the previous one.
                if (zaowyc_id == 0)
                    dtg_lista.DataSource = new BindingSource(data_tab, null);
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_zaowyc_id, zaowyc_id, data_tab, false);
                    // The merge path does not guarantee a SelectionChanged event, so the handler
                    // is called directly to reload positions, the button and the menus for the
                    // refreshed row.
                    dtg_lista_SelectionChanged(dtg_lista, null);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The total is recalculated after both success and a caught failure, so the label
            // always reflects the rows currently in the grid.
            dtg_lista_calculate_podsumowanie();
        }

        /// <summary>
        /// Right click builds a context menu whose entries depend on what the selected rows have in
        /// common. Left click on the file/note column shows that document's notes tooltip.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    // Right-clicking a row that is already part of a multi-selection keeps the
                    // whole selection; clicking outside it replaces the selection with that single
                    // row.
                    if (!dtg_lista.Rows[hti.RowIndex].Selected)
                        dtg_lista.ClearSelection();
                    dtg_lista.Rows[hti.RowIndex].Selected = true;
                }
                
                // MENU

                long waluta_id = -1;
                // Both trackers use -1 for "no row seen yet" and -2 for "rows disagree"; czyClose
                // ends as 1 only when every selected row is closed.
                long czyClose = -1;
                DDane dok_ids = new DDane();
                Classes.Kontrahent kontrahent = null;
                string opis = "";
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                {
                    dok_ids.Add((long)row.Cells[dtg_lista_zaowyc_id.Index].Value);
                    // Example: currencies 3, 3 keep waluta_id at 3. Currencies 3, 5 set it to -2,
                    // which is later turned into 0 and disables the sales document entry.
                    if (waluta_id == -1)
                        waluta_id = (long)row.Cells[dtg_lista_waluta_id.Index].Value;
                    else if ((long)row.Cells[dtg_lista_waluta_id.Index].Value != waluta_id)
                        waluta_id = -2;

                    // Rows whose czy_close is not a bool, such as a DBNull, are skipped and do not
                    // affect the shared closed state.
                    if (row.Cells[dtg_lista_czy_close.Index].Value is bool)
                    {
                        bool cc = (bool)row.Cells[dtg_lista_czy_close.Index].Value;
                        if (czyClose == -1)
                            czyClose = cc ? 1 : 0;
                        if (czyClose != (cc ? 1 : 0))
                            czyClose = -2;
                    }

                    // Non-empty descriptions are joined with line breaks, for example "A" and "B"
                    // become "A" + NewLine + "B", and become the description of a sales document
                    // created from them.
                    if (!string.IsNullOrEmpty(row.Cells[dtg_lista_opis.Index].Value.ToString()))
                    {
                        if (!string.IsNullOrEmpty(opis))
                            opis += Environment.NewLine;
                        opis += row.Cells[dtg_lista_opis.Index].Value.ToString();
                    }
                }

                // The counterparty object is built from the first selected row. Any later row that
                // differs in id, name, address, NIP or PESEL sets it to null, so a mixed selection
                // passes no counterparty to the sales document.
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                {
                    if (kontrahent==null)
                        kontrahent = new Classes.Kontrahent(row.Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)row.Cells[dtg_lista_kontrahent_id.Index].Value : 0,
                                                    row.Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString(),
                                                    row.Cells[dtg_lista_kontrahent_adres.Index].Value.ToString(),
                                                    row.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString(),
                                                    row.Cells[dtg_lista_kontrahent_pesel.Index].Value.ToString());
                    // A non-long kontrahent_id is compared as 0 on both sides, so two rows without
                    // an id still count as the same counterparty if their text fields match.
                    if (kontrahent.Kontrahent_id != (row.Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)row.Cells[dtg_lista_kontrahent_id.Index].Value : 0) ||
                        kontrahent.Nazwa != row.Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString() ||
                        kontrahent.Adres != row.Cells[dtg_lista_kontrahent_adres.Index].Value.ToString() ||
                        kontrahent.Nip != row.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString() ||
                        kontrahent.Pesel != row.Cells[dtg_lista_kontrahent_pesel.Index].Value.ToString())
                    {
                        kontrahent = null;
                        break;
                    }
                }

                // Both "none" (-1) and "mixed" (-2) collapse to 0, which the sales document entry
                // reads as "disabled".
                if (waluta_id < 0)
                    waluta_id = 0;

                // MENU

                ContextMenuStrip menu = PrepareContextMenu();
                // The base PrepareContextMenu supplies the common entries; a separator is added
                // only if it returned any.
                if (dtg_lista.SelectedRows.Count > 0)
                {
                    if (menu.Items.Count > 0)
                        menu.Items.Add(new ToolStripSeparator());
                    // Copies every selected document in one call; the entry is disabled without
                    // AllowAddNew.
                    menu.Items.Add("Kopiuj", SytaVo.Controls.Images.Copy, (ss, ee) =>
                    {
                        SqlTransaction transakcja = null;
                        try
                        {
                            Cursor = Cursors.WaitCursor;

                            DDane dane = new DDane();
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                                dane.Add((long)row.Cells[dtg_lista_zaowyc_id.Index].Value);

                            transakcja = App.SQLConnection.BeginTransaction();
                            string info = "";
                            short result = -255;
                            long wycena_id = 0;
                            // The procedure returns the new document's id through wycena_id, and
                            // that id is then used to refresh just the new row.
                            DokZaoWyc.pDokZaoWycCopy(App.SQLConnection, transakcja, ref wycena_id, PS_Usr.UsrId, PS_Usr.Nazwa, dane, false, ref result, ref info);
                            // Unlike delete, copy uses a single -100 threshold, so a -255 result
                            // also lands here and shows info or the generic message.
                            if (result <= -100)
                            {
                                transakcja.Rollback();
                                Cursor = Cursors.Default;
                                if (string.IsNullOrEmpty(info) == true)
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania wyceny !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                transakcja.Commit();
                                Cursor = Cursors.Default;
                                if (string.IsNullOrEmpty(info) == false)
                                    MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // odśwież listę
                                dtg_lista_load(wycena_id);
                            }
                        }
                        catch (Exception e)
                        {
                            try
                            {
                                transakcja.Rollback();
                            }
                            catch
                            {
                            }
                            Cursor = Cursors.Default;
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania wyceny !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }).Enabled = AllowAddNew;

                    // ogólne funkcje związane z obiektem - CRM itp
                    if (dtg_lista.SelectedRows.Count == 1)
                        if (TaskModuleHelper.IsTaskModuleLoaded)
                        {
                            menu.Items.Add(new ToolStripSeparator());
                            // The task entry is added only for exactly one selected row and only
                            // when the task module is loaded; a non-long counterparty id is sent
                            // as 0.
                            menu.Items.Add(new TaskModuleHelper().CreateAddToTaskToolStripItem(this,
                                        (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value,
                                        dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value : 0));
                        }

                    // Oferta z oferty
                    menu.Items.Add("Utwórz ofertę z pozycji", SytaVo.Controls.Images.Copy, (ss, ee) =>
                    {
                        DDane wyc_ids = new DDane();
                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                            wyc_ids.Add((long)row.Cells[dtg_lista_zaowyc_id.Index].Value);
                        
                        // The copy window receives the selected ids and chooses positions; the
                        // actual copy runs in OnOkClick using okno.Pozycje with the flag set to
                        // true.
                        frm_dokzao_wyc_copy okno = App.OknoGlowne.ShowMdiChildForm<frm_dokzao_wyc_copy>(new frm_dokzao_wyc_copy(wyc_ids), this);
                        okno.OnOkClick = (sss, eee) =>
                        {
                            SqlTransaction transakcja = null;
                            try
                            {
                                Cursor = Cursors.WaitCursor;

                                transakcja = App.SQLConnection.BeginTransaction();
                                string info = "";
                                short result = -255;
                                long wycena_id = 0;
                                // The ids sent here come from the copy window's own selection, not
                                // from dtg_lista, so the list selection may change without
                                // affecting the copy.
                                DokZaoWyc.pDokZaoWycCopy(App.SQLConnection, transakcja, ref wycena_id, PS_Usr.UsrId, PS_Usr.Nazwa, okno.Pozycje, true, ref result, ref info);
                                if (result <= -100)
                                {
                                    transakcja.Rollback();
                                    Cursor = Cursors.Default;
                                    if (string.IsNullOrEmpty(info) == true)
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania oferty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                        MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    transakcja.Commit();
                                    Cursor = Cursors.Default;
                                    if (string.IsNullOrEmpty(info) == false)
                                        MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // The copy window is closed only after a committed copy; on
                                    // failure it stays open for another attempt.
                                    okno.Close();
                                    // odśwież listę
                                    dtg_lista_load(wycena_id);
                                }
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    transakcja.Rollback();
                                }
                                catch
                                {
                                }
                                Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania oferty !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        };
                        okno.FormClosed += (sss, eee) =>
                        {
                            Enabled = true;
                        };
                        // The list is disabled right after the copy window is shown and is
                        // re-enabled only by the FormClosed handler attached above.
                        Enabled = false;
                    });
                }

                if (dok_ids.Count > 0)
                {
                    // When the Czy_zaowyc_close_powdok parameter is on, documents can be created
                    // only if every selected row is closed (czyClose == 1). A mixed selection (-2)
                    // hides these entries.
                    if (czyClose == 1 || App.Parametry.Zao.Czy_zaowyc_close_powdok == false)
                    {
                        // With Czy_zaowyc_one_spr_zao on, documents can be created from one
                        // selected row only; several rows hide both entries.
                        if (dok_ids.Count == 1 || App.Parametry.Zao.Czy_zaowyc_one_spr_zao == false)
                        {
                            // The lambda captures dok_ids, kontrahent, opis and waluta_id as
                            // computed at right-click time, so the created document uses that
                            // snapshot even if the selection changes before the click.
                            menu.Items.Add("Twórz dok. sprzedaży" + (dok_ids.Count > 1 ? " z kilku ofert" : ""), null, (ss, ee) =>
                            {
                                (MdiParent as frm__okno_glowne).Show_frm_dok_spr_edit(dok_ids, DokTyp, null, 0,
                                    kontrahent, null,
                                    opis, waluta_id, true, null, false, 0, false, false, null, true);
                            }).Enabled = waluta_id > 0;
                            // The order entry has no currency check, unlike the sales document
                            // entry above it.
                            menu.Items.Add("Twórz zamówienie" + (dok_ids.Count > 1 ? " z kilku ofert" : ""),null, (ss, ee) =>
                            {
                                (MdiParent as frm__okno_glowne).Show_frm_dok_zao_edit(0, 0, false, dok_ids, DokTyp);
                            });
                        }
                    }
                    // The supplier order entry is added for any non-empty selection, without the
                    // closed-state or single-document rules.
                    menu.Items.Add("Twórz zamówienie do dostawców", null, (ss, ee) =>
                    {
                          App.OknoGlowne.ShowMdiChildForm<SytaVo.DokZad.frm_dok_zad_edit>(new SytaVo.DokZad.frm_dok_zad_edit(0, 0, false, dok_ids, DokTyp), this);

                    });

                    
                    menu.Items.Add(new ToolStripSeparator());
                    // With several rows, a result table is shown and wyslijWiadomoscEmail runs as
                    // its callback. With one row, the function is called directly, and its table
                    // of one row switches it to message boxes.
                    menu.Items.Add(SytaVo.Items.MailDok.ContextMenuText, SytaVo.Items.MailDok.ContextMenuImage, (ss, ee) =>
                    {
                        Cursor = Cursors.WaitCursor;
                        try
                        {
                            frm_dok_close_info.DokCloseInfoTable dtInfo = new frm_dok_close_info.DokCloseInfoTable();
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                                dtInfo.AddDokCloseInfoTableRow((long)row.Cells[dtg_lista_zaowyc_id.Index].Value, false,
                                                            row.Cells[dtg_lista_symbol.Index].Value.ToString(), "");

                            // The row count decides the mode: more than one row means results are
                            // written into the table rows instead of showing a dialog per
                            // document.
                            if (dtInfo.Rows.Count > 1)
                                frm_dok_close_info.Show(this, "Wiadomości email", dtInfo, "", -1, null, -1, null, wyslijWiadomoscEmail);
                            else
                                wyslijWiadomoscEmail(dtInfo.Rows[0]);
                            Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            Cursor = Cursors.Default;
                            App.OnError(this, "przygotowywania waidomości", ex);
                        }
                    });

                    if (czyClose == 1 || App.Parametry.Zao.Czy_zaowyc_close_powdok == false)
                    {
                        // Zlecenie
                        if (dok_ids.Count == 1 && ZleceniaModuleHelper.IsZleceniaModuleLoaded)
                        {
                            // One submenu entry per order type from DokZlcRodz; the submenu is
                            // skipped entirely when no types are returned. Only one selected
                            // document qualifies.
                            DataTable dtZlcRodz = DokZlcRodz.pDokZlcRodz_lst(App.SQLConnection, null, 0);
                            if (dtZlcRodz.Rows.Count > 0)
                            {
                                ToolStripMenuItem menuZlc = new ToolStripMenuItem("Twórz zlecenie");
                                foreach (DataRow rowRodz in dtZlcRodz.Rows)
                                {
                                    menuZlc.DropDownItems.Add(rowRodz["nazwa"].ToString(), null, (ss, ee) =>
                                    {
                                        long rodzaj_id = (long)rowRodz["rodzaj_id"];
                                        SqlTransaction transakcja = null;
                                        try
                                        {
                                            short createType = (short)0;
                                            string info = "";
                                            short result = -255;
                                            // The loop repeats the procedure call with a new
                                            // createType after a result of -200 or lower (but
                                            // above -255). Every other outcome sets createType to
                                            // 0 and ends the loop.
                                            do
                                            {
                                                Cursor = Cursors.WaitCursor;
                                                transakcja = App.SQLConnection.BeginTransaction();
                                                // createType 0 is the first attempt. The null
                                                // positions argument sends the whole document
                                                // (dok_ids[0]) instead of chosen positions.
                                                DataTable dtClosed = DokZaoWyc.pDokZaoWycDokZlc(App.SQLConnection, transakcja, createType, dok_ids[0].Dane_id, null, rodzaj_id, PS_Usr.Nazwa, PS_Usr.UsrId, ref result, ref info);
                                                if (result <= -255)
                                                {
                                                    transakcja.Rollback();
                                                    Cursor = Cursors.Default;
                                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    createType = 0;
                                                }
                                                else if (result <= -200)
                                                {
                                                    // Wcześniej utworzono zlecenie
                                                    transakcja.Rollback();
                                                    Cursor = Cursors.Default;
                                                    // Zapytanie, czy utworzyć/dodać do zlecenia
                                                    DialogResult dlgR = MessageBox.Show(this, info, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                                    // Example: result -201 and Yes gives createType
                                                    // -201; No gives 201. The call is then repeated with
                                                    // that value in a new transaction.
                                                    if (dlgR == System.Windows.Forms.DialogResult.Yes)
                                                        createType = result;
                                                    //Utwórz wewnętrzne zlecenie !
                                                    else if (dlgR == System.Windows.Forms.DialogResult.No)
                                                        createType = (short)(result * -1); //Dodaj pozycje do istniejącego zlecenia !
                                                    else createType = (short)0;
                                                    // In a do-while, continue jumps to the condition, so
                                                    // a non-zero createType repeats the call while 0
                                                    // leaves the loop.
                                                    continue;
                                                }
                                                else if (result <= -100)
                                                {
                                                    transakcja.Rollback();
                                                    Cursor = Cursors.Default;
                                                    if (string.IsNullOrEmpty(info) == true)
                                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    else
                                                        MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    createType = 0;
                                                }
                                                else
                                                {
                                                    transakcja.Commit();
                                                    Cursor = Cursors.Default;
                                                    if (string.IsNullOrEmpty(info) == false)
                                                        MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    if (dtClosed != null && dtClosed.Rows.Count > 0)
                                                        frm_zlecenia_add_info.Show(MdiParent, "Utworzone zlecenia", dtClosed, info);
                                                    createType = 0;
                                                }
                                            } while (createType != (short)0);
                                        }
                                        catch (Exception ed)
                                        {
                                            try
                                            {
                                                transakcja.Rollback();
                                            }
                                            catch
                                            {
                                            }
                                            Cursor = Cursors.Default;
                                            App.OnError(this, "tworzenia zlecenia", ed);
                                        }
                                    }).Tag = rowRodz[0];
                                }
                                menu.Items.Add(new ToolStripSeparator());
                                menu.Items.Add(menuZlc);
                            }
                        }
                    }
                }

                // The menu is shown even when nothing is selected, then holding only the base
                // entries.
                menu.Show(dtg_lista, e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A left click on the file/note image cell shows notes for that row's id without
                // changing the selection.
                DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                    if ((hti.ColumnIndex == dtg_lista_plik_nota.Index))
                        ShowNotesToolTip((long)dtg_lista[dtg_lista_zaowyc_id.Index, hti.RowIndex].Value);
            }
        }

        private void okno_FormClosed(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
        }

        /// <summary>
        /// Creates one outgoing mail record with a generated report attachment for a single
        /// document. In batch mode (a table of two or more rows), every outcome is written into the
        /// DokCloseInfoRow. With a single row, outcomes are shown in message boxes.
        /// </summary>
        private void wyslijWiadomoscEmail(object param)
        {
            frm_dok_close_info.DokCloseInfoRow DokCloseRow = param as frm_dok_close_info.DokCloseInfoRow;
            // Callers must pass a DokCloseInfoRow; anything else throws an InvalidCastException
            // with an empty message.
            if (DokCloseRow == null)
                throw new InvalidCastException("");

            // tgInfo is non-null only when the row's table has at least two rows, and every later
            // branch uses that to pick between writing to the row and showing a dialog.
            DataTable tgInfo = DokCloseRow.Table;
            if (tgInfo.Rows.Count < 2)
                tgInfo = null;

            DataGridViewRow row = null;
            // The matching grid row is looked up among the current selection by id, so the
            // selection must still contain that document when the callback runs.
            foreach (DataGridViewRow r in dtg_lista.SelectedRows)
            {
                if (DokCloseRow.Id== (long)r.Cells[dtg_lista_zaowyc_id.Index].Value )
                {
                    row = r;
                    break;
                }
            }


            long new_dok_id = (long)row.Cells[dtg_lista_zaowyc_id.Index].Value;
            string email_txt = row.Cells[dtg_lista_email.Index].Value.ToString();
            long kontrahent_id = (long)row.Cells[dtg_lista_kontrahent_id.Index].Value;

            // czy istnieje e-mail
            if (string.IsNullOrEmpty(row.Cells[dtg_lista_email.Index].Value.ToString().Trim()) == true)
            {
                // A missing email address stops before any report or transaction work; in batch
                // mode the row is marked as an error with a fixed text.
                if (tgInfo == null)
                    MessageBox.Show(this, "Brak adresu e-mail ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    DokCloseRow.CzyBlad = true;
                    DokCloseRow.Opis = "Brak adresu e-mail";
                }
                return;
            }

            // lub stał problem z nim podczas konwertowania
            if (string.IsNullOrEmpty(row.Cells[dtg_lista_email_info.Index].Value.ToString().Trim()) == false)
            {
                // A non-empty email_info value also stops the send, and its text becomes the error
                // shown or stored.
                if (tgInfo == null)
                    MessageBox.Show(this, row.Cells[dtg_lista_email_info.Index].Value.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    DokCloseRow.CzyBlad = true;
                    DokCloseRow.Opis = row.Cells[dtg_lista_email_info.Index].Value.ToString(); ;
                }
                return;
            }

            Byte[] attachment = null;
            try
            {
                var raport = new WdrDokZaoWyc(this, new_dok_id, row.Cells[dtg_lista_symbol.Index].Value.ToString());
                // The report is built and turned into attachment bytes before the transaction
                // starts, so a report failure never opens a transaction.
                attachment = SytaVo.Items.MailDok.GenerateZalacznik(DokTyp, new_dok_id, raport);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // In batch mode, the failure goes to App.Debug and into the row. With a single
                // document, App.OnError shows it. Either way, no mail record is created.
                if (tgInfo != null)
                {
                    App.Debug("Błąd generowania załącznika na oknie listy dokumentów sprzedaży", ex, DebugLevel.Error);
                    DokCloseRow.CzyBlad = true;
                    DokCloseRow.Opis="Błąd generowania załącznika [" + ex.Message + "]";
                }
                else
                    App.OnError(this, "generowania załącznika", ex);
                return;
            }

            SqlTransaction transakcja = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                transakcja = App.SQLConnection.BeginTransaction();
                string info = "";
                short result = -255;
                long mail_id = 0;
                // DokTyp is passed as a long, together with the document id, address, counterparty
                // id and attachment; the new mail id comes back through mail_id.
                SytaVo.SQL.MailDok.pMailDokTworz(App.SQLConnection, transakcja, ref mail_id, (long)DokTyp, new_dok_id, email_txt, kontrahent_id, attachment, PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref info);
                // A -100 or lower result rolls back; an empty info is replaced by a fixed message
                // before it is stored or shown.
                if (result <= -100)
                {
                    transakcja.Rollback();
                    if (string.IsNullOrEmpty(info) == true)
                        info = "Wystąpił nieoczekiwany błąd podczas tworzenia wiadomości !";
                    if (tgInfo != null)
                    {
                        DokCloseRow.CzyBlad=true;
                        DokCloseRow.Opis=info;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    // After commit, the procedure's info is reported when present; otherwise the
                    // row gets "OK", or a success dialog appears with a single document.
                    transakcja.Commit();
                    if (string.IsNullOrEmpty(info) == false)
                    {
                        if (tgInfo != null)
                        {
                            DokCloseRow.Opis = info;
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        if (tgInfo != null)
                        {
                            DokCloseRow.Opis = "OK";
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show(this, "Wiadomość została pomyślnie wygenerowana", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    transakcja.Rollback();
                }
                catch
                {
                }
                Cursor = Cursors.Default;
                // The batch and single-document paths differ as in the attachment step: logging
                // plus a row error versus App.OnError.
                if (tgInfo != null)
                {
                    App.Debug("Błąd tworzenia wiadomości e-mail na oknie listy dokumentów sprzedaży",ex, DebugLevel.Error);
                    DokCloseRow.CzyBlad = true;
                    DokCloseRow.Opis="Błąd tworzenia wiadomości e-mail [" + ex.Message + "]";
                }
                else
                   App.OnError(this, "tworzenia wiadomości e-mail", ex);
            }
        }

        /// <summary>
        /// Double-click selects the clicked row the same way as right click, then prefers editing
        /// and falls back to preview when editing is not allowed.
        /// </summary>
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                if (!dtg_lista.Rows[hti.RowIndex].Selected)
                    dtg_lista.ClearSelection();
                dtg_lista.Rows[hti.RowIndex].Selected = true;

                // EditItemClick is null for a closed document, so a closed row opens read-only
                // through PreViewItemClick.
                if (EditItemClick != null)
                    EditItemClick(this, e);
                else if (PreViewItemClick != null)
                    PreViewItemClick(this, e);
            }
        }

        /// <summary>
        /// Colors the post name cell with the row's post_kolor value and delegates the file/note
        /// image cell to VisualSettings. The post name column is hidden in the designer, so the
        /// color shows only once it is made visible.
        /// </summary>
        private void dtg_lista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dtg_lista_post_nazwa.Index)
                {
                    string kolor = dtg_lista[dtg_lista_post_kolor.Index, e.RowIndex].Value.ToString();
                    if (!string.IsNullOrEmpty(kolor))
                    {
                        // ColorTranslator.FromHtml parses HTML-style values such as "#FF0000" or
                        // named colors. The same color is used for selected cells so it stays
                        // visible when highlighted.
                        Color c = ColorTranslator.FromHtml(kolor);
                        dtg_lista[e.ColumnIndex, e.RowIndex].Style.ForeColor = c;
                        dtg_lista[e.ColumnIndex, e.RowIndex].Style.SelectionForeColor = c;
                    }
                }
                else if (e.ColumnIndex == dtg_lista_plik_nota.Index)
                    VisualSettings.GetPlikNotaDataGridObject(sender, e);
            }
        }

        /// <summary>
        /// The selection drives menus, reports, attribute tracking, the correspondence button, the
        /// price header and the positions grid, in that order.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            OnReportsChanged();
            OnSelectedAtrObiektChanged(sender, e);

            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dtg_lista.SelectedRows[0];
                // With a post id, the button shows the post name and keeps the id in Tag for
                // btn_rej_pism_Click; without one, the button is hidden.
                if (row.Cells[dtg_lista_post_id.Index].Value != null)
                {
                    btn_rej_pism.Visible = true;
                    btn_rej_pism.Tag = row.Cells[dtg_lista_post_id.Index].Value;
                    btn_rej_pism.Text = row.Cells[dtg_lista_post_nazwa.Index].Value.ToString();
                }
                else
                    btn_rej_pism.Visible = false;

                // The price column header follows the selected document's czy_brutto flag, showing
                // "Cena brutto" or "Cena netto" on two lines.
                dtg_poz_cena.HeaderText = (bool)row.Cells[dtg_lista_czy_brutto.Index].Value == true ? "Cena" + Environment.NewLine + "brutto" : "Cena" + Environment.NewLine + "netto";
            }
            else
            {
                detailsClear();
            }

            // dok_ids stays null when nothing is selected, which makes dtg_poz_load leave the
            // positions grid empty.
            DDane dok_ids = null;
            if (dtg_lista.SelectedRows.Count > 0)
            {
                dok_ids = new DDane();
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    dok_ids.Add((long)row.Cells[dtg_lista_zaowyc_id.Index].Value);
            }

            // Positions of all selected documents are loaded together, not just the first one.
            dtg_poz_load(dok_ids);
        }


        /// <summary>
        /// Hides the correspondence button when there is no single selected row.
        /// </summary>
        private void detailsClear()
        {
            btn_rej_pism.Visible = false;
        }

        /// <summary>
        /// Row painting for both grids is delegated to VisualSettings.ExtendedGridRowPrePaint.
        /// </summary>
        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Focus entering the list switches attribute tracking back to the document level.
        /// </summary>
        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            OnSelectedAtrObiektChanged(sender, e);
        }

        /// <summary>
        /// Sums the brutto column over every row in the grid and shows it with "N2" in the current
        /// culture. For example, 100 and 250.5 give 350.50, with the culture's separators.
        /// </summary>
        private void dtg_lista_calculate_podsumowanie()
        {
            decimal wartoscPoz;

            wartoscPoz = 0;

            // The cast requires every brutto cell to hold a decimal.
            foreach (DataGridViewRow row in dtg_lista.Rows)
                wartoscPoz += (decimal)row.Cells[dtg_lista_brutto.Index].Value;

            lbl_suma_wartosc.Text = wartoscPoz.ToString("N2");
        }

        /// <summary>
        /// Loads positions for the given document ids and bolds top-level rows. A null argument
        /// just clears the grid.
        /// </summary>
        private void dtg_poz_load(DDane dokzao_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The data source is cleared first, so a null argument or a failed call leaves an
                // empty grid rather than the previous document's positions.
                dtg_poz.DataSource = null;
                if (dokzao_id!=null)
                    dtg_poz.DataSource = DokZaoWyc.pDokZaoWyc_lst_poz(App.SQLConnection, null, 0, dokzao_id);
                
                foreach (DataGridViewRow row in dtg_poz.Rows)
                {
                    // A row whose zaowyc_poz_id_nad is not a long (for example DBNull) has no
                    // parent and is shown in bold. Child rows get the inherited font back
                    // explicitly.
                    if (!(row.Cells[dtg_poz_zaowyc_poz_id_nad.Index].Value is long))
                        row.DefaultCellStyle.Font = new Font(row.InheritedStyle.Font, FontStyle.Bold);
                    else
                        row.DefaultCellStyle.Font = row.InheritedStyle.Font;
                }

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania pozycji dokumentu !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Right click on positions offers only order creation for the selected positions, and only
        /// when the order module is loaded.
        /// </summary>
        private void dtg_poz_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_poz.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    if (!dtg_poz.Rows[hti.RowIndex].Selected)
                        dtg_poz.ClearSelection();
                    dtg_poz.Rows[hti.RowIndex].Selected = true;
                    
                }

                // This menu starts empty instead of using PrepareContextMenu, so it can be shown
                // with no entries.
                ContextMenuStrip menu = new ContextMenuStrip(); ;


                // MENU
                if (dtg_poz.SelectedRows.Count > 0)
                {
                    if (ZleceniaModuleHelper.IsZleceniaModuleLoaded)
                    {
                        long zaowyc_id = 0;
                        DataTable dtZlcRodz;
                        DDane dDokZaoWycPoz = new DDane();

                        // The document id comes from the first selected list row, while the
                        // position ids come from every selected position row.
                        zaowyc_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value;
                        foreach (DataGridViewRow row in dtg_poz.SelectedRows)
                            dDokZaoWycPoz.Add((long)row.Cells[dtg_poz_zaowyc_poz_id.Index].Value);

                        // Order types are fetched when the menu is built, and each type becomes
                        // one submenu entry.
                        dtZlcRodz = DokZlcRodz.pDokZlcRodz_lst(App.SQLConnection, null, 0);
                        if (dtZlcRodz.Rows.Count > 0)
                        {
                            ToolStripMenuItem menuZlc = new ToolStripMenuItem("Twórz zlecenie");
                            foreach (DataRow rowRodz in dtZlcRodz.Rows)
                            {
                                menuZlc.DropDownItems.Add(rowRodz["nazwa"].ToString(), null, (ss, ee) =>
                                {
                                    long rodzaj_id = (long)rowRodz["rodzaj_id"];
                                    SqlTransaction transakcja = null;
                                    try
                                    {
                                        short createType = (short)0;
                                        string info = "";
                                        short result = -255;
                                        do
                                        {
                                            Cursor = Cursors.WaitCursor;
                                            transakcja = App.SQLConnection.BeginTransaction();
                                            // Same retry loop as the document-level order
                                            // creation, but the selected positions are passed
                                            // instead of null.
                                            DataTable dtClosed = DokZaoWyc.pDokZaoWycDokZlc(App.SQLConnection, transakcja, createType, zaowyc_id, dDokZaoWycPoz, rodzaj_id, PS_Usr.Nazwa, PS_Usr.UsrId, ref result, ref info);
                                            if (result <= -255)
                                            {
                                                transakcja.Rollback();
                                                Cursor = Cursors.Default;
                                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                createType = 0;
                                            }
                                            else if (result <= -200)
                                            {
                                                // Wcześniej utworzono zlecenie
                                                transakcja.Rollback();
                                                Cursor = Cursors.Default;
                                                // Zapytanie, czy utworzyć/dodać do zlecenia
                                                DialogResult dlgR = MessageBox.Show(this, info, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                                if (dlgR == System.Windows.Forms.DialogResult.Yes)
                                                    createType = result;
                                                //Utwórz wewnętrzne zlecenie !
                                                else if (dlgR == System.Windows.Forms.DialogResult.No)
                                                    createType = (short)(result * -1); //Dodaj pozycje do istniejącego zlecenia !
                                                else createType = (short)0;
                                                continue;
                                            }
                                            else if (result <= -100)
                                            {
                                                transakcja.Rollback();
                                                Cursor = Cursors.Default;
                                                if (string.IsNullOrEmpty(info) == true)
                                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                else
                                                    MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                createType = 0;
                                            }
                                            else
                                            {
                                                transakcja.Commit();
                                                Cursor = Cursors.Default;
                                                if (string.IsNullOrEmpty(info) == false)
                                                    MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                if (dtClosed != null && dtClosed.Rows.Count > 0)
                                                    frm_zlecenia_add_info.Show(MdiParent, "Utworzone zlecenia", dtClosed, info);
                                                createType = 0;
                                            }
                                        } while (createType != (short)0);
                                    }
                                    catch (Exception ex)
                                    {
                                        try
                                        {
                                            transakcja.Rollback();
                                        }
                                        catch
                                        {
                                        }
                                        Cursor = Cursors.Default;
                                        App.OnError(this, "tworzenia zlecenia", ex);
                                    }
                                }).Tag = rowRodz[0];
                            }
                            menu.Items.Add(menuZlc);
                        }

                    }
                }

                // The menu is shown at the click point even if no entries were added.
                menu.Show(dtg_poz, e.Location);
            }
        }

        /// <summary>
        /// Selection in the positions grid and focus entering it both recompute which object's
        /// attributes are tracked.
        /// </summary>
        private void dtg_poz_SelectionChanged(object sender, EventArgs e)
        {
            OnSelectedAtrObiektChanged(sender, e);
        }

        private void dtg_poz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void dtg_poz_Enter(object sender, EventArgs e)
        {
            OnSelectedAtrObiektChanged(sender, e);
        }

        /// <summary>
        /// Clears the report set and notifies listeners, so they receive the empty set each time
        /// the selection changes.
        /// </summary>
        private void OnReportsChanged()
        {
            _reports.Clear();

            if (ReportsChanged != null)
                ReportsChanged(this, new ReportsEventArgs(_reports));
        }

        /// <summary>
        /// Exposes the same set instance that OnReportsChanged clears.
        /// </summary>
        public IEnumerable<RaportFormPoz> Reports
        {
            get { return _reports; }
        }

        public event ReportsEventHandler ReportsChanged;
        public long AtrDane_id { get; set; }
        public bool AtrCzyObiektPoz { get; set; }

        public event EventHandler SelectedAtrObiektChanged;

        /// <summary>
        /// Always true for this form.
        /// </summary>
        public bool ShowEditForm
        {
            get
            {
                return true; 
            }
        }

        /// <summary>
        /// Works out which object the attribute panel should follow. The positions grid counts when
        /// it is the active control; otherwise the list does. Each case needs exactly one selected
        /// row, or the id is 0.
        /// </summary>
        private void OnSelectedAtrObiektChanged(object sender, EventArgs e)
        {
            long atrDane_id = 0;
            Boolean atrCzyObiektPoz = false;
            if (SelectedAtrObiektChanged != null)
            {
                // Whether the positions grid is active is decided by the active control, not by
                // which grid raised the event.
                atrCzyObiektPoz = GetActiveControl() == dtg_poz;
                if (atrCzyObiektPoz == true)
                {
                    if (dtg_poz.SelectedRows.Count == 1)
                        atrDane_id = (long)dtg_poz.SelectedRows[0].Cells[dtg_poz_zaowyc_poz_id.Index].Value;
                }
                else
                {
                    if (dtg_lista.SelectedRows.Count == 1)
                        atrDane_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value;
                }
                // Example: list row 42 is tracked and focus moves to positions with two rows
                // selected. The pair changes from (false, 42) to (true, 0), so the event fires; an
                // unchanged pair does not fire it.
                if ((atrCzyObiektPoz != AtrCzyObiektPoz) || (atrDane_id != AtrDane_id))
                {
                    AtrDane_id = atrDane_id;
                    AtrCzyObiektPoz = atrCzyObiektPoz;
                    SelectedAtrObiektChanged(this, EventArgs.Empty);
                }
            }
            // The properties are updated even without subscribers, so a listener added later
            // compares against current values.
            AtrDane_id = atrDane_id;
            AtrCzyObiektPoz = atrCzyObiektPoz;
        }

        /// <summary>
        /// Opens the correspondence editor for the selected document, prefilled with the post id
        /// stored in the button's Tag, the document type, id and symbol, and the counterparty.
        /// </summary>
        private void btn_rej_pism_Click(object sender, EventArgs e)
        {
            if (dtg_lista.SelectedRows.Count == 1)
            {
                long RPisPost_id = 0;
                // A Tag that is not a long gives post id 0.
                if (btn_rej_pism.Tag is long)
                    RPisPost_id = (long)btn_rej_pism.Tag;

                Form okno = new Kontrahenci.frm_kores_edit(0, RPisPost_id, DokTyp, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value, dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(), (dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value : 0), dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString(), dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_adres.Index].Value.ToString());
                // The id is captured before the window opens, so the reload targets this document
                // even if the list selection changes meanwhile.
                long zaowyc_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_zaowyc_id.Index].Value;
                okno = App.OknoGlowne.ShowMdiChildForm<Form>(okno);
                okno.FormClosed += (ss, ee) =>
                {
                    // Reloads the document the correspondence was opened for.
                    if ((okno.DialogResult == System.Windows.Forms.DialogResult.OK)&&(IsDisposed==false))
                        dtg_lista_load(zaowyc_id);
                };
            }
        }

        /// <summary>
        /// Aligns the total label with the filter control placed above the brutto column. For
        /// example, a panel at 0 and a control at 780 with width 80 put the label at left 780,
        /// width 80.
        /// </summary>
        private void dtg_lista_filtr_AllocateFilter(object sender, GridFiltrEventArgs e)
        {
            // Podpięcie label
            if (e.Control.DataGridViewColumn == dtg_lista_brutto)
            {
                lbl_suma_wartosc.Left = dtg_lista_filtr.Left + (e.Control as Control).Left;
                lbl_suma_wartosc.Width = (e.Control as Control).Width;
            }
        }

    }
}
