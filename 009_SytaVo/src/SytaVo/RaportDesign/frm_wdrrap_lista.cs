/*
 * A two-tab list window for defined reports and their data sources, both filled from
 * WdrRapDef.pWdrRapDef_lst for the current user, with type argument -1 for the reports grid and 1
 * for the sources grid. The toolbar handlers are properties that look at the active tab and
 * selection each time they are read and return lambdas. Those lambdas open an edit window as an
 * MDI child, disable this list until it closes, and on OK reload only the row whose id the child
 * reports. Running a report goes WykonajRaport → GetData (optional parameter window, SQL text
 * built from parameters) → typed ds_matrix → ShowRaport, which writes the layout to disk and opens
 * the viewer. The context menu also exports a report to XML or opens the import window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SytaVo.SQL.WdrRap;
using System.Xml;
using System.IO;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using SytaVo.Properties;

namespace SytaVo.RaportDesign
{
    /// <summary>
    /// The Add, Edit, Dell and Refresh overrides replace the base list's toolbar actions; they fall
    /// back to the base handler when no tab branch applies.
    /// </summary>
    public class frm_wdrrap_lista : Controls.FormList
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reports grid; its hidden columns carry the id, type, filter flag, stored SQL and layout
        /// bytes that the row actions read back through each column's Index.
        /// </summary>
        System.Windows.Forms.DataGridView dtg_raporty;
        /// <summary>
        /// Sources grid; only its hidden rapdef_id column is read by code.
        /// </summary>
        System.Windows.Forms.DataGridView dtg_eksp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_eksp_rapdef_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_eksp_obiekt_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_eksp_nazwa;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabp_rap;
        private System.Windows.Forms.TabPage tabp_zrodla;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_raporty_rapdef_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn typ;
        /// <summary>
        /// Source id of a report row; running, "Edytuj źródło" and export all use this instead of
        /// the report's own rapdef_id.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_raporty_rapdef_id_nad;
        /// <summary>
        /// Bound to czy_filtr and cast to bool when running, deciding whether a parameter window is
        /// shown first.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn filtr;
        /// <summary>
        /// Bound to the report layout, read as byte[] and decoded in ShowRaport.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn xml;
        /// <summary>
        /// Bound to exe_sql, the SQL text that GetData extends with parameter assignments and
        /// executes.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn exe_sql;
        private System.Windows.Forms.DataGridViewTextBoxColumn obiekt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_raporty_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_raporty_nazwa_zrodla;

        #endregion

        #region Methods

        public frm_wdrrap_lista()
        {
            InitializeComponent();
            // Without this, binding a DataTable would append every table column next to the
            // designer columns, which map by DataPropertyName.
            dtg_raporty.AutoGenerateColumns = false;
            dtg_eksp.AutoGenerateColumns = false;

        }

        /// <summary>
        ///  Po wyświetleniu formy, pobranie i wyświetlenie danych
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the window paint before the two blocking database loads; passing 0 to each load
            // rebinds the whole grid.
            Application.DoEvents();
            dtg_raporty_load(0);
            dtg_eksp_load(0);
        }

        #region Tab:Raporty
        /// <summary>
        /// Definiowanie działania, dodania raportu "tabcontrol.selecttab == tabp_rap"
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                // The branch is picked when the getter is read, so the returned handler belongs to
                // the tab that was active at that moment.
                if (tabControl1.SelectedTab == tabp_rap)
                {
                    return (ss, ee) =>
                    {
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            Enabled = false;
                            // Passes 0 where EditItemClick passes the selected report id; this
                            // list stays disabled until the child closes.
                            var okno_rap = App.OknoGlowne.ShowMdiChildForm(new frm_wdrrap_edit(0), this);
                            okno_rap.FormClosed += (sss, eee) =>
                            {
                                Enabled = true;
                                // The IsDisposed check skips reloading if this list was closed
                                // while the child was open; on OK only the row with the child's
                                // ExpRap_id is refreshed.
                                if (!IsDisposed && okno_rap.DialogResult == DialogResult.OK) dtg_raporty_load(okno_rap.ExpRap_id);
                            };
                        }
                        catch
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas uruchamiania okna dodawania.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Cursor = Cursors.Default;
                        }
                        Cursor = Cursors.Default;
                    };
                }
                else if (tabControl1.SelectedTab == tabp_zrodla)
                {
                    return (ss, ee) =>
                        {
                            // A null row makes dtg_eksp_edit open the source window with id 0.
                            dtg_eksp_edit(null);
                        };
                }
                else return base.AddItemClick;
            }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                // Editing needs exactly one selected row; otherwise the base handler is returned.
                if (tabControl1.SelectedTab == tabp_rap && dtg_raporty.SelectedRows.Count == 1)
                {
                    return (ss, ee) =>
                    {
                        Cursor = Cursors.WaitCursor;
                        Enabled = false;
                        // The cell must hold a boxed long; any other numeric type makes the
                        // unboxing cast throw InvalidCastException.
                        var okno_rap = App.OknoGlowne.ShowMdiChildForm(new frm_wdrrap_edit((long)dtg_raporty.SelectedRows[0].Cells[dtg_raporty_rapdef_id.Index].Value), this);
                        okno_rap.FormClosed += (sss, eee) =>
                        {
                            Enabled = true;
                            if (!IsDisposed && okno_rap.DialogResult == DialogResult.OK) dtg_raporty_load(okno_rap.ExpRap_id);
                        };

                        Cursor = Cursors.Default;
                    };
                }
                else if (tabControl1.SelectedTab == tabp_zrodla && dtg_eksp.SelectedRows.Count == 1)
                {
                    return (ss, ee) =>
                    {
                        dtg_eksp_edit(dtg_eksp.SelectedRows[0]);
                    };
                }
                else return base.EditItemClick;
            }
        }

        /// <summary>
        /// Definiowanie działania, usunięcia raportu lub źródła zależnie od wybranej zakładki
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (tabControl1.SelectedTab == tabp_rap && dtg_raporty.SelectedRows.Count == 1)
                {
                    return (ss, ee) =>
                    {
                        // Selection is checked again because it can change between reading the
                        // property and the click.
                        if (dtg_raporty.SelectedRows.Count == 1 && MessageBox.Show(this, "Czy na pewno chcesz usunąć raport ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            var rapdef_id = (long)dtg_raporty.SelectedRows[0].Cells[dtg_raporty_rapdef_id.Index].Value;
                            // The row's type is read by column name and passed to the delete
                            // procedure together with the id.
                            int typ = (int)dtg_raporty.SelectedRows[0].Cells["typ"].Value;
                            SqlTransaction trans = null;
                            try
                            {
                                trans = App.SQLConnection.BeginTransaction();
                                string komunikat = "";
                                // Starts at -255, so if the procedure leaves it unchanged it still
                                // counts as a failure (-255 <= -100) and the transaction is rolled
                                // back.
                                short error = -255;
                                WdrRapDef.pWdrRapDef_del(App.SQLConnection, trans, rapdef_id, typ, ref error, ref komunikat);
                                // Outcome: text with error <= -100 rolls back and shows the text
                                // as an error; text with a higher code (e.g. 0) commits and shows
                                // it as info; no text with <= -100 rolls back with a generic
                                // message; otherwise it commits silently.
                                if (!string.IsNullOrEmpty(komunikat))
                                {
                                    if (error <= -100)
                                    {
                                        trans.Rollback();
                                        MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        trans.Commit();
                                        MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    if (error <= -100)
                                    {
                                        trans.Rollback();
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia raportu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else trans.Commit();
                                }
                            }
                            catch (Exception ex)
                            {
                                // The rollback has its own try so a second exception cannot
                                // replace the message about the first one.
                                try { trans.Rollback(); }
                                catch { }
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia raportu !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // Reloads by the deleted id, so the single-row path of
                            // dtg_raporty_load runs rather than a full rebind.
                            dtg_raporty_load(rapdef_id);
                        
                        }
                    };
                }
                else if (tabControl1.SelectedTab == tabp_zrodla && dtg_eksp.SelectedRows.Count == 1)
                {
                    return (ss, ee) =>
                    {
                        if (dtg_eksp.SelectedRows.Count == 1 && MessageBox.Show(this, "Czy na pewno chcesz usunąć źródło ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            var rapdef_id = (long)dtg_eksp.SelectedRows[0].Cells[dtg_eksp_rapdef_id.Index].Value;
                            SqlTransaction trans = null;
                            try
                            {
                                trans = App.SQLConnection.BeginTransaction();
                                string komunikat = "";
                                short error = -255;
                                // Sources are deleted with type 1, the same type dtg_eksp_load
                                // uses when listing them.
                                WdrRapDef.pWdrRapDef_del(App.SQLConnection, trans, rapdef_id, 1, ref error, ref komunikat);
                                if (!string.IsNullOrEmpty(komunikat))
                                {
                                    if (error <= -100)
                                    {
                                        trans.Rollback();
                                        MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        trans.Commit();
                                        MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    if (error <= -100)
                                    {
                                        trans.Rollback();
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia źródła !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else trans.Commit();
                                }
                            }
                            catch (Exception ex)
                            {
                                try { trans.Rollback(); }
                                catch { }
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usunięcia źródła !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            dtg_eksp_load(rapdef_id);

                        }
                    };
                }
                else return base.DellItemClick;
            }
        }

        public override EventHandler RefreshItemClick
        {
            get
            {
                // Refresh reloads both grids fully, whichever tab is active.
                return (ss, ee) =>
                {
                    dtg_raporty_load(0);
                    dtg_eksp_load(0);
                };
            }
        }

        /// <summary>
        /// Ładowanie raportów wraz z wyświetleniem obsługi logicznej
        /// </summary>
        private void dtg_raporty_load(long rapdef_id)
        {
            // Detached while rebinding so transient selections during the load do not call
            // OnTopMenuItemsChanged; the designer never attaches this handler, so the first load
            // is what attaches it (removing a handler that is not attached does nothing).
            dtg_raporty.SelectionChanged -= dtg_raporty_SelectionChanged;
            try
            {
                Cursor = Cursors.WaitCursor;
                // rapdef_id 0 asks for all rows; a non-zero id fetches just that definition.
                var tabela = WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, rapdef_id, -1, PS_Usr.UsrId);
                // A full rebind for 0; otherwise the fetched rows for that id go to
                // AppUtils.AddDellDataRowToDataGridView with true, where the sources grid passes
                // false.
                if (rapdef_id == 0)
                {
                    dtg_raporty.DataSource = tabela;
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_raporty, dtg_raporty_rapdef_id, rapdef_id, tabela, true);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania raportów", ex);
            }
            dtg_raporty.SelectionChanged += dtg_raporty_SelectionChanged;
            // Called once by hand so the toolbar state matches the grid after the load, also when
            // the load failed.
            dtg_raporty_SelectionChanged(dtg_raporty, EventArgs.Empty);
        }

        private void dtg_raporty_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void frm_raporty_lista_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Obsługa 2xLPM w celu wykonania raportu
        /// </summary>
        private void dtg_raporty_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dtg_raporty.SelectedRows.Count == 1)
            {
                // Runs the report with the source id, filter flag, SQL, layout bytes and name as
                // title; a DBNull in the filtr, exe_sql or xml cell makes a cast throw here,
                // before WykonajRaport's own try begins.
                WykonajRaport(this, (long)dtg_raporty.SelectedRows[0].Cells[dtg_raporty_rapdef_id_nad.Index].Value, (bool)dtg_raporty.SelectedRows[0].Cells[filtr.Index].Value, (string)dtg_raporty.SelectedRows[0].Cells[exe_sql.Index].Value, (byte[])dtg_raporty.SelectedRows[0].Cells[xml.Index].Value, dtg_raporty.SelectedRows[0].Cells[dtg_raporty_nazwa.Index].Value.ToString());
            }
        }

        private void dtg_raporty_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                var hit = dtg_raporty.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    // A right-click on an unselected row moves the selection to it; a click
                    // outside rows (RowIndex -1) keeps the current selection and still opens the
                    // menu.
                    if (!dtg_raporty.Rows[hit.RowIndex].Selected)
                    {
                        dtg_raporty.ClearSelection();
                    }
                    dtg_raporty.Rows[hit.RowIndex].Selected = true;
                }
                // Items from the base PrepareContextMenu come first; the report-specific items are
                // appended below a separator.
                ContextMenuStrip menu = PrepareContextMenu();
                if (dtg_raporty.SelectedRows.Count == 1)
                {
                    menu.Items.Add(new ToolStripSeparator());

                    menu.Items.Add("Wykonaj", Properties.Resources.Diagram, (ss, ee) =>
                    {
                        if (dtg_raporty.SelectedRows.Count == 1)
                        {
                            WykonajRaport(this, (long)dtg_raporty.SelectedRows[0].Cells[dtg_raporty_rapdef_id_nad.Index].Value, (bool)dtg_raporty.SelectedRows[0].Cells[filtr.Index].Value, (string)dtg_raporty.SelectedRows[0].Cells[exe_sql.Index].Value, (byte[])dtg_raporty.SelectedRows[0].Cells[xml.Index].Value, dtg_raporty.SelectedRows[0].Cells[dtg_raporty_nazwa.Index].Value.ToString());
                        }
                    });

                    menu.Items.Add("Edytuj źródło", SytaVo.Controls.Images.Edit, (ss, ee) =>
                    {
                        if (dtg_raporty.SelectedRows.Count == 1)
                        {
                            // No owner form is passed here, unlike the add and edit windows; on OK
                            // the reports grid reloads by the RapDef_id the source window returns.
                            var okno_edit = App.OknoGlowne.ShowMdiChildForm(new frm_wdrrap_zrodlo((long)dtg_raporty.SelectedRows[0].Cells[dtg_raporty_rapdef_id_nad.Index].Value));
                            okno_edit.FormClosed += (sss, eee) =>
                            {
                                Enabled = true;
                                if (!IsDisposed && okno_edit.DialogResult == DialogResult.OK) dtg_raporty_load(okno_edit.RapDef_id);
                            };
                            Enabled = false;
                        }
                    });

                    menu.Items.Add("Eksport raportu", Properties.Resources.Upload, (ss, ee) =>
                    {
                        if (dtg_raporty.SelectedRows.Count == 1)
                        {
                            var sd = new SaveFileDialog();
                            // The suggested file name is the report's displayed name.
                            sd.FileName = dtg_raporty.SelectedRows[0].Cells[dtg_raporty_nazwa.Index].Value.ToString();
                            sd.Filter = "Pliki textowe (xml)|*.xml";

                            if (sd.ShowDialog() == DialogResult.OK)
                            {
                                Cursor = Cursors.WaitCursor;
                                var ds = new DataSet();

                                // The export DataSet holds three tables in this order: the source
                                // row (type 1, source id), the report row (type -1, report id) and
                                // the source's parameter table.
                                var tbl_raport = WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, (long)dtg_raporty.SelectedRows[0].Cells[dtg_raporty_rapdef_id_nad.Index].Value, 1, PS_Usr.UsrId);
                                ds.Tables.Add(tbl_raport);
                                var tbl_def = WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, (long)dtg_raporty.SelectedRows[0].Cells[dtg_raporty_rapdef_id.Index].Value, -1, PS_Usr.UsrId);
                                ds.Tables.Add(tbl_def);
                                var tbl_param = WdrRapDefPrm.pWdrRapDefPrm_lst_table(App.SQLConnection, 0, (long)dtg_raporty.SelectedRows[0].Cells[dtg_raporty_rapdef_id_nad.Index].Value);
                                ds.Tables.Add(tbl_param);

                                try
                                {
                                    var str = new MemoryStream();
                                    var serializer = new XmlSerializer(ds.GetType());
                                    serializer.Serialize(str, ds);
                                    // Rewinding is needed because Serialize leaves the position at
                                    // the end, and Load would otherwise read nothing.
                                    str.Position = 0;
                                    XmlDocument doc = new XmlDocument();
                                    doc.Load(str);
                                    // Only the root element's markup is carried into the saved
                                    // document, so nodes outside the root in the serializer output
                                    // are not copied.
                                    String doctxt = doc.DocumentElement.OuterXml.ToString();
                                    XmlDocument document = new XmlDocument();
                                    document.LoadXml(doctxt);
                                    document.Save(sd.FileName);

                                    Cursor = Cursors.Default;
                                }
                                catch (Exception ex)
                                {
                                    Cursor = Cursors.Default;
                                    App.OnError(this, "eksportu raportu", ex);
                                }
                            }
                        }
                    });
                }
                else menu.Items.Add(new ToolStripSeparator());

                // Import is offered even without a selection; on OK it reloads the imported report
                // row and rebinds the whole sources grid.
                menu.Items.Add("Import raportu", Properties.Resources.Download, (ss, ee) =>
                {
                    var okno_edit = App.OknoGlowne.ShowMdiChildForm(new frm_wdrrap_import(), this);
                    okno_edit.FormClosed += (sss, eee) =>
                    {
                        Enabled = true;
                        if (!IsDisposed && okno_edit.DialogResult == DialogResult.OK)
                        {
                            dtg_raporty_load(okno_edit.RapDef_id);
                            dtg_eksp_load(0);
                        }
                    };
                    Enabled = false;
                });
                // e.Location is in grid coordinates, which is what Show expects together with the
                // grid as the anchor control.
                menu.Show(dtg_raporty, e.Location);
            }
        }
        #endregion

        #region Tab:Źródła dla raportów

        /// <summary>
        /// Edycja źródła dla raportów
        /// </summary>
        private void dtg_eksp_edit(System.Windows.Forms.DataGridViewRow row)
        {
            // A null row (Add) gives id 0; otherwise the hidden rapdef_id of that row is used.
            long rapdef_id = 0;
            if (row != null)
            {
                rapdef_id = (long)row.Cells[dtg_eksp_rapdef_id.Index].Value;
            }
            var okno_edit = App.OknoGlowne.ShowMdiChildForm(new frm_wdrrap_zrodlo(rapdef_id));
            okno_edit.FormClosed += (sss, eee) =>
            {
                Enabled = true;
                // On OK only the source row with the id returned by the window is reloaded.
                if (!IsDisposed && okno_edit.DialogResult == DialogResult.OK) dtg_eksp_load(okno_edit.RapDef_id);
            };
            Enabled = false;
        }

        /// <summary>
        /// Załadowanie danych źródła dla raportów
        /// </summary>
        private void dtg_eksp_load(long rapdef_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Type 1 lists sources; 0 for rapdef_id means all of them, any other id one row.
                var tabela = WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, rapdef_id, 1, PS_Usr.UsrId);
                if (rapdef_id == 0)
                {
                    dtg_eksp.DataSource = tabela;
                }
                else
                {
                    // Same single-row merge as the reports grid, but with the flag set to false.
                    AppUtils.AddDellDataRowToDataGridView(dtg_eksp, dtg_eksp_rapdef_id, rapdef_id, tabela, false);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania źródeł raportów", ex);
            }
        }

        /// <summary>
        /// The designer attaches this handler, unlike the one for the reports grid.
        /// </summary>
        private void dtg_eksp_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_eksp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dtg_eksp.SelectedRows.Count == 1)
            {
                dtg_eksp_edit(dtg_eksp.SelectedRows[0]);
            }
        }

        private void dtg_eksp_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                var hit = dtg_eksp.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!dtg_eksp.Rows[hit.RowIndex].Selected)
                    {
                        dtg_eksp.ClearSelection();
                    }
                    dtg_eksp.Rows[hit.RowIndex].Selected = true;
                }
                // The sources grid only gets the base menu, with no extra items.
                ShowContextMenu(dtg_eksp, e.Location);
            }
        }

        #endregion

        /// <summary>
        /// Static so other windows can run a report; when called from the main window, the active
        /// MDI child receives the cursor changes and errors instead.
        /// </summary>
        public static void WykonajRaport(Form fm, long rapdef_id_zrodlo, bool filtr, string exe_sql, byte[] xml, string tytul)
        {
            try
            {
                if (fm == App.OknoGlowne) fm = App.OknoGlowne.ActiveMdiChild;
                fm.Cursor = Cursors.WaitCursor;
                string filtry_do_naglowka = "";
                var tbl_dane = GetData(fm, rapdef_id_zrodlo, exe_sql, filtr, ref filtry_do_naglowka);
                // GetData returns null after a cancelled parameter window or an error it has
                // already reported, so only the cursor is restored.
                if (tbl_dane == null)
                {
                    fm.Cursor = Cursors.Default;
                    return;
                }
                var ds = new ds_matrix();
                // The query result takes the name of ds_matrix's dane3 table and replaces it, so
                // anything bound to that name sees the new rows.
                tbl_dane.TableName = ds.dane3.TableName;
                ds.Tables.Remove(ds.dane3);
                ds.Tables.Add(tbl_dane);
                // One filtry row carries the title and the parameter summary for the report
                // header.
                ds.filtry.AddfiltryRow(tytul, filtry_do_naglowka);

                ShowRaport(ds, xml);
                fm.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                fm.Cursor = Cursors.Default;
                App.OnError(fm, "wykonywania raportu", ex);
            }
        }

        /// <summary>
        /// Blocks the caller until the data is ready: when czy_filtr is set it shows the parameter
        /// window and waits for it to close, then executes exe_sql with any parameters appended; it
        /// returns null on cancel or error.
        /// </summary>
        public static DataTable GetData(Form fm, long rapdef_id_zrodlo, string exe_sql, bool czy_filtr, ref string filtry_do_naglowka)
        {
            fm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            string dodatkowe_parametry = "";
            if (czy_filtr)
            {
                fm.Cursor = Cursors.Default;
                // Set by the FormClosed lambda below; the wait loop polls it.
                bool okno_closed = false;
                List<WdrRapDefPrm> W = new List<WdrRapDefPrm>();
                try
                {
                    W = WdrRapDefPrm.pWdrRapDefPrm_lst(App.SQLConnection, 0, rapdef_id_zrodlo);
                }
                catch (Exception ex)
                {
                    fm.Cursor = Cursors.Default;
                    App.OnError(fm, "pobierania parametrów", ex);
                    return null;
                }
                var okno_edit = new frm_wdrrap_parametry(rapdef_id_zrodlo, W, false);
                fm.Enabled = false;
                // Shown as an MDI child, so it is not modal; fm is disabled by hand and re-enabled
                // in the FormClosed handler.
                App.OknoGlowne.ShowMdiChildForm(okno_edit, fm);
                okno_edit.FormClosed += (sss, eee) =>
                    {
                        fm.Enabled = true;
                        okno_closed = true;
                    };

                // Pumps window messages every 100 ms so the parameter window stays usable while
                // this method waits synchronously for it to close.
                while (!okno_closed) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }

                filtry_do_naglowka = "";
                if (okno_edit.DialogResult == DialogResult.OK)
                {
                    fm.Cursor = Cursors.WaitCursor;
                    // Example: params @a with "1" and a type-3 pair @b "2", @c "3" build ", @a =
                    // 1, @b = 2, @c = 3"; stripping the leading ", " and adding a space gives " @a
                    // = 1, @b = 2, @c = 3".
                    foreach (var par in okno_edit.WdrRapPrms)
                    {
                        dodatkowe_parametry = dodatkowe_parametry + ", " + par.Param1 + " = " + par.Param1String;
                        // Types 3 and 4 add a second name/value pair from Param2.
                        if (par.Typ_id == 3 || par.Typ_id == 4)
                            dodatkowe_parametry = dodatkowe_parametry + ", " + par.Param2 + " = " + par.Param2String;
                        // Each parameter adds one header line: its label, two spaces and its
                        // displayed text.
                        filtry_do_naglowka = filtry_do_naglowka + par.Label + ":  " + par._Text + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(dodatkowe_parametry))
                        dodatkowe_parametry = " " + dodatkowe_parametry.Remove(0, 2);
                }
                else return null;
            }
            try
            {
                // Without a filter dodatkowe_parametry is still empty, so exe_sql runs exactly as
                // stored; values from the parameters are pasted into the SQL text as given by
                // Param1String and Param2String.
                var tbl_dane = WdrRapDef.Proc_exec(App.SQLConnection, null, exe_sql + dodatkowe_parametry);
                fm.Cursor = Cursors.Default;
                return tbl_dane;
            }
            catch (Exception ex)
            {
                fm.Cursor = Cursors.Default;
                App.OnError(fm, "pobierania danych", ex);
                return null;
            }
        }

        public static void ShowRaport(ds_matrix ds, byte[] raport)
        {

            // The stored layout bytes are decoded as UTF-16 (Encoding.Unicode) before being parsed
            // as an RDL 2008 report.
            string raport_xml = Encoding.Unicode.GetString(raport);
            var rap_xml = microsoft.sqlserver.reporting2008.Report.Load(raport_xml);

            var is_set = false;
            // Finds the layout's DataSets element and names the first table in ds other than
            // filtry after the first dataset whose name is not filtry. Example: datasets "filtry"
            // and "X" skip the first and rename that table to "X".
            var idx = Array.IndexOf(rap_xml.ItemsElementName, microsoft.sqlserver.reporting2008.ItemsChoiceType80.DataSets);
            if (idx >= 0)
            {
                var dss = rap_xml.Items[idx] as microsoft.sqlserver.reporting2008.DataSetsType;
                if (dss != null)
                {
                    foreach (var ds2 in dss.DataSet)
                    {
                        if (ds2.Name != ds.filtry.TableName)
                        {
                            foreach (DataTable item in ds.Tables)
                            {
                                if (item != ds.filtry)
                                {
                                    item.TableName = ds2.Name;
                                    is_set = true;
                                    break;
                                }
                            }
                        }
                        // Stops after the first rename; layouts with several data datasets bind
                        // only the first.
                        if (is_set)
                            break;
                    }
                }
            }

            // The layout text is written to Raport12.rdlc in the roaming application data folder,
            // overwriting it on each run, and the viewer is then given that path.
            File.WriteAllText(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Raport12.rdlc"), raport_xml);
            App.OknoGlowne.Show_frm_raport("", ds, System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Raport12.rdlc"), "Nazwa", false, null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The DataPropertyName values are the result columns the grids bind to: rapdef_id, typ,
        /// rapdef_id_nad, czy_filtr, xml, exe_sql, obiekt_n, opis and nazwa_zrodla.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtg_raporty = new System.Windows.Forms.DataGridView();
            this.dtg_raporty_rapdef_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_raporty_rapdef_id_nad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exe_sql = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obiekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_raporty_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_raporty_nazwa_zrodla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_eksp = new System.Windows.Forms.DataGridView();
            this.dtg_eksp_rapdef_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_eksp_obiekt_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_eksp_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabp_rap = new System.Windows.Forms.TabPage();
            this.tabp_zrodla = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_raporty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_eksp)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabp_rap.SuspendLayout();
            this.tabp_zrodla.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtg_raporty
            // 
            this.dtg_raporty.AllowDrop = true;
            this.dtg_raporty.AllowUserToAddRows = false;
            this.dtg_raporty.AllowUserToDeleteRows = false;
            this.dtg_raporty.AllowUserToResizeColumns = false;
            this.dtg_raporty.AllowUserToResizeRows = false;
            this.dtg_raporty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_raporty.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtg_raporty.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_raporty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_raporty.ColumnHeadersHeight = 30;
            this.dtg_raporty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_raporty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_raporty_rapdef_id,
            this.typ,
            this.dtg_raporty_rapdef_id_nad,
            this.filtr,
            this.xml,
            this.exe_sql,
            this.obiekt,
            this.dtg_raporty_nazwa,
            this.dtg_raporty_nazwa_zrodla});
            this.dtg_raporty.Location = new System.Drawing.Point(4, 5);
            this.dtg_raporty.MultiSelect = false;
            this.dtg_raporty.Name = "dtg_raporty";
            this.dtg_raporty.ReadOnly = true;
            this.dtg_raporty.RowHeadersVisible = false;
            this.dtg_raporty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_raporty.Size = new System.Drawing.Size(717, 281);
            this.dtg_raporty.TabIndex = 14;
            this.dtg_raporty.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_raporty_MouseClick);
            this.dtg_raporty.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_raporty_MouseDoubleClick);
            // 
            // dtg_raporty_rapdef_id
            // 
            this.dtg_raporty_rapdef_id.DataPropertyName = "rapdef_id";
            this.dtg_raporty_rapdef_id.HeaderText = "rapdef_id";
            this.dtg_raporty_rapdef_id.Name = "dtg_raporty_rapdef_id";
            this.dtg_raporty_rapdef_id.ReadOnly = true;
            this.dtg_raporty_rapdef_id.Visible = false;
            // 
            // typ
            // 
            this.typ.DataPropertyName = "typ";
            this.typ.HeaderText = "typ";
            this.typ.Name = "typ";
            this.typ.ReadOnly = true;
            this.typ.Visible = false;
            // 
            // dtg_raporty_rapdef_id_nad
            // 
            this.dtg_raporty_rapdef_id_nad.DataPropertyName = "rapdef_id_nad";
            this.dtg_raporty_rapdef_id_nad.HeaderText = "rapdef_id_nad";
            this.dtg_raporty_rapdef_id_nad.Name = "dtg_raporty_rapdef_id_nad";
            this.dtg_raporty_rapdef_id_nad.ReadOnly = true;
            this.dtg_raporty_rapdef_id_nad.Visible = false;
            // 
            // filtr
            // 
            this.filtr.DataPropertyName = "czy_filtr";
            this.filtr.HeaderText = "filtr";
            this.filtr.Name = "filtr";
            this.filtr.ReadOnly = true;
            this.filtr.Visible = false;
            // 
            // xml
            // 
            this.xml.DataPropertyName = "xml";
            this.xml.HeaderText = "xml";
            this.xml.Name = "xml";
            this.xml.ReadOnly = true;
            this.xml.Visible = false;
            // 
            // exe_sql
            // 
            this.exe_sql.DataPropertyName = "exe_sql";
            this.exe_sql.HeaderText = "exe_sql";
            this.exe_sql.Name = "exe_sql";
            this.exe_sql.ReadOnly = true;
            this.exe_sql.Visible = false;
            // 
            // obiekt
            // 
            this.obiekt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.obiekt.DataPropertyName = "obiekt_n";
            this.obiekt.HeaderText = "Obiekt";
            this.obiekt.Name = "obiekt";
            this.obiekt.ReadOnly = true;
            // 
            // dtg_raporty_nazwa
            // 
            this.dtg_raporty_nazwa.DataPropertyName = "opis";
            this.dtg_raporty_nazwa.HeaderText = "Nazwa";
            this.dtg_raporty_nazwa.Name = "dtg_raporty_nazwa";
            this.dtg_raporty_nazwa.ReadOnly = true;
            this.dtg_raporty_nazwa.Width = 300;
            // 
            // dtg_raporty_nazwa_zrodla
            // 
            this.dtg_raporty_nazwa_zrodla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_raporty_nazwa_zrodla.DataPropertyName = "nazwa_zrodla";
            this.dtg_raporty_nazwa_zrodla.HeaderText = "Źródło raportu";
            this.dtg_raporty_nazwa_zrodla.Name = "dtg_raporty_nazwa_zrodla";
            this.dtg_raporty_nazwa_zrodla.ReadOnly = true;
            // 
            // dtg_eksp
            // 
            this.dtg_eksp.AllowDrop = true;
            this.dtg_eksp.AllowUserToAddRows = false;
            this.dtg_eksp.AllowUserToDeleteRows = false;
            this.dtg_eksp.AllowUserToResizeColumns = false;
            this.dtg_eksp.AllowUserToResizeRows = false;
            this.dtg_eksp.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtg_eksp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_eksp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_eksp.ColumnHeadersHeight = 30;
            this.dtg_eksp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_eksp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_eksp_rapdef_id,
            this.dtg_eksp_obiekt_nazwa,
            this.dtg_eksp_nazwa});
            this.dtg_eksp.Location = new System.Drawing.Point(4, 5);
            this.dtg_eksp.MultiSelect = false;
            this.dtg_eksp.Name = "dtg_eksp";
            this.dtg_eksp.ReadOnly = true;
            this.dtg_eksp.RowHeadersVisible = false;
            this.dtg_eksp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_eksp.Size = new System.Drawing.Size(717, 281);
            this.dtg_eksp.TabIndex = 14;
            this.dtg_eksp.SelectionChanged += new System.EventHandler(this.dtg_eksp_SelectionChanged);
            this.dtg_eksp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_eksp_MouseClick);
            this.dtg_eksp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_eksp_MouseDoubleClick);
            // 
            // dtg_eksp_rapdef_id
            // 
            this.dtg_eksp_rapdef_id.DataPropertyName = "rapdef_id";
            this.dtg_eksp_rapdef_id.HeaderText = "rapdef_id";
            this.dtg_eksp_rapdef_id.Name = "dtg_eksp_rapdef_id";
            this.dtg_eksp_rapdef_id.ReadOnly = true;
            this.dtg_eksp_rapdef_id.Visible = false;
            // 
            // dtg_eksp_obiekt_nazwa
            // 
            this.dtg_eksp_obiekt_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_eksp_obiekt_nazwa.DataPropertyName = "obiekt_n";
            this.dtg_eksp_obiekt_nazwa.HeaderText = "Obiekt";
            this.dtg_eksp_obiekt_nazwa.Name = "dtg_eksp_obiekt_nazwa";
            this.dtg_eksp_obiekt_nazwa.ReadOnly = true;
            // 
            // dtg_eksp_nazwa
            // 
            this.dtg_eksp_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_eksp_nazwa.DataPropertyName = "opis";
            this.dtg_eksp_nazwa.HeaderText = "Nazwa";
            this.dtg_eksp_nazwa.Name = "dtg_eksp_nazwa";
            this.dtg_eksp_nazwa.ReadOnly = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabp_rap);
            this.tabControl1.Controls.Add(this.tabp_zrodla);
            this.tabControl1.ItemSize = new System.Drawing.Size(365, 30);
            this.tabControl1.Location = new System.Drawing.Point(2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(734, 328);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 19;
            // 
            // tabp_rap
            // 
            this.tabp_rap.BackColor = System.Drawing.SystemColors.Control;
            this.tabp_rap.Controls.Add(this.dtg_raporty);
            this.tabp_rap.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabp_rap.Location = new System.Drawing.Point(4, 34);
            this.tabp_rap.Name = "tabp_rap";
            this.tabp_rap.Padding = new System.Windows.Forms.Padding(3);
            this.tabp_rap.Size = new System.Drawing.Size(726, 290);
            this.tabp_rap.TabIndex = 0;
            this.tabp_rap.Text = "Lista raportów";
            // 
            // tabp_zrodla
            // 
            this.tabp_zrodla.BackColor = System.Drawing.SystemColors.Control;
            this.tabp_zrodla.Controls.Add(this.dtg_eksp);
            this.tabp_zrodla.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabp_zrodla.Location = new System.Drawing.Point(4, 34);
            this.tabp_zrodla.Name = "tabp_zrodla";
            this.tabp_zrodla.Padding = new System.Windows.Forms.Padding(3);
            this.tabp_zrodla.Size = new System.Drawing.Size(726, 290);
            this.tabp_zrodla.TabIndex = 1;
            this.tabp_zrodla.Text = "Źródła dla raportów";
            // 
            // frm_wdrrap_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(737, 332);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_wdrrap_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Raporty definiowane";
            this.Activated += new System.EventHandler(this.frm_raporty_lista_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_raporty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_eksp)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabp_rap.ResumeLayout(false);
            this.tabp_zrodla.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
