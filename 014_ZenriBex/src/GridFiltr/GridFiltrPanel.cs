/*
 * Keeps one filter control for each bound column of a DataGridView, lines each control up with its
 * column, and joins their expressions into the Filter of the grid's BindingSource. Assigning the
 * grid generates the controls, using a check box for Boolean or check-box columns and a text box
 * otherwise, and subscribes to column, scroll and size events. Structural changes to the columns
 * rebuild the set, while layout changes only reposition it. Filter controls that other code places
 * on the panel go into a separate special list; they are positioned and combined too, but the
 * rebuild does not create or remove them. One shared flag blocks rebuilding and positioning while
 * a rebuild, or the span between BeginInit and EndInit, is in progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZenriBex.GridFiltr
{
    [DefaultEvent("FilterChange")]
    public class GridFiltrPanel : Panel, ISupportInitialize
    {
        /// <summary>
        /// Filters produced by GenerateFilters; GetFilter combines them in list order, before the
        /// special ones.
        /// </summary>
        private List<IGridFiltrControl> _filters;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IGridFiltrControl> Filters
        {
            // Returns the live list, so changes made by callers affect what is combined and
            // positioned.
            get { return _filters; }
        }

        /// <summary>
        /// While true, RemoveFilters and RecreateFilters return at once, and so do GenerateFilters
        /// and AllocateFilters unless forced; set during a rebuild and between BeginInit and
        /// EndInit.
        /// </summary>
        private bool _filtersCreation;
        /// <summary>
        /// Filter controls added to the panel other than by GenerateFilters; see OnControlAdded.
        /// </summary>
        private List<Control> _filtersSpecial;
        /// <summary>
        /// Widok DataGridView.
        /// </summary>
        private DataGridView _dataGridView;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Description("DataGridView powiązany z tabelą AppGrid do zarzadzania kolumnami")]
        [Localizable(true)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public DataGridView DataGridView
        {
            get { return _dataGridView; }
            // Handlers move to the new grid; for a different grid the filters are removed with no
            // grid assigned, so none of the old grid's filters stays.
            set
            {
                if (_dataGridView != null)
                {
                    _dataGridView.ColumnAdded -= _dataGridView_ColumnAdded;
                    _dataGridView.ColumnRemoved -= _dataGridView_ColumnRemoved;
                    _dataGridView.ColumnDataPropertyNameChanged -= _dataGridView_ColumnDataPropertyNameChanged;
                    _dataGridView.ColumnDisplayIndexChanged -= _dataGridView_ColumnDisplayIndexChanged;
                    _dataGridView.ColumnWidthChanged -= _dataGridView_ColumnWidthChanged;
                    _dataGridView.ColumnStateChanged -= _dataGridView_ColumnStateChanged;
                    _dataGridView.DataBindingComplete -= _dataGridView_DataBindingComplete;
                    _dataGridView.Scroll -= _dataGridView_Scroll;
                    _dataGridView.SizeChanged -= _dataGridView_SizeChanged;
                }
                if (value != _dataGridView) _dataGridView = null;
                RemoveFilters();
                _dataGridView = value;
                if (_dataGridView != null)
                {
                    GenerateFilters();
                    _dataGridView.ColumnAdded += _dataGridView_ColumnAdded;
                    _dataGridView.ColumnRemoved += _dataGridView_ColumnRemoved;
                    _dataGridView.ColumnDataPropertyNameChanged += _dataGridView_ColumnDataPropertyNameChanged;
                    _dataGridView.ColumnDisplayIndexChanged += _dataGridView_ColumnDisplayIndexChanged;
                    _dataGridView.ColumnWidthChanged += _dataGridView_ColumnWidthChanged;
                    _dataGridView.ColumnStateChanged += _dataGridView_ColumnStateChanged;
                    _dataGridView.DataBindingComplete += _dataGridView_DataBindingComplete;
                    _dataGridView.Scroll += _dataGridView_Scroll;
                    _dataGridView.SizeChanged += _dataGridView_SizeChanged;
                }
            }
        }

        private void _dataGridView_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only visibility and displayed-state changes rebuild the filters; other state
            // changes, such as selection, are ignored.
            if (e.StateChanged == DataGridViewElementStates.Visible || e.StateChanged == DataGridViewElementStates.Displayed)
            {
                RecreateFilters();
            }
        }

        private void _dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            AllocateFilters();
        }

        private void _dataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            AllocateFilters();
        }

        private void _dataGridView_SizeChanged(object sender, EventArgs e)
        {
            AllocateFilters();
        }

        private void _dataGridView_ColumnDataPropertyNameChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A new DataPropertyName changes which filter matches the column, so the set is
            // rebuilt.
            RecreateFilters();
        }

        private void _dataGridView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            RecreateFilters();
        }

        private void _dataGridView_ColumnRemoved(object sender, DataGridViewColumnEventArgs e)
        {
            RecreateFilters();
        }

        private void _dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Only a full reset of the bound list realigns the controls and reapplies the combined
            // filter; item-level list changes are ignored.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                AllocateFilters();
                FiltrChanged();
            }
        }

        private void _dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            // Any scroll moves column rectangles, so the filters are only repositioned and not
            // rebuilt.
            AllocateFilters();
        }

        [Description("Zdarzenie przy zmianie filtru")]
        public event GridFiltrChangedHandler FilterChange;

        [Description("Wymuszenie wywołania zdarzenia zmiany filtra")]
        public void PerformFiltrChange()
        {
            FiltrChanged();
        }
        /// <summary>
        /// Informuje o rozmieszczaniu kontrolek
        /// </summary>
        [Description("Zdarzenie przy rozmieszczaniu poszczególnych kontrolek filtrów")]
        public event GridFiltrdHandler AllocateFilter;

        public string CustomFilterString
        {
            // Extra condition that GetFilter wraps in parentheses and puts before all control
            // filters; setting the same value again does nothing.
            get { return _customFilterString; }
            set
            {
                if (value != _customFilterString)
                {
                    _customFilterString = value;
                    FiltrChanged();
                }
            }
        }

        /// <summary>
        /// Zwraca string z aktualnymi filtrami.
        /// </summary>
        /// <param name="separator">separator pomiędzy poszczególnymi filtrami</param>
        public string GetFiltrInfoString(string separator)
        {
            StringBuilder infoString = new StringBuilder();
            foreach (IGridFiltrControl f in _filters)
            {
                // Special filters are left out of the summary.
                if (_filtersSpecial.Contains((Control)f)) continue;
                string s = f.ControlText;
                if (!string.IsNullOrEmpty(s))
                    foreach (DataGridViewColumn col in _dataGridView.Columns)
                    {
                        // A filter is listed only if some grid column still matches it; the header
                        // text is taken from the filter's own DataGridViewColumn.
                        if (isFilteredColumn(col, f))
                        {
                            infoString.Append(separator + f.DataGridViewColumn.HeaderText + ": " + s);
                            break;
                        }
                    }
            }

            // With separator ", ", text "ab" under the Name header and "x" under City build ",
            // Name: ab, City: x", and cutting the leading separator gives "Name: ab, City: x".
            return infoString.Length > 0 ? infoString.ToString().Remove(0, separator.Length) : "";
        }


        public Control GetFilterForColumn(DataGridViewColumn column)
        {
            // Searches only the generated filters, by column reference; special filters are not
            // searched, and null is returned when nothing matches.
            foreach (IGridFiltrControl f in _filters)
            {
                if (f.DataGridViewColumn == column) return f as Control;
            }

            return null;
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 21); }
        }

        public GridFiltrPanel()
        {
            _filters = new List<IGridFiltrControl>();
            _filtersSpecial = new List<Control>();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // GenerateFilters adds a control to _filters before adding it to Controls, so its own
            // controls are recognised here and only filter controls added from outside become
            // special.
            if (e.Control is IGridFiltrControl && !_filters.Contains((IGridFiltrControl)e.Control))
                _filtersSpecial.Add(e.Control);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control is IGridFiltrControl && _filtersSpecial.Contains(e.Control))
                _filtersSpecial.Remove(e.Control);
        }

        public void RecreateFilters()
        {
            if (!_filtersCreation)
            {
                RemoveFilters();
                GenerateFilters();
            }
        }

        public void RemoveFilters()
        {
            if (_filtersCreation) return;

            _filtersCreation = true;
            // i advances only when the entry is kept, because RemoveAt shifts the next entry into
            // slot i.
            for (int i = 0; i < _filters.Count; )
            {
                bool remove = true;
                foreach (var fs in _filtersSpecial)
                    if (_filters[i] == fs) remove = false;

                // A filter survives if it is special or if a current column has its DataColumn as
                // DataPropertyName, so RecreateFilters keeps the controls, and their typed text,
                // for columns that still exist.
                if (_dataGridView != null)
                foreach (DataGridViewColumn col in _dataGridView.Columns)
                    if (col.DataPropertyName == _filters[i].DataColumn) remove = false;

                if (remove)
                {
                    this.Controls.Remove(_filters[i] as Control);
                    _filters.RemoveAt(i);
                }
                else
                    i++;
            }
            _filtersCreation = false;
        }

        public void GenerateFilters(bool force = false)
        {
            if (_dataGridView == null)
                return;

            // force lets generation run even while the flag is set; the flag is still cleared at
            // the end.
            if (!force && _filtersCreation)
                return;
            _filtersCreation = true;
            IGridFiltrControl gridFiltr = null;
            bool special = false;
            foreach (DataGridViewColumn col in _dataGridView.Columns)
            {
                gridFiltr = null;
                special = false;
                // The last match wins, and a special filter with the same DataColumn replaces a
                // generated one, so it is neither renamed nor added again.
                foreach (IGridFiltrControl f in _filters)
                {
                    if (f.DataColumn == col.DataPropertyName)
                    {
                        gridFiltr = f;
                    }
                }
                foreach (IGridFiltrControl fSp in _filtersSpecial)
                {
                    if (fSp.DataColumn == col.DataPropertyName)
                    {
                        special = true;
                        gridFiltr = fSp;
                    }
                }
                if (gridFiltr != null)
                {
                    // Reused generated filters are renamed after the current column, so their
                    // names follow column renames.
                    if (!special)
                        (gridFiltr as Control).Name = "filtr_" + col.Name;
                }
                else
                {
                    // Hidden columns and columns without a DataPropertyName get no new control.
                    if (col.Visible && !string.IsNullOrEmpty(col.DataPropertyName))
                    {
                        if (!special)
                        {
                            if (col.ValueType == typeof(Boolean) || col is DataGridViewCheckBoxColumn)
                            {
                                gridFiltr = new GridFiltrCheckBox();
                            }
                            else
                            {
                                gridFiltr = new GridFiltrTextBox();
                            }
                            (gridFiltr as Control).Name = "filtr_" + col.Name;
                            // For the text box, this also copies the column's DataPropertyName
                            // into DataColumn, which later matching by name relies on.
                            gridFiltr.DataGridViewColumn = col;
                        }

                        _filters.Add(gridFiltr);
                        this.Controls.Add(gridFiltr as Control);
                    }
                }
            }

            // The flag must be cleared first, or AllocateFilters would return without positioning
            // anything.
            _filtersCreation = false;
            AllocateFilters(force);
        }

        public void AllocateFilters(bool force = false)
        {
            if (_dataGridView == null)
            {
                // Unlike GenerateFilters, positioning without a grid throws instead of returning.
                throw new ArgumentNullException("DataGridView");
            }
            // Unless forced, positioning waits while a rebuild runs or until the grid has a data
            // source; a later reset in DataBindingComplete positions the controls then.
            if (!force)
                if (_filtersCreation || _dataGridView.DataSource == null) return;
            
            foreach (DataGridViewColumn col in _dataGridView.Columns)
            {
                if (!string.IsNullOrEmpty(col.DataPropertyName))
                {
                    // A filter matching several columns is positioned once for each match and ends
                    // up at the last one.
                    foreach (IGridFiltrControl f in _filters)
                    {
                        if (isFilteredColumn(col, f))
                        {
                            allocateFilter(f, col);
                        }
                    }
                    foreach (IGridFiltrControl f in _filtersSpecial)
                    {
                        if (isFilteredColumn(col, f))
                        {
                            allocateFilter(f, col);
                        }
                    }
                }
            }
        }
        private void allocateFilter(IGridFiltrControl filtr, DataGridViewColumn column)
        {
            (filtr as Control).Visible = column.Visible;
            // Removing the handler before adding it keeps exactly one subscription, although
            // positioning repeats on every scroll and resize.
            filtr.FilterChange -= new EventHandler(this.f_FilterChange);
            filtr.FilterChange += new EventHandler(this.f_FilterChange);
            if (column.Visible)
            {
                // A column whose display rectangle has Left 50 and Width 100 places its filter at
                // x 49 with width 101, at the top of the panel and at the panel's full height.
                Rectangle r = _dataGridView.GetColumnDisplayRectangle(column.Index, true);
                filtr.SetDisplayRectangle(new Rectangle(r.Left - 1, 0, r.Width + 1, this.Height));
            }

            // Raised for every positioned filter, including those hidden with their column.
            if(AllocateFilter!=null)
                AllocateFilter(this, new GridFiltrEventArgs(filtr));
        }


        private void f_FilterChange(object sender, EventArgs e)
        {
            FiltrChanged();
        }

        private void FiltrChanged()
        {
            // Any exception from building or applying the filter is discarded, including the one
            // raised when no grid is assigned yet.
            try
            {
                BindingSource bindingSource = _dataGridView.DataSource as BindingSource;
                // Other kinds of data source are left unfiltered here.
                if (bindingSource != null)
                {
                    bindingSource.Filter = GetFilter();
                }
            }
            catch (Exception)
            {
            }
        }

        private string GetFilter()
        {
            string filter = "";
            foreach (IGridFiltrControl f in _filters)
            {
                string filtr = f.Filter;
                // Each handler can replace the expression through e.Filtr; a null or empty result
                // drops that filter from the combination.
                if (FilterChange != null)
                {
                    GridFiltrChangedEventArgs e = new GridFiltrChangedEventArgs(f, filtr);
                    FilterChange(this, e);
                    filtr = e.Filtr;
                }
                if (!string.IsNullOrEmpty(filtr))
                    filter += " AND " + filtr;
            }
            foreach (IGridFiltrControl f in _filtersSpecial)
            {
                string filtr = f.Filter;
                if (FilterChange != null)
                {
                    GridFiltrChangedEventArgs e = new GridFiltrChangedEventArgs(f, filtr);
                    FilterChange(this, e);
                    filtr = e.Filtr;
                }
                if (!string.IsNullOrEmpty(filtr))
                    filter += " AND " + filtr;
            }
            // Without a custom condition the leading " AND " (5 chars) is stripped: "a" and "b"
            // give "a AND b". With one, it is prefixed in parentheses: "(c) AND a AND b".
            if (string.IsNullOrEmpty(_customFilterString))
            {
                if (!string.IsNullOrEmpty(filter))
                    filter = filter.Remove(0, 5);
            }
            else
            {
                filter = "(" + _customFilterString + ")" + filter;
            }
            return filter;
        }
        private bool isFilteredColumn(DataGridViewColumn col, IGridFiltrControl filtr)
        {
            // A filter matches either by column reference or by DataColumn name equal to the
            // column's DataPropertyName.
            return col == filtr.DataGridViewColumn || col.DataPropertyName == filtr.DataColumn;
        }

        #region ISupportInitialize Members
        /// <summary>
        /// Changed only through CustomFilterString.
        /// </summary>
        string _customFilterString;

        public void BeginInit()
        {
            // Until EndInit, assigning DataGridView neither removes nor generates filters.
            _filtersCreation = true;
        }

        public void EndInit()
        {
            // The flag is cleared first, or RecreateFilters would return without doing anything.
            _filtersCreation = false;
            RecreateFilters();
        }
        #endregion
    }

    /// <summary>
    /// Handler type for FilterChange, whose arguments let the filter expression be rewritten.
    /// </summary>
    public delegate void GridFiltrChangedHandler(object sender, GridFiltrChangedEventArgs e);
    /// <summary>
    /// Handler type for AllocateFilter, raised after a control is positioned.
    /// </summary>
    public delegate void GridFiltrdHandler(object sender, GridFiltrEventArgs e);

    public class GridFiltrEventArgs : EventArgs
    {
        /// <summary>
        /// The filter control the event refers to.
        /// </summary>
        IGridFiltrControl _Control;

        public IGridFiltrControl Control
        {
            get { return _Control; }
        }

        public GridFiltrEventArgs(IGridFiltrControl control) {
            _Control = control;
        }
    }

    public class GridFiltrChangedEventArgs : GridFiltrEventArgs
    {
        /// <summary>
        /// Starts as the control's own expression; GetFilter uses whatever value the handlers leave
        /// here.
        /// </summary>
        public string Filtr { get; set; }

        public GridFiltrChangedEventArgs(IGridFiltrControl control, string filtr):
                            base(control) {
            Filtr = filtr;
        }
    }
}
