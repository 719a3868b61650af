/*
 * Keeps a row of filter controls on a panel lined up over the columns of a DataGridView and turns
 * their expressions into the Filter of the grid's BindingSource. Assigning DataGridView detaches
 * the old grid's events, removes the filters the panel generated, builds new ones and subscribes
 * to the new grid. Column structure and visibility events rebuild the filters, while width, order,
 * size and scroll events only reposition them. The shared flag _filtersCreation blocks re-entry
 * and is also held between BeginInit and EndInit. The second namespace holds the user32 library
 * name and Win32 message and window constants.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

namespace SytaVo.Controls.ObiektAtr
{
    [DefaultEvent("FilterChange")]
    public class ObiektAtrPanel : Panel, ISupportInitialize
    {
        /// <summary>
        /// Filters created by GenerateFilters, plus any kept by RemoveFilters because they still
        /// match a grid column.
        /// </summary>
        List<IGridFiltrControl> _filters;
        /// <summary>
        /// Re-entry guard. While it is true, RemoveFilters, GenerateFilters, RecreateFilters and
        /// AllocateFilters return without doing anything.
        /// </summary>
        bool _filtersCreation;
        /// <summary>
        /// IGridFiltrControl children added to the panel from outside, that is, not already in
        /// _filters when added. RemoveFilters keeps them, and GenerateFilters matches them to
        /// columns without renaming them.
        /// </summary>
        List<Control> _filtersSpecial;

        /// <summary>
        /// Hidden from designer serialization; the list is rebuilt at run time from the grid's
        /// columns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IGridFiltrControl> Filters
        {
            get { return _filters; }
        }

        DataGridView _dataGridView;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [DefaultValue(null)]
        [Description("DataGridView powiązany z tabelą AppGrid do zarzadzania kolumnami")]
        public DataGridView DataGridView
        {
            get { return _dataGridView; }
            set
            {
                // Unsubscribe from the previous grid first, so its column and scroll events stop
                // reaching this panel.
                if (_dataGridView != null)
                {
                    _dataGridView.ColumnAdded -= new DataGridViewColumnEventHandler(_dataGridView_ColumnAdded);
                    _dataGridView.ColumnRemoved -= new DataGridViewColumnEventHandler(_dataGridView_ColumnRemoved);
                    _dataGridView.ColumnDataPropertyNameChanged -= new DataGridViewColumnEventHandler(_dataGridView_ColumnDataPropertyNameChanged);
                    _dataGridView.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(_dataGridView_ColumnDisplayIndexChanged);
                    _dataGridView.ColumnWidthChanged -= new DataGridViewColumnEventHandler(_dataGridView_ColumnWidthChanged);
                    _dataGridView.ColumnStateChanged -= new DataGridViewColumnStateChangedEventHandler(_dataGridView_ColumnStateChanged);
                    _dataGridView.DataBindingComplete -= new DataGridViewBindingCompleteEventHandler(_dataGridView_DataBindingComplete);
                    _dataGridView.Scroll -= new ScrollEventHandler(_dataGridView_Scroll);
                    _dataGridView.SizeChanged -= new EventHandler(_dataGridView_SizeChanged);
                }
                // For a different grid no grid is assigned while RemoveFilters runs, so all
                // generated filters of the old grid are removed.
                if (value != _dataGridView) _dataGridView = null;
                // When the same grid is assigned again, filters that still match a column survive
                // here and are reused by GenerateFilters.
                RemoveFilters();
                _dataGridView = value;
                
                if (_dataGridView != null)
                {
                    GenerateFilters();
                      
                    // Added, removed, data-property and visibility changes rebuild the filters;
                    // width, display index, size and scroll changes only reposition them.
                    _dataGridView.ColumnAdded += new DataGridViewColumnEventHandler(_dataGridView_ColumnAdded);
                    _dataGridView.ColumnRemoved += new DataGridViewColumnEventHandler(_dataGridView_ColumnRemoved);
                    _dataGridView.ColumnDataPropertyNameChanged += new DataGridViewColumnEventHandler(_dataGridView_ColumnDataPropertyNameChanged);
                    _dataGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(_dataGridView_ColumnDisplayIndexChanged);
                    _dataGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(_dataGridView_ColumnWidthChanged);
                    _dataGridView.ColumnStateChanged +=new DataGridViewColumnStateChangedEventHandler(_dataGridView_ColumnStateChanged);
                    _dataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(_dataGridView_DataBindingComplete);
                    _dataGridView.Scroll += new ScrollEventHandler(_dataGridView_Scroll);
                    _dataGridView.SizeChanged += new EventHandler(_dataGridView_SizeChanged);
                }
             }
        }

        void _dataGridView_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only visibility changes rebuild. GenerateFilters creates filters just for visible
            // columns, and a column that becomes hidden keeps its filter, which allocateFilter
            // then hides.
            if ((e.StateChanged == DataGridViewElementStates.Visible) || (e.StateChanged == DataGridViewElementStates.Displayed))
            {
                RecreateFilters();
            }
        }

        void _dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            AllocateFilters();
        }

        void _dataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            AllocateFilters();
        }

        void _dataGridView_SizeChanged(object sender, EventArgs e)
        {
            AllocateFilters();
        }

        void _dataGridView_ColumnDataPropertyNameChanged(object sender, DataGridViewColumnEventArgs e)
        {
            RecreateFilters();
        }

        void _dataGridView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            RecreateFilters();
        }

        void _dataGridView_ColumnRemoved(object sender, DataGridViewColumnEventArgs e)
        {
            RecreateFilters();
        }

        void _dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After a Reset, such as a new data source or a full reload, the controls are
            // repositioned and the current filters are applied again to the list.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                AllocateFilters();
                FiltrChanged();
            }
        }

        void _dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            AllocateFilters();
        }

        [Description("Zdarzenie przy zmianie filtru")]
        public event GridFiltrChangedHandler FilterChange;
        
        [Description("Wymuszenie wywołania zdarzenia zmiany filtra")]
        public void PerformFiltrChange()
        {
            FiltrChanged();
        }

        [Description("Zdarzenie przy rozmieszczaniu poszczególnych kontrolek filtrów")]
        public event GridFiltrdHandler AllocateFilter;

        /// <summary>
        /// Extra expression put in parentheses ahead of the column filters by GetFilter.
        /// </summary>
        string _customFilterString;

        public string CustomFilterString
        {
            get { return _customFilterString; }
            set
            {
                // Only a new value applies the filter again; assigning the same string does
                // nothing.
                if (value != _customFilterString)
                {
                    _customFilterString = value;
                    FiltrChanged();
                }
            }
        }

        /// <summary>
        /// Builds a readable summary "Header: text" for each generated filter with non-empty text,
        /// skipping special controls. With separator ", ", a filter on Name holding "ab" and one on
        /// City holding "X" give "Name: ab, City: X". A grid must be assigned.
        /// </summary>
        public string GetFiltrInfoString(string separator)
        {
           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           
           foreach (IGridFiltrControl f in _filters)
           {
              if (!_filtersSpecial.Contains(f as Control))
              {   
                 string val = f.ControlText;
                 if (!String.IsNullOrEmpty(val))
                 {
                      foreach (DataGridViewColumn c in this._dataGridView.Columns)
                      {
                          // The inner loop only checks that the filter belongs to some grid
                          // column, and break keeps each filter to one entry.
                          if (isFilteredColumn(c, f))
                          {
                             sb.Append(separator + f.DataGridViewColumn.HeaderText + ": " +  val);
                             break;
                          }   
                      }   
                 }
              }
           }
           // Each entry starts with the separator, so the first one is cut off.
           if (sb.Length > 0)
           return sb.ToString().Remove(0, separator.Length);
           return "";
        }
        
        /// <summary>
        /// Matches by column reference among generated filters only and returns null when none is
        /// found.
        /// </summary>
        public Control GetFilterForColumn(DataGridViewColumn column)
        {
           foreach(IGridFiltrControl f in _filters )
           {
               if (f.DataGridViewColumn == column)
                  return f as Control;
           }
           return null;
        }
        
        protected override Size DefaultSize
        {
            get
            {
                // The panel's height also becomes the height of every filter control in
                // allocateFilter.
                return new Size(100, 21);
            }
        }
        
        public ObiektAtrPanel()
        {
            _filters = new List<IGridFiltrControl>();
            _filtersSpecial = new List<Control>();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Generated filters are added to _filters before Controls.Add, so this test leaves
            // them out of the special list.
            if ((e.Control is IGridFiltrControl) && (!_filters.Contains(e.Control as IGridFiltrControl)))
            {
                _filtersSpecial.Add(e.Control);
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // A special control removed from the panel no longer takes part in layout or
            // filtering.
            if ((e.Control is IGridFiltrControl) && (_filtersSpecial.Contains(e.Control)))
            {
                _filtersSpecial.Remove(e.Control);
            }
        }

        public void RecreateFilters()
        {
            // Skipped while filters are being built or between BeginInit and EndInit.
            if (!_filtersCreation)
            {
                this.RemoveFilters();
                this.GenerateFilters();
            }
        }

        public void RemoveFilters()
        {
            if (_filtersCreation)
             return;

            // A filter is kept if it is a special control or if its DataColumn equals some
            // column's DataPropertyName. All others are taken off the panel and out of the list.
            _filtersCreation = true;
            int i = 0;
            while (i < _filters.Count)
            {
                bool delete = true;
                foreach (Control r in _filtersSpecial)
                {
                    if ((object)_filters[i] == (object)r)
                    {
                        delete = false;
                    }
                }

                if (_dataGridView != null)
                foreach (DataGridViewColumn c in _dataGridView.Columns)
                {
                    if (c.DataPropertyName == _filters[i].DataColumn)
                    {
                        delete = false;
                    }
                }

                // The index advances only when the item is kept, because RemoveAt shifts the next
                // item into position i.
                if (delete)
                {
                    Controls.Remove(_filters[i] as Control);
                    _filters.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            _filtersCreation = false;
        }


        public void GenerateFilters()
        {
            // Returns when no grid is assigned, and GenerateFilters also returns while creation is
            // in progress.
            if (_dataGridView == null) return;

            if (_filtersCreation)
                return;

            _filtersCreation = true;

            IGridFiltrControl f = null;
            bool isSpecial = false;

            foreach (DataGridViewColumn c in _dataGridView.Columns)
            {
                f = null;
                isSpecial = false;
                
                // Looks for an existing filter, then a special control, bound to the same data
                // property. No loop breaks, so the last match wins, and a special control takes
                // precedence over a generated filter.
                foreach (IGridFiltrControl r in _filters)
                {
                    if (r.DataColumn == c.DataPropertyName)
                    {
                        f = r;
                    }
                }

                foreach (IGridFiltrControl r in _filtersSpecial)
                {
                    if (r.DataColumn == c.DataPropertyName)
                    {
                        isSpecial = true;
                        f = r;
                    }
                }

                if (f != null)
                {
                    // A reused generated filter is renamed after its current column; special
                    // controls keep their own names.
                    if (!isSpecial)
                       (f as Control).Name = "filtr_" + c.Name;
                }
                else
                {
                    // New filters are created only for visible columns that have a data property.
                    // Boolean and checkbox columns get a checkbox filter; all other columns get a
                    // text box filter.
                    if (c.Visible && !string.IsNullOrEmpty(c.DataPropertyName))
                    {
                        if (!isSpecial)
                        {
                            if (c.ValueType == typeof(bool) || (c is DataGridViewCheckBoxColumn))
                            {
                                f = new GridFiltrCheckBox();
                            }
                            else
                            {
                                f = new GridFiltrTextBox();
                            }
                            (f as Control).Name = "filtr_" + c.Name;
                            f.DataGridViewColumn = c;
                        }
                        // The filter must be in _filters before Controls.Add, or OnControlAdded
                        // would record it as special.
                        _filters.Add(f);
                        Controls.Add(f as Control);
                    }
                }
            }
            // The flag is cleared first, because AllocateFilters returns while it is set.
            _filtersCreation = false;
            AllocateFilters();
        }


        public void AllocateFilters()
        {
            // Throws when no grid is assigned. With no DataSource it returns, so the controls stay
            // where they are until a Reset binding completes.
            if (_dataGridView == null) throw new ArgumentNullException("DataGridView");
            if (_filtersCreation) return;

            if (_dataGridView.DataSource == null) return;

            foreach (DataGridViewColumn c in _dataGridView.Columns)
            {
                if (!string.IsNullOrEmpty(c.DataPropertyName))
                {
                    // A filter matches a column by reference or by data property, and a match
                    // calls allocateFilter with that column.
                    foreach (IGridFiltrControl f in _filters)
                    {
                        if (isFilteredColumn(c, f))
                        {
                            allocateFilter(f, c);
                        }
                    }
                    foreach (IGridFiltrControl f in _filtersSpecial)
                    {
                        if (isFilteredColumn(c, f))
                        {
                            allocateFilter(f, c);
                        }
                    }
                }
            }
        }

        void allocateFilter(IGridFiltrControl filtr, DataGridViewColumn column)
        {
            (filtr as Control).Visible = column.Visible;
            // Removing the handler before adding it keeps a single subscription however often the
            // layout runs.
            filtr.FilterChange -= new EventHandler(f_FilterChange);
            filtr.FilterChange += new EventHandler(f_FilterChange);
            if (column.Visible)
            {
                // With cutOverflow true only the visible part is returned, and a column that is
                // not displayed gives an empty rectangle. For Left 50 and Width 80 the filter gets
                // Left 49, Top 0, Width 81 and the panel's height.
                Rectangle r = _dataGridView.GetColumnDisplayRectangle(column.Index, true);
                filtr.SetDisplayRectangle(new Rectangle(r.Left - 1, 0, r.Width + 1, this.Height));
            }
            // Lets handlers adjust each control after it has been placed.
            if (AllocateFilter != null)
            {
                AllocateFilter(this, new GridFiltrEventArgs(filtr));
            }
        }

        void f_FilterChange(object sender, EventArgs e)
        {
            FiltrChanged();
        }

        void FiltrChanged()
        {
            try
            {
                // If DataSource is not a BindingSource, the cast yields null and the assignment
                // throws. That exception is caught and logged, like errors from an invalid filter
                // expression.
                if (_dataGridView != null && _dataGridView.DataSource != null)
                    (_dataGridView.DataSource as BindingSource).Filter = GetFilter();
            }
            catch (Exception exc)
            {
                App.Debug("Błąd filtrowania " + _dataGridView.FindForm().Name + "." + _dataGridView.Name, exc, DebugLevel.Debug);
            }
        }

        string GetFilter()
        {
            // Each generated filter, then each special control, passes its expression through
            // FilterChange, whose handlers may replace it through e.Filtr. Empty results are
            // skipped, and the event fires once per filter on every call.
            string filterString = "";
            foreach (IGridFiltrControl f in _filters)
            {
                
                string filter = f.Filter;
                if (FilterChange != null)
                {
                    GridFiltrChangedEventArgs e = new GridFiltrChangedEventArgs(f, filter);
                    this.FilterChange(this, e);
                    filter = e.Filtr;
                }
                if (!string.IsNullOrEmpty(filter))
                {
                    filterString += " AND " + filter;
                }
            }
            foreach (IGridFiltrControl r in _filtersSpecial)
            {

                string filter = r.Filter;
                if (FilterChange != null)
                {
                    GridFiltrChangedEventArgs e = new GridFiltrChangedEventArgs(r, filter);
                    this.FilterChange(this, e);
                    filter = e.Filtr;
                }
                if (!string.IsNullOrEmpty(filter))
                {
                    filterString += " AND " + filter;
                }
            }

            // With no custom filter, the leading " AND " is removed. For example, " AND A=1 AND
            // B=2" becomes "A=1 AND B=2". With custom "C=3", the result is "(C=3) AND A=1 AND B=2".
            if (String.IsNullOrEmpty(_customFilterString))
            {
                if (!String.IsNullOrEmpty(filterString))
                {
                    filterString = filterString.Remove(0, " AND ".Length);
                }
            }
            else
            {
                filterString = "(" + _customFilterString + ")" + filterString;
            }

            return filterString;
        }

        bool isFilteredColumn(DataGridViewColumn col, IGridFiltrControl filtr)
        {
            // A filter belongs to a column if it points at that column object or if it shares the
            // column's data property name.
            return ((col == filtr.DataGridViewColumn)
              || (col.DataPropertyName == filtr.DataColumn));
        }

        public void BeginInit()
        {
            // Suspends filter building during designer initialization; the DataGridView setter
            // still subscribes to the grid's events.
            _filtersCreation = true;
        }

        public void EndInit()
        {
            // Clears the flag and builds the filters for whatever grid was assigned during
            // initialization.
            _filtersCreation = false;
            this.RecreateFilters();
        }
    }
}

namespace SytaVo.Items
{
    /// <summary>
    /// Library name for user32 interop declarations.
    /// </summary>
    internal class ExternDll
    {
        public const string User32 = "user32.dll";
    }

    public class Win32Constant
    {
        /// <summary>
        /// WM_SETTEXT is the Win32 message that sets a window's text. GW_HWNDNEXT and GW_CHILD are
        /// GetWindow commands that return the next window and the first child window.
        /// </summary>
        public const int WM_SETTEXT = 0x000C;
        public const int GW_HWNDNEXT = 2;
        public const int GW_CHILD = 5;
    }
}
