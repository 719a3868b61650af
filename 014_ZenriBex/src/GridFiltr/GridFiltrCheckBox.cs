/*
 * Check box that turns its state into a filter expression for one data column. It raises
 * FilterChange only when that expression actually changes. Setting the column by name or from a
 * grid column, changing the check state and SetDisplayedValue all end in prepareFilter.
 * prepareFilter keeps Filter equal to the last expression sent. SetDisplayRectangle places and
 * sizes the box from a rectangle the caller supplies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex.GridFiltr
{
    /// <summary>
    /// Filter of a boolean column: checked keeps true rows, unchecked false rows, and the third
    /// (indeterminate) state sets no condition.
    /// </summary>
    [DefaultEvent("FilterChange")]
    public class GridFiltrCheckBox : CheckBox, IGridFiltrControl
    {
        private string _filter = "";
        private string _dataColumn;
        private DataGridViewColumn _dataGridViewColumn;

        public GridFiltrCheckBox()
        {
            // A new filter starts in the third state, so it sets no condition.
            ThreeState = true;
            CheckState = CheckState.Indeterminate;
            CheckAlign = ContentAlignment.MiddleCenter;
        }

        [Category("CatWindowStyle"), DefaultValue(null)]
        public string DataColumn
        {
            get { return _dataColumn; }
            set
            {
                if (_dataColumn != value)
                {
                    _dataColumn = value;
                    prepareFilter();
                }
            }
        }

        [Category("CatWindowStyle"), DefaultValue(null)]
        public DataGridViewColumn DataGridViewColumn
        {
            get { return _dataGridViewColumn; }
            set
            {
                if (_dataGridViewColumn != value)
                {
                    _dataGridViewColumn = value;
                    // The column name comes from DataPropertyName; null clears it to an empty
                    // name, which gives an empty filter.
                    _dataColumn = value == null ? "" : value.DataPropertyName;
                    prepareFilter();
                }
            }
        }

        public string Filter { get { return _filter; } }

        public string ControlText
        {
            // Display text of the state: empty when there is no condition, otherwise Tak or Nie.
            get { return CheckState == CheckState.Indeterminate ? "" : Checked ? "Tak" : "Nie"; }
        }

        public void SetDisplayedValue(object value)
        {
            // null returns the box to no condition; any value that is neither bool nor null throws
            // InvalidCastException.
            if (value is bool)
                CheckState = (bool)value ? CheckState.Checked : CheckState.Unchecked;
            else if (value == null)
                CheckState = CheckState.Indeterminate;
            else
                throw new InvalidCastException("Oczekiwano typu '" + typeof(bool).Name + "'");
        }

        public event EventHandler FilterChange;

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            prepareFilter();
        }

        private void prepareFilter()
        {
            string filtr = "";
            if (CheckState != CheckState.Indeterminate && !string.IsNullOrEmpty(_dataColumn))
                filtr = "[" + _dataColumn + "] = " + (Checked ? "true" : "false");
            // This check keeps FilterChange from firing when a change leaves the expression the
            // same, such as renaming the column while in the third state.
            if (_filter != filtr)
            {
                _filter = filtr;
                if (FilterChange != null)
                    FilterChange(this, new FilterChangeEventArgs(filtr));
            }
        }

        public void SetDisplayRectangle(Rectangle rectangle)
        {
            Location = rectangle.Location;
            Size = rectangle.Size;
            // A rectangle two pixels wide or narrower hides the box.
            Visible = rectangle.Width > 2;
        }
    }
}
