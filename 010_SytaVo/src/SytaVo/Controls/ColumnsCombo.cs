/*
 * Drop-down control that, instead of a native list, opens a grid selection form listing rows of a
 * DataTable and takes back the row picked there. The Columns array is turned into grid columns on
 * the form held in _okno_wybor, which is created in the constructor and created again after each
 * close, so columns and width are reapplied to every new instance. Typing a letter or digit over
 * fully selected text opens the form with that character as filter while the owning form is
 * disabled; the close handler re-enables it and writes the choice back through SetItem.
 */
using SytaVo.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;

namespace SytaVo.Controls
{
    public class ColumnsCombo : ComboFormSelectorClassBase<AppComboItem, frm_AppCombo_select>
    {
        /// <summary>
        /// Column definitions for the selection grid; while null or empty, ShowWyborForm does not
        /// open the form.
        /// </summary>
        AppComboColumn[] _columns = null;
        public AppComboColumn[] Columns
        {
            get
            {
                return _columns;
            }
            set
            {
                // Rebuilds the columns of the current selection form at once, so a change applies
                // without waiting for the next opening.
                _columns = value;
                OknoWyborAddColumns();
            }
        }

        [Browsable(false)]
        [DefaultValue(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Int64 SelectedItemID
        {
            get
            {
                // Yields 0 when nothing is selected, so 0 also means no selection.
                return (_selectedItem == null ? 0 : _selectedItem.ID);
            }
            set
            {
                // Skips the lookup when that ID is already selected; setting 5 twice runs
                // GetItemById only the first time.
                if (_selectedItem == null || _selectedItem.ID != value)
                {
                    SetItem(GetItemById(value));
                }
            }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new Int32 DropDownWidth
        {
            get
            {
                return ((ComboBox)this).DropDownWidth;
            }
            // A value of 0 means match the control: with Width 120, setting 0 stores 120, and the
            // selection form gets the same width.
            set
            {
                ((ComboBox)this).DropDownWidth = (value == 0 ? this.Width : value);
                _okno_wybor.Width = DropDownWidth;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only when the whole text is selected (or the box is empty) does a letter or digit
            // open the form; the key becomes the filter and is suppressed so it is not also typed
            // into the box.
            if (Enabled && !ReadOnly && Text.Length == SelectionLength && VisualSettings.IsDigitOrLetter(e) && DropOnKeyPress)
            {
                ShowWyborForm((VisualSettings.KeysToChar(e)).ToString());
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        [DefaultValue(22)]
        public Int32 ItemHeight
        {
            get;
            set;
        }

        [Obsolete]
        public Boolean FormattingEnabled
        {
            get;
            set;
        }

        [Obsolete]
        public string FormatString
        {
            get;
            set;
        }

        public ColumnsCombo()
        {
            ((ComboBox)this).DropDownWidth = Width;
            ItemHeight = 22;
            OknoWyborCreate();
        }

        protected override frm_AppCombo_select ShowWyborForm(string filtr)
        {
            if (Columns != null && Columns.Length > 0)
            {
                OknoWyborCreate();

                _okno_wybor.SelectedItem = _selectedItem;
                _okno_wybor.DefaultFilterText = filtr;
                _okno_wybor.ItemsHeight = ItemHeight;

                Point p = CalculateWyborFormLocation(_okno_wybor);

                // Flips the form above the control if it would pass the bottom of the working area
                // with a 32-pixel allowance: height 300 at Y 800 on a 1040-high area gives 1132 >
                // 1040, so Y moves up by 300 plus the control height and vertical margin.
                if (_okno_wybor.Height + p.Y + 32 > Screen.FromPoint(p).WorkingArea.Height)
                {
                    p.Y -= _okno_wybor.Height + this.Height + this.Margin.Vertical;
                }
                _okno_wybor = App.OknoGlowne.ShowMdiChildForm(_okno_wybor, p);

                // Stays disabled until the FormClosed handler attached in OknoWyborCreate
                // re-enables it.
                FindForm().Enabled = false;
            }
            

            // With no columns the existing form is returned without being shown.
            return _okno_wybor;
        }
        
        override protected string GetItemText(AppComboItem obiekt)
        {
            return obiekt.Text;
        }

        override protected AppComboItem GetItemById(Int64 id)
        {
            // Searches the rows the selection form holds, parsed with DisplayMember as text, one
            // by one; if the data is not a DataTable or nothing matches, the base lookup decides.
            if (_okno_wybor.GetData() is DataTable)
            {
                IList<AppComboItem> items = AppComboItem.Parse(_okno_wybor.GetData() as DataTable, DisplayMember);
                foreach (AppComboItem item in items)
                {
                    if (item.ID.Equals(id))
                    {
                        return item;
                    }
                }
            }
            return base.GetItemById(id);
        }

        protected void OknoWyborCreate()
        {
            this._okno_wybor = new frm_AppCombo_select(this);
            this._okno_wybor.Width = DropDownWidth;
            this._okno_wybor.SelectedItem = base.SelectedItem;
            OknoWyborAddColumns();
            
            this._okno_wybor.FormClosed += (sender, e) =>
                {
                    DroppedDown = false;
                    FindForm().Enabled = true;
                    // Only an OK close changes the value; with no row picked and the control
                    // writable, the selection is cleared and the typed filter becomes the text,
                    // raising a text update only if it differs.
                    if (!IsDisposed && _okno_wybor != null && _okno_wybor.DialogResult == DialogResult.OK)
                    {
                        if (_okno_wybor.SelectedItem != null)
                            SetItem(_okno_wybor.SelectedItem);
                        else if (CanWrite)
                        {
                            SetItem(null);
                            if (this.Text != _okno_wybor.DefaultFilterText)
                            {
                                this.Text = _okno_wybor.DefaultFilterText;
                                OnTextUpdate(new EventArgs());
                            }
                        }
                    }
                    // Replaces the closed form so a fresh instance is there for later lookups and
                    // column changes.
                    OknoWyborCreate();
                };
        }

        protected void OknoWyborAddColumns()
        {

            // Clearing first makes repeated calls replace the columns instead of appending.
            this._okno_wybor.Kolumny.Clear();
            if (Columns != null)
            {
                foreach (AppComboColumn item in Columns)
                {
                    DataGridViewColumn column = null;
                    // Each definition becomes a check box or text column bound by
                    // DataPropertyName; Multiline turns on cell wrapping.
                    if (item.IsCheckBox)
                    {
                        column = new DataGridViewCheckBoxColumn();
                    }
                    else
                    {
                        column = new DataGridViewTextBoxColumn();
                    }
                    column.DataPropertyName = item.DataPropertyName;
                    column.Width = item.Width;
                    column.AutoSizeMode = item.AutoSizeColumnMode;
                    if (item.Multiline)
                        column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    this._okno_wybor.Kolumny.Add(column);
                }
            }
        }
    }
}
