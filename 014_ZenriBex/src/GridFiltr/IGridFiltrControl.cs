/*
 * Contract the filter panel relies on: column binding by name or by column, current filter
 * expression, displayed text, value setting, positioning and change notification.
 */
using System;
using System.Windows.Forms;

namespace ZenriBex.GridFiltr
{
    public interface IGridFiltrControl : IDisposable
    {
        string DataColumn { get; set; }
        DataGridViewColumn DataGridViewColumn { get; set; }
        string Filter { get; }
        string ControlText { get; }

        void SetDisplayedValue(object value);
        event EventHandler FilterChange;
        void SetDisplayRectangle(System.Drawing.Rectangle rectangle);
    }
}
