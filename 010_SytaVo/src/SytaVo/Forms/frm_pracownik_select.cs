/*
 * Shows a list of employees in a grid and lets the user pick one of them, or tick several when the
 * tick column is visible. When the form is shown, it loads the list of person sets, then the
 * employee data, then marks the employees passed to the constructor. The unit tree, the dismissal
 * checkbox and the grid's filter panel together build the row filter applied to the grid. Enter, a
 * double click or the OK button lead to wybierz, which turns the chosen rows into Pracownik
 * objects, stores them in _SelectedPracownicy and closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL.Personel;
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.Forms
{
    public partial class frm_pracownik_select : BaseForm
    {
        /// <summary>
        /// Static, so the name of the last text filter the user left is shared by every instance of
        /// this form. OnShown uses it to put focus back in that filter the next time the form
        /// opens.
        /// </summary>
        private static string _lastFiltrName = "";

        /// <summary>
        /// Holds the employees passed to the constructor until the user chooses, then the list
        /// built by wybierz. The constructors always create it, so it is never null.
        /// </summary>
        private List<Pracownik> _SelectedPracownicy;

        /// <summary>
        /// Single-selection view of the list. Reading it needs at least one entry; on an empty list
        /// the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public Pracownik SelectedPracownik
        {
            get
            {
                return _SelectedPracownicy[0];
            }
            set
            {
                // Trims the list down to its first entry, so after the set exactly one employee
                // remains.
                while (_SelectedPracownicy.Count > 1)
                {
                    _SelectedPracownicy.RemoveAt(1);
                }

                if (_SelectedPracownicy.Count < 1)
                {
                    _SelectedPracownicy.Add(value);
                }
                else
                {
                    _SelectedPracownicy[0] = value;
                }

                // Applies the new value to the grid at once, in case the rows are already loaded.
                dtg_lista_selectSelected();
            }
        }

        public List<Pracownik> SelectedPracownicy
        {
            get
            {
                return _SelectedPracownicy;
            }
        }

        /// <summary>
        /// Multiple selection is defined only by whether the tick column is visible; wybierz,
        /// SelectItemClick and dtg_lista_load all read this flag.
        /// </summary>
        public bool Multiselect
        {
            get
            {
                return dtg_lista_wybrany.Visible;
            }
            set
            {
                dtg_lista_wybrany.Visible = value;
            }
        }

        /// <summary>
        /// Finds the text filter bound to the employee-name column among the filter panel's
        /// controls. Returns null when that column has no text filter.
        /// </summary>
        public GridFiltrTextBox FiltrPracownik
        {
            get
            {
                foreach (IGridFiltrControl filter in dtg_lista_filtr.Filters)
                {
                    GridFiltrTextBox returnValue;
                    // The assignment inside the condition runs only after the type test succeeds,
                    // so the cast cannot fail.
                    if (filter is GridFiltrTextBox && (returnValue = ((GridFiltrTextBox)filter)).DataGridViewColumn == dtg_lista_pracownik)
                    {
                        return returnValue;
                    }
                }

                return null;
            }
        }

        //ustawienia kontrolki
        public bool Czy_kierowca { get; set; }
        public bool Czy_handlowiec { get; set; }
        // pozwala na dostosowanie wyswietlanych danych podczas stosowania nietypowych filtrow danych (zwolnieni pracownicy itp)
        public event DoWorkEventHandler LoadData;
        /// <summary>
        /// Column that dtg_lista_load adds to the loaded table in multiple-selection mode. It stays
        /// null in single-selection mode, and wybierz checks for that.
        /// </summary>
        private DataColumn _columnWybrany = null;

        /// <summary>
        /// datagridview zawierjących listę pracowników
        /// </summary>
        public DataGridView DataGrid { get { return dtg_lista; } }

        /// <summary>
        /// Visibility of the PESEL column serves as the flag for the whole group of four columns.
        /// </summary>
        public bool ShowSensitiveData
        {
            get
            {
                return dtg_lista_pesel.Visible;
            }
            set
            {
                // The check stops the form width from changing twice when the same value is set
                // again.
                if (dtg_lista_pesel.Visible != value)
                {
                    dtg_lista_nrakt.Visible = value;
                    dtg_lista_pesel.Visible = value;
                    dtg_lista_data_zatr.Visible = value;
                    dtg_lista_data_zwol.Visible = value;
                    // Widens or narrows the form by the combined column widths, 50 + 80 + 80 + 80
                    // = 290 pixels, so the remaining columns keep their size.
                    this.Width += (value ? 1 : -1) * (dtg_lista_nrakt.Width + dtg_lista_pesel.Width + dtg_lista_data_zatr.Width + dtg_lista_data_zwol.Width);
                }
            }
        }
        /// <summary>
        /// Returns null when nothing can be chosen yet; OnKeyPress and btn_ok_Click only act on a
        /// non-null handler. Otherwise it returns a handler that calls wybierz.
        /// </summary>
        public override System.EventHandler SelectItemClick
        {
            get
            {
                if (Multiselect)
                {
                    if (dtg_lista.DataSource == null)
                    {
                        return null;
                    }

                    bool wybrano = false;
                    // Scans the bound table rather than the grid rows, so ticked rows hidden by
                    // the current filter also count.
                    foreach (DataRow row in (((dtg_lista.DataSource as BindingSource).DataSource as DataTable)).Rows)
                    {
                        if(row[_columnWybrany] is bool && ((bool)row[_columnWybrany]))
                        {
                            wybrano = true;
                        }
                    }

                    // With nothing ticked, a highlighted row is still enough, because wybierz
                    // falls back to the highlighted rows.
                    if (!wybrano && dtg_lista.SelectedRows.Count < 1)
                    {
                        return null;
                    }
                }
                else
                {
                    // In single-selection mode, exactly one highlighted row is required.
                    if (dtg_lista.SelectedRows.Count != 1)
                        return null;
                }

                return (object sender, EventArgs e) => { wybierz(); };

            }
        }

        private void wybierz()
        {
            // Clone copies only the columns, so retTable starts empty with the same structure as
            // the loaded table.
            DataTable sourceTable = ((dtg_lista.DataSource as BindingSource).DataSource as DataTable);
            DataTable retTable = sourceTable.Clone();
            List<Pracownik> pracownicy;

            // Ticked rows come first. The loop reads the underlying table, so rows hidden by the
            // active filter are included as well.
            if (Multiselect && _columnWybrany!=null)
            {
                foreach (DataRow row in (((dtg_lista.DataSource as BindingSource).DataSource as DataTable)).Rows)
                {
                    if (row[_columnWybrany] is bool && ((bool)row[_columnWybrany]))
                    {
                        retTable.ImportRow(row);
                    }
                }
            }

            // Falls back to the highlighted rows in single-selection mode, or when nothing was
            // ticked.
            if (!Multiselect || (retTable.Rows.Count < 1))
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                {
                    retTable.ImportRow((row.DataBoundItem as DataRowView).Row);
                }

            // Builds the employee objects from the collected rows through a data reader over
            // retTable.
            pracownicy = Pracownik.Parse(retTable.CreateDataReader());

            // If nothing could be built, the form stays open and the previous selection is kept.
            if ((pracownicy.Count < 1))
                return;

            _SelectedPracownicy = pracownicy;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Single-selection constructor. The optional preselected employee is highlighted once the
        /// data is loaded in OnShown, and filtr is typed into the name filter.
        /// </summary>
        public frm_pracownik_select(Pracownik pracownik,string filtr)
        {
            InitializeComponent();
            // Only the columns defined in the designer are shown, even though the loaded table may
            // have more.
            dtg_lista.AutoGenerateColumns = false;

            _SelectedPracownicy = new List<Pracownik>();
            if (pracownik != null)
            {
                _SelectedPracownicy.Add(pracownik);
            }

            FiltrPracownik.AppendText(filtr);
        }

        /// <summary>
        /// Multiple-selection constructor. Making the tick column visible switches Multiselect on
        /// before any data is loaded, so dtg_lista_load adds the tick column.
        /// </summary>
        public frm_pracownik_select(IEnumerable<Pracownik> pracownicy, string filtr)
        {
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;

            _SelectedPracownicy = new List<Pracownik>();
            dtg_lista_wybrany.Visible = true;
            if (pracownicy != null)
            {
                _SelectedPracownicy.AddRange(pracownicy);
            }

            FiltrPracownik.AppendText(filtr);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Enter acts like OK, but only when SelectItemClick reports that a valid choice
            // exists.
            if (e.KeyChar == (char)Keys.Enter && SelectItemClick != null)
            {
                SelectItemClick(this, e);
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Runs before the focused control handles the key, so the arrow keys move the grid
        /// selection even while the user types in a filter box. The unit tree is left out so it
        /// keeps its own arrow navigation.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {

            if (ActiveControl!=filtr_komorka && m.Msg == 0x0100)
            {
                // The low word of WParam carries the key code of the key-down message (0x0100,
                // WM_KEYDOWN).
                switch ((Keys)(m.WParam.ToInt32() & 0xFFFF))
                {
                    case Keys.Down:
                        if (dtg_lista.SelectedRows.Count > 0)
                        {
                            // Stops at the last row instead of wrapping around.
                            if (dtg_lista.Rows.Count > dtg_lista.SelectedRows[0].Index + 1)
                            {
                                int focusedRow = dtg_lista.SelectedRows[0].Index;
                                dtg_lista.Rows[focusedRow + 1].Selected = true;
                            }
                        }
                        else if (dtg_lista.Rows.Count > 0)
                        {
                            dtg_lista.Rows[0].Selected = true;
                        }

                        if (dtg_lista.SelectedRows.Count > 0)
                        {
                            // nie będzie zastosowane else if ponieważ nie ma pewności, że wszystkie rzędy są widoczne przy listowaniu wszystkich rzędów
                            if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 7)
                            {
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 7;
                            }
                            else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                            {
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                            }
                        }
                        // Returning true consumes the key, so the focused filter box does not also
                        // get it.
                        return true;
                    case Keys.Up:
                        if (dtg_lista.SelectedRows.Count > 0)
                        {
                            // Stops at the first row.
                            if (dtg_lista.SelectedRows[0].Index > 0)
                            {
                                int focusedRow = dtg_lista.SelectedRows[0].Index;
                                dtg_lista.Rows[focusedRow - 1].Selected = true;
                            }
                        }
                        else if (dtg_lista.Rows.Count > 0)
                        {
                            dtg_lista.Rows[0].Selected = true;
                        }

                        if (dtg_lista.SelectedRows.Count > 0)
                        {
                            // nie będzie zastosowane else if ponieważ nie ma pewności, że wszystkie rzędy są widoczne przy listowaniu wszystkich rzędów
                            if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 7)
                            {
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 7;
                            }
                            else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                            {
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                            }
                        }
                        return true;
      
                    // Ctrl+A ticks every row currently in the grid, but only in multiple-selection
                    // mode; otherwise the key passes on to the focused control.
                    case Keys.A:
                        if (System.Windows.Forms.Control.ModifierKeys == (Keys.Control) && Multiselect)
                        {
                            foreach (DataGridViewRow item in dtg_lista.Rows)
                            {
                                item.Cells[dtg_lista_wybrany.Index].Value = true;
                            }

                            return true;
                        }
                        break;
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish painting before the data loads, which can take a while.
            Application.DoEvents();

            // Focus goes to the name filter by default, then moves to the filter remembered from
            // the last time, if one with that name exists.
            FiltrPracownik.Select();
            foreach (IGridFiltrControl filter in dtg_lista_filtr.Filters)
            {
                GridFiltrTextBox c;
                if (filter is GridFiltrTextBox && (c = (GridFiltrTextBox)filter).Name == _lastFiltrName)
                {
                    c.Select();
                    break;
                }
            }

            foreach (IGridFiltrControl filter in dtg_lista_filtr.Filters)
            {
                GridFiltrTextBox c;
                if ((c = (filter as GridFiltrTextBox)) != null)
                {
                    // Removing the handler before adding it keeps it from being attached twice if
                    // OnShown runs again.
                    c.Leave -= C_Leave;
                    c.Leave += C_Leave;
                }
            }

            // The person-set list is loaded first, because dtg_lista_load reads its selected
            // value.
            filtr_cmb_lista_osob_load();
            // Marking the preselected employees needs the grid rows, so it must come after the
            // load.
            dtg_lista_load(0);
            dtg_lista_selectSelected();
            OnTopMenuItemsChanged();
        }

        private void C_Leave(object sender, EventArgs e)
        {
            _lastFiltrName = (sender as Control).Name;
        }

        #region Events
        private void filtr_cmb_lista_osob_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Filling the combo can raise SelectedValueChanged, which reloads the grid through
                // filtr_cmb_lista_osob_SelectedValueChanged.
                App.ComboLoad(App.SQLConnection, null, filtr_cmb_lista_osob);
                this.Cursor = Cursors.Default;
            }

            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania zbiorów osób", ex);
            }

        }

        /// <summary>
        /// A different person set needs fresh data, so the grid is reloaded rather than just
        /// filtered.
        /// </summary>
        private void filtr_cmb_lista_osob_SelectedValueChanged(object sender, EventArgs e)
        {
            dtg_lista_load(0);
        }

        private void filtr_komorka_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dtg_lista_filtr_CalculateCustomFilter();
        }

        private void grid_filtr_czy_zwol_FilterChange(object sender, EventArgs e)
        {
            dtg_lista_filtr_CalculateCustomFilter();
        }

        /// <summary>
        /// Combines the unit-tree choice and the dismissal checkbox into one filter string. With
        /// units 3, 5 and 7 selected and the checkbox giving X, the result is "komorka_id IN
        /// (3,5,7) AND X".
        /// </summary>
        private void dtg_lista_filtr_CalculateCustomFilter()
        {
            String filter = "";

            if (filtr_komorka.SelectedNode != null)
            {
                filter += " AND " + dtg_lista_komorka_id.DataPropertyName + " IN (";
                // Includes the selected unit and all units below it; TrimEnd removes the comma
                // left after the last id.
                filter += getRodzajFiltr(filtr_komorka.SelectedNode);
                filter = filter.TrimEnd(new char[] { ',' });
                filter += ")";
            }

            if (!string.IsNullOrEmpty(grid_filtr_czy_zwol.Filter))
            {
                filter += " AND " + grid_filtr_czy_zwol.Filter;
            }

            if (!String.IsNullOrEmpty(filter))
            {
                // Removes the leading " AND " (five characters) that every part starts with.
                filter = filter.Substring(5);
            }

            dtg_lista_filtr.CustomFilterString = filter;

        }

        /// <summary>
        /// When the dismissal-date column gets a visible text filter, the dismissal checkbox is
        /// placed over its left edge and the text box is moved 20 pixels right and made 20 pixels
        /// narrower to make room.
        /// </summary>
        private void dtg_lista_filtr_AllocateFilter(object sender, GridFiltrEventArgs e)
        {
            if (e.Control.DataGridViewColumn == dtg_lista_data_zwol)
            {
                GridFiltrTextBox c;
                if ((c = (e.Control as GridFiltrTextBox)) != null)
                {
                    if (c.Visible)
                    {
                        grid_filtr_czy_zwol.Left = dtg_lista_filtr.Left + c.Left + 5;
                        c.Left += 20;
                        c.Width -= 20;
                    }
                    grid_filtr_czy_zwol.Visible = c.Visible;
                }
            }
        }

        private void dtg_lista_filtr_FilterChange(object sender, GridFiltrChangedEventArgs e)
        {
            if (e.Control.DataGridViewColumn == dtg_lista_nrewid &&
                !String.IsNullOrEmpty(e.Filtr))
            {
                // BeginInvoke runs the sort after the current filter change has finished, so the
                // matching register numbers are listed in ascending order.
                BeginInvoke((MethodInvoker)(() => { dtg_lista.Sort(dtg_lista_nrewid, ListSortDirection.Ascending); }));
            }    
        }

        /// <summary>
        /// Walks the subtree depth-first and returns every node's value followed by a comma, for
        /// example "3,5,7,".
        /// </summary>
        private string getRodzajFiltr(TreeNode node)
        {
            string ret = filtr_komorka.GetItemMember(node.Tag, filtr_komorka.ValueMember) + ",";

            foreach (TreeNode item in node.Nodes)
            {
                ret += getRodzajFiltr(item);
            }

            return ret;
        }

        /// <summary>
        /// Tables[0] of the result fills the unit tree and Tables[1] holds the employee rows. Any
        /// error, including an unsupported LoadData result, is reported through App.OnError, and
        /// the grid keeps its previous data.
        /// </summary>
        private void dtg_lista_load(long pracownik_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                long zbior_filtr_id = 0;
                // Stays 0 when no person set is selected.
                if (filtr_cmb_lista_osob.SelectedValue is long)
                {
                    zbior_filtr_id = (long)filtr_cmb_lista_osob.SelectedValue;
                }

                DataSet dataSet = null;
                // A LoadData subscriber replaces the default query. It gets the employee id and
                // the set id in an object array and must put a DataSet in Result.
                if (LoadData != null)
                {
                    DoWorkEventArgs e = new DoWorkEventArgs(new object[] { pracownik_id, zbior_filtr_id });
                    LoadData(this, e);

                    if (e.Result is DataSet)
                    {
                        dataSet = (e.Result as DataSet);
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                }
                else
                {
                    dataSet = Pracownik.pPracownikWybor(App.SQLConnection, null, pracownik_id, PS_Usr.UsrId, Czy_kierowca,Czy_handlowiec, zbior_filtr_id);
                }
                // The unit tree is filled only on the first load, so later reloads keep the user's
                // unit choice.
                if (filtr_komorka.DataSource == null)
                {
                    try
                    {
                        // The handler is detached while the tree fills, so filling it does not
                        // recalculate the filter partway through.
                        filtr_komorka.AfterSelect -= filtr_komorka_AfterSelect;
                        App.ComboLoad(filtr_komorka, dataSet.Tables[0]);
                        filtr_komorka.AfterSelect += filtr_komorka_AfterSelect;
                    }

                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        App.OnError(this, "pobierania komórak", ex);
                    }
                }

                DataTable lista = dataSet.Tables[1];
                if (Multiselect)
                {
                    // Adds the tick column used for multiple selection, set to false in every row
                    // so the checks in SelectItemClick and wybierz see a bool value.
                    _columnWybrany = lista.Columns.Add("wybrany", typeof(bool));
                    foreach (var row in lista.Rows)
                    {
                        (row as DataRow)[_columnWybrany] = false;
                    }
                }

                // A new BindingSource on each load; SelectItemClick and wybierz rely on the grid's
                // data source being a BindingSource over a DataTable.
                dtg_lista.DataSource = new BindingSource(lista, null);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // ignorujemy wszystkie przyciski poza prawym
            if (e.Button != MouseButtons.Right || e.Clicks != 1)
                return;

            this.dtg_lista.Focus();
            DataGridView.HitTestInfo hit = this.dtg_lista.HitTest(e.X, e.Y);

            if (hit.RowIndex >= 0)
            {
                // A row that is already selected keeps the existing selection; otherwise the
                // selection moves to the clicked row before the menu appears.
                if (!this.dtg_lista.Rows[hit.RowIndex].Selected)
                    this.dtg_lista.ClearSelection();
                this.dtg_lista.Rows[hit.RowIndex].Selected = true;
            }

            // Shows the menu from PrepareContextMenu at the click position.
            PrepareContextMenu().Show(this.dtg_lista, e.Location);
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = this.dtg_lista.HitTest(e.X, e.Y);

            // Picks the clicked row at once and skips the checks in SelectItemClick; clicks on
            // headers or empty space have a negative row index and are ignored.
            if (hit.RowIndex >= 0)
            {
                this.dtg_lista.ClearSelection();
                this.dtg_lista.Rows[hit.RowIndex].Selected = true;
                wybierz();
            }
        }

        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        #endregion

        /// <summary>
        /// Matches the stored employees to grid rows by id. In multiple-selection mode their rows
        /// get ticked; otherwise their rows are highlighted and scrolled into view.
        /// </summary>
        private void dtg_lista_selectSelected()
        {
            if (_SelectedPracownicy.Count > 0)
            {
                dtg_lista.ClearSelection();
                if (Multiselect)
                {
                    foreach (var pracownik in _SelectedPracownicy)
                    {
                        foreach (DataGridViewRow row in dtg_lista.Rows)
                        {
                            // Equals is called on the id with the cell value, so a null cell
                            // simply does not match.
                            if (pracownik.Pracownik_id.Equals(row.Cells[dtg_lista_pracownik_id.Index].Value))
                            {
                                row.Cells[dtg_lista_wybrany.Index].Value = true;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var pracownik in _SelectedPracownicy)
                    {
                        foreach (DataGridViewRow row in dtg_lista.Rows)
                        {
                            if (pracownik.Pracownik_id.Equals(row.Cells[dtg_lista_pracownik_id.Index].Value))
                            {
                                row.Selected = true;
                            }
                        }
                    }

                    if (dtg_lista.SelectedRows.Count > 0)
                    {

                        // Scrolls so that the selected row sits five rows from the top. For
                        // example, selected index 10 makes row 6 the first displayed row, while
                        // indexes up to 4 scroll to the top.
                        if (dtg_lista.SelectedRows[0].Index > 4)
                        {
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 4;
                        }
                        else
                        {
                            dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Closes without choosing anything; _SelectedPracownicy keeps whatever the constructor
        /// stored.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // OK does nothing while SelectItemClick returns null.
            if (SelectItemClick != null)
            {
                SelectItemClick(sender, e);
            }
        }
    }
}
