/*
 * A combo box that picks AppComboItem entries through a separate frm_AppCombo_select window
 * instead of a native list. ShowWyborForm builds the window with OknoWyborCreate, which turns each
 * AppComboColumn into a grid column and attaches the close handler. It then shows the window at
 * the point from CalculateWyborFormLocation, moved above the control when it would run past the
 * bottom of the working area, and disables the owning form. On close the handler re-enables the
 * form and, on OK, passes back the chosen item or the typed filter text. Lookups by ID call
 * pAppCombo on every call and fall back to the base lookup.
 */
using System;
using SytaVo.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// Klasa reprezentujaca liste wyboru elementów AppCombo
    /// </summary>
    public class ComboAppCombo : ComboFormSelectorClassBase<AppComboItem>
    {
        /// <summary>
        /// Kolumny okna wyboru
        /// </summary>
        private AppComboColumn[] _columns = null;
        /// <summary>
        /// Null or empty makes ShowWyborForm return without opening a window; otherwise each entry
        /// becomes one grid column in OknoWyborCreate.
        /// </summary>
        public AppComboColumn[] Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }


        /// <summary>
        /// Identyfikator wybranego elementu
        /// </summary>
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(0)]
        public Int64 SelectedItemID
        {
            get
            {
                // With nothing selected the ID reads as 0, so 0 also means an empty selection.
                if (_selectedItem == null) return 0;

                return _selectedItem.ID;
            }
            set
            {
                // Only a different ID reaches SetItem, so setting the current ID again runs no
                // lookup; with nothing selected every value, 0 included, goes through GetItemById.
                if (_selectedItem == null || _selectedItem.ID != value)
                    SetItem(this.GetItemById(value));
            }
        }


        /// <summary>
        /// Szerokość okna wyboru w pixelach
        /// Jeżeli 0 to ustawiona jest automatyczna szerokość
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public new int DropDownWidth
        {
            get { return _dropDownWidth; }
            set
            {
                // Zero takes the control's Width at the moment of setting and is not recomputed on
                // later resizes; a 150-pixel control given 0 gets a 150-pixel window.
                if (value == 0)
                {
                    _dropDownWidth = Width;
                }
                else
                {
                    _dropDownWidth = value;
                }
                // An open window is resized at once; new windows take the value in
                // OknoWyborCreate.
                if (_okno_wybor != null)
                    _okno_wybor.Width = DropDownWidth;
            }
        }
        // The base keeps the native drop-down 1 pixel wide; this is the selection window's width.
        private int _dropDownWidth;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Opens the window only when the whole text is selected (empty text with no selection
            // also passes), the control is enabled and writable and DropOnKeyPress is set; the
            // typed character becomes the window's starting filter and is kept out of the text
            // box.
            if (Enabled && !ReadOnly && (Text.Length == SelectionLength) && VisualSettings.IsDigitOrLetter(e) && DropOnKeyPress)
            {
                ShowWyborForm(VisualSettings.KeysToChar(e) + "");
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else
                base.OnKeyDown(e);

        }



        #region IComboBox
        /// <summary>
        /// Passed to the window's ItemsHeight; the constructor sets 22 so the runtime value matches
        /// this default.
        /// </summary>
        [DefaultValue(22)]
        public int ItemHeight { get; set; }
        [Obsolete]
        public bool FormattingEnabled { get; set; }
        [Obsolete]
        public string FormatString { get; set; }
        #endregion IComboBox


        public ComboAppCombo()
        {
            _dropDownWidth = Width;
            ItemHeight = 22;
        }


        protected override Form ShowWyborForm(string filtr)
        {
            if (Columns == null || Columns.Length == 0)        
                return _okno_wybor;

            frm_AppCombo_select oknoWybor = this.OknoWyborCreate();
            oknoWybor.SelectedItem = _selectedItem;

            oknoWybor.DefaultFilterText = filtr;

            oknoWybor.ItemsHeight = ItemHeight;
            // Example of the flip below: with p.Y = 700, a 300-pixel window and a working area
            // 1000 high, 700 + 300 + 32 = 1032 exceeds 1000, so p.Y becomes 700 - (300 + 21 + 6) =
            // 373 for a 21-pixel control with a vertical margin of 6.
            Point p = CalculateWyborFormLocation(oknoWybor);
            
            // Czy dół okna wychodzi poza ekran?
            if (p.Y + oknoWybor.Height + 32 > Screen.FromPoint(p).WorkingArea.Height)
                p.Y = p.Y - (oknoWybor.Height + Height + Margin.Vertical);
            
            App.OknoGlowne.ShowMdiChildForm<frm_AppCombo_select>(oknoWybor, p);
            
            // Stays disabled until the FormClosed handler from OknoWyborCreate re-enables it.
            this.FindForm().Enabled = false;

            return oknoWybor;
        }


        protected override string GetItemText(AppComboItem obiekt)
        {
            return obiekt.Text;
        }

        protected override AppComboItem GetItemById(Int64 id)
        {
            // Every call queries pAppCombo with the form name, control name and user ID and parses
            // the rows with DisplayMember; the first item with an equal ID is returned.
            foreach (AppComboItem q in AppComboItem.Parse(SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, FindForm().Name, Name, PS_Usr.UsrId), DisplayMember))
            {
                if (q.ID.Equals(id))
                    return q;
            }
            return base.GetItemById(id);
        }


        /// <summary>
        /// Tworzy okno wyboru oraz przekazuje do niego informacje o tabeli
        /// </summary>
        /// <returns></returns>
        protected frm_AppCombo_select OknoWyborCreate()
        {
            // Okno wyboru
            frm_AppCombo_select _okno_wybor = new frm_AppCombo_select(this);
            // The local _okno_wybor hides the field of the same name; the column loop and the
            // close handler below work on this new window.
            if (Columns != null)
                foreach (AppComboColumn q in Columns)
                {
                    
                    DataGridViewColumn gridViewColumn;
                    // Only IsCheckBox gives a checkbox column; all others are text columns bound
                    // through DataPropertyName.
                    if (q.IsCheckBox)
                    {
                        gridViewColumn = new DataGridViewCheckBoxColumn();
                    }
                    else
                    {
                        gridViewColumn = new DataGridViewTextBoxColumn();
                    }
                    gridViewColumn.DataPropertyName = q.DataPropertyName;
                    gridViewColumn.Width = q.Width;
                    gridViewColumn.AutoSizeMode = q.AutoSizeColumnMode;
                    if (q.Multiline)
                    {
                        gridViewColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }
                    _okno_wybor.Kolumny.Add(gridViewColumn);
                }

            _okno_wybor.Width = DropDownWidth;
            
            _okno_wybor.SelectedItem = SelectedItem;

            _okno_wybor.FormClosed += (object sender, FormClosedEventArgs e) =>
            {
                // Runs on every close, whatever the result, so the drop-down state and the owning
                // form are restored on cancel too.
                DroppedDown = false;
                FindForm().Enabled = true;

                // Any result other than OK leaves the selection as it was; IsDisposed stops
                // updates to a control destroyed while the window was open.
                if (!IsDisposed && _okno_wybor != null && _okno_wybor.DialogResult == DialogResult.OK)
                {
                    if (_okno_wybor.SelectedItem != null)
                    {
                        SetItem(_okno_wybor.SelectedItem);
                    }
                    else
                    {
                        // With no item chosen and a writable control, SetItem gets null and the
                        // window's filter text becomes the control's text; OnTextUpdate runs only
                        // when that text actually changes.
                        if (CanWrite)
                        {
                            SetItem(null);
                            if (Text != _okno_wybor.DefaultFilterText)
                            {
                                Text = _okno_wybor.DefaultFilterText;
                                this.OnTextUpdate(EventArgs.Empty);
                            }
                        }
                    }
                }
            };

            return _okno_wybor;
        }
    }

    /// <summary>
    /// Opcje kolumn
    /// </summary>
    public class AppComboColumn
    {
        /// <summary>
        /// Czy wyświetlać jako checkbox
        /// </summary>
        [DefaultValue(false)]
        public bool IsCheckBox { get; set; }
        /// <summary>
        /// Dane kolumny
        /// </summary>
        [DefaultValue(null)]
        public string DataPropertyName { get; set; }
        /// <summary>
        /// Szerokość kolumny
        /// </summary>
        [DefaultValue(0)]
        public int Width { get; set; }
        /// <summary>
        /// Zaznacz czy kolumna ma sama dostosowywać się do dostępnej szerokości
        /// </summary>
        [DefaultValue(DataGridViewAutoSizeColumnMode.NotSet)]
        public DataGridViewAutoSizeColumnMode AutoSizeColumnMode { get; set; }
        /// <summary>
        /// Zaznacz czy kolumna ma skakalać do drugiej linii jeżeli zabraknie miejsca
        /// </summary>
        [DefaultValue(false)]
        public bool Multiline
        {
            // OknoWyborCreate reads this to set the grid column's cell WrapMode to True.
            get; set;
        }
    }
}
