/*
 * A grid filter check box that turns its state into a filter string and raises FilterChange each
 * time that string changes. In three-state mode, Checked and Unchecked give "column=1" and
 * "column=0", and Indeterminate gives an empty string; a two-state box always gives a condition.
 * Setting the column names or the state rebuilds the string. The IGridFiltrControl members center
 * the box in a cell rectangle, report its state as text and set it from a value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZenriBex;

namespace SytaVo.Controls
{
    [DefaultEvent("FilterChange")]
    public class GridFiltrCheckBox : CheckBox, IGridFiltrControl
    {
        [Description("Pobiera nazwę kolumny po której będzie filtrowane.")]
        [Category("CatWindowStyle"), DefaultValue(null)]

        public string DataColumn
        {
            get { return _dataColumn; }
            set
            {
                // The filter is rebuilt only on a real change; this setter leaves
                // DataGridViewColumn untouched.
                if (_dataColumn != value)
                {
                    _dataColumn = value;
                    prepareFilter();
                }
            }
        }
        private string _dataColumn;

        [Description("Kolumny DataGridView której doryczy filtrowanie.")]
        [Category("CatWindowStyle"), Localizable(false), DefaultValue(null)]
        public DataGridViewColumn DataGridViewColumn
        {
            get { return _dataGridViewColumn; }
            set
            {
                if (_dataGridViewColumn != value)
                {
                    _dataGridViewColumn = value;
                    if (_dataGridViewColumn != null)
                    {
                        // Takes the grid column's DataPropertyName as the filter column; a null
                        // column gives an empty name, so the filter reads "[]=1" or "[]=0".
                        _dataColumn = _dataGridViewColumn.DataPropertyName;
                    }
                    else
                    {
                        _dataColumn = "";
                    }
                    prepareFilter();
                }
            }
        }
        private DataGridViewColumn _dataGridViewColumn;

        public string Filter
        {
            get { return _filter; }
        }
        private string _filter = "";

        public GridFiltrCheckBox()
        {
            // Starts three-state and Indeterminate, so the filter stays empty and the first
            // rebuild changes nothing, raising no event.
            ThreeState = true;
            CheckState = CheckState.Indeterminate;
            Size = PreferredSize;
        }

        /// <summary>
        /// In two-state mode, Checked fully describes the state.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!ThreeState)
            {
                prepareFilter();
            }
        }

        /// <summary>
        /// In three-state mode, a move between Checked and Indeterminate leaves Checked true and
        /// raises no CheckedChanged, so the rebuild must follow CheckState here.
        /// </summary>
        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            if (ThreeState)
            {
                prepareFilter();
            }
        }

        public event EventHandler FilterChange;

        private void prepareFilter()
        {
            string filter = "";
            // Example: with DataColumn "Aktywny" and Checked, the filter is "[Aktywny]=1"; with an
            // expression such as "[A]+[B]" and Unchecked, it is "[A]+[B]=0".
            if (ThreeState)
            {
                if (CheckState != CheckState.Indeterminate)
                {
                    filter = getDataColumnText() + "=" + (CheckState == CheckState.Checked ? 1 : 0);
                }
            }
            else
            {
                filter = getDataColumnText() + "=" + (Checked ? 1 : 0);
            }
            // Setting the same state again produces the same string and raises no event.
            if (_filter != filter)
            {
                _filter = filter;
                OnFilterChange(_filter);
            }
        }

        /// <summary>
        /// A name already holding brackets or '+' is taken as an expression and passed through as
        /// is; anything else is wrapped in brackets. An unset DataColumn gives empty brackets.
        /// </summary>
        private string getDataColumnText()
        {
            if (_dataColumn != null && (_dataColumn.Contains("[")
                || _dataColumn.Contains("]")
                || _dataColumn.Contains("+")))
            {
                return _dataColumn;
            }
            else
            {
                return "[" + _dataColumn + "]";
            }
        }

        protected virtual void OnFilterChange(string filter)
        {
            if (FilterChange != null)
            {
                FilterChange(this, new FilterChangeEventArgs(filter));
            }
        }

        #region IGridFiltrControl Members

        public void SetDisplayRectangle(Rectangle rectangle)
        {
            // Centers the box. For example, a rectangle at X 10 and width 40 with a box 14 wide
            // gives X = 10 + 13 = 23.
            Location = new Point(rectangle.X + (rectangle.Width - Width) / 2, rectangle.Y + (rectangle.Height - Height) / 2);
            // A rectangle 2 pixels wide or less hides the box.
            Visible = rectangle.Width > 2;
        }

        public string ControlText
        {
            get
            {
                // Three-state boxes report an empty string for Indeterminate; two-state boxes
                // always report TAK or NIE.
                if (ThreeState)
                {
                    switch (CheckState)
                    {
                        case CheckState.Checked:
                            return "TAK";
                        case CheckState.Unchecked:
                            return "NIE";
                        default:
                        case CheckState.Indeterminate:
                            return "";
                    }
                }
                else
                {
                    if (!Checked)
                    {
                        return "NIE";
                    }
                    return "TAK";
                }
            }
        }

        /// <summary>
        /// The value must match the mode: a CheckState in three-state mode and a bool otherwise, or
        /// an InvalidCastException is thrown. Setting it goes through the change handlers, so the
        /// filter is rebuilt and FilterChange can fire.
        /// </summary>
        public void SetDisplayedValue(object value)
        {
            if (ThreeState)
            {
                if (value is CheckState)
                {
                    CheckState = (CheckState)value;
                }
                else
                {
                    throw new InvalidCastException("Oczekiwano typu '" + typeof(CheckState).Name + "'");
                }
            }
            else
            {
                if (value is bool)
                {
                    Checked = (bool)value;
                }
                else
                {
                    throw new InvalidCastException("Oczekiwano typu '" + typeof(bool).Name + "'");
                }
            }
        }

        #endregion
        public override string ToString()
        {
            // The filter column text is put in front of the check box's own description.
            return getDataColumnText() + ": " + base.ToString();
        }
    }
}
