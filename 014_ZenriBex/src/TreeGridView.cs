/*
 * Shows a hierarchy in a DataGridView by keeping a tree of TreeGridNode objects under an invisible
 * root, where only the nodes of expanded branches are grid rows. When bound to a DataTable,
 * BuildFromTable recreates the nodes on every row change, delete or clear, and restores the
 * expanded branches and the selection afterwards. Tree changes lead to SyncRows, which replaces
 * the grid rows with the visible nodes in depth-first order. While a StartExpandColapse is open,
 * syncing waits for the last StopExpandColapse. The first TreeGridColumn added names the data
 * members and is painted with indentation and expand signs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Grid showing a tree of rows. Bound to a DataTable, it builds the tree from the members that
    /// its TreeGridColumn names: each row goes under the row whose id equals its parent id. Nodes
    /// start folded; only the rows of expanded branches are grid rows.
    /// </summary>
    public class TreeGridView : DataGridView
    {
        /// <summary>
        /// Pixels per tree level, and also the width of the expand-sign area before the text.
        /// </summary>
        private const int INDENT = 16;

        protected TreeGridColumn _expandableColumn;
        protected TreeGridNode _root;
        /// <summary>
        /// Id of the selected node, kept apart from the grid selection so it survives rebuilds and
        /// rows that are folded away.
        /// </summary>
        protected object _selectedValue;
        private DataTable _table;
        /// <summary>
        /// Nesting depth of StartExpandColapse calls; SyncRows does nothing while it is above zero.
        /// </summary>
        private int _suspend;
        /// <summary>
        /// Set while the grid rows are being replaced. It stops selection changes caused by
        /// clearing rows from overwriting _selectedValue, and it makes nested syncs return at once.
        /// </summary>
        private bool _syncing;

        public TreeGridView()
        {
            RowTemplate = new TreeGridNode();
            // The root is never a grid row; its Nodes are the top-level nodes, and its Level is
            // -1.
            _root = new TreeGridNode(this);
            _root.IsRoot = true;
        }

        public event ExpandingEventHandler NodeExpanding;
        public event ExpandedEventHandler NodeExpanded;
        public event CollapsingEventHandler NodeCollapsing;
        public event CollapsedEventHandler NodeCollapsed;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeGridNodeCollection Nodes { get { return _root.Nodes; } }

        [Category("Appearance"), DefaultValue(null)]
        public ImageList ImageList { get; set; }

        /// <summary>
        /// Table the tree is built from; its changes rebuild the tree.
        /// </summary>
        [Category("Data"), DefaultValue(null)]
        public new DataTable DataSource
        {
            get { return _table; }
            set
            {
                // Unhooks the old table so its changes stop rebuilding this grid.
                if (_table != null)
                {
                    _table.RowChanged -= table_Changed;
                    _table.RowDeleted -= table_Changed;
                    _table.TableCleared -= table_Cleared;
                }
                _table = value;
                if (_table != null)
                {
                    // RowChanged fires for added rows as well as edited ones, so adds, edits,
                    // deletes and clears each rebuild the whole tree.
                    _table.RowChanged += table_Changed;
                    _table.RowDeleted += table_Changed;
                    _table.TableCleared += table_Cleared;
                }
                BuildFromTable();
            }
        }

        void table_Changed(object sender, DataRowChangeEventArgs e) { BuildFromTable(); }

        void table_Cleared(object sender, DataTableClearEventArgs e) { BuildFromTable(); }

        /// <summary>
        /// The current row; setting it makes the first visible cell of that (shown) row current.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataGridViewRow CurrentRow
        {
            get { return base.CurrentRow; }
            set
            {
                // Makes the row current through its first visible cell; a row with no visible cell
                // leaves the current cell unchanged.
                foreach (DataGridViewCell cell in value.Cells)
                    if (cell.Visible)
                    {
                        CurrentCell = cell;
                        return;
                    }
            }
        }

        /// <summary>
        /// Id of the selected node. Setting it expands the branch above that node and selects it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                // Stored even when no node matches, so a later rebuild can select the node once it
                // exists.
                _selectedValue = value;
                TreeGridNode node = FindNode(Nodes, value);
                if (node == null)
                    return;
                // Expanding the chain above the node makes it a grid row before it is selected.
                if (node.Parent != null)
                    node.Parent.ExpandToTop();
                SelectNode(node);
            }
        }

        private void SelectNode(TreeGridNode node)
        {
            // A node that is still not shown, for example because a handler cancelled an expand,
            // is left unselected.
            if (node.RowIndex < 0)
                return;
            ClearSelection();
            foreach (DataGridViewCell cell in node.Cells)
                if (cell.Visible)
                {
                    CurrentCell = cell;
                    break;
                }
            node.Selected = true;
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            TreeGridNode node = CurrentRow as TreeGridNode;
            // Ignored during SyncRows and UnSiteAll, which clear and re-add rows and move the
            // current row along the way.
            if (node != null && !_syncing)
                _selectedValue = node.Id;
            base.OnSelectionChanged(e);
        }

        public TreeGridNode GetNodeForRow(int index)
        {
            // Gives null when the row is not a TreeGridNode.
            return Rows[index] as TreeGridNode;
        }

        public TreeGridNode GetNodeForRow(DataGridViewRow row)
        {
            return row as TreeGridNode;
        }

        /// <summary>
        /// First node, searched depth first, whose Id equals the id.
        /// </summary>
        public TreeGridNode FindNode(TreeGridNodeCollection nodes, object id)
        {
            foreach (TreeGridNode node in nodes)
            {
                // compareId matches null with null, so a null id finds the first node that has no
                // id.
                if (compareId(node.Id, id))
                    return node;
                TreeGridNode found = FindNode(node.Nodes, id);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected TreeGridNode FindNodeByDataBoundItem(TreeGridNodeCollection nodes, object item)
        {
            foreach (TreeGridNode node in nodes)
            {
                if (Equals(node.DataBoundItem, item))
                    return node;
                TreeGridNode found = FindNodeByDataBoundItem(node.Nodes, item);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Ids are equal when both are null (or DBNull) or when they hold the same value, whatever
        /// its numeric type.
        /// </summary>
        protected bool compareId(object a, object b)
        {
            bool aNull = a == null || a == DBNull.Value, bNull = b == null || b == DBNull.Value;
            if (aNull || bNull)
                return aNull && bNull;
            // Text fallback: for example, an Int32 7 and an Int64 7 are not Equals, but both print
            // as 7, so they match.
            return a.Equals(b) || a.ToString() == b.ToString();
        }

        internal virtual TreeGridNode CreateNode(object row)
        {
            // Without a tree column every node gets a null id and no parent id, so all nodes
            // become top-level.
            object id = _expandableColumn == null ? null : GetMember(row, _expandableColumn.DataPropertyNameForId);
            return new TreeGridNode(this) { DataBoundItem = row, Id = id == DBNull.Value ? null : id };
        }

        private void BuildFromTable()
        {
            // Expanded branches and the selection are kept across the rebuild.
            List<object> expanded = new List<object>();
            // Collected from the old nodes before they are cleared; only ids are kept, so they can
            // be matched against the new nodes built from the same rows.
            CollectExpanded(Nodes, expanded);
            object selected = _selectedValue;
            // Holds SyncRows off during the many adds; the StopExpandColapse in the finally block
            // does one sync, even when the table is null.
            StartExpandColapse();
            try
            {
                Nodes.Clear();
                if (_table == null)
                    return;
                List<TreeGridNode> nodes = new List<TreeGridNode>();
                // Deleted rows stay in Rows until AcceptChanges; deleted and detached rows are
                // both skipped.
                foreach (DataRow row in _table.Rows)
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                        nodes.Add(CreateNode(row));
                string parentMember = _expandableColumn == null ? null : _expandableColumn.DataPropertyNameForParentId;
                foreach (TreeGridNode node in nodes)
                {
                    object parentId = GetMember(node.DataBoundItem, parentMember);
                    TreeGridNode parent = null;
                    // A node may be added under a parent that is not yet placed itself; this works
                    // because syncing is held off until every node is linked.
                    if (parentId != null && parentId != DBNull.Value)
                        parent = nodes.Find(n => n != node && compareId(n.Id, parentId));
                    (parent == null ? Nodes : parent.Nodes).Add(node);
                    if (expanded.Exists(id => compareId(id, node.Id)))
                        node._expanded = true;
                }
            }
            finally
            {
                StopExpandColapse();
            }
            // Reapplied after the sync, so the restored node is already a grid row and can be
            // selected.
            if (selected != null)
                SelectedValue = selected;
        }

        private void CollectExpanded(TreeGridNodeCollection nodes, List<object> ids)
        {
            foreach (TreeGridNode node in nodes)
            {
                if (node.IsExpanded)
                    ids.Add(node.Id);
                CollectExpanded(node.Nodes, ids);
            }
        }

        /// <summary>
        /// Value of a member of a data item (DataRow, DataRowView or object); null when the item
        /// has no such member.
        /// </summary>
        internal static object GetMember(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
                return null;
            // A DataRowView is read through its Row.
            DataRow row = item as DataRow ?? (item is DataRowView ? ((DataRowView)item).Row : null);
            if (row != null)
                return row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached
                    && row.Table.Columns.Contains(member) ? row[member] : null;
            // Any other item is read through TypeDescriptor, ignoring case in the member name.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(member, true);
            return pd == null ? null : pd.GetValue(item);
        }

        /// <summary>
        /// Copies the node's data item into its cells, by each column's DataPropertyName.
        /// </summary>
        internal void FillCells(TreeGridNode node)
        {
            object item = node.DataBoundItem;
            if (item == null)
                return;
            foreach (DataGridViewColumn column in Columns)
                if (!string.IsNullOrEmpty(column.DataPropertyName) && column.Index < node.Cells.Count)
                    node.Cells[column.Index].Value = GetMember(item, column.DataPropertyName);
            if (_expandableColumn != null && !string.IsNullOrEmpty(_expandableColumn.DataPropertyNameForAktywny))
            {
                object aktywny = GetMember(item, _expandableColumn.DataPropertyNameForAktywny);
                // Color.Empty removes the override, so the row's normal colour applies again.
                node.DefaultCellStyle.ForeColor = aktywny is bool && !(bool)aktywny ? Color.Gray : Color.Empty;
            }
        }

        /// <summary>
        /// Holds the grid rows unchanged until the matching StopExpandColapse, while nodes are
        /// added, removed, expanded or folded.
        /// </summary>
        protected internal void StartExpandColapse()
        {
            _suspend++;
        }

        protected internal void StopExpandColapse()
        {
            // Never goes below zero, so an unmatched Stop still syncs.
            if (_suspend > 0)
                _suspend--;
            // Called on every Stop; SyncRows itself returns while outer Start calls remain open.
            SyncRows();
        }

        /// <summary>
        /// Takes every node out of the grid rows.
        /// </summary>
        protected void UnSiteAll()
        {
            _syncing = true;
            try { Rows.Clear(); }
            finally { _syncing = false; }
        }

        internal bool ExpandNode(TreeGridNode node)
        {
            // An already expanded node raises no events and is reported as success.
            if (node._expanded)
                return true;
            ExpandingEventArgs e = new ExpandingEventArgs(node);
            if (NodeExpanding != null)
                NodeExpanding(this, e);
            // A handler that sets Cancel leaves the node folded, and false is returned.
            if (e.Cancel)
                return false;
            node._expanded = true;
            // Runs before NodeExpanded, so handlers see the child rows in the grid unless a
            // StartExpandColapse is open.
            SyncRows();
            if (NodeExpanded != null)
                NodeExpanded(this, new ExpandedEventArgs(node));
            return true;
        }

        internal bool CollapseNode(TreeGridNode node)
        {
            if (!node._expanded)
                return true;
            CollapsingEventArgs e = new CollapsingEventArgs(node);
            if (NodeCollapsing != null)
                NodeCollapsing(this, e);
            if (e.Cancel)
                return false;
            node._expanded = false;
            SyncRows();
            if (NodeCollapsed != null)
                NodeCollapsed(this, new CollapsedEventArgs(node));
            return true;
        }

        /// <summary>
        /// Makes the grid rows the nodes of the expanded branches, in tree order, keeping the
        /// current node when it is still shown.
        /// </summary>
        internal void SyncRows()
        {
            if (_suspend > 0 || _syncing)
                return;
            _syncing = true;
            try
            {
                // The current node and column are read before the rows are cleared, so the current
                // cell can be restored afterwards.
                TreeGridNode current = CurrentRow as TreeGridNode;
                int column = CurrentCell == null ? -1 : CurrentCell.ColumnIndex;
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                AddVisible(Nodes, rows);
                Rows.Clear();
                // Nodes that have never been shown have no cells, so they get cells for this
                // grid's columns before being added.
                foreach (TreeGridNode node in rows)
                    if (node.Cells.Count == 0)
                        node.CreateCells(this);
                Rows.AddRange(rows.ToArray());
                // Cells are refilled from the data items on each sync, so the values follow the
                // current state of the table.
                foreach (TreeGridNode node in rows)
                    FillCells(node);
                // Restores the same column on the same node if it is still a grid row; otherwise
                // the current cell is left to the grid.
                if (current != null && current.DataGridView == this && column >= 0 && column < current.Cells.Count)
                    CurrentCell = current.Cells[column];
            }
            finally
            {
                _syncing = false;
            }
        }

        private void AddVisible(TreeGridNodeCollection nodes, List<DataGridViewRow> rows)
        {
            foreach (TreeGridNode node in nodes)
            {
                rows.Add(node);
                // Children of a folded node are skipped even when they are expanded themselves,
                // and they reappear in that state when the parent opens.
                if (node.IsExpanded)
                    AddVisible(node.Nodes, rows);
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            // Only the first TreeGridColumn added becomes the tree column.
            if (_expandableColumn == null && e.Column is TreeGridColumn)
                _expandableColumn = (TreeGridColumn)e.Column;
            base.OnColumnAdded(e);
        }

        private int Indent(TreeGridNode node)
        {
            // Top-level nodes get no indent; for example, a node at level 2 is shifted 32 pixels.
            return Math.Max(node.Level, 0) * INDENT;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            TreeGridNode node = e.RowIndex >= 0 ? Rows[e.RowIndex] as TreeGridNode : null;
            // Other columns, and cells that a CellPainting handler has already handled, are
            // painted normally.
            if (e.Handled || node == null || _expandableColumn == null || e.ColumnIndex != _expandableColumn.Index)
                return;
            int indent = Indent(node);
            Padding p = e.CellStyle.Padding;
            // The text is pushed right by the indent plus one INDENT for the sign; for example, a
            // level-1 cell with no padding starts its text at 32 pixels.
            e.CellStyle.Padding = new Padding(p.Left + indent + INDENT, p.Top, p.Right, p.Bottom);
            // Paints the cell with the widened padding, and the sign is then drawn on top.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            if (node.HasChildren)
            {
                // A boxed sign: minus for an expanded node, plus for a folded one.
                Rectangle box = new Rectangle(e.CellBounds.X + indent + 4, e.CellBounds.Y + (e.CellBounds.Height - 9) / 2, 8, 8);
                e.Graphics.FillRectangle(SystemBrushes.Window, box);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, box);
                int mid = box.Y + 4;
                e.Graphics.DrawLine(SystemPens.ControlText, box.X + 2, mid, box.Right - 2, mid);
                if (!node.IsExpanded)
                    e.Graphics.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
            }
            // Handled keeps the grid's default painting from drawing over this cell.
            e.Handled = true;
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            TreeGridNode node = e.RowIndex >= 0 ? Rows[e.RowIndex] as TreeGridNode : null;
            if (node != null && node.HasChildren && _expandableColumn != null && e.ColumnIndex == _expandableColumn.Index
                && e.X < Indent(node) + INDENT)
            {
                if (node.IsExpanded)
                    node.Collapse();
                else
                    node.Expand();
                return;
            }
            base.OnCellMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Right and Left expand and fold the current node.
            TreeGridNode node = CurrentRow as TreeGridNode;
            // Right on a folded node and Left on an expanded node toggle it; any other key, any
            // node without children and any key in edit mode keep the grid's normal handling.
            if (node != null && node.HasChildren && !IsCurrentCellInEditMode
                && (e.KeyCode == Keys.Right && !node.IsExpanded || e.KeyCode == Keys.Left && node.IsExpanded))
            {
                if (node.IsExpanded)
                    node.Collapse();
                else
                    node.Expand();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// New grid of the same type with copies of the columns.
        /// </summary>
        public virtual object Clone()
        {
            // Needs a public parameterless constructor on the runtime type; only the columns are
            // copied, not the rows, nodes or data source.
            TreeGridView grid = (TreeGridView)Activator.CreateInstance(GetType());
            foreach (DataGridViewColumn column in Columns)
                grid.Columns.Add((DataGridViewColumn)column.Clone());
            return grid;
        }
    }
}
