/*
 * Provides a Windows Forms dialog for designing a built-in report on top of a chosen data source.
 * The report can be a matrix (row names, column names and one numeric data field), a list of
 * columns with widths, or an external report with no layout. When shown, the dialog fills the
 * source combo box, clears the temporary reports saved under id 0 and, for an existing report,
 * restores its saved layout. Choosing a source runs its SQL and turns each result column into a
 * draggable button; dropping those buttons on the grid builds the layout, and blokuj_flp keeps the
 * button states in step with what the grid already uses. Saving turns the grid into comma-joined
 * name lists plus generated report XML and writes them through WdrRapDef.pWdrRapXML, while preview
 * saves the same data under id 0, runs it and deletes it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.WdrRap;
using SytaVo.Controls;
using System.Drawing;

namespace SytaVo.RaportDesign
{
    /// <summary>
    /// Dialog state lives in the fields below and in the grid itself: dtg holds the layout, flp
    /// holds one button per source column, and _typ decides how every handler reads and writes
    /// them. ExpRap_id is 0 for a new report and the database id of the report otherwise.
    /// </summary>
    public class frm_wdrrap_edit : FormList
    {
        //dodanie/poprawa raportu
        public long ExpRap_id { get; private set; }
        WdrRapDef _rapdef_zdrodlo;//obiekt z definicja raportu zrodlowego
        DataTable _zrodlo_table;//tablica danych pochodzących ze zrodla raportu
        /// <summary>
        /// Name of the source column used as the matrix data field; every value cell to the right
        /// of the row-name column shows it. Empty means none is chosen, and blokuj_flp resets it to
        /// empty when no grid header or row-0 cell uses it. For a matrix, zapisz stores it in the
        /// widths slot, which is why ladujDane reads it back from listaD.
        /// </summary>
        string _listaDanych;
        /// <summary>
        /// One column instance reused as column 0 in Matrix mode; its cells hold the row names.
        /// Handlers compare against this reference or its Index to tell the row-name column from
        /// the value columns, and a header double-click never removes it.
        /// </summary>
        DataGridViewTextBoxColumn _matrix_empty_column;

        /// <summary>
        /// Report layout kind; it starts as List and is changed only through setTyp. Every switch
        /// in the form branches on it.
        /// </summary>
        WdrRapDefTyp _typ = WdrRapDefTyp.List;
        /// <summary>
        /// SQL of the selected source after macro substitution, used to fetch the source columns.
        /// </summary>
        string _exe_sql = "";

        /// <summary>
        /// Only prepares fields and the title; nothing is read from the database until OnShown.
        /// </summary>
        public frm_wdrrap_edit(long exprap_id)
        {
            InitializeComponent();
            this.ExpRap_id = exprap_id;
            this._zrodlo_table = new DataTable();
            this._zrodlo_table.TableName = "DT";//nazwa tabeli wstawiona do ds jako indeks
            this._listaDanych = "";
            this._matrix_empty_column = new DataGridViewTextBoxColumn();
            this._matrix_empty_column.HeaderText = "";

            // An id of 0 means a new report; any other value is an existing record that ladujDane
            // loads later.
            if (this.ExpRap_id == 0)
            {
                this.Text = "Nowy raport wbudowany";
            }
            else
            {
                this.Text = "Edycja raportu wbudowanego";
            }
        }

        /// <summary>
        /// Loading runs here rather than in the constructor, so the form is already visible;
        /// DoEvents lets it paint before the database calls hold the UI thread.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            cmb_zrodlo_load();
            // Runs before the report is loaded, so records left under id 0, the id podglad saves
            // previews under, are gone before editing starts.
            ClearTemporaryReports();//Usuniecie wszystkich raportow ktore maja ExpRap rowne 0

            // Only an existing report has a layout to restore; a new one starts empty with the
            // List type.
            if (ExpRap_id > 0)
            {
                ladujDane();
            }
        }

        /// <summary>
        /// Fills cmb_zrodlo with the sources returned for the current user. The change handler is
        /// detached while DataSource and the members are set, so binding the list does not run
        /// cmb_zrodlo_select and its query for the first item.
        /// </summary>
        public void cmb_zrodlo_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                List<WdrRapDef> zrodla = WdrRapDef.Parse(WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, 0, 1, PS_Usr.UsrId).CreateDataReader());
                cmb_zrodlo.SelectedValueChanged -= cmb_zrodlo_SelectedValueChanged;
                cmb_zrodlo.DataSource = zrodla;
                cmb_zrodlo.DisplayMember = "nazwa";
                cmb_zrodlo.ValueMember = "rapdef_id";
                cmb_zrodlo.SelectedValueChanged += cmb_zrodlo_SelectedValueChanged;
            }
            catch (Exception ex) { this.Cursor = Cursors.Default; App.OnError(this, "pobiernia źródeł", ex); }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The handler casts SelectedValue to long, so it depends on ValueMember being set to
        /// rapdef_id before the handler is reattached.
        /// </summary>
        void cmb_zrodlo_SelectedValueChanged(object sender, EventArgs e) { this.cmb_zrodlo_select((long)cmb_zrodlo.SelectedValue); }
        /// <summary>
        /// Rebuilds the designer for one source. It wipes the button panel and the grid, keeps the
        /// row-name column in Matrix mode and resets the data field. Except for External reports,
        /// it then runs the source query and creates one button per result column. ladujDane calls
        /// it directly with the stored source id, so the combo selection and the buttons match the
        /// saved report before the layout is added.
        /// </summary>
        private void cmb_zrodlo_select(long rapdef_id)
        {
            try
            {
                #region
                cmb_zrodlo.SelectedValue = rapdef_id; //logika zrodla wybieranego rowniez po zaladowaniu danych raportu do formatki - nie mozna wyzej wywolac tego kodu, nie doda sie wtedy nazwa z formatki do listy elementow
                flp.Controls.Clear();//czyszczenie projektu raportu
                dtg.Rows.Clear();//czyszczenie projektu raportu
                dtg.Columns.Clear();//czyszczenie projektu raportu
                // Columns.Clear removed the row-name column, so Matrix mode puts the same instance
                // back at index 0.
                if (this._typ == WdrRapDefTyp.Matrix) { dtg.Columns.Add(_matrix_empty_column); }//pierwsza kolumna dla typu Matrix
                _listaDanych = "";
                #endregion
                // A missing selection, or one that is not a WdrRapDef, leaves no source, and
                // zapisz later rejects that.
                if (cmb_zrodlo.SelectedItem is WdrRapDef) { this._rapdef_zdrodlo = (WdrRapDef)cmb_zrodlo.SelectedItem; }
                else { this._rapdef_zdrodlo = null; return; }
                // External reports have no designer layout, so no data is fetched and no buttons
                // are made.
                if (_typ == WdrRapDefTyp.External) { return; }//raport zewnętrzny
                this.Cursor = Cursors.WaitCursor;
                this._exe_sql = this._rapdef_zdrodlo.Exe_sql;
                _exe_sql = Funkcje.f_wdrprc(App.SQLConnection, null, ref _exe_sql);//zamiana danych zawartych w makrach []                
                var msg = "";
                // GetData gets the source id, the substituted SQL and the source's filter flag.
                // Here only the table's columns are used, to make buttons; zapisz later hands the
                // table itself to the report generators.
                _zrodlo_table = frm_wdrrap_lista.GetData(this, _rapdef_zdrodlo.RapDef_id, this._exe_sql, _rapdef_zdrodlo.Czy_filtr, ref msg);//wypełnienie tablicy danych
                // A null result leaves the panel empty and _zrodlo_table null.
                if (_zrodlo_table == null) { return; }

                foreach (DataColumn dc in _zrodlo_table.Columns)
                {
                    dodaj_przyciski(dc.ColumnName);//dodanie przycisków do formatki                    
                }
                // Right after a source change the grid holds no names, so every new button stays
                // enabled.
                blokuj_flp();
            }
            catch (Exception ee)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas wybierania źródła !\n[" + ee.Message + "]", "Raport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;
        }



        /// <summary>
        /// Dodawanie przycisków dla elementów źródłowych raportu
        /// </summary>
        /// <param name="s">Nazwa kolumny</param>
        private void dodaj_przyciski(string s)
        {
            // Each button is a drag source carrying its text, the column name, which dtg_DragDrop
            // uses as a column or row name.
            Button b = new Button();
            // Leaves 25 pixels of the panel width free, so each button takes a line of its own in
            // the flow layout.
            b.Width = flp.Width - 25;
            b.Height = 23;
            b.FlatStyle = FlatStyle.Flat;//do usuniecia ramek przycisków            
            b.FlatAppearance.BorderColor = Color.White;
            b.BackColor = Color.White;
            b.ForeColor = Color.Black;
            b.TextAlign = ContentAlignment.BottomLeft;
            b.Margin = new Padding(0, 0, 0, 0);
            b.Text = s;
            b.MouseDown += new MouseEventHandler(b_MouseDown);
            b.MouseDoubleClick += new MouseEventHandler(b_MouseDoubleClick);
            flp.Controls.Add(b);
        }

        /// <summary>
        /// Rozpoczecie przenoszenia do safireka
        /// </summary>        
        private void b_MouseDown(object sender, MouseEventArgs e)
        {
            // DoDragDrop does not return until the drag ends, so even a plain click starts and
            // finishes a drag that carries the column name.
            Button btn = sender as Button;
            if (btn != null) { btn.DoDragDrop(btn.Text, DragDropEffects.Move); }
            // The second press of a double click is passed on explicitly to the double-click
            // handler.
            if (e.Clicks == 2) { b_MouseDoubleClick(sender, e); }
        }

        /// <summary>
        /// Dodawanie przycisku dla Suma i Policz tylko dla matrixa
        /// </summary>  
        private void b_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Picks the clicked column as the matrix data field and writes it into every value
            // cell, then refreshes the button states.
            Button btn = sender as Button;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Every source column is checked, but only the one whose name matches the button
                // can fail the numeric-type test. For example, a matching Int32 column passes,
                // while a matching String column shows the message and leaves _listaDanych
                // unchanged.
                foreach (DataColumn elem in _zrodlo_table.Columns)
                {
                    if (btn.Text == elem.ColumnName && //znalezienie elementu w zrodle - WLASCIWE SPRAWDZENIE KTORYCH TYPOW ELEMENTOW MOZNA SUMOWAC
                        elem.DataType != typeof(System.SByte)
                        && elem.DataType != typeof(System.Byte)
                        && elem.DataType != typeof(System.Int16)
                        && elem.DataType != typeof(System.UInt16)
                        && elem.DataType != typeof(System.Int32)
                        && elem.DataType != typeof(System.UInt32)
                        && elem.DataType != typeof(System.Int64)
                        && elem.DataType != typeof(System.UInt64)
                        && elem.DataType != typeof(System.Single)
                        && elem.DataType != typeof(System.Double)
                        && elem.DataType != typeof(System.IntPtr)
                        && elem.DataType != typeof(System.UIntPtr)
                        && elem.DataType != typeof(System.Decimal))
                    {
                        MessageBox.Show(this, "Dana musi być liczbą.", "Błąd.");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    this.Cursor = Cursors.Default;
                }
                // The data field is stored before the grid is filled. blokuj_flp below clears it
                // again if no grid cell ends up holding it, which happens when the grid has no
                // rows or no value columns yet.
                _listaDanych = btn.Text;

                // Walks the rows bottom up and the columns from the last one down to index 1. For
                // example, 2 rows and 3 columns write cells [1,2], [1,1], [0,2] and [0,1] and
                // leave the row names in column 0.
                for (int i = dtg.Rows.Count; i > 0; i--)
                {
                    for (int j = dtg.Columns.Count; j != 1; j--)
                    {
                        dtg.Rows[i - 1].Cells[j - 1].Value = _listaDanych;
                    }
                }
                blokuj_flp();//do wypelniania tabeli z przyciskow
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas dodawania danej !\n[" + ex.Message + "]", "Raport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;
        }



        /// <summary>
        /// Wypelnienie menu danymi z bazy
        /// </summary> 
        private void ladujDane()
        {
            try
            {
                // Reads the saved report by ExpRap_id. Only the first row is used, so an id that
                // returns no rows throws into the catch below.
                DataTable t = WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, this.ExpRap_id, -1, PS_Usr.UsrId);
                txt_nazwa.Text = t.Rows[0].Field<string>("nazwa");
                // The three lists are the comma-joined strings that zapisz writes. listaK holds
                // column names, listaW holds matrix row names with a trailing comma, and listaD
                // holds column widths for a list or the data field name for a matrix.
                string[] nazwyK = t.Rows[0].Field<string>("listaK").Split(',');
                string[] nazwyW = t.Rows[0].Field<string>("listaW").Split(',');
                string[] listy = t.Rows[0].Field<string>("listaD").Split(',');

                chb_suma_kolumn.Checked = t.Rows[0].Field<bool>("sumKolumn");
                chb_suma_wierszy.Checked = t.Rows[0].Field<bool>("sumWierszy");
                // The editable flag decides whether any part of the design can be changed; when it
                // is false, name, source, layout and the sum options are all disabled.
                bool czyE = t.Rows[0].Field<bool>("czy_edit");
                chb_czy_edit.Checked = czyE;
                groupBox2.Enabled = czyE;
                grb_projekt.Enabled = czyE;
                chb_suma_kolumn.Enabled = czyE;
                chb_suma_wierszy.Enabled = czyE;

                rb_pionowo.Checked = t.Rows[0].Field<bool>("czy_pionowo");
                rb_poziomo.Checked = !(t.Rows[0].Field<bool>("czy_pionowo"));

                //ustawianie odpowiedniego typu raportu
                this.setTyp((WdrRapDefTyp)t.Rows[0].Field<int>("typ"));


                //wybranie źródła raportu
                cmb_zrodlo.SelectedValueChanged -= cmb_zrodlo_SelectedValueChanged;
                // setTyp runs first, so cmb_zrodlo_select sees the final _typ: it re-adds the
                // row-name column for a Matrix and skips the query for External. The handler is
                // detached around this call because cmb_zrodlo_select sets SelectedValue itself.
                cmb_zrodlo_select(t.Rows[0].Field<Int64>("rapdef_id_nad"));
                cmb_zrodlo.SelectedValueChanged += cmb_zrodlo_SelectedValueChanged;

                // Shared by the matrix row loop and the list width loop; only one case runs, so it
                // always starts at 0.
                int j = 0;
                switch (_typ)
                {
                    #region ustawianie parametrow dla raportu Matrix
                    case WdrRapDefTyp.Matrix:
                        foreach (string s in nazwyK)
                        {
                            dtg.Columns.Add(s, s);
                        }
                        // Stops one short of the split length because the stored row list ends
                        // with a comma. For example, "A,B," splits into A, B and an empty string,
                        // which gives 2 rows.
                        while (j < nazwyW.Count() - 1)
                        {
                            dtg.Rows.Add(nazwyW[j]);
                            j++;
                        }
                        // For a matrix the first entry of listaD is the data field; uzupelnij then
                        // copies it into every value cell.
                        this._listaDanych = listy[0];
                        uzupelnij();
                        blokuj_flp();
                        break;
                    #endregion

                    #region ustawianie parametrow dla raportu List
                    case WdrRapDefTyp.List:
                        foreach (string nk in nazwyK)
                        {
                            dtg.Columns.Add(nk, nk);
                        }

                        // Widths match columns by position, and a value that fails to parse or is
                        // 0 falls back to 80. For example, "120,,90" gives 120, 80 and 90.
                        foreach (string sszer in listy)
                        {
                            int w;
                            Int32.TryParse(sszer, out w);
                            if (w == 0)
                            {
                                w = 80;
                            }
                            dtg.Columns[j].Width = w;
                            j++;
                        }

                        // A list layout uses a single grid row that repeats each column name;
                        // blokuj_flp reads that row when deciding which buttons to disable.
                        dtg.Rows.Add();
                        foreach(DataGridViewColumn elem in dtg.Columns)
                        dtg.Rows[0].Cells[elem.Index].Value = elem.Name;

                        this._listaDanych = listy[0];

                        blokuj_flp();
                        break;
                    #endregion

                    #region ustawienia oraz ladowanie raportu podpietego pod system
                    // External reports have no layout, so the design and type boxes are hidden and
                    // the form shrinks by their size.
                    case WdrRapDefTyp.External:
                        grb_projekt.Visible = false;
                        grb_typ.Visible = false;
                        this.Height = this.Height - grb_projekt.Height;
                        this.Width = this.Width - grb_typ.Width;
                        break;
                        #endregion
                }
                // Final refresh so the buttons reflect the restored columns and rows.
                blokuj_flp();
            }
            catch (Exception ex) { MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }


        /// <summary>
        /// Only the radio button that becomes checked acts; the one being unchecked also raises
        /// CheckedChanged and is ignored.
        /// </summary>
        private void rb_lista_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_lista.Checked) { setTyp(WdrRapDefTyp.List); }
        }

        private void rb_matrix_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_matrix.Checked) { setTyp(WdrRapDefTyp.Matrix); }
        }

        /// <summary>
        /// Wybor typu raportu 
        /// </summary> 
        private void setTyp(WdrRapDefTyp typ)
        {
            // Changing the type always empties the grid, so any layout built so far is dropped;
            // the buttons keep their states until blokuj_flp next runs.
            this._typ = typ;
            switch (this._typ)
            {
                case WdrRapDefTyp.List:
                    // If the button was not yet checked, this raises rb_lista_CheckedChanged,
                    // which re-enters setTyp with the same type. The nested call clears the same
                    // state, so the result does not change.
                    this.rb_lista.Checked = true;
                    // Row sums apply only to matrices, and column widths can be resized only in a
                    // list, where zapisz saves them.
                    chb_suma_wierszy.Enabled = false;
                    dtg.AllowUserToResizeColumns = true;
                    dtg.Rows.Clear();
                    dtg.Columns.Clear();
                    break;
                case WdrRapDefTyp.Matrix:
                    this.rb_matrix.Checked = true;
                    chb_suma_wierszy.Enabled = true;
                    dtg.AllowUserToResizeColumns = false;
                    dtg.Rows.Clear();
                    dtg.Columns.Clear();
                    dtg.Columns.Add(_matrix_empty_column);
                    break;
                // External and any other value only store _typ and leave the controls as they are.
                default: break;
            }
        }



        /// <summary>
        /// Usunięcie wszystkich raportow TMP z wybranej listy
        /// </summary> 
        private void ClearTemporaryReports()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string msgInfo = "";
                // iss and msgInfo receive status values from the delete call but are never read;
                // failures show only as exceptions handled below.
                short iss = -255;
                WdrRapDef.pWdrRapDef_del(App.SQLConnection, null, 0, 0, ref iss, ref msgInfo);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex) { this.Cursor = Cursors.Default; App.OnError(this, "czyszczenia bazy", ex); }
        }


        /// <summary>
        /// Usuwanie kolumny
        /// </summary> 
        private void dtg_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The row-name column is found by reference and never removed. After a value column is
            // removed, blokuj_flp re-enables its button.
            if (dtg.Columns[e.ColumnIndex] != _matrix_empty_column) { dtg.Columns.Remove(dtg.Columns[e.ColumnIndex]); blokuj_flp(); }
        }


        /// <summary>
        /// Usuwanie dwuklikniecia komorki
        /// </summary> 
        private void dtg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only matrix body cells react; RowIndex is -1 for header clicks.
            if (_typ == WdrRapDefTyp.Matrix && e.RowIndex >= 0)
            {
                // Double-clicking a row name removes that row, while double-clicking a value cell
                // clears the data field from every value cell.
                if (e.ColumnIndex == _matrix_empty_column.Index)
                {
                    dtg.Rows.RemoveAt(dtg.Rows[e.RowIndex].Index);
                }
                else
                {
                    this._listaDanych = "";
                    uzupelnij();
                }
                blokuj_flp();
            }
        }




        #region drag & drop
        /// <summary>
        /// Accepts only string payloads, which is what the column buttons send.
        /// </summary>
        private void dtg_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else { e.Effect = DragDropEffects.None; }
        }



        /// <summary>
        /// Dodawanie przyciskow do safireka
        /// </summary> 
        private void dtg_DragDrop(object sender, DragEventArgs e)
        {
            // The payload is the source column name, used below as a column header or a row name.
            String s = e.Data.GetData(typeof(string)).ToString();
            switch (_typ)
            {
                case WdrRapDefTyp.Matrix:
                    if (e.Data.GetDataPresent(typeof(string)))
                    {
                        // Drop coordinates are in screen space and are converted to grid client
                        // space before the hit test.
                        Point p = dtg.PointToClient(new Point(e.X, e.Y));
                        DataGridView.HitTestInfo ht = dtg.HitTest(p.X, p.Y); //test na miejsce
                        // A drop on a header adds a value column, and a drop on a cell or on empty
                        // grid area adds a row named in the row-name column. Other hit types add
                        // nothing.
                        if (ht.Type == DataGridViewHitTestType.ColumnHeader) //przerzucenie na naglowek
                        {
                            dtg.Columns.Add(s, s);
                        }
                        else if (ht.Type == DataGridViewHitTestType.None
                            || ht.Type == DataGridViewHitTestType.Cell) //na komorki
                        {
                            dtg.Rows[dtg.Rows.Add()].Cells[_matrix_empty_column.Index].Value = s;
                        }
                        blokuj_flp();
                        // Writes the current data field into all value cells, including those of
                        // the new row or column.
                        this.uzupelnij();
                    }
                    break;
                case WdrRapDefTyp.List:
                        // In a list every drop appends a column wherever it lands, and
                        // uzupelnijLista then writes the column name into row 0.
                        dtg.Columns.Add(s, s);
                        blokuj_flp();
                        this.uzupelnijLista(s);
                    break;

                    // External and any other type ignore drops.
                    default: return;
            }
        }

        /// <summary>
        /// Wypelnienie tabeli s statusem
        /// </summary>  
        public void uzupelnij()
        {
            // Writes _listaDanych into every cell to the right of the row-name column in every
            // row, so an empty data field blanks the value cells.
            for (int i = dtg.Rows.Count; i > 0; i--)
            {
                for (int j = dtg.Columns.Count - 1; j > this._matrix_empty_column.Index; j--)
                {
                    dtg.Rows[i - 1].Cells[j].Value = _listaDanych;
                }
            }
        }

        /// <summary>
        /// Creates row 0 when the grid has none, then writes the name into every column whose Name
        /// is nazwa. Columns added with Columns.Add(s, s) carry the name as Name.
        /// </summary>
        public void uzupelnijLista(string nazwa)
        {
            if (dtg.Rows.Count == 0) { dtg.Rows.Add(); }
            for (int j = dtg.Columns.Count; j != 0; j--)
            {
                if (dtg.Columns[j - 1].Name == nazwa) { dtg.Rows[0].Cells[j - 1].Value = nazwa; }
            }
        }
        #endregion



        /// <summary>
        /// Blokowanie przyciskow przeciagnietych do dtg
        /// </summary> 
        private void blokuj_flp()
        {
            // A button counts as used when its text matches any column header or any value in grid
            // row 0. In a matrix, row 0 holds a row name and the data field; in a list, it holds
            // the column names. Used buttons are disabled so a column is not placed twice, and the
            // data field's button gets the AntiqueWhite background.
            bool j = false;
            foreach (Control c in flp.Controls)
            {
                j = false;
                foreach (DataGridViewColumn k in dtg.Columns) { if (c.Text == k.HeaderText) { j = true; } }  //zblokowanie kolumn
                if (!j && dtg.Rows.Count > 0) { foreach (DataGridViewCell k in dtg.Rows[0].Cells) if (k.Value != null && c.Text == k.Value.ToString()) { j = true; } } //zablokowanie wierszy (ekperymentalnie dla listy)
                // Drops the data field when its button is used nowhere in the grid. For example,
                // choosing a data field on an empty matrix sets _listaDanych, and this line clears
                // it again.
                if (!j && c.Text == _listaDanych) { _listaDanych = ""; }
                c.Enabled = !j;
                c.BackColor = c.Text == _listaDanych ? Color.AntiqueWhite : Color.White;
            }
        }


        /// <summary>
        /// Writes the designed report and returns true only after a successful database write, or
        /// for an External report previewed with czy_tmp set, where nothing is written. czy_tmp
        /// true stores the report under id 0 for podglad, and false stores it under ExpRap_id.
        /// Validation failures show a message and return false.
        /// </summary>
        private bool zapisz(bool czy_tmp)
        {
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Podaj nazwę.", "Błąd.");
                return false;
            }
            // External reports need a source too, because their record stores the source id.
            if (this._rapdef_zdrodlo == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Proszę wybrać źródło danych.", "Błąd. Brak kolumn.");
                return false;
            }

            #region Drzewo parametrów sumowania dla każdego typu raportu
            string szerokosci = "";//szerokosci kolumn wysylane do xml i nastepnie do pRaport
            string elementyK = "";//nazwy kolumn
            // Stays empty for a list layout.
            string elementyW = "";//nazwy wierszy
            string xml = ""; //lista z parametrami
            //poczatek obslugi czytania w zaleznosci od typu raportu
            #endregion

            switch (this._typ)
            {
                case WdrRapDefTyp.Matrix:
                    List<string> kolumny = new List<string>(); //nazwy kolumn
                    List<string> wiersze = new List<string>(); //nazwy wiersz
                    this.Cursor = Cursors.WaitCursor;
                    #region
                    try
                    {
                        //pobranie elementow kolumn
                        for (int j = 1; j < dtg.Columns.Count; j++) //przesunięcie o jedną kolumnę w lewo, aby pominąć pustą pierszą kolumnę 
                        {
                            // Column 0 is skipped as the row-name column, and names are joined
                            // without a trailing comma. For example, headers X and Y give "X,Y".
                            kolumny.Add(dtg.Columns[j].HeaderText);
                            if (j + 1 < dtg.Columns.Count)
                            {
                                elementyK += dtg.Columns[j].HeaderText + ",";
                            }
                            else
                            {
                                elementyK += dtg.Columns[j].HeaderText ;
                            }
                        }

                        //pobranie elementów wierszy
                        foreach (DataGridViewRow r in dtg.Rows)
                        {
                            // Every row must have a name in _matrix_empty_column. An empty cell ends up in
                            // the generation error handler.
                            wiersze.Add(r.Cells[_matrix_empty_column.Index].Value.ToString());
                            // Row names are joined with a trailing comma, so rows A and B give
                            // "A,B,", which ladujDane undoes by skipping the last split element.
                            elementyW += r.Cells[_matrix_empty_column.Index].Value.ToString() + ",";
                        }

                        // The data field, at least one value column and at least one row are all
                        // required before any XML is generated.
                        if (String.IsNullOrEmpty(_listaDanych))
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, "Proszę wybrać daną poprzez podwójne kliknięcie na przycisk.", "Błąd.");
                            return false;
                        }

                        if (kolumny.Count == 0)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, "Proszę podać przynajmniej jedną kolumne.", "Błąd. Brak kolumn.");
                            return false;
                        }
                        if (wiersze.Count == 0)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, "Proszę podać przynajmniej jeden wiersz.", "Błąd. Brak wierszy.");
                            return false;
                        }


                        List<WdrRapDefPrm> pp = new List<WdrRapDefPrm>();
                        try
                        {
                            // A failure to read the source parameters is reported but does not
                            // stop the save; the width below then uses the empty list.
                            pp = WdrRapDefPrm.pWdrRapDefPrm_lst(App.SQLConnection, 0, (long)(cmb_zrodlo.SelectedValue));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania parametrów !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The width grows by 0.35 cm per source parameter from 0.75 cm. For
                        // example, 3 parameters give 0.75 + 1.05 = 1.80, and the comma replacement
                        // turns a culture-formatted "1,80" into "1.80cm".
                        decimal szerokosc = 0.75M; //szerokosc tabeli
                        if (pp.Count > 0)
                        {
                            szerokosc = szerokosc + (pp.Count * 0.35M);
                        }

                        // For a matrix the widths slot stores the data field name, not widths.
                        szerokosci = _listaDanych;
                        GeneratorRaportu rga = new GeneratorRaportu();
                        ds_matrix m = new ds_matrix();
                        // The source table takes the name of m.dane3's table before it is added to
                        // m, whose filtry table also goes to the generator.
                        this._zrodlo_table.TableName = m.dane3.TableName;
                        m.Tables.Add(this._zrodlo_table);
                        // GenRaportu receives the data table, the filter table, the column and row
                        // names, a single-element list holding the data field, both sum flags, the
                        // orientation and the computed width, and returns the report XML as a
                        // string.
                        xml = rga.GenRaportu(_zrodlo_table,
                                             m.filtry,
                                             kolumny,
                                             wiersze,
                                             new List<string> { this._listaDanych},
                                             (bool)chb_suma_wierszy.Checked,
                                             (bool)chb_suma_kolumn.Checked,
                                             rb_pionowo.Checked,
                                             szerokosc.ToString().Replace(",", ".") + "cm"
                                             );

                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", "Raport", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    #endregion

                    #region
                    try
                    {
                        // The XML string is stored as UTF-16 bytes.
                        byte[] xmlarr = System.Text.Encoding.Unicode.GetBytes(xml);
                        // A preview write passes id 0 and 0 as the mode argument. A final write
                        // passes ExpRap_id and 2 for a matrix; the branches below pass 3 for a
                        // list and 4 for External.
                        if (czy_tmp)
                            WdrRapDef.pWdrRapXML(App.SQLConnection, null, 0, _rapdef_zdrodlo.RapDef_id, xmlarr, this.txt_nazwa.Text, 0,
                                             elementyK,
                                             elementyW,
                                             szerokosci,
                                             chb_suma_wierszy.Checked,
                                             chb_suma_kolumn.Checked,
                                             chb_czy_edit.Checked,
                                             rb_pionowo.Checked
                                             );
                        else
                            WdrRapDef.pWdrRapXML(App.SQLConnection, null, this.ExpRap_id, this._rapdef_zdrodlo.RapDef_id, xmlarr, this.txt_nazwa.Text, 2,
                                             elementyK,
                                             elementyW,
                                             szerokosci,
                                             chb_suma_wierszy.Checked,
                                             chb_suma_kolumn.Checked,
                                             chb_czy_edit.Checked,
                                             rb_pionowo.Checked
                                             );
                        this.Cursor = Cursors.Default;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A failed write is reported, and control falls through to return false.
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "zapisu danych", ex);
                    }
                    #endregion
                    break;

                case WdrRapDefTyp.List:
                    this.Cursor = Cursors.WaitCursor;
                    // Pairs of source column name and grid column width in pixels, passed to the
                    // list generator.
                    List<KeyValuePair<string, decimal>> kolumnyL = new List<KeyValuePair<string, decimal>>(); //nazwy kolumn
                    #region
                    try
                    {
                        //pobranie elementow kolumn
                        for (int j = 0; j < dtg.Columns.Count; j++) //brak przesuniecia w lewo
                        {
                            // Only grid columns whose header matches a source column go to the
                            // generator, but the widths and names of every grid column are saved.
                            // For example, columns Name (120) and Qty (80) give "120,80" and
                            // "Name,Qty".
                            foreach (var d in this._zrodlo_table.Columns)
                            {
                                if(((DataColumn)d).ColumnName == dtg.Columns[j].HeaderText)
                                    { kolumnyL.Add(new KeyValuePair<string, decimal>(dtg.Columns[j].HeaderText, dtg.Columns[j].Width)); }
                            }
                            if (j + 1 < dtg.Columns.Count)
                            {
                                szerokosci += dtg.Columns[j].Width + ",";
                                elementyK += dtg.Columns[j].HeaderText + ",";
                            }
                            else
                            {
                                szerokosci += dtg.Columns[j].Width;
                                elementyK += dtg.Columns[j].HeaderText;
                            }

                        }


                        List<WdrRapDefPrm> pp = new List<WdrRapDefPrm>();
                        try
                        {
                            pp = WdrRapDefPrm.pWdrRapDefPrm_lst(App.SQLConnection, 0, (long)(cmb_zrodlo.SelectedValue));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania parametrów !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        decimal szerokosc = 0.75M; //szerokosc tabeli
                        if (pp.Count > 0)
                        {
                            szerokosc = szerokosc + (pp.Count * 0.35M);
                        }

                        ds_matrix m = new ds_matrix();
                        this._zrodlo_table.TableName = m.dane3.TableName;
                        m.Tables.Add(this._zrodlo_table);

                        GrneratorListy rgl = new GrneratorListy();
                        // GenListy gets the data table, the filter table, the named columns with
                        // their widths, the orientation, the computed width and the column-sum
                        // flag.
                        xml = rgl.GenListy(   _zrodlo_table,
                                              m.filtry,
                                              kolumnyL,
                                             rb_pionowo.Checked,
                                             szerokosc.ToString().Replace(",", ".") + "cm",
                                              (bool)chb_suma_kolumn.Checked
                                             );

                        // The empty-column check runs after the XML has been generated, so
                        // generation is also attempted for an empty list.
                        if (kolumnyL.Count == 0)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, "Proszę podać przynajmniej jedną kolumne.", "Błąd. Brak kolumn.");
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", "Raport", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    #endregion
                    #region
                    try
                    {
                        byte[] xmlarr = System.Text.Encoding.Unicode.GetBytes(xml);
                        // Same write as in the matrix branch; here elementyW is empty, and the
                        // row-sum checkbox value is saved even though that checkbox is disabled in
                        // List mode.
                        if (czy_tmp)
                            WdrRapDef.pWdrRapXML(App.SQLConnection, null, 0, _rapdef_zdrodlo.RapDef_id, xmlarr, this.txt_nazwa.Text, 0,
                                             elementyK,
                                             elementyW,
                                             szerokosci,
                                             chb_suma_wierszy.Checked,
                                             chb_suma_kolumn.Checked,
                                             chb_czy_edit.Checked,
                                             rb_pionowo.Checked
                                             );
                        else
                            WdrRapDef.pWdrRapXML(App.SQLConnection, null, this.ExpRap_id, this._rapdef_zdrodlo.RapDef_id, xmlarr, this.txt_nazwa.Text, 3,
                                             elementyK,
                                             elementyW,
                                             szerokosci,
                                             chb_suma_wierszy.Checked,
                                             chb_suma_kolumn.Checked,
                                             chb_czy_edit.Checked,
                                             rb_pionowo.Checked
                                             );
                        this.Cursor = Cursors.Default;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "zapisu danych", ex);
                    }
                    #endregion
                    break;
                    
                // External reports store no layout: the XML bytes are empty and the three name
                // lists are empty strings.
                case WdrRapDefTyp.External:
                    try
                    {
                        // A preview of an External report writes nothing and still returns true.
                        if (!czy_tmp)
                            WdrRapDef.pWdrRapXML(App.SQLConnection, null, this.ExpRap_id, this._rapdef_zdrodlo.RapDef_id, new byte[0], this.txt_nazwa.Text, 4,
                                             "",
                                             "",
                                             "",
                                             chb_suma_wierszy.Checked,
                                             chb_suma_kolumn.Checked,
                                             chb_czy_edit.Checked,
                                             rb_pionowo.Checked
                                             );
                        this.Cursor = Cursors.Default;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "zapisu danych", ex);
                    }
                    break;
            }
            // Reached only after a write failed in one of the catch blocks, or for a _typ that no
            // case handles.
            return false;
        }

        /// <summary>
        /// DialogResult is set only after a successful final save; on failure the dialog stays
        /// open.
        /// </summary>
        private void btn_zapisz_Click(object sender, EventArgs e)
        {
            if (zapisz(false))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Closes without saving.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e) { this.Close(); }

        /// <summary>
        /// Each get returns a new handler, which runs podglad.
        /// </summary>
        public override System.EventHandler PreViewItemClick
        {
            get
            {
                return new EventHandler(delegate(Object o, EventArgs a)
                {
                    podglad();
                });
            }
        }

        /// <summary>
        /// zapisz(true) stores the current design under id 0, and the first record returned for id
        /// 0 is parsed and run with the selected source id. The temporary records are then removed
        /// whether or not the save or the run worked.
        /// </summary>
        private void podglad()
        {
            if (zapisz(true))
            {
                try
                {
                    // The preview is built from the record read back, so it uses the stored SQL,
                    // filter flag, XML and name rather than the form fields.
                    WdrRapDef r = WdrRapDef.Parse(WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, 0, 0, PS_Usr.UsrId).CreateDataReader())[0];
                    frm_wdrrap_lista.WykonajRaport(this, this._rapdef_zdrodlo.RapDef_id, r.Czy_filtr, r.Exe_sql, r.Xml, r.Nazwa);
                }
                catch
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas wykonywania raportu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            ClearTemporaryReports();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// dtg_nazwa is only the grid's initial column, and the first Columns.Clear in setTyp or
        /// cmb_zrodlo_select removes it. The source combo's change handler is attached here, which
        /// is why cmb_zrodlo_load detaches it while binding.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_wdrrap_edit));
            this.flp = new System.Windows.Forms.FlowLayoutPanel();
            this.dtg = new System.Windows.Forms.DataGridView();
            this.dtg_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chb_suma_kolumn = new SytaVo.Controls.BiznesCheckBox();
            this.chb_suma_wierszy = new SytaVo.Controls.BiznesCheckBox();
            this.txt_nazwa = new System.Windows.Forms.TextBox();
            this.grb_projekt = new System.Windows.Forms.GroupBox();
            this.rb_poziomo = new System.Windows.Forms.RadioButton();
            this.rb_pionowo = new System.Windows.Forms.RadioButton();
            this.chb_czy_edit = new SytaVo.Controls.BiznesCheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_zrodlo = new System.Windows.Forms.ComboBox();
            this.rb_matrix = new System.Windows.Forms.RadioButton();
            this.rb_lista = new System.Windows.Forms.RadioButton();
            this.btn_zapisz = new ZenriBex.RalberiaPanelButton();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.grb_typ = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtg)).BeginInit();
            this.grb_projekt.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grb_typ.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp
            // 
            this.flp.AllowDrop = true;
            this.flp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp.AutoScroll = true;
            this.flp.Location = new System.Drawing.Point(8, 183);
            this.flp.Name = "flp";
            this.flp.Size = new System.Drawing.Size(365, 98);
            this.flp.TabIndex = 0;
            // 
            // dtg
            // 
            this.dtg.AllowDrop = true;
            this.dtg.AllowUserToAddRows = false;
            this.dtg.AllowUserToDeleteRows = false;
            this.dtg.AllowUserToResizeColumns = false;
            this.dtg.AllowUserToResizeRows = false;
            this.dtg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtg.ColumnHeadersHeight = 22;
            this.dtg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_nazwa});
            this.dtg.Location = new System.Drawing.Point(8, 19);
            this.dtg.MultiSelect = false;
            this.dtg.Name = "dtg";
            this.dtg.ReadOnly = true;
            this.dtg.RowHeadersVisible = false;
            this.dtg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg.Size = new System.Drawing.Size(691, 158);
            this.dtg.TabIndex = 1;
            this.dtg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_CellDoubleClick);
            this.dtg.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtg_ColumnHeaderMouseDoubleClick);
            this.dtg.DragDrop += new System.Windows.Forms.DragEventHandler(this.dtg_DragDrop);
            this.dtg.DragEnter += new System.Windows.Forms.DragEventHandler(this.dtg_DragEnter);
            // 
            // dtg_nazwa
            // 
            this.dtg_nazwa.HeaderText = "";
            this.dtg_nazwa.Name = "dtg_nazwa";
            this.dtg_nazwa.ReadOnly = true;
            this.dtg_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_nazwa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_nazwa.Width = 5;
            // 
            // chb_suma_kolumn
            // 
            this.chb_suma_kolumn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chb_suma_kolumn.AutoSize = true;
            this.chb_suma_kolumn.BackColor = System.Drawing.SystemColors.Control;
            this.chb_suma_kolumn.Location = new System.Drawing.Point(418, 192);
            this.chb_suma_kolumn.Name = "chb_suma_kolumn";
            this.chb_suma_kolumn.Size = new System.Drawing.Size(123, 17);
            this.chb_suma_kolumn.TabIndex = 5;
            this.chb_suma_kolumn.Text = "Sumowanie kolumny";
            this.chb_suma_kolumn.UseVisualStyleBackColor = true;
            // 
            // chb_suma_wierszy
            // 
            this.chb_suma_wierszy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chb_suma_wierszy.AutoSize = true;
            this.chb_suma_wierszy.BackColor = System.Drawing.SystemColors.Control;
            this.chb_suma_wierszy.Location = new System.Drawing.Point(418, 215);
            this.chb_suma_wierszy.Name = "chb_suma_wierszy";
            this.chb_suma_wierszy.Size = new System.Drawing.Size(119, 17);
            this.chb_suma_wierszy.TabIndex = 6;
            this.chb_suma_wierszy.Text = "Sumowanie wiersza";
            this.chb_suma_wierszy.UseVisualStyleBackColor = true;
            // 
            // txt_nazwa
            // 
            this.txt_nazwa.Location = new System.Drawing.Point(93, 19);
            this.txt_nazwa.MaxLength = 60;
            this.txt_nazwa.Name = "txt_nazwa";
            this.txt_nazwa.Size = new System.Drawing.Size(366, 20);
            this.txt_nazwa.TabIndex = 9;
            // 
            // grb_projekt
            // 
            this.grb_projekt.Controls.Add(this.rb_poziomo);
            this.grb_projekt.Controls.Add(this.rb_pionowo);
            this.grb_projekt.Controls.Add(this.chb_czy_edit);
            this.grb_projekt.Controls.Add(this.flp);
            this.grb_projekt.Controls.Add(this.dtg);
            this.grb_projekt.Controls.Add(this.chb_suma_kolumn);
            this.grb_projekt.Controls.Add(this.chb_suma_wierszy);
            this.grb_projekt.Location = new System.Drawing.Point(4, 88);
            this.grb_projekt.Name = "grb_projekt";
            this.grb_projekt.Size = new System.Drawing.Size(705, 287);
            this.grb_projekt.TabIndex = 16;
            this.grb_projekt.TabStop = false;
            this.grb_projekt.Text = "Projekt";
            // 
            // rb_poziomo
            // 
            this.rb_poziomo.AutoSize = true;
            this.rb_poziomo.Location = new System.Drawing.Point(574, 215);
            this.rb_poziomo.Name = "rb_poziomo";
            this.rb_poziomo.Size = new System.Drawing.Size(115, 17);
            this.rb_poziomo.TabIndex = 9;
            this.rb_poziomo.Text = "Orientacja pozioma";
            this.rb_poziomo.UseVisualStyleBackColor = true;
            // 
            // rb_pionowo
            // 
            this.rb_pionowo.AutoSize = true;
            this.rb_pionowo.Checked = true;
            this.rb_pionowo.Location = new System.Drawing.Point(574, 192);
            this.rb_pionowo.Name = "rb_pionowo";
            this.rb_pionowo.Size = new System.Drawing.Size(116, 17);
            this.rb_pionowo.TabIndex = 8;
            this.rb_pionowo.TabStop = true;
            this.rb_pionowo.Text = "Orientacja pionowa";
            this.rb_pionowo.UseVisualStyleBackColor = true;
            // 
            // chb_czy_edit
            // 
            this.chb_czy_edit.AutoSize = true;
            this.chb_czy_edit.BackColor = System.Drawing.SystemColors.Control;
            this.chb_czy_edit.Checked = true;
            this.chb_czy_edit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_czy_edit.Location = new System.Drawing.Point(418, 238);
            this.chb_czy_edit.Name = "chb_czy_edit";
            this.chb_czy_edit.Size = new System.Drawing.Size(80, 17);
            this.chb_czy_edit.TabIndex = 7;
            this.chb_czy_edit.Text = "Edytowalny";
            this.chb_czy_edit.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cmb_zrodlo);
            this.groupBox2.Controls.Add(this.txt_nazwa);
            this.groupBox2.Location = new System.Drawing.Point(4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(468, 78);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Źródło danych";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Nazwa";
            // 
            // cmb_zrodlo
            // 
            this.cmb_zrodlo.DropDownHeight = 75;
            this.cmb_zrodlo.FormattingEnabled = true;
            this.cmb_zrodlo.IntegralHeight = false;
            this.cmb_zrodlo.Location = new System.Drawing.Point(93, 45);
            this.cmb_zrodlo.Name = "cmb_zrodlo";
            this.cmb_zrodlo.Size = new System.Drawing.Size(228, 21);
            this.cmb_zrodlo.TabIndex = 10;
            this.cmb_zrodlo.SelectedValueChanged += new System.EventHandler(this.cmb_zrodlo_SelectedValueChanged);
            // 
            // rb_matrix
            // 
            this.rb_matrix.AutoSize = true;
            this.rb_matrix.Location = new System.Drawing.Point(30, 46);
            this.rb_matrix.Name = "rb_matrix";
            this.rb_matrix.Size = new System.Drawing.Size(53, 17);
            this.rb_matrix.TabIndex = 20;
            this.rb_matrix.TabStop = true;
            this.rb_matrix.Text = "Matrix";
            this.rb_matrix.UseVisualStyleBackColor = true;
            this.rb_matrix.CheckedChanged += new System.EventHandler(this.rb_matrix_CheckedChanged);
            // 
            // rb_lista
            // 
            this.rb_lista.AutoSize = true;
            this.rb_lista.Location = new System.Drawing.Point(30, 20);
            this.rb_lista.Name = "rb_lista";
            this.rb_lista.Size = new System.Drawing.Size(47, 17);
            this.rb_lista.TabIndex = 19;
            this.rb_lista.TabStop = true;
            this.rb_lista.Text = "Lista";
            this.rb_lista.UseVisualStyleBackColor = true;
            this.rb_lista.CheckedChanged += new System.EventHandler(this.rb_lista_CheckedChanged);
            // 
            // btn_zapisz
            // 
            this.btn_zapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_zapisz.BackColor = System.Drawing.Color.White;
            this.btn_zapisz.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_zapisz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_zapisz.ForeColor = System.Drawing.Color.Black;
            this.btn_zapisz.Image = ((System.Drawing.Image)(resources.GetObject("btn_zapisz.Image")));
            this.btn_zapisz.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_zapisz.Location = new System.Drawing.Point(589, 381);
            this.btn_zapisz.Name = "btn_zapisz";
            this.btn_zapisz.Size = new System.Drawing.Size(120, 30);
            this.btn_zapisz.TabIndex = 17;
            this.btn_zapisz.Text = "OK";
            this.btn_zapisz.TextDescription = null;
            this.btn_zapisz.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_zapisz.Click += new System.EventHandler(this.btn_zapisz_Click);
            // 
            // btn_anuluj
            // 
            this.btn_anuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_anuluj.BackColor = System.Drawing.Color.White;
            this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
            this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
            this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
            this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_anuluj.Location = new System.Drawing.Point(4, 381);
            this.btn_anuluj.Name = "btn_anuluj";
            this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
            this.btn_anuluj.TabIndex = 7;
            this.btn_anuluj.Text = "Anuluj";
            this.btn_anuluj.TextDescription = null;
            this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
            this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
            // 
            // grb_typ
            // 
            this.grb_typ.Controls.Add(this.rb_matrix);
            this.grb_typ.Controls.Add(this.rb_lista);
            this.grb_typ.Location = new System.Drawing.Point(478, 4);
            this.grb_typ.Name = "grb_typ";
            this.grb_typ.Size = new System.Drawing.Size(231, 78);
            this.grb_typ.TabIndex = 18;
            this.grb_typ.TabStop = false;
            this.grb_typ.Text = "Raport Typu";
            // 
            // frm_wdrrap_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(713, 413);
            this.Controls.Add(this.grb_typ);
            this.Controls.Add(this.btn_anuluj);
            this.Controls.Add(this.btn_zapisz);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grb_projekt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_wdrrap_edit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Projektowanie nowego raportu";
            ((System.ComponentModel.ISupportInitialize)(this.dtg)).EndInit();
            this.grb_projekt.ResumeLayout(false);
            this.grb_projekt.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grb_typ.ResumeLayout(false);
            this.grb_typ.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the source column buttons created by dodaj_przyciski; blokuj_flp enables or
        /// disables them by text.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flp;
        /// <summary>
        /// Layout grid: in Matrix mode column 0 is _matrix_empty_column with the row names, and in
        /// List mode row 0 repeats the column names.
        /// </summary>
        private System.Windows.Forms.DataGridView dtg;
        private SytaVo.Controls.BiznesCheckBox chb_suma_kolumn;
        private SytaVo.Controls.BiznesCheckBox chb_suma_wierszy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_nazwa;
        private System.Windows.Forms.TextBox txt_nazwa;
        private System.Windows.Forms.GroupBox grb_projekt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmb_zrodlo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaPanelButton btn_zapisz;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private System.Windows.Forms.RadioButton rb_matrix;
        private System.Windows.Forms.RadioButton rb_lista;
        /// <summary>
        /// Saved with the report; ladujDane uses its stored value to enable or disable editing of
        /// the whole design.
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox chb_czy_edit;
        private System.Windows.Forms.GroupBox grb_typ;
        private System.Windows.Forms.RadioButton rb_poziomo;
        private System.Windows.Forms.RadioButton rb_pionowo;
    }
}
