/*
 * Shows a list of financial documents with a positions grid and a right-click menu of document
 * actions. dtg_lista_load fetches documents for the selected folders and date range. It either
 * rebinds the whole grid or passes back a single changed document, then re-runs the selection
 * handler. That handler fills the detail labels and loads the document's positions through
 * dtg_poz_load. Several menu actions open child forms and reload the list when they close. Two of
 * them disable this form until the child closes. Row painting and binding completion adjust each
 * row's look from its error flag, colour column and object type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Controls;
using IReports;
using SytaVo.SQL.Finanse;
using System.Drawing;

namespace SytaVo.Finanse
{
    public partial class frm_fin_dok_lista : FormList, IRaportForm, SysRunInterface
    {
        #region Metody
        
		/// <summary>
        /// pobiera dane z BD
        /// </summary>
        public void dtg_lista_load(Int64 findok_id = 0)
        {
            // SelectionChanged is detached while the data source changes, so rebinding does not
            // fire it repeatedly; it is reattached after the try/catch even when loading fails.
            Cursor = Cursors.WaitCursor;
            dtg_lista.SelectionChanged -= new EventHandler(dtg_lista_SelectionChanged);
            try
            {
                // Always 0 here, so the query is never narrowed to a single amount record.
                Int64 findokkwota_id = 0;
                DDane nazwafolder_id = new DDane();
                // Collects the id of every selected folder row; with no folder selected an empty
                // DDane is passed to the query.
                foreach (DataGridViewRow dgr in dtg_folder.SelectedRows)
                {
                    nazwafolder_id.Add((Int64)dgr.Cells[dtg_folder_lst_folder_id.Index].Value);
                }

                DataTable dt = FinDok.pFinDok_lst(App.SQLConnection, null, findok_id, _plan_id, findokkwota_id, dtp_filtr_data_od.Value, dtp_filtr_data_do.Value, nazwafolder_id);
                // A full rebind happens for findok_id 0 or on first load; for a given document the
                // result is passed with the grid and its findok_id column to
                // AppUtils.AddDellDataRowToDataGridView, keeping the existing binding.
                if (findok_id == 0 || dtg_lista.DataSource == null)
                {
                    dtg_lista.DataSource = new BindingSource(dt, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_findok_id, findok_id, dt);                    
                }

                // Reapplies the secondary filter to the freshly loaded or merged data.
                Filter2Changed(null, null);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dtg_lista.SelectionChanged += new EventHandler(dtg_lista_SelectionChanged);
            // Called once by hand so the details and positions match whatever selection exists
            // after the reload.
            dtg_lista_SelectionChanged(dtg_lista, null);
        }

        /// <summary>
        /// Rows whose object id is not a long (for example DBNull) or whose object type has no
        /// supported preview lose their link cell and get a plain text cell.
        /// dtg_lista_CellContentClick relies on this because it only reacts to link cells.
        /// </summary>
        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dtg_lista.Rows)
            {
                // The boxed value must be unboxed as long before narrowing to short for the Obiekt
                // cast; unboxing straight to short would throw.
                if(!(row.Cells[dtg_lista_dok_obiekt_id.Index].Value is long) ||
                    !App.OknoGlowne.IsSupportedPreviewForm((Obiekt)(short)(long)row.Cells[dtg_lista_dok_obiekt_id.Index].Value))
                {
                    row.Cells[dtg_lista_identyfikator.Index] = new DataGridViewTextBoxCell();
                }
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            OnReportsChanged();
            // Details and positions are shown only for exactly one selected row; none or several
            // rows clear them.
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow dgr = dtg_lista.SelectedRows[0];
                // The "g" format gives the current culture's short date and short time, appended
                // after the inserting user's name.
                txt_data_ins.Text = (String)dgr.Cells[dtg_lista_usr_ins.Index].Value + " " + ((DateTime)dgr.Cells[dtg_lista_data_ins.Index].Value).ToString("g");
                lbl_lista_nr_dk_ks.Text = "DZIENNIK: " + dgr.Cells[dtg_lista_symbol_dk.Index].Value.ToString() + ";   NR: " + dgr.Cells[dtg_lista_numer_dk.Index].Value.ToString() + Environment.NewLine + "NR W KSIĘDZE GŁ.: " + dgr.Cells[dtg_lista_numer_fn.Index].Value.ToString();
                lbl_ksefnr.Text = (String)dgr.Cells[dtg_lista_ksefnr.Index].Value;
                dtg_poz_load((Int64)dgr.Cells[dtg_lista_findok_id.Index].Value, 0);
                // New positions may be added only while the document's status_id is 0.
                dtg_poz.AllowUserToAddRows = (Int64)dgr.Cells[dtg_lista_status_id.Index].Value == 0;
            }
            else
            {
                detailsClear();
                dtg_poz_load(0, 0);
                dtg_poz.AllowUserToAddRows = false;
            }
            // The positions sum is recalculated in both branches, after the positions grid has
            // been reloaded or cleared.
            CalculatePozSuma(sender);
        }

        private void dtg_lista_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to data rows, not the header (RowIndex -1), and only to cells left as
            // links by dtg_lista_DataBindingComplete whose object type still has a preview form.
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_identyfikator.Index &&
                dtg_lista[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell != null &&
                App.OknoGlowne.IsSupportedPreviewForm((Obiekt)(long)dtg_lista[dtg_lista_dok_obiekt_id.Index, e.RowIndex].Value))
            {
                App.OknoGlowne.ShowSupportedPreviewForm(
                    (Obiekt)(long)dtg_lista[dtg_lista_dok_obiekt_id.Index, e.RowIndex].Value,
                    (long)dtg_lista[dtg_lista_dok_dokumnet_id.Index, e.RowIndex].Value);
            }
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // Gives the grid focus before the right-click handling.
            dtg_lista.Select();
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo htInfo = dtg_lista.HitTest(e.X, e.Y);
                if (htInfo.RowIndex >= 0)
                {
                    // Right-clicking a row outside the selection replaces the selection with that
                    // row. Right-clicking a row already in a multi-selection keeps the whole
                    // selection.
                    if (!dtg_lista.Rows[htInfo.RowIndex].Selected)
                    {
                        dtg_lista.ClearSelection();
                    }
                    dtg_lista.Rows[htInfo.RowIndex].Selected = true;
                }

                // Starts from the shared menu items and appends the list-specific actions below.
                ContextMenuStrip cm = PrepareContextMenu();

                if (dtg_lista.SelectedRows.Count == 1)
                {
                    // Kopiuj and Storno both call Edytuj with the selected document's id and
                    // symbol; only Storno passes true as the fourth argument. Kopiuj is enabled
                    // only when AllowAddNew is set.
                    cm.Items.Add("Kopiuj", SytaVo.Controls.Images.Copy, (ss, ee) =>
                    {
                        Edytuj(null, (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_findok_id.Index].Value,
                            dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(), false, false);
                    }
                    ).Enabled = AllowAddNew;
                }

                if (dtg_lista.SelectedRows.Count == 1)
                {
                    cm.Items.Add("Storno", Properties.Resources.Storno, (ss, ee) =>
                    {
                        Edytuj(null, (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_findok_id.Index].Value,
                            dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(), true, false);
                    });
                }

                // A separator is added only when earlier items exist, so the menu never starts
                // with one.
                if (cm.Items.Count > 0)
                {
                    cm.Items.Add(new ToolStripSeparator());
                }

                cm.Items.Add("Generuj przewalutowanie", Properties.Resources.Dollar, (ss, ee) =>
                {
                    // Takes the first selected folder. When no folder is selected, clicking this
                    // item does nothing.
                    if (dtg_folder.SelectedRows.Count == 0)
                        return;
                    // The currency-conversion form gets the plan id, the plan combo text and the
                    // first selected folder. The list refreshes on OK close, unless this form was
                    // already disposed.
                    var frm = App.OknoGlowne.ShowMdiChildForm(new frm_fin_dok_przew(_plan_id, cmb_plan_kont.Text, (Int64)dtg_folder.SelectedRows[0].Cells[dtg_folder_lst_folder_id.Index].Value), this);
                    frm.FormClosed += (sss, eee) =>
                    {
                        if (!this.IsDisposed && frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                            RefreshItemClick(ss, ee);
                    };
                });




                cm.Items.Add("Pobierz dekrety", Properties.Resources.fin_dekret_import, (ss, ee) =>
                {
                    // A modal dialog limited to the current filter dates; the using block disposes
                    // it once it closes.
                    using (var dlg = new frm_fin_dekret_pobierz(dtp_filtr_data_od.Value, dtp_filtr_data_do.Value))
                    {
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            RefreshItemClick(ss, ee);
                    }
                });




                cm.Items.Add("Przenumeruj", Properties.Resources.fi_numer, (ss, ee) =>
                {
                    // Renumbering starts from the first selected document, or with no document
                    // when nothing is selected.
                    if (dtg_lista.SelectedRows.Count >= 1)
                        Przenumeruj(dtg_lista.SelectedRows[0]);
                    else
                        Przenumeruj(null);


                });

                if (cm.Items.Count > 0)
                {
                    cm.Items.Add(new ToolStripSeparator());
                }

                cm.Items.Add("Sprawdź krąg kosztów", Properties.Resources.krgkos3, (ss, ee) =>
                {
                    string opisError = "";
                    short error_id = -255;
                    try
                    {
                        DDane findok_ids = new DDane();
                        foreach (DataGridViewRow dgr in dtg_lista.SelectedRows)
                            findok_ids.Add((long)dgr.Cells[dtg_lista_findok_id.Index].Value);

                        Cursor = Cursors.WaitCursor;
                        // Checks cost rings for all selected documents at once; the result table
                        // is shown only when it has rows.
                        DataTable dtb = FinDok.pFinDokRing(App.SQLConnection, null, findok_ids, true, ref error_id, ref opisError);
                        Cursor = Cursors.Default;

                        if (dtb != null && dtb.Rows.Count > 0)
                            frm_dok_close_info.Show(MdiParent, "Kręgi kosztów", dtb);

                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "sprawdzania kręgów kosztów", ex);
                    }
                });

                if (dtg_lista.SelectedRows.Count == 1)
                {
                    // The caption toggles between unmarking and marking, based on the selected
                    // document's current BZ flag.
                    cm.Items.Add(((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_dok_bz.Index].Value ? "Odznacz" : "Zaznacz") + " Polecenie księgowe do BZ", null, (ss, ee) =>
                    {
                        string opisError = "";
                        short error_id = -255;
                        SqlTransaction sqlTran = null;
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            // The BZ flag change runs in its own transaction, committed or rolled
                            // back from the returned error_id.
                            sqlTran = App.SQLConnection.BeginTransaction();
                            FinDok.pFinDokDokBZ(App.SQLConnection, sqlTran,
                                (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_findok_id.Index].Value,
                                dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(),
                                PS_Usr.UsrId, PS_Usr.Nazwa, ref error_id, ref opisError);

                            // error_id ranges: -255 or lower is a generic failure; -254 to -100
                            // rolls back and shows opisError if given (e.g. -150). Above -100 it
                            // commits and shows opisError as information (e.g. -50).
                            if (error_id <= -255)
                            {
                                sqlTran.Rollback();
                                Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zmiany Polecenie księgowe do BZ !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (error_id <= -100)
                            {
                                sqlTran.Rollback();
                                Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(opisError))
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zmiany Polecenie księgowe do BZ !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show(this, opisError, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                sqlTran.Commit();
                                Cursor = Cursors.Default;
                                if (!String.IsNullOrEmpty(opisError))
                                    MessageBox.Show(this, opisError, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Only the changed document is reloaded, not the whole list.
                                dtg_lista_load((Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_findok_id.Index].Value);

                            }
                        }
                        catch (Exception ex)
                        {
                            // sqlTran may still be null if BeginTransaction itself threw; the
                            // empty catch absorbs that and any rollback failure.
                            try { sqlTran.Rollback(); } catch { }
                            Cursor = Cursors.Default;
                            App.OnError(this, "zmiany Polecenie księgowe do BZ", ex);
                        }
                    });

                }
                // The opening-balance action needs a folder, and only the first selected folder is
                // used.
                if (dtg_folder.SelectedRows.Count >= 1)
                {
                    if (cm.Items.Count > 0)
                    {
                        cm.Items.Add(new ToolStripSeparator());
                    }

                    cm.Items.Add("Generuj bilans otwarcia", Properties.Resources.findok_BO, (ss, ee) =>
                    {
                        var frm = App.OknoGlowne.ShowMdiChildForm(new frm_fin_dok_bo(_plan_id, cmb_plan_kont.Text, (Int64)dtg_folder.SelectedRows[0].Cells[dtg_folder_lst_folder_id.Index].Value), this);
                        frm.FormClosed += (sss, eee) =>
                        {
                            // Re-enables this form, which was disabled when the child opened. A
                            // positive Findok_id reloads just that document.
                            Enabled = true;
                            if (frm.Findok_id > 0)
                                dtg_lista_load(frm.Findok_id);
                        };
                        // Runs after the child is shown and its FormClosed handler is attached, so
                        // this form stays disabled until the child closes.
                        Enabled = false;
                    });
                }

                if (dtg_lista.SelectedRows.Count > 0)
                {
                    if (cm.Items.Count > 0)
                    {
                        cm.Items.Add(new ToolStripSeparator());
                    }

                    // The automation submenu is built for the grid and shown only when at least
                    // one document is selected.
                    cm.Items.Add(fin_automat_get_menu(dtg_lista));
                }

                cm.Show(dtg_lista, e.Location);
            }
        }

        /// <summary>
        /// Opens the renumbering form for the plan chosen in the combo. With no row it passes
        /// findok_id 0 and DateTime.MinValue as the document date. On OK it reloads the whole list,
        /// since numbers of many documents may change.
        /// </summary>
        private void Przenumeruj(DataGridViewRow row)
        {

            Int64 findok_id = 0;
            DateTime data_dok = DateTime.MinValue;
            if (row != null)
            {
                findok_id = (long)row.Cells[dtg_lista_findok_id.Index].Value;
                data_dok = (DateTime)row.Cells[dtg_lista_data_dok.Index].Value;
            }

            var frm = App.OknoGlowne.ShowMdiChildForm(new frm_fin_dok_numeruj((Int64)cmb_plan_kont.SelectedValue, findok_id, data_dok), this);
            frm.FormClosed += (sender, e) =>
            {
                Enabled = true;
                if (!this.IsDisposed && frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    dtg_lista_load(0);
            };
            // Disabled after the handler is attached; FormClosed re-enables it.
            Enabled = false;
        }

        /// <summary>
        /// Double-clicking a row selects only that row, then runs the edit action if one is
        /// attached, otherwise the preview action; never both.
        /// </summary>
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo htInfo = dtg_lista.HitTest(e.X, e.Y);
            if (htInfo.RowIndex >= 0)
            {
                dtg_lista.ClearSelection();
                dtg_lista.Rows[htInfo.RowIndex].Selected = true;
                if (EditItemClick != null)
                {
                    EditItemClick(this, e);
                    return;
                }
                if (PreViewItemClick != null)
                {
                    PreViewItemClick(this, e);
                    return;
                }
            }
        }

        /// <summary>
        /// Clears the three detail texts filled for a single selected row.
        /// </summary>
        private void detailsClear()
        {
            lbl_lista_nr_dk_ks.Text = "";
            txt_data_ins.Text = "";
            lbl_ksefnr.Text = "";
        }

        /// <summary>
        /// Applies the shared row styling, then this list's own colouring.
        /// </summary>
        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);

            // The is-bool test skips DBNull or missing values, so only rows flagged true turn red
            // italic.
            if (dtg_lista[dtg_lista_blad.Index, e.RowIndex].Value is bool && (bool)dtg_lista[dtg_lista_blad.Index, e.RowIndex].Value)
            {
                dtg_lista.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(dtg_lista.Font, FontStyle.Italic);
                dtg_lista.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }

            // The colour column holds an HTML colour string. Setting both ForeColor and
            // SelectionForeColor keeps the status text in that colour when the row is selected.
            Color c = ColorTranslator.FromHtml(dtg_lista[dtg_lista_kolor.Index, e.RowIndex].Value.ToString());
            dtg_lista[dtg_lista_status.Index, e.RowIndex].Style.ForeColor = c;
            dtg_lista[dtg_lista_status.Index, e.RowIndex].Style.SelectionForeColor = c;
        }

        /// <summary>
        /// The top menu items are refreshed whenever the grid gains focus.
        /// </summary>
        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// The top menu items are refreshed again when the grid loses focus.
        /// </summary>
        private void dtg_lista_Leave(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// With both ids 0 the positions grid is cleared. With only findok_id, all positions of
        /// that document are rebound. With findokpoz_id, that one position is passed to
        /// AppUtils.AddDellDataRowToDataGridView and the position selection handler is run by hand.
        /// </summary>
        private void dtg_poz_load(Int64 findok_id, Int64 findokpoz_id = 0)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (findokpoz_id != 0 || findok_id != 0)
                {
                    DataTable dt = FinDok.pFinDok_lst_Poz(App.SQLConnection, null, findokpoz_id, findok_id, _plan_id);


                    if (findokpoz_id == 0)
                        dtg_poz.DataSource = dt;
                    else
                    {
                        AppUtils.AddDellDataRowToDataGridView(dtg_poz, dtg_poz_findokpoz_id, findokpoz_id, dt, true);
                        dtg_poz_SelectionChanged(dtg_poz, null);
                    }
                }
                else
                    dtg_poz.DataSource = null;

                // The sum is recalculated after every load path, including the cleared grid.
                CalculatePozSuma(dtg_poz);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania pozycji !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }    
}
