/*
 * Handles mouse, paint and selection events for two grids on this form: dtg_plan_fin lists plans
 * and dtg_plan_fin_poz lists the positions of a plan. A right-click on either grid builds a menu
 * from PrepareContextMenu plus grid-specific items. Plan items run a stored procedure in a
 * transaction on App.SQLConnection and commit or roll back depending on how negative trn_err is.
 * Position items open child windows that disable this form until their FormClosed handler
 * re-enables it and reloads rows through dtg_plan_fin_poz_load. That method either rebinds the
 * whole grid or patches one row, and dtg_plan_fin_poz_SelectionChanged then copies the selected
 * row into the checkboxes and labels.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using SytaVo.SQL.Typy;
using System.Data.SqlClient;
using System.IO;



namespace SytaVo.Finanse
{
    public partial class frm_finplan : Controls.FormList, IReports.IRaportForm
    {
        /// <summary>
        /// Handles a right-click on the plan grid. It settles the selection first, because every
        /// menu handler reads SelectedRows[0], and each item's Enabled state is computed once when
        /// the menu is built.
        /// </summary>
        private void dtg_plan_fin_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_plan_fin.Focus();

            // Clicks == 1 limits this to a single right-click, so a double right-click does not
            // build a second menu.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo tri = dtg_plan_fin.HitTest(e.X, e.Y);
                if (tri.RowIndex >= 0)
                {
                    // An existing single selection of the clicked row is left alone. Any other
                    // selection is reduced to just the clicked row, so the handlers act on the
                    // plan under the cursor.
                    if (dtg_plan_fin.SelectedRows.Count != 1 || dtg_plan_fin.SelectedRows[0].Index != tri.RowIndex)
                    {
                        dtg_plan_fin.ClearSelection();
                        dtg_plan_fin.Rows[tri.RowIndex].Selected = true;
                    }
                }
                else
                {
                    // Clicking outside any row clears the selection. Copy and export need exactly
                    // one selected row, so they appear disabled; import has no such condition.
                    dtg_plan_fin.ClearSelection();
                }

                ContextMenuStrip cms = PrepareContextMenu();
                // Adds a separator only when the base menu already has items, so the menu never
                // starts with a separator.
                if (cms.Items.Count > 0)
                {
                    cms.Items.Add(new ToolStripSeparator());
                }

                // Copies the selected plan with pFinPlanCopy, which returns the new plan id in
                // plan_id_nowy and a status in trn_err and trn_msg. Only trn_err below -100 counts
                // as failure and is rolled back; any other value commits, even when a message is
                // shown. For example, -50 with a message shows an information icon and commits,
                // while -150 shows an error icon and rolls back.
                cms.Items.Add("Kopiuj na nowy rok", Properties.Resources.Copy, delegate(object ss, EventArgs ee)
                {
                    // Holds 0 unless the procedure sets it. The plan grid is reloaded with this
                    // value even after a failure or an exception.
                    long plan_id_nowy = 0;
                    SqlTransaction tran = null;
                    try
                    {
                        short trn_err = 0; string trn_msg = "";
                        tran = App.SQLConnection.BeginTransaction();
                        SQL.Finanse.FinPlan.pFinPlanCopy(App.SQLConnection, tran, (long)dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_plan_id.Index].Value, ref plan_id_nowy, PS_Usr.Nazwa, ref trn_err, ref trn_msg);
                        if (!string.IsNullOrEmpty(trn_msg))
                        {
                            // The icon follows the same -100 threshold that decides between
                            // rollback and commit below.
                            MessageBox.Show(this, trn_msg, Text, MessageBoxButtons.OK, trn_err < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                        }
                        else
                        {
                            // With no message from the procedure, a generic error text is shown,
                            // but only for a failure; a quiet success shows nothing.
                            if (trn_err < -100)
                            {
                                MessageBox.Show(this, "Wystąpił nieznany bład podczas kopiowania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // The message box is modal, so the transaction stays open until the user
                        // dismisses it; only then is it committed or rolled back.
                        if (trn_err < -100)
                        {
                            tran.Rollback();
                        }
                        else
                        {
                            tran.Commit();
                        }
                    }
                    catch (Exception err)
                    {
                        // tran is null only if BeginTransaction itself threw. The empty catch
                        // around Rollback lets App.OnError still report the original exception
                        // even if the rollback fails.
                        if (tran != null)
                        {
                            try { tran.Rollback(); }
                            catch { }
                        }
                        App.OnError(this, "kopiowania", err);
                    }
                    // Sits outside the try/catch, so the plan grid is reloaded on success, failure
                    // and exception alike.
                    dtg_plan_fin_load(plan_id_nowy);
                }).Enabled = dtg_plan_fin.SelectedRows.Count == 1;
                
                cms.Items.Add(new ToolStripSeparator());

                // Exports the selected plan to XML with pFinPlanXmlExport. The transaction is
                // ended and the cursor reset before any dialog opens, so no transaction stays open
                // while the user picks a file.
                cms.Items.Add("Eksport", Properties.Resources.Upload, delegate(object ss, EventArgs ee)
                {
                    Cursor = Cursors.WaitCursor;
                    SqlTransaction tran = null;
                    try
                    {
                        short trn_err = 0; string trn_msg = ""; string xml_data = "";
                        tran = App.SQLConnection.BeginTransaction();
                        SQL.Finanse.FinPlan.pFinPlanXmlExport(App.SQLConnection, tran, (long)dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_plan_id.Index].Value, ref xml_data, ref trn_err, ref trn_msg);
                        if (trn_err < -100)
                        {
                            tran.Rollback();
                        }
                        else
                        {
                            tran.Commit();
                        }
                        Cursor = Cursors.Default;

                        if (!string.IsNullOrEmpty(trn_msg))
                        {
                            MessageBox.Show(this, trn_msg, Text, MessageBoxButtons.OK, trn_err < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (trn_err < -100)
                            {
                                MessageBox.Show(this, "Wystąpił nieznany bład podczas eksportu !", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // The save dialog is offered whatever trn_err was; cancelling it writes
                        // nothing.
                        using (SaveFileDialog fileSave = new SaveFileDialog())
                        {
                            fileSave.Filter = "Pliki *.xml|*.xml";
                            if (fileSave.ShowDialog() == DialogResult.OK)
                            {
                                // WriteAllText replaces an existing file. An I/O exception here
                                // reaches the catch below, where the rollback of the already
                                // finished transaction is swallowed before App.OnError reports the
                                // error.
                                System.IO.File.WriteAllText(fileSave.FileName, xml_data);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        if (tran != null)
                        {
                            try { tran.Rollback(); }
                            catch { }
                        }
                        Cursor = Cursors.Default;
                        App.OnError(this, "eksportu", err);
                    }
                }).Enabled = dtg_plan_fin.SelectedRows.Count == 1;

                // Import has no Enabled condition and does not read the selection, so it is
                // available even when no plan is selected.
                cms.Items.Add("Import", Properties.Resources.Download, delegate(object ss, EventArgs ee)
                {
                    SqlTransaction tran = null;
                    string xml_data = "";
                    try
                    {
                        // The file is read before any transaction starts. Cancelling the dialog
                        // returns without touching the database or the cursor.
                        using (OpenFileDialog fileOpen = new OpenFileDialog())
                        {
                            fileOpen.Filter = "Pliki *.xml|*.xml";
                            if (fileOpen.ShowDialog() == DialogResult.OK)
                            {
                                // If reading fails, the catch runs with tran still null, so no
                                // rollback is attempted.
                                xml_data = System.IO.File.ReadAllText(fileOpen.FileName);
                            }
                            else
                            {
                                return;
                            }
                        }

                        // The wait cursor is set only after the dialog closes, so it is not
                        // visible while the user chooses a file.
                        Cursor = Cursors.WaitCursor;
                        short trn_err = 0; string trn_msg = "";
                        long plan_id = 0L;
                        tran = App.SQLConnection.BeginTransaction();
                        // Unlike copy, which passes PS_Usr.Nazwa, import passes PS_Usr.UsrId. The
                        // procedure returns the id of the created plan in plan_id.
                        SQL.Finanse.FinPlan.pFinPlanXmlImport(App.SQLConnection, tran, xml_data, PS_Usr.UsrId, ref plan_id, ref trn_err, ref trn_msg);
                        if (trn_err < -100)
                        {
                            tran.Rollback();
                        }
                        else
                        {
                            tran.Commit();
                        }
                        Cursor = Cursors.Default;

                        if (!string.IsNullOrEmpty(trn_msg))
                        {
                            MessageBox.Show(this, trn_msg, Text, MessageBoxButtons.OK, trn_err < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (trn_err < -100)
                            {
                                MessageBox.Show(this, "Wystąpił nieznany bład podczas importu !", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // Runs only when no exception occurred. plan_id stays 0 if the procedure
                        // did not set it.
                        dtg_plan_fin_load(plan_id);
                    }
                    catch (Exception err)
                    {
                        if (tran != null)
                        {
                            try { tran.Rollback(); }
                            catch { }
                        }
                        Cursor = Cursors.Default;
                        App.OnError(this, "importu", err);
                    }
                });



                cms.Show(dtg_plan_fin, e.Location);  
            }
        }

        /// <summary>
        /// Raises EditItemClick only when it has subscribers; the null check avoids a
        /// NullReferenceException when nothing is attached.
        /// </summary>
        private void dtg_plan_fin_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dtg_plan_fin.Focus();

            if (EditItemClick != null)
            {
                EditItemClick(sender, e);
            }
        }

        /// <summary>
        /// Row painting is delegated to the shared VisualSettings routine so this grid draws its
        /// rows like the other extended grids.
        /// </summary>
        private void dtg_plan_fin_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Calls OnTopMenuItemsChanged whenever focus enters the plan grid.
        /// </summary>
        private void dtg_plan_fin_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Opens the position editor through the main MDI window; a plan_poz_id of 0 is what the
        /// add handlers pass for a new position. MdiParent must be a frm__okno_glowne, otherwise
        /// the as-cast yields null and the call throws. Removing the handler before adding it keeps
        /// exactly one subscription even when the same editor instance is returned again.
        /// </summary>
        private void dtg_plan_fin_poz_edit(long plan_poz_id, long? plan_poz_id_tmp, long? plan_poz_id_nad, long plan_id, bool czy_analityka_add)
        {
            frm_finplan_poz_edit f = (MdiParent as frm__okno_glowne).Show_frm_finplan_poz_edit(plan_poz_id, plan_poz_id_tmp, plan_poz_id_nad, plan_id, czy_analityka_add);
            f.FormClosed -= new FormClosedEventHandler(oknoEditPlanPoz_FormClosed);
            f.FormClosed += new FormClosedEventHandler(oknoEditPlanPoz_FormClosed);

            // Disables this form while the editor is open; oknoEditPlanPoz_FormClosed enables it
            // again.
            Enabled = false;
        }

        /// <summary>
        /// Re-enables the form before checking the result, so a cancelled or failed edit still
        /// leaves it usable. Rows are reloaded only when the editor returned OK and this form is
        /// not disposed.
        /// </summary>
        private void oknoEditPlanPoz_FormClosed(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
            frm_finplan_poz_edit fep = (sender as frm_finplan_poz_edit);
            if (!this.IsDisposed && fep != null && fep.DialogResult == DialogResult.OK)
            {
                // Passing 0 reloads the whole position list, then the edited position is selected
                // by its id.
                dtg_plan_fin_poz_load(fep.Plan_id, 0);
                dtg_plan_fin_poz.SelectedValue = fep.Plan_poz_id;
            }
        }

        /// <summary>
        /// Deletes a position and its subgroups after confirmation. The procedure's trn_err falls
        /// into bands: -255 or less is an unexpected error, -254 to -200 a warning that needs
        /// confirmation, -199 to -100 an error, and anything else a success that commits. Only a
        /// confirmed warning sets force_del to a nonzero value, which repeats the call. For
        /// example, -210 and Yes sets force_del to 210; if the second call then returns 0, the
        /// delete commits and the loop ends.
        /// </summary>
        private void dtg_plan_fin_poz_del(DataGridViewRow row)
        {
            if (MessageBox.Show("Na pewno usunąć pozycje " + row.Cells[dtg_plan_fin_poz_symbol.Index].Value + " wraz z jej podgrupami ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SqlTransaction tran = null;
                try
                {
                    long plan_poz_id = (long)row.Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value;
                    string trn_msg = "";
                    // Starts at the most severe value; the procedure overwrites it through ref.
                    short trn_err = -255;
                    // 0 on the first call asks for a normal, unforced delete.
                    short force_del = (short)0;

                    // Inside this do-while, continue jumps straight to the while condition, so
                    // every branch that resets force_del to 0 ends the loop.
                    do
                    {
                        Cursor = Cursors.WaitCursor;
                        tran = App.SQLConnection.BeginTransaction();
                        SQL.Finanse.FinPlanPoz.pFinPlanPoz_del(App.SQLConnection, tran, force_del, plan_poz_id, row.Cells[dtg_plan_fin_poz_konto.Index].Value.ToString(), PS_Usr.UsrId, PS_Usr.Nazwa, ref trn_err, ref trn_msg);
                        Cursor = Cursors.Default;

                        // The checks go from most to least severe. -255 would also satisfy the
                        // -200 and -100 tests, so this order decides which branch handles it.
                        if (trn_err <= -255)
                        {
                            tran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji planu kont !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            force_del = (short)0;
                            continue;
                        }
                        if (trn_err <= -200)
                        {
                            tran.Rollback();
                            if (MessageBox.Show(this, trn_msg, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            {
                                break;
                            }
                            // The warning code is negated and passed back as the force flag, e.g.
                            // -230 becomes 230 on the next call.
                            force_del = (short)(-trn_err);
                            continue;
                        }
                        if (trn_err <= -100)
                        {
                            tran.Rollback();
                            if (string.IsNullOrEmpty(trn_msg))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji planu kont !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, trn_msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            force_del = (short)0;
                            continue;
                        }

                        tran.Commit();

                        if (!string.IsNullOrEmpty(trn_msg))
                        {
                            MessageBox.Show(this, trn_msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        force_del = (short)0;
                        // Reloads only the deleted position. Its lookup now returns no rows, so
                        // dtg_plan_fin_poz_load removes that row from the bound table.
                        dtg_plan_fin_poz_load((long)row.Cells[dtg_plan_fin_poz_plan_id.Index].Value, plan_poz_id);
                    } while (force_del != (short)0);
                }
                catch (Exception err)
                {
                    // tran is null if the exception came before BeginTransaction, for example from
                    // the cast on the position id; the resulting exception is swallowed by the
                    // empty catch.
                    try {tran.Rollback(); }
                    catch { }
                    Cursor = Cursors.Default;
                    App.OnError(this, "usuwania pozycji planu kont", err);
                }
            }
        }

        /// <summary>
        /// Loads positions for a plan. With plan_poz_id 0 the whole grid is rebound to a fresh
        /// table. Otherwise only the first returned row is used to update, remove or append the
        /// matching row in the table already bound, followed by an explicit refresh of the detail
        /// panel.
        /// </summary>
        private void dtg_plan_fin_poz_load(long plan_id, long plan_poz_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable data = SQL.Finanse.FinPlanPoz.pFinPlanPoz_lst(App.SQLConnection, plan_id, plan_poz_id);

                // The image column is added before either branch, so fresh rows have the same
                // column layout as the bound table and their ItemArray can be copied into it.
                data.Columns.Add("krgkos_", typeof(System.Drawing.Image));
                foreach (DataRow row in data.Rows)
                {
                    // The type check skips DBNull. krgkos values 1 to 3 map to the three icons,
                    // and any other value leaves the image cell empty.
                    if (row["krgkos"] is short)
                    {
                        switch ((short)row["krgkos"])
                        {
                            case 1: row["krgkos_"] = Properties.Resources.krgkos1; break;
                            case 2: row["krgkos_"] = Properties.Resources.krgkos2; break;
                            case 3: row["krgkos_"] = Properties.Resources.krgkos3; break;
                        }
                    }
                }

                // 0 is the signal for a full reload instead of patching a single row.
                if (plan_poz_id == 0)
                {
                    dtg_plan_fin_poz.SuspendLayout();
                    dtg_plan_fin_poz.DataSource = null;
                    dtg_plan_fin_poz.DataSource = data;
                    dtg_plan_fin_poz.ResumeLayout(true);
                }
                else
                {
                    DataRow findrow = null;
                    // The patch path works on the table already bound to the grid, so the scroll
                    // position and the other rows stay untouched.
                    DataTable od = dtg_plan_fin_poz.DataSource;
                    foreach (DataRow dr in od.Rows)
                    {
                        // Linear search by the column the grid's plan_poz_id column is bound to;
                        // the cast assumes that column holds long values.
                        if ((long)dr.ItemArray[dr.Table.Columns[dtg_plan_fin_poz_plan_poz_id.DataPropertyName].Ordinal] == plan_poz_id)
                        {
                            findrow = dr;
                            break;
                        }
                    }

                    if (findrow != null)
                    {
                        if (data.Rows.Count > 0)
                        {
                            // Overwrites every value of the existing row, including the recomputed
                            // krgkos_ image.
                            findrow.ItemArray = data.Rows[0].ItemArray;
                        }
                        else
                        {
                            // An empty result removes the row; this is how the reload after a
                            // delete drops the deleted position.
                            od.Rows.Remove(findrow);
                        }
                    }

                    // A position that is not in the table yet, such as a newly added one, is
                    // appended and selected.
                    if (findrow == null && data.Rows.Count > 0)
                    {
                        od.Rows.Add(data.Rows[0].ItemArray);
                        dtg_plan_fin_poz.SelectedValue = plan_poz_id;
                    }
                    // Called directly because patching rows in place does not necessarily change
                    // the selection, while the flags shown in the panel may have changed.
                    dtg_plan_fin_poz_SelectionChanged(dtg_plan_fin_poz, null);
                }

                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych pozycji planu", err);
            }
        }

        /// <summary>
        /// Copies the selected position's flags and details into the side panel.
        /// chb_poz_CheckedChanged is detached from all nine checkboxes first, so setting Checked
        /// here does not fire it, and is reattached at the end.
        /// </summary>
        private void dtg_plan_fin_poz_SelectionChanged(object sender, EventArgs e)
        {
            chb_analityka.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);
            chb_symbol.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);
            chb_rozrachunek.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);
            chb_walutowe.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_pozabilans.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_wieloletnie.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_wynikowe.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_ilosciowe.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_platnosc.CheckedChanged -= new EventHandler(chb_poz_CheckedChanged);

            // Zero or several selected rows clear the panel; only exactly one row is shown.
            if (dtg_plan_fin_poz.SelectedRows.Count == 1)
            {
                lbl_plan_poz_kr_pd_poz1_nazwa.Text = dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_kr_pd_poz1_nazwa.Index].Value.ToString();
                // The direct bool casts require these cells to hold booleans; a DBNull value would
                // throw InvalidCastException.
                chb_analityka.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_analityka.Index].Value;
                chb_symbol.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_symbol.Index].Value;
                chb_rozrachunek.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_rozrach.Index].Value;
                chb_walutowe.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_waluta.Index].Value;
                chb_plan_poz_czy_pozabilans.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_pozabilans.Index].Value;
                chb_plan_poz_czy_wieloletnie.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_wieloletnie.Index].Value;
                chb_plan_poz_czy_wynikowe.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_wynikowe.Index].Value;
                chb_plan_poz_czy_ilosciowe.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_ilosciowe.Index].Value;
                chb_plan_poz_czy_platnosc.Checked = (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_platnosc.Index].Value;

                lbl_format.Text = "";
                // The format text comes from the parent node's format cell, so root rows and rows
                // that are not tree nodes leave it empty.
                var tgn = dtg_plan_fin_poz.SelectedRows[0] as ZenriBex.TreeGridNode;
                if (tgn != null)
                {
                    ZenriBex.TreeGridNode TreeGridNode = tgn.Parent;
                    if (TreeGridNode != null)
                    {
                        lbl_format.Text = (string)TreeGridNode.Cells[dtg_kls_poz_format.Index].Value;
                    }
                }

                string skor_nazwa = "";
                // A DBNull skor_id converts to an empty string, so a row with no index entry
                // leaves the index label blank.
                if (dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_skor_id.Index].Value.ToString() != "")
                {
                    skor_nazwa = (string)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_skorowidz.Index].Value;
                }

                lbl_skor_nazwa.Text = skor_nazwa;
                lbl_usr.Text = (string)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_usr_ins.Index].Value + " " + dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_data_ins.Index].Value.ToString();
                lbl_waluta.Text = (string)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_waluta.Index].Value;
            }
            else
            {
                lbl_plan_poz_kr_pd_poz1_nazwa.Text = "";
                chb_analityka.Checked = false;
                chb_symbol.Checked = false;
                chb_rozrachunek.Checked = false;
                chb_walutowe.Checked = false;
                chb_plan_poz_czy_pozabilans.Checked = false;
                chb_plan_poz_czy_wieloletnie.Checked = false;
                chb_plan_poz_czy_wynikowe.Checked = false;
                chb_plan_poz_czy_ilosciowe.Checked = false;
                chb_plan_poz_czy_platnosc.Checked = false;
                lbl_format.Text = "";
                lbl_skor_nazwa.Text = "";
                lbl_usr.Text = "";
                lbl_waluta.Text = "";
            }

            chb_analityka.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
            chb_symbol.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
            chb_rozrachunek.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
            chb_walutowe.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_pozabilans.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_wieloletnie.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_wynikowe.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_ilosciowe.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
            chb_plan_poz_czy_platnosc.CheckedChanged += new EventHandler(chb_poz_CheckedChanged);
        }

        /// <summary>
        /// Handles a right-click on the position grid. Unlike the plan grid, it keeps a
        /// multi-selection when the clicked row is already part of it, and a click outside any row
        /// leaves the selection unchanged.
        /// </summary>
        private void dtg_plan_fin_poz_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_plan_fin_poz.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo tri = dtg_plan_fin_poz.HitTest(e.X, e.Y);
                if (tri.RowIndex >= 0)
                {
                    if (!dtg_plan_fin_poz.Rows[tri.RowIndex].Selected)
                    {
                        dtg_plan_fin_poz.ClearSelection();
                    }
                    dtg_plan_fin_poz.Rows[tri.RowIndex].Selected = true;
                }

                ContextMenuStrip cms = PrepareContextMenu();
                // When exactly one row is selected and its parent id is a boxed long, not DBNull,
                // both ids are taken from it and passed to the editor for a new account. Otherwise
                // both stay null.
                long? plan_poz_id_tmp = null, plan_poz_id_nad = null;
                if (dtg_plan_fin_poz.SelectedRows.Count == 1 && dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_poz_id_nad.Index].Value is long?)
                {
                    plan_poz_id_tmp = (long?)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value;
                    plan_poz_id_nad = (long?)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_poz_id_nad.Index].Value;
                }

                // Adding an account depends on the plan grid's selection, not on the positions; 0
                // marks a new position.
                cms.Items.Add("Dodaj konto", SytaVo.Controls.Images.Create, delegate(object ss, EventArgs ee)
                {
                    long plan_id = (long)dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_plan_id.Index].Value;
                    dtg_plan_fin_poz_edit(0, plan_poz_id_tmp, plan_poz_id_nad, plan_id, false);
                }).Enabled = dtg_plan_fin.SelectedRows.Count == 1;

                // Adding an analytic account passes the selected position id as both tmp and nad
                // ids and sets the analytic flag. It is enabled only for a single selected row
                // whose czy_analityka is true; && short-circuits, so SelectedRows[0] is read only
                // when exactly one row is selected.
                cms.Items.Add("Dodaj analityke", SytaVo.Controls.Images.Create, delegate(object ss, EventArgs ee)
                {
                    long plan_poz_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value;
                    long plan_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_id.Index].Value;

                    dtg_plan_fin_poz_edit(0, (long?)plan_poz_id, (long?)plan_poz_id, plan_id, true);
                }).Enabled = dtg_plan_fin_poz.SelectedRows.Count == 1 && (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_analityka.Index].Value;
                
                
                cms.Items.Add(new ToolStripSeparator());

                // All three subitems share krgkos_add, and their Tags 1, 2 and 3 match the krgkos
                // values that dtg_plan_fin_poz_load turns into the same icons.
                ToolStripMenuItem tsmi_krgkos = new ToolStripMenuItem("Dodaj do kręgu kosztów");
                tsmi_krgkos.DropDownItems.Add("Koszty wg rodzaju", Properties.Resources.krgkos1, new EventHandler(krgkos_add)).Tag = 1;
                tsmi_krgkos.DropDownItems.Add("Rozliczenie kosztów", Properties.Resources.krgkos2, new EventHandler(krgkos_add)).Tag = 2;
                tsmi_krgkos.DropDownItems.Add("Koszty wg działalności", Properties.Resources.krgkos3, new EventHandler(krgkos_add)).Tag = 3;
                cms.Items.Add(tsmi_krgkos);


                cms.Items.Add(new ToolStripSeparator());

                // Opens the account list for one non-analytic position, disables this form
                // meanwhile, and reloads just that position when the window closes with OK.
                cms.Items.Add("Konta księgowe", Properties.Resources.fin_konta, delegate(object ss, EventArgs ee)
                {
                    long plan_poz_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value;
                    long plan_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_id.Index].Value;
                    string txt = dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_nazwa_tree.Index].Value.ToString();


                    App.OknoGlowne.ShowMdiChildForm(new frm_finplan_poz_konto(plan_id, plan_poz_id, txt)).FormClosed += delegate(object sss, FormClosedEventArgs eee)
                    {
                        Enabled = true;
                        frm_finplan_poz_konto fpepa = (sss as frm_finplan_poz_konto);
                        if (fpepa != null && fpepa.DialogResult == DialogResult.OK && !this.IsDisposed)
                        {
                            dtg_plan_fin_poz_load(plan_id, plan_poz_id);
                        }
                    };
                    Enabled = false;
                }).Enabled = dtg_plan_fin_poz.SelectedRows.Count == 1 && !(bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_analityka.Index].Value;

                cms.Items.Add(new ToolStripSeparator());

                // Works on all selected positions. Their ids are collected into planPozs, while
                // plan_id and the four marker ids come from the last row visited. With more than
                // one row the marker ids are reset to 0, so the dialog is prefilled only for a
                // single position; for example, three selected rows give a Count of 3 and four
                // zero ids.
                cms.Items.Add("Znaczniki JPK_KR_PD", null, delegate(object ss, EventArgs ee)
                {
                    long plan_id = 0L;
                    SQL.Typy.DDane planPozs = new DDane();
                    long skor_id = 0L;
                    long rodzaj_operacji_id = 0L;
                    long kwota_ujemna_id = 0L;
                    long zwiekszenie_zmniejszenie_id = 0L;
                    foreach (DataGridViewRow dr in dtg_plan_fin_poz.SelectedRows)
                    {
                        plan_id = (long)dr.Cells[dtg_plan_fin_poz_plan_id.Index].Value;
                        planPozs.Add((long)dr.Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value);
                        skor_id = dr.Cells[dtg_plan_fin_poz_skor_id.Index].Value is long ? (long)dr.Cells[dtg_plan_fin_poz_skor_id.Index].Value : 0L;
                        rodzaj_operacji_id = dr.Cells[dtg_plan_fin_poz_kr_pd_typ_poz1_id.Index].Value is long ? (long)dr.Cells[dtg_plan_fin_poz_kr_pd_typ_poz1_id.Index].Value : 0L;
                        kwota_ujemna_id = dr.Cells[dtg_plan_fin_poz_kr_pd_typ_poz2_id.Index].Value is long ? (long)dr.Cells[dtg_plan_fin_poz_kr_pd_typ_poz2_id.Index].Value : 0L;
                        zwiekszenie_zmniejszenie_id = dr.Cells[dtg_plan_fin_poz_kr_pd_typ_poz3_id.Index].Value is long ? (long)dr.Cells[dtg_plan_fin_poz_kr_pd_typ_poz3_id.Index].Value : 0L;
                    }

                    if (planPozs.Count != 1)
                    {
                        skor_id = 0L;
                        rodzaj_operacji_id = 0L;
                        kwota_ujemna_id = 0L;
                        zwiekszenie_zmniejszenie_id = 0L;
                    }

                    frm_finplan_poz_zn frm = new frm_finplan_poz_zn(plan_id, planPozs, skor_id, rodzaj_operacji_id, kwota_ujemna_id, zwiekszenie_zmniejszenie_id);
                    App.OknoGlowne.ShowMdiChildForm(frm).FormClosed += delegate(object sss, FormClosedEventArgs eee)
                    {
                        Enabled = true;
                        Form fpepa = (sss as Form);
                        if (fpepa != null && fpepa.DialogResult == DialogResult.OK && !this.IsDisposed)
                        {
                            dtg_plan_fin_poz_load(plan_id, 0L);
                            // After the full reload, the first of the edited positions is selected
                            // again.
                            dtg_plan_fin_poz.SelectedValue = planPozs[0].Dane_id;
                        }
                    };
                    Enabled = false;
                }).Enabled = dtg_plan_fin_poz.SelectedRows.Count > 0;
                
                cms.Items.Add(new ToolStripSeparator());

                // Passes the selected position id and 0L to finKontoKonto; the item is enabled
                // only for exactly one selected row because the handler reads SelectedRows[0].
                cms.Items.Add("Odbuduj symbol konta", null, delegate(object ss, EventArgs ee)
                {
                    finKontoKonto((long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value, 0L);
                }).Enabled = dtg_plan_fin_poz.SelectedRows.Count == 1;

                // e.Location is relative to the grid, so the menu opens at the click point.
                cms.Show(dtg_plan_fin_poz, e.Location);
            }
        }
    }
}
