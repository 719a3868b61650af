/*
 * A selection list: a read-only grid with OK and cancel buttons that Show opens as a drop-down
 * popup. Pressing Enter, double-clicking or OK with one selected row raises SelectionCommit;
 * unless a handler cancels it, the popup then closes. ShowFilters can place a text box above each
 * bound visible column, and any change to them pushes a combined filter expression into the grid's
 * data source.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using System.ComponentModel;

namespace SytaVo.Forms
{
    public partial class frm_grid_select : UserControl
    {
        public DataGridView Grid { get { return dtg_lista; } }
        /// <summary>
        /// Never null after the constructor; each toggle of ShowFilters disposes the old boxes and
        /// replaces the array.
        /// </summary>
        GridFiltrTextBox[] _filters;
        bool _showFilters;
        ToolStripDropDown _tsdd;

        public bool ShowFilters
        {
            get
            {
                return _showFilters;
            }
            set
            {
                // Setting the current value again does nothing, so the filters are not rebuilt.
                if (_showFilters != value)
                {
                    //usuwanie filtrów
                    foreach (var filtr in _filters)
                        filtr.Dispose();
                    _filters = new GridFiltrTextBox[] { };

                    if (value)
                    {
                        #region tworzenie filtrów dla widocznych kolumn
                        // Throws when enabling with a data source that is not an IBindingList; the
                        // old filters are already gone by then, and _showFilters keeps its old
                        // value.
                        if (!(dtg_lista.DataSource is IBindingList))
                            throw new Exception("Nieprawidłowy typ żródła danych. Przy filtrowaniu może zostać użyty tylko typ \"IBindingList\"");

                        //szukanie pierwszej i ostatniej widocznej kolumny
                        int first = -1;
                        int last = -1;
                        // The first pass counts the columns that get a filter (visible and with a
                        // DataPropertyName) so the array has exactly that size, and it records the
                        // first and last such column.
                        int cN = 0;
                        foreach (DataGridViewColumn col in dtg_lista.Columns)
                        {
                            if (!col.Visible || string.IsNullOrEmpty(col.DataPropertyName))
                                continue;
                            cN++;

                            if (first < 0)
                                first = col.Index;
                            last = col.Index;
                        }
                        //tworzenie filtrów
                        _filters = new GridFiltrTextBox[cN];
                        cN = 0;
                        foreach (DataGridViewColumn col in dtg_lista.Columns)
                        {
                            if (!col.Visible || string.IsNullOrEmpty(col.DataPropertyName))
                                continue;
                            var filtr = new GridFiltrTextBox();
                            filtr.Name = "filtr_" + col.DataPropertyName;
                            filtr.DataColumn = col.DataPropertyName;
                            filtr.FilterChange += new EventHandler(dtg_lista_FilterChanged);
                            // The rectangle is in grid coordinates, so the grid's Left shifts it
                            // into the parent's. For example, r.Left 50 and width 100 with the
                            // grid at Left 1 gives Left 50 and Width 101, overlapping the next
                            // border by a pixel. The outermost boxes grow one more pixel outward.
                            var r = dtg_lista.GetColumnDisplayRectangle(col.Index, true);
                            filtr.Left = dtg_lista.Left + r.Left - 1;
                            filtr.Width = r.Width + 1;
                            if (col.Index == first) { filtr.Left -= 1; filtr.Width += 1; }
                            if (col.Index == last) filtr.Width += 1;
                            // The boxes go into the grid's parent, not into the grid.
                            dtg_lista.Parent.Controls.Add(filtr);
                            _filters[cN] = filtr;
                            cN++;
                        }
                        #endregion
                    }
                    #region odświerzanie rozmiaru i położenia listy
                    // The grid moves to one pixel above the filters' bottom edge, and its height
                    // fills the space left above the button panel, minus 3 pixels.
                    if (_filters.Length > 0)
                        dtg_lista.Top = _filters[0].Bottom - 1;
                    else dtg_lista.Top = 0;
                    dtg_lista.Height = this.Height - dtg_lista.Top - pan_buttons.Height - 3;
                    #endregion
                    _showFilters = value;
                }
            }
        }

        public frm_grid_select()
        {
            InitializeComponent();
            _filters = new GridFiltrTextBox[] { };
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes Enter, so the grid does not also move to the next row.
            if (keyData == Keys.Enter && dtg_lista.SelectedRows.Count == 1)
            {
                OnSelectionCommit();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void dtg_lista_FilterChanged(object sender, EventArgs e)
        {
            // Any error while building or applying the filter is swallowed. A data source without
            // IBindingListView is left unfiltered.
            try
            {
                IBindingListView bs;
                if ((bs = dtg_lista.DataSource as IBindingListView) != null)
                {
                    if (_filters != null && _filters.Length > 0)
                        bs.Filter = GridFiltrTextBox.ComputeFilter(_filters);
                    else bs.Filter = "";
                }
            }
            catch
            {
            }
        }

        public event CancelEventHandler SelectionCommit;
        /// <summary>
        /// With no subscribers, the popup closes at once.
        /// </summary>
        protected void OnSelectionCommit()
        {
            if (SelectionCommit != null)
            {
                CancelEventArgs cea = new CancelEventArgs();
                SelectionCommit(this, cea);
                if (cea.Cancel) return;
            }
            if(_tsdd != null)
                _tsdd.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        /// <summary>
        /// Each call builds a new drop-down. AutoSize is off so the host keeps this control's size,
        /// and the grid gets focus for keyboard selection.
        /// </summary>
        public void Show(Control c, Point point)
        {
            _tsdd = new ToolStripDropDown();
            var tsh = new ToolStripControlHost(this);
            tsh.AutoSize = false;
            _tsdd.Items.Add(tsh);
            _tsdd.Show(c, point);
            this.dtg_lista.Focus();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Cancel closes the popup without raising SelectionCommit; if Show was never called,
            // it does nothing.
            if(_tsdd != null)
                _tsdd.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            OnSelectionCommit();
        }

        private void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits only when exactly one row is selected, matching the Enter key rule.
            if (dtg_lista.SelectedRows.Count == 1)
                OnSelectionCommit();
        }
    }
}
