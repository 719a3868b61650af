/*
 * Shows the document printout definitions from the database in a filterable grid and lets the user
 * edit, copy, delete, export or import them through a right-click menu and the action handlers
 * overridden from FormList. Data comes from SQL.WdrDok.pWdrDok_lst: an id of 0 rebinds the whole
 * list, while a nonzero id is handed to AppUtils.AddDellDataRowToDataGridView to refresh just that
 * record after an edit or delete. The hidden czy_system flag drives several rules: flagged rows
 * are drawn blue, cannot be edited or deleted, and ask for confirmation before import. While a
 * child edit window is open this form is disabled, and the shared oknoEdit_FormClosed handler
 * re-enables it and reloads the affected record.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;
using System.Data.SqlClient;
using SytaVo.Properties;
using Environment = System.Environment;
using SytaVo.Items;
using Keys = System.Windows.Forms.Keys;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;
using System.Collections.Generic;
using System.Linq;

namespace SytaVo.WdrDok
{
    public class frm_wdrdok_lista : FormList
    {
        /// <summary>
        /// Gates the select action: while false, SelectItemClick yields null and double-click falls
        /// through to editing.
        /// </summary>
        private readonly bool _wybor;
        /// <summary>
        /// Holds the wdrdok_id of the row picked by wybierz; it stays 0 until a row is chosen.
        /// </summary>
        public long Selected_rodzaj_id { get { return _selected_rodzaj_id; } }
        private long _selected_rodzaj_id;

        private System.ComponentModel.IContainer components = null;
        private RalberiaGrid dtg_lista;
        private GroupBox groupBox1;
        private GridFiltrTextBox filtr_typ;
        private GridFiltrTextBox filtr_nazwa;
        /// <summary>
        /// Hidden key column; every action reads the record id from this column's cell and casts it
        /// to long.
        /// </summary>
        private DataGridViewTextBoxColumn dtg_lista_wdrdok_id;
        private DataGridViewTextBoxColumn dtg_lista_typ_id;
        /// <summary>
        /// Hidden flag column; a true value marks a system printout, which blocks edit and delete,
        /// colours the row blue and triggers the overwrite warning on import.
        /// </summary>
        private DataGridViewCheckBoxColumn dtg_lista_czy_system;
        private DataGridViewTextBoxColumn dtg_lista_nazwa;
        private DataGridViewTextBoxColumn dtg_lista_typ;
        private DataGridViewTextBoxColumn dtg_lista_plik;

        public override System.EventHandler AddItemClick 
        {
            // Always null, so the context menu never offers Dodaj from this list.
            get { return null;}
        }
        public override System.EventHandler EditItemClick 
        {
            // The menus read this property each time they are built, so the answer follows the
            // current selection: a handler only for exactly one selected row whose czy_system flag
            // is false.
            get 
            {
                if (dtg_lista.SelectedRows.Count == 1 && !(bool)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_czy_system.Index].Value)
                    return delegate { this.Edytuj(dtg_lista.SelectedRows[0]); };
                return null;
            }
        }
        public override System.EventHandler DellItemClick
        {
            // Uses the same single-row, non-system rule as EditItemClick.
            get
            {
                if (dtg_lista.SelectedRows.Count == 1 && !(bool)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_czy_system.Index].Value)
                    return delegate { this.usun(dtg_lista.SelectedRows[0]); };
                return null;
            }
    }
        public override System.EventHandler SelectItemClick
        {
            get
            {
                // Offered only when _wybor is set and exactly one row is selected; system rows may
                // be selected.
                if(_wybor && dtg_lista.SelectedRows.Count==1)
                    return delegate { this.wybierz(dtg_lista.SelectedRows[0]); };
                return null;
            }
        }

        /// <summary>
        /// Stores the chosen id and closes with DialogResult.OK so a caller showing the form as a
        /// dialog can read Selected_rodzaj_id.
        /// </summary>
        private void wybierz(DataGridViewRow row)
        {
            _selected_rodzaj_id = (long)row.Cells[this.dtg_lista_wdrdok_id.Index].Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void Edytuj(DataGridViewRow row)
        {
            // A null row leaves docid at 0. Editing passes (id, 0) to frm_wdrdok_edit, whereas the
            // Kopiuj menu item passes (0, id).
            long docid=0;
            if (row != null)
                docid = (long)row.Cells[this.dtg_lista_wdrdok_id.Index].Value;
            
            frm_wdrdok_edit okno = App.OknoGlowne.ShowMdiChildForm(new frm_wdrdok_edit(docid,0), this);
            // Removing before adding means repeated calls never attach the handler twice to the
            // same window.
            okno.FormClosed -= new FormClosedEventHandler(oknoEdit_FormClosed);
            okno.FormClosed += new FormClosedEventHandler(oknoEdit_FormClosed);

            // The list stays disabled until oknoEdit_FormClosed re-enables it.
            this.Enabled = false;
        }
        private void oknoEdit_FormClosed(object ss, FormClosedEventArgs ee)
        {
            // Re-enabled first so the list becomes usable again even when the editor was
            // cancelled.
            this.Enabled = true;
            frm_wdrdok_edit okno = ss as frm_wdrdok_edit;


            // Only an OK result triggers a reload, and only of the editor's Wdrdok_id record; the
            // IsDisposed check avoids touching a list that was already closed.
            if (!this.IsDisposed && okno != null && okno.DialogResult == DialogResult.OK)
            {
                dtg_lista_load(okno.Wdrdok_id);
            }
        }
        private void usun(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć wydruk  " + row.Cells[this.dtg_lista_nazwa.Index].Value + " ? ",
                                "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction SQLTransaction = null;
                try
                {
                    short Wynik = 0;
                    string Info = "";

                    SQLTransaction = App.SQLConnection.BeginTransaction();
                    
                    // The procedure reports back through Wynik and Info: any Info text is shown to
                    // the user, and a Wynik below -100 counts as failure and switches the icon to
                    // Stop.
                    SQL.WdrDok.pWdrDok_del(App.SQLConnection, SQLTransaction,
                        (long)row.Cells[this.dtg_lista_wdrdok_id.Index].Value,
                        (string)row.Cells[this.dtg_lista_nazwa.Index].Value,
                        PS_Usr.Nazwa, ref Wynik, ref Info);
                    if (!string.IsNullOrEmpty(Info))
                        MessageBox.Show(this, Info, this.Text, MessageBoxButtons.OK, (Wynik < -100 ? MessageBoxIcon.Stop : MessageBoxIcon.Information));
                    else if (Wynik < -100)
                        MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !",
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Example: Wynik -101 rolls back, while -100 or 0 commits even if Info carried
                    // a message.
                    if (Wynik < -100)
                    {
                        SQLTransaction.Rollback();
                    }
                    else
                        SQLTransaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback errors are swallowed so the user sees the original exception
                    // message.
                    if (SQLTransaction != null) try { SQLTransaction.Rollback(); }
                        catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + ex.Message + "]",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Runs after both success and failure, so the grid row is refreshed against the
                // database state left by the commit or rollback.
                dtg_lista_load((long)row.Cells[this.dtg_lista_wdrdok_id.Index].Value);
            }
        }
        public frm_wdrdok_lista()
        {
            InitializeComponent();
            // With auto-generation off, only the designer columns appear, matched to result
            // columns by DataPropertyName.
            dtg_lista.AutoGenerateColumns = false;
        }

        private void frm_wdrdok_lista_Shown(object sender, EventArgs e)
        {
            // DoEvents lets the form finish painting before the blocking database load; passing 0
            // binds the full list.
            Application.DoEvents();
            dtg_lista_load(0);
            this.OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Combines both filter boxes into one BindingSource filter expression. Any error, such as
        /// DataSource not yet being a BindingSource, is swallowed and the grid keeps its previous
        /// filter.
        /// </summary>
        private void FilterChanged(object sender, EventArgs e)
        {
            try
            {
                (dtg_lista.DataSource as System.Windows.Forms.BindingSource).Filter =
                    GridFiltrTextBox.ComputeFilter(new IGridFiltrControl[]
					{
						 filtr_nazwa
						,filtr_typ
					});
            }
            catch
            {
            }
        }

        private void dtg_lista_load(long wdrdok_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dane = SQL.WdrDok.pWdrDok_lst(App.SQLConnection, wdrdok_id, false);
                // Zero replaces the binding with a fresh BindingSource; any other id updates only
                // that record in the existing grid data.
                if (wdrdok_id == 0)
                    dtg_lista.DataSource = new BindingSource(dane, null);
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_wdrdok_id, wdrdok_id, dane,true);
                    // Called by hand so the top menu state is recomputed after the row update.
                    dtg_lista_SelectionChanged(dtg_lista, null);
                }
                // Reapplied after every load because a new BindingSource starts without the filter
                // text.
                FilterChanged(null, null);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset on both paths so a failed query does not leave the wait
                // cursor showing.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo info = dtg_lista.HitTest(e.X, e.Y);
                // Right-click selects the row under the cursor; clicking outside any row leaves
                // nothing selected, so the row-based items below are left out.
                dtg_lista.ClearSelection();
                if (info.RowIndex >= 0)
                    dtg_lista.Rows[info.RowIndex].Selected = true;

                System.Windows.Forms.ContextMenuStrip menuItems = new System.Windows.Forms.ContextMenuStrip();

                // Each action item is added only when its handler property is non-null, so the
                // menu matches the toolbar rules.
                if (AddItemClick != null)
                    menuItems.Items.Add("Dodaj", Images.Create, AddItemClick);
                if (EditItemClick != null)
                    menuItems.Items.Add("Edytuj", Images.Edit, EditItemClick);
                if (DellItemClick != null)
                    menuItems.Items.Add("Usuń", Images.Del, DellItemClick);
                if (SelectItemClick != null)
                    menuItems.Items.Add("Wybierz", Images.Select, SelectItemClick);

                   if (dtg_lista.SelectedRows.Count == 1)
                   {
                       // Copy opens the editor with the selected id as its second argument and
                       // reuses the same disable and reload flow as Edytuj.
                       menuItems.Items.Add("Kopiuj", Images.Copy, delegate(object ss, EventArgs ee)
                       {
                           frm_wdrdok_edit okno = App.OknoGlowne.ShowMdiChildForm(new frm_wdrdok_edit(0,(long)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_wdrdok_id.Index].Value), this);
                           okno.FormClosed -= new FormClosedEventHandler(oknoEdit_FormClosed);
                           okno.FormClosed += new FormClosedEventHandler(oknoEdit_FormClosed);

                           this.Enabled = false; 
                       });
                   }
                   if (dtg_lista.SelectedRows.Count == 1)
                   {
                       menuItems.Items.Add("Zapisz do pliku", Resources.Download, delegate(object ss, EventArgs ee)
                        {
                            DataTable DaneSerywsowe = null;
                            try
                            {
                                // Passes true, unlike the grid load, and expects exactly one row
                                // carrying nazwa and raport; any other count or any error ends
                                // with a generic message and no file dialog.
                                DaneSerywsowe = SQL.WdrDok.pWdrDok_lst(App.SQLConnection,
                                    (long)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_wdrdok_id.Index].Value,true);
                                if(DaneSerywsowe.Rows.Count!=1)
                                    throw new ArgumentOutOfRangeException("Procedura zwróciła nieprawidłową liczbę danych -"+DaneSerywsowe.Rows.Count);
                            }
                            catch
                            {
                                MessageBox.Show(this, "Nieznany błąd zapisu.", "Błąd");
                                return;
                            }

                            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                            saveFileDialog1.Filter = @"Plik xml xml|*.xml";
                            saveFileDialog1.FileName = DaneSerywsowe.Rows[0]["nazwa"].ToString();
                            // With OverwritePrompt off and FileMode.Create, an existing file of
                            // that name is replaced without asking.
                            saveFileDialog1.OverwritePrompt = false;
                            saveFileDialog1.Title = "Save file";

                            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                            {
                                try
                                {
                                    FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
                                    StreamWriter s = new StreamWriter(fs);
                                    // The raport text is written as-is through a StreamWriter,
                                    // which uses UTF-8 by default; closing the writer also closes
                                    // the underlying stream.
                                    s.Write(DaneSerywsowe.Rows[0]["raport"].ToString());
                                    s.Close();
                                    fs.Close();

                                }
                                catch
                                {
                                    MessageBox.Show(this, "Nieznany błąd zapisu.", "Błąd");
                                }
                            }
                        });
                   }

                   if (dtg_lista.SelectedRows.Count == 1)
                   {
                       menuItems.Items.Add("Import z pliku", Images.Upload, delegate(object ss, EventArgs ee)
                       {
                           // System printouts need an explicit Yes; the second button (No) is the
                           // default, so pressing Enter cancels.
                           if (((bool)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_czy_system.Index].Value) && 
                               MessageBox.Show(this,"Wybrany raport jest wydrukiem systemowym !"+Environment.NewLine +"Aktualizacja systemu może go nadpisać !"+Environment.NewLine+"Zalecane jest utworzenie raportu użytkownika."+ Environment.NewLine + Environment.NewLine + "Czy chcesz kontunować i nadpisać raport systemowy ?",
                               "Import z pliku", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                             return;

                           try
                           {
                               string Nazwa = "";
                               using (OpenFileDialog xmlOpenFileDialog = new OpenFileDialog())
                               {
                                   // Cancelling the file dialog returns before the cursor is
                                   // changed, so nothing needs resetting.
                                   if (xmlOpenFileDialog.ShowDialog() == DialogResult.OK)
                                       Nazwa = xmlOpenFileDialog.FileName; 
                                   else
                                        return;
                               }

                               this.Cursor = Cursors.WaitCursor;
                               using (SqlCommand sqlcommand = App.SQLConnection.CreateCommand())
                               {
                                   // The lines starting with -- are SQL comments; only the UPDATE
                                   // runs, replacing raport for the selected wdrdok_id with the
                                   // whole file text.
                                   sqlcommand.CommandText = @"
--DECLARE @PtrVar BINARY(16)

--SELECT @PtrVar = TEXTPTR(raport)
--FROM WdrDok
--WHERE wdrdok_id = @wdrdok_id

--WRITETEXT WdrDok.raport @ptrval @raport

UPDATE WdrDok
SET raport = @raport
WHERE wdrdok_id = @wdrdok_id";
                                   // The file is read whole as a string, with its encoding
                                   // detected by File.ReadAllText.
                                   sqlcommand.Parameters.AddWithValue("@raport", File.ReadAllText(Nazwa));
                                   sqlcommand.Parameters.AddWithValue("@wdrdok_id", dtg_lista.SelectedRows[0].Cells[this.dtg_lista_wdrdok_id.Index].Value);
                                   sqlcommand.ExecuteNonQuery();
                               }
                               this.Cursor = Cursors.Default;
                           }
                           catch (Exception ex)
                           {
                               this.Cursor = Cursors.Default;
                               MessageBox.Show(this, "Wystąpił nieoczekiwany bład podczas zapisu wydruku !\n" + ex.Message,
                                   "Zapis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           }
                       });
                   }

                // The menu is shown at the click point in grid coordinates, since e comes from the
                // grid's own MouseClick.
                menuItems.Show(dtg_lista, e.Location);
            }
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = dtg_lista.HitTest(e.X, e.Y);
            // Clicks outside any row, such as on headers or empty space, do nothing.
            if (info.RowIndex >= 0)
            {
                dtg_lista.ClearSelection();
                dtg_lista.Rows[info.RowIndex].Selected = true;
                // Select takes priority when _wybor is set; otherwise edit runs, and because edit
                // is null for system rows, double-clicking a system printout does nothing.
                if (_wybor && SelectItemClick != null)
                {
                     SelectItemClick(this,e);
                    return;
                }
                else
                    if (EditItemClick != null)
                    {
                        EditItemClick(this,e);
                        return;
                    }
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The shared row styling runs first. System rows then get blue text, and all others
            // get the grid's ForeColor set explicitly.
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            dtg_lista.Rows[e.RowIndex].DefaultCellStyle.ForeColor =
               ((bool)dtg_lista[dtg_lista_czy_system.Index, e.RowIndex].Value ? Color.Blue : dtg_lista.ForeColor);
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
        /// Column DataPropertyName values must match the result columns of pWdrDok_lst (wdrdok_id,
        /// typ_id, czy_system, nazwa, typ, plik), and the two filter boxes filter on nazwa and typ;
        /// four of the six columns are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_wdrdok_lista));
            this.dtg_lista = new RalberiaGrid();
            this.dtg_lista_wdrdok_id = new DataGridViewTextBoxColumn();
            this.dtg_lista_typ_id = new DataGridViewTextBoxColumn();
            this.dtg_lista_czy_system = new DataGridViewCheckBoxColumn();
            this.dtg_lista_nazwa = new DataGridViewTextBoxColumn();
            this.dtg_lista_typ = new DataGridViewTextBoxColumn();
            this.dtg_lista_plik = new DataGridViewTextBoxColumn();
            this.groupBox1 = new GroupBox();
            this.filtr_typ = new GridFiltrTextBox();
            this.filtr_nazwa = new GridFiltrTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            visualColors1.AppColor = SystemColors.Control;
            visualColors1.GridFirstRow = Color.Empty;
            visualColors1.GridSecondRow = Color.Beige;
            visualColors1.Nie_aktywny_kolor = Color.Black;
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
            this.dtg_lista.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 30;
            this.dtg_lista.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new DataGridViewColumn[] {
            this.dtg_lista_wdrdok_id,
            this.dtg_lista_typ_id,
            this.dtg_lista_czy_system,
            this.dtg_lista_nazwa,
            this.dtg_lista_typ,
            this.dtg_lista_plik});
            this.dtg_lista.DataBindings.Add(new Binding("BackgroundColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new Point(8, 35);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_lista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new Size(590, 561);
            this.dtg_lista.TabIndex = 3;
            this.dtg_lista.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.MouseClick += new MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_wdrdok_id
            // 
            this.dtg_lista_wdrdok_id.DataPropertyName = "wdrdok_id";
            this.dtg_lista_wdrdok_id.HeaderText = "wdrdok_id";
            this.dtg_lista_wdrdok_id.MaxInputLength = 10;
            this.dtg_lista_wdrdok_id.Name = "dtg_lista_wdrdok_id";
            this.dtg_lista_wdrdok_id.ReadOnly = true;
            this.dtg_lista_wdrdok_id.Visible = false;
            this.dtg_lista_wdrdok_id.Width = 40;
            // 
            // dtg_lista_typ_id
            // 
            this.dtg_lista_typ_id.DataPropertyName = "typ_id";
            this.dtg_lista_typ_id.HeaderText = "typ_id";
            this.dtg_lista_typ_id.Name = "dtg_lista_typ_id";
            this.dtg_lista_typ_id.ReadOnly = true;
            this.dtg_lista_typ_id.Visible = false;
            // 
            // dtg_lista_czy_system
            // 
            this.dtg_lista_czy_system.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_czy_system.DataPropertyName = "czy_system";
            this.dtg_lista_czy_system.HeaderText = "czy_system";
            this.dtg_lista_czy_system.Name = "dtg_lista_czy_system";
            this.dtg_lista_czy_system.ReadOnly = true;
            this.dtg_lista_czy_system.Visible = false;
            this.dtg_lista_czy_system.Width = 50;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.MaxInputLength = 40;
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            this.dtg_lista_nazwa.Resizable = DataGridViewTriState.False;
            this.dtg_lista_nazwa.Width = 280;
            // 
            // dtg_lista_typ
            // 
            this.dtg_lista_typ.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_typ.DataPropertyName = "typ";
            this.dtg_lista_typ.HeaderText = "Typ";
            this.dtg_lista_typ.MaxInputLength = 20;
            this.dtg_lista_typ.Name = "dtg_lista_typ";
            this.dtg_lista_typ.ReadOnly = true;
            this.dtg_lista_typ.Resizable = DataGridViewTriState.False;
            // 
            // dtg_lista_plik
            // 
            this.dtg_lista_plik.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_plik.DataPropertyName = "plik";
            this.dtg_lista_plik.HeaderText = "Plik";
            this.dtg_lista_plik.Name = "dtg_lista_plik";
            this.dtg_lista_plik.ReadOnly = true;
            this.dtg_lista_plik.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.dtg_lista);
            this.groupBox1.Controls.Add(this.filtr_typ);
            this.groupBox1.Controls.Add(this.filtr_nazwa);
            this.groupBox1.Location = new Point(5, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(606, 603);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // filtr_typ
            // 
            this.filtr_typ.BackColor = Color.White;
            this.filtr_typ.DataColumn = "typ";
            this.filtr_typ.Location = new Point(289, 14);
            this.filtr_typ.Name = "filtr_typ";
            this.filtr_typ.Size = new Size(309, 22);
            this.filtr_typ.TabIndex = 20;
            this.filtr_typ.FilterChange += new EventHandler(this.FilterChanged);
            // 
            // filtr_nazwa
            // 
            this.filtr_nazwa.BackColor = Color.White;
            this.filtr_nazwa.DataColumn = "nazwa";
            this.filtr_nazwa.Location = new Point(8, 14);
            this.filtr_nazwa.Name = "filtr_nazwa";
            this.filtr_nazwa.Size = new Size(282, 22);
            this.filtr_nazwa.TabIndex = 17;
            this.filtr_nazwa.FilterChange += new EventHandler(this.FilterChanged);
            // 
            // frm_wdrdok_lista
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            visualColors2.AppColor = SystemColors.Control;
            visualColors2.GridFirstRow = Color.Empty;
            visualColors2.GridSecondRow = Color.Beige;
            visualColors2.Nie_aktywny_kolor = Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new Size(616, 607);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new Binding("BackColor", visualColors2, "AppColor", true, DataSourceUpdateMode.Never));
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_wdrdok_lista";
            this.Rodzaj = BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Wydruki dokumentów";
            this.Shown += new EventHandler(this.frm_wdrdok_lista_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
