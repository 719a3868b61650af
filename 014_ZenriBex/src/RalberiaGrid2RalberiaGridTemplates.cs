/*
 * Defines the group objects that the grid uses both as templates and as per-group header state.
 * FillGrid clones a template for every new group, sets its Value, counts members in ItemCount, and
 * uses CompareTo to decide whether the next row still belongs. Text builds the header label from
 * the column header, the value and, when ShowItemsCount is on, the member count.
 * RalberiaGridAlphabeticGroup stores the value already upper-cased and compares against it
 * directly.
 */
using System;
using System.Windows.Forms;

namespace ZenriBex
{
    public class RalberiaGridDefaultGroup : IRalberiaGridGroup, IComparable, ICloneable
    {
        protected object val;
        protected string text;
        protected bool collapsed;
        protected DataGridViewColumn column;
        protected int itemCount;
        protected int height;
        protected System.ComponentModel.ListSortDirection sortdirection;
        protected bool _showitem;

        public RalberiaGridDefaultGroup()
        {
            val = null;
            column = null;
            // Height is 34 unless changed, and the grid uses it as the header row height.
            height = 34;
        }

        /// <summary>
        /// Comparison key: the value's text in upper case, or an empty string for null, so "abc"
        /// and "ABC" fall into one group.
        /// </summary>
        public virtual string GetValueToCompare(object value)
        {
            if (value != null)
            {
                return value.ToString().ToUpper();
            }
            return "";
        }

        #region IGridRowGroupTemplate Members

        /// <summary>
        /// Value must not be null, because ToString is called on it. Example with header Status,
        /// value Open and three members: "Status: Open (3 items)"; a single member gives "(1
        /// item)".
        /// </summary>
        public virtual string Text
        {
            get
            {
                if (_showitem)
                {
                    if (column == null)
                    {
                        return string.Format("Unbound group: {0} ({1}))", Value.ToString(), ((itemCount == 1) ? "1 item" : itemCount.ToString("0") + " items"));
                    }
                    else
                    {
                        return string.Format("{0}: {1} ({2})", column.HeaderText, Value.ToString(), ((itemCount == 1) ? "1 item" : itemCount.ToString() + " items"));
                    }
                }
                else
                {
                    if (column == null)
                    {
                        return string.Format("Unbound group: {0})", Value.ToString());
                    }
                    else
                    {
                        return string.Format("{0}: {1}", column.HeaderText, Value.ToString());
                    }
                }

            }
            set { text = value; }
        }

        public virtual object Value
        {
            get { return val; }
            set { val = value; }
        }

        public virtual bool Collapsed
        {
            get { return collapsed; }
            set { collapsed = value; }
        }

        public virtual DataGridViewColumn Column
        {
            get { return column; }
            set { column = value; }
        }

        public virtual int ItemCount
        {
            get { return itemCount; }
            set { itemCount = value; }
        }

        public virtual int Height
        {
            get { return height; }
            set { height = value; }
        }

        public virtual bool ShowItemsCount
        {
            get { return _showitem; }
            set { _showitem = value; }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The copy keeps column, value, collapse state and height, but not ItemCount or
        /// SortDirection, so it starts with 0 members and Ascending, the enum's default.
        /// </summary>
        public virtual object Clone()
        {
            return new RalberiaGridDefaultGroup { column = this.column, val = this.val, collapsed = this.collapsed, text = this.text, height = this.height, _showitem = this._showitem };
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Applies string.Compare to both upper-cased keys, so a result of 0 means the same group
        /// regardless of case.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            return string.Compare(this.GetValueToCompare(this.val),
                this.GetValueToCompare(obj));
        }

        #endregion



        public System.ComponentModel.ListSortDirection SortDirection
        {
            get
            {
                return sortdirection;
            }
            set
            {
                sortdirection = value;
            }
        }
    }

    public class RalberiaGridAlphabeticGroup : RalberiaGridDefaultGroup
    {
        public RalberiaGridAlphabeticGroup()
            : base()
        {

        }

        /// <summary>
        /// Same label as the default group, but Column must be set.
        /// </summary>
        public override string Text
        {
            get
            {
                if (_showitem)
                {
                    return string.Format("{0}: {1} ({2})", column.HeaderText, Value.ToString(), ((itemCount == 1) ? "1 item" : itemCount.ToString() + " items"));
                }
                else
                {
                    return string.Format("{0}: {1}", column.HeaderText, Value.ToString());
                }
            }
            set { text = value; }
        }

        public override object Value
        {
            get { return val; }
            // The value is stored as its upper-cased text, so the header shows it in capitals and
            // a null value becomes an empty string.
            set { val = GetValueToCompare(value); }
        }

        public virtual string GetValueToCompare(object value)
        {
            if (value != null)
            {
                return value.ToString().ToUpper();
            }
            return "";
        }

        public override object Clone()
        {
            return new RalberiaGridAlphabeticGroup { column = this.column, val = this.val, collapsed = this.collapsed, text = this.text, height = this.height, _showitem = this._showitem };
        }

        /// <summary>
        /// val is already upper-cased by the setter, so only the incoming value is converted; val
        /// must have been assigned through Value first.
        /// </summary>
        public override int CompareTo(object obj)
        {
            return string.Compare(this.val.ToString(),
                this.GetValueToCompare(obj));
        }
    }
}
