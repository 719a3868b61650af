using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SytaVo.Items;

namespace SytaVo.Controls
{
    /// <summary>
    /// Combo box whose drop-down is a checkable list of the distinct values of one grid column. It
    /// turns either the typed words or the ticked values into a DataColumn-expression filter and
    /// raises FilterChange when that string changes.
    /// </summary>
    [DefaultEvent("FilterChange")]
    public class GridFiltrComboBox : ComboBox, IGridFiltrControl
    {
        /// <summary>
        /// Placeholder shown for cells whose text is empty. prepareFilter turns it back into a
        /// comparison with '', so real data equal to this text cannot be told apart.
        /// </summary>
        private const string BRAK_STRING = "-- BRAK --";
        /// <summary>
        /// Placeholder for null or DBNull cells. prepareFilter turns it into an IS NULL test
        /// instead of an equality.
        /// </summary>
        private const string NIEUSTAWIONE_STRING = "-- NIE USTAWIONE --";

        private System.ComponentModel.IContainer components;
        private Dropdown dropdown;
        private String valueSeparator;
        private NativeWindow childEdit;
        private NativeWindow childListBox;

        private string _dataColumn;

        [Description("Pobiera nazwę kolumny po której będzie filtrowane."), Category("CatWindowStyle"), DefaultValue(null)]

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
                // Removing the handler before adding it keeps exactly one subscription however
                // often the setter runs. Delegate equality matches on target and method, so the
                // fresh delegate removes the earlier one.
                if ((this.Parent as GridFiltrPanel) != null)
                {
                    GridFiltrPanel filtrPanel = this.Parent as GridFiltrPanel;
                    if (filtrPanel.DataGridView != null)
                    {
                        filtrPanel.DataGridView.DataBindingComplete -= new DataGridViewBindingCompleteEventHandler(DataGridView_DataBindingComplete);
                        filtrPanel.DataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataGridView_DataBindingComplete);
                    }
                }
            }
        }

        private DataGridViewColumn _dataGridViewColumn;
        [Description("Kolumny DataGridView której doryczy filtrowanie."), Category("CatWindowStyle"), Localizable(false), DefaultValue(null)]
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
                        // The filter names the bound property (DataPropertyName), not the column
                        // header or the column's Name.
                        _dataColumn = _dataGridViewColumn.DataPropertyName;
                    }
                    else _dataColumn = "";
                    prepareFilter();
                }
                if ((this.Parent as GridFiltrPanel) != null)
                {
                    GridFiltrPanel filtrPanel = this.Parent as GridFiltrPanel;
                    if (filtrPanel.DataGridView != null)
                    {
                        filtrPanel.DataGridView.DataBindingComplete -= new DataGridViewBindingCompleteEventHandler(DataGridView_DataBindingComplete);
                        filtrPanel.DataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataGridView_DataBindingComplete);
                    }
                }

            }
        }

        /// <summary>
        /// Rebuilds the list of choices from the grid rows after the grid is rebound.
        /// </summary>
        private void DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dataGrid;
            if ((dataGrid = sender as DataGridView) != null)
            {
                BindingSource ds;
                // Runs only on a Reset and only while the BindingSource has no filter. Applying
                // this control's own filter therefore does not shrink the choices to the rows that
                // remain visible.
                if ((ds = dataGrid.DataSource as BindingSource) != null && string.IsNullOrEmpty(ds.Filter) && !string.IsNullOrEmpty(DataColumn) && e.ListChangedType == ListChangedType.Reset)
                {
                    // Detached while the list is rebuilt, so clearing and inserting items does not
                    // rebuild the filter on every change.
                    this.ItemCheck -= new ItemCheckEventHandler(GridFiltrComboBox_ItemCheck);
                    this.Items.Clear();
                    int dataCol = -1;
                    // When several columns share the DataPropertyName, the last one wins.
                    foreach (DataGridViewColumn col in dataGrid.Columns)
                        if (col.DataPropertyName == DataColumn)
                            dataCol = col.Index;
                    if (dataCol < 0)
                    {
                        ItemCheck += new ItemCheckEventHandler(GridFiltrComboBox_ItemCheck);
                        return;
                    }

                    foreach (DataGridViewRow row in dataGrid.Rows)
                    {
                        String data = null;
                        if (row.Cells[dataCol].Value == null || row.Cells[dataCol].Value == DBNull.Value)
                            data = NIEUSTAWIONE_STRING;
                        else
                        {
                            String val;
                            if ((val = row.Cells[dataCol].Value as String) != null)
                                data = val;
                            else data = row.Cells[dataCol].Value.ToString();
                            if (string.IsNullOrEmpty(data))
                                data = BRAK_STRING;
                        }
                        // Keeps the items distinct and in ordinal order by inserting each new
                        // value before the first larger item. With items "A","C", a "B" goes to
                        // index 1. A "D" finds no larger item, the loop ends with items == Count,
                        // and it is appended. Each row costs a scan of the current items.
                        if (!this.Items.Contains(data))
                        {
                            int items = 0;
                            for (; items < this.Items.Count; items++)
                            {
                                int result = String.CompareOrdinal(this.Items[items].ToString(), data);
                                if (result > 0)
                                {
                                    this.Items.Insert(items, data);
                                    break;
                                }
                            }
                            if (items >= this.Items.Count)
                                this.Items.Add(data);
                        }
                    }
                    ItemCheck += new ItemCheckEventHandler(GridFiltrComboBox_ItemCheck);
                }
            }
        }

        public string Filter
        {
            get { return _filter; }
        }


        public string ControlText
        {
            get { return this.Text; }
        }

        public void SetDisplayedValue(object value)
        {

        }

        string _filter = "";
        public GridFiltrComboBox()
        {

            // DropDownHeight 1 keeps the native list practically invisible. The ToolStripDropDown
            // built below is what the user actually sees.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.valueSeparator = ", ";
            this.DropDownHeight = 1;

            this.DropDownStyle = ComboBoxStyle.DropDown;
            // The dropdown must exist before CheckOnClick is set, because that property forwards
            // to dropdown.List.
            this.dropdown = new Dropdown(this);
            this.CheckOnClick = true;
            this.Size = this.PreferredSize;
            // Every tick in the embedded list reaches here through Dropdown.cclb_ItemCheck and
            // rebuilds the filter.
            this.ItemCheck += new ItemCheckEventHandler(GridFiltrComboBox_ItemCheck);
        }

        private void GridFiltrComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            prepareFilter();
        }

        public event EventHandler FilterChange;

        /// <summary>
        /// Builds the filter in one of two modes. With nothing ticked, each space-separated word of
        /// the text must occur in the column. With ticked items, the column must equal one of them.
        /// Empty text with nothing ticked gives "", meaning no filter.
        /// </summary>
        private void prepareFilter()
        {
            String newFilter = "";
            // Both arrays are sized from CheckedItems, so this test means "nothing is ticked".
            if (this.SelectedItems.Length < 1 && this.SelectedValues.Length < 1)
            {
                if (!String.IsNullOrEmpty(this.Text))
                {
                    String[] words = this.Text.Split(' ');
                    foreach (String word in words)// Dzielenie na poszczególne słowa
                    {
                        if (!String.IsNullOrEmpty(newFilter))
                            newFilter += " AND ";
                        // Text "ab cd" on column Nazwa gives CONVERT([Nazwa], System.String) LIKE
                        // '%ab%' AND CONVERT([Nazwa], System.String) LIKE '%cd%'. Quotes are
                        // doubled, and [, * and % are bracketed so they match literally instead of
                        // acting as wildcards.
                        newFilter += "CONVERT(" + getDataColumnText() + ", System.String) LIKE '%" + word.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'";
                    }

                }

            }
            else if (this.SelectedItems.Length > 0)
            {
                StringBuilder _fil = new StringBuilder();
                _fil.Append("(");
                if (string.IsNullOrEmpty(this.ValueMember))
                {
                    foreach (Object dane in this.SelectedItems)
                    {
                        String data = null;
                        String val;
                        if ((val = dane as String) != null)
                            data = val;
                        else data = dane.ToString();
                        // Length is 1 after the opening bracket, so " OR " goes only between
                        // terms. Ticking "X" and the empty placeholder gives (([Kol]='X') OR
                        // ([Kol]='')).
                        if (_fil.Length > 1)
                            _fil.Append(" OR ");
                        if (data == NIEUSTAWIONE_STRING)
                            _fil.Append("(" + getDataColumnText() + " IS NULL )");
                        else
                        {
                            if (data == BRAK_STRING)
                                data = "";
                            _fil.Append("(" + getDataColumnText() + "='" + data.Replace("'", "''") + "')");
                        }
                    }
                }
                else
                {
                    foreach (object value in this.SelectedValues)
                    {
                        if (_fil.Length > 1)
                            _fil.Append(" OR ");
                        _fil.Append("(" + getDataColumnText() + "='" + value.ToString().Replace("'", "''") + "')");
                    }

                }


                _fil.Append(")");
                newFilter = _fil.ToString();
            }
            // Listeners are notified only when the text of the filter actually changes, not on
            // every tick or keystroke.
            if (_filter != newFilter)
            {
                _filter = newFilter;
                this.OnFilterChange(_filter);
            }

        }

        /// <summary>
        /// Wraps a plain name in brackets, "Nazwa" giving "[Nazwa]". A name already holding
        /// brackets or '+' is taken as a ready-made expression, so "[A]+[B]" passes unchanged.
        /// A column not yet set (null) gives "[]", as an empty name does.
        /// </summary>
        private string getDataColumnText()
        {
            if (_dataColumn != null && (_dataColumn.Contains("[") || _dataColumn.Contains("]") || _dataColumn.Contains("+")))
                return _dataColumn;
            else
                return "[" + _dataColumn + "]";

        }

        protected virtual void OnFilterChange(string filter)
        {
            if (this.FilterChange != null)
                FilterChange(this, new ZenriBex.FilterChangeEventArgs(filter));
        }

        /// <summary>
        /// Fits the control into a cell rectangle. The font shrinks by half a point until the
        /// combo's height, which follows the font, fits the rectangle height or the font cannot
        /// get smaller. The control is hidden when the width is 2 or less.
        /// </summary>
        public void SetDisplayRectangle(Rectangle rectangle)
        {
            Rectangle rect = rectangle;
            this.Location = rect.Location;
            while (this.Size.Height > rect.Height && this.Font.Size > 0.5f)
                this.Font = new Font(this.Font.FontFamily, this.Font.Size - 0.5f);
            this.Size = rect.Size;

            this.Visible = rect.Width > 2;

        }

        #region New Code
        public override String ToString()
        {
            return this.getDataColumnText() + ": " + base.ToString();

        }

        /// <summary>
        /// Gets or sets the string used to separate checked items in this CheckedComboBox.
        /// </summary>
        [DefaultValue(", ")]
        public String ValueSeparator
        {
            get
            {
                return this.valueSeparator;
            }
            set
            {
                this.valueSeparator = value;
            }
        }

        /// <summary>
        /// Gets or sets whether items should be checked when they are clicked.
        /// </summary>
        [DefaultValue(true)]
        public bool CheckOnClick
        {
            get
            {
                return this.dropdown.List.CheckOnClick;
            }
            set
            {
                this.dropdown.List.CheckOnClick = value;
            }
        }

        /// <summary>
        /// Gets or sets the property to display for this CheckedComboBox.
        /// </summary>
        public new String DisplayMember
        {
            get
            {
                return this.dropdown.List.DisplayMember;
            }
            set
            {
                // Set on both lists so the checklist items and the combo's own text use the same
                // member.
                this.dropdown.List.DisplayMember = value;
                base.DisplayMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the data source for this CheckedComboBox.
        /// </summary>
        public new Object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                base.DataSource = value;
                // Binding selects the first row by default. Clearing the selection leaves nothing
                // shown as chosen.
                base.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Fires when the display portion of the control is getting created.
        /// </summary>
        public event ListControlConvertEventHandler FormatList
        {
            add
            {
                this.dropdown.List.Format += value;
            }
            remove
            {
                this.dropdown.List.Format -= value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the ComboBox is displaying its dropdown portion.
        /// </summary>
        public new Boolean DroppedDown
        {
            get
            {
                // Reflects the custom drop-down, not the native list. Setting false does nothing.
                return this.dropdown.Visible;
            }
            set
            {
                if (value == true)
                    this.DoDropDown();
            }
        }

        /// <summary>
        /// Gets the items of the CheckedComboBox.
        /// </summary>
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Localizable(true)]
        public new CheckedListBox.ObjectCollection Items
        {
            get
            {
                // Hides ComboBox.Items. Every read and write goes to the checklist; base.Items is
                // filled only by data binding.
                return this.dropdown.List.Items;
            }
        }

        /// <summary>
        /// Gets the items that are checked in the embedded CheckedListBox.
        /// </summary>
        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get
            {
                return this.dropdown.List.CheckedItems;
            }
        }

        /// <summary>
        /// Gets the indices that are checked in the embedded CheckedListBox.
        /// </summary>
        public CheckedListBox.CheckedIndexCollection CheckedIndices
        {
            get
            {
                return this.dropdown.List.CheckedIndices;
            }
        }

        /// <summary>
        /// Gets whether the value of the check boxes for the list items has changed since the dropdown opened.
        /// </summary>
        public Boolean ValueChanged
        {
            get
            {
                return this.dropdown.ValueChanged;
            }
        }

        /// <summary>
        /// Fires when the chackmark of an item in the embedded CheckedListBox changes.
        /// Fires after the value of the CheckedComboBox is updated.
        /// </summary>
        public event ItemCheckEventHandler ItemCheck;

        /// <summary>
        /// Raises the {@link #ItemCheck} event.
        /// </summary>
        /// <param name="e">Contains event data.</param>
        protected void OnItemCheck(ItemCheckEventArgs e)
        {
            if (this.ItemCheck != null)
                this.ItemCheck(this, e);
        }

        /// <summary>
        /// Refreshes the items after the dataset has changed.
        /// </summary>
        protected override void RefreshItems()
        {
            // After data binding refreshes base.Items, its entries are copied into the checklist,
            // replacing whatever was there.
            base.RefreshItems();
            this.Items.Clear();
            foreach (Object item in base.Items)
                this.Items.Add(item);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true - Managed and unmanaged resources are disposed.
        /// false - Only unmanaged resources are released.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises the {@link #DropDown} event.
        /// </summary>
        /// <param name="e">Contains event data.</param>
        protected override void OnDropDown(EventArgs e)
        {
            // Shows the custom drop-down before raising the event. The deferred part runs after
            // the native drop-down handling finishes, then moves focus into the list and selects
            // its first row so keys work at once.
            this.DoDropDown();
            base.OnDropDown(e);
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.DroppedDown = false;
                this.dropdown.List.Focus();
                if ((this.dropdown.List.SelectedIndex == -1) && (this.dropdown.List.Items.Count > 0))
                    this.dropdown.List.SelectedIndex = 0;
            }));
        }

        /// <summary>
        /// Expands the dropdown portion of the CheckedComboBox.
        /// </summary>
        private void DoDropDown()
        {
            if (this.dropdown.Visible == false)
            {
                // Height is one item row per visible item plus 3. With ItemHeight 15 and 30 items
                // capped at MaxDropDownItems 8, that is 15×8+3 = 123. An empty list still gets one
                // row.
                int itemCount = this.dropdown.List.Items.Count;
                if (itemCount > this.MaxDropDownItems)
                    itemCount = this.MaxDropDownItems;
                else if (itemCount == 0)
                    itemCount = 1;
                this.dropdown.AutoSize = false;
                this.dropdown.Size = new Size(this.DropDownWidth, this.dropdown.List.ItemHeight * itemCount + 3);
                this.dropdown.Show(this, 0, this.Height);
            }
        }

        /// <summary>
        /// Raises the {@link #DropDownClosed} event.
        /// </summary>
        /// <param name="e">Contains event data.</param>
        protected override void OnDropDownClosed(EventArgs e)
        {
            // Only closes raised by Dropdown.CloseDropdown carry CCBoxEventArgs. Native close
            // notifications never reach listeners.
            if (e is Dropdown.CCBoxEventArgs)
                base.OnDropDownClosed(e);
        }

        /// <summary>
        /// Raises the {@link KeyDown} event.
        /// </summary>
        /// <param name="e">Contains event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The Down arrow opens the checklist.
            if (e.KeyCode == Keys.Down)
                this.OnDropDown(null);
            // Keys other than Alt combinations, Tab, Left, Right, Home, End and Delete are marked
            // handled before the base class sees them.
            e.Handled = !e.Alt && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right
                && e.KeyCode != Keys.Home && e.KeyCode != Keys.End && e.KeyCode != Keys.Delete;
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Raises the {@link KeyPress} event.
        /// </summary>
        /// <param name="e">Contains event data.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

        }

        /// <summary>
        /// Raises the {@link #TextUpdate} event.
        /// </summary>
        /// <param name="e">Contains event data.</param>
        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            // Typing and ticking are alternative filters, so typing clears all ticks. Each untick
            // runs UpdateText through the list's ItemCheck and overwrites the text, so the typed
            // text and caret are saved and restored around it.
            if (this.dropdown.List.CheckedItems.Count > 0)
            {
                String text = this.Text;
                int selStart = this.SelectionStart;
                this.SetSelectedItems(null, false);
                this.Text = text;
                this.SelectionStart = selStart;
            }
            prepareFilter();
        }

        /// <summary>
        /// Raises the {@link System.Windows.Forms.Control#HandleCreated} event.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Container should get the window handle so that we can detect focus changes on the editbox
            if (this.childEdit == null && this.childListBox == null &&
                this.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                // The first child is the edit box, except in Simple style, where the list comes
                // first and the edit box is its next sibling.
                IntPtr h = Win32.GetWindow(new HandleRef(this, this.Handle), Win32.GW_CHILD);
                if (h != IntPtr.Zero)
                {
                    if (DropDownStyle == ComboBoxStyle.Simple)
                    {
                        this.childListBox = new NativeWindow();
                        this.childListBox.AssignHandle(h);
                        h = Win32.GetWindow(new HandleRef(this, h), Win32.GW_HWNDNEXT);
                    }
                    this.childEdit = new NativeWindow();
                    this.childEdit.AssignHandle(h);
                }
            }
            // Shows the ticked values as soon as a handle exists.
            this.UpdateText();
        }

        /// <summary>
        /// Gets the markers for the string representation of the CheckedComboBox and displays the result.
        /// </summary>
        private void UpdateText()
        {
            String text = this.dropdown.GetCheckedItemsStringValue();
            this.Text = text;
            if ((this.DropDownStyle == ComboBoxStyle.DropDown) &&
                this.childEdit != null && this.childEdit.Handle != IntPtr.Zero)
            {
                // Sends the same string straight to the edit child window so the edit box shows it
                // as well as Text.
                Win32.SendMessage(new HandleRef(this, this.childEdit.Handle), Win32.WM_SETTEXT, IntPtr.Zero, text);
            }
        }

        /// <summary>
        /// Gets whether the specified item has a check mark next to it.
        /// </summary>
        /// <param name="index">The index of the items whose state is to be determined.</param>
        /// <returns>True - Checkmark is present. False - Checkmark is not present.</returns>
        public Boolean GetItemChecked(int index)
        {
            if (index < 0 || index > this.Items.Count)
                throw new ArgumentOutOfRangeException("index", "value out of range");
            return this.dropdown.List.GetItemChecked(index);
        }

        /// <summary>
        /// Sets the checkmark value of the item at the specified index.
        /// </summary>
        /// <param name="index">The index of the items whose state is to be set.</param>
        /// <param name="isChecked">True - Items should be set as checked. False - Items should not be set as checked.</param>
        public void SetItemChecked(int index, Boolean isChecked)
        {
            if (index < 0 || index > this.Items.Count)
                throw new ArgumentOutOfRangeException("index", "value out of range");
            // Only a real change touches the list, so no needless ItemCheck or text refresh is
            // raised.
            if (!this.dropdown.List.GetItemChecked(index).Equals(isChecked))
            {
                this.dropdown.List.SetItemChecked(index, isChecked);
                this.UpdateText();
            }
        }

        /// <summary>
        /// Gets the check state of the item at the specified index.
        /// </summary>
        /// <param name="index">The index of the items whose state is to be determined.</param>
        /// <returns>The check state of the item at index.</returns>
        public CheckState GetItemCheckState(int index)
        {
            if (index < 0 || index > this.Items.Count)
                throw new ArgumentOutOfRangeException("index", "value out of range");
            return this.dropdown.List.GetItemCheckState(index);
        }

        /// <summary>
        /// Sets the checkmark value of the item at the specified index.
        /// </summary>
        /// <param name="index">The index of the items whose state is to be set.</param>
        /// <param name="state">True -> Items should appear as checked.  False -> Items should not appear as checked.</param>
        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index > this.Items.Count)
                throw new ArgumentOutOfRangeException("index", "value out of range");
            this.dropdown.List.SetItemCheckState(index, state);
            this.UpdateText();
        }

        /// <summary>
        /// Gets the selected items from the CheckedComboBox.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Object[] SelectedItems
        {
            get
            {
                // Returns a snapshot copy of the ticked items, never null.
                if (this.dropdown.List.CheckedItems.Count > 0)
                {
                    Object[] ret = new Object[this.dropdown.List.CheckedItems.Count];
                    this.dropdown.List.CheckedItems.CopyTo(ret, 0);
                    return ret;
                }
                else
                    return new Object[0];
            }
            set
            {
                this.SetSelectedItems(value, true);
            }
        }

        /// <summary>
        /// Sets the check mark value of the items to the objects specified.
        /// </summary>
        /// <param name="selectedItems">The list of objects to check in the embedded ListBox.</param>
        private void SetSelectedItems(Object[] selectedItems, Boolean updateText)
        {
            // Ticks an item only if the same object reference is in the array; equal but distinct
            // objects do not match. A null array unticks everything.
            for (int i = 0; i < this.dropdown.List.Items.Count; i++)
            {
                this.dropdown.List.SetItemChecked(i, selectedItems != null &&
                    Array.Exists(selectedItems, delegate(Object p) { return p == this.dropdown.List.Items[i]; }));
            }
            if (updateText)
                this.UpdateText();
        }

        /// <summary>
        /// Gets the selected values from the CheckedComboBox.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Object[] SelectedValues
        {
            get
            {
                if (this.dropdown.List.CheckedItems.Count > 0)
                {
                    Object[] ret = new Object[this.dropdown.List.CheckedItems.Count];
                    for (int i = 0; i < this.dropdown.List.CheckedItems.Count; i++)
                        ret[i] = this.FilterItemOnProperty(this.dropdown.List.CheckedItems[i], this.ValueMember);
                    return ret;
                }
                else
                    return new Object[0];
            }
            set
            {
                for (int i = 0; i < this.dropdown.List.Items.Count; i++)
                {
                    Boolean check = false;
                    // Unlike SetSelectedItems this matches by Equals. With no ValueMember set,
                    // everything is unticked.
                    if (!String.IsNullOrEmpty(this.ValueMember))
                    {
                        Object v = this.FilterItemOnProperty(this.dropdown.List.Items[i], this.ValueMember);
                        foreach (Object obj in value)
                            if (obj != null && obj.Equals(v))
                            {
                                check = true;
                                break;
                            }
                    }
                    this.dropdown.List.SetItemChecked(i, check);
                }
                this.UpdateText();
            }
        }

        /// <summary>
        /// Dropdown portion of CheckedComboBox. Contains a {@link CustomCheckedListBox}.
        /// </summary>
        internal class Dropdown : ToolStripDropDown
        {
            private GridFiltrComboBox ccbParent;
            /// <summary>
            /// Tick states captured in OnOpening and restored when the drop-down closes with
            /// CloseCalled, for example on Escape. It is indexed by item position.
            /// </summary>
            private bool[] checkedStateArr;
            private CustomCheckedListBox cclb;
            private ToolStripControlHost _host;
            String oldStrValue = "";
            bool dropdownClosed = true;

            public Boolean ValueChanged
            {
                get
                {
                    String newVal = this.ccbParent.Text;
                    // Compares the combo text at open with the current text. When either is empty,
                    // it reports a change only if exactly one of them is empty.
                    if (this.oldStrValue.Length > 0 && newVal.Length > 0)
                        return this.oldStrValue.CompareTo(newVal) != 0;
                    return this.oldStrValue.Length != newVal.Length;
                }
            }

            public CustomCheckedListBox List
            {
                get { return cclb; }
                set { cclb = value; }
            }

            /// <summary>
            /// Sets the monitoring of the ItemCheck event and the control's initial properties.
            /// </summary>
            /// <param name="ccbParent">The parent CheckedComboBox control.</param>
            public Dropdown(GridFiltrComboBox ccbParent)
            {
                this.ccbParent = ccbParent;
                this.InitializeComponent();
                // InitializeComponent must run first, because it creates cclb.
                this.cclb.ItemCheck += new ItemCheckEventHandler(this.cclb_ItemCheck);
            }

            /// <summary>
            /// Call this method to build the string that appears in the CheckedComboBox.
            /// </summary>
            /// <returns>The Checked Items string representation.</returns>
            public String GetCheckedItemsStringValue()
            {
                // Joins the display texts of ticked items in list order. Ticked "A" and "C" give
                // "A, C" with the default separator.
                StringBuilder strValueBuilder = new StringBuilder();
                for (int i = 0; i < this.ccbParent.Items.Count; i++)
                {
                    if (this.ccbParent.GetItemChecked(i))
                    {
                        if (strValueBuilder.Length > 0)
                            strValueBuilder.Append(this.ccbParent.ValueSeparator);
                        strValueBuilder.Append(this.ccbParent.GetItemText(this.ccbParent.Items[i]));
                    }
                }
                return strValueBuilder.ToString();
            }

            /// <summary>
            /// Closes the drop-down portion of the CheckedComboBox.
            /// </summary>
            /// <param name="enactChanges">Whether the changes made to the ListBox should also be made to the CheckedComboBox. </param>
            public void CloseDropdown(Boolean enactChanges)
            {
                // Hide below raises OnClosing again. The flag makes that second call return here,
                // so each opening is closed exactly once.
                if (this.dropdownClosed) return;
                if (enactChanges)
                {
                    // The text is refreshed only when it differs from the ticked items, and any
                    // ComboBox selection is dropped first.
                    if (this.ccbParent.Text != this.GetCheckedItemsStringValue())
                    {
                        ccbParent.SelectedIndex = -1;
                        this.ccbParent.UpdateText();
                    }
                }
                else
                {
                    // Restores the ticks from the snapshot by position. This assumes the list
                    // still has the items it had when opened.
                    for (int i = 0; i < this.cclb.Items.Count; i++)
                        this.cclb.SetItemChecked(i, this.checkedStateArr[i]);
                }
                this.dropdownClosed = true;
                this.Hide();
                this.ccbParent.Focus();
                // CCBoxEventArgs is what lets the parent's OnDropDownClosed pass the event on.
                this.ccbParent.OnDropDownClosed(new CCBoxEventArgs(null, false));
            }

            /// <summary>
            /// Raises the {@link #Opening} event.
            /// </summary>
            ///<param name="e">Contains event data.</param>
            protected override void OnOpening(CancelEventArgs e)
            {
                base.OnOpening(e);
                this.dropdownClosed = false;

                this.oldStrValue = this.ccbParent.Text;
                this.checkedStateArr = new Boolean[this.cclb.Items.Count];
                for (int i = 0; i < this.cclb.Items.Count; i++)
                    this.checkedStateArr[i] = this.cclb.GetItemChecked(i);
            }

            /// <summary>
            /// Raises the {@link #Closing} event.
            /// </summary>
            /// <param name="e">Contains event data.</param>
            protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
            {
                base.OnClosing(e);
                // CloseCalled, from Escape or a programmatic close, discards the ticks made since
                // opening. Any other reason keeps them.
                this.CloseDropdown(!e.CloseReason.Equals(ToolStripDropDownCloseReason.CloseCalled));
            }

            /// <summary>
            /// Raises the {@link System.Windows.Forms.Control#Resize} event.
            /// </summary>
            /// <param name="e">Contains event data.</param>
            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);
                // The host fills the client area inside the one-pixel padding: 2 off the width,
                // and 3 off the height to match the +3 in DoDropDown.
                this._host.Size = new Size(this.Width - 2, this.Height - 3);
            }

            /// <summary>
            /// Applies the new check state of an item and passes the event on to the parent CheckedComboBox.
            /// </summary>
            /// <param name="sender">The embedded list.</param>
            /// <param name="e">Contains event data.</param>
            private void cclb_ItemCheck(object sender, ItemCheckEventArgs e)
            {
                // CheckedListBox raises ItemCheck before storing the new state. Applying it here,
                // with this handler detached to avoid recursion, lets UpdateText and the parent's
                // filter rebuild read the new ticks.
                if (e.NewValue != CheckState.Indeterminate)
                {
                    this.cclb.ItemCheck -= new ItemCheckEventHandler(this.cclb_ItemCheck);
                    this.cclb.SetItemChecked(e.Index, e.NewValue == CheckState.Checked);
                    this.cclb.ItemCheck += new ItemCheckEventHandler(this.cclb_ItemCheck);
                }
                this.ccbParent.UpdateText();
                this.ccbParent.OnItemCheck(e);
            }

            private void InitializeComponent()
            {
                this.cclb = new CustomCheckedListBox();
                this._host = new ToolStripControlHost(this.cclb);
                this.SuspendLayout();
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
                // 
                // _host
                // 
                this._host.AutoSize = false;
                this._host.Padding = new System.Windows.Forms.Padding(0);

                // 
                // Dropdown
                // 
                this.BackColor = System.Drawing.SystemColors.Menu;
                this.ClientSize = new System.Drawing.Size(47, 16);
                this.Items.Add(this._host);
                this.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Padding = new System.Windows.Forms.Padding(1);
                this.Name = "ccbParent";
                this.ResumeLayout(false);


            }

            /// <summary>
            /// Custom event arguments for the {@link #DropdownClosed} event handler. 
            /// </summary>
            internal class CCBoxEventArgs : EventArgs
            {

                private Boolean assignValues;
                private EventArgs e;

                public Boolean AssignValues
                {
                    get { return assignValues; }
                    set { assignValues = value; }
                }
                public EventArgs EventArgs
                {
                    get { return e; }
                    set { e = value; }
                }

                /// <summary>
                /// Creates a CCBoxEventArgs instance.
                /// </summary>
                /// <param name="e">The EventArgs of the DropDownClosed event.</param>
                /// <param name="assignValues">
                /// Whether to move the values from the {@link CustomCheckedListBox} to the {@link CheckedComboBox}.
                /// </param>
                public CCBoxEventArgs(EventArgs e, Boolean assignValues)
                {
                    this.e = e;
                    this.assignValues = assignValues;
                }
            }

            /// <summary>
            /// A CheckedListBox whose selection follows the mouse.
            /// Pressing the ENTER key closes the dropdown and transfers the values into the CheckedComboBox,
            /// pressing the ESC key closes the dropdown without transferring the current values 
            /// of the CheckedListBox into the CheckedComboBox.
            /// </summary>
            internal class CustomCheckedListBox : CheckedListBox
            {
                private int curSelIndex = -1;

                /// <summary>
                /// Creates a CustomCheckedListBox.
                /// </summary>
                public CustomCheckedListBox()
                {
                    // Single selection, so the row under the mouse is the only highlighted one.
                    this.SelectionMode = SelectionMode.One;
                    // Hide the horizontal scroll bar
                    this.HorizontalScrollbar = false;
                }

                /// <summary>
                /// Raises the {@link System.Windows.Forms.Control#KeyDown} event.
                /// </summary>
                /// <param name="e">Contains event data.</param>
                protected override void OnKeyDown(KeyEventArgs e)
                {
                    // Enter closes with the Keyboard reason, which keeps the ticks. Escape uses
                    // CloseCalled, which restores the snapshot. The parent must be the Dropdown.
                    if (e.KeyCode == Keys.Return)
                    {
                        ((Dropdown)this.Parent).OnClosing(
                            new ToolStripDropDownClosingEventArgs(ToolStripDropDownCloseReason.Keyboard));

                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        ((Dropdown)this.Parent).OnClosing(
                            new ToolStripDropDownClosingEventArgs(ToolStripDropDownCloseReason.CloseCalled));
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Delete)
                    {
                        // Delete unticks every item; Shift+Delete ticks every item.
                        for (int i = 0; i < Items.Count; i++)
                            SetItemChecked(i, e.Shift);
                        e.Handled = true;
                    }
                    base.OnKeyDown(e);
                }

                /// <summary>
                /// Raises the {@link System.Windows.Forms.Control{#MouseMove} event.
                /// </summary>
                /// <param name="e">Contains event data.</param>
                protected override void OnMouseMove(MouseEventArgs e)
                {
                    base.OnMouseMove(e);
                    int index = this.IndexFromPoint(e.Location);
                    // Selection follows the mouse. curSelIndex skips re-selecting the same row on
                    // each move, and points outside any row are ignored.
                    if (index >= 0 && index != this.curSelIndex)
                    {
                        this.curSelIndex = index;
                        this.SetSelected(index, true);
                    }
                }

                /// <summary>
                /// Raises the {@link System.Windows.Forms.Control{#MouseClick} event.
                /// </summary>
                /// <param name="e">Contains event data.</param>
                protected override void OnMouseClick(MouseEventArgs e)
                {
                    base.OnMouseClick(e);
                }

                /// <summary>
                /// Raises the {@link System.Windows.Forms.Control{#Enter} event.
                /// </summary>
                /// <param name="e">Contains event data.</param>
                protected override void OnEnter(EventArgs e)
                {
                    base.OnEnter(e);
                }

                /// <summary>
                /// Raises the {@link System.Windows.Forms.Control{#Resize} event.
                /// </summary>
                /// <param name="e">Contains event data.</param>
                protected override void OnResize(EventArgs e)
                {
                    base.OnResize(e);
                }
            }

        }
        #endregion

    }
}
