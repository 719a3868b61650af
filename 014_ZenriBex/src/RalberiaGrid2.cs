/*
 * Shows rows from a DataSourceManager in a DataGridView, optionally grouped under header rows by
 * one column. Setting DataSource calls BindData, which wraps the object and runs FillGrid without
 * groups. Double-clicking a column header replaces the group templates with one ascending group on
 * that column, sorts the manager with RalberiaGridRowComparer and refills. FillGrid clears Rows
 * and walks the manager's rows in order. It starts a header row whenever the group value changes
 * and adds member rows with the group column blanked, while SumingColumns are totalled into each
 * header as decimals. Header rows cannot be selected or edited, and double-clicks or icon hits on
 * them flip their group's Collapsed flag; dataSource, groupTemplates, colind, czy_2_klik and uzyt
 * are shared between these handlers and FillGrid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using ZenriBex;
using System.Drawing;
using System.ComponentModel;

namespace ZenriBex
{
    /// <summary>
    /// DataGridView that lays rows out as group header rows, each followed by its member rows.
    /// Every row is cloned from RowTemplate, so the casts to RalberiaGridRow throughout this class
    /// rely on the template set in the constructor.
    /// </summary>
    public class RalberiaGrid2 : DataGridView
    {
        public int grupa;

        /// <summary>
        /// Group definitions. FillGrid clones the first one for every header row and reads the
        /// second one's column only to blank that column in member rows.
        /// </summary>
        private List<IRalberiaGridGroup> groupTemplates;
        private ListSortDirection prevSortDirection;
        private int prevColIndex = -1;
        private Image iconCollapse;
        private Image iconExpand;
        /// <summary>
        /// Columns whose values are totalled into each header row. They must belong to this grid,
        /// because their Index picks cells in its rows.
        /// </summary>
        private List<DataGridViewColumn> _sumingColumns;
        /// <summary>
        /// The object last assigned through DataSource, kept only so the getter can return it; rows
        /// are read from the dataSource manager declared further down.
        /// </summary>
        private object _dataSource;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Copied into each group created by a header double-click, so changing it affects only
        /// groups made afterwards.
        /// </summary>
        public bool _showitem = true;
        #region Ctor

        public RalberiaGrid2()
        {
            InitializeComponent();
            // FillGrid casts RowTemplate.Clone() to RalberiaGridRow, so any other template would
            // make those casts throw.
            base.RowTemplate = new RalberiaGridRow();
            groupTemplates = new List<IRalberiaGridGroup>();
            

            _sumingColumns = new List<DataGridViewColumn>();
        }

        #endregion

        #region Prop

        /// <summary>
        /// Read-only here, so the RalberiaGridRow template set in the constructor can't be swapped
        /// through this property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataGridViewRow RowTemplate
        {
            get { return base.RowTemplate; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IRalberiaGridGroup> GroupTemplates
        {
            get { return groupTemplates; }
            set { groupTemplates = value; }
        }
        [Category("Appearance")]
        public Image CollapseIcon
        {
            get { return iconCollapse; }
            set { iconCollapse = value; }
        }
        [Category("Appearance")]
        public Image ExpandIcon
        {
            get { return iconExpand; }
            set { iconExpand = value; }
        }

        [Description("Definiuje czy w wierszach grupujących po liczniku dodawać napis item/items"),
        Category("CatWindowStyle"),
        DefaultValue(true)]
        public bool ShowItemsCount
        {
            get { return _showitem; }
            set { _showitem = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DataGridViewColumn> SumingColumns
        {
            get
            {
                return _sumingColumns;
            }
        }

        /// <summary>
        /// Hides the inherited DataSource, so the base grid itself is never bound here. Assigning a
        /// value rebuilds the rows at once through BindData, using the current DataMember.
        /// </summary>
        public Object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                BindData(_dataSource, DataMember);
            }
        }

        /// <summary>
        /// Selection requests for group header rows are dropped, so headers never become selected
        /// through this path; plain DataGridViewRow instances and member rows go on to the base
        /// class.
        /// </summary>
        protected override void SetSelectedRowCore(int rowIndex, bool selected)
        {
            if (!(this.Rows[rowIndex] is RalberiaGridRow) ||
                !((RalberiaGridRow)this.Rows[rowIndex]).IsGroupRow)
            {
                base.SetSelectedRowCore(rowIndex, selected);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the object the manager wraps. It returns null when nothing is bound, or when
        /// Sort created the manager around the grid itself.
        /// </summary>
        public object BindingSource
        {
            get
            {
                if (dataSource == null)
                {
                    return null;
                }
                else
                {
                    if (dataSource.DataSource.Equals(this))
                    {
                        return null;
                    }
                    else
                    {
                        return dataSource.DataSource;
                    }
                }
                
            }
        }

        /// <summary>
        /// CollapseAll and ExpandAll both go through SetGroupCollapse, which does nothing on an
        /// empty grid.
        /// </summary>
        public void CollapseAll()
        {
            SetGroupCollapse(true);
        }

        public void ExpandAll()
        {
            SetGroupCollapse(false);
        }

        /// <summary>
        /// Expects at least one group template, otherwise indexing the list throws. Clearing its
        /// column also makes later FillGrid(groupTemplates) calls, such as the ones from Sort, lay
        /// the rows out ungrouped.
        /// </summary>
        public void ClearGroups()
        {
            groupTemplates[0].Column = null;
            FillGrid(null);
        }

        /// <summary>
        /// A null source only drops the manager, and rows already in the grid stay until the next
        /// FillGrid. A non-null source is always filled ungrouped.
        /// </summary>
        public void BindData(object dataSource, string dataMember)
        {
            DataMember = DataMember;
            if (dataSource != null)
            {
                this.dataSource = new DataSourceManager(dataSource, dataMember);
                FillGrid(null);
            }
            else
            {
                this.dataSource = null;
            }
        }

        #endregion

        #region Grid Method Overriden
        /// <summary>
        /// Without a bound source, the manager wraps the grid itself, so the grid's current rows
        /// are sorted. The grid is then rebuilt with the current group templates.
        /// </summary>
        public override void Sort(System.Collections.IComparer comparer)
        {
            if (dataSource == null)
            {
                dataSource = new DataSourceManager(this, null);
            }
            dataSource.Sort(comparer);
            FillGrid(groupTemplates);
        }

        /// <summary>
        /// Sorts by the first column of the array only, because RalberiaGridRowComparer reads
        /// columns[0]; an empty array makes the comparer return 1 for every pair.
        /// </summary>
        public void Sort(System.Windows.Forms.DataGridViewColumn[] dataGridViewColumns, System.ComponentModel.ListSortDirection direction, int indeks)
        {
            if (dataSource == null)
            {
                dataSource = new DataSourceManager(this, null);
            }
            dataSource.Sort(new RalberiaGridRowComparer(dataGridViewColumns,direction));
            FillGrid(groupTemplates);
        }

        /// <summary>
        /// Group header rows are read-only. The cast expects every row to be a RalberiaGridRow, as
        /// FillGrid builds them.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (((RalberiaGridRow)this.Rows[e.RowIndex]).IsGroupRow)
            {
                e.Cancel = true;
                return;
            }
            base.OnCellBeginEdit(e);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                RalberiaGridRow row = (RalberiaGridRow)this.Rows[e.RowIndex];
                if (row.IsGroupRow)
                {
                    row.Group.Collapsed = !row.Group.Collapsed;
                    // Hiding and reshowing the row makes the grid refresh it, so the toggled
                    // collapse state is shown.
                    row.Visible = false;
                    row.Visible = true;
                }
                else
                {
                    base.OnCellDoubleClick(e);
                }
            }
            else
            {
                base.OnCellDoubleClick(e);
            }
        }






        protected override void OnColumnHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            // uzyt stays 1 until the end of the handler, so OnColumnDisplayIndexChanged ignores
            // display changes made while regrouping.
            uzyt = 1;
            int columnIndex = e.ColumnIndex;
            

            base.OnColumnHeaderMouseDoubleClick(e);

            if (groupTemplates.Count >= 0)
            {
                // Double-clicking the same header twice in a row sets czy_2_klik and resets
                // colind, and FillGrid then shows the rows ungrouped. Example: clicking column 3
                // gives colind 3 and grouping; clicking column 3 again gives czy_2_klik 1, colind
                // -1 and a flat list; a third click on column 3 groups again.
                if (colind == columnIndex)
                {
                    czy_2_klik = 1;
                    colind = -1;
                }
                else
                {
                    czy_2_klik = 0;
                    colind = columnIndex;
                }
            }

            

            if (groupTemplates.Count > 0)
            {
                // Only one grouping level comes from a header. Previous templates are discarded
                // and replaced by a single ascending group on the clicked column, with the grid's
                // ShowItemsCount copied in.
                groupTemplates.Clear();
            }
            
            IRalberiaGridGroup sgg = null;

            if (sgg == null)
            {
                sgg = new RalberiaGridDefaultGroup();
                sgg.Column = this.Columns[columnIndex];
                sgg.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
                sgg.ShowItemsCount = _showitem;
                groupTemplates.Add(sgg);
            }
            else
            {
                groupTemplates.Remove(sgg);
            }


            // The array has one slot, matching the single template just added.
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[groupTemplates.Count];
            dataGridViewColumns[0] = groupTemplates[0].Column;


            if (groupTemplates.Count > 0)
            {
                Sort(dataGridViewColumns, this.GroupTemplates[0].SortDirection, this.GroupTemplates[0].Column.Index);
                
                   
            }
            else
            {
                Sort(dataGridViewColumns, ListSortDirection.Ascending, columnIndex);
            }
            
            uzyt = 0; 

            

        }





        private void RalberiaGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (GroupTemplates.Count > 0)
            {
                int result = this[GroupTemplates[0].Column.Index, e.RowIndex1].Value.ToString().CompareTo(this[GroupTemplates[0].Column.Index, e.RowIndex1].Value.ToString());

                if (result == 0 && GroupTemplates.Count > 1)
                {
                    result = this[GroupTemplates[1].Column.Index, e.RowIndex1].Value.ToString().CompareTo(this[GroupTemplates[1].Column.Index, e.RowIndex1].Value.ToString());
                }

                e.SortResult = result;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Set to 1 while a header double-click regroups, so display-index changes during that work
        /// don't start another regroup.
        /// </summary>
        int uzyt;
        /// <summary>
        /// 1 after the same header was double-clicked twice in a row; FillGrid then lays the rows
        /// out without groups.
        /// </summary>
        int czy_2_klik;

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            // Skipped while a header double-click is regrouping. Otherwise the templates are
            // reordered to follow the columns' display order, and the grid is resorted and
            // refilled.
            if (uzyt == 0)
            {
                for (int n = 0; n < groupTemplates.Count - 1; n++)//sortowanie w liście gropTemplates zgodnie z kolejnością w DataGridView1
                {



                    // One pass of adjacent swaps, which is enough to order two templates;
                    // templates with equal display indexes are also swapped.
                    if (groupTemplates[n].Column.DisplayIndex >= groupTemplates[n + 1].Column.DisplayIndex)
                    {
                        IRalberiaGridGroup temp = groupTemplates[n];
                        groupTemplates[n] = groupTemplates[n + 1];
                        groupTemplates[n + 1] = temp;

                        
                    }





                }

                DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[groupTemplates.Count];

                for (int s = 0; s < dataGridViewColumns.Length; s++)
                {
                    dataGridViewColumns[0] = groupTemplates[0].Column;
                }





                // With no templates, or a first template without a column, the sort gets an empty
                // column array and FillGrid shows the rows ungrouped.
                if (groupTemplates.Count > 0 && groupTemplates[0].Column != null)
                {
                    // Needs at least one row after the sort, because row 0 is written right
                    // afterwards.
                    Sort(dataGridViewColumns, GroupTemplates[0].SortDirection, GroupTemplates[0].Column.Index);

                    this.Rows[0].Cells[GroupTemplates[0].Column.Index].Value = "";//wyczyszczenie 1 komórki w grupie ponieważ po sortowaniu następuje jej uzupełnienie danymi
                }
                else Sort(dataGridViewColumns, System.ComponentModel.ListSortDirection.Ascending, 0);
            }
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // Mouse-downs on column headers (row index -1) are not passed to the base class here.
            if (e.RowIndex >= 0)
            {
                RalberiaGridRow row = (RalberiaGridRow)Rows[e.RowIndex];
                // A press on a header row's icon toggles the group without the base class handling
                // the press.
                if (row.IsGroupRow && row.IsIconHit(e))
                {
                    row.Group.Collapsed = !row.Group.Collapsed;
                    row.Visible = false;
                    row.Visible = true;
                }
                else
                {
                    base.OnCellMouseDown(e);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Also sets the first template, so headers cloned from it in a later FillGrid start in the
        /// same state; each existing header's group is set directly. Hiding and reshowing row 0
        /// leaves it as it was and makes the grid refresh.
        /// </summary>
        private void SetGroupCollapse(bool collapsed)
        {
            if (Rows.Count == 0)
            {
                return;
            }
            if (groupTemplates == null)
            {
                return;
            }
            if (groupTemplates.Count > 0)
            {
                groupTemplates[0].Collapsed = collapsed;
            }
            foreach (RalberiaGridRow row in Rows)
            { 
                if (row.IsGroupRow)
                {
                    row.Group.Collapsed = collapsed;
                }

            }
            Rows[0].Visible = !Rows[0].Visible;
            Rows[0].Visible = !Rows[0].Visible;
        }

        /// <summary>
        /// Wrapper over the bound object that FillGrid reads its rows from; null means there is
        /// nothing to show.
        /// </summary>
        private DataSourceManager dataSource;

        /// <summary>
        /// Index of the last double-clicked header column, or -1 after a repeated double-click. A
        /// header row keeps its value in this cell.
        /// </summary>
        int colind = -1;

        private void FillGrid(List<IRalberiaGridGroup> grouptemplates)
        {
            // Rows are cleared first, so a missing source or an empty manager leaves the grid
            // empty.
            Rows.Clear();

            if (dataSource == null || dataSource.Rows == null)
            {
                return;
            }

            DataSourceRowColection rows = this.dataSource.Rows;

            if (rows.Count > 0)
            {
                RalberiaGridRow newRow;

                // Flat layout: one row per source row, with no cells blanked. It is also used
                // after a repeated header double-click.
                if (grouptemplates == null || grouptemplates.Count == 0 || grouptemplates[0].Column == null || czy_2_klik == 1)
                {
                    foreach (DataSourceRow r in rows)
                    {

                        newRow = (RalberiaGridRow)RowTemplate.Clone();
                        AddRow(r, newRow, null);
                    }
                }
                else
                {
                    RalberiaGridRow gRow = null;
                    IRalberiaGridGroup gridGroup = null;
                    IRalberiaGridGroup gt = grouptemplates[0];
                    // colindeks lives for the whole fill and only grows, so a column index added
                    // once is blanked in every later member row.
                    List<int?> colindeks = new List<int?>();






                    object gridGroup_value = null;

                    // Calls the inherited DataGridView.Sort on the group column, taking the
                    // direction from the grid's current SortOrder.
                    Sort(gt.Column, SortOrder == System.Windows.Forms.SortOrder.Descending ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
                    foreach (DataSourceRow r in rows)
                    {
                        newRow = (RalberiaGridRow)RowTemplate.Clone();                        
                              
                        gridGroup_value = this.GetValue(r, gt.Column.Index);

                        // A row joins the current group when CompareTo finds its value equal; for
                        // the default group that means equal after ToString and upper-casing. Rows
                        // must therefore arrive sorted, so that equal values are adjacent.
                        if (gridGroup != null && gridGroup.CompareTo(gridGroup_value) == 0)
                        {
                            // When the header row has two cells or fewer, later members are only
                            // counted and are not added to the grid.
                            if (gRow.Cells.Count > 2)
                            {
                                if (_sumingColumns != null)
                                {
                                    // Summed values are converted to decimal, with missing values
                                    // counted as 0; the group column itself is shown
                                    // blank. A header cell that is still null takes the row's
                                    // value, otherwise the row's value is added. For example, 2.5
                                    // followed by 4 gives 6.5.
                                    foreach (DataGridViewColumn column in _sumingColumns)
                                    {
                                        decimal d = 0;

                                        if (gRow.Cells[column.Index].Value == null)
                                        {
                                            if (column.Index == gt.Column.Index)
                                            {
                                                gRow.Cells[column.Index].Value = "";
                                            }
                                            else
                                            {
                                                d = ToSumValue(GetValue(r, column.Index));
                                                gRow.Cells[column.Index].Value = d;
                                            }

                                        }
                                        else if (column.Index == gt.Column.Index)
                                        {
                                            gRow.Cells[column.Index].Value = "";
                                        }
                                        else
                                        {
                                            gRow.Cells[column.Index].Value = ((decimal)gRow.Cells[column.Index].Value) + ToSumValue(GetValue(r, column.Index));
                                        }
                                    }
                                }
                                colindeks.Add(gt.Column.Index);
                                AddRow(r, newRow, colindeks);

                            }
                            gridGroup.ItemCount++;
                        }
                        else
                        {

                            // A new value starts a group. The first template is cloned, so
                            // Collapsed and Height come from it while ItemCount starts afresh.
                            gridGroup = (IRalberiaGridGroup)gt.Clone();
                            gridGroup.Value = gridGroup_value;
                            newRow.Group = gridGroup;
                            newRow.IsGroupRow = true;
                            newRow.Height = gridGroup.Height;
                            // CreateCells receives the group value as its only value, so it fills
                            // just the first cell.
                            newRow.CreateCells(this, gridGroup.Value);
                            Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                            gRow = newRow;
                            // Header cells get the control background colour, and every cell
                            // except the one at colind and the last two is blanked. Example: with
                            // five cells and colind 1, cells 0 and 2 are cleared while cells 1, 3
                            // and 4 are kept.
                            for (int s = 0; s < gRow.Cells.Count; s++)
                            {

                                newRow.Cells[s].Style.BackColor = SystemColors.Control;

                                

                                if (s != colind && newRow.Cells.Count - 1 != s && newRow.Cells.Count - 2 != s)
                                    newRow.Cells[s].Value = "";
                                
                            }






                            // A blanked or empty header cell starts its total with the first
                            // member's value, while the group column itself stays blank.
                            if (_sumingColumns != null)
                            {
                                foreach (DataGridViewColumn column in _sumingColumns)
                                {
                                    decimal d = 0;

                                       if (gRow.Cells[column.Index].Value == null || object.Equals(gRow.Cells[column.Index].Value, ""))
                                        {
                                            if (column.Index == gt.Column.Index)
                                            {
                                                gRow.Cells[column.Index].Value = "";
                                            }
                                            else
                                            {
                                                d = ToSumValue(GetValue(r, column.Index));
                                                gRow.Cells[column.Index].Value = d;
                                            }

                                        }
                                        else if (column.Index == gt.Column.Index)
                                        {
                                            gRow.Cells[column.Index].Value = "";
                                        }
                                        else
                                        {
                                            gRow.Cells[column.Index].Value = ((decimal)gRow.Cells[column.Index].Value) + ToSumValue(GetValue(r, column.Index));
                                        }
                                }
                            }


                            Rows.Add(newRow);

                            newRow = (RalberiaGridRow)RowTemplate.Clone();
                            newRow.Group = gridGroup;
                            // The first member counts as one, and each later match raises
                            // ItemCount.
                            gridGroup.ItemCount = 1;

                            newRow = (RalberiaGridRow)RowTemplate.Clone();
                            newRow.Group = gridGroup;
                            gridGroup.ItemCount = 1;

                            // With a second template, its column is blanked too. Because colindeks
                            // keeps growing, that column stays blanked for the rest of the fill.
                            if (grouptemplates.Count > 1)
                            {

                                colindeks.Add(grouptemplates[1].Column.Index);
                                colindeks.Add(gt.Column.Index);
                                AddRow(r, newRow, colindeks);
                            }
                            else
                            {
                                colindeks.Add(gt.Column.Index);
                                AddRow(r, newRow, colindeks);
                            }
                        }
                    }
                }
            }

        }



        /// <summary>
        /// Reads a value through the column's DataPropertyName from a DataRow or DataRowView item.
        /// Any other item type, an unset property name or a property missing from the table gives
        /// null.
        /// </summary>
        private object GetValue(DataSourceRow r, int ColumnIndex)
        {
            string pname = Columns[ColumnIndex].DataPropertyName;
            if (!string.IsNullOrEmpty(pname))
            {
                DataRow dataRow = null;
                if (r.BoundItem is DataRow)
                {
                    dataRow = (DataRow)r.BoundItem;
                }
                else if (r.BoundItem is DataRowView)
                {
                    dataRow = ((DataRowView)r.BoundItem).Row;
                }
                if (dataRow != null) if (dataRow.Table.Columns.Contains(pname))
                    {
                        return dataRow.ItemArray[dataRow.Table.Columns[pname].Ordinal];
                    }
            }
            return null;
        }

        /// <summary>
        /// null and DBNull count as 0. Other values go through Convert.ToDecimal, which throws for
        /// text that is not a number.
        /// </summary>
        private static decimal ToSumValue(object value)
        {
            return value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
        }

        
        /// <summary>
        /// Rows whose item is neither a DataRow nor a DataRowView get all-null cells. Listed column
        /// indexes are blanked, and the row is appended at the end of Rows.
        /// </summary>
        private void AddRow(DataSourceRow r, DataGridViewRow row, List<int?> colindeks)
        {
            object[] objs = new object[ColumnCount];

            if (r.BoundItem is DataRowView || r.BoundItem is DataRow)
            {
                // Iteracja po kolumnach
                for (int i = 0; i < ColumnCount; i++)
                {
                    objs[i] = GetValue(r, i);

                    if (colindeks != null && colindeks.Count > 0)
                    {
                        foreach (int? colindeksy in colindeks)
                        {
                            int colindeks1;
                            colindeks1 = (int)colindeksy;
                            if (i == colindeks1)
                            {
                                objs[i] = "";
                            }
                        }
                    }
                }
            }

            row.CreateCells(this, objs);

            Rows.Add(row);
        }

        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }

        #endregion
    }
}
