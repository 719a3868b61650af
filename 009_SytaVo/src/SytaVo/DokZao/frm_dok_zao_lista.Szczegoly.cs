/*
 * Drives the detail area of a document list form: grid mouse handling, context menus, drag and
 * drop, and loading each detail grid for the header ID picked in dtg_lista. Most actions read the
 * header ID from the first selected row of dtg_lista and the position IDs from the selected rows
 * of dtg_poz, so a header row must be selected before they run. Detail grids are filled from
 * SQL.DokZao calls on the shared App.SQLConnection, and an ID of 0 clears the grid instead of
 * querying. Writes run in a transaction per attempt and are split into rollback or commit by the
 * short result code the procedure returns by ref. The form also publishes its report list, the
 * selected header and position IDs, and the current object for the IObiektAtr interface, and turns
 * the tri-state filter checkboxes into row-filter expressions.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Properties;
using IReports;
using System.Collections.Generic;
using miroTra.ModuleHelpers.Zlecenia;
using System.Data.SqlClient;
using System.Data;


namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_lista : FormList, IReports.IRaportForm, SytaVo.Controls.SysRunInterface, miroTra.Classes.IObiektAtr
    {
        #region Events
        #region grids
        /// <summary>
        /// Builds a new context menu on every single right click over the positions grid, with
        /// items that depend on how many positions are selected and whether the orders module is
        /// loaded.
        /// </summary>
        private void dtg_poz_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a single right click opens the menu; other buttons and double clicks fall
            // through without any effect.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                //zaznacz wiersz na którym stoi myszka
                var ht = dtg_poz.HitTest(e.X, e.Y);
                // A negative row index means the click hit a header or empty space, so the
                // selection is left as it is.
                if (ht.RowIndex >= 0)
                {
                    // Right-clicking a row inside an existing multi-selection keeps that
                    // selection; clicking outside it replaces the selection with just that row.
                    if (!dtg_poz.Rows[ht.RowIndex].Selected)
                        dtg_poz.ClearSelection();

                    dtg_poz.Rows[ht.RowIndex].Selected = true;
                }

                //ustaw kontekstowe menu
                var cms = new ContextMenuStrip();
                // Reservation applies to any number of selected positions and goes to
                // cmRezerwujPartie.
                if (dtg_poz.SelectedRows.Count > 0)
                {
                    cms.Items.Add("Rezerwuj partie", null, cmRezerwujPartie);

                }

                // Label printing needs exactly one position, because the label row is filled from
                // SelectedRows[0] of both dtg_poz and dtg_lista.
                if (dtg_poz.SelectedRows.Count == 1)
                {
                    //Drukowanie etykiety przesyłki
                    cms.Items.Add("Drukuj etykietę wysyłki", Images.Print, delegate
                    {
                        // One row holds today's date, the position's lp, quantity, description and
                        // product data, the document's two symbols, the recipient name and
                        // address, and the company lines from App.Firma. The quantity cell is cast
                        // straight to decimal, so it must hold a decimal value.
                        ds_dokzao.EtykietaDataTable data = new ds_dokzao.EtykietaDataTable();
                            data.AddEtykietaRow(DateTime.Today, dtg_poz.SelectedRows[0].Cells[dtg_poz_lp.Index].Value.ToString(),
                                dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol_zew.Index].Value.ToString(), //symbol dokumentu zewnetrzny  
                                dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(),//symbol dokumentu wewnetrzny
                                (decimal)dtg_poz.SelectedRows[0].Cells[dtg_poz_ilosc.Index].Value, //ilosc
                                dtg_poz.SelectedRows[0].Cells[dtg_poz_towar.Index].Value.ToString(),//nazwa towaru
                                dtg_poz.SelectedRows[0].Cells[dtg_poz_symbol.Index].Value.ToString(),//symbol towaru
                                dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_adres.Index].Value.ToString(), //adres odbiorcy 
                                dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString(),//nazwa odbiorcy
                                App.Firma.Info1, //linia1 firma
                                App.Firma.Info2, //linia2 firma
                                App.Firma.Info3, //linia3 firma
                                App.Firma.Nip,//NIP
                                App.Firma.Adres,//Adres firmy
                                dtg_poz.SelectedRows[0].Cells[dtg_poz_opis.Index].Value.ToString(), //opis pozycji dok
                                App.Firma.Nazwa //nazwa firmy
                            );
                        // The label form is modal and owned by this form, so the list cannot be
                        // used until it is closed.
                        var frm = new frm_wdr_etykieta(data) { Owner = this };
                        frm.ShowDialog();
                    });

                    // The separator is added only when the order-creation submenu can follow below
                    // it.
                    if(ZleceniaModuleHelper.IsZleceniaModuleLoaded)
                        cms.Items.Add(new ToolStripSeparator());
                }

                // Order creation works on all selected positions of the one document selected in
                // dtg_lista.
                if (dtg_poz.SelectedRows.Count > 0 && ZleceniaModuleHelper.IsZleceniaModuleLoaded)
                {
                    long dokzao_id = 0;
                    var dDokZaoPoz = new SytaVo.SQL.Typy.DDane();

                    // The header ID is read once when the menu is built, so every submenu item
                    // uses the document selected at right-click time.
                    dokzao_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value;

                    // Each selected position's ID is collected in the order of SelectedRows and
                    // sent to the procedure as one DDane set.
                    foreach (DataGridViewRow r in dtg_poz.SelectedRows)
                        dDokZaoPoz.Add((long)r.Cells[dtg_poz_dokpoz_id.Index].Value);


                    // The list of order kinds is queried on every right click; when it returns no
                    // rows, the submenu is left out.
                    var dtZlcRodzaje = SQL.DokZlcRodz.pDokZlcRodz_lst(App.SQLConnection, null, 0);

                    if (dtZlcRodzaje.Rows.Count > 0)
                    {
                        var cmsi = new ToolStripMenuItem("Twórz zlecenie", null);

                        foreach (DataRow rodz in dtZlcRodzaje.Rows)
                        {
                            // Each kind becomes a submenu item whose handler captures its own
                            // DataRow; the item's Tag is set to the row's first column.
                            cmsi.DropDownItems.Add(rodz["nazwa"].ToString(), null, delegate
                            {
                                // Clicking the item creates orders of this kind for the captured
                                // document and positions.
                                long rodzaj_id = (long)rodz["rodzaj_id"];
                                SqlTransaction tr = null;
                                try
                                {
                                    // zaznczonePozID is 0 on the first pass and carries the user's
                                    // answer into the next pass; the loop ends as soon as it is 0
                                    // again.
                                    short zaznczonePozID = 0;
                                    string komunikat = "";
                                    short wynik = -255;

                                    // Each pass opens a fresh transaction and calls the procedure
                                    // once. wynik and komunikat are passed by ref and are not
                                    // reset, so the values from the previous pass go into the next
                                    // call.
                                    do
                                    {
                                        this.Cursor = Cursors.WaitCursor;
                                        tr = App.SQLConnection.BeginTransaction();

                                        // Returns a table of the created orders, with the result
                                        // code in wynik and a message for the user in komunikat.
                                        var dt = SQL.DokZao.pDokZaoDokZlc(App.SQLConnection, tr, zaznczonePozID, dokzao_id, dDokZaoPoz, rodzaj_id, PS_Usr.Nazwa, PS_Usr.UsrId, ref wynik, ref komunikat);

                                        // Codes are checked from the lowest band upward: -255 and
                                        // below is an unexpected error, -254 to -200 needs a
                                        // decision, -199 to -100 is a reported error, and anything
                                        // above -100 counts as success.
                                        if (wynik <= -255)
                                        {
                                            tr.Rollback();
                                            this.Cursor = Cursors.Default;
                                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            zaznczonePozID = 0;
                                        }
                                        else if (wynik <= -200)
                                        {
                                            // In the question band the work is rolled back and the
                                            // user answers komunikat. Yes sends the negative code
                                            // back, for example -201; No sends its positive form,
                                            // 201. Both are non-zero, so the loop runs again with
                                            // that answer. Any other dialog result ends the loop.
                                            tr.Rollback();
                                            this.Cursor = Cursors.Default;
                                            var result = MessageBox.Show(this, komunikat, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                            if (result == System.Windows.Forms.DialogResult.Yes)
                                                zaznczonePozID = wynik;
                                            else if (result == System.Windows.Forms.DialogResult.No)
                                                zaznczonePozID = (short)(wynik * (-1));
                                            else
                                                zaznczonePozID = 0;
                                        }
                                        else if (wynik <= -100)
                                        {
                                            // A reported error rolls back and shows the
                                            // procedure's message, or a generic error text when
                                            // the message is empty.
                                            tr.Rollback();
                                            this.Cursor = Cursors.Default;
                                            if (string.IsNullOrEmpty(komunikat))
                                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia zlecenia !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            else
                                                MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            zaznczonePozID = 0;
                                        }
                                        else
                                        {
                                            // Success commits first; the optional info message and
                                            // the window of created orders come only after the
                                            // commit.
                                            tr.Commit();
                                            this.Cursor = Cursors.Default;
                                            if (!string.IsNullOrEmpty(komunikat))
                                                MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            // The created-orders window opens only when the
                                            // procedure returned a table with rows, and it is
                                            // attached to the form's MDI parent.
                                            if (dt != null && dt.Rows.Count > 0)
                                            {
                                                frm_zlecenia_add_info.Show(this.MdiParent, "Utworzone zlecenia", dt, komunikat, -1);
                                            }

                                            zaznczonePozID = 0;
                                        }

                                    } while (zaznczonePozID != 0);

                                }
                                catch (Exception err)
                                {
                                    // The rollback is wrapped so that a failure in it, including
                                    // tr still being null when BeginTransaction threw, does not
                                    // hide the original exception passed to App.OnError.
                                    try { tr.Rollback(); }
                                    catch { }
                                    this.Cursor = Cursors.Default;
                                    App.OnError(this, "tworzenia zlecenia", err);
                                }
                            }).Tag = rodz[0];
                        }
                        // The submenu is added only after all kinds have been added to it.
                        cms.Items.Add(cmsi);
                    }
                }

                // The menu is shown at the click point, relative to dtg_poz.
                cms.Show(dtg_poz, e.Location);
            }
        }
        /// <summary>
        /// Starts a copy drag of the selected positions, for labelling, while the left button is
        /// held over a selected row.
        /// </summary>
        private void dtg_poz_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //drag&drop etykietowanie
                var hitTestInfo = dtg_poz.HitTest(e.X, e.Y);
                // Pressing on an unselected row does not start a drag, so a plain click can still
                // change the selection.
                if (hitTestInfo.RowIndex >= 0 && dtg_poz.Rows[hitTestInfo.RowIndex].Selected)
                {
                    // Parses the whole DataTable behind the grid's BindingSource into DokumentPoz
                    // objects; the selected ones are picked out below.
                    var poz = DokumentPoz.Parse((dtg_poz.DataSource as BindingSource).DataSource as DataTable);
                    // The array is sized to the number of selected rows and is filled as matches
                    // are found.
                    var dpoz = new DokumentPoz[dtg_poz.SelectedRows.Count];

                    int i = 0;
                    // Walks the parsed positions in table order and keeps each one whose DokPoz_id
                    // equals the ID of a selected row, so the dragged array follows table order,
                    // not selection order.
                    foreach (var p in poz)
                    {
                        foreach (var r in dtg_poz.SelectedRows)
                        {
                            if ((long)((DataGridViewRow)r).Cells[dtg_poz_dokpoz_id.Index].Value == p.DokPoz_id)
                            {
                                dpoz[i] = p;
                                ++i;
                            }
                        }
                    }

                    // DoDragDrop blocks until the drop ends; the payload is the DokumentPoz array
                    // and only copying is allowed.
                    dtg_poz.DoDragDrop(dpoz, DragDropEffects.Copy);
                }
            }
        }
        /// <summary>
        /// A right click on the symbol or producer-code header offers to switch which of the two
        /// columns is shown.
        /// </summary>
        private void dtg_poz_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Right)
            {
                if (e.ColumnIndex == dtg_poz_symbol.Index || e.ColumnIndex == dtg_poz_kodprod.Index)
                {
                    // Each choice makes one of the two columns visible and hides the other, so the
                    // pair always shows exactly one column after a choice.
                    var cms = new ContextMenuStrip()
                    {
                        Items = { { "Symbol", null, delegate
                        {
                            dtg_poz_kodprod.Visible = false;
                            dtg_poz_symbol.Visible = true;
                        } },
                        { "Kod producenta", null, delegate
                        {
                            dtg_poz_kodprod.Visible = true;
                            dtg_poz_symbol.Visible = false;
                        } }
                    }};
                    cms.Show(dtg_poz, e.Location);
                }

            }
        }
        /// <summary>
        /// The reservation code cell's tooltip is the text of the reservation description column in
        /// the same row.
        /// </summary>
        private void dtg_poz_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Header cells (row -1) are skipped; the description cell must hold a value, since
            // ToString is called on it.
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_poz_rezerwacja_kod.Index)
                e.ToolTipText = dtg_poz[dtg_poz_rezerwacja_opis.Index, e.RowIndex].Value.ToString();
        }
        /// <summary>
        /// A grid checkbox change stays in edit mode until the cell is left, so the checkbox column
        /// is committed on each click to push the new value to the data at once.
        /// </summary>
        private void dtg_poz_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_poz_wybrany.Index)
                dtg_poz.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        private void dtg_poz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        /// <summary>
        /// Sets the checkbox column of every grid row to the state of the select-all box.
        /// </summary>
        private void chb_poz_select_all_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dtg_poz.Rows)
                r.Cells[dtg_poz_wybrany.Index].Value = chb_poz_select_all.Checked;

            // Commits any edit that is still open so the checkbox cell being edited also keeps the
            // new value.
            dtg_poz.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion

        #region Platnosc
        /// <summary>
        /// Loads the payments of one document into the payments grid; an ID of 0 clears the grid
        /// without a query.
        /// </summary>
        private void dtg_platnosc_load(long dokzao_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The wait cursor is restored on both the success path and the error path; errors
                // are shown in a message box with the exception text.
                if (dokzao_id == 0)
                    dtg_platnosc.DataSource = null;
                else
                    dtg_platnosc.DataSource = SQL.DokZao.pDokZao_lst_plat(App.SQLConnection, null, dokzao_id);

                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania płatności dokumentu !\n[" + err.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dtg_platnosc_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion
        #region Skladniki
        /// <summary>
        /// Loads a document's components; the checkbox value is passed to the query as its last
        /// argument.
        /// </summary>
        private void dtg_skladniki_load(long dokzao_id)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The grid is cleared before the query, so it stays empty when the ID is 0 or the
                // query throws.
                dtg_skladniki.DataSource = null;
                if (dokzao_id != 0)
                    dtg_skladniki.DataSource = SQL.DokZao.pDokZao_lst_skl(App.SQLConnection, null, dokzao_id, chb_skldniki_czy_pozycje.Checked);

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania składników", err);
            }
        }
        /// <summary>
        /// Refreshes both component detail grids, documents and reservations, for the single
        /// selected component row.
        /// </summary>
        private void dtg_skladniki_SelectionChanged(object sender, EventArgs e)
        {
            // With anything but exactly one selected component, both detail grids are cleared by
            // passing a header ID of 0.
            if (dtg_skladniki.SelectedRows.Count == 1)
            {
                // The header ID comes from dtg_lista, which must have a selected row at this
                // point.
                long dokid = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value;
                long dpozid = 0;
                long skpozid = 0;
                long skladnikid = 0;
                // Each optional ID is used only when its cell holds a long; a DBNull or other
                // value leaves it at 0.
                var o = dtg_skladniki.SelectedRows[0].Cells[dtg_skladniki_dokzao_poz_id.Index].Value;
                if (o is long)
                    dpozid = (long)o;
                o = dtg_skladniki.SelectedRows[0].Cells[dtg_skladniki_dokzao_skl_id.Index].Value;
                if (o is long)
                    skpozid = (long)o;
                o = dtg_skladniki.SelectedRows[0].Cells[dtg_skladniki_skladnik_id.Index].Value;
                if (o is long)
                    skladnikid = (long)o;

                // Both grids get the same four IDs, so they always describe the same component.
                dtg_skl_dokmag_load(dokid, dpozid, skpozid, skladnikid);
                dtg_skl_rezerwacje_load(dokid, dpozid, skpozid, skladnikid);
            }
            else
            {
                dtg_skl_dokmag_load(0, 0, 0, 0);
                dtg_skl_rezerwacje_load(0, 0, 0, 0);
            }
        }
        private void dtg_skladniki_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        /// <summary>
        /// Changing the positions checkbox for components re-runs the details tab handler with the
        /// same sender and arguments.
        /// </summary>
        private void chb_skldniki_czy_pozycje_CheckedChanged(object sender, EventArgs e)
        {
            tab_szczegoly_SelectedIndexChanged(sender, e);
        }
        #endregion
        #region Skladniki/Dokumenty
        /// <summary>
        /// Loads documents for the component picked by the four IDs; a header ID of 0 clears the
        /// grid, whatever the other three are.
        /// </summary>
        private void dtg_skl_dokmag_load(long dokzao_id, long dokmag_poz_id, long dokmag_skl_id, long skladnik_id)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (dokzao_id != 0)
                    dtg_skl_dokmag.DataSource = SQL.DokZao.pDokZao_lst_skl_dokmag(App.SQLConnection, null, dokzao_id, dokmag_poz_id, dokmag_skl_id, skladnik_id);
                else
                    dtg_skl_dokmag.DataSource = null;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania dokumentów magazynowych !\n[" + err.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// A content click in any column of a row opens the document in that row.
        /// </summary>
        private void dtg_skl_dokmag_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Rows whose document ID cell does not hold a long, for example DBNull, are
                // ignored.
                if (dtg_skl_dokmag[dtg_skl_dokmag_dokmag_id.Index, e.RowIndex].Value is long)
                {
                    // The edit form is opened as an MDI child of the main window, with that
                    // document ID and the fixed arguments 0 and true.
                    App.OknoGlowne.ShowMdiChildForm<SytaVo.DokMag.frm_dok_mag_edit>(new SytaVo.DokMag.frm_dok_mag_edit((long)dtg_skl_dokmag[dtg_skl_dokmag_dokmag_id.Index, e.RowIndex].Value, 0, true));
                }
            }
        }
        private void dtg_skl_dokmag_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion
        #region Skladniki/rezerwacje
        /// <summary>
        /// Same pattern as the documents loader, for the component's reservations; errors go to
        /// App.OnError rather than a message box.
        /// </summary>
        private void dtg_skl_rezerwacje_load(long dokzao_id, long dokmag_poz_id, long dokmag_skl_id, long skladnik_id)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (dokzao_id != 0)
                    dtg_skl_rezerwacje.DataSource = SQL.DokZao.pDokZao_lst_skl_rezerwacje(App.SQLConnection, null, dokzao_id, dokmag_poz_id, dokmag_skl_id, skladnik_id);
                else
                    dtg_skl_rezerwacje.DataSource = null;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania rezerwacji składników", err);
            }
        }
        /// <summary>
        /// A click on the edit column changes one reservation's quantity through the procedure and
        /// then reloads both component grids.
        /// </summary>
        private void dtg_skl_rezerwacje_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_skl_rezerwacje_edit.Index)
            {
                System.Data.DataRowView drv;
                // The row must be bound to a DataRowView; rows without one do nothing.
                if ((drv = dtg_skl_rezerwacje.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView) != null)
                {
                    {
                        object o;
                        // The goods, lot and component-position IDs must be longs and both
                        // quantities decimals. If any of them is missing or DBNull, the click is
                        // ignored without a message.
                        if ((o = drv["towar_id"]) is long)
                        {
                            long towarId = (long)o;

                            if ((o = drv[dtg_skl_rezerwacje_partia_id.DataPropertyName]) is long)
                            {
                                long partiaId = (long)o;

                                if ((o = drv[dtg_skl_rezerwacje_dokzao_sklp_id.DataPropertyName]) is long)
                                {
                                    long skldokzao_id = (long)o;

                                    if ((o = drv[dtg_skl_rezerwacje_ilosc.DataPropertyName]) is decimal)
                                    {
                                        decimal ilosc = (decimal)o;

                                        if ((o = drv[dtg_skl_rezerwacje_iloscMM.DataPropertyName]) is decimal)
                                        {
                                            decimal iloscmm = (decimal)o;

                                            // The dialog starts at the current reserved quantity
                                            // and is disposed by the using block.
                                            using (frm_decimal frm = new frm_decimal("Edycja rezerwacji", "Podaj ilość rezerwacji", ilosc))
                                            {
                                                // Negative quantities are rejected by the dialog, so
                                                // the smallest value that can reach the procedure is
                                                // 0.
                                                frm.MinValue = 0;
                                                if (frm.ShowDialog() == DialogResult.OK)
                                                {
                                                    // Zero means the reservation is removed, so it needs
                                                    // an extra Yes; any other answer returns before a
                                                    // transaction is opened.
                                                    if (frm.Value == 0)
                                                        if (MessageBox.Show(this, "Podano zerową ilość.\nPozycja zostanie usunięta !\n\nCzy kontynuować", "Edycja rezerwacji", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                                                            return;

                                                    SqlTransaction tran = null;
                                                    try
                                                    {
                                                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;


                                                        // The transaction covers this single procedure call.
                                                        tran = App.SQLConnection.BeginTransaction();


                                                        string komunikat = "";
                                                        short wynik = -255;

                                                        // The new quantity is the dialog value; iloscmm is
                                                        // passed unchanged as it was read from the row.
                                                        SQL.DokZao.pDokZaoSklP(App.SQLConnection, tran, skldokzao_id, towarId, partiaId, frm.Value, iloscmm, PS_Usr.Nazwa, ref wynik, ref komunikat);
                                                        // Unlike order creation there is no question band
                                                        // here: any code of -100 or below rolls back and
                                                        // shows komunikat, or a generic error when it is
                                                        // empty.
                                                        if (wynik <= -100)
                                                        {
                                                            tran.Rollback();
                                                            this.Cursor = System.Windows.Forms.Cursors.Default;
                                                            if (string.IsNullOrEmpty(komunikat))
                                                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            else
                                                                MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                        else
                                                        {
                                                            // After the commit and the optional info message,
                                                            // the handler above is called again so both
                                                            // component grids show the saved quantities.
                                                            tran.Commit();
                                                            this.Cursor = Cursors.Default;

                                                            if (!string.IsNullOrEmpty(komunikat))
                                                                MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                            dtg_skladniki_SelectionChanged(this, EventArgs.Empty);
                                                        }

                                                    }
                                                    catch (Exception err)
                                                    {
                                                        // A failed rollback is ignored so that App.OnError
                                                        // reports the original exception.
                                                        try { tran.Rollback(); }
                                                        catch { }
                                                        this.Cursor = Cursors.Default;
                                                        App.OnError(this, "zapisu danych", err);
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the edit column as the normal cell background with an icon centred on it.
        /// </summary>
        private void dtg_skl_rezerwacje_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_skl_rezerwacje_edit.Index)
            {
                // Paints the default cell parts first, so the icon is drawn on top of the
                // background and borders.
                e.Paint(e.ClipBounds, e.PaintParts);
                var img = Properties.Resources.edit_small16;
                Point p = new Point();
                // Centres the icon: in a cell at X 100 that is 40 pixels wide, a 16-pixel icon is
                // drawn at X 100 + (40 - 16) / 2 = 112. The vertical position is raised by one
                // extra pixel.
                p.X = e.CellBounds.X + (e.CellBounds.Width - img.Width) / 2;
                p.Y = e.CellBounds.Y + (e.CellBounds.Height - img.Height) / 2 - 1;
                e.Graphics.DrawImage(img, p);
                // Handled stops the grid from painting the cell again over the icon.
                e.Handled = true;
            }
        }
        private void dtg_skl_rezerwacje_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion
        #region Sumy
        /// <summary>
        /// Loads the summary for one document; an ID of 0 clears the grid, and errors are shown
        /// with the exception text.
        /// </summary>
        private void dtg_sum_load(long dokspr_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (dokspr_id == 0)
                    dtg_sum.DataSource = null;
                else
                    dtg_sum.DataSource = SQL.DokZao.pDokZao_lst_sum(App.SQLConnection, null, dokspr_id);

                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania podsumowania dokumentu !\n[" + err.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dtg_sum_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion
        #endregion

        #region Obsługa raportów
        /// <summary>
        /// Rebuilds the report list and notifies subscribers with the new contents.
        /// </summary>
        private void OnReportsChanged()
        {
            // The list is cleared first, so calling this again does not duplicate entries.
            _reports.Clear();
            _reports.Add(new IReports.RaportFormPoz("Lista zamówień", null, (object sender, EventArgs e) =>
            {
                // The list report takes every row in dtg_lista, not just the selected ones, and
                // passes on the DataRow behind each bound row.
                var w = new WdrLista(this);
                foreach (DataGridViewRow r in dtg_lista.Rows)
                {
                    if (r.DataBoundItem is DataRowView)
                        w.Rows.Add((r.DataBoundItem as DataRowView).Row);
                }
                w.Show("Lista zamówień");
            }));

            // Both analysis reports take the IDs of the selected documents and differ only in the
            // bool passed to WdrDokZaoSklStan.
            _reports.Add(new IReports.RaportFormPoz("Analiza zapotrzebowania", null, (object sender, EventArgs e) =>
            {
                var w = new WdrDokZaoSklStan(this, false);

                foreach (DataGridViewRow r in dtg_lista.SelectedRows)
                {
                    w.Dane.Add((long)r.Cells[dtg_lista_dokzao_id.Index].Value);
                }
                w.Show();
            }));

            _reports.Add(new IReports.RaportFormPoz("Analiza zapotrzebowania szczeg.", null, (object sender, EventArgs e) =>
            {
                var w = new WdrDokZaoSklStan(this, true);

                foreach (DataGridViewRow r in dtg_lista.SelectedRows)
                {
                    w.Dane.Add((long)r.Cells[dtg_lista_dokzao_id.Index].Value);
                }
                w.Show();
            }));
            // Subscribers get the same list object that Reports returns.
            if (ReportsChanged != null) ReportsChanged(this, new ReportsEventArgs(_reports));

        }

        /// <summary>
        /// Returns the live list, so it reflects the last rebuild.
        /// </summary>
        public IEnumerable<RaportFormPoz> Reports
        {
            get { return _reports; }
        }
        public event ReportsEventHandler ReportsChanged;
        #endregion

        /// <summary>
        /// Opens the correspondence form for the single selected document, filled with its symbol
        /// and contractor data.
        /// </summary>
        private void btn_rej_pism_Click(object sender, EventArgs e)
        {
            if (dtg_lista.SelectedRows.Count == 1)
            {
                long email = 0;
                // The e-mail ID comes from the button's Tag when it holds a long and is 0
                // otherwise.
                if (btn_rej_pism.Tag is long)
                    email = (long)btn_rej_pism.Tag;

                Form okno = new Kontrahenci.frm_kores_edit(0, email, DokTyp, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value,
                    dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(),
                    dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value : 0,
                    dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString(),
                    dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_adres.Index].Value.ToString());

                // The document ID is read before the form is shown, so the reload on close uses
                // this document even if the selection changes later.
                long dokzao_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value;
                // The handler is attached to the form returned by ShowMdiChildForm, which is the
                // one actually shown.
                okno = App.OknoGlowne.ShowMdiChildForm<Form>(okno);
                // Closing with OK reloads the list for the order the correspondence was opened
                // for, so it needs the form to still exist.
                okno.FormClosed += delegate
                {
                    if (okno.DialogResult == System.Windows.Forms.DialogResult.OK && !this.IsDisposed)
                    {
                        dtg_lista_load(dokzao_id);
                    }
                };
            }
        }

        /// <summary>
        /// Always 0.
        /// </summary>
        public long OkresId
        {
            get { return 0; }
        }

        /// <summary>
        /// Builds a new set of the selected document IDs on each read, in the order of
        /// SelectedRows.
        /// </summary>
        public SytaVo.SQL.Typy.DDane DDok
        {

            get
            {
                var d = new SytaVo.SQL.Typy.DDane();
                foreach (DataGridViewRow r in dtg_lista.SelectedRows)
                    d.Add((long)r.Cells[dtg_lista_dokzao_id.Index].Value);
                return d;
            }
        }

        /// <summary>
        /// Builds a new set of the selected position IDs on each read, in the order of
        /// SelectedRows.
        /// </summary>
        public SytaVo.SQL.Typy.DDane DPoz
        {
            get
            {
                var d = new SytaVo.SQL.Typy.DDane();
                foreach (DataGridViewRow r in dtg_poz.SelectedRows)
                    d.Add((long)r.Cells[dtg_poz_dokpoz_id.Index].Value);
                return d;
            }
        }


        #region miroTra.Classes.IObiektAtr
        /// <summary>
        /// AtrDane_id and AtrCzyObiektPoz hold the object last reported through
        /// SelectedAtrObiektChanged: its ID and whether it is a position or a document.
        /// </summary>
        public long AtrDane_id { get; set; }
        public bool AtrCzyObiektPoz { get; set; }
        public event EventHandler SelectedAtrObiektChanged;
        /// <summary>
        /// Exposes the showObiektAttr field.
        /// </summary>
        public bool ShowEditForm { get { return showObiektAttr; } }
        /// <summary>
        /// Works out which object is current and raises SelectedAtrObiektChanged only when it
        /// differs from the stored one, or when force is true.
        /// </summary>
        private void OnSelectedAtrObiektChanged(object sender, EventArgs e, bool force = false)
        {
            // These defaults are what gets stored when there are no subscribers, so then the state
            // is reset to ID 0 and document level.
            long okid = 0;
            bool czyPoz = false;

            if (SelectedAtrObiektChanged != null)
            {
                // The object is a position when the positions grid is the active control and a
                // document otherwise.
                czyPoz = this.GetActiveControl() == dtg_poz;

                // An ID is set only when exactly one row is selected; no selection or several rows
                // give 0.
                if (czyPoz)
                {
                    if (dtg_poz.SelectedRows.Count == 1)
                        okid = (long)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokpoz_id.Index].Value;
                }
                else if (dtg_lista.SelectedRows.Count == 1)
                    okid = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzao_id.Index].Value;


                // Example: stored state is document 15; the user moves into the positions grid and
                // selects the single position 42. The pair changes from (false, 15) to (true, 42),
                // so the event is raised.
                if (czyPoz != this.AtrCzyObiektPoz || okid != this.AtrDane_id)
                {
                    AtrDane_id = okid;
                    AtrCzyObiektPoz = czyPoz;
                    SelectedAtrObiektChanged(this, EventArgs.Empty);
                }
                else if (force)
                    SelectedAtrObiektChanged(this, EventArgs.Empty);
            }
            // Stores the computed pair on every path, including when there are no subscribers.
            AtrDane_id = okid;
            AtrCzyObiektPoz = czyPoz;
        }


        #endregion

        /// <summary>
        /// Turns the tri-state filter checkboxes into row-filter expressions; an Indeterminate box
        /// gives an empty filter, and other controls leave e.Filtr as it is.
        /// </summary>
        private void dtg_lista_filtr_FiltrChanged(object sender, GridFiltrChangedEventArgs e)
        {
            // Checked gives "(czy_plik OR czy_nota)=1", Unchecked gives "=0".
            if (object.ReferenceEquals(e.Control, grid_filtr_plik_nota))
                if (grid_filtr_plik_nota.CheckState != System.Windows.Forms.CheckState.Indeterminate)
                    e.Filtr = "(czy_plik OR czy_nota)=" + (grid_filtr_plik_nota.CheckState == System.Windows.Forms.CheckState.Checked ? "1" : "0");
                else
                    e.Filtr = "";
            else if (object.ReferenceEquals(e.Control, grid_filtr_waluta))
                if (grid_filtr_waluta.CheckState != System.Windows.Forms.CheckState.Indeterminate)
                    e.Filtr = "waluta_id" + (grid_filtr_waluta.CheckState == System.Windows.Forms.CheckState.Checked ? "<>1" : "=1");
                else
                    e.Filtr = "";
        }

    }
}
