/*
 * Implements a combo box that works as a column filter for a DataGridView. The user either checks
 * several values in a pop-up CheckedListBox or types words into the text box, and the control
 * turns either input into a filter expression on one data column. When the parent GridFiltrPanel's
 * grid finishes a reset binding, the item list is rebuilt from the column's distinct cell values.
 * prepareFilter runs when the column changes, when an item is checked or when text is typed, and
 * raises FilterChange only when the expression text changes. Items, check states and the drop-down
 * all live in the nested Dropdown, and the base ComboBox list is kept out of view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZenriBex.GridFiltr
{
    /// <summary>
    /// Derives from ComboBox but keeps its own item list in the Dropdown's CheckedListBox. The
    /// native list is shrunk to DropDownHeight 1, and the ToolStripDropDown is shown in its place.
    /// </summary>
    [DefaultEvent("FilterChange")]
    public class GridFiltrComboBox : System.Windows.Forms.ComboBox, IGridFiltrControl, IDisposable
    {
        /// <summary>
        /// Placeholder item text for cells whose value prints as an empty string; prepareFilter
        /// turns it back into ='' in the filter.
        /// </summary>
        const string BRAK_STRING = "-- BRAK --";
        /// <summary>
        /// Placeholder item text for null and DBNull cells; prepareFilter turns it into an IS NULL
        /// clause.
        /// </summary>
        const string NIEUSTAWIONE_STRING = "-- NIE USTAWIONE --";
                
        /// <summary>
        /// Column name or expression used in every filter clause, through getDataColumnText.
        /// </summary>
        private string _dataColumn;
        [Description("Pobiera nazwę kolumny po której będzie filtrowane."), Category("CatWindowStyle"), DefaultValue((string )null)]
        public string DataColumn
        { 
            get {
                return _dataColumn; 
            }
            set
            {
                // Only a real change rebuilds the filter, but the grid handler below is rewired on
                // every set.
                if (_dataColumn != value)
                {
                    _dataColumn = value;
                    prepareFilter();
                }
                GridFiltrPanel gfp;
                if ((gfp = Parent as GridFiltrPanel) != null)
                    if (gfp.DataGridView != null)
                    {
                        // Removing before adding keeps exactly one subscription, however often the
                        // setter runs. It happens only when Parent is a GridFiltrPanel that has a
                        // grid.
                        gfp.DataGridView.DataBindingComplete -= DataGridView_DataBindingComplete;
                        gfp.DataGridView.DataBindingComplete += DataGridView_DataBindingComplete;
                    }
            }            
        }

        private DataGridViewColumn _dataGridViewColumn;
        [Description("Kolumny DataGridView której doryczy filtrowanie."), Category("CatWindowStyle")]
        [Localizable(false)]
        [DefaultValue((string)null)]
        public DataGridViewColumn DataGridViewColumn
        {
            get
            {
                return _dataGridViewColumn;
            }
            set
            {
                if (_dataGridViewColumn != value)
                {
                    _dataGridViewColumn = value;
                    // The filter column is taken from the grid column's DataPropertyName. A null
                    // column leaves an empty name, so getDataColumnText yields "[]".
                    if (_dataGridViewColumn != null)
                        _dataColumn = _dataGridViewColumn.DataPropertyName;
                    else
                        _dataColumn = "";
                    prepareFilter();
                }
                GridFiltrPanel gfp;
                if ((gfp = Parent as GridFiltrPanel) != null)
                    if (gfp.DataGridView != null)
                    {
                        gfp.DataGridView.DataBindingComplete -= DataGridView_DataBindingComplete;
                        gfp.DataGridView.DataBindingComplete += DataGridView_DataBindingComplete;
                    }
            }
        }

        /// <summary>
        /// Rebuilds Items from the distinct values of the grid column whose DataPropertyName equals
        /// DataColumn. It runs only for a Reset, only when the grid is bound through a
        /// BindingSource and only while that source has no Filter. Once a filter is set, later
        /// resets leave the items as they are.
        /// </summary>
        private void DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv;
            if ((dgv = sender as DataGridView) != null)
            {
                BindingSource bs;
                if ((bs = dgv.DataSource as BindingSource) != null &&
                    String.IsNullOrEmpty (bs.Filter) &&
                    !String.IsNullOrEmpty(this.DataColumn) && e.ListChangedType == ListChangedType.Reset)
                {                    
                    // The control's own ItemCheck handler is detached while the list is rebuilt
                    // and is reattached on both exits. Items.Clear also drops every check, while
                    // _filter keeps its last value until prepareFilter runs again.
                    this.ItemCheck -= GridFiltrComboBox_ItemCheck;                    
                    Items.Clear();
                    // If several columns match, the last one wins. With no match, the method
                    // returns with the list left empty.
                    int actI = -1;
                    foreach (DataGridViewColumn c in dgv.Columns)
                        if (c.DataPropertyName == this.DataColumn)
                            actI = c.Index;
                    if (actI < 0)
                    {
                        this.ItemCheck += GridFiltrComboBox_ItemCheck;
                        return;
                    }
                    foreach (DataGridViewRow dr in dgv.Rows)
                    {
                        // Null or DBNull becomes NIEUSTAWIONE_STRING, and a value whose text is
                        // empty becomes BRAK_STRING, so each item is a non-empty string.
                        string act = null;
                        if (dr.Cells[actI].Value == null || dr.Cells[actI].Value == DBNull.Value)
                            act = NIEUSTAWIONE_STRING;
                        else
                        {
                            if (dr.Cells[actI].Value is string)
                                act = (string)dr.Cells[actI].Value;
                            else
                                act = dr.Cells[actI].Value.ToString();
                            if (String.IsNullOrEmpty(act))
                                act = BRAK_STRING;
                        }
                        // Duplicates are skipped. New values are inserted in ordinal order: with
                        // ["b","d"] and act "c", i stops at 1 because "d" > "c", giving
                        // ["b","c","d"]. If nothing is greater, i ends equal to Count and the
                        // value is appended.
                        if (!Items.Contains (act))
                        {
                            int i = 0;
                            for (; i < Items.Count; i++)
                                if (String.CompareOrdinal (Items[i].ToString(), act) > 0)
                                {
                                    Items.Insert(i, act);
                                    break;
                                }
                            if (i >= Items.Count)
                                Items.Add (act);
                        }
                    }
                    this.ItemCheck += GridFiltrComboBox_ItemCheck;
                }
            }
        }

        /// <summary>
        /// Starts empty and is replaced only by prepareFilter.
        /// </summary>
        private string _filter = "";
        public string Filter
        {
            get
            {
                return _filter;
            }
        }

        public string ControlText
        {
            get
            {
                return Text;
            }
        }

        public void SetDisplayedValue(object value)
        {
        }

        /// <summary>
        /// The dropdown must exist before CheckOnClick is set, because that property forwards to
        /// dropdown.List. Hooking ItemCheck makes every check change rebuild the filter.
        /// </summary>
        public GridFiltrComboBox()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            valueSeparator = ", ";
            DropDownHeight = 1;
            DropDownStyle = ComboBoxStyle.DropDown;
            dropdown = new Dropdown(this);
            CheckOnClick = true;
            Size = PreferredSize;            
            ItemCheck += GridFiltrComboBox_ItemCheck;
        }

        void GridFiltrComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            prepareFilter();            
        }

        public event EventHandler FilterChange;

        /// <summary>
        /// Builds the filter from checked items when there are any, otherwise from Text.
        /// SelectedItems and SelectedValues both have one entry per checked item, so the first
        /// branch means nothing is checked.
        /// </summary>
        private void prepareFilter()
        {
            string f = "";
            if (SelectedItems.Length < 1 && SelectedValues.Length < 1)
            {
                // Each space-separated word must appear somewhere in the value converted to text,
                // and the words are joined with AND.
                if (!String.IsNullOrEmpty(Text))
                    foreach (string s in Text.Split(' '))
                    {
                        if (!String.IsNullOrEmpty(f))
                            f += " AND ";
                        // [, * and % are bracketed so they match literally, and quotes are doubled.
                        // For example, Text "ab c" on Name gives CONVERT([Name], System.String)
                        // LIKE '%ab%' AND CONVERT([Name], System.String) LIKE '%c%'.
                        f += "CONVERT(" + getDataColumnText() + ", System.String) LIKE '%" + s.Replace("[", "[[]").Replace("*", "[*]").Replace ("%", "[%]").Replace("'", "''") + "%'";
                    }
            }
            else
            {
                // Checked items become equality clauses joined by OR inside one pair of
                // parentheses. sb.Length > 1 skips the OR before the first clause, since "(" is
                // already there. For example, checking "x", BRAK_STRING and NIEUSTAWIONE_STRING on
                // Col gives (([Col]='x') OR ([Col]='') OR ([Col] IS NULL )).
                if (SelectedItems.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("(");
                    if (String.IsNullOrEmpty(ValueMember))
                        foreach (object o in SelectedItems)
                        {
                            // Non-string items compare by their ToString text, the same text the
                            // rebuild put into the list.
                            string s = null; if (o is string) s = (string)o; else s = o.ToString();
                            if (sb.Length > 1)
                                sb.Append(" OR ");
                            if (s == NIEUSTAWIONE_STRING)
                                sb.Append("(" + getDataColumnText() + " IS NULL )");
                            else
                            {
                                if (s == BRAK_STRING)
                                    s = "";
                                sb.Append("(" + getDataColumnText() + "='" + s.Replace("'", "''") + "')");
                            }                            
                        }
                    else
                    {
                        // With a ValueMember, the bound member value of each checked item is used,
                        // with single quotes doubled.
                        foreach (object o in SelectedValues)
                        {
                            if (sb.Length > 1)
                                sb.Append(" OR ");
                            sb.Append("(" + getDataColumnText() + "='" + o.ToString().Replace("'", "''") + "')");
                        }
                    }
                    sb.Append(")");
                    f = sb.ToString();
                }
            }
            // FilterChange fires only when the expression text differs, so checking back the same
            // set raises nothing.
            if (_filter != f)
            {
                _filter = f;
                OnFilterChange(_filter);
            }
        }

        /// <summary>
        /// A name containing '[', ']' or '+' is taken as an expression and used as it is. Any other
        /// name is bracketed, so Name gives [Name] and a null name gives [].
        /// </summary>
        private string getDataColumnText()
        {
            if (_dataColumn != null && (_dataColumn.Contains("[") || _dataColumn.Contains("]") || _dataColumn.Contains("+")))
                return _dataColumn;
            return "[" + _dataColumn + "]";
        }

        /// <summary>
        /// Raises FilterChange with the new expression wrapped in FilterChangeEventArgs.
        /// </summary>
        protected virtual void OnFilterChange(string filter)
        {
            if (FilterChange != null)
                FilterChange(this, new FilterChangeEventArgs(filter));
        }

        /// <summary>
        /// Moves the control, shrinks the font until it fits, then takes the rectangle's size. A
        /// rectangle 2 px wide or less hides the control.
        /// </summary>
        public void SetDisplayRectangle(Rectangle rectangle)
        {
            Rectangle rect = rectangle;
            Location = rect.Location;
            // Resize the font to make it fit
            while (Size.Height > rect.Height && Font.Size > 0.5f)
            {
                // Each pass lowers the font by half a point until the control height fits the
                // rectangle or the font cannot get smaller.
                Font = new Font(Font.FontFamily, Font.Size - 0.5f);
            }
            Size = rect.Size;
            Visible = rect.Width > 2;
        }

        public override string ToString()
        {
            // The column part is prefixed, so the result reads like "[Name]: " followed by the
            // base ComboBox text.
            return getDataColumnText() + ": " + base.ToString();
        }



        #region Multi-select

        /// <summary>
        /// Placed between checked item texts by GetCheckedItemsStringValue; with ", " checking a
        /// and c shows "a, c".
        /// </summary>
        private string valueSeparator;
        [DefaultValue(", ")]
        public string ValueSeparator
        {
            get { return valueSeparator; }
            set { valueSeparator = value; }
        }

        /// <summary>
        /// Native windows wrapped around the combo's child handles in OnHandleCreated. UpdateText
        /// writes to childEdit.
        /// </summary>
        private NativeWindow childEdit, childListBox;

        /// <summary>
        /// Pop-up that hosts the CheckedListBox. It snapshots the check states on opening, restores
        /// them when closed with CloseCalled, and forwards every check change to the parent.
        /// </summary>
        internal class Dropdown : ToolStripDropDown
        {
            /// <summary>
            /// Marks closings raised by CloseDropdown. The parent's OnDropDownClosed passes only
            /// these to the base class.
            /// </summary>
            internal class CCBoxEventArgs : EventArgs
            {
                bool assignValues;
                public bool AssignValues
                {
                    get { return assignValues; }
                    set { assignValues = value; }
                }
                EventArgs e;
                public EventArgs EventArgs
                {
                    get { return e; }
                    set { e = value; }
                }
                public CCBoxEventArgs(EventArgs e, bool assignValues)
                {
                    this.e = e;
                    this.assignValues = assignValues;
                }
            }           
            GridFiltrComboBox ccbParent;

            /// <summary>
            /// Check states captured in OnOpening, one per item, for CloseDropdown to restore.
            /// </summary>
            private bool[] checkedStateArr;

            /// <summary>
            /// Compares the parent Text with the value saved on opening. Both empty gives false,
            /// and "" against "a" gives true because the lengths differ.
            /// </summary>
            public bool ValueChanged
            {
                get
                {
                    string currentStrValue = ccbParent.Text;
                    if (oldStrValue.Length > 0 && currentStrValue.Length > 0)
                        return (oldStrValue.CompareTo(currentStrValue) != 0);
                    else
                        return !(oldStrValue.Length == currentStrValue.Length);
                }
            }

            private string oldStrValue = "";
            CustomCheckedListBox cclb;
            /// <summary>
            /// Starts true, so CloseDropdown before the first opening returns at its guard.
            /// </summary>
            private bool dropdownClosed = true;

            internal class CustomCheckedListBox : CheckedListBox
            {
                private int curSelIndex = -1;
                public CustomCheckedListBox()
                {
                    SelectionMode = SelectionMode.One;
                    HorizontalScrollbar = false;
                }

                /// <summary>
                /// Return closes with the Keyboard reason, which keeps the changes. Escape uses
                /// CloseCalled, which restores the snapshot. Delete sets every item to e.Shift:
                /// Shift+Delete checks all and Delete clears all.
                /// </summary>
                protected override void OnKeyDown(KeyEventArgs e)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        ((Dropdown)Parent).OnClosing(new ToolStripDropDownClosingEventArgs(ToolStripDropDownCloseReason.Keyboard));
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        ((Dropdown)Parent).OnClosing(new ToolStripDropDownClosingEventArgs(ToolStripDropDownCloseReason.CloseCalled));
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Delete)
                    {
                        for (int j = 0; j < Items.Count; j++)
                            SetItemChecked(j, e.Shift);
                        e.Handled = true;
                    }
                    base.OnKeyDown(e);
                }
                                
                /// <summary>
                /// Hovering selects the item under the pointer. curSelIndex avoids selecting the
                /// same index again on every move.
                /// </summary>
                protected override void OnMouseMove(MouseEventArgs e)
                {
                    base.OnMouseMove(e);
                    int newSelIndex = IndexFromPoint(e.Location);
                    if (newSelIndex >= 0 && newSelIndex != curSelIndex)                    
                    {
                        curSelIndex = newSelIndex;
                        SetSelected(newSelIndex, true);
                    }
                }

                protected override void OnMouseClick(MouseEventArgs e)
                {
                    base.OnMouseClick(e);                    
                }

                protected override void OnEnter(EventArgs e)
                {
                    base.OnEnter(e);                   
                }

                protected override void OnResize(EventArgs e)
                {
                    base.OnResize(e);                   
                }                

            }

            public CustomCheckedListBox List
            {
                get
                {
                    return cclb;
                }
                set
                {
                    cclb = value;
                }
            }

            /// <summary>
            /// InitializeComponent creates cclb, so it must run before the ItemCheck handler is
            /// attached.
            /// </summary>
            public Dropdown(GridFiltrComboBox ccbParent)
            {
                this.ccbParent = ccbParent;                
                InitializeComponent();
                cclb.ItemCheck += new ItemCheckEventHandler(cclb_ItemCheck);
            }

            ToolStripControlHost _host = null;

            /// <summary>
            /// Wraps the list in a ToolStripControlHost with AutoSize off, so OnResize alone sets
            /// its size.
            /// </summary>
            private void InitializeComponent()
            {
                this.cclb = new CustomCheckedListBox();
                // 
                // cclb
                // 
                this.cclb.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.cclb.Dock = System.Windows.Forms.DockStyle.Fill;
                this.cclb.FormattingEnabled = true;
                this.cclb.Location = new System.Drawing.Point(0, 0);
                this.cclb.Name = "cclb";
                this.cclb.Size = new System.Drawing.Size(47, 15);
                this.cclb.TabIndex = 0;

                this._host = new ToolStripControlHost(this.cclb);

                this.SuspendLayout();
                this._host.AutoSize = false;
                this._host.Padding = new Padding(0);
                this.BackColor = SystemColors.Menu;
                this.ClientSize = new System.Drawing.Size(47, 16);
                this.Items.Add(_host);
                this.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Padding = new Padding(1);
                this.Name = "ccbParent";
                this.ResumeLayout(false);
            }

            /// <summary>
            /// Reads check states through the parent, which reads this same list, and joins the
            /// checked item texts with ValueSeparator.
            /// </summary>
            public string GetCheckedItemsStringValue()
            {
                StringBuilder itemsString = new StringBuilder();
                for (int j = 0; j < ccbParent.Items.Count; j++)
                {
                    if (ccbParent.GetItemChecked(j))
                    {
                        if (itemsString.Length > 0)
                            itemsString.Append(ccbParent.ValueSeparator);
                        itemsString.Append(ccbParent.GetItemText(ccbParent.Items[j]));
                    }
                }
                return itemsString.ToString();
            }

            /// <summary>
            /// When keeping changes and the text differs from the checked items, it clears the base
            /// selection and rewrites the text. Otherwise it restores the snapshot. Then it hides,
            /// refocuses the parent and raises DropDownClosed.
            /// </summary>
            public void CloseDropdown(bool enactChanges)
            {
                // Protected against multiple calls to close.
                if (dropdownClosed) return;

                if (enactChanges)
                {
                    if (ccbParent.Text != GetCheckedItemsStringValue())
                    {
                        // The following 2 statements are required to update 
                        // the combobox so that it displays the concatenated 
                        // list of checked items updated from the 
                        // CheckedChange event 
                        // for this dropdown list.
                        ccbParent.SelectedIndex = -1;
                        ccbParent.UpdateText();
                    }
                }
                else
                {
                    // Reset checked states to those before the dropdown
                    // was opened.
                    for (int j = 0; j < cclb.Items.Count; j++)
                    {
                        // checkedStateArr was sized in OnOpening, so this loop assumes the item
                        // count is the same as at opening.
                        cclb.SetItemChecked(j, checkedStateArr[j]);
                    }
                }
                dropdownClosed = true;
                Hide();
                ccbParent.Focus();
                
                ccbParent.OnDropDownClosed(new CCBoxEventArgs(null, false));
            }

            /// <summary>
            /// Marks the pop-up open and saves Text and every check state for ValueChanged and for
            /// cancelling.
            /// </summary>
            protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
            {
                base.OnOpening(e);
                dropdownClosed = false;                
                oldStrValue = ccbParent.Text;

                // Store checked states in case we need to reset later.
                checkedStateArr = new bool[cclb.Items.Count];
                for (int i = 0; i < cclb.Items.Count; i++)
                {
                    checkedStateArr[i] = cclb.GetItemChecked(i);
                }
            }

            protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
            {
                base.OnClosing(e);
                // Any close reason except CloseCalled keeps the changes, so clicking elsewhere
                // keeps them. A repeated close returns at the dropdownClosed guard.
                CloseDropdown(e.CloseReason != ToolStripDropDownCloseReason.CloseCalled);
                
            }

            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);
                // The host is 2 px narrower and 3 px shorter than the pop-up. With ItemHeight 15
                // and 4 items, DoDropDown makes the pop-up 63 px high and the host gets 60.
                this._host.Size = new Size(this.Width - 2, this.Height - 3);
            }


            /// <summary>
            /// ItemCheck is raised before the list stores the new state. Setting it here, with the
            /// handler detached to avoid re-entry, lets UpdateText and the parent's ItemCheck (and
            /// so prepareFilter) see the new state.
            /// </summary>
            private void cclb_ItemCheck(object sender, ItemCheckEventArgs e)
            {
                if (e.NewValue != CheckState.Indeterminate)
                {
                    cclb.ItemCheck -= cclb_ItemCheck;
                    cclb.SetItemChecked(e.Index, e.NewValue == CheckState.Checked);
                    cclb.ItemCheck += cclb_ItemCheck;
                }
                ccbParent.UpdateText();
                ccbParent.OnItemCheck(e);                
            }
        }

        private Dropdown dropdown;

        public bool ValueChanged
        {
            get { return dropdown.ValueChanged; }
        }
        /// <summary>
        /// Shows the pop-up, then defers to a posted call, which focuses the list and selects the
        /// first item if none is selected.
        /// </summary>
        protected override void OnDropDown(System.EventArgs e)
        {
            DoDropDown();
            base.OnDropDown(e);

            BeginInvoke(new MethodInvoker(delegate
            {
                DroppedDown = false;
                dropdown.List.Focus();
                if (dropdown.List.SelectedIndex == -1 && dropdown.List.Items.Count > 0)
                    dropdown.List.SelectedIndex = 0;
            }));
        }

        /// <summary>
        /// Pop-up height is ItemHeight times the item count, capped at MaxDropDownItems and at
        /// least 1, plus 3. For example, 20 items with MaxDropDownItems 8 and ItemHeight 15 give
        /// 123 px.
        /// </summary>
        private void DoDropDown()
        {
            if (!dropdown.Visible)
            {
                int itemCount = dropdown.List.Items.Count;
                if (itemCount > this.MaxDropDownItems)
                {
                    itemCount = this.MaxDropDownItems;
                }
                else if (itemCount == 0)
                {
                    itemCount = 1;
                }

                dropdown.AutoSize = false;
                dropdown.Size = new Size(this.DropDownWidth, dropdown.List.ItemHeight *
                    itemCount + 3);  

                dropdown.Show(this, 0, this.Height);
            }
        }

        /// <summary>
        /// Only closings marked with CCBoxEventArgs reach the base, so DropDownClosed follows the
        /// pop-up rather than the native list.
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            if (e is Dropdown.CCBoxEventArgs)
                base.OnDropDownClosed(e);
        }

        /// <summary>
        /// Down opens the pop-up. Every key except Alt combinations, Tab, Left, Right, Home, End
        /// and Delete is marked handled.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Shows the dropdown on the Down key.
            if (e.KeyCode == Keys.Down)
                OnDropDown(null);

            e.Handled = !e.Alt && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right
                        && e.KeyCode != Keys.Home && e.KeyCode != Keys.End && e.KeyCode != Keys.Delete;
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Typing while items are checked unchecks them all without rewriting the text, then
        /// restores the typed text and caret. prepareFilter then switches to word matching.
        /// </summary>
        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            if (dropdown.List.CheckedItems.Count > 0)
            {
                string str = this.Text;
                int length = this.SelectionStart;
                this.SetSelectedItems(null, false);
                this.Text = str;
                this.SelectionStart = length;
            }
            prepareFilter();
        }

        /// <summary>
        /// Native child handles are wrapped only once, and only when the style is not DropDownList.
        /// In Simple style the first handle found is the list, and the edit is the next one.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (childEdit == null && childListBox == null && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                IntPtr ptr1 = UnsafeNativeMethods.GetWindow(new HandleRef(this, this.Handle), 5);
                if (ptr1 != IntPtr.Zero)
                {
                    if (DropDownStyle == ComboBoxStyle.Simple)
                    {
                        childListBox = new NativeWindow();
                        childListBox.AssignHandle(ptr1);
                        ptr1 = UnsafeNativeMethods.GetWindow(new HandleRef(this, ptr1), 2);
                    }
                    childEdit = new NativeWindow();
                    childEdit.AssignHandle(ptr1);
                }
            }
            // Makes the shown text match the checked items as soon as the handle exists.
            UpdateText();
        }

        /// <summary>
        /// Sets Text to the joined checked items. In DropDown style with a live edit handle, it
        /// also sends that string straight to the edit window.
        /// </summary>
        private void UpdateText()
        {
            string itemsText = dropdown.GetCheckedItemsStringValue();
            this.Text = itemsText;
            if (DropDownStyle == ComboBoxStyle.DropDown && childEdit != null && childEdit.Handle != IntPtr.Zero)
            {
                UnsafeNativeMethods.SendMessage(new HandleRef(this, childEdit.Handle), 12, IntPtr.Zero, itemsText);
            }
        }

        public bool GetItemChecked(int index)
        {
            if (index < 0 || index > Items.Count)
                throw new ArgumentOutOfRangeException("index", "value out of range");
            return dropdown.List.GetItemChecked(index);
        }

        /// <summary>
        /// The text is refreshed only when the state actually changes. The list's ItemCheck then
        /// runs cclb_ItemCheck, which forwards to the filter.
        /// </summary>
        public void SetItemChecked(int index, bool isChecked)
        {
            if (index < 0 || index > Items.Count)
                throw new ArgumentOutOfRangeException("index", "value out of range");
            if (dropdown.List.GetItemChecked(index) != isChecked)
            {
                dropdown.List.SetItemChecked(index, isChecked);
                UpdateText();
            }
        }

        public CheckState GetItemCheckState(int index)
        {
            if (index < 0 || index > Items.Count)
                throw new ArgumentOutOfRangeException("index", "value out of range");
            return dropdown.List.GetItemCheckState(index);
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index > Items.Count)
                throw new ArgumentOutOfRangeException("index", "value out of range");
            dropdown.List.SetItemCheckState(index, state);
            UpdateText();
        }
        /// <summary>
        /// Returns an array of the checked items in the drop down list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object[] SelectedItems
        {
            get
            {
                // Returns a new array copied from CheckedItems, and an empty array rather than
                // null when nothing is checked.
                if (dropdown.List.CheckedItems.Count > 0)
                {
                    object[] sItems = new object[dropdown.List.CheckedItems.Count];
                    dropdown.List.CheckedItems.CopyTo(sItems, 0);
                    return sItems;
                }
                return new object[] { };
            }
            set
            {
                SetSelectedItems(value, true);
            }
        }

        /// <summary>
        /// Items match by == on object, so an item is checked only if the array holds that same
        /// instance. Null unchecks everything. OnTextUpdate passes false to keep the typed text.
        /// </summary>
        private void SetSelectedItems(object[] selectedItems, bool updateText)
        {
            for (int i = 0; i < dropdown.List.Items.Count; i++)
            {
                dropdown.List.SetItemChecked(i, selectedItems != null && Array.Exists(selectedItems, p => p == dropdown.List.Items[i]));
            }
            if (updateText) UpdateText();
        }
        /// <summary>
        /// Returns an array of values that corresponds to the checked items in the drop down list.
        /// </summary>    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object[] SelectedValues
        {
            // Each checked item is mapped through ValueMember with FilterItemOnProperty, in
            // CheckedItems order.
            get
            {
                if (dropdown.List.CheckedItems.Count > 0)
                {
                    object[] sItemsValue = new object[dropdown.List.CheckedItems.Count];
                    for (int j = 0; j < dropdown.List.CheckedItems.Count; j++)
                    {
                        sItemsValue[j] = FilterItemOnProperty(dropdown.List.CheckedItems[j], ValueMember);
                    }
                    return sItemsValue;
                }
                return new object[] { };
            }
            // Items are matched by Equals against their ValueMember value. With no ValueMember
            // nothing is found, so every item is unchecked.
            set
            {
                for (int i = 0; i < dropdown.List.Items.Count; i++)
                {
                    bool found = false;
                    if (!String.IsNullOrEmpty(ValueMember))
                    {
                        object itemValue = FilterItemOnProperty(dropdown.List.Items[i], ValueMember);
                        foreach (object val in value)
                        {
                            if (val != null && val.Equals(itemValue))
                            {
                                found = true;
                                break;
                            }
                        }
                    }                    
                    dropdown.List.SetItemChecked(i, found);
                }
                UpdateText();
            }
        }
        #endregion


        /// <summary>
        /// Forwarded to the inner list, so clicks toggle checks directly; the constructor sets it
        /// to true.
        /// </summary>
        [DefaultValue(true)]
        public bool CheckOnClick
        {
            get { return dropdown.List.CheckOnClick; }
            set { dropdown.List.CheckOnClick = value; }
        }

        /// <summary>
        /// Set on both lists so the pop-up and the base control show the same member.
        /// </summary>
        public new string DisplayMember
        {
            get
            {
                return dropdown.List.DisplayMember;
            }
            set
            {
                    dropdown.List.DisplayMember = value;
                    base.DisplayMember = value;
            }
        }

        /// <summary>
        /// Binding the base and then clearing SelectedIndex leaves nothing selected. RefreshItems
        /// copies the bound items into the pop-up.
        /// </summary>
        public new object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                base.DataSource = value;
                base.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Handlers go to the inner list's Format event, so they format the pop-up's item texts.
        /// </summary>
        public new event ListControlConvertEventHandler FormatList
        {
            add { dropdown.List.Format += value; }
            remove { dropdown.List.Format -= value; }
        }

        /// <summary>
        /// Reads pop-up visibility. True opens it through DoDropDown; false does nothing here.
        /// </summary>
        public new bool DroppedDown
        {
            get { return dropdown.Visible; }
            set
            {
                if (value)
                    DoDropDown();
            }
        }

        /// <summary>
        /// Hides the base Items, so all item reads and writes go to the pop-up list.
        /// </summary>
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
             typeof(System.Drawing.Design.UITypeEditor)),
        Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckedListBox.ObjectCollection Items
        {
            get { return dropdown.List.Items; }
        }

        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get { return dropdown.List.CheckedItems; }
        }

        public CheckedListBox.CheckedIndexCollection CheckedIndices
        {
            get { return dropdown.List.CheckedIndices; }
        }

        /// <summary>
        /// Raised from Dropdown.cclb_ItemCheck after the text is updated; the constructor
        /// subscribes prepareFilter's handler to it.
        /// </summary>
        public event ItemCheckEventHandler ItemCheck;
        protected void OnItemCheck(ItemCheckEventArgs e)
        {
            if (ItemCheck != null)
                ItemCheck(this, e);
        }

        /// <summary>
        /// After the base refreshes its bound items, they are copied into the pop-up list,
        /// replacing whatever it held.
        /// </summary>
        protected override void RefreshItems()
        {
            base.RefreshItems();
            Items.Clear();
            foreach (object obj in base.Items)
                Items.Add(obj);
        }

        /// <summary>
        /// Disposes the components container when there is one, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            
        }

        private System.ComponentModel.IContainer components;
    }
}
