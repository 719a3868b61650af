/*
 * Replaces a combo box's native drop-down with a popup holding a RalberiaTreeView. Data members
 * set on the combo are passed both to the base combo and to the tree, so the tree shows the same
 * items arranged by ParentMember. On drop-down the tree receives the combo's current value, is
 * sized and is shown under the combo. Choosing a node by click or Enter sets the combo's
 * SelectedItem to that node's item, while Escape closes the popup without changing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Combo whose drop-down is a RalberiaTreeView of its items, built by ParentMember. The items,
    /// selection and values stay the combo's own.
    /// </summary>
    public class RalberiaTreeViewCombo : RalberiaCombo
    {
        private readonly RalberiaTreeView _tree;
        private readonly ToolStripControlHost _host;
        private readonly ToolStripDropDown _popup;
        private int _dropDownHeight = 200;

        public RalberiaTreeViewCombo()
        {
            // The native list stays one pixel high; the tree pops up in its place.
            base.DropDownHeight = 1;
            _tree = new RalberiaTreeView { BorderStyle = BorderStyle.None };
            _tree.NodeMouseClick += tree_NodeMouseClick;
            _tree.KeyDown += tree_KeyDown;
            // AutoSize is off so the host keeps the size set in OnDropDown, and zero margins let
            // the tree fill the popup.
            _host = new ToolStripControlHost(_tree) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            _popup = new ToolStripDropDown { Padding = Padding.Empty };
            _popup.Items.Add(_host);
        }

        [Category("CatData"), DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public new object DataSource
        {
            get { return base.DataSource; }
            set { base.DataSource = value; _tree.DataSource = value; }
        }

        [Category("CatData"), DefaultValue("")]
        public new string DisplayMember
        {
            get { return base.DisplayMember; }
            set { base.DisplayMember = value; _tree.DisplayMember = value; }
        }

        [Category("CatData"), DefaultValue("")]
        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { base.ValueMember = value; _tree.ValueMember = value; }
        }

        [Category("CatData"), DefaultValue(null)]
        public string ParentMember
        {
            get { return _tree.ParentMember; }
            set { _tree.ParentMember = value; }
        }

        [Category("CatData"), DefaultValue(null)]
        public string ActivMember
        {
            get { return _tree.ActivMember; }
            set { _tree.ActivMember = value; }
        }

        /// <summary>
        /// Height of the tree drop-down.
        /// </summary>
        [Category("Behavior"), DefaultValue(200)]
        public new int DropDownHeight
        {
            get { return _dropDownHeight; }
            set { _dropDownHeight = value; }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // A read-only combo does not show the tree.
            if (ReadOnly)
                return;
            // Selects the node that matches the combo's value, or nothing when none matches,
            // before the popup appears.
            _tree.SelectedValue = SelectedValue;
            // At least as wide as the combo; for example, a 150-pixel combo with DropDownWidth 120
            // gets a 150 by 200 tree at the default height.
            _host.Size = new Size(Math.Max(DropDownWidth, Width), _dropDownHeight);
            // Shown at the combo's bottom-left corner, in the combo's coordinates.
            _popup.Show(this, 0, Height);
            _tree.Focus();
        }

        private void Pick(TreeNode node)
        {
            // A null node keeps the current selection, but the popup still closes.
            if (node != null)
                SelectedItem = node.Tag;
            _popup.Close();
            // Also closes the native drop-down, which stays open behind the popup.
            DroppedDown = false;
        }

        void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A click on the expand sign only opens the branch.
            if (e.Node.Bounds.Contains(e.Location))
                Pick(e.Node);
        }

        void tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Pick(_tree.SelectedNode);
            else if (e.KeyCode == Keys.Escape)
                Pick(null);
        }

        protected override void Dispose(bool disposing)
        {
            // The popup is not among the combo's child controls, so it is disposed here; it holds
            // the host and the tree.
            if (disposing)
                _popup.Dispose();
            base.Dispose(disposing);
        }
    }
}
