/*
 * A generic pick-list dialog that loads rows into a grid and turns the rows the user chooses into
 * items of type T. When the form is shown, dtg_lista_load binds the result of the overridable
 * GetData through a BindingSource, and DataBindingComplete then resizes the form to fit up to
 * eight rows. Items already in the selection are marked in the grid by comparing their ID with the
 * column named by ColumnIdDataPropertyName. Enter, the OK button and a double-click all lead to
 * wybierz, which copies the chosen DataRows into a cloned table, passes it to Parse and closes
 * with DialogResult.OK when Parse returns at least one item. The base versions of GetData, Parse
 * and ColumnIdDataPropertyName throw NotSupportedException if they are reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Deployment.Application;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;

namespace SytaVo.Forms
{
    public partial class frm_selector<T> : BaseForm where T : IiD
    {
        #region Atrybuty

        /// <summary>
        /// Holds the chosen items. Items set before the form is shown are marked in the grid in
        /// OnShown, and wybierz replaces the whole list with the output of Parse on confirmation.
        /// </summary>
        protected List<T> _selectedItems;
        /// <summary>
        /// Extra columns that OnLoad appends to the grid after the designer columns.
        /// </summary>
        private List<DataGridViewColumn> _kolumny;

        #endregion Atrybuty

        #region Właściwości

        /// <summary>
        /// The getter returns the first item, or default(T) when the list is empty. The setter
        /// makes the list hold just that one item, or leaves it empty when given null.
        /// </summary>
        public T SelectedItem
        {
            get
            {
                if (_selectedItems.Count > 0)
                {
                    return _selectedItems[0];
                }
                return default(T);
            }
            set
            {
                _selectedItems.Clear();
                if (value != null)
                {
                    _selectedItems.Add(value);
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. wybierz assigns a new list to the field, so a
        /// reference taken before confirmation does not see the new result.
        /// </summary>
        public List<T> SelectedItems
        {
            get
            {
                return _selectedItems;
            }
        }

        /// <summary>
        /// Columns must be added before the form loads, because OnLoad is the only place that
        /// copies them into the grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(false)]
        public List<DataGridViewColumn> Kolumny
        {
            get
            {
                return _kolumny;
            }
        }

        /// <summary>
        /// Has no backing field: multi-select mode is simply whether the checkbox column is
        /// visible.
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

        private bool _showBtnOKAnuluj;
        [DefaultValue(true)]
        public bool ShowBtnOKAnuluj
        {
            get
            {
                return _showBtnOKAnuluj;
            }
            // Acts only when the value changes, so the grid height is adjusted once per change
            // rather than drifting on repeated assignments.
            set
            {
                if (value != _showBtnOKAnuluj)
                {
                    _showBtnOKAnuluj = value;
                    panel_btn.Visible = _showBtnOKAnuluj;
                    if (_showBtnOKAnuluj)
                    {
                        // Shrinks the grid by the height of the button strip, which is 37 in the
                        // designer, so the two do not overlap. Hiding the strip gives that space
                        // back.
                        dtg_lista.Height -= panel_btn.Height;
                    }
                    else
                    {
                        dtg_lista.Height += panel_btn.Height;
                    }
                }
            }
        }

        /// <summary>
        /// When true, the row count sets the form height, clamped to between 2 and 8 rows. When
        /// false, the form is always sized for 8 rows.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoHeight { get; set; }

        #endregion Właściwości

        #region Metody abstrakcyjne

        public virtual string TextFilter
        {
            get { return ""; }
        }

        /// <summary>
        /// Receives a table with the bound table's schema, holding only the chosen rows. If it
        /// returns an empty list, wybierz keeps the form open.
        /// </summary>
        public virtual List<T> Parse(DataTable reader) { throw new NotSupportedException(); }

        /// <summary>
        /// The name of the bound property whose value OnShown compares with each preselected item's
        /// ID.
        /// </summary>
        public virtual string ColumnIdDataPropertyName { get { throw new NotSupportedException(); } }

        /// <summary>
        /// Called before the data is loaded and again after binding when the grid has rows.
        /// </summary>
        public virtual void dtg_lista_SetfilterWidth() { }

        public virtual void dtg_lista_FilterChange(object sender, EventArgs e) { }

        /// <summary>
        /// The result is wrapped in a new BindingSource. wybierz and the multi-select check read it
        /// back as a DataTable.
        /// </summary>
        public virtual object GetData() { throw new NotSupportedException(); }

        #endregion Metody abstrakcyjne

        #region VirtualProperties

        /// <summary>
        /// Returns a handler only when there is something to confirm. In multi-select mode at least
        /// one row's flag must be true; otherwise exactly one grid row must be selected. A null
        /// result makes Enter and the OK button do nothing.
        /// </summary>
        public override EventHandler SelectItemClick
        {
            get
            {
                bool wybrany;

                if (Multiselect)
                {
                    if (dtg_lista.DataSource == null)
                    {
                        return null;
                    }
                    else 
                    {
                        wybrany = false;
                        // Reads the DataTable behind the BindingSource directly, so the bound data
                        // must be a DataTable.
                        foreach (DataRow r in ((dtg_lista.DataSource as BindingSource).DataSource as DataTable).Rows)
                        {
                            // The type check skips flags that hold DBNull or any other non-bool
                            // value.
                            if (r[dtg_lista_wybrany.DataPropertyName] is bool && (bool)r[dtg_lista_wybrany.DataPropertyName])
                            {
                                wybrany = true;
                            }
                        }
                        if (!wybrany)
                        {
                            return null;
                        }
                    }
                }
                else if (this.dtg_lista.SelectedRows.Count != 1)
                {
                    return null;
                }
                return new EventHandler(delegate(Object sender, EventArgs e)
                {
                    wybierz();
                }
                );
            }
        }

        #endregion VirtualProperties

        #region Zdarzenia i metody bieżące

        /// <summary>
        /// Collects the chosen DataRows, parses them into T, and on success stores the result and
        /// closes with OK.
        /// </summary>
        private void wybierz()
        {
            List<DataRow> selectedRows = new List<DataRow>();
            DataTable dtSelectedOrginal = (dtg_lista.DataSource as BindingSource).DataSource as DataTable;
            // Clone copies only the schema, so the imported rows arrive in a table with exactly
            // the columns Parse expects.
            DataTable dtSelected = dtSelectedOrginal.Clone();
            if (Multiselect)
            {
                foreach (DataRow r in dtSelectedOrginal.Rows)
                {
                    if (r[dtg_lista_wybrany.DataPropertyName] is bool && (bool)r[dtg_lista_wybrany.DataPropertyName])
                    {
                        selectedRows.Add(r);
                    }
                }
            }
            // Falls back to the highlighted rows in single-select mode, and also in multi-select
            // mode when nothing is ticked. For example, with nothing ticked and one row
            // highlighted, that single row is returned.
            if (!Multiselect || selectedRows.Count < 1)
            {
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                {
                    // With a DataTable source each bound item is a DataRowView, whose Row is the
                    // underlying DataRow.
                    selectedRows.Add((row.DataBoundItem as DataRowView).Row);
                }
            }
            foreach (DataRow r in selectedRows)
            {
                // ImportRow copies the row into the clone and leaves the original table unchanged.
                dtSelected.ImportRow(r);
            }
            List<T> wynik = Parse(dtSelected);
            // An empty parse result leaves both the form and the previous selection as they were.
            if (wynik.Count < 1)
            {
                return;
            }
            this._selectedItems = wynik;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion Zdarzenia i metody bieżące

        #region Konstruktor

        public frm_selector()
        {
            InitializeComponent();
            // Turned off so that only the designer columns and Kolumny appear in the grid, not one
            // column per data field.
            this.dtg_lista.AutoGenerateColumns = false;
            // These initial values match the DefaultValue attributes on the properties and the
            // designer's visible button strip.
            this._showBtnOKAnuluj = true;
            this.AutoHeight = true;
            this._kolumny = new List<DataGridViewColumn>();
            this._selectedItems = new List<T>();
        }

        #endregion Konstruktor

        #region Metody i zdarzenia wirtualne

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (this._kolumny != null && this._kolumny.Count > 0)
            {
                // BeginInit and EndInit wrap the column additions so the grid processes them as
                // one batch.
                dtg_lista.BeginInit();
                foreach (var k in this._kolumny)
                {
                    dtg_lista.Columns.Add(k);
                }
                dtg_lista.EndInit();
            }
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            // Lets pending messages, such as painting the newly shown form, run before the data is
            // loaded.
            Application.DoEvents();
            dtg_lista_load();
            // Marking is skipped unless items were preset, binding succeeded and an ID column name
            // is given.
            if (this._selectedItems.Count > 0 && dtg_lista.DataSource is BindingSource && !string.IsNullOrEmpty(ColumnIdDataPropertyName))
            {
                dtg_lista.ClearSelection();
                BindingSource bs = dtg_lista.DataSource as BindingSource;
                if (Multiselect)
                {
                    foreach (T item in this._selectedItems)
                    {
                        foreach (DataGridViewRow row in dtg_lista.Rows)
                        {
                            // The values are compared with object.Equals on boxed values, so the
                            // types must match. An int ID never equals a long column value of 5,
                            // even when the ID is also 5.
                            if (item.ID.Equals(bs.CurrencyManager.GetItemProperties()[this.ColumnIdDataPropertyName].GetValue(row.DataBoundItem)))
                            {
                                // In multi-select mode a match is ticked rather than highlighted.
                                row.Cells[dtg_lista_wybrany.Index].Value = true;
                            }
                        }
                    }
                }
                else
                {
                    foreach (T item in this._selectedItems)
                    {
                        foreach (DataGridViewRow row in dtg_lista.Rows)
                        {
                            if (item.ID.Equals(bs.CurrencyManager.GetItemProperties()[this.ColumnIdDataPropertyName].GetValue(row.DataBoundItem)))
                            {
                                row.Selected = true;
                            }
                        }
                    }
                    if (dtg_lista.SelectedRows.Count > 0)
                    {
                        // Scrolls so the selected row sits about five rows below the top. For
                        // example, index 12 makes row 7 the first visible row, and index 3 makes
                        // row 3 the first.
                        if (dtg_lista.SelectedRows[0].Index > 5)
                        {
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 5;
                        }
                        else
                        {
                            dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                        }
                    }
                }
            }
            OnTopMenuItemsChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Key codes 13 and 27 are Enter and Escape. KeyPreview is set in the designer, so the
            // form receives them even while the grid has focus.
            if (e.KeyChar == 13 && this.SelectItemClick != null)
            {
                this.SelectItemClick(this, e);
            }
            else if (e.KeyChar == 27)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Handles key-down messages before the focused control does. Returning true for Up and
        /// Down stops the grid from also moving the selection.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == (int)NativeMethods.WindowsMessages.WM_KEYDOWN)
            {
                switch (((int)m.WParam & (int)Keys.KeyCode))
                {
                    case (int)Keys.Down: // Down
                        if (this.dtg_lista.SelectedRows.Count > 0)
                        {
                            // At the last row the selection stays where it is.
                            if (this.dtg_lista.Rows.Count > this.dtg_lista.SelectedRows[0].Index + 1)
                            {
                                int countSelect = this.dtg_lista.SelectedRows[0].Index;
                                this.dtg_lista.Rows[countSelect].Selected = false;
                                this.dtg_lista.Rows[countSelect + 1].Selected = true;
                            }
                        }
                        else if (this.dtg_lista.Rows.Count > 0)
                        {
                            // With no row selected, either arrow key selects the first row.
                            this.dtg_lista.Rows[0].Selected = true;
                        }
                        if (dtg_lista.SelectedRows.Count > 0)
                        {
                            // Keeps the selection inside an eight-row window. For example, if the
                            // first visible row is 0 and row 8 becomes selected, row 1 becomes the
                            // first visible row.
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
                    case (int)Keys.Up: // Up
                        if (this.dtg_lista.SelectedRows.Count > 0)
                        {
                            if (this.dtg_lista.SelectedRows[0].Index > 0)
                            {
                                int countSelect = this.dtg_lista.SelectedRows[0].Index;
                                this.dtg_lista.Rows[countSelect].Selected = false;
                                this.dtg_lista.Rows[countSelect - 1].Selected = true;
                            }
                        }
                        else if (this.dtg_lista.Rows.Count > 0)
                        {
                            this.dtg_lista.Rows[0].Selected = true;
                        }
                        if (dtg_lista.SelectedRows.Count > 0)
                        {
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
                    // In multi-select mode Ctrl+A ticks every row. Otherwise the break lets the
                    // key go on to normal processing.
                    case (int)Keys.A: // CTRL+A
                        if (Control.ModifierKeys == Keys.Control && this.Multiselect)
                        {
                            foreach (DataGridViewRow row in dtg_lista.Rows)
                            {
                                row.Cells[dtg_lista_wybrany.Index].Value = true;
                            }
                            return true;
                        }
                        break;
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion Metody i zdarzenia wirtualne

        #region Obsluga grida

        public void dtg_lista_load()
        {
            // Without a connection the grid stays unbound, so in multi-select mode SelectItemClick
            // returns null.
            if (App.SQLConnection == null) return;

            dtg_lista_SetfilterWidth();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Errors while getting or binding the data are reported through App.OnError, and
                // the cursor is reset on both paths.
                dtg_lista.DataSource = new BindingSource(GetData(), null);
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", e);
            }
        }

        /// <summary>
        /// Example: with AutoHeight on, 3 rows, a row height of 22 and a 35-pixel header, the
        /// target is 22*3+35+5 = 106.
        /// </summary>
        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            int max_widok = 8;
            if (AutoHeight)
                max_widok = Math.Min(8, Math.Max(2, dtg_lista.Rows.Count));

            int listHeight = dtg_lista.RowTemplate.Height * max_widok;
            if (dtg_lista.ColumnHeadersVisible)
            {
                listHeight += dtg_lista.ColumnHeadersHeight;
            }

            listHeight += 5;
            // The grid is anchored on all four sides, so changing the form height by the
            // difference brings the grid to the target height.
            Height -= dtg_lista.Height - listHeight;
            if (dtg_lista.Rows.Count > 0)
                dtg_lista_SetfilterWidth();

        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                this.dtg_lista.Focus();
                DataGridView.HitTestInfo hti = this.dtg_lista.HitTest(e.X, e.Y);
                // A right-click on a row that is already selected keeps the current selection. A
                // click on any other row selects only that row.
                if (hti.RowIndex >= 0)
                {
                    if (!this.dtg_lista.Rows[hti.RowIndex].Selected)
                        this.dtg_lista.ClearSelection();
                    this.dtg_lista.Rows[hti.RowIndex].Selected = true;
                }
                this.PrepareContextMenu().Show(this.dtg_lista, e.Location);
            }
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = this.dtg_lista.HitTest(e.X, e.Y);
            // Clicks on the header or on empty space give RowIndex -1 and are ignored. A row
            // double-click selects just that row and confirms it.
            if (hti.RowIndex >= 0)
            {
                this.dtg_lista.ClearSelection();
                this.dtg_lista.Rows[hti.RowIndex].Selected = true;
                this.wybierz();
            }
        }

        #endregion

        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        #region Metody usługowe

        /// <summary>
        /// Closes without changing _selectedItems.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Does nothing when there is no valid choice yet.
            if (this.SelectItemClick != null)
            {
               this.SelectItemClick(sender, e);
            }
        }

        #endregion
        
    }
}
