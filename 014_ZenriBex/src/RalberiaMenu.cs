using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Side menu: a column of RalberiaMenuItem groups, of which one at a time is dropped down.
    /// </summary>
    public class RalberiaMenu : FlowLayoutPanel
    {
        public RalberiaMenu()
        {
            MenuItems = new RalberiaMenuItemCollection(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RalberiaMenuItemCollection MenuItems { get; private set; }

        /// <summary>
        /// Raised when a group is dropped down or folded.
        /// </summary>
        public event RalberiaMenuItemDropDown ItemDropDown;

        /// <summary>
        /// True when the group is dropped down.
        /// </summary>
        public bool Rozwiniety(RalberiaMenuItem item)
        {
            return item != null && item.Selected;
        }

        internal void OnItemDropDown(RalberiaMenuItem item)
        {
            // Dropping one group down folds the others.
            if (item.Selected)
                foreach (Control c in MenuItems)
                    if (c != item && c is RalberiaMenuItem && ((RalberiaMenuItem)c).Selected)
                        ((RalberiaMenuItem)c).Selected = false;
            if (ItemDropDown != null)
                ItemDropDown(this, new MenuItemDropDownEventArgs(item));
        }
    }

    /// <summary>
    /// Items of a menu or of a menu group, kept in step with the owner's controls.
    /// </summary>
    public class RalberiaMenuItemCollection : Collection<Control>
    {
        private readonly Control _owner;

        internal RalberiaMenuItemCollection(Control owner) { _owner = owner; }

        protected override void InsertItem(int index, Control item)
        {
            base.InsertItem(index, item);
            _owner.Controls.Add(item);
            _owner.Controls.SetChildIndex(item, index);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            _owner.Controls.Remove(this[index]);
            base.RemoveItem(index);
            Changed();
        }

        protected override void SetItem(int index, Control item)
        {
            _owner.Controls.Remove(this[index]);
            base.SetItem(index, item);
            _owner.Controls.Add(item);
            _owner.Controls.SetChildIndex(item, index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (Control c in this)
                _owner.Controls.Remove(c);
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (_owner is RalberiaMenuItem)
                ((RalberiaMenuItem)_owner).ArrangeItems();
        }
    }
}
