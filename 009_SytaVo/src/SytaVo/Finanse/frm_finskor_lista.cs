/*
 * Shows a two-level list: a combo of plans for the current period, an upper grid of indexes for
 * the chosen plan and a lower grid of entries for the chosen index. OnShown fills the combo and
 * then the upper grid, and each selection in the upper grid reloads the lower one, either by
 * running the row's stored SQL text or by plan and index ids. Toolbar add, edit and delete
 * handlers are chosen by which grid has focus, and entries of SQL-flagged indexes cannot be added,
 * edited or deleted. Editors open as child forms while this form stays disabled, and deletions go
 * through a transaction loop driven by codes that the delete procedure returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.Controls;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    public class frm_finskor_lista : FormList
    {
        /// <summary>
        /// The getter runs each time the handler is requested, so focus at that moment picks the
        /// action: a new index when the upper grid is focused, a new entry when the lower grid is
        /// focused, otherwise the base handler.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (dtg_skorowidz_lst.Focused)
                {
                    return delegate(object sender, EventArgs e)
                    {
                        // Id 0 opens the index editor for a new record.
                        dtg_skorowidz_lst_edit(0);
                    };
                }
                else if (dtg_poz.Focused)
                {
                    // For an SQL-flagged index the branch is skipped and the base handler is
                    // returned.
                    if (!(Boolean)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_sql.Index].Value) //tylko gdy nie jest to zapytanie SQL
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            // Row values are read when the delegate runs, not when it is created,
                            // so the selection at click time is used; entry id 0 means a new entry
                            // under the selected index.
                            dtg_poz_edit(0, (Int64)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value,
                                dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_format.Index].Value.ToString(), (Int64)cmb_plan_kont.SelectedValue);
                        };
                    }
                }

                return base.AddItemClick;
            }
        }


        /// <summary>
        /// The upper grid needs exactly one selected row, and the lower grid needs at least one;
        /// only the first selected entry is edited.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (dtg_skorowidz_lst.Focused)
                {
                    if (dtg_skorowidz_lst.SelectedRows.Count == 1)
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            dtg_skorowidz_lst_edit((Int64)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value);
                        };
                    }
                }
                else if (dtg_poz.Focused)
                {
                    if (dtg_poz.SelectedRows.Count > 0 && !(Boolean)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_sql.Index].Value) //tylko gdy nie jest to zapytanie SQL
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            dtg_poz_edit((Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_skor_poz_id.Index].Value, (Int64)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value,
                                dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_format.Index].Value.ToString(), (Int64)cmb_plan_kont.SelectedValue);
                        };
                    }
                }

                return base.EditItemClick;
            }
        }


        /// <summary>
        /// Deletion follows the same focus rules as editing, and an entry of an SQL-flagged index
        /// falls through to the base handler.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (dtg_skorowidz_lst.Focused && dtg_skorowidz_lst.SelectedRows.Count == 1)
                {
                    return delegate(object sender, EventArgs e)
                    {
                        dtg_skorowidz_lst_del(dtg_skorowidz_lst.SelectedRows[0]);
                    };
                }
                else if (dtg_poz.Focused)
                {
                    if (dtg_poz.SelectedRows.Count > 0 && !(Boolean)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_sql.Index].Value) //tylko gdy nie jest to zapytanie SQL
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            dtg_poz_del(dtg_poz.SelectedRows[0]);
                        };
                    }
                }

                return base.DellItemClick;
            }
        }


        public frm_finskor_lista()
        {
            InitializeComponent();
            
            dtg_skorowidz_lst.AutoGenerateColumns = false;
            dtg_poz.AutoGenerateColumns = false;
        }


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form paint before the blocking database loads.
            Application.DoEvents();

            // The plans must load first: dtg_skorowidz_lst_load reads the combo's SelectedValue
            // and returns early unless it is an Int64.
            cmb_plan_kont_load();
            dtg_skorowidz_lst_load();
        }


        #region Funkcje lokalne
        public void cmb_plan_kont_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The handler is detached while the data source is set, so the intermediate value
                // changes during binding do not each reload the upper grid; it is attached again
                // once the plans are in place.
                cmb_plan_kont.SelectedValueChanged -= cmb_plan_SelectedValueChanged;
                cmb_plan_kont.ValueMember = "plan_id";
                cmb_plan_kont.DisplayMember = "nazwa";
                cmb_plan_kont.AktywnyMember = "aktywny";
                // Only plans for the current period (App.OkresBierzacy) are offered.
                cmb_plan_kont.DataSource = FinPlan.pFinPlanCombo(App.SQLConnection, App.OkresBierzacy.Okres_id);
                cmb_plan_kont.SelectedValueChanged += cmb_plan_SelectedValueChanged;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania planów kont", ex);
            }
        }


        void cmb_plan_SelectedValueChanged(object sender, EventArgs e)
        {
            dtg_skorowidz_lst_load();
        }


        /// <summary>
        /// Opens the index editor through the main MDI window; skor_id 0 creates a new index. This
        /// form is disabled until the editor closes, and then the upper grid is reloaded.
        /// </summary>
        private void dtg_skorowidz_lst_edit(Int64 skor_id)
        {
            Form frm = (this.MdiParent as frm__okno_glowne).Show_frm_finskor_edit(skor_id, (Int64)cmb_plan_kont.SelectedValue);

            frm.FormClosed += delegate(object sender, FormClosedEventArgs e)
            {
                this.Enabled = true;
                dtg_skorowidz_lst_load();
            };

            // Disabled after the close handler is attached, so closing the editor always
            // re-enables this form.
            this.Enabled = false;
        }


        private void dtg_skorowidz_lst_del(DataGridViewRow row)
        {
            // The name in the prompt comes from the row passed in, not from the current selection.
            if (MessageBox.Show("Na pewno usunąć skorowidz " + row.Cells[dtg_skorowidz_lst_nazwa.Index].Value.ToString() + " wraz z wszystkimi jego pozycjami ?", "Usuwanie",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SqlTransaction trans = null;

                try
                {
                    string message = "";
                    // ret starts at -255 and io_confirm at 0, so the first call is an unconfirmed
                    // attempt.
                    Int16 ret = -255;
                    Int16 io_confirm = 0;

                    // Each pass opens a new transaction and calls the procedure, which fills ret
                    // and message. Ranges: ret <= -255 is an unexpected error, -254 to -200 a
                    // warning needing confirmation, -199 to -100 an error with a message, anything
                    // higher is success. Only a confirmed warning sets io_confirm to a non-zero
                    // value, so that case is the only one that repeats the loop.
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();

                        SytaVo.SQL.Finanse.FinPlan.pFinSkor_del(App.SQLConnection, trans, io_confirm, (Int64)row.Cells[dtg_skorowidz_lst_skor_id.Index].Value,
                            (Int64)row.Cells[dtg_skorowidz_lst_plan_id.Index].Value, row.Cells[dtg_skorowidz_lst_nazwa.Index].Value.ToString(), PS_Usr.UsrId, PS_Usr.Nazwa, ref ret, ref message);
                        this.Cursor = Cursors.Default;

                        // Every failure branch rolls back before any dialog, so no transaction is
                        // left open while the user reads a message.
                        if (ret <= -255)
                        {
                            trans.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania skorowidza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            io_confirm = 0;
                            continue;
                        }
                        else if (ret <= -200)
                        {
                            trans.Rollback();

                            if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                break;

                            // The warning code is sent back as confirmation: ret -210 gives
                            // io_confirm 210, and the next pass calls the procedure with 210.
                            // Answering No breaks out with nothing deleted.
                            io_confirm = (short)-ret;
                            continue;
                        }
                        else if (ret <= -100)
                        {
                            trans.Rollback();

                            if (string.IsNullOrEmpty(message))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania skorowidza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            io_confirm = 0;
                            continue;
                        }
                        else
                        {
                            // Commit happens only here; the procedure may still return an
                            // informational message, shown after committing.
                            trans.Commit();

                            if (!string.IsNullOrEmpty(message))
                                MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            io_confirm = 0;
                            dtg_skorowidz_lst_load();
                            continue;
                        }
                    } while (io_confirm != 0);
                }
                catch (Exception ex)
                {
                    try
                    {
                        // trans is null if BeginTransaction itself threw, and may already be
                        // finished; any error here is ignored so the original exception still
                        // reaches App.OnError.
                        trans.Rollback();
                    }
                    catch { }

                    this.Cursor = Cursors.Default;
                    App.OnError(this, "usuwania skorowidza", ex);
                }
            }
        }


        /// <summary>
        /// Rebinds the upper grid for the plan chosen in the combo; a new BindingSource over the
        /// returned table replaces the previous binding.
        /// </summary>
        public void dtg_skorowidz_lst_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                Int64 plan_id = 0;

                // SelectedValue is not an Int64 while the combo is empty or still binding; in that
                // case the grid is left as it is.
                if (cmb_plan_kont.SelectedValue is Int64)
                    plan_id = (Int64)cmb_plan_kont.SelectedValue;
                else
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                DataTable dt = SytaVo.SQL.Finanse.FinSkor.pFinSkor_lst(App.SQLConnection, plan_id, 0);

                dtg_skorowidz_lst.DataSource = new BindingSource(dt, null);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }


        /// <summary>
        /// Also called directly after an entry edit or delete to refresh the lower grid. With no
        /// selected row the lower grid keeps its previous contents.
        /// </summary>
        private void dtg_skorowidz_lst_SelectionChanged(object sender, EventArgs e)
        {
            if (dtg_skorowidz_lst.SelectedRows.Count > 0)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    DataTable dt = null;

                    // An SQL-flagged index gets its entries by running the text in the hidden
                    // sqlexe column; other indexes are queried by plan id and index id.
                    if ((Boolean)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_sql.Index].Value) //SQL
                    {
                        dt = SytaVo.SQL.Finanse.FinSkorPoz.pFinSkorPoz_lst(App.SQLConnection, (string)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_sqlexe.Index].Value);
                    }
                    else //Standardowe skorowidze
                    {
                        dt = SytaVo.SQL.Finanse.FinSkorPoz.pFinSkorPoz_lst(App.SQLConnection, 0, (Int64)cmb_plan_kont.SelectedValue,
                            (Int64)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value);
                    }              

                    dtg_poz.DataSource = new BindingSource(dt, null);

                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "pobierania pozycji skorowidza", ex);
                }
            }
        }


        private void dtg_skorowidz_lst_MouseClick(object sender, MouseEventArgs e)
        {
            // Focus is set first so the focus-based Add, Edit and Delete getters pick this grid
            // for the context menu actions.
            dtg_skorowidz_lst.Focus();

            if (e.Button == MouseButtons.Right)
            {
                if (e.Clicks == 1)
                {
                    DataGridView.HitTestInfo info = dtg_skorowidz_lst.HitTest(e.X, e.Y);

                    // HitTest gives RowIndex -1 for headers and empty space, so the selection only
                    // changes when a row is hit; the menu is shown either way.
                    if (info.RowIndex >= 0)
                        dtg_skorowidz_lst.Rows[info.RowIndex].Selected = true;

                    PrepareContextMenu().Show(dtg_skorowidz_lst, e.Location);
                }
            }
        }


        /// <summary>
        /// skor_poz_id 0 creates a new entry; skor_id, format and plan_id describe the index the
        /// entry belongs to.
        /// </summary>
        private void dtg_poz_edit(Int64 skor_poz_id, Int64 skor_id, string format, Int64 plan_id)
        {
            frm_finskor_poz_edit frm = new frm_finskor_poz_edit(skor_poz_id, skor_id, format, plan_id);

            // The entry list is reloaded when the entry editor closes, as after the index
            // editor closes.
            App.OknoGlowne.ShowMdiChildForm<frm_finskor_poz_edit>(frm, this).FormClosed += delegate(object sender, FormClosedEventArgs e)
            {
                this.Enabled = true;
                dtg_skorowidz_lst_SelectionChanged(dtg_skorowidz_lst, EventArgs.Empty);
            };

            // As with the index editor, this form stays disabled until the entry editor closes.
            this.Enabled = false;
        }


        /// <summary>
        /// Uses the same transaction loop and return-code ranges as dtg_skorowidz_lst_del, but
        /// calls the entry delete procedure and refreshes only the lower grid.
        /// </summary>
        private void dtg_poz_del(DataGridViewRow row)
        {
            if (MessageBox.Show("na pewno usunąć pozycje " + row.Cells[dtg_poz_nazwa.Index].Value + " wraz z jej podgrupami ?", "Usuwanie",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SqlTransaction trans = null;

                try
                {
                    string message = "";
                    Int16 ret = -255;
                    Int16 io_confirm = 0;

                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();

                        SytaVo.SQL.Finanse.FinSkorPoz.pFinSkorPoz_del(App.SQLConnection, trans, io_confirm, (Int64)row.Cells[dtg_poz_skor_poz_id.Index].Value,
                            row.Cells[dtg_poz_nazwa.Index].Value.ToString(), PS_Usr.UsrId, PS_Usr.Nazwa, ref ret, ref message);

                        this.Cursor = Cursors.Default;

                        if (ret <= -255)
                        {
                            trans.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji skorowidza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            io_confirm = 0;
                            continue;
                        }
                        else if (ret <= -200)
                        {
                            trans.Rollback();

                            if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                break;

                            // A confirmed warning code is passed back as io_confirm, e.g. ret -205
                            // gives 205 on the next pass.
                            io_confirm = (short)-ret;
                            continue;
                        }
                        else if (ret <= -100)
                        {
                            trans.Rollback();

                            if (string.IsNullOrEmpty(message))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji skorowidza !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            io_confirm = 0;
                            continue;
                        }
                        else
                        {
                            trans.Commit();

                            if (!string.IsNullOrEmpty(message))
                                MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            io_confirm = 0;
                            // Re-running the selection handler reloads entries for the index still
                            // selected in the upper grid.
                            dtg_skorowidz_lst_SelectionChanged(dtg_skorowidz_lst, EventArgs.Empty);
                            continue;
                        }
                    } while (io_confirm != 0);
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Ignores a null or already finished transaction so the first exception is
                        // the one reported.
                        trans.Rollback();
                    }
                    catch { }

                    this.Cursor = Cursors.Default;
                    App.OnError(this, "usuwania pozycji skorowidza", ex);
                }
            }
        }


        private void dtg_poz_MouseClick(object sender, MouseEventArgs e)
        {
            // Focus moves to the lower grid so the toolbar and context menu act on entries.
            dtg_poz.Focus();

            if (e.Button == MouseButtons.Right)
            {
                if (e.Clicks == 1)
                {
                    DataGridView.HitTestInfo info = dtg_poz.HitTest(e.X, e.Y);

                    if (info.RowIndex >= 0)
                        dtg_poz.Rows[info.RowIndex].Selected = true;

                    PrepareContextMenu().Show(dtg_poz, e.Location);
                }
            }
        }

        #endregion //Funkcje lokalne


        #region ////// Kody wygenerowane przez Projektanta

        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// DataPropertyName of each column must match a column name in the tables returned by the
        /// list procedures, since AutoGenerateColumns is off.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors4 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtg_skorowidz_lst = new System.Windows.Forms.DataGridView();
            this.dtg_skorowidz_lst_skor_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_plan_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_format = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_czy_sql = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_skorowidz_lst_czy_archiwum = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_skorowidz_lst_sqlexe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_usr_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_skorowidz_lst_data_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_usr = new System.Windows.Forms.Label();
            this.cmb_plan_kont = new ZenriBex.RalberiaCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.dtg_poz = new System.Windows.Forms.DataGridView();
            this.dtg_poz_skor_poz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_plan_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_skor_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_aktywny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_skorowidz_lst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).BeginInit();
            this.SuspendLayout();
            // 
            // dtg_skorowidz_lst
            // 
            this.dtg_skorowidz_lst.AllowUserToAddRows = false;
            this.dtg_skorowidz_lst.AllowUserToDeleteRows = false;
            this.dtg_skorowidz_lst.AllowUserToResizeColumns = false;
            this.dtg_skorowidz_lst.AllowUserToResizeRows = false;
            visualColors4.AppColor = System.Drawing.SystemColors.Control;
            visualColors4.GridFirstRow = System.Drawing.Color.Empty;
            visualColors4.GridSecondRow = System.Drawing.Color.Beige;
            visualColors4.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_skorowidz_lst.BackgroundColor = visualColors4.AppColor;
            this.dtg_skorowidz_lst.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_skorowidz_lst.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_skorowidz_lst.ColumnHeadersHeight = 30;
            this.dtg_skorowidz_lst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_skorowidz_lst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_skorowidz_lst_skor_id,
            this.dtg_skorowidz_lst_plan_id,
            this.dtg_skorowidz_lst_symbol,
            this.dtg_skorowidz_lst_nazwa,
            this.dtg_skorowidz_lst_format,
            this.dtg_skorowidz_lst_czy_sql,
            this.dtg_skorowidz_lst_czy_archiwum,
            this.dtg_skorowidz_lst_sqlexe,
            this.dtg_skorowidz_lst_usr_ins,
            this.dtg_skorowidz_lst_data_ins});
            this.dtg_skorowidz_lst.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors4, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_skorowidz_lst.Location = new System.Drawing.Point(3, 35);
            this.dtg_skorowidz_lst.MultiSelect = false;
            this.dtg_skorowidz_lst.Name = "dtg_skorowidz_lst";
            this.dtg_skorowidz_lst.ReadOnly = true;
            this.dtg_skorowidz_lst.RowHeadersVisible = false;
            this.dtg_skorowidz_lst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_skorowidz_lst.Size = new System.Drawing.Size(651, 121);
            this.dtg_skorowidz_lst.TabIndex = 10;
            this.dtg_skorowidz_lst.SelectionChanged += new System.EventHandler(this.dtg_skorowidz_lst_SelectionChanged);
            this.dtg_skorowidz_lst.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_skorowidz_lst_MouseClick);
            // 
            // dtg_skorowidz_lst_skor_id
            // 
            this.dtg_skorowidz_lst_skor_id.DataPropertyName = "skor_id";
            this.dtg_skorowidz_lst_skor_id.HeaderText = "skor_id";
            this.dtg_skorowidz_lst_skor_id.Name = "dtg_skorowidz_lst_skor_id";
            this.dtg_skorowidz_lst_skor_id.ReadOnly = true;
            this.dtg_skorowidz_lst_skor_id.Visible = false;
            // 
            // dtg_skorowidz_lst_plan_id
            // 
            this.dtg_skorowidz_lst_plan_id.DataPropertyName = "plan_id";
            this.dtg_skorowidz_lst_plan_id.HeaderText = "plan_id";
            this.dtg_skorowidz_lst_plan_id.Name = "dtg_skorowidz_lst_plan_id";
            this.dtg_skorowidz_lst_plan_id.ReadOnly = true;
            this.dtg_skorowidz_lst_plan_id.Visible = false;
            // 
            // dtg_skorowidz_lst_symbol
            // 
            this.dtg_skorowidz_lst_symbol.DataPropertyName = "symbol";
            this.dtg_skorowidz_lst_symbol.HeaderText = "Symbol";
            this.dtg_skorowidz_lst_symbol.Name = "dtg_skorowidz_lst_symbol";
            this.dtg_skorowidz_lst_symbol.ReadOnly = true;
            this.dtg_skorowidz_lst_symbol.Width = 150;
            // 
            // dtg_skorowidz_lst_nazwa
            // 
            this.dtg_skorowidz_lst_nazwa.DataPropertyName = "nazwa";
            this.dtg_skorowidz_lst_nazwa.HeaderText = "Nazwa";
            this.dtg_skorowidz_lst_nazwa.Name = "dtg_skorowidz_lst_nazwa";
            this.dtg_skorowidz_lst_nazwa.ReadOnly = true;
            this.dtg_skorowidz_lst_nazwa.Width = 300;
            // 
            // dtg_skorowidz_lst_format
            // 
            this.dtg_skorowidz_lst_format.DataPropertyName = "format";
            this.dtg_skorowidz_lst_format.HeaderText = "Format";
            this.dtg_skorowidz_lst_format.Name = "dtg_skorowidz_lst_format";
            this.dtg_skorowidz_lst_format.ReadOnly = true;
            // 
            // dtg_skorowidz_lst_czy_sql
            // 
            this.dtg_skorowidz_lst_czy_sql.DataPropertyName = "czy_sql";
            this.dtg_skorowidz_lst_czy_sql.HeaderText = "SQL";
            this.dtg_skorowidz_lst_czy_sql.Name = "dtg_skorowidz_lst_czy_sql";
            this.dtg_skorowidz_lst_czy_sql.ReadOnly = true;
            this.dtg_skorowidz_lst_czy_sql.Width = 50;
            // 
            // dtg_skorowidz_lst_czy_archiwum
            // 
            this.dtg_skorowidz_lst_czy_archiwum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_skorowidz_lst_czy_archiwum.DataPropertyName = "czy_archiwum";
            this.dtg_skorowidz_lst_czy_archiwum.HeaderText = "Arch.";
            this.dtg_skorowidz_lst_czy_archiwum.Name = "dtg_skorowidz_lst_czy_archiwum";
            this.dtg_skorowidz_lst_czy_archiwum.ReadOnly = true;
            // 
            // dtg_skorowidz_lst_sqlexe
            // 
            this.dtg_skorowidz_lst_sqlexe.DataPropertyName = "sqlexe";
            this.dtg_skorowidz_lst_sqlexe.HeaderText = "sqlexe";
            this.dtg_skorowidz_lst_sqlexe.Name = "dtg_skorowidz_lst_sqlexe";
            this.dtg_skorowidz_lst_sqlexe.ReadOnly = true;
            this.dtg_skorowidz_lst_sqlexe.Visible = false;
            // 
            // dtg_skorowidz_lst_usr_ins
            // 
            this.dtg_skorowidz_lst_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_skorowidz_lst_usr_ins.HeaderText = "usr_ins";
            this.dtg_skorowidz_lst_usr_ins.Name = "dtg_skorowidz_lst_usr_ins";
            this.dtg_skorowidz_lst_usr_ins.ReadOnly = true;
            this.dtg_skorowidz_lst_usr_ins.Visible = false;
            // 
            // dtg_skorowidz_lst_data_ins
            // 
            this.dtg_skorowidz_lst_data_ins.DataPropertyName = "data_ins";
            this.dtg_skorowidz_lst_data_ins.HeaderText = "data_ins";
            this.dtg_skorowidz_lst_data_ins.Name = "dtg_skorowidz_lst_data_ins";
            this.dtg_skorowidz_lst_data_ins.ReadOnly = true;
            this.dtg_skorowidz_lst_data_ins.Visible = false;
            // 
            // lbl_usr
            // 
            this.lbl_usr.Location = new System.Drawing.Point(384, 383);
            this.lbl_usr.Name = "lbl_usr";
            this.lbl_usr.Size = new System.Drawing.Size(270, 13);
            this.lbl_usr.TabIndex = 33;
            this.lbl_usr.Text = "label8";
            this.lbl_usr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_plan_kont
            // 
            this.cmb_plan_kont.AktywnyMember = "";
            this.cmb_plan_kont.CanWrite = false;
            this.cmb_plan_kont.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_plan_kont.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_plan_kont.FormattingEnabled = true;
            this.cmb_plan_kont.Location = new System.Drawing.Point(117, 8);
            this.cmb_plan_kont.Name = "cmb_plan_kont";
            this.cmb_plan_kont.Size = new System.Drawing.Size(264, 22);
            this.cmb_plan_kont.TabIndex = 34;
            this.cmb_plan_kont.WymaganyValue = null;
            this.cmb_plan_kont.SelectedValueChanged += new System.EventHandler(this.cmb_plan_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Plan finansowy";
            // 
            // dtg_poz
            // 
            this.dtg_poz.AllowUserToAddRows = false;
            this.dtg_poz.AllowUserToDeleteRows = false;
            this.dtg_poz.AllowUserToResizeColumns = false;
            this.dtg_poz.AllowUserToResizeRows = false;
            this.dtg_poz.BackgroundColor = visualColors4.AppColor;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_poz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_poz.ColumnHeadersHeight = 30;
            this.dtg_poz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_poz_skor_poz_id,
            this.dtg_poz_plan_id,
            this.dtg_poz_skor_id,
            this.dtg_poz_symbol,
            this.dtg_poz_nazwa,
            this.dtg_poz_opis,
            this.dtg_poz_czy_aktywny});
            this.dtg_poz.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors4, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_poz.Location = new System.Drawing.Point(3, 168);
            this.dtg_poz.Name = "dtg_poz";
            this.dtg_poz.ReadOnly = true;
            this.dtg_poz.RowHeadersVisible = false;
            this.dtg_poz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_poz.Size = new System.Drawing.Size(651, 142);
            this.dtg_poz.TabIndex = 36;
            this.dtg_poz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_poz_MouseClick);
            // 
            // dtg_poz_skor_poz_id
            // 
            this.dtg_poz_skor_poz_id.DataPropertyName = "skor_poz_id";
            this.dtg_poz_skor_poz_id.HeaderText = "skor_poz_id";
            this.dtg_poz_skor_poz_id.Name = "dtg_poz_skor_poz_id";
            this.dtg_poz_skor_poz_id.ReadOnly = true;
            this.dtg_poz_skor_poz_id.Visible = false;
            // 
            // dtg_poz_plan_id
            // 
            this.dtg_poz_plan_id.DataPropertyName = "plan_id";
            this.dtg_poz_plan_id.HeaderText = "plan_id";
            this.dtg_poz_plan_id.Name = "dtg_poz_plan_id";
            this.dtg_poz_plan_id.ReadOnly = true;
            this.dtg_poz_plan_id.Visible = false;
            // 
            // dtg_poz_skor_id
            // 
            this.dtg_poz_skor_id.DataPropertyName = "skor_id";
            this.dtg_poz_skor_id.HeaderText = "skor_id";
            this.dtg_poz_skor_id.Name = "dtg_poz_skor_id";
            this.dtg_poz_skor_id.ReadOnly = true;
            this.dtg_poz_skor_id.Visible = false;
            // 
            // dtg_poz_symbol
            // 
            this.dtg_poz_symbol.DataPropertyName = "symbol";
            this.dtg_poz_symbol.HeaderText = "Symbol";
            this.dtg_poz_symbol.Name = "dtg_poz_symbol";
            this.dtg_poz_symbol.ReadOnly = true;
            // 
            // dtg_poz_nazwa
            // 
            this.dtg_poz_nazwa.DataPropertyName = "nazwa";
            this.dtg_poz_nazwa.HeaderText = "Nazwa";
            this.dtg_poz_nazwa.Name = "dtg_poz_nazwa";
            this.dtg_poz_nazwa.ReadOnly = true;
            this.dtg_poz_nazwa.Width = 200;
            // 
            // dtg_poz_opis
            // 
            this.dtg_poz_opis.DataPropertyName = "opis";
            this.dtg_poz_opis.HeaderText = "Opis";
            this.dtg_poz_opis.Name = "dtg_poz_opis";
            this.dtg_poz_opis.ReadOnly = true;
            this.dtg_poz_opis.Width = 250;
            // 
            // dtg_poz_czy_aktywny
            // 
            this.dtg_poz_czy_aktywny.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_poz_czy_aktywny.DataPropertyName = "czy_aktywny";
            this.dtg_poz_czy_aktywny.HeaderText = "Akt.";
            this.dtg_poz_czy_aktywny.Name = "dtg_poz_czy_aktywny";
            this.dtg_poz_czy_aktywny.ReadOnly = true;
            // 
            // frm_finskor_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors4.AppColor;
            this.ClientSize = new System.Drawing.Size(660, 403);
            this.Controls.Add(this.dtg_poz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_plan_kont);
            this.Controls.Add(this.lbl_usr);
            this.Controls.Add(this.dtg_skorowidz_lst);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors4, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_finskor_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Skorowidz";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_skorowidz_lst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dtg_skorowidz_lst;
        private System.Windows.Forms.Label lbl_usr;
        /// <summary>
        /// Its SelectedValue is cast to Int64 when entries are listed, opened or edited.
        /// </summary>
        private ZenriBex.RalberiaCombo cmb_plan_kont;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dtg_poz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_skor_poz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_plan_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_skor_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_opis;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_poz_czy_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skorowidz_lst_skor_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skorowidz_lst_plan_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skorowidz_lst_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skorowidz_lst_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skorowidz_lst_format;
        /// <summary>
        /// Its value decides how entries are loaded and whether entries can be added, edited or
        /// deleted.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_skorowidz_lst_czy_sql;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_skorowidz_lst_czy_archiwum;
        /// <summary>
        /// Hidden column whose text is passed to pFinSkorPoz_lst for SQL-flagged indexes.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skorowidz_lst_sqlexe;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skorowidz_lst_usr_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_skorowidz_lst_data_ins;

        #endregion
    }
}
