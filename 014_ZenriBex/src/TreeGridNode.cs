using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Row of a TreeGridView that is also a node of its tree. A node is shown as a grid row only
    /// while all its parents are expanded.
    /// </summary>
    public class TreeGridNode : DataGridViewRow
    {
        internal TreeGridView _grid;
        private TreeGridNode _parent;
        private TreeGridNodeCollection _nodes;
        private object _dataBoundItem;
        internal bool _expanded;

        public TreeGridNode() { }

        public TreeGridNode(TreeGridView grid) { _grid = grid; }

        /// <summary>
        /// The invisible node above the top-level nodes.
        /// </summary>
        [Browsable(false)]
        public bool IsRoot { get; internal set; }

        /// <summary>
        /// Value of the tree column's id member for this node.
        /// </summary>
        [Browsable(false)]
        public object Id { get; set; }

        /// <summary>
        /// Item of the data source shown by this node.
        /// </summary>
        [Browsable(false)]
        public new object DataBoundItem
        {
            get { return _dataBoundItem; }
            set
            {
                _dataBoundItem = value;
                if (_grid != null && Index >= 0 && DataGridView == _grid)
                    _grid.FillCells(this);
            }
        }

        /// <summary>
        /// Parent node; null for top-level nodes.
        /// </summary>
        [Browsable(false)]
        public TreeGridNode Parent
        {
            get { return _parent == null || _parent.IsRoot ? null : _parent; }
        }

        internal TreeGridNode ParentNode { get { return _parent; } set { _parent = value; } }

        [Browsable(false)]
        public TreeGridNodeCollection Nodes
        {
            get
            {
                if (_nodes == null)
                    _nodes = new TreeGridNodeCollection(this);
                return _nodes;
            }
        }

        [Browsable(false)]
        public bool HasChildren { get { return _nodes != null && _nodes.Count > 0; } }

        [Browsable(false)]
        public bool IsExpanded { get { return _expanded; } }

        /// <summary>
        /// Depth in the tree: 0 for top-level nodes.
        /// </summary>
        [Browsable(false)]
        public int Level
        {
            get
            {
                int level = -1;
                for (TreeGridNode n = _parent; n != null; n = n._parent)
                    level++;
                return IsRoot ? -1 : level;
            }
        }

        /// <summary>
        /// Index of the grid row showing this node; -1 while it is not shown.
        /// </summary>
        [Browsable(false)]
        public int RowIndex { get { return DataGridView == null ? -1 : Index; } }

        internal TreeGridView Grid
        {
            get { return _grid ?? (_parent == null ? null : _parent.Grid); }
        }

        public bool Expand()
        {
            TreeGridView grid = Grid;
            if (grid != null)
                return grid.ExpandNode(this);
            _expanded = true;
            return true;
        }

        public bool Collapse()
        {
            TreeGridView grid = Grid;
            if (grid != null)
                return grid.CollapseNode(this);
            _expanded = false;
            return true;
        }

        /// <summary>
        /// Expands this node and every node above it, so that the node's children are shown.
        /// </summary>
        public void ExpandToTop()
        {
            TreeGridView grid = Grid;
            if (grid != null)
                grid.StartExpandColapse();
            for (TreeGridNode n = this; n != null && !n.IsRoot; n = n._parent)
                n.Expand();
            if (grid != null)
                grid.StopExpandColapse();
        }

        public override object Clone()
        {
            TreeGridNode n = (TreeGridNode)base.Clone();
            n._grid = _grid;
            return n;
        }
    }

    /// <summary>
    /// Child nodes of a TreeGridNode.
    /// </summary>
    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly TreeGridNode _owner;
        private readonly List<TreeGridNode> _list = new List<TreeGridNode>();

        internal TreeGridNodeCollection(TreeGridNode owner) { _owner = owner; }

        public int Count { get { return _list.Count; } }

        public TreeGridNode this[int index] { get { return _list[index]; } }

        public void Add(TreeGridNode node) { Insert(_list.Count, node); }

        public void Insert(int index, TreeGridNode node)
        {
            node.ParentNode = _owner;
            if (node._grid == null)
                node._grid = _owner.Grid;
            _list.Insert(index, node);
            Changed();
        }

        public bool Remove(TreeGridNode node)
        {
            if (!_list.Remove(node))
                return false;
            node.ParentNode = null;
            Changed();
            return true;
        }

        public void Clear()
        {
            foreach (TreeGridNode n in _list)
                n.ParentNode = null;
            _list.Clear();
            Changed();
        }

        public int IndexOf(TreeGridNode node) { return _list.IndexOf(node); }

        private void Changed()
        {
            TreeGridView grid = _owner.Grid;
            if (grid != null)
                grid.SyncRows();
        }

        public IEnumerator<TreeGridNode> GetEnumerator() { return _list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }
}
