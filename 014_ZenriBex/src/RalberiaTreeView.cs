/*
 * Keeps a TreeView in step with a bound list. Every change of the source, of a member name or of
 * the list itself runs Rebuild, which recreates all nodes from the list and then links each node
 * to its parent by comparing values. Before clearing, Rebuild records the selected value and the
 * values of the expanded nodes, and it restores both on the new nodes, so a refresh neither folds
 * the tree nor loses the selection. Values are matched through SameValue, which also accepts equal
 * text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Tree bound to a list: each item becomes a node (its Tag) under the item whose ValueMember
    /// equals its ParentMember, titled by DisplayMember. Items whose ActivMember is false are
    /// shown in the disabled colour and font. Changes of the list rebuild the tree, keeping the
    /// selection and the expanded branches.
    /// </summary>
    public class RalberiaTreeView : TreeView
    {
        private object _dataSource;
        /// <summary>
        /// The list whose ListChanged event is subscribed; it is kept so the handler can be removed
        /// when DataSource changes.
        /// </summary>
        private IBindingList _bindingList;
        private string _displayMember, _valueMember, _parentMember, _activMember;

        public RalberiaTreeView()
        {
            DisabledColor = Color.Gray;
            DisabledFont = FontStyle.Regular;
            // Keeps the selected node highlighted while focus is on another control.
            HideSelection = false;
        }

        [Category("CatData"), DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // Unsubscribes from the old list before replacing it, so that list no longer
                // rebuilds this tree.
                if (_bindingList != null)
                    _bindingList.ListChanged -= list_ListChanged;
                _dataSource = value;
                // Only an IBindingList raises ListChanged; any other list is shown, but its later
                // changes are not followed.
                _bindingList = value == null ? null : ListBindingHelper.GetList(value) as IBindingList;
                if (_bindingList != null)
                    _bindingList.ListChanged += list_ListChanged;
                Rebuild();
            }
        }

        [Category("CatData"), DefaultValue(null)]
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value; Rebuild(); } }

        [Category("CatData"), DefaultValue(null)]
        public string ValueMember { get { return _valueMember; } set { _valueMember = value; Rebuild(); } }

        [Category("CatData"), DefaultValue(null)]
        public string ParentMember { get { return _parentMember; } set { _parentMember = value; Rebuild(); } }

        [Category("CatData"), DefaultValue(null)]
        public string ActivMember { get { return _activMember; } set { _activMember = value; Rebuild(); } }

        [Category("Appearance"), DefaultValue(typeof(Color), "Gray")]
        public Color DisabledColor { get; set; }

        [Category("Appearance"), DefaultValue(FontStyle.Regular)]
        public FontStyle DisabledFont { get; set; }

        /// <summary>
        /// ValueMember of the selected node's item. Setting it selects the node with that value,
        /// or nothing when there is none.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return SelectedNode == null ? null : GetItemMember(SelectedNode.Tag, _valueMember); }
            set
            {
                // A null or unmatched value gives null, which clears the selection.
                TreeNode node = FindNode(Nodes, value);
                SelectedNode = node;
                if (node != null)
                    node.EnsureVisible();
            }
        }

        /// <summary>
        /// Value of a member of an item (DataRowView, DataRow or object); null when the item or
        /// member is missing, and for DBNull.
        /// </summary>
        public object GetItemMember(object item, string member)
        {
            object v = TreeGridView.GetMember(item, member);
            return v == DBNull.Value ? null : v;
        }

        private TreeNode FindNode(TreeNodeCollection nodes, object value)
        {
            if (value == null)
                return null;
            foreach (TreeNode node in nodes)
            {
                if (SameValue(GetItemMember(node.Tag, _valueMember), value))
                    return node;
                TreeNode found = FindNode(node.Nodes, value);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static bool SameValue(object a, object b)
        {
            // Null never matches. The text fallback lets, for example, an int 5 and a long 5
            // compare equal, even though Equals between the two boxed types is false.
            return a != null && b != null && (a.Equals(b) || a.ToString() == b.ToString());
        }

        void list_ListChanged(object sender, ListChangedEventArgs e)
        {
            Rebuild();
        }

        private void Rebuild()
        {
            // Read before Nodes.Clear, because clearing the nodes removes the selection.
            object selected = SelectedValue;
            List<object> expanded = new List<object>();
            CollectExpanded(Nodes, expanded);
            BeginUpdate();
            try
            {
                Nodes.Clear();
                IList list = _dataSource == null ? null : ListBindingHelper.GetList(_dataSource) as IList;
                // Without a list or a DisplayMember no nodes are made; the finally block still
                // ends the update.
                if (list == null || string.IsNullOrEmpty(_displayMember))
                    return;
                List<TreeNode> nodes = new List<TreeNode>(list.Count);
                foreach (object item in list)
                {
                    TreeNode node = new TreeNode(Convert.ToString(GetItemMember(item, _displayMember))) { Tag = item };
                    object aktywny = GetItemMember(item, _activMember);
                    // Only a real false disables the node; null, DBNull and values that are not
                    // bool leave it normal.
                    if (aktywny is bool && !(bool)aktywny)
                    {
                        node.ForeColor = DisabledColor;
                        node.NodeFont = new Font(Font, DisabledFont);
                    }
                    nodes.Add(node);
                }
                // Parents are linked in a second pass, so a child may come before its parent in
                // the list. An item whose parent id matches no other item, or matches only itself,
                // becomes a top-level node.
                foreach (TreeNode node in nodes)
                {
                    object parentId = GetItemMember(node.Tag, _parentMember);
                    TreeNode parent = parentId == null ? null
                        : nodes.Find(n => n != node && SameValue(GetItemMember(n.Tag, _valueMember), parentId));
                    (parent == null ? Nodes : parent.Nodes).Add(node);
                }
                // Expanding happens only after all nodes are linked, so each restored branch
                // already has its children.
                foreach (TreeNode node in nodes)
                    if (expanded.Exists(v => SameValue(GetItemMember(node.Tag, _valueMember), v)))
                        node.Expand();
            }
            finally
            {
                EndUpdate();
            }
            // The selection is restored after EndUpdate; the SelectedValue setter also scrolls the
            // node into view.
            if (selected != null)
                SelectedValue = selected;
        }

        private void CollectExpanded(TreeNodeCollection nodes, List<object> values)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.IsExpanded)
                    values.Add(GetItemMember(node.Tag, _valueMember));
                CollectExpanded(node.Nodes, values);
            }
        }
    }
}
