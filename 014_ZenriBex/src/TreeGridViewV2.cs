/*
 * Turns a flat bound list into a grid tree, linking each row to the row whose id equals its parent
 * id, using member names taken from the expandable column. Setting DataSource or ValueMember calls
 * BuildTree, which binds a CurrencyManager, subscribes to its change events and rebuilds every
 * node. All member values are read through that manager's property descriptors, so reads only work
 * once a data source has been bound. After the build, ItemChanged refreshes the id and bound item
 * of existing nodes; it does not move them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace ZenriBex
{
    /// <summary>
    /// Represents a custom DataGridView control that displays a tree-like structure.
    /// </summary>
    [DesignerCategory("code")]
    [Designer(typeof(System.Windows.Forms.Design.ControlDesigner))]
    [ComplexBindingProperties]
    [Docking(DockingBehavior.Ask)]
    public class TreeGridViewV2 : TreeGridView, ICloneable
    {
        /// <summary>
        /// Set by BuildTree. GetItemMember and OnColumnAdded use it to find property descriptors
        /// for rows.
        /// </summary>
        private CurrencyManager dataManager;

        private object _datasource;

        /// <summary>
        /// Gets or sets the data source for the tree.
        /// </summary>
        /// <value>The data source.</value>
        [DefaultValueAttribute(typeof(Object), null)]
        public object DataSource
        {
            get { return _datasource; }
            // The getter returns the stored object, but setting it rebuilds the whole tree, even
            // if the value is the same.
            set { BuildTree(value); }
        }
        private PropertyDescriptor descriptorValueMember;
        private string _valueMember;

        /// <summary>
        /// Gets or sets the value member.
        /// </summary>
        /// <value>The value member.</value>
        [DefaultValueAttribute(typeof(string), null)]
        public string ValueMember
        {
            get
            {
                // Backed by the id-column descriptor cached in OnColumnAdded, so this reports the
                // id member's name, or an empty string before that descriptor exists.
                if (descriptorValueMember == null)
                    return "";
                else
                    return descriptorValueMember.Name;
            }
            set
            {
                this._valueMember = value;
                // Rebuilds from the current data source so the new member takes effect. Setting it
                // while DataSource is null clears the tree.
                BuildTree(this._datasource);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeGridViewV2"/> class.
        /// </summary>
        public TreeGridViewV2()
            : base()
        {
            this.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Each new grid row is created from this template, so every row is a TreeGridNode.
            this.RowTemplate = new TreeGridNode();//Get all cells to use new kind of cell.

            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;

            // The hidden root that top-level nodes hang under; it is not itself a grid row.
            _root = new TreeGridNode(this);
            _root.IsRoot = true;

            this.ShowEditingIcon = false;

            this.Rows.CollectionChanged += new CollectionChangeEventHandler(
                delegate(object sender, CollectionChangeEventArgs e)
            {
            }
            );
        }

        /// <summary>
        /// Builds the tree.
        /// </summary>
        /// <param name="datasource">The datasource.</param>
        public void BuildTree(object datasource)
        {
            // Paired with StopExpandColapse at the end so that expand and collapse work is held
            // back while nodes are cleared and added.
            this.StartExpandColapse();
            bool transientDataSource = true;
            this._datasource = datasource;
            if (this._datasource != null)
            {
                // A fresh BindingContext gives a new CurrencyManager on each build, so state left
                // from an earlier binding is not reused.
                this.BindingContext = new BindingContext();
                if (this.dataManager != null)
                {
                    // Unhooks the previous manager before it is replaced, so an old list no longer
                    // reaches this control's handlers.
                    this.dataManager.ItemChanged -= new ItemChangedEventHandler(manager_ItemChanged);
                    IBindingList list = this.dataManager.List as IBindingList;
                    if (list != null)
                        list.ListChanged -= new ListChangedEventHandler(manager_ListChanged);
                }
                this.dataManager = this.BindingContext[this._datasource] as CurrencyManager;
                if (this.dataManager != null)
                {
                    // transientDataSource is always true here, so the manager is always refreshed
                    // before rows are read.
                    if (transientDataSource) this.dataManager.Refresh();
                    this.dataManager.ItemChanged -= new ItemChangedEventHandler(manager_ItemChanged);
                    // Removing before adding keeps exactly one subscription when the same list is
                    // bound again.
                    this.dataManager.ItemChanged += new ItemChangedEventHandler(manager_ItemChanged);
                    IBindingList list = this.dataManager.List as IBindingList;
                    if (list != null)
                    {
                        list.ListChanged -= new ListChangedEventHandler(manager_ListChanged);
                        list.ListChanged += new ListChangedEventHandler(manager_ListChanged);
                    }
                    this.Nodes.Clear();
                    // Rows are placed in list order: a row whose parent id is null or DBNull
                    // becomes a root node, otherwise it goes under the first node whose id
                    // matches. A child listed before its parent is placed in a later pass, once
                    // its parent is in the tree.
                    List<object> pending = new List<object>();
                    foreach (object row in this.dataManager.List)
                    {
                        // GetItemMember already turns DBNull into null, and isNull also accepts
                        // DBNull. If no parent-id member is configured the lookup returns null, so
                        // every row becomes a root.
                        if (isNull(getIdNad(row)))
                            Nodes.Add(CreateNode(row));
                        else if (this.BuildSubNode(Nodes, row) == null)
                            pending.Add(row);
                    }
                    // Starts at 1 only so the loop runs at least once. The loop stops when a pass
                    // places nothing; rows whose parent never appears, including rows in a cycle,
                    // stay out of the tree.
                    int placed = 1;
                    while (pending.Count > 0 && placed > 0)
                    {
                        // Example, list order C(parent B), B(parent A), A(root): pass one makes A
                        // a root and leaves C and B pending. Pass two places B but not C, because
                        // C is tested before B is added. Pass three places C.
                        placed = pending.RemoveAll(delegate(object r) { return this.BuildSubNode(Nodes, r) != null; });
                    }
                    // Only picks a default when nothing is selected yet. That default is the first
                    // root's id.
                    if (_selectedValue == null && this.Nodes.Count > 0)
                        this.SelectedValue = this.Nodes[0].Id;
                }
            }
            else
            {
                // A null source clears the tree and the selection.
                this.UnSiteAll();
                this.Nodes.Clear();
                this.SelectedValue = null;
            }

            this.StopExpandColapse();
            this._datasource = datasource;
        }

        void manager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            CurrencyManager lista = sender as CurrencyManager;
            // A negative index names no single row, so nothing is updated.
            if (lista != null && e.Index >= 0)
            {
                object row = lista.List[e.Index];
                TreeGridNode node = this.FindNodeByDataBoundItem(this.Nodes, row);
                // The node is created only to compute the row's id the same way BuildTree does.
                // Only the id and bound item are copied; the node stays under its current parent
                // even if the row's parent id changed.
                TreeGridNode changedNode = this.CreateNode(row);
                if (node != null && changedNode != null)
                {
                    node.DataBoundItem = row;
                    node.Id = changedNode.Id;
                }
            }
        }
        void manager_ListChanged(object sender, ListChangedEventArgs e)
        {
            IList lista = null;
            if (sender is IList)
                lista = sender as IList;
            if (lista == null)
            {
                CurrencyManager cm = sender as CurrencyManager;
                if (cm != null)
                    lista = cm.List;
            }
        }

        void datasource_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The Change, ChangeOriginal, ChangeCurrentAndOriginal and Commit actions all update
            // an existing row. A deleted or detached row is removed from the tree; otherwise the
            // node found by id is rebound to the row.
            if (e.Action == DataRowAction.Change ||
                e.Action == DataRowAction.ChangeCurrentAndOriginal ||
                e.Action == DataRowAction.ChangeOriginal ||
                e.Action == DataRowAction.Commit)
            {
                TreeGridNode node = null;
                if (e.Row.RowState == DataRowState.Deleted || e.Row.RowState == DataRowState.Detached)
                {
                    node = FindNodeByDataBoundItem(Nodes, e.Row);
                    if (node.Parent != null)
                    {
                        // A child node is taken out of its parent's collection. Only a top-level
                        // node is removed from Nodes and disposed.
                        node.Parent.Nodes.Remove(node);
                    }
                    else
                    {
                        Nodes.Remove(node);
                        node.Dispose();
                    }
                }
                else
                {
                    node = FindNode(Nodes, getId(e.Row));
                    if (node != null)
                    {
                        node.DataBoundItem = e.Row;
                    }
                }
            }
            else if (e.Action == DataRowAction.Add)
            {
                // A new row goes under the node whose id equals its parent id, or becomes a root
                // when no such node exists.
                TreeGridNode node = FindNode(Nodes, getIdNad(e.Row));
                if (node != null)
                {
                    node.Nodes.Add(this.CreateNode(e.Row));
                }
                else
                {
                    this.Nodes.Add(this.CreateNode(e.Row));
                }
                // Marks the row Unchanged once its node has been added.
                e.Row.AcceptChanges();
            }
        }

        /// <summary>
        /// Builds the sub node.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        public TreeGridNode BuildSubNode(TreeGridNodeCollection nodes, object row)
        {
            // Depth-first search that adds the row under the first node, in pre-order, whose id
            // matches the row's parent id according to compareId. It returns the new child, or
            // null when no node matches so the caller can keep the row for a later pass.
            foreach (TreeGridNode node in nodes)
            {
                if (this.compareId(node.Id, getIdNad(row)))
                {
                    TreeGridNode childNode = CreateNode(row);
                    node.Nodes.Add(childNode);
                    return childNode;
                }
                else if (node.Nodes != null)
                {
                    TreeGridNode newNode2 = BuildSubNode(node.Nodes, row);
                    if (newNode2 != null)
                        return newNode2;
                }
            }
            return null;
        }

        private object getId(Object item)
        {
            return GetItemMember(item, _expandableColumn.DataPropertyNameForId);
        }
        private object getIdNad(Object item)
        {
            return GetItemMember(item, _expandableColumn.DataPropertyNameForParentId);
        }
        private string getAktywny(object item)
        {
            // A missing item or an unconfigured member reads as "true".
            if (item == null || string.IsNullOrEmpty(_expandableColumn.DataPropertyNameForAktywny))
            { return "true"; }
            return GetItemMember(item, _expandableColumn.DataPropertyNameForAktywny).ToString();
        }
        private string getName(object item)
        {
            return GetItemMember(item, _expandableColumn.DataPropertyName).ToString();
        }

        private bool isNull(object value)
        {
            return value == null || value == System.DBNull.Value;
        }
        internal override TreeGridNode CreateNode(object row)
        {
            return new TreeGridNode(this)
            {
                DataBoundItem = row,
                Id = this.getId(row)
            };
        }
        /// <summary>
        /// Gets the item member.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="member">The member.</param>
        /// <returns></returns>
        public object GetItemMember(object item, string member)
        {
            // An empty member name yields null without touching dataManager.
            if (string.IsNullOrEmpty(member))
                return null;
            try
            {
                object cellValue = null;
                // The name is matched without regard to case against the bound list's item
                // properties.
                PropertyDescriptor propertyDescriptor = dataManager.GetItemProperties().Find(member, true);
                if (propertyDescriptor != null)
                {
                    cellValue = propertyDescriptor.GetValue(item);
                }
                // DBNull becomes null, so callers only need to test for null. Any exception during
                // lookup or read also yields null.
                if (cellValue == System.DBNull.Value) cellValue = null;
                return cellValue;
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Gets the item member.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="descriptor">The descriptor.</param>
        /// <returns></returns>
        public object GetItemMember(object item, PropertyDescriptor descriptor)
        {
            try
            {
                object cellValue = null;
                if (descriptor != null)
                {
                    // Same as the overload above, but it uses a descriptor the caller already has
                    // instead of looking one up by name.
                    cellValue = descriptor.GetValue(item);
                }
                if (cellValue == System.DBNull.Value) cellValue = null;
                return cellValue;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.DataGridView.ColumnAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.DataGridViewColumnEventArgs"/> that contains the event data.</param>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            // The descriptor is cached only if a data source is already bound when a column is
            // added; columns added before binding leave it unset.
            if (this._expandableColumn != null && dataManager != null)
                this.descriptorValueMember = dataManager.GetItemProperties().Find(_expandableColumn.DataPropertyNameForId, true);
            base.OnColumnAdded(e);
        }
    }
}
