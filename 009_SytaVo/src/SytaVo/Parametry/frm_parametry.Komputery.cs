/*
 * Handles part of a settings form: taxpayers, fiscal registers with their departments, and
 * computers with the peripheral grids linked to them. Right-click menus and double-clicks open
 * edit windows through the main MDI window. This form stays disabled until such a window closes,
 * and the close handlers then re-enable it and reload the affected grid. Deletions call data-layer
 * methods inside a SqlTransaction on App.SQLConnection and read a short error code: at or below
 * -100 rolls back, anything higher commits. Selecting a register loads its departments, and
 * selecting a computer filters the peripheral grids by Komputer_id.
 */
using System;
using System.Collections.Generic;
using BindingFiltering;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Items;
using SytaVo.Peryferia;
using SytaVo.SQL;
using SytaVo.SQL.NFirma;
using SytaVo.SQL.Typy;

namespace SytaVo.Parametry
{
    public partial class frm_parametry : FormList
    {
        #region FIS

        /// <summary>
        /// Close handler for the fiscal register edit window. It re-enables this form, which was
        /// disabled when the window opened, and reloads the register grid only if this form still
        /// exists.
        /// </summary>
        void oknoEdit_FormClosed_fis_edit(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
            if (!IsDisposed)
            {
                // Reloading here makes an added or edited register visible without the user
                // refreshing by hand.
                parametry_fis_dtg_load();
            }
        }

        /// <summary>
        /// Close handler for the department edit window. It reloads only the departments of the
        /// register that is currently selected.
        /// </summary>
        void oknoEdit_FormClosed_fis_dzial_edit(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
            if (!IsDisposed)
            {
                // This needs a selected register row when the window closes; SelectedRows[0]
                // throws if the selection is empty.
                dtg_par_fis_dzial_load((long)dtg_par_fis.SelectedRows[0].Cells[dtg_par_fis_kas_def_id.Index].Value);
            }
        }

        #endregion

        /// <summary>
        /// Close handler for the database settings window. It follows the same pattern: re-enable,
        /// then reload only while the form is not disposed.
        /// </summary>
        void oknoEdit_FormClosed_baza(object sender, FormClosedEventArgs e)
        {
            Enabled = true;
            if (!IsDisposed)
            {
                parametry_baza_load();
            }
        }

