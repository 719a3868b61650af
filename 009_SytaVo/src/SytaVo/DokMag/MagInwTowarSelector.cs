/*
 * Shows the stock rows returned for one inventory document, lets the user filter them and pick
 * one, and returns the pick as an Item. The constructor stores the ids and any earlier pick, then
 * restores the filter box that last had focus and the checkbox states. OnShown loads the data,
 * wraps it in a BindingSource, applies the filters and reselects the earlier pick. A double-click,
 * Enter, or a positive quantity typed into a row calls wybierz. It copies the row into Item, sets
 * DialogResult to OK and closes either the hosting drop-down or the form. The static checkbox
 * fields and frm_towar_select_small._lastActivControl keep their values between instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using SytaVo.SQL;
using ZenriBex;
using SytaVo.Controls;

namespace SytaVo.DokMag
{
    public partial class MagInwTowarSelector : Form
    {
        /// <summary>
        /// Static, so the value is shared by every instance and outlives the form. It is written in
        /// OnClosed and read back into the checkbox by the next constructor.
        /// </summary>
        private static bool _czy_zerowe;
        private static bool _czy_magazyn;
        /// <summary>
        /// Passed to MagInw.pMagInwPozTowar to fetch the rows for this document.
        /// </summary>
        private long _maginw_id;
        /// <summary>
        /// Used as the "magazyn_id=" clause whenever "Pokaż inne magazyny" is unchecked.
        /// </summary>
        private long _magazyn_id;
        /// <summary>
        /// Holds the caller's Item, not a copy, so wybierz overwrites the properties of the object
        /// the caller passed in. If the caller passed null, wybierz creates a new Item.
        /// </summary>
        private Item _selectedItem;

        public Item SelectedItem
        {
            get { return _selectedItem; }
        }
        /// <summary>
        /// Starts as Cancel and is set to OK only in wybierz, so closing by Escape or any other way
        /// reports Cancel. The property below hides Form.DialogResult for callers typed as this
        /// class.
        /// </summary>
        private DialogResult _DialogResult = DialogResult.Cancel;
        public DialogResult DialogResult
        {
            get { return _DialogResult; }
        }
        /// <summary>
        /// When set, the form is hosted inside this drop-down. wybierz then closes the drop-down
        /// with ItemClicked instead of closing the form itself.
        /// </summary>
        public ToolStripDropDown ToolStrip { get; set; }

        /// <summary>
        /// Filtrka
        /// </summary>
        public string FiltrSymbol
        {
            // Returns the text of the focused control only when that control is a TextBox;
            // otherwise it returns an empty string.
            get 
            {
                if (this.ActiveControl is TextBox)
                {
                    TextBox _inputControl = (TextBox)this.ActiveControl;
                    return _inputControl.Text;
                }
                else return "";
            }
            set
            {
                // The value is appended to the remembered filter box rather than replacing its
                // text. The search covers only the form's direct child controls.
                if (string.IsNullOrEmpty(SytaVo.Towary.frm_towar_select_small._lastActivControl)) SytaVo.Towary.frm_towar_select_small._lastActivControl = GetDefaultFiltr();
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl.Name == SytaVo.Towary.frm_towar_select_small._lastActivControl && ctrl is TextBox)
                    {
                        TextBox _inputControl = (TextBox)ctrl;
                        //AppendText dostawia tekst do wybranego pola.
                        _inputControl.AppendText(value);
                        break;
                    }
                }
            }
        }

        public MagInwTowarSelector(long maginw_id, long magazyn_id, Item item)
        {
            InitializeComponent();
            // Only the designer columns are shown; each column finds its data through its
            // DataPropertyName.
            dtg_lista.AutoGenerateColumns = false;
            _maginw_id = maginw_id;
            _magazyn_id = magazyn_id;
            //Wcześniej wybrany_towar
            _selectedItem = item;
            //------------------------------------------------------------------
            // odtworzenie zapamietęgo filtru
            //------------------------------------------------------------------
            if (string.IsNullOrEmpty(SytaVo.Towary.frm_towar_select_small._lastActivControl)) SytaVo.Towary.frm_towar_select_small._lastActivControl = GetDefaultFiltr();
            // Puts focus back on the filter box that last had focus, whose name is kept in the
            // static field of frm_towar_select_small.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name == SytaVo.Towary.frm_towar_select_small._lastActivControl)
                {
                    ctrl.Select(); break;
                }
            }
            chb_czy_zerowe.Checked = _czy_zerowe;
            chb_czy_magazyn.Checked = _czy_magazyn;
            // No BindingSource exists yet at this point, so this call only sets the symbol
            // column's header and data column; the filtering part does nothing until the data is
            // loaded.
            cmb_column_SelectedIndexChanged(cmb_column, EventArgs.Empty);
        }
        /// <summary>
        /// Zapamiętanie kontrolki
        /// </summary>
        private void filtr_nazwa_Leave(object sender, EventArgs e)
        {
            // Records the filter box being left so the next instance, and the Left-arrow jump in
            // ProcessKeyPreview, can return to it.
            SytaVo.Towary.frm_towar_select_small._lastActivControl = (sender as Control).Name;
        }	
        /// <summary>
        /// Pozycjonowanie na wcześniej wybrany towar.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages so the form can paint before the data load blocks
            // the UI thread.
            Application.DoEvents();
            dtg_lista_load();

            if (_selectedItem != null)
            {
                foreach (DataGridViewRow row in dtg_lista.Rows)
                {
                    // Equals against the boxed cell value is true only when the cell holds a long
                    // with the same value. The loop does not stop at a match, so if several rows
                    // match both ids, the last one ends up selected.
                    if (_selectedItem.Towar_id.Equals(row.Cells[dtg_lista_towar_id.Index].Value))
                    {
                        if (_selectedItem.Partia_id.Equals(row.Cells[dtg_lista_partia_id.Index].Value))
                        {
                            dtg_lista.ClearSelection();
                            row.Selected = true;
                            // Puts the earlier quantity back into the empty "ilosc" column so the
                            // user sees what was chosen before.
                            row.Cells[dtg_lista_ilosc.Index].Value = _selectedItem.Ilosc;
                            //FirstDisplayedScrollingRowIndex -ustawia numer pierwszej wyświetlanej rowy w dtg.
                            if (row.Index > 2) dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 3;
                            else dtg_lista.FirstDisplayedScrollingRowIndex = row.Index;
                        }
                    }
                }
            }
            // Leave is hooked only here, after loading, so focus changes before this point are not
            // recorded as the remembered filter box.
            this.filtr_symbol_kodprod.Leave += new EventHandler(filtr_nazwa_Leave);
            this.filtr_nazwa.Leave += new EventHandler(filtr_nazwa_Leave);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Saves both checkbox states into the static fields for the next instance.
            _czy_zerowe = chb_czy_zerowe.Checked;
            _czy_magazyn = chb_czy_magazyn.Checked;
        }
        /// <summary>
        /// Obsługa stroklawy
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Windows key-down message. The low 16 bits of WParam give the key code.
            if (m.Msg == 256)
            {
                Keys _keyData = ((Keys)((int)((long)m.WParam) & 0xffff));
                switch (_keyData)
                {
                    case Keys.Up:
                        // Moves the selection up one row only when the grid already has focus and
                        // a selection; otherwise it selects the first row. The scroll check then
                        // keeps the selected row within eight visible rows. For example, with row
                        // 0 first and row 9 selected, row 2 becomes first. CurrentCell goes to the
                        // quantity column so typing edits it. Returning true consumes the key.
                        if (dtg_lista.SelectedRows.Count > 0 && dtg_lista.ContainsFocus)
                        {
                            if (dtg_lista.SelectedRows[0].Index > 0) //wybór w dtg 0,1,2...itd.
                            {
                                int index = dtg_lista.SelectedRows[0].Index;
                                dtg_lista.Rows[index - 1].Selected = true;
                                dtg_lista.Rows[index].Selected = false;
                            }

                        }
                        else if (dtg_lista.Rows.Count > 0)
                        {
                            dtg_lista.Rows[0].Selected = true;
                        }
                        if (dtg_lista.SelectedRows.Count > 0)
                        {
                            if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 7)
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 7;
                            else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;

                            dtg_lista.CurrentCell = dtg_lista.SelectedRows[0].Cells[dtg_lista_ilosc.Index];
                        }
                        dtg_lista.Select(); //ustawia fokus na dtg.
                        return true;
                    case Keys.Down:
                        // Mirrors Up. On the last row the selection stays where it is, and with no
                        // focus or selection the first row is chosen.
                        if (dtg_lista.SelectedRows.Count > 0 && dtg_lista.ContainsFocus)
                        {
                            if (dtg_lista.Rows.Count > dtg_lista.SelectedRows[0].Index + 1)//wybór w dtg 0,1,2...itd.
                            {
                                int index = dtg_lista.SelectedRows[0].Index;
                                dtg_lista.Rows[index + 1].Selected = true;
                                dtg_lista.Rows[index].Selected = false;
                            }

                        }
                        else if (dtg_lista.Rows.Count > 0)
                        {
                            dtg_lista.Rows[0].Selected = true;
                        }
                        if (dtg_lista.SelectedRows.Count > 0)
                        {
                            if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 7)
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 7;
                            else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                                dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;

                            dtg_lista.CurrentCell = dtg_lista.SelectedRows[0].Cells[dtg_lista_ilosc.Index];
                        }

                        dtg_lista.Select(); //ustawia fokus na dtg.
                        return true;
                    // Closes without choosing, so DialogResult stays Cancel.
                    case Keys.Escape:
                        this.Close(); //wyjście przez Escape  z dtg
                        return true;
                }
            }
            else if (this.ActiveControl == dtg_lista)
            {
                // Runs only for messages other than key-down while the grid is active. When their
                // low word is 37 (Left arrow), focus jumps back to the remembered filter box.
                if ((((long)m.WParam) & 0xffff ) == 37) // 37- strzałka w lewo.
                {
                    foreach (Control ctrl in this.Controls)
                    {
                        if (ctrl.Name == SytaVo.Towary.frm_towar_select_small._lastActivControl)
                        {
                            ctrl.Select(); break;
                        }
                    }
                }
            }
            // All other keys and messages keep the default handling.
            return base.ProcessKeyPreview(ref m);
        }
        /// <summary>
        /// Wybór pozycji
        /// </summary>
        private void wybierz(int index)
        {
            // Commits a quantity still being typed so the cell values read below include it.
            if (dtg_lista.IsCurrentCellInEditMode) dtg_lista.EndEdit();

            if (_selectedItem == null) _selectedItem = new Item();

            // The casts need the loaded table to hold long ids, decimal stock and price, and bool
            // flags in these columns. magazyn_id alone may be DBNull, which becomes 0.
            _selectedItem.Towar_id = (long)dtg_lista[dtg_lista_towar_id.Index, index].Value;
            _selectedItem.Towar = dtg_lista[dtg_lista_nazwa.Index, index].Value.ToString();

            _selectedItem.Partia_id = (long)dtg_lista[dtg_lista_partia_id.Index, index].Value;

            _selectedItem.Magazyn_id = dtg_lista[dtg_lista_magazyn_id.Index, index].Value != DBNull.Value ? (long)dtg_lista[dtg_lista_magazyn_id.Index, index].Value : 0;

            _selectedItem.Ilosc_stan = (decimal)dtg_lista[dtg_lista_ilosc_stan.Index, index].Value;
            _selectedItem.Cena = (decimal)dtg_lista[dtg_lista_cena.Index, index].Value;

            _selectedItem.CzyPartiaCecha = (bool)dtg_lista[dtg_lista_czy_partia_cecha.Index, index].Value;
            _selectedItem.CzyPartiaData = (bool)dtg_lista[dtg_lista_czy_partia_data.Index, index].Value;
            _selectedItem.PartiaCecha = dtg_lista[dtg_lista_partia_cecha.Index, index].Value.ToString();
            _selectedItem.PartiaData = dtg_lista[dtg_lista_partia_data.Index, index].Value.ToString();

            _selectedItem.Cecha = dtg_lista[dtg_lista_cecha.Index, index].Value.ToString();
            // Cechad is null unless the cell holds a DateTime.
            _selectedItem.Cechad = dtg_lista[dtg_lista_cechad.Index, index].Value is DateTime ? (DateTime)dtg_lista[dtg_lista_cechad.Index, index].Value : (DateTime?)null;

            // The "ilosc" column is added empty in dtg_lista_load, so a row picked without typing
            // a quantity gives Ilosc 1.
            if (dtg_lista[dtg_lista_ilosc.Index, index].Value is decimal)
                _selectedItem.Ilosc = (decimal)dtg_lista[dtg_lista_ilosc.Index, index].Value;
            else
                _selectedItem.Ilosc = 1;

            _DialogResult = DialogResult.OK;
            if (ToolStrip != null) ToolStrip.Close(ToolStripDropDownCloseReason.ItemClicked);
            else Close();
        }
        /// <summary>
        /// Domyślna filtracja.
        /// </summary>
        private string GetDefaultFiltr()
        {
            // The system parameter Towar_find_nazwa makes the name box the default; otherwise the
            // symbol box is the default.
            if (App.Parametry.Sys.Towar_find_nazwa) return filtr_nazwa.Name;
            else return filtr_symbol_kodprod.Name;
        }

        private void cmb_column_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo picks which data column the symbol grid column and its filter box use,
            // such as symbol, EAN code, producer code or description.
            dtg_lista_symbol.HeaderText = cmb_column.Text;
            dtg_lista_symbol.DataPropertyName = cmb_column.CurrentColumnName;

            filtr_symbol_kodprod.DataColumn = cmb_column.CurrentColumnName;
            // The filter handler joins the result of GridFiltrTextBox.ComputeFilter with extra
            // clauses and strips the leading " AND ". For example, if the boxes yield nothing,
            // other warehouses are unchecked with _magazyn_id 5, the document checkbox is
            // indeterminate and zero stock is hidden, the filter becomes "magazyn_id=5 AND
            // ilosc_stan>0". A checked or unchecked document checkbox adds "czy_maginw=1" or
            // "czy_maginw=0".
            dtg_lista_FilterChanged(filtr_symbol_kodprod, e);
        }
        /// <summary>
        /// Filtracja dtg na podstawie podanych filtrów w Controls.Filtr,
        /// Na podstawie wczytanej bazy w dtg_lista_Load.
        /// </summary>
        private void dtg_lista_FilterChanged(object sender, EventArgs e)
        {
            //jeżeli DataSorce jest instancją BindigSorce.
            if (dtg_lista.DataSource is BindingSource)
            {
                //filtr z belki filtrującej: stan, symbol, nazwa, jm i magazyn.
                string _sourceFilter = GridFiltrTextBox.ComputeFilter(filtr_stan, filtr_symbol_kodprod, filtr_nazwa, filtr_jm, filtr_magazyn);
                //sbindingSorce filtr dodanie " AND "
                if (!string.IsNullOrEmpty(_sourceFilter)) _sourceFilter = " AND " + _sourceFilter;
                //Jeżeli nie zaznaczono chb_czy_magazyn - tylko bieżący magazyn.
                if (!chb_czy_magazyn.Checked) _sourceFilter += " AND magazyn_id=" + _magazyn_id;
                //jeżeli chb_czy_maginw.CheckState != Indeterminate
                if (chb_czy_maginw.CheckState != CheckState.Indeterminate)
                    _sourceFilter += " AND czy_maginw=" + ((chb_czy_maginw.CheckState == CheckState.Checked) ? "1" : "0");
                //FIltracja po ilości gdzie stan musi być większy od 0.
                if (!chb_czy_zerowe.Checked) _sourceFilter += " AND ilosc_stan>0";

                //Usunięcie początkowego " AND "
                if (_sourceFilter.StartsWith(" AND "))
                    _sourceFilter = _sourceFilter.Remove(0, 5);

                //Zastosowanie filtra.
                try
                {
                    (dtg_lista.DataSource as BindingSource).Filter = _sourceFilter;
                }
                catch
                {
                }
                // ustawienie kursora na belce filtrującej.
                if (sender != null) (sender as Control).Select();
            }
        }

        /// <summary>
        /// Wczytuje bazę.
        /// </summary>
        private void dtg_lista_load()
        {
            // The wait cursor is reset on both the success and the exception path.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The procedure fills these by ref. A result below -100 is shown as an error, and
                // any other non-empty message is shown as information.
                short _result = -255;
                string _message = "";

                // przy wystepujacej blokadzie magazynu nie statnich inwentaryzacji (czyli dokumnetów MagInw) nie
                // powinno się odświeżać list tych dokumnetów
                frm_mag_inw_lista _mainIventoryList = null;
                // If an inventory list window is open as an MDI child, its Czy_odswiez flag is
                // passed as the refresh argument; with none open, true is passed. When several are
                // open, the last one found is used.
                foreach (Form child in App.OknoGlowne.MdiChildren)
                    if (child is frm_mag_inw_lista) _mainIventoryList = (frm_mag_inw_lista)child;

                DataTable _tab = MagInw.pMagInwPozTowar(App.SQLConnection, null, _maginw_id, _mainIventoryList != null ? _mainIventoryList.Czy_odswiez : true, PS_Usr.UsrId, ref _result, ref _message);
                //Dodanie kolumny do wyszukania po DataPropertyName.
                _tab.Columns.Add("ilosc", typeof(decimal));
                // A new BindingSource is created on each load. From here on the filter handler's
                // BindingSource check passes.
                dtg_lista.DataSource = new BindingSource(_tab, null);
                this.Cursor = Cursors.Default;
                if (_result < -100) MessageBox.Show(this, _message, "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    if (!string.IsNullOrEmpty(_message)) MessageBox.Show(this, _message, "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After a successful load the list window's refresh flag is cleared, so the
                    // next load passes false.
                    if (_mainIventoryList != null) _mainIventoryList.Czy_odswiez = false;
                }
                // Applies the current filters to the fresh data. A null sender means focus is not
                // moved.
                dtg_lista_FilterChanged(null, EventArgs.Empty);
            }
            catch (Exception e)
            {
                // On any exception the message is shown, and the grid keeps whatever DataSource it
                // had before.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            // The flags are read only when exactly one row is selected; otherwise both editors are
            // hidden.
            bool _czy_partia_cecha = false;
            bool _czy_partia_data = false;
            DataGridViewRow _row = null;
            if (dtg_lista.SelectedRows.Count == 1)
            {
                _row = dtg_lista.SelectedRows[0];
                _czy_partia_cecha = (bool)_row.Cells[dtg_lista_czy_partia_cecha.Index].Value;
                _czy_partia_data = (bool)_row.Cells[dtg_lista_czy_partia_data.Index].Value;
            }

            if (_czy_partia_cecha || _czy_partia_data)
            {
                if (_czy_partia_cecha)
                {
                    lbl_cecha.Visible = true;
                    poz_cecha.Visible = true;
                    // The label text comes from the row's partia_cecha name and the box is filled
                    // from its cecha value. The date pair below works the same way.
                    lbl_cecha.Text = _row.Cells[dtg_lista_partia_cecha.Index].Value.ToString();
                    poz_cecha.Text = _row.Cells[dtg_lista_cecha.Index].Value.ToString();
                }
                else
                {
                    lbl_cecha.Visible = false;
                    poz_cecha.Visible = false;
                }

                if (_czy_partia_data)
                {
                    lbl_cechad.Visible = true;
                    poz_cechad.Visible = true;
                    lbl_cechad.Text = _row.Cells[dtg_lista_partia_data.Index].Value.ToString();
                    poz_cechad.Value = (DateTime?)(_row.Cells[dtg_lista_cechad.Index].Value is DateTime ? _row.Cells[dtg_lista_cechad.Index].Value : null);
                }
                else
                {
                    lbl_cechad.Visible = false;
                    poz_cechad.Visible = false;
                }

                // The grid is resized to end just above the editors. With the designer sizes, the
                // editor top is 255, so the grid bottom becomes 253 and its height grows from 225
                // to 226.
                if (dtg_lista.Bottom != poz_cecha.Top - 2)
                    dtg_lista.Height += (poz_cecha.Top - 2) - dtg_lista.Bottom;
            }
            else
            {
                lbl_cecha.Visible = false;
                poz_cecha.Visible = false;
                lbl_cechad.Visible = false;
                poz_cechad.Visible = false;

                lbl_cecha.Text = "";
                poz_cecha.Text = "";
                lbl_cechad.Text = "";
                poz_cechad.Value = null;

                // With no editors shown, the grid extends to the editors' bottom edge, 276, which
                // gives a height of 249 from top 27.
                if (dtg_lista.Bottom != poz_cecha.Bottom)
                    dtg_lista.Height += poz_cecha.Bottom - dtg_lista.Bottom;
            }
        }

        private void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which is not selectable.
            if (e.RowIndex >= 0)
                wybierz(e.RowIndex);
        }

        private void dtg_lista_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter picks a row only when exactly one row is selected, and the key is marked
            // handled.
            if (e.KeyChar == '\r' && dtg_lista.SelectedRows.Count == 1)
            {
                wybierz(dtg_lista.SelectedRows[0].Index);
                e.Handled = true;
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The shared row styling runs first and is then overridden per row. The kolor cell
                // is parsed as an HTML colour string.
                VisualSettings.ExtendedGridRowPrePaint(sender, e);

                //kolor
                dtg_lista.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(dtg_lista[dtg_lista_kolor.Index, e.RowIndex].Value.ToString());

                //boldowanie
                System.Drawing.Font _font = dtg_lista.DefaultCellStyle.Font;
                // The style is set from the two flags; for example, bold true and italic false
                // gives Bold. When neither flag is set, the grid's default font is assigned, so a
                // row never keeps a style it had earlier.
                if ((bool)dtg_lista[dtg_lista_czy_bold.Index, e.RowIndex].Value || (bool)dtg_lista[dtg_lista_czy_italic.Index, e.RowIndex].Value)
                    _font = new System.Drawing.Font(
                        _font,
                        (System.Drawing.FontStyle.Regular)
                        | ((((bool)dtg_lista[dtg_lista_czy_bold.Index, e.RowIndex].Value) ? (System.Drawing.FontStyle.Bold) : (System.Drawing.FontStyle.Regular)))
                        | ((((bool)dtg_lista[dtg_lista_czy_italic.Index, e.RowIndex].Value) ? (System.Drawing.FontStyle.Italic) : (System.Drawing.FontStyle.Regular)))
                        );
                dtg_lista.Rows[e.RowIndex].DefaultCellStyle.Font = _font;                
            }
        }

        private void dtg_lista_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only a positive decimal entered in the quantity column picks the row, so 0 or an
            // empty cell does not. BeginInvoke delays wybierz until this end-edit event has
            // returned, because wybierz ends the edit and closes the form.
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_ilosc.Index && dtg_lista[e.ColumnIndex, e.RowIndex].Value is decimal && (decimal)dtg_lista[e.ColumnIndex, e.RowIndex].Value > 0)
                BeginInvoke(new MethodInvoker(() =>
                {
                    wybierz(e.RowIndex);
                }));
        }

        /// <summary>
        /// Carries the chosen row back to the caller through SelectedItem. wybierz fills every
        /// property from the grid row.
        /// </summary>
        public class Item
        {
            public long Magazyn_id { get; set; }
            public long Towar_id { get; set; }
            public string Towar { get; set; }
            public long Partia_id { get; set; }
            public decimal Ilosc { get; set; }
            public decimal Ilosc_stan { get; set; }
            public decimal Cena { get; set; }
            public bool CzyPartiaCecha { get; set; }
            public bool CzyPartiaData { get; set; }
            public string PartiaCecha { get; set; }
            public string PartiaData { get; set; }
            public string Cecha { get; set; }
            public DateTime? Cechad { get; set; }
        }
    }
}
