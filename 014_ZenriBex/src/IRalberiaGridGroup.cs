/*
 * Group contract with text, value, collapsed flag, sort direction, grid column, item count, height
 * and a flag for showing that count; implementations must also be comparable and cloneable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenriBex
{
    public interface IRalberiaGridGroup : IComparable, ICloneable
    {
        string Text { get; set; }

        object Value { get; set; }

        bool Collapsed { get; set; }

        ListSortDirection SortDirection { get; set; }

        DataGridViewColumn Column { get; set; }

        int ItemCount { get; set; }

        int Height { get; set; }

        bool ShowItemsCount { get; set; }
    }
}