        //akcje do podatnik
        private void firma_dtg_podatnicy_MouseClick(object sender, MouseEventArgs e)
        {
                        // Only a single right-click opens the menu. klikRow is the row under the
                        // cursor, or CurrentRow when the click lands outside any row.
                        if (e.Button == MouseButtons.Right && e.Clicks == 1)
                        {
                            //zaznaczenie rekordu pod kursorem myszki
                            DataGridView.HitTestInfo hti = firma_dtg_podatnicy.HitTest(e.X, e.Y);
                            // klikRow is captured now, so the Edit and Delete actions below act on
                            // this row even if the selection changes before a menu item is
                            // clicked.
                            DataGridViewRow klikRow = hti.RowIndex >= 0 ? firma_dtg_podatnicy.Rows[hti.RowIndex] : firma_dtg_podatnicy.CurrentRow;
                            if (hti.RowIndex >= 0)
                            {
                                // Clicking a row that is not selected clears the old selection
                                // first. Clicking inside an existing multi-row selection keeps it.
                                if (!firma_dtg_podatnicy.Rows[hti.RowIndex].Selected)
                                {
                                    firma_dtg_podatnicy.ClearSelection();
                                }

                                firma_dtg_podatnicy.Rows[hti.RowIndex].Selected = true;
                            }

                            //default
                            ContextMenuStrip cms = PrepareContextMenu();
                            // Add passes id 0 to the taxpayer window, which the callee takes as a
                            // new record.
                            cms.Items.Add("Dodaj", Images.Create, delegate(object ss, EventArgs ee) {
                                frm_parametry_podatnicy okno = ((frm__okno_glowne)MdiParent).Show_frm_parametry_podatnicy(0);
                                // The handler is removed before it is added, so it is attached to
                                // the returned window at most once.
                                okno.FormClosed -= oknoEdit_FormClosed;
                                okno.FormClosed += oknoEdit_FormClosed;
                                // This form stays disabled until the edit window's FormClosed
                                // handler sets Enabled back to true.
                                Enabled = false;
                            });
                            cms.Items.Add("Edytuj", Images.Edit, delegate(object ss, EventArgs ee)
                            {
                                frm_parametry_podatnicy okno = ((frm__okno_glowne)MdiParent).Show_frm_parametry_podatnicy((long)klikRow.Cells[firma_dtg_podatnicy_podatnik_id.Index].Value);
                                okno.FormClosed -= oknoEdit_FormClosed;
                                okno.FormClosed += oknoEdit_FormClosed;
                                Enabled = false;
                            });
                            cms.Items.Add("Usuń", Images.Del, delegate(object ss, EventArgs ee)
                            {

                                // Deletion only runs after the user confirms with Yes.
                                if (MessageBox.Show("Na pewno usunąć?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    string strError = "";
                                    // err starts at -255, so if the call never sets it, the result
                                    // is treated as a failure and rolled back.
                                    short err = -255;


                                    SqlTransaction SQLtrasaction = App.SQLConnection.BeginTransaction();
                                    try
                                    {
                                        // The taxpayer id is read from the captured klikRow, not
                                        // from the current selection.
                                        FirmaPodatnik.pFirmaPodatnik_del(App.SQLConnection, SQLtrasaction, (long)klikRow.Cells[firma_dtg_podatnicy_podatnik_id.Index].Value, ref err, ref strError);

                                        // Codes at or below -100 mean failure. For example, err =
                                        // -150 rolls back and shows strError, or a generic message
                                        // when strError is empty.
                                        if (err <= -100)
                                        {
                                            SQLtrasaction.Rollback();
                                            if (string.IsNullOrEmpty(strError))
                                            {
                                                strError = "Wystąpił nieznany bład podczas usuwania danych !";
                                            }
                                            MessageBox.Show(this, strError, "Usuwanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            // On success, any text in strError is shown only as
                                            // information, and the commit follows.
                                            if (!string.IsNullOrEmpty(strError))
                                            {
                                                MessageBox.Show(this, strError, "Usuwanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            SQLtrasaction.Commit();
                                            // The taxpayer list is reloaded only after a
                                            // successful commit.
                                            parametry_podatnicy_load();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // On an exception the transaction is rolled back here if it
                                        // is still open.
                                        try
                                        {
                                            // Rollback can itself throw, for example when the
                                            // transaction has already been committed. The empty
                                            // catch keeps that from replacing the message shown
                                            // below.
                                            SQLtrasaction.Rollback();
                                        }
                                        catch
                                        {
                                        }
                                        MessageBox.Show(this, "Wystąpił nioeczekiwany błąd podczas usuwania dokumentu. " + ex.Message);
                                    }
                                }
                            });

                            cms.Show(firma_dtg_podatnicy, e.Location);
                        }

        }

        /// <summary>
        /// Shows the tax settings of the selected taxpayer. With no rows or several rows selected,
        /// id 0 is passed to parametry_podatek_load.
        /// </summary>
        private void firma_dtg_podatnicy_SelectionChanged(object sender, EventArgs e)
        {
            long podatnik_id = 0;
            if (firma_dtg_podatnicy.SelectedRows.Count == 1)
            {
                podatnik_id = (long)firma_dtg_podatnicy.SelectedRows[0].Cells[firma_dtg_podatnicy_podatnik_id.Index].Value;
            }
            parametry_podatek_load(podatnik_id);
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0–9 and Backspace (character code 8) get through. Every other typed
            // key is marked handled, so it never reaches the text box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        #region FIS
        #region Obsługa kas fiskalnych
        /// <summary>
        /// Acts only when exactly one register is selected. It shows the register's description and
        /// loads the departments for its kas_def_id.
        /// </summary>
        private void dtg_par_fis_SelectionChanged(object sender, EventArgs e)
        {
            if (dtg_par_fis.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dtg_par_fis.SelectedRows[0];
                // The direct string cast expects the description cell to hold a string value.
                lbl_par_fis_opis.Text = (string)row.Cells[dtg_par_fis_opis.Index].Value;
                dtg_par_fis_dzial_load((long)row.Cells[dtg_par_fis_kas_def_id.Index].Value);
            }
        }

        /// <summary>
        /// Right-click menu for the fiscal register grid. The row under the cursor is selected the
        /// same way as in the taxpayer grid.
        /// </summary>
        private void dtg_par_fis_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                //zaznaczenie rekordu pod kursorem myszki
                DataGridView.HitTestInfo hti = dtg_par_fis.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    if (!dtg_par_fis.Rows[hti.RowIndex].Selected)
                    {
                        dtg_par_fis.ClearSelection();
                    }

                    dtg_par_fis.Rows[hti.RowIndex].Selected = true;
                }

                //default
                ContextMenuStrip cms = PrepareContextMenu();
                // Add is always enabled and passes id 0 for a new register.
                cms.Items.Add("Dodaj", Images.Create, delegate(object ss, EventArgs ee)
                {
                    frm_kasyfis_edit okno = ((frm__okno_glowne)MdiParent).Show_frm_kasyfis_edit(0);
                    okno.FormClosed -= oknoEdit_FormClosed_fis_edit;
                    okno.FormClosed += oknoEdit_FormClosed_fis_edit;
                    Enabled = false;
                });
                cms.Items.Add("Edytuj", Images.Edit, delegate(object ss, EventArgs ee)
                {
                    // Edit and Delete are enabled only when exactly one register is selected, so
                    // SelectedRows[0] exists when they run.
                    frm_kasyfis_edit okno = ((frm__okno_glowne)MdiParent).Show_frm_kasyfis_edit((long)dtg_par_fis.SelectedRows[0].Cells[dtg_par_fis_kas_def_id.Index].Value);
                    okno.FormClosed -= oknoEdit_FormClosed_fis_edit;
                    okno.FormClosed += oknoEdit_FormClosed_fis_edit;
                    Enabled = false;
                }).Enabled = dtg_par_fis.SelectedRows.Count == 1;
                cms.Items.Add("Usuń", Images.Del, delegate(object ss, EventArgs ee)
                {
                    usunKase(dtg_par_fis.SelectedRows[0]);
                }).Enabled = dtg_par_fis.SelectedRows.Count == 1;

                cms.Show(dtg_par_fis, e.Location);
            }
        }

        /// <summary>
        /// Deletes a register in one or more steps. Each pass opens a new transaction and calls
        /// pKasyFisDef_del with the current step. The returned errNo then decides the outcome: at
        /// or below -255 is an unexpected error; above -255 and at or below -200 is a warning the
        /// user can accept to retry; above -200 and at or below -100 is an error; anything higher
        /// commits. The loop repeats only while step is nonzero, which happens only after an
        /// accepted warning.
        /// </summary>
        private void usunKase(DataGridViewRow row)
        {
            // The model name from the row goes into the confirmation question.
            if (MessageBox.Show("Czy usunąć kasę " + row.Cells[dtg_par_fis_model.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // SQLTran is declared outside the try so the catch block can roll back whatever
                // transaction is open.
                SqlTransaction SQLTran = null;
                try
                {
                    string error = "";
                    // errNo starts at -255, so the unexpected-error branch is taken unless the
                    // call assigns a higher code.
                    short errNo = -255;
                    // Step 0 is the first, normal pass of the deletion.
                    short step = (short)0;
                    do
                    {
                        // The wait cursor is shown only for the duration of the database call.
                        Cursor = Cursors.WaitCursor;
                        // Each pass begins its own transaction. An earlier pass has always
                        // committed or rolled back before the loop repeats.
                        SQLTran = App.SQLConnection.BeginTransaction();
                        // The model name and PS_Usr.Nazwa are passed along with the id and step.
                        ParametryFis.pKasyFisDef_del(App.SQLConnection, SQLTran, step, (long)row.Cells[dtg_par_fis_kas_def_id.Index].Value, (string)row.Cells[dtg_par_fis_model.Index].Value, PS_Usr.Nazwa, ref errNo, ref error);
                        Cursor = Cursors.Default;
                        // Unexpected failure: roll back, show a generic message, and set step to 0
                        // to end the loop.
                        if (errNo <= -255) //nie udało się usunąć i cofa
                        {
                            SQLTran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kasy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            step = 0;
                        }
                        else
                        {
                            // Warning range, from -254 to -200. After rollback the error text is
                            // shown as a Yes/No question.
                            if (errNo <= -200) //nie udało się usunąć i cofa
                            {
                                SQLTran.Rollback();
                                if (MessageBox.Show(this, error, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    // Accepting a warning makes the negated code the next step.
                                    // For example, errNo -201 becomes step 201, and the loop
                                    // repeats with that step in a new transaction.
                                    step = (short)(-errNo);
                                }
                                else
                                {
                                    // Declining leaves the loop right away. The transaction has
                                    // already been rolled back.
                                    break;
                                }
                            }
                            else
                            {
                                // Plain error range, from -199 to -100: roll back and show the
                                // returned text or a generic message.
                                if (errNo <= -100) //nie udało się usunąć i cofa
                                {
                                    SQLTran.Rollback();
                                    if (string.IsNullOrEmpty(error))
                                    {
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kasy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    step = 0;
                                }
                                else
                                {
                                    // Any higher code counts as success. Commit first, then show
                                    // any informational text.
                                    SQLTran.Commit();
                                    if (!string.IsNullOrEmpty(error))
                                    {
                                        MessageBox.Show(this, error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    step = 0;
                                    // The register grid is reloaded only after a commit.
                                    parametry_fis_dtg_load();
                                }
                            }
                        }
                    }
                    while (step != 0);
                }
                catch (Exception ex)
                {
                    // The cursor is restored here because an exception can skip the reset after
                    // the call.
                    Cursor = Cursors.Default;
                    try
                    {
                        // SQLTran may be null, or may already be finished. The exception Rollback
                        // then throws is swallowed by the empty catch.
                        SQLTran.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania operacji !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Right-click menu for the department grid. Add depends on the register grid selection,
        /// while Edit and Delete depend on the department grid selection.
        /// </summary>
        private void dtg_par_fis_dzial_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                //zaznaczenie rekordu pod kursorem myszki
                DataGridView.HitTestInfo hti = dtg_par_fis_dzial.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    if (!dtg_par_fis_dzial.Rows[hti.RowIndex].Selected)
                    {
                        dtg_par_fis_dzial.ClearSelection();
                    }

                    dtg_par_fis_dzial.Rows[hti.RowIndex].Selected = true;
                }

                //default
                ContextMenuStrip cms = PrepareContextMenu();
                cms.Items.Add("Dodaj", Images.Create, delegate(object ss, EventArgs ee)
                {
                    // A new department is created under the selected register, with department id
                    // 0.
                    frm_kasyfis_dzial_edit okno = ((frm__okno_glowne)MdiParent).Show_frm_kasyfis_dzial_edit((long)dtg_par_fis.SelectedRows[0].Cells[dtg_par_fis_kas_def_id.Index].Value, 0);
                    okno.FormClosed -= oknoEdit_FormClosed_fis_dzial_edit;
                    okno.FormClosed += oknoEdit_FormClosed_fis_dzial_edit;
                    Enabled = false;
                }).Enabled = dtg_par_fis.SelectedRows.Count == 1;
                cms.Items.Add("Edytuj", Images.Edit, delegate(object ss, EventArgs ee)
                {
                    // Edit takes both the register id and the department id from the department
                    // row itself.
                    frm_kasyfis_dzial_edit okno = ((frm__okno_glowne)MdiParent).Show_frm_kasyfis_dzial_edit((long)dtg_par_fis_dzial.SelectedRows[0].Cells[dtg_par_fis_dzial_kasyfis_def_id.Index].Value, (long)dtg_par_fis_dzial.SelectedRows[0].Cells[dtg_par_fis_dzial_dzial_id.Index].Value);
                    okno.FormClosed -= oknoEdit_FormClosed_fis_dzial_edit;
                    okno.FormClosed += oknoEdit_FormClosed_fis_dzial_edit;
                    Enabled = false;
                }).Enabled = dtg_par_fis_dzial.SelectedRows.Count == 1;
                cms.Items.Add("Usuń", Images.Del, delegate(object ss, EventArgs ee)
                {
                    usunDzial(dtg_par_fis_dzial.SelectedRows[0]);
                }).Enabled = dtg_par_fis_dzial.SelectedRows.Count == 1;

                cms.Show(dtg_par_fis_dzial, e.Location);
            }
        }

        /// <summary>
        /// Deletes a department with the same step loop as usunKase. Codes at or below -255 are
        /// unexpected, down to -200 is a warning that can be retried with step = -errNo, down to
        /// -100 is an error, and anything higher commits.
        /// </summary>
        private void usunDzial(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć dział " + row.Cells[dtg_par_fis_dzial_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction SQLTran = null;
                try
                {
                    string error = "";
                    short errNo = -255;
                    short step = (short)0;
                    do
                    {
                        Cursor = Cursors.WaitCursor;
                        SQLTran = App.SQLConnection.BeginTransaction();
                        // The department id and name from the row are passed with the step and
                        // PS_Usr.Nazwa.
                        ParametryFis.pKasyFisDzial_del(App.SQLConnection, SQLTran, step, (long)row.Cells[dtg_par_fis_dzial_dzial_id.Index].Value, (string)row.Cells[dtg_par_fis_dzial_nazwa.Index].Value, PS_Usr.Nazwa, ref errNo, ref error);
                        Cursor = Cursors.Default;
                        // Unexpected failure ends the loop after rollback.
                        if (errNo <= -255) //nie udało się usunąć i cofa
                        {
                            SQLTran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania działu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            step = 0;
                        }
                        else
                        {
                            if (errNo <= -200) //nie udało się usunąć i cofa
                            {
                                SQLTran.Rollback();
                                if (MessageBox.Show(this, error, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    // For example, errNo -210 retries the deletion with step 210.
                                    step = (short)(-errNo);
                                }
                                else
                                {
                                    // Declining the warning leaves the loop; nothing is committed.
                                    break;
                                }
                            }
                            else
                            {
                                // Plain error range: roll back and show the returned text, or a
                                // generic message when it is empty.
                                if (errNo <= -100) //nie udało się usunąć i cofa
                                {
                                    SQLTran.Rollback();
                                    if (string.IsNullOrEmpty(error))
                                    {
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania działu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    step = 0;
                                }
                                else
                                {
                                    // On success the department list is reloaded for the register
                                    // still selected in the register grid.
                                    SQLTran.Commit();
                                    if (!string.IsNullOrEmpty(error))
                                    {
                                        MessageBox.Show(this, error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    step = 0;
                                    // This reload reads dtg_par_fis.SelectedRows[0], so a register
                                    // must still be selected.
                                    dtg_par_fis_dzial_load((long)dtg_par_fis.SelectedRows[0].Cells[dtg_par_fis_kas_def_id.Index].Value);
                                }
                            }
                        }
                    }
                    while (step != 0);
                }
                catch (Exception ex)
                {
                    // The cursor is reset because an exception can skip the reset after the call.
                    Cursor = Cursors.Default;
                    try
                    {
                        // The empty catch swallows errors from a null or already finished
                        // transaction.
                        SQLTran.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania działu !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        #endregion

        #region Peryferia

        /// <summary>
        /// Shared Enter handler for the five peripheral grids. All five get a 3D border, then the
        /// entered grid gets a single-line border to mark it as active.
        /// </summary>
        private void dtg_Enter(object sender, EventArgs e)
        {
            dtg_komputery.BorderStyle = BorderStyle.Fixed3D;
            dtg_drukarki.BorderStyle = BorderStyle.Fixed3D;
            dtg_czytnik.BorderStyle = BorderStyle.Fixed3D;
            dtg_komputer_tp.BorderStyle = BorderStyle.Fixed3D;
            // The sender must be a DataGridView, otherwise the cast on the next line throws.
            dtg_wagi.BorderStyle = BorderStyle.Fixed3D;
            ((DataGridView)sender).BorderStyle = BorderStyle.FixedSingle;

            // OnTopMenuItemsChanged is called after the active grid changes.
            OnTopMenuItemsChanged();
        }

        #region Komputery
        /// <summary>
        /// Opens the computer edit window. A null row gives id 0, a new computer; otherwise the
        /// row's Komputer_id is edited.
        /// </summary>
        private void dtg_komputery_Edit(Komputer row)
        {
            long _komputer_id = 0;
            if (row != null)
            {
                _komputer_id = row.Komputer_id;
            }

            // The window becomes an MDI child of the same parent as this form and is shown without
            // blocking.
            frm_komputer_edit okno = new frm_komputer_edit(_komputer_id) { MdiParent = MdiParent };

            // On close this form is re-enabled. Data is refreshed only when the window returns
            // DialogResult.OK and this form is not disposed.
            okno.FormClosed += delegate(object ss, FormClosedEventArgs ee)
            {
                Enabled = true;
                if (!IsDisposed)
                {
                    if (((Form)ss).DialogResult == DialogResult.OK)
                    {
                        // The id is read back from the edit window, so a newly created computer is
                        // refreshed by its new id.
                        long new_id = ((frm_komputer_edit)ss).Komputer_id;
                        // Only this one computer's entry is refreshed, not the whole list.
                        dtg_komputery_load(new_id);

                        //odśwież zaznaczenie
                        dtg_komputery.ClearSelection();
                        // Every row whose kkomputer_id matches is selected and scrolled into view.
                        // The loop does not stop at the first match.
                        foreach (DataGridViewRow _row in dtg_komputery.Rows)
                        {
                            if ((long)_row.Cells["kkomputer_id"].Value == new_id)
                            {
                                _row.Selected = true;
                                dtg_komputery.FirstDisplayedScrollingRowIndex = _row.Index;
                            }

                        }
                        ((frm__okno_glowne)MdiParent).ReloadDrukarka(null, true, true);
                        
                    }                    
                }
            };
            // This form stays disabled while the edit window is open.
            Enabled = false;
            okno.Show();
        }

        /// <summary>
        /// Deletes a computer in one transaction. The confirmation text says its assigned printers
        /// are removed too.
        /// </summary>
        private void dtg_komputery_Dell(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy na pewno chcesz usunąć komputer " + row.Cells[knazwa.Index].Value + " wraz z przypisanymi drukarkami?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The id is read before deletion so the cached entry can be refreshed afterwards.
                long NazwaKOMPUTER_id = (long)row.Cells[kkomputer_id.Index].Value;
                SqlTransaction SQLTran = null;
                try
                {
                    SQLTran = App.SQLConnection.BeginTransaction();
                    string error = "";
                    // errNo starts at -255, so the result counts as failed unless pKomputer_del
                    // assigns a higher code.
                    short errNo = -255;

                    Komputer.pKomputer_del(App.SQLConnection, SQLTran, NazwaKOMPUTER_id, ref errNo, ref error);

                    // Codes at or below -100 mean rollback. For example, -120 with an empty error
                    // shows the generic message.
                    if (errNo <= -100) //nie udało się usunąć i cofa
                    {
                        SQLTran.Rollback();
                        if (string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania komputera !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Commit first, then show any text returned with a successful delete.
                        SQLTran.Commit();
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(this, error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        SQLTran.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania komputera !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Runs whether the deletion succeeded or failed. If the computer is gone, the
                // query returns nothing and dtg_komputery_load removes the entry; otherwise the
                // entry is replaced with a fresh copy.
                dtg_komputery_load(NazwaKOMPUTER_id);
                ((frm__okno_glowne)MdiParent).ReloadDrukarka(null, true, true);
            }
        }

        /// <summary>
        /// Id 0 loads all computers; a nonzero id refreshes a single cached entry in komputery.
        /// </summary>
        private void dtg_komputery_load(long konputer_id)
        {
            try
            {
                // pKomputer_lst is called with the same id. Its result is expected to contain
                // either all computers or just that one.
                FilteredBindingList<Komputer> _komputery = new FilteredBindingList<Komputer>(Komputer.pKomputer_lst(App.SQLConnection, konputer_id));
                // Full load: each item is added to komputery, which this method does not clear,
                // and the grid is rebound.
                if (konputer_id == 0)
                {
                    foreach (Komputer i in _komputery)
                    {
                        komputery.Add(i);
                    }
                    dtg_komputery.DataSource = new BindingSource(komputery, null);
                }
                else
                {
                    // SingleOrDefault throws if two cached entries share the id. That exception
                    // reaches the catch below.
                    Komputer oldKom = komputery.SingleOrDefault(p => p.Komputer_id == konputer_id);
                    if (oldKom != null)
                    {
                        // The entry is replaced at the same index, so its position in the list
                        // does not change. For example, id 7 at index 3 stays at index 3.
                        if (_komputery.Count > 0)
                        {
                            komputery[komputery.IndexOf(oldKom)] = _komputery[0];
                        }
                        else
                        {
                            // When the query returns nothing for a cached id, as after a delete,
                            // the entry is removed.
                            komputery.Remove(oldKom);
                        }
                    }
                    else
                    {
                        if (_komputery.Count > 0)
                        {
                            // An id not yet cached but found by the query is appended, as after
                            // creating a computer.
                            komputery.Add(_komputery[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych komputerów !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Links the peripheral grids to the selected computer. Each grid bound to a BindingSource
        /// gets a filter such as "Komputer_id=12", or "Komputer_id=0" when the selection is not a
        /// single row.
        /// </summary>
        private void dtg_komputery_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                long komputer_id = 0;
                if (dtg_komputery.SelectedRows.Count == 1)
                {
                    komputer_id = (long)dtg_komputery.SelectedRows[0].Cells["kkomputer_id"].Value;
                }
                // Grids not yet bound to a BindingSource are skipped.
                if (dtg_drukarki.DataSource is BindingSource)
                {
                    ((BindingSource)dtg_drukarki.DataSource).Filter = "Komputer_id=" + komputer_id;
                }
                if (dtg_czytnik.DataSource is BindingSource)
                {
                    ((BindingSource)dtg_czytnik.DataSource).Filter = "Komputer_id=" + komputer_id;
                }
                if (dtg_komputer_tp.DataSource is BindingSource)
                {
                    ((BindingSource)dtg_komputer_tp.DataSource).Filter = "Komputer_id=" + komputer_id;
                }
                // Any exception from setting a filter is swallowed, so a selection change never
                // shows an error.
                if (dtg_wagi.DataSource is BindingSource)
                {
                    ((BindingSource)dtg_wagi.DataSource).Filter = "Komputer_id=" + komputer_id;
                }
            }
            catch { }
        }

        /// <summary>
        /// Selects the row under the cursor, then shows only the entries PrepareContextMenu
        /// supplies; this grid adds none of its own.
        /// </summary>
        private void dtg_komputery_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                //zaznaczenie rekordu pod kursorem myszki
                DataGridView.HitTestInfo hti = dtg_komputery.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    if (!dtg_komputery.Rows[hti.RowIndex].Selected)
                    {
                        dtg_komputery.ClearSelection();
                    }

                    dtg_komputery.Rows[hti.RowIndex].Selected = true;
                }

                //default
                ContextMenuStrip cms = PrepareContextMenu();

                cms.Show(dtg_komputery, e.Location);

            }
        }

        /// <summary>
        /// Double-click focuses the grid and selects the clicked row. It raises EditItemClick only
        /// when the click hits a row, so headers and empty space (RowIndex -1) do nothing.
        /// </summary>
        private void dtg_komputery_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            dtg_komputery.Select();
            DataGridView.HitTestInfo hti = dtg_komputery.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                if (!dtg_komputery.Rows[hti.RowIndex].Selected)
                {
                    dtg_komputery.ClearSelection();
                }

                dtg_komputery.Rows[hti.RowIndex].Selected = true;
                // The event is raised only when it has subscribers.
                if (EditItemClick != null)
                {
                    EditItemClick(this, e);
                }
            }
        }
        #endregion

        #region drukarki
        /// <summary>
        /// Id 0 replaces the whole drukarki list and rebinds the grid. A nonzero id updates one
        /// entry in drukarki.OriginalList, the unfiltered list.
        /// </summary>
        private void dtg_drukarki_load(long komputer_df_id)
        {
            try
            {
                FilteredBindingList<KomputerDF> _drukarki = new FilteredBindingList<KomputerDF>(KomputerDF.pKomputerDF_lst(App.SQLConnection, komputer_df_id));
                if (komputer_df_id == 0)
                {
                    drukarki = _drukarki;
                    dtg_drukarki.DataSource = new BindingSource(drukarki, null);
                }
                else
                {
                    // The lookup runs on OriginalList, so printers hidden by the current computer
                    // filter are still found.
                    KomputerDF oldDrukarka = drukarki.OriginalList.SingleOrDefault(p => p.Komputer_df_id == komputer_df_id);

                    if (oldDrukarka != null)
                    {
                        if (_drukarki.Count > 0)
                        {
                            // Replacing at the same index keeps the printer's position.
                            drukarki.OriginalList[drukarki.OriginalList.IndexOf(oldDrukarka)] = _drukarki[0];
                        }
                        else
                        {
                            // A printer the query no longer returns is dropped from the cache.
                            drukarki.OriginalList.Remove(oldDrukarka);
                        }
                    }
                    else
                    {
                        if (_drukarki.Count > 0)
                        {
                            drukarki.OriginalList.Add(_drukarki[0]);
                        }
                    }
                    // The filter is cleared after the change and then reapplied by the selection
                    // handler. This rebuilds the filtered view for the selected computer with the
                    // updated entry.
                    drukarki.RemoveFilter();
                    // The selection handler is called directly to reapply the Komputer_id filters
                    // to all peripheral grids.
                    dtg_komputery_SelectionChanged(dtg_drukarki, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Load errors go to App.OnError with a description of the operation instead of a
                // local MessageBox.
                App.OnError(this, "pobierania danych drukarek", ex);
            }
        }

        /// <summary>
        /// Selects the row under the cursor, then shows only the entries PrepareContextMenu
        /// supplies.
        /// </summary>
        private void dtg_drukarki_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                //zaznaczenie rekordu pod kursorem myszki
                DataGridView.HitTestInfo hti = dtg_drukarki.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    if (!dtg_drukarki.Rows[hti.RowIndex].Selected)
                    {
                        dtg_drukarki.ClearSelection();
                    }

                    dtg_drukarki.Rows[hti.RowIndex].Selected = true;
                }

                //default
                ContextMenuStrip cms = PrepareContextMenu();

                cms.Show(dtg_drukarki, e.Location);

            }
        }

        /// <summary>
        /// Works like the computer double-click: select the row under the cursor and raise
        /// EditItemClick only when a row was hit.
        /// </summary>
        private void dtg_drukarki_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            dtg_drukarki.Select();
            DataGridView.HitTestInfo hti = dtg_drukarki.HitTest(e.X, e.Y);
            if (hti.RowIndex >= 0)
            {
                if (!dtg_drukarki.Rows[hti.RowIndex].Selected)
                {
                    dtg_drukarki.ClearSelection();
                }

                dtg_drukarki.Rows[hti.RowIndex].Selected = true;
                // Nothing is raised when no handler is attached.
                if (EditItemClick != null)
                {
                    EditItemClick(this, e);
                }
            }
        }
        #endregion
        #endregion
    }
}
