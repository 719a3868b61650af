/*
 * Shows the posting lines of one document or operation for a given posting object, with WN and MA
 * totals. On show, dtg_lista_load first runs a create procedure in its own committed transaction,
 * then fetches the list without a transaction and sums the amounts. When a position id is given,
 * the fetch also sets _czy_edit. The add, edit and delete getters return the form's own handlers
 * only when the object is DA and _czy_edit is true; otherwise they fall back to the base handlers.
 * Editing opens a child form, disables this one and reloads on close. Print passes the grid's
 * current sort to a report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;
using System.Data.SqlClient;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Formatka wyświetlająca listę dekretów do podglądu
    /// </summary>
    public class frm_dekret_lista : SytaVo.Controls.BaseForm
    {
        #region Pomocnicze

        /// <summary>
        /// id zapisanego dokumentu
        /// </summary>
        private long _doknag_id;
        /// <summary>
        /// id pozycji dokumentu, dla której sprawdzamy pp
        /// </summary>
        private long _dokpoz_id;
        /// <summary>
        /// operacja do sprawdzenia
        /// </summary>
        private long _operacja_id;
        /// <summary>
        /// obiekt dekretowania
        /// </summary>
        private Obiekt _obiekt;
        /// <summary>
        /// czy edytowac, czy tylko wyswietlal, (jesli brak tabeli tymaczasowej)
        /// </summary>
        private bool _czy_edit;
        #endregion
        #region Dodanie Edycja i usuwanie pozycji

        /// <summary>
        /// Wywolanie edycji dla przyciesku dodanie dokumentu
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                // _czy_edit starts false and is changed only by pFinDekretEdit_lst inside
                // dtg_lista_load, and only when _dokpoz_id is non-zero. Before the first load, or
                // for document-level lists, the base handler is returned.
                if (_obiekt == Obiekt.DA && this._czy_edit)
                {
                    return delegate(Object sender, EventArgs e)
                    {
                        // A null row puts dtg_lista_edit into add mode, where it borrows the
                        // dekret and plan ids from the grid's first row.
                        this.dtg_lista_edit(null);
                    }; 
                }
                else
                {
                    return base.AddItemClick; 
                }
            }
        }
        
        /// <summary>
        /// Wywolanie edycji
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                // The selection count is checked each time the getter is read, so zero or several
                // selected rows yield the base handler.
                if (_obiekt == Obiekt.DA && this.dtg_lista.SelectedRows.Count == 1 && this._czy_edit)
                {
                    return delegate(Object sender, EventArgs e)
                    {
                        // SelectedRows[0] is read when the delegate runs, not when the getter was
                        // evaluated.
                        this.dtg_lista_edit(this.dtg_lista.SelectedRows[0]);
                    };
                }
                else
                {
                    return base.EditItemClick;
                }
            }
        }

        /// <summary>
        /// Usuwanie zmian dekretu
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (_obiekt == Obiekt.DA && this.dtg_lista.SelectedRows.Count == 1 && this._czy_edit)
                {
                    return delegate(Object sender, EventArgs e)
                    {
                        // dtg_lista_dell does not read the row; the undo acts on the object,
                        // document and operation ids held by the form.
                        this.dtg_lista_dell(this.dtg_lista.SelectedRows[0]);
                    };
                }
                else
                {
                    return base.DellItemClick;
                }
            }
        }

        /// <summary>
        /// Wyswietlenie raportu, czyli dodanie widoku zewnetrznego
        /// </summary>
        public override EventHandler PrintItemClick
        {
            // Print is routed to ei for every object type and edit state.
            get { return new EventHandler(this.ei); }
        }
        #endregion

        #region KONSTRUKTORY
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="doknag_id">id dokumentu</param>
        /// <param name="dokpoz_id">id pozycji</param>
        /// <param name="operacja_id">id operacji</param>
        /// <param name="obiekt">obiekt dekretowania</param>
        public frm_dekret_lista(Int64 doknag_id, Int64 dokpoz_id, Int64 operacja_id, Obiekt obiekt)
        {
            // With automatic columns off, only the designer columns appear, bound through their
            // DataPropertyName. Extra result columns are ignored, and a missing one leaves its
            // cells empty.
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;

            this._doknag_id = doknag_id;
            this._dokpoz_id = dokpoz_id;
            this._operacja_id = operacja_id;
            this._obiekt = obiekt;

            // Replaces the designer placeholder texts until a row is selected and the totals are
            // computed.
            lbl_folder.Text = "";
            lbl_findoktyp.Text = "";
            lbl_plan_kont.Text = "";
            lbl_suma_ma.Text = "";
            lbl_suma_wn.Text = "";
        }
        #endregion

        #region OKNO START
        /// <summary>
        /// Zaladowanie pozycji
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pumps pending messages so the form can paint before the blocking database calls in
            // dtg_lista_load.
            Application.DoEvents();

            this.dtg_lista_load();
            // Raised after loading because _czy_edit, which gates the add, edit and delete
            // getters, is known only once the load has run.
            this.OnTopMenuItemsChanged();
        }
        #endregion

        #region dtg_lista

        #region dtg_lista_edit

        /// <summary>
        /// Edycja lub dodawanie dekretu
        /// </summary>
        /// <param name="row">wiersz do edycji, jeśli null - dodanie dekretu</param>
        private void dtg_lista_edit(DataGridViewRow row)
        {
            // In edit mode only id is set, from the row's dekret_id cell; in add mode only
            // dekret_id is set, from the first row. Example: adding when row 0 has dekret_id 15
            // and plan_id 3 passes (0, 15, 3); editing a row with dekret_id 20 and plan_id 3
            // passes (20, 0, 3).
            Int64 id = 0;
            Int64 dekret_id = 0;
            Int64 plan_id = 0;

            if (row != null)
            {
                // The unboxing casts require both cells to hold Int64; a DBNull or other numeric
                // type throws InvalidCastException.
                id = (Int64)row.Cells[this.dtg_lista_dekret_id.Index].Value;
                plan_id = (Int64)row.Cells[this.dtg_lista_plan_id.Index].Value;
            }
            else
            {
                // With an empty grid in add mode, all three ids stay 0.
                if (this.dtg_lista.Rows.Count > 0)
                {
                    dekret_id = (Int64)this.dtg_lista.Rows[0].Cells[this.dtg_lista_dekret_id.Index].Value;
                    plan_id = (Int64)this.dtg_lista.Rows[0].Cells[this.dtg_lista_plan_id.Index].Value;
                }
            }

            frm_dekret_edit frm = new frm_dekret_edit(id, dekret_id, plan_id, _obiekt, this._doknag_id, this._dokpoz_id, this._operacja_id); ;
            // On close, the handler re-enables this form and reloads the list, unless this form
            // has been disposed in the meantime.
            App.OknoGlowne.ShowMdiChildForm<frm_dekret_edit>(frm, this).FormClosed += delegate(object sender, FormClosedEventArgs e)
            {
                this.Enabled = true;

                Form frm2 = sender as Form;
                if (!this.IsDisposed && frm2 != null)
                {
                    this.dtg_lista_load();
                }
            };
            // This form stays disabled until the child's FormClosed handler runs, so only one edit
            // window can be open from it at a time.
            this.Enabled = false;
        }
        #endregion

        #region dtg_lista_dell

        /// <summary>
        /// Usuwanie zmian dekretu
        /// </summary>
        /// <param name="row">wiersz do edycji</param>
        private void dtg_lista_dell(DataGridViewRow row)
        {
            // tran is declared outside try so the catch can roll back. If BeginTransaction itself
            // throws, tran is null and the resulting exception is swallowed by the empty catch.
            SqlTransaction tran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                tran = App.SQLConnection.BeginTransaction();
                string msg = "";
                // Any result of -100 or below is treated as failure. If the procedure never writes
                // result, the preset -255 also counts as failure.
                Int16 result = -255;
                // Argument order here is object, document, operation; the create call in
                // dtg_lista_load uses document, operation, object.
                FinDekret.pFinDekretEdit_undo(App.SQLConnection, tran, (Int64)_obiekt, _doknag_id, _operacja_id, ref result, ref msg);

                if (result <= -100)
                {
                    tran.Rollback();
                    this.Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania zmian dekretu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    tran.Commit();
                    this.Cursor = Cursors.Default;

                    // A non-empty message after a successful undo is shown as information, not as
                    // an error.
                    if (!String.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Reloading also reruns pFinDekretCreate, so the list is rebuilt after the
                    // undo.
                    this.dtg_lista_load();                    
                }
            }
            catch (Exception ex)
            {
                try
                {
                    tran.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;
                // Exceptions go to App.OnError with a description of the action, rather than a
                // local message box.
                App.OnError(this, "usuwania zmian dekretu", ex);
            }
        }
        #endregion

        /// <summary>
        /// sprawdza czy dekret jest uzupełniony, jeżeli nie tworzy go do podstawowego planu kont
        /// Ładuje liste kwot dla poszczególnych grup kont
        /// </summary>
        private void dtg_lista_load()
        {
            this.Cursor = Cursors.WaitCursor;

            SqlTransaction tran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The create step runs in its own transaction, committed or rolled back before the
                // list query, which runs with a null transaction.
                tran = App.SQLConnection.BeginTransaction();
                string msg = "";

                Int16 result = -255;
                FinDekret.pFinDekretCreate(App.SQLConnection, tran, _doknag_id, _operacja_id, (Int64)_obiekt, ref result, ref msg);

                // On a failure result the method does not return; after the message it still goes
                // on to load and total the list.
                if (result <= -100)
                {
                    tran.Rollback();
                    this.Cursor = Cursors.Default;
                    if (String.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia dekretu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    tran.Commit();
                    this.Cursor = Cursors.Default;

                    if (!String.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    tran.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas tworzenia dekretu !\n[" + ex.Message + "]" , "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After an exception the load is skipped, so the grid and totals keep their
                // previous contents.
                return;
            }

            try
            {
                DataTable dt = null;
                // A _dokpoz_id of 0 selects the document-level list, which leaves _czy_edit
                // untouched. Any other value uses the position-level list, which sets _czy_edit
                // and a status text through ref.
                if (_dokpoz_id == 0L)
                {
                    dt = FinDekret.pFinDekret_lst(App.SQLConnection, null, (Int64)_obiekt, _doknag_id, _dokpoz_id, _operacja_id);
                }
                else
                {
                    string status = "";
                    dt = FinDekret.pFinDekretEdit_lst(App.SQLConnection, null, 0, (Int64)_obiekt, _doknag_id, _dokpoz_id, _operacja_id, ref _czy_edit, ref status);

                    if (!String.IsNullOrEmpty(status))
                    {
                        // The group box caption changes only when the status text is non-empty;
                        // otherwise the previous caption stays.
                        this.groupBox1.Text = status;
                    }
                }

                dtg_lista.DataSource = dt;

                decimal ma = 0;
                decimal wn = 0;
                // A row's amount is added to MA when konto_ma is non-empty and to WN when konto_wn
                // is non-empty. A row with both accounts counts in both totals; one with neither
                // counts in none. Example: rows (WN "201", MA "", 100) and (WN "", MA "401", 40)
                // give WN 100.00 and MA 40.00.
                foreach (DataGridViewRow r in this.dtg_lista.Rows)
                {
                    // DBNull.ToString() yields an empty string, so a DBNull account counts as
                    // empty. A DBNull amount on a counted row fails the decimal cast and lands in
                    // the catch below.
                    if (!String.IsNullOrEmpty(r.Cells[dtg_lista_konto_ma.Index].Value.ToString()))
                    {
                        ma = ma + (decimal)r.Cells[dtg_lista_kwota.Index].Value;
                    }
                    if (!String.IsNullOrEmpty(r.Cells[dtg_lista_konto_wn.Index].Value.ToString()))
                    {
                        wn = wn + (decimal)r.Cells[dtg_lista_kwota.Index].Value;
                    }

                }
                // N2 uses the current culture's separators, the same format as the Kwota column.
                lbl_suma_ma.Text = ma.ToString("N2");
                lbl_suma_wn.Text = wn.ToString("N2");
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }

        /// <summary>
        /// Zaznaczenie pozycji w grid kontroli
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            // Notifies the menu first, since the edit and delete getters depend on how many rows
            // are selected.
            this.OnTopMenuItemsChanged();

            if (this.dtg_lista.SelectedRows.Count == 1)
            {
                // The footer shows the hidden folder, findoktyp and fin_plan columns of the single
                // selected row; zero or several selected rows clear it.
                lbl_folder.Text = this.dtg_lista.SelectedRows[0].Cells[dtg_lista_folder.Index].Value.ToString();
                lbl_findoktyp.Text = this.dtg_lista.SelectedRows[0].Cells[dtg_lista_findoktyp.Index].Value.ToString();
                lbl_plan_kont.Text = this.dtg_lista.SelectedRows[0].Cells[dtg_lista_fin_plan.Index].Value.ToString();
            }
            else
            {
                lbl_folder.Text = "";
                lbl_findoktyp.Text = "";
                lbl_plan_kont.Text = "";
            }
        }

        /// <summary>
        /// Pokaz menu z dodaj, zmien,usun
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // A single right click selects the row under the cursor and keeps an existing
            // multi-selection if that row is already in it. The context menu opens even when the
            // click is outside any row, where RowIndex is -1.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hi = this.dtg_lista.HitTest(e.X, e.Y);
                if (hi.RowIndex >= 0)
                {
                    if (!this.dtg_lista.Rows[hi.RowIndex].Selected)
                    {
                        this.dtg_lista.ClearSelection();
                    }
                    this.dtg_lista.Rows[hi.RowIndex].Selected = true;
                }

                this.ShowContextMenu(this.dtg_lista, e.Location);
            }
        }

        /// <summary>
        /// Edycja czy tez Podglad po 2xkllknieciu na wiersz
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hi = this.dtg_lista.HitTest(e.X, e.Y);
            if (hi.RowIndex >= 0)
            {
                // Narrowing the selection to exactly one row lets the edit getter's
                // SelectedRows.Count == 1 condition hold.
                this.dtg_lista.ClearSelection();
                this.dtg_lista.Rows[hi.RowIndex].Selected = true;

                //if efit
                if (this.EditItemClick != null)
                {
                    // EditItemClick is read here, not cached. It gives the form's edit only for DA
                    // with editing allowed and otherwise the base handler; preview runs only when
                    // that result is null.
                    this.EditItemClick(this, e);
                    return;
                }
                else
                {
                    //else preview
                    if (this.PreViewItemClick != null)
                    {
                        this.PreViewItemClick(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// kolorowanie wierszy w tabelce
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row colouring is delegated to the shared VisualSettings routine.
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion
        /// <summary>
        /// Wlasna metoda dysposable
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer created no container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dekret_lista));
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_plan_kont = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_findoktyp = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_folder = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_suma_ma = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_suma_wn = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtg_lista_identyfikator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_konto_wn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_konto_ma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_waluta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ksi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_dok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ope = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_pla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dekret_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_plan_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_folder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_findoktyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_fin_plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 30;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_identyfikator,
            this.dtg_lista_konto_wn,
            this.dtg_lista_konto_ma,
            this.dtg_lista_kwota,
            this.dtg_lista_ilosc,
            this.dtg_lista_waluta,
            this.dtg_lista_data_ksi,
            this.dtg_lista_data_dok,
            this.dtg_lista_data_ope,
            this.dtg_lista_data_pla,
            this.dtg_lista_opis,
            this.dtg_lista_dekret_id,
            this.dtg_lista_plan_id,
            this.dtg_lista_folder,
            this.dtg_lista_findoktyp,
            this.dtg_lista_fin_plan});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_lista.Location = new System.Drawing.Point(7, 15);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtg_lista.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.ShowEditingIcon = false;
            this.dtg_lista.Size = new System.Drawing.Size(968, 405);
            this.dtg_lista.TabIndex = 45;
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lbl_plan_kont);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lbl_findoktyp);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lbl_folder);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lbl_suma_ma);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbl_suma_wn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtg_lista);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(982, 454);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // lbl_plan_kont
            // 
            this.lbl_plan_kont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_plan_kont.AutoSize = true;
            this.lbl_plan_kont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_plan_kont.Location = new System.Drawing.Point(817, 429);
            this.lbl_plan_kont.Name = "lbl_plan_kont";
            this.lbl_plan_kont.Size = new System.Drawing.Size(41, 13);
            this.lbl_plan_kont.TabIndex = 55;
            this.lbl_plan_kont.Text = "label4";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(766, 429);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 54;
            this.label5.Text = "Plan kont";
            // 
            // lbl_findoktyp
            // 
            this.lbl_findoktyp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_findoktyp.AutoSize = true;
            this.lbl_findoktyp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_findoktyp.Location = new System.Drawing.Point(87, 437);
            this.lbl_findoktyp.Name = "lbl_findoktyp";
            this.lbl_findoktyp.Size = new System.Drawing.Size(41, 13);
            this.lbl_findoktyp.TabIndex = 53;
            this.lbl_findoktyp.Text = "label2";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 437);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "Typ dokumentu";
            // 
            // lbl_folder
            // 
            this.lbl_folder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_folder.AutoSize = true;
            this.lbl_folder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_folder.Location = new System.Drawing.Point(43, 423);
            this.lbl_folder.Name = "lbl_folder";
            this.lbl_folder.Size = new System.Drawing.Size(41, 13);
            this.lbl_folder.TabIndex = 51;
            this.lbl_folder.Text = "label2";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 423);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Folder";
            // 
            // lbl_suma_ma
            // 
            this.lbl_suma_ma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_suma_ma.AutoSize = true;
            this.lbl_suma_ma.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_suma_ma.Location = new System.Drawing.Point(429, 437);
            this.lbl_suma_ma.Name = "lbl_suma_ma";
            this.lbl_suma_ma.Size = new System.Drawing.Size(41, 13);
            this.lbl_suma_ma.TabIndex = 49;
            this.lbl_suma_ma.Text = "label4";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(378, 437);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "Suma MA";
            // 
            // lbl_suma_wn
            // 
            this.lbl_suma_wn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_suma_wn.AutoSize = true;
            this.lbl_suma_wn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_suma_wn.Location = new System.Drawing.Point(429, 423);
            this.lbl_suma_wn.Name = "lbl_suma_wn";
            this.lbl_suma_wn.Size = new System.Drawing.Size(41, 13);
            this.lbl_suma_wn.TabIndex = 47;
            this.lbl_suma_wn.Text = "label2";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(376, 423);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Suma WN";
            // 
            // dtg_lista_identyfikator
            // 
            this.dtg_lista_identyfikator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_identyfikator.DataPropertyName = "identyfikator";
            this.dtg_lista_identyfikator.FillWeight = 20F;
            this.dtg_lista_identyfikator.HeaderText = "Identyfikator";
            this.dtg_lista_identyfikator.MinimumWidth = 130;
            this.dtg_lista_identyfikator.Name = "dtg_lista_identyfikator";
            // 
            // dtg_lista_konto_wn
            // 
            this.dtg_lista_konto_wn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_konto_wn.DataPropertyName = "konto_wn";
            this.dtg_lista_konto_wn.FillWeight = 20F;
            this.dtg_lista_konto_wn.HeaderText = "Konto WN";
            this.dtg_lista_konto_wn.MinimumWidth = 130;
            this.dtg_lista_konto_wn.Name = "dtg_lista_konto_wn";
            // 
            // dtg_lista_konto_ma
            // 
            this.dtg_lista_konto_ma.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_konto_ma.DataPropertyName = "konto_ma";
            this.dtg_lista_konto_ma.FillWeight = 20F;
            this.dtg_lista_konto_ma.HeaderText = "Konto MA";
            this.dtg_lista_konto_ma.MinimumWidth = 130;
            this.dtg_lista_konto_ma.Name = "dtg_lista_konto_ma";
            // 
            // dtg_lista_kwota
            // 
            this.dtg_lista_kwota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_kwota.DataPropertyName = "kwota";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dtg_lista_kwota.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_kwota.FillWeight = 10F;
            this.dtg_lista_kwota.HeaderText = "Kwota";
            this.dtg_lista_kwota.MinimumWidth = 80;
            this.dtg_lista_kwota.Name = "dtg_lista_kwota";
            // 
            // dtg_lista_ilosc
            // 
            this.dtg_lista_ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_ilosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            this.dtg_lista_ilosc.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_ilosc.HeaderText = "Ilość";
            this.dtg_lista_ilosc.Name = "dtg_lista_ilosc";
            this.dtg_lista_ilosc.Width = 30;
            // 
            // dtg_lista_waluta
            // 
            this.dtg_lista_waluta.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_waluta.DataPropertyName = "waluta";
            this.dtg_lista_waluta.HeaderText = "Waluta";
            this.dtg_lista_waluta.Name = "dtg_lista_waluta";
            this.dtg_lista_waluta.Width = 45;
            // 
            // dtg_lista_data_ksi
            // 
            this.dtg_lista_data_ksi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_ksi.DataPropertyName = "data_ksi";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "d";
            this.dtg_lista_data_ksi.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_lista_data_ksi.HeaderText = "Data ksi.";
            this.dtg_lista_data_ksi.Name = "dtg_lista_data_ksi";
            this.dtg_lista_data_ksi.Width = 75;
            // 
            // dtg_lista_data_dok
            // 
            this.dtg_lista_data_dok.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_dok.DataPropertyName = "data_dok";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "d";
            this.dtg_lista_data_dok.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_lista_data_dok.HeaderText = "Data dok.";
            this.dtg_lista_data_dok.Name = "dtg_lista_data_dok";
            this.dtg_lista_data_dok.Width = 75;
            // 
            // dtg_lista_data_ope
            // 
            this.dtg_lista_data_ope.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_ope.DataPropertyName = "data_ope";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "d";
            this.dtg_lista_data_ope.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtg_lista_data_ope.HeaderText = "Data ope.";
            this.dtg_lista_data_ope.Name = "dtg_lista_data_ope";
            this.dtg_lista_data_ope.Width = 75;
            // 
            // dtg_lista_data_pla
            // 
            this.dtg_lista_data_pla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_pla.DataPropertyName = "data_pla";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "d";
            this.dtg_lista_data_pla.DefaultCellStyle = dataGridViewCellStyle8;
            this.dtg_lista_data_pla.HeaderText = "Data płat.";
            this.dtg_lista_data_pla.Name = "dtg_lista_data_pla";
            this.dtg_lista_data_pla.Width = 75;
            // 
            // dtg_lista_opis
            // 
            this.dtg_lista_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_opis.DataPropertyName = "opis";
            this.dtg_lista_opis.HeaderText = "Opis";
            this.dtg_lista_opis.Name = "dtg_lista_opis";
            // 
            // dtg_lista_dekret_id
            // 
            this.dtg_lista_dekret_id.DataPropertyName = "dekret_id";
            this.dtg_lista_dekret_id.HeaderText = "dekret_id";
            this.dtg_lista_dekret_id.Name = "dtg_lista_dekret_id";
            this.dtg_lista_dekret_id.Visible = false;
            // 
            // dtg_lista_plan_id
            // 
            this.dtg_lista_plan_id.DataPropertyName = "plan_id";
            this.dtg_lista_plan_id.HeaderText = "plan_id";
            this.dtg_lista_plan_id.Name = "dtg_lista_plan_id";
            this.dtg_lista_plan_id.Visible = false;
            // 
            // dtg_lista_folder
            // 
            this.dtg_lista_folder.DataPropertyName = "folder";
            this.dtg_lista_folder.HeaderText = "folder";
            this.dtg_lista_folder.Name = "dtg_lista_folder";
            this.dtg_lista_folder.Visible = false;
            // 
            // dtg_lista_findoktyp
            // 
            this.dtg_lista_findoktyp.DataPropertyName = "findoktyp";
            this.dtg_lista_findoktyp.HeaderText = "findoktyp";
            this.dtg_lista_findoktyp.Name = "dtg_lista_findoktyp";
            this.dtg_lista_findoktyp.Visible = false;
            // 
            // dtg_lista_fin_plan
            // 
            this.dtg_lista_fin_plan.DataPropertyName = "fin_plan";
            this.dtg_lista_fin_plan.HeaderText = "fin_plan";
            this.dtg_lista_fin_plan.Name = "dtg_lista_fin_plan";
            this.dtg_lista_fin_plan.Visible = false;
            // 
            // frm_dekret_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(994, 460);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dekret_lista";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Podgląd dekretu";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_suma_ma;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_suma_wn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_identyfikator;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto_wn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto_ma;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kwota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_ilosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_waluta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ksi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_dok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ope;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_pla;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_opis;
        /// <summary>
        /// The hidden dekret_id and plan_id columns are read by dtg_lista_edit, and folder,
        /// findoktyp and fin_plan by the selection handler. Their DataPropertyName values must
        /// match the procedures' result columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dekret_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_plan_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_folder;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_findoktyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_fin_plan;
        private System.Windows.Forms.Label lbl_findoktyp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_folder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_plan_kont;
        private System.Windows.Forms.Label label5;
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// wyświetlenie raportu dekretu z zachowaniem sortowania listy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ei(object sender, EventArgs e)
        {
            // "0" means unsorted. Otherwise the column is sent 1-based, with order "1" for
            // descending and "0" for any other direction. Example: sorting Kwota (index 3)
            // descending sends "4" and "1". The hidden columns come last, so they do not shift
            // visible indices.
            string sortColumn = "0";
            string sortOrder = "0";

            if (this.dtg_lista.SortedColumn != null)
            {
                sortColumn = (this.dtg_lista.SortedColumn.Index + 1).ToString();
                if (this.dtg_lista.Columns[this.dtg_lista.SortedColumn.Index].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending)
                {
                    sortOrder = "1";
                }
            }

            (new Items.Forms.WdrDekret(this, (int)_obiekt, this._doknag_id, this._dokpoz_id, this._operacja_id, sortColumn, sortOrder)).Show();
        }
    }
}
