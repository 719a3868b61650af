/*
 * Declares grid filter event delegates and the disposable filter control contract. A control is
 * bound to a column name and a DataGridViewColumn. It exposes its Filter string and ControlText,
 * raises FilterChange, and accepts a displayed value and a rectangle.
 */
using SytaVo.Classes;
using SytaVo.Items;
using ZenriBex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public delegate void GridFiltrdHandler(object sender, GridFiltrEventArgs e);
    public delegate void GridFiltrChangedHandler(object sender, GridFiltrChangedEventArgs e);

    public interface IGridFiltrControl : IDisposable
    {
        event EventHandler FilterChange;
        string DataColumn { get; set; }
        DataGridViewColumn DataGridViewColumn { get; set; }
        string Filter { get; }
        string ControlText { get; }
        void SetDisplayedValue(object value);
        void SetDisplayRectangle(Rectangle rectangle);
    }
}
