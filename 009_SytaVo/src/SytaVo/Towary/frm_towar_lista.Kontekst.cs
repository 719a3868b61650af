/*
 * Handles mouse clicks on the product grid dtg_lista. A single right click adjusts the row
 * selection and takes the standard menu from PrepareContextMenu. When rows are selected, it
 * appends actions that work on the towar_id of the selected rows: stock rebuild, reservations,
 * assembly documents and pricing, moving products to a kind or GTU, EAN generation and the split
 * payment flag. Depending on configuration and loaded modules, it also adds fiscal till export,
 * eSklep and order creation. The write actions share one pattern: open a transaction on
 * App.SQLConnection, call a SQL wrapper that reports through a result code and an error text, roll
 * back at -100 or below and commit otherwise, then reload either the changed rows or the whole
 * grid. Child windows open as MDI children, often with this list disabled until they close, and a
 * left click on certain columns shows notes, unit prices and stock, or toggles a row checkbox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using System.Data;
using System.Data.SqlClient;

using SytaVo.Controls;
using SytaVo.Forms;

using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    public partial class frm_towar_lista : SytaVo.Controls.FormList, IKalkulatorCen, IReports.IRaportForm, SytaVo.Controls.SysRunInterface
    {
        #region Metody - obsługa dodatkowych opcji menu kontekstowego

        /// <summary>
        /// Builds a new menu on every right click, so the items offered match the selection at that
        /// moment. Most actions read dtg_lista.SelectedRows again when clicked; the eSklep product
        /// list is the one part captured while the menu is built.
        /// </summary>
        void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // Gives the grid focus first, so a click activates it even when another control held
            // focus.
            dtg_lista.Select();

            // Only a single right click opens the menu; a right double click (Clicks == 2) matches
            // neither branch and does nothing.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {   // prawy przycisk myszy
                // kod proponowany przez wizarda zostawic - potrzebny jest do wyboru elementów listy a nie tylko klikania na nie
                DataGridView.HitTestInfo h = dtg_lista.HitTest(e.X, e.Y);
                // RowIndex is -1 when the click lands on a header or empty area; the selection is
                // then left untouched and the menu still opens.
                if (h.RowIndex >= 0)
                {
                    // Right-clicking a row already in a multi-row selection keeps the whole
                    // selection, so the actions apply to all of it; right-clicking an unselected
                    // row replaces the selection with that row alone. Example: rows 2 and 5
                    // selected, a right click on 5 keeps both, a right click on 7 leaves only 7.
                    if (!dtg_lista.Rows[h.RowIndex].Selected)
                    {   // wiersz jeszcze nie jest zaznaczony - wyczyszczenie wszystkich zaznaczen
                        dtg_lista.ClearSelection();
                    }
                    dtg_lista.Rows[h.RowIndex].Selected = true;
                }

                // standardowe menu kontekstowe (z MenuToolStrip)
                ContextMenuStrip m = this.PrepareContextMenu();

                // Product actions are added only when at least one row is selected; otherwise only
                // the standard items from PrepareContextMenu are shown.
                if (dtg_lista.SelectedRows.Count > 0)
                {
                    // separator
                    m.Items.Add(new ToolStripSeparator());

                    // odbudowa stanów magazynowych
                    m.Items.Add("Odbuduj stany magazynowe", null, delegate(object ss, EventArgs ee)
                    {
                        // Collects the towar_id of each selected row into DDane, which is both the
                        // argument for the SQL wrapper and the basis for the reload decision
                        // afterwards.
                        DDane pDane = new DDane();
                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                        {
                            // The cast requires the towar_id cell to hold a long; each selected
                            // row adds one entry, in SelectedRows order.
                            pDane.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                        }

                        // Declared outside the try so the catch block can reach it; it stays null
                        // if the failure happens before BeginTransaction returns.
                        SqlTransaction _SQLTransaction = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            // All selected products are rebuilt in one transaction on the shared
                            // application connection, so a rollback undoes the whole batch.
                            _SQLTransaction = App.SQLConnection.BeginTransaction();

                            string out_ekom_err = "";
                            // Preset to -255 so that, if the wrapper leaves retval unchanged, the
                            // check below still treats the call as failed.
                            Int16 retval = -255;
                            TowarPartia.pTowarPartiaRebuild(App.SQLConnection, _SQLTransaction, pDane, PS_Usr.Nazwa, PS_Usr.UsrId, ref retval, ref out_ekom_err);
                            // A retval of -100 or lower is a failure and everything is rolled
                            // back. Higher values count as success, and out_ekom_err may still
                            // carry a message that is shown as information after the commit.
                            if (retval <= -100)
                            {   // wystapil jakis blad
                                _SQLTransaction.Rollback();

                                // The wait cursor is reset before each message box, so no dialog
                                // is shown under a busy cursor.
                                this.Cursor = Cursors.Default;
                                // A failing code with an empty error text gets a generic message;
                                // otherwise the text returned from SQL is shown as it is.
                                if (String.IsNullOrEmpty(out_ekom_err))
                                { //  exception po stronie sql serwera - funkcja, procedura zwraca jakis wyjatek (dziwny bo normalnie to nie mialo prawa wystapic)
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odbudowy stanów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, out_ekom_err, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // Commit comes before the message and the grid reload, so the
                                // changes stay saved even if the reload then throws.
                                _SQLTransaction.Commit();

                                this.Cursor = Cursors.Default;
                                if (!String.IsNullOrEmpty(out_ekom_err))
                                {
                                    MessageBox.Show(this, out_ekom_err, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                // More than five changed products trigger one dtg_lista_load(0)
                                // call, while five or fewer are reloaded one by one. Example: 3
                                // selected rows give three calls with their ids; 6 rows give a
                                // single call with 0.
                                if (pDane.Count > 5)
                                {   // pelne przeladowanie
                                    dtg_lista_load(0);
                                }
                                else
                                {   // indywidualne przeladowanie
                                    foreach (DDane.Poz poz in pDane)
                                    {
                                        dtg_lista_load(poz.Dane_id);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rollback sits in its own try because _SQLTransaction may be null, or
                            // already committed or rolled back, for example when the exception
                            // came from a grid reload after Commit. Any exception from it is
                            // swallowed, so the original error is the one reported.
                            try { _SQLTransaction.Rollback(); }
                            catch { }

                            this.Cursor = Cursors.Default;

                            // This action shows the exception message directly in a MessageBox,
                            // where the later actions pass it to App.OnError.
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odbudowy stanów !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    });

                    // pokaz rezerwacje
                    if (dtg_lista.SelectedRows.Count == 1)
                    {
                        // Offered only when exactly one row is selected, because the reservation
                        // window takes a single towar_id and name, read from the first and only
                        // selected row.
                        m.Items.Add("Pokaż rezerwacje towaru", null, delegate(object ss, EventArgs ee)
                        {
                            // The FormClosed handler re-enables this list when the reservation
                            // window closes, so the list stays locked only while that window is
                            // open.
                            App.OknoGlowne.ShowMdiChildForm<frm_towar_rezerwacje>(new frm_towar_rezerwacje(
                                (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_towar_id.Index].Value,
                                dtg_lista.SelectedRows[0].Cells[dtg_lista_nazwa.Index].Value.ToString()),
                                this
                                ).FormClosed += delegate(object sss, FormClosedEventArgs eee) { this.Enabled = true; };
                            // Disabling the list keeps the selection from changing while the child
                            // window works with the chosen product.
                            this.Enabled = false;
                        });
                    }

                    // separator
                    m.Items.Add(new ToolStripSeparator());

                    // dok komplet
                    m.Items.Add("Twórz dokument kompletacji", null, delegate(object ss, EventArgs ee)
                    {
                        // Passes the id and name of each selected row to the quantity form;
                        // quantities are entered there and read back later from frm_ilosc.LTowar.
                        List<frm_towar_ilosc.TowarIloscDane> pGridItems = new List<frm_towar_ilosc.TowarIloscDane>();
                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                        {
                            pGridItems.Add(new frm_towar_ilosc.TowarIloscDane()
                            {
                                Towar_id = (long)row.Cells[dtg_lista_towar_id.Index].Value,
                                Nazwa = row.Cells[dtg_lista_nazwa.Index].Value.ToString(),
                            });
                        }

                        frm_towar_ilosc frm_ilosc = App.OknoGlowne.ShowMdiChildForm<frm_towar_ilosc>(new frm_towar_ilosc(pGridItems), this);
                        // Runs however the quantity window closes; the list is re-enabled first,
                        // so it is unlocked even when the user cancels.
                        frm_ilosc.FormClosed += delegate(object sss, FormClosedEventArgs eee)
                        {
                            this.Enabled = true;

                            // Only a DialogResult of OK continues; any other close leaves document
                            // creation unopened.
                            if (frm_ilosc.DialogResult != DialogResult.OK) return;
                            // Copies each product id and entered quantity into DTowarStn, which is
                            // what the document-creation form receives.
                            DTowarStn dDane = new DTowarStn();
                            foreach (frm_towar_ilosc.TowarIloscDane item in frm_ilosc.LTowar)
                            {
                                dDane.Add(new DTowarStn.Poz()
                                {
                                    Towar_id = item.Towar_id,
                                    Ilosc = item.Ilosc,
                                });
                            }
                            // The document form opens as an MDI child without disabling this list
                            // again, so the list stays usable meanwhile.
                            App.OknoGlowne.ShowMdiChildForm<DokSpr.frm_dok_spr_dokmag_create>(new DokSpr.frm_dok_spr_dokmag_create(dDane), this);
                        };
                        this.Enabled = false;
                    });

                    // wycena kompletow
                    m.Items.Add("Pokaż wycenę kompletów", null, delegate(object ss, EventArgs ee)
                    {
                        // Uses the same id collection as the rebuild. No transaction is opened
                        // here and the grid is not reloaded afterwards.
                        DDane pDane = new DDane();
                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                        {
                            pDane.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                        }

                        App.OknoGlowne.ShowMdiChildForm<frm_towar_komplet_wycena>(new frm_towar_komplet_wycena(pDane), this);
                    });

                    // separator
                    m.Items.Add(new ToolStripSeparator());

                    // rodzaje
                    m.Items.Add("Przepisz do rodzaju", null, delegate(object ss, EventArgs ee)
                    {
                        // wybor rodzaju
                        long rodzaj_id = 0;
                        // First stage: choose the target kind. The wait cursor covers loading the
                        // kind list and is reset just before the modal dialog.
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            using (frm_treeview selector = new frm_treeview("Wybierz rodzaj towaru"))
                            {
                                // Each row of the kind list becomes a tree node keyed by
                                // rodzaj_id. rodzaj_id_nad is passed as the parent only when it
                                // holds a long, so a DBNull parent gives a top-level node.
                                foreach (DataRow row in SytaVo.SQL.TowarRodzaj.pTowarRodzaj_lst(App.SQLConnection).Rows)
                                {
                                    selector.AddItem(row["nazwa"].ToString(), row["rodzaj_id"], (row["rodzaj_id_nad"] is long) ? row["rodzaj_id_nad"] : null);
                                }
                                selector.Height = 400;

                                this.Cursor = Cursors.Default;
                                // Cancelling returns before any id is collected or any transaction
                                // is opened; the using block disposes the selector on both paths.
                                if (selector.ShowDialog() == DialogResult.OK) rodzaj_id = (long)selector.SelectedItem;
                                else return;
                            }
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;

                            // A failure while loading or choosing ends the action with nothing
                            // written yet.
                            App.OnError(this, "wybierania rodzaju", ex);
                            return;
                        }

                        // Second stage: with rodzaj_id chosen, the selected ids are read at this
                        // point, not when the menu was opened.
                        DDane pDane = new DDane();
                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                        {
                            pDane.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                        }

                        SqlTransaction _SQLTransaction = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            _SQLTransaction = App.SQLConnection.BeginTransaction();

                            string out_ekom_err = "";
                            Int16 retval = -255;
                            // Result codes follow the stock rebuild rule: -100 or lower rolls
                            // back, anything higher commits.
                            Towar.pTowar_ZmienRodzaj(App.SQLConnection, _SQLTransaction, pDane, rodzaj_id, PS_Usr.Nazwa, ref retval, ref out_ekom_err);
                            if (retval <= -100)
                            {   // wystapil jakis blad
                                _SQLTransaction.Rollback();

                                this.Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(out_ekom_err))
                                { //  exception po stronie sql serwera - funkcja, procedura zwraca jakis wyjatek (dziwny bo normalnie to nie mialo prawa wystapic)
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zmiany rodzaju !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, out_ekom_err, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                _SQLTransaction.Commit();

                                this.Cursor = Cursors.Default;
                                if (!String.IsNullOrEmpty(out_ekom_err))
                                {
                                    MessageBox.Show(this, out_ekom_err, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                // Same five-row threshold as the rebuild for choosing between one
                                // full reload and per-id reloads.
                                if (pDane.Count > 5)
                                {   // pelne przeladowanie
                                    dtg_lista_load(0);
                                }
                                else
                                {   // indywidualne przeladowanie
                                    foreach (DDane.Poz poz in pDane)
                                    {
                                        dtg_lista_load(poz.Dane_id);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            try { _SQLTransaction.Rollback(); }
                            catch { }

                            this.Cursor = Cursors.Default;

                            // Errors here go through App.OnError together with a description of
                            // the operation.
                            App.OnError(this, "zmiany rodzaju", ex);
                        }
                    });

                    // GTU
                    m.Items.Add("Przepisz do GTU", null, delegate(object ss, EventArgs ee)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            // Loads the GTU options through pAppCombo with the keys frm_towar_edit
                            // and cmb_gtu; with no rows the action ends quietly, without a
                            // message.
                            DataTable dt_buff = SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, "frm_towar_edit", "cmb_gtu", PS_Usr.UsrId);
                            if (dt_buff.Rows.Count < 1)
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            // The selector is shown non-modally, so the write happens later inside
                            // its SelectionCommit handler, not in this delegate.
                            frm_grid_select selector = new frm_grid_select();
                            selector.Width = 600;

                            selector.Grid.DataSource = new BindingSource(dt_buff, null);
                            selector.Grid.RowTemplate.Height = 42;

                            int widthcount = 0;
                            foreach (DataGridViewColumn col in selector.Grid.Columns)
                            {
                                // The gtu_id column is hidden but stays in the grid, so its value
                                // can still be read from the chosen row. The nazwa column wraps
                                // text, which together with the 42-pixel row height leaves room
                                // for long names.
                                if (col.DataPropertyName == "gtu_id") col.Visible = false;
                                else
                                {
                                    if (col.DataPropertyName == "nazwa")
                                    {
                                        col.DefaultCellStyle = new DataGridViewCellStyle();
                                        col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                    }
                                    widthcount++;
                                }
                            }

                            widthcount = selector.Grid.Width / widthcount;

                            selector.ShowFilters = true;
                            // Raised when the user confirms a choice. Exactly one selected row is
                            // required, and any other count sets Cancel instead of writing.
                            selector.SelectionCommit += delegate(object sss, System.ComponentModel.CancelEventArgs eee)
                            {
                                if (selector.Grid.SelectedRows.Count == 1)
                                {   // wybrany jeden wiersz

                                    // przepisanie do jpk_gtu
                                    SqlTransaction _SQLTransaction = null;
                                    try
                                    {
                                        this.Cursor = Cursors.WaitCursor;

                                        // The GTU id comes from the first cell of the chosen row.
                                        // The product ids are read from dtg_lista at confirmation
                                        // time, so if the selection in the list changed while the
                                        // selector was open, the new selection is updated.
                                        long jpk_gtu_id = (long)selector.Grid.SelectedRows[0].Cells[0].Value;
                                        DDane pDane = new DDane();
                                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                                        {
                                            pDane.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                                        }

                                        _SQLTransaction = App.SQLConnection.BeginTransaction();

                                        string out_ekom_err = "";
                                        Int16 retval = -255;
                                        // Same transaction and retval rule as the other write
                                        // actions: -100 or lower rolls back.
                                        SytaVo.SQL.Towar.pTowarGTUWpisz(App.SQLConnection, _SQLTransaction, pDane, jpk_gtu_id, PS_Usr.Nazwa, ref retval, ref out_ekom_err);
                                        if (retval <= -100)
                                        {   // wystapil jakis blad
                                            _SQLTransaction.Rollback();

                                            this.Cursor = Cursors.Default;
                                            if (String.IsNullOrEmpty(out_ekom_err))
                                            { //  exception po stronie sql serwera - funkcja, procedura zwraca jakis wyjatek (dziwny bo normalnie to nie mialo prawa wystapic)
                                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zmiany GTU !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            else
                                            {
                                                MessageBox.Show(this, out_ekom_err, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            _SQLTransaction.Commit();

                                            this.Cursor = Cursors.Default;
                                            if (!String.IsNullOrEmpty(out_ekom_err))
                                            {
                                                MessageBox.Show(this, out_ekom_err, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            if (pDane.Count > 5)
                                            {   // pelne przeladowanie
                                                dtg_lista_load(0);
                                            }
                                            else
                                            {   // indywidualne przeladowanie
                                                foreach (DDane.Poz poz in pDane)
                                                {
                                                    dtg_lista_load(poz.Dane_id);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        try { _SQLTransaction.Rollback(); }
                                        catch { }

                                        this.Cursor = Cursors.Default;
                                        App.OnError(this, "zmiany GTU", ex);
                                    }
                                }
                                else eee.Cancel = true; // nie zaznaczono zadnego wiersza - blokuj zamkniecie okna
                            };
                            // e.Location is the original right-click position captured by the
                            // closure, so the selector opens where the context menu was opened.
                            selector.Show(dtg_lista, e.Location);
                            // The cursor is reset as soon as the selector is shown; the confirmed
                            // update sets its own wait cursor.
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "wybierania GTU", ex);
                        }
                    });

                    // generowanie ean
                    m.Items.Add("Generuj EAN", null, delegate(object ss, EventArgs ee)
                    {
                        // EAN generation may take several rounds, each in its own transaction. A
                        // warning from SQL lets the user answer, and the answer is sent back
                        // through error_skip in the next round.
                        SqlTransaction _SQLTransaction = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            DDane towar_id_items = new DDane();
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                            {
                                towar_id_items.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                            }

                            // i_check receives the result code. error_skip carries the answer to
                            // the previous warning and is 0 in the first round.
                            Int16 i_check = 0;
                            String out_err_message = "";
                            Int16 error_skip = 0;
                            do
                            {
                                this.Cursor = Cursors.WaitCursor;

                                // A new transaction is begun in every round, because each branch
                                // below ends the previous one with Rollback or Commit.
                                _SQLTransaction = App.SQLConnection.BeginTransaction();

                                // The true and empty-string arguments are the same in every round;
                                // only error_skip changes between rounds.
                                SytaVo.SQL.Towar.pTowarEan(
                                    App.SQLConnection, _SQLTransaction,
                                    towar_id_items,
                                    true, "", error_skip,
                                    PS_Usr.UsrId,
                                    ref i_check, ref out_err_message);
                                // Code ranges: -255 or lower is a critical error, -254 to -200 a
                                // warning that needs an answer, -199 to -100 an error, and above
                                // -100 success.
                                if (i_check <= -255)
                                {   // krytyczny nieopisany błąd systemu
                                    _SQLTransaction.Rollback();

                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas generowania kodu EAN !", "Generowanie kodu EAN", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    // Setting error_skip to 0 ends the loop after the message, so
                                    // nothing is retried.
                                    error_skip = 0;
                                }
                                else if (i_check <= -200)
                                {   // ostrzezenie
                                    // The warning round is rolled back too; the repeated call
                                    // redoes the work with the user's answer.
                                    _SQLTransaction.Rollback();

                                    this.Cursor = Cursors.Default;
                                    // Yes sends the warning code back unchanged, No sends its
                                    // positive counterpart, and the loop repeats in both cases.
                                    // Example: i_check -210 gives error_skip -210 after Yes and
                                    // 210 after No; any other result sets 0 and stops.
                                    DialogResult dlgres = MessageBox.Show(this, out_err_message, "Generowanie kodu EAN", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    if (dlgres == DialogResult.Yes) error_skip = i_check;
                                    else if (dlgres == DialogResult.No) error_skip = (Int16)(i_check * -1);
                                    else error_skip = 0;
                                }
                                else if (i_check <= -100)
                                {   // blad
                                    _SQLTransaction.Rollback();

                                    this.Cursor = Cursors.Default;
                                    if (String.IsNullOrEmpty(out_err_message)) out_err_message = "Wystąpił nieznany bład podczas generowania kodu EAN !";
                                    MessageBox.Show(this, out_err_message, "Generowanie kodu EAN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // An ordinary error leaves the delegate at once; the
                                    // transaction was already rolled back.
                                    return;
                                }
                                else
                                {   // ok
                                    _SQLTransaction.Commit();

                                    this.Cursor = Cursors.Default;
                                    if (!String.IsNullOrEmpty(out_err_message))
                                    {
                                        MessageBox.Show(this, out_err_message, "Generowanie kodu EAN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }

                                    // Success always ends the loop.
                                    error_skip = 0;
                                    // The reload threshold here is three rows, not five: up to 3
                                    // ids are reloaded singly, and 4 or more trigger
                                    // dtg_lista_load(0).
                                    if (towar_id_items.Count <= 3)
                                    {
                                        foreach (DDane.Poz poz in towar_id_items)
                                        {
                                            dtg_lista_load(poz.Dane_id);
                                        }
                                    }
                                    else
                                    {
                                        dtg_lista_load(0);
                                    }
                                }
                            } while (error_skip != 0);
                        }
                        catch (Exception ex)
                        {
                            // This catch covers every round; an exception ends the loop after
                            // rolling back the transaction of the current round.
                            try { _SQLTransaction.Rollback(); }
                            catch { }

                            this.Cursor = Cursors.Default;

                            App.OnError(this, "generowania kodu EAN", ex);
                        }
                    });

                    // separator
                    m.Items.Add(new ToolStripSeparator());

                    // ustaw "SplitPayment"
                    m.Items.Add("Ustaw znacznik \"Split payment\"", null, delegate(object ss, EventArgs ee)
                    {
                        // Sets the flag on all selected products in one transaction, with the same
                        // rollback rule and five-row reload threshold as the rebuild.
                        SqlTransaction _SQLTransaction = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            DDane pDane = new DDane();
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                            {
                                pDane.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                            }

                            _SQLTransaction = App.SQLConnection.BeginTransaction();

                            string out_ekom_err = "";
                            Int16 retval = -255;
                            // The true argument selects setting the flag; the remove action below
                            // passes false and otherwise runs the same steps.
                            Towar.pTowarSplitPayment(App.SQLConnection, _SQLTransaction, pDane, true, PS_Usr.UsrId, ref retval, ref out_ekom_err);
                            if (retval <= -100)
                            {   // wystapil jakis blad
                                _SQLTransaction.Rollback();

                                this.Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(out_ekom_err))
                                { //  exception po stronie sql serwera - funkcja, procedura zwraca jakis wyjatek (dziwny bo normalnie to nie mialo prawa wystapic)
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas ustawiania \"Split payment\" !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, out_ekom_err, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                _SQLTransaction.Commit();

                                this.Cursor = Cursors.Default;
                                if (!String.IsNullOrEmpty(out_ekom_err))
                                {
                                    MessageBox.Show(this, out_ekom_err, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                if (pDane.Count > 5)
                                {   // pelne przeladowanie
                                    dtg_lista_load(0);
                                }
                                else
                                {   // indywidualne przeladowanie
                                    foreach (DDane.Poz poz in pDane)
                                    {
                                        dtg_lista_load(poz.Dane_id);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            try { _SQLTransaction.Rollback(); }
                            catch { }

                            this.Cursor = Cursors.Default;

                            App.OnError(this, "ustawiania \"Split payment\"", ex);
                        }
                    });

                    // usun "SplitPayment"
                    m.Items.Add("Usuń znacznik \"Split payment\"", null, delegate(object ss, EventArgs ee)
                    {
                        // Mirror of the previous action with false passed to pTowarSplitPayment;
                        // only the messages and the App.OnError description differ.
                        SqlTransaction _SQLTransaction = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            DDane pDane = new DDane();
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                            {
                                pDane.Add((long)row.Cells[dtg_lista_towar_id.Index].Value);
                            }

                            _SQLTransaction = App.SQLConnection.BeginTransaction();

                            string out_ekom_err = "";
                            Int16 retval = -255;
                            Towar.pTowarSplitPayment(App.SQLConnection, _SQLTransaction, pDane, false, PS_Usr.UsrId, ref retval, ref out_ekom_err);
                            if (retval <= -100)
                            {   // wystapil jakis blad
                                _SQLTransaction.Rollback();

                                this.Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(out_ekom_err))
                                { //  exception po stronie sql serwera - funkcja, procedura zwraca jakis wyjatek (dziwny bo normalnie to nie mialo prawa wystapic)
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odznaczania \"Split payment\" !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, out_ekom_err, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                _SQLTransaction.Commit();

                                this.Cursor = Cursors.Default;
                                if (!String.IsNullOrEmpty(out_ekom_err))
                                {
                                    MessageBox.Show(this, out_ekom_err, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                if (pDane.Count > 5)
                                {   // pelne przeladowanie
                                    dtg_lista_load(0);
                                }
                                else
                                {   // indywidualne przeladowanie
                                    foreach (DDane.Poz poz in pDane)
                                    {
                                        dtg_lista_load(poz.Dane_id);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            try { _SQLTransaction.Rollback(); }
                            catch { }

                            this.Cursor = Cursors.Default;

                            App.OnError(this, "odznaczania \"Split payment\"", ex);
                        }
                    });

                    // Fiscal till export is offered only when the Czy_kasa_fis parameter is set.
                    if (App.Parametry.Fis.Czy_kasa_fis)
                    {
                        // separator
                        m.Items.Add(new ToolStripSeparator());

                        // eksport do kasy
                        m.Items.Add("Twórz eksport do kasy fiskalnej", null, delegate(object ss, EventArgs ee)
                        {
                            // Only the product id is filled into each dKasyFisPoz position.
                            dKasyFisPoz dDane = new dKasyFisPoz();
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                            {
                                dKasyFisPoz.Poz poz = new dKasyFisPoz.Poz();

                                poz.Towar_id = (long)row.Cells[dtg_lista_towar_id.Index].Value;

                                dDane.Add(poz);
                            }
                            // MdiParent is cast to frm__okno_glowne with as, and the export window
                            // is opened in Export mode with 0 as its first argument.
                            SytaVo.Peryferia.frm_kasa_import_export ekran = (this.MdiParent as frm__okno_glowne).Show_frm_kasa_import_export(0, dDane, SytaVo.Peryferia.frm_kasa_import_export.DokumentKasaTyp.Export);
                            // Removing the handler before adding it keeps exactly one subscription
                            // if Show_frm_kasa_import_export returns a window that already has it;
                            // removing a handler that is absent does nothing.
                            ekran.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(okno_kasa_eksport_FormClosed);
                            ekran.FormClosed += new System.Windows.Forms.FormClosedEventHandler(okno_kasa_eksport_FormClosed);
                            // No delegate here re-enables the list; the only handler attached to
                            // the export window's closing is okno_kasa_eksport_FormClosed.
                            this.Enabled = false;
                        });
                    }

                    #region Moduł eSklep
                    // Unlike the other actions, the eSklep product list is built now, while the
                    // menu is prepared, so it reflects the selection at the time of the right
                    // click.
                    if (ModuleHelpers.Sklep.SklepModuleHelper.IsSklepModuleLoaded)
                    {
                        List<ModuleHelpers.Sklep.SklepModuleHelper.Product> lp = new List<ModuleHelpers.Sklep.SklepModuleHelper.Product>();

                        foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                        {
                            ModuleHelpers.Sklep.SklepModuleHelper.Product p = new ModuleHelpers.Sklep.SklepModuleHelper.Product();
                            // Sklep_id and Rodzaj_id are fixed at 1 for every product. The
                            // quantity is the value of the stan column, which must hold a decimal
                            // for the cast to succeed.
                            p.Sklep_id = 1;
                            p.Towar_id = (long)row.Cells[dtg_lista_towar_id.Index].Value;
                            p.Rodzaj_id = 1;
                            p.Ilosc = (decimal)row.Cells[dtg_lista_stan.Index].Value;
                            lp.Add(p);
                        }
                        
                        m.Items.Add(new ToolStripSeparator());
                        // The menu item and its click behaviour come from SklepModuleHelper, which
                        // receives this form and the prepared list.
                        m.Items.Add(new ModuleHelpers.Sklep.SklepModuleHelper().CreateAddToSklepToolStripItem(this, lp));
                    }
                    #endregion


                    #region Moduł Zlecenia
                    // Order creation is offered only when the Zlecenia module is loaded and has at
                    // least one kind. Each kind becomes a submenu entry that shares the handler
                    // eh.
                    if (miroTra.ModuleHelpers.Zlecenia.ZleceniaModuleHelper.IsZleceniaModuleLoaded && miroTra.ModuleHelpers.Zlecenia.ZleceniaModuleHelper.Rodzaje.Count > 0)
                    {
                        EventHandler eh = delegate(object ss, EventArgs ee)
                        {
                            long rodzaj_id = 0;
                            // The kind id arrives through the clicked item's Tag. A sender that is
                            // not a ToolStripItem, or a Tag that is not a long, stops the handler.
                            if (ss is ToolStripItem && ((ToolStripItem)ss).Tag is long) rodzaj_id = (long)((ToolStripItem)ss).Tag;
                            else return;

                            List<frm_towar_ilosc.TowarIloscDane> pGridItems = new List<frm_towar_ilosc.TowarIloscDane>();
                            foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                            {
                                pGridItems.Add(new frm_towar_ilosc.TowarIloscDane()
                                {
                                    Towar_id = (long)row.Cells[dtg_lista_towar_id.Index].Value,
                                    Nazwa = row.Cells[dtg_lista_nazwa.Index].Value.ToString(),
                                });
                            }

                            // Unlike document completion, the work here runs in the OkClicked
                            // handler, whose CancelEventArgs lets failures be signalled back
                            // through eee.Cancel.
                            frm_towar_ilosc frm_ilosc = App.OknoGlowne.ShowMdiChildForm<frm_towar_ilosc>(new frm_towar_ilosc(pGridItems), this);
                            frm_ilosc.OkClicked += delegate(object sss, System.ComponentModel.CancelEventArgs eee)
                            {

                                // Quantities are read from LTowar at the moment OK is clicked.
                                DTowarStn dDane = new DTowarStn();
                                foreach (frm_towar_ilosc.TowarIloscDane item in frm_ilosc.LTowar)
                                {
                                    dDane.Add(new DTowarStn.Poz()
                                    {
                                        Towar_id = item.Towar_id,
                                        Ilosc = item.Ilosc,
                                    });
                                }

                                SqlTransaction _SQLTransaction = null;
                                try
                                {
                                    // pppCheck plays the role of error_skip in EAN generation: 0
                                    // in the first round, then the warning code or its positive
                                    // counterpart after the user's answer.
                                    Int16 pppCheck = 0;
                                    string out_err_message = "";
                                    Int16 retval = -255;
                                    do
                                    {
                                        this.Cursor = Cursors.WaitCursor;
                                        // Each round opens a fresh transaction, since every branch
                                        // below ends the previous one.
                                        _SQLTransaction = App.SQLConnection.BeginTransaction();

                                        DataTable dtOut_dok = SytaVo.SQL.Towar.pTowarDokZlc(
                                            App.SQLConnection, _SQLTransaction,
                                            pppCheck, dDane,
                                            rodzaj_id,
                                            PS_Usr.Nazwa, PS_Usr.UsrId,
                                            ref retval, ref out_err_message);
                                        // Same code ranges as EAN generation. Critical and plain
                                        // errors also set eee.Cancel; a warning does not.
                                        if (retval <= -255)
                                        {   // krytyczny nieopisany błąd systemu
                                            _SQLTransaction.Rollback();

                                            this.Cursor = Cursors.Default;
                                            eee.Cancel = true;
                                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                            pppCheck = 0;
                                        }
                                        else if (retval <= -200)
                                        {   // ostrzezenie
                                            _SQLTransaction.Rollback();

                                            this.Cursor = Cursors.Default;
                                            DialogResult dlgres = MessageBox.Show(this, out_err_message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                            // Example: retval -220 gives pppCheck -220 after Yes
                                            // and 220 after No, and the procedure is called again
                                            // in a new transaction. Any other answer sets 0 and
                                            // ends the loop without setting Cancel.
                                            if (dlgres == DialogResult.Yes) pppCheck = retval;
                                            else if (dlgres == DialogResult.No) pppCheck = (Int16)(retval * -1);
                                            else pppCheck = 0; // przerwij całśc operacji;
                                        }
                                        else if (retval <= -100)
                                        {   // blad
                                            _SQLTransaction.Rollback();

                                            this.Cursor = Cursors.Default;
                                            eee.Cancel = true;
                                            if (String.IsNullOrEmpty(out_err_message))
                                            {
                                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            else
                                            {
                                                MessageBox.Show(this, out_err_message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }

                                            pppCheck = 0;
                                        }
                                        else
                                        {   // ok
                                            _SQLTransaction.Commit();

                                            this.Cursor = Cursors.Default;
                                            if (!String.IsNullOrEmpty(out_err_message))
                                            {
                                                MessageBox.Show(this, out_err_message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            // The returned table lists the created orders; when it
                                            // is null or empty, no summary window appears.
                                            if (dtOut_dok != null && dtOut_dok.Rows.Count > 0)
                                            {
                                                miroTra.ModuleHelpers.Zlecenia.frm_zlecenia_add_info.Show(MdiParent, "Utworzone zlecenia", dtOut_dok, out_err_message);
                                            }

                                            // Every success ends the loop.
                                            pppCheck = 0;
                                        }
                                    } while (pppCheck != 0);

                                }
                                catch (Exception ex)
                                {
                                    try { _SQLTransaction.Rollback(); }
                                    catch { }

                                    this.Cursor = Cursors.Default;
                                    // Any exception also sets Cancel, after rolling back and
                                    // resetting the cursor.
                                    eee.Cancel = true;
                                    App.OnError(this, "tworzenia zlecenia", ex);
                                }
                            };
                            // Re-enables the list however the quantity window closes, whether or
                            // not an order was created.
                            frm_ilosc.FormClosed += delegate(object sss, FormClosedEventArgs eee)
                            {
                                this.Enabled = true;
                            };
                            this.Enabled = false;
                        };

                        // A single parent item holds one child per kind, and each child's Tag
                        // stores the Rodzaj_id that the shared handler reads.
                        ToolStripMenuItem tsmi_rodz = new ToolStripMenuItem("Twórz zlecenie", null);
                        foreach (SytaVo.SQL.DokZlcRodz dok_zlc_rodz in miroTra.ModuleHelpers.Zlecenia.ZleceniaModuleHelper.Rodzaje)
                        {
                            tsmi_rodz.DropDownItems.Add(dok_zlc_rodz.Nazwa, null, eh).Tag = dok_zlc_rodz.Rodzaj_id;
                        }

                        m.Items.Add(new ToolStripSeparator());
                        m.Items.Add(tsmi_rodz);
                    }
                    #endregion
                }

                // wyswietlenie menu kontekstowego
                m.Show(dtg_lista, e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {   // lewy przycisk myszy
                // Left clicks act only on data rows and only in three columns; clicks elsewhere
                // change nothing here.
                DataGridView.HitTestInfo h = dtg_lista.HitTest(e.X, e.Y);
                if (h.RowIndex >= 0)
                {
                    if (h.ColumnIndex == dtg_lista_plik_nota.Index)
                    {   //pokaz ikone plikow lub notatki (jak istnieje)
                        // Reads the product id from the clicked row and passes it to
                        // ShowNotesToolTip.
                        ShowNotesToolTip((long)dtg_lista[dtg_lista_towar_id.Index, h.RowIndex].Value);
                    }
                    else if (h.ColumnIndex == dtg_lista_jm.Index)
                    {   // wyswietl ceny i stan
                        // The whole clicked row is passed, not just its id.
                        showTowarJmStan(dtg_lista.Rows[h.RowIndex]);
                    }
                    else if (h.ColumnIndex == dtg_lista_selected.Index)
                    {   // pojedynczy wybor
                        bool selected = false;
                        // A cell value that is not a Boolean, such as null or DBNull, counts as
                        // false, so the first click on such a cell sets it to true.
                        if (dtg_lista[dtg_lista_selected.Index, h.RowIndex].Value is Boolean) selected = (Boolean)dtg_lista[dtg_lista_selected.Index, h.RowIndex].Value;
                        dtg_lista[dtg_lista_selected.Index, h.RowIndex].Value = !selected;
                    }
                }
            }
        }

        #endregion
    }
}
