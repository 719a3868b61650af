/*
 * Keeps a row of filter controls aligned with the columns of an assigned DataGridView and turns
 * their values into the Filter of the grid's BindingSource. Generated filters live in _filters;
 * filter controls added to the panel by other code, such as the designer, are recorded in
 * _filtersSpecial and are kept by RemoveFilters and never renamed by GenerateFilters. Grid events
 * drive two paths: column changes rebuild filters through RemoveFilters and GenerateFilters, while
 * size, scroll, width and order changes only move them through AllocateFilters. The
 * _filtersCreation flag blocks reentry during rebuilds and between BeginInit and EndInit, so
 * designer-built panels get their filters when EndInit runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
 
namespace SytaVo.Controls
{   

    [DefaultEvent("FilterChange")]
    public class GridFiltrPanel : Panel, ISupportInitialize
    {
        /// <summary>
        /// Filters RemoveFilters may delete; each one triggers FiltrChanged only after
        /// allocateFilter has subscribed it.
        /// </summary>
        private List<IGridFiltrControl> _filters;
        /// <summary>
        /// Reentry guard checked by RecreateFilters, RemoveFilters, GenerateFilters and
        /// AllocateFilters, and held true between BeginInit and EndInit.
        /// </summary>
        private bool _filtersCreation;
        /// <summary>
        /// Filter controls that were not in _filters when added to Controls.
        /// </summary>
        private List<Control> _filtersSpecial;
        private DataGridView _dataGridView;

        /// <summary>
        /// Filtry istniejące w panelu
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IGridFiltrControl> Filters
        {
            get { return _filters; }
        }

        /// <summary>
        /// DataGridView skojarzony z panelem
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [DefaultValue(null)]
        [Description("DataGridView powiązany z tabelą AppGrid do zarzadzania kolumnami")]
        public DataGridView DataGridView
        {
            get
            {
                return _dataGridView;
            }
            set
            {
                // Handlers are removed before being added back below, so assigning the same grid
                // again does not subscribe twice.
                if (_dataGridView != null)
                {
                    _dataGridView.ColumnAdded -= this._dataGridView_ColumnAdded;
                    _dataGridView.ColumnRemoved -= this._dataGridView_ColumnRemoved;
                    _dataGridView.ColumnDataPropertyNameChanged -= _dataGridView_ColumnDataPropertyNameChanged;
                    _dataGridView.ColumnDisplayIndexChanged -= _dataGridView_ColumnDisplayIndexChanged;
                    _dataGridView.ColumnWidthChanged -= _dataGridView_ColumnWidthChanged;
                    _dataGridView.ColumnStateChanged -= _dataGridView_ColumnStateChanged;
                    _dataGridView.DataBindingComplete -= _dataGridView_DataBindingComplete;
                    _dataGridView.Scroll -= _dataGridView_Scroll;
                    _dataGridView.SizeChanged -= _dataGridView_SizeChanged;
                }
                // For a different grid no grid is assigned while RemoveFilters runs, so all
                // generated filters of the old grid are removed.
                if (value != _dataGridView) _dataGridView = null;
                // For the same grid, filters whose DataColumn still matches a column survive here
                // and GenerateFilters only adds the missing ones.
                RemoveFilters();
                _dataGridView = value;
                if (_dataGridView != null)
                {
                    this.GenerateFilters();
                    _dataGridView.ColumnAdded += this._dataGridView_ColumnAdded;
                    _dataGridView.ColumnRemoved += this._dataGridView_ColumnRemoved;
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
            // Only visibility changes rebuild, because GenerateFilters creates filters for visible
            // columns only.
            if ((e.StateChanged == DataGridViewElementStates.Visible) || (e.StateChanged == DataGridViewElementStates.Displayed))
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
            // Only a full reset repositions the filters and reapplies the current filter to the
            // new rows; item-level changes leave the filter alone.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                AllocateFilters();
                FiltrChanged();
            }
        }

        private void _dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            AllocateFilters();
        }

        /// <summary>
        /// Zdarzenie zmiany filtrów
        /// </summary>
        [Description("Zdarzenie przy zmianie filtru")]
        public event GridFiltrChangedHandler FilterChange;

        /// <summary>
        /// Wymuszenie zainicjowania zdarzenia filtru
        /// </summary>
        [Description("Wymuszenie wywołania zdarzenia zmiany filtra")]
        public void PerformFiltrChange()
        {
            // Rebuilds the filter expression from the current control values and assigns it to the
            // BindingSource again.
            this.FiltrChanged();
        }

       /// <summary>
       /// Zdarzenie wywoływane dla każdego elementu tworzonego filtru
       /// </summary>
        [Description("Zdarzenie przy rozmieszczaniu poszczególnych kontrolek filtrów")]
        public event GridFiltrdHandler AllocateFilter;

        private string _customFilterString;
        /// <summary>
        /// Napis filtru dodającego zdefinioway do kontrolek filtrów
        /// </summary>
        public string CustomFilterString
        {
            get { return _customFilterString; }
            set
            {
                // Only a different value reapplies the filter; GetFilter puts the string in front
                // of the control filters in parentheses.
                if (value != _customFilterString)
                {
                    _customFilterString = value;
                    FiltrChanged();
                }
            }
        }

        public string GetFiltrInfoString(string separator)
        {
            // Lists non-special filters with non-empty ControlText whose column is still in the
            // grid. Example with separator ", ": text "abc" on column Nazwa and "1" on Kod builds
            // ", Nazwa: abc, Kod: 1", and the leading separator is stripped to give "Nazwa: abc,
            // Kod: 1".
            StringBuilder result = new StringBuilder();
            foreach (var f in _filters)
            {
                if (!_filtersSpecial.Contains(f as Control))
                {
                    string text = f.ControlText;
                    if (!string.IsNullOrEmpty(text))
                    {
                        foreach (DataGridViewColumn column in _dataGridView.Columns)
                        {
                            if (isFilteredColumn(column, f))
                            {
                                // The header comes from the filter's own DataGridViewColumn, not
                                // from the column matched by DataPropertyName.
                                result.Append(separator + f.DataGridViewColumn.HeaderText + ": " + text);
                                break;
                            }
                        }
                    }
                }
            }

            if (result.Length > 0)
                return result.ToString().Remove(0, separator.Length);
            return "";
        }


        /// <summary>
        /// Dostęp do kontrolki
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public Control GetFilterForColumn(DataGridViewColumn column)
        {
            // Matches by column reference only, searches _filters alone and returns null when no
            // filter holds that column.
            foreach (var f in _filters)
            {
                if (f.DataGridViewColumn == column)
                {
                    return f as Control;
                }
            }
            return null;
        }


        protected override Size DefaultSize
        {
            get
            {
                return new Size(100, 21);
            }
        }




        #region Panel event

        public GridFiltrPanel()
        {
            _filters = new List<IGridFiltrControl>();
            _filtersSpecial = new List<Control>();
        }

        ~GridFiltrPanel()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // After the first call _filters is null, so a repeated Dispose returns here.
            if (_filters == null) return;
            // Generated filters are unhooked, detached from their columns and dropped from the
            // list.
            while (_filters.Count > 0)
            {
                _filters[0].FilterChange -= f_FilterChange;
                _filters[0].DataGridViewColumn = null;
                _filters.RemoveAt(0);
            }
            // Special filters only lose the handler; they are not detached from their columns.
            foreach (var f in _filtersSpecial)
            {
                (f as IGridFiltrControl).FilterChange -= f_FilterChange;
            }
            _filtersSpecial.Clear();
            // Setting null unhooks the grid's events; RemoveFilters inside the setter finds an
            // empty list.
            DataGridView = null;

            _filtersSpecial = null;
            _filters = null;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // A filter control not yet in _filters did not come from GenerateFilters, for example
            // one placed in the designer, so it is kept as special.
            IGridFiltrControl q = e.Control as IGridFiltrControl;
            if (q != null)
            {
                if (!_filters.Contains(q))
                {
                    _filtersSpecial.Add(e.Control);
                }
            }
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control is IGridFiltrControl)
            {
                if (_filtersSpecial.Contains(e.Control))
                {
                    _filtersSpecial.Remove(e.Control);
                }
            }
        }

        /// <summary>
        /// Odtwarzanie filtrów
        /// </summary>
        public void RecreateFilters()
        {
            // Does nothing during a rebuild or between BeginInit and EndInit; EndInit calls it
            // again once the flag is cleared.
            if (!_filtersCreation)
            {
                RemoveFilters();
                this.GenerateFilters();
            }
        }

        /// <summary>
        /// Usuwanie nie istniejących już kontrolek filtrów
        /// </summary>
        public void RemoveFilters()
        {
            if (_filtersCreation) return;
            _filtersCreation = true;
            // i advances only when the filter is kept, because RemoveAt shifts the next filter
            // into index i.
            int i = 0;
            while (i < _filters.Count)
            {
                bool usun = true;
                foreach (var f in _filtersSpecial)
                {
                    if (_filters[i] == f)
                    {
                        usun = false;
                    }
                }
                // A filter is kept if it is special or some grid column has a DataPropertyName
                // equal to its DataColumn; with no grid only special filters survive.
                if (_dataGridView != null)
                foreach (var c in _dataGridView.Columns)
                {
                    if ((c as DataGridViewColumn).DataPropertyName == _filters[i].DataColumn)
                    {
                        usun = false;
                    }
                }

                if (usun)
                {
                    _filters[i].FilterChange -= f_FilterChange;
                    _filters[i].DataGridViewColumn = null;
                    this.Controls.Remove(_filters[i] as Control);
                    _filters.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            _filtersCreation = false;
        }

        /// <summary>
        /// Tworzenie filtrów. Funkcja szuka DataGridViewColumn przypisanych do filtrów i jeżeli nie mogą
        /// znaleźć właściwego filtru, to tworzą go. Po utworzeniu nie ma możliwosci sprawdzania czy filtry w 
        /// zdarzeniu cellformating wzkazują komórki z filtr, gdyż to wymaga zagłębienia się w strukture datasource DataGridView
        /// </summary>
        public void GenerateFilters(bool force=false)
        {
            if (_dataGridView == null) return;
            // force skips only the reentry check; a missing grid still returns early.
            if (!force)
            {
                if (_filtersCreation) return;
            }
            _filtersCreation = true;
            IGridFiltrControl filtr = null;
            bool filtrSpecial = false;
            foreach (var c in _dataGridView.Columns)
            {
                filtr = null;
                filtrSpecial = false;
                // A special filter with the same DataColumn wins over a generated one because it
                // is looked up second.
                foreach (var f in _filters)
                {
                    if (f.DataColumn == (c as DataGridViewColumn).DataPropertyName)
                    {
                        filtr = f;
                    }
                }
                foreach (IGridFiltrControl f in _filtersSpecial)
                {
                    if (f.DataColumn == (c as DataGridViewColumn).DataPropertyName)
                    {
                        filtrSpecial = true;
                        filtr = f;
                    }
                }
                if (filtr != null)
                {
                    // An existing generated filter is only renamed, e.g. column Name colKod gives
                    // filtr_colKod; its DataGridViewColumn is not reassigned, so isFilteredColumn
                    // also matches by DataPropertyName.
                    if (!filtrSpecial)
                        (filtr as Control).Name = "filtr_" + (c as DataGridViewColumn).Name;
                }
                else
                {
                    // Hidden and unbound columns get no new filter; a later visibility change
                    // rebuilds through ColumnStateChanged.
                    if ((c as DataGridViewColumn).Visible)
                    {
                        if (!string.IsNullOrEmpty((c as DataGridViewColumn).DataPropertyName))
                        {
                            if (!filtrSpecial)
                            {
                                // Boolean value type or a checkbox column gives a
                                // GridFiltrCheckBox, anything else a GridFiltrTextBox.
                                if ((c as DataGridViewColumn).ValueType == typeof(Boolean) || c is DataGridViewCheckBoxColumn)
                                {
                                    filtr = new GridFiltrCheckBox();
                                }
                                else
                                {
                                    filtr = new GridFiltrTextBox();
                                }
                                (filtr as Control).Name = "filtr_" + (c as DataGridViewColumn).Name;
                                filtr.DataGridViewColumn = (c as DataGridViewColumn);
                            }
                            // Adding to _filters before Controls keeps OnControlAdded from
                            // recording the new filter as special.
                            _filters.Add(filtr);
                            Controls.Add(filtr as Control);
                        }
                    }
                }
            }
            _filtersCreation = false;
            // force is passed on, so a forced generation also places filters while no DataSource
            // is set.
            AllocateFilters(force);
        }

        /// <summary>
        /// Rozmieszeznie kontrolek filtrów na podstawie położenia na masce kolumn
        /// </summary>
        public void AllocateFilters(bool force=false)
        {
            // Unlike the other methods, a missing grid throws here instead of returning.
            if (DataGridView == null) throw new ArgumentNullException("DataGridView");

            if (!force)
            {
                // Without force, placement waits for a DataSource; a reset in DataBindingComplete
                // places the filters later.
                if (_filtersCreation || DataGridView.DataSource == null) return;
            }

            foreach (var f in this.DataGridView.Columns)
            {
                if (!string.IsNullOrEmpty((f as DataGridViewColumn).DataPropertyName))
                {
                    foreach (var filtr in _filters)
                    {
                        // A filter matching several columns with the same DataPropertyName is
                        // placed once per column, so the last such column decides its position.
                        if (isFilteredColumn((f as DataGridViewColumn), filtr))
                        {
                            allocateFilter(filtr, (f as DataGridViewColumn));
                        }
                    }
                    foreach (IGridFiltrControl filtr in _filtersSpecial)
                    {
                        if (isFilteredColumn((f as DataGridViewColumn), filtr))
                        {
                            allocateFilter(filtr, (f as DataGridViewColumn));
                        }
                    }
                }
            }
        }

        private void allocateFilter(IGridFiltrControl filtr, DataGridViewColumn column)
        {
            (filtr as Control).Visible = column.Visible;
            // Removing before adding keeps a single subscription however often a filter is placed.
            filtr.FilterChange -= f_FilterChange;
            filtr.FilterChange += f_FilterChange;
            if (column.Visible)
            {
                // Example: a column shown at x 50 with width 100 gives a filter rectangle at x 49,
                // width 101 and the panel's full height, so neighbouring filters share one pixel.
                // Filters of hidden columns keep their last rectangle and are only hidden.
                Rectangle r = DataGridView.GetColumnDisplayRectangle(column.Index, true);
                filtr.SetDisplayRectangle(new Rectangle(r.Left - 1, 0, r.Width + 1, Height));
            }
            // Raised after positioning, so handlers see and may change each filter's final layout.
            if (AllocateFilter != null)
            {
                AllocateFilter(this, new GridFiltrEventArgs(filtr));
            }
        }

        private void f_FilterChange(object sender, EventArgs e)
        {
            this.FiltrChanged();
        }

        private void FiltrChanged()
        {
            try
            {
                if (this.DataGridView == null) return;
                // Only a BindingSource data source is filtered; any other data source is left as
                // it is without error.
                if (this.DataGridView.DataSource is BindingSource bindingSource)
                    bindingSource.Filter = GetFilter();
            }
            catch (Exception w)
            {
                // Errors while building or assigning the filter are logged at Debug level and not
                // rethrown.
                App.Debug("Błąd filtrowania " + this.DataGridView.FindForm().Name + "." + this.DataGridView.Name, w, DebugLevel.Debug);
            }
        }

        private string GetFilter()
        {
            string filtrText = "";
            foreach (IGridFiltrControl filtr in _filters)
            {
                // FilterChange is raised once per filter here on every rebuild, and a handler may
                // replace the part through Filtr; an empty result drops that filter from the
                // expression.
                string filtrStr = filtr.Filter;

                if (FilterChange != null)
                {
                    GridFiltrChangedEventArgs a = new GridFiltrChangedEventArgs(filtr, filtrStr);
                    this.FilterChange(this, a);
                    filtrStr = a.Filtr;
                }
                if (!string.IsNullOrEmpty(filtrStr))
                {
                    filtrText += " AND " + filtrStr;
                }
            }

            // Special filters follow the generated ones in the expression.
            foreach (IGridFiltrControl filtr in _filtersSpecial)
            {
                string filtrStr = filtr.Filter;

                if (FilterChange != null)
                {
                    GridFiltrChangedEventArgs a = new GridFiltrChangedEventArgs(filtr, filtrStr);
                    this.FilterChange(this, a);
                    filtrStr = a.Filtr;
                }
                if (!string.IsNullOrEmpty(filtrStr))
                {
                    filtrText += " AND " + filtrStr;
                }
            }

            // Example: parts "A" and "B" give " AND A AND B"; with no custom string the leading "
            // AND " is removed to give "A AND B", otherwise the custom string is put in front
            // in parentheses, giving "(X) AND A AND B".
            if (string.IsNullOrEmpty(_customFilterString))
            {
                if (!string.IsNullOrEmpty(filtrText))
                {
                    filtrText = filtrText.Remove(0, " AND ".Length);
                }
            }
            else
            {
                filtrText = "(" + _customFilterString + ")" + filtrText;
            }
            return filtrText;

        }








        #endregion

        #region helpers
        /// <summary>
        /// Sprawdza czy filtr skojarzony jest z daną kolumną
        /// </summary>
        /// <param name="col"></param>
        /// <param name="filtr"></param>
        /// <returns></returns>
        private bool isFilteredColumn(DataGridViewColumn col, IGridFiltrControl filtr)
        {
            // True for the same column object or a matching DataPropertyName, so a filter still
            // finds a new column bound to the same data.
            return ((col == filtr.DataGridViewColumn) || (col.DataPropertyName == filtr.DataColumn));
        }
        #endregion

        #region ISupportInitialize
        public void BeginInit()
        {
            // While initializing, rebuilds and placements are skipped, so assigning DataGridView
            // in designer code builds nothing yet.
            _filtersCreation = true;
        }

        public void EndInit()
        {
            _filtersCreation = false;
            // Builds and places the filters once, after all designer properties are set.
            this.RecreateFilters();
        }
        #endregion

    }

    /// <summary>
    /// Argumenty zdarzenia
    /// </summary>
    public class GridFiltrEventArgs : EventArgs
    {
        private IGridFiltrControl _Control;
        public IGridFiltrControl Control
        {
            get { return _Control; }
        }

        public GridFiltrEventArgs(IGridFiltrControl control)
        {
            this._Control = control;
        }
    }

    /// <summary>
    /// Argumenty zdarzenia filtrów
    /// </summary>
    public class GridFiltrChangedEventArgs : GridFiltrEventArgs
    {
        /// <summary>
        /// Starts as the filter's own string; GetFilter uses whatever a FilterChange handler leaves
        /// here.
        /// </summary>
        public string Filtr { get; set; }

        public GridFiltrChangedEventArgs(IGridFiltrControl control, string filtr)
            : base(control)
        {
            this.Filtr = filtr;
        }
    }
}
