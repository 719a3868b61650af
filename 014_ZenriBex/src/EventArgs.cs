using System;
using System.ComponentModel;

namespace ZenriBex
{
    /// <summary>
    /// New filter expression of a grid filter control.
    /// </summary>
    public class FilterChangeEventArgs : EventArgs
    {
        public FilterChangeEventArgs(string filter) { Filter = filter; }
        public string Filter { get; private set; }
    }

    /// <summary>
    /// Menu group that was dropped down (expanded) or folded.
    /// </summary>
    public class MenuItemDropDownEventArgs : EventArgs
    {
        public MenuItemDropDownEventArgs(RalberiaMenuItem item) { Item = item; }
        public RalberiaMenuItem Item { get; private set; }
    }

    /// <summary>
    /// Tree grid node about to expand; Cancel keeps it folded.
    /// </summary>
    public class ExpandingEventArgs : CancelEventArgs
    {
        public ExpandingEventArgs(TreeGridNode node) { Node = node; }
        public TreeGridNode Node { get; private set; }
    }

    public class ExpandedEventArgs : EventArgs
    {
        public ExpandedEventArgs(TreeGridNode node) { Node = node; }
        public TreeGridNode Node { get; private set; }
    }

    /// <summary>
    /// Tree grid node about to fold; Cancel keeps it expanded.
    /// </summary>
    public class CollapsingEventArgs : CancelEventArgs
    {
        public CollapsingEventArgs(TreeGridNode node) { Node = node; }
        public TreeGridNode Node { get; private set; }
    }

    public class CollapsedEventArgs : EventArgs
    {
        public CollapsedEventArgs(TreeGridNode node) { Node = node; }
        public TreeGridNode Node { get; private set; }
    }
}
