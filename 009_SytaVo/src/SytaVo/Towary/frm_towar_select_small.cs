/*
 * Picks one goods from a list that is read once when the window is shown and filtered in memory
 * through the DataView's RowFilter as the search text or column changes. SymbolCombo maps the
 * chosen search column to a data column name, and its last choice is kept in the static
 * _lastActivControl, which frm_towar_select also reads and writes. Wybierz copies the current row
 * into a one-row table, parses it into a Towar and closes with OK. A goods id given by the caller
 * is preselected when the list loads.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using Towar = SytaVo.Classes.Towar;

namespace SytaVo.Towary
{
    /// <summary>
    /// Okno wyboru towaru: towary z pTowar_lst_lista (rodzaje wg flag wołającego), zawężane
    /// tekstem w wybranej kolumnie (symbol, kod EAN, kod producenta, opis). Enter albo podwójne
    /// kliknięcie wybiera towar (Pozycja, DialogResult.OK), Escape zamyka okno.
    /// </summary>
    public class frm_towar_select_small : FormList
    {
        /// <summary>
        /// Kolumna, w której szukano ostatnio; wspólna dla okien wyboru towaru.
        /// </summary>
        public static string _lastActivControl;

        private readonly long _towar_id;
        /// <summary>
        /// These stay nullable and are passed to pTowar_lst_lista exactly as given, nulls included.
        /// </summary>
        private readonly bool? _czy_towar, _czy_zamiennik, _czy_komplet, _czy_opakowanie, _czy_fast;
        private readonly SymbolCombo cmb_column = new SymbolCombo { Dock = DockStyle.Left, Width = 90 };
        private readonly TextBox txt_filtr = new TextBox { Dock = DockStyle.Fill };
        private readonly DataGridView dtg_lista = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false
        };
        private DataTable _dt;

        public frm_towar_select_small(Obiekt dokTyp, long towar_id, Towar towar, bool? czyTowar = null, bool? czyZamiennik = null,
            bool? czyKomplet = null, bool? czyOpakowanie = null, bool? czyFast = null)
        {
            DokTyp = dokTyp;
            // A passed Towar wins over towar_id; the resulting id only preselects that goods in
            // the list.
            _towar_id = towar != null ? towar.Towar_id : towar_id;
            _czy_towar = czyTowar;
            _czy_zamiennik = czyZamiennik;
            _czy_komplet = czyKomplet;
            _czy_opakowanie = czyOpakowanie;
            _czy_fast = czyFast;
            Text = "Wybór towaru";
            Width = 640;
            Height = 420;
            KeyPreview = true;

            Panel pan_filtr = new Panel { Dock = DockStyle.Top, Height = 24 };
            pan_filtr.Controls.Add(txt_filtr);
            pan_filtr.Controls.Add(cmb_column);
            Controls.Add(dtg_lista);
            Controls.Add(pan_filtr);

            cmb_column.Items = (SymbolCombo.Item[])Enum.GetValues(typeof(SymbolCombo.Item));
            if (Enum.TryParse(_lastActivControl, out SymbolCombo.Item ostatnia))
                cmb_column.SelectedIndex = Array.IndexOf(cmb_column.Items, ostatnia);
            cmb_column.SelectedIndexChanged += (s, e) => { _lastActivControl = cmb_column.CurrentItem.ToString(); Filtruj(); };
            txt_filtr.TextChanged += (s, e) => Filtruj();
            dtg_lista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Wybierz(); };
        }

        /// <summary>
        /// Wybrany towar; null, gdy okno zamknięto bez wyboru.
        /// </summary>
        public Towar Pozycja { get; private set; }

        public string FiltrSymbol
        {
            get { return txt_filtr.Text; }
            set { txt_filtr.Text = value; txt_filtr.SelectionStart = txt_filtr.TextLength; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Cursor = Cursors.WaitCursor;
                // Loading waits until the window is shown, so a FiltrSymbol the caller set
                // beforehand is applied by the Filtruj call that follows.
                _dt = SQL.Towar.pTowar_lst_lista(App.SQLConnection, null, 0, PS_Usr.UsrId, _czy_towar, _czy_komplet, _czy_zamiennik, _czy_opakowanie, _czy_fast);
                dtg_lista.DataSource = _dt.DefaultView;
                Filtruj();
                // Rows are walked after filtering, so the goods is preselected only if the filter
                // leaves it visible. A match requires the cell to hold a boxed long equal to
                // _towar_id, and with several matches the last one stays current.
                foreach (DataGridViewRow row in dtg_lista.Rows)
                    if (_towar_id > 0 && _dt.Columns.Contains("towar_id") && Equals((row.DataBoundItem as DataRowView)["towar_id"], _towar_id))
                    {
                        row.Selected = true;
                        // CurrentCell has to be a visible cell, so the first visible one is used.
                        // Setting it makes the match the current row, which Enter then picks.
                        dtg_lista.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania towarów", ex);
            }
            txt_filtr.Select();
        }

        private void Filtruj()
        {
            if (_dt == null)
                return;
            string kolumna = cmb_column.CurrentColumnName;
            // The same escaping as in frm_towar_select applies: quotes are doubled, and [ is
            // wrapped before % and *. For example, a* gives LIKE '%a[*]%'. An unknown column or
            // empty text clears the filter.
            _dt.DefaultView.RowFilter = _dt.Columns.Contains(kolumna) && FiltrSymbol.Length > 0
                ? string.Format("Convert([{0}], 'System.String') LIKE '%{1}%'", kolumna, FiltrSymbol.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]"))
                : "";
        }

        private void Wybierz()
        {
            if (dtg_lista.CurrentRow == null || !(dtg_lista.CurrentRow.DataBoundItem is DataRowView wiersz))
                return;
            DataTable jeden = _dt.Clone();
            jeden.ImportRow(wiersz.Row);
            Pozycja = Towar.Parse(jeden).FirstOrDefault();
            // OK is set even when Parse yields nothing, in which case Pozycja is null.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Enter picks the current row before the grid or text box sees the key. Escape closes
        /// without OK, which leaves Pozycja null.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                Wybierz();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Wybór kolumny, w której szuka filtr: tekst pozycji do pokazania i nazwa kolumny danych.
        /// </summary>
        public class SymbolCombo : ComboBox
        {
            /// <summary>
            /// The order of Item must match Teksty and Kolumny, since both are indexed by the enum
            /// value: kod_prod (2) shows "Kod prod." and filters on the column kodprod. The enum
            /// names, not the labels, are what _lastActivControl stores and Enum.TryParse reads
            /// back.
            /// </summary>
            public enum Item { symbol, kod_ean, kod_prod, opis }

            private static readonly string[] Teksty = { "Symbol", "Kod EAN", "Kod prod.", "Opis" };
            private static readonly string[] Kolumny = { "symbol", "ean", "kodprod", "opis" };
            private Item[] _items = new Item[0];

            public SymbolCombo()
            {
                // DropDownList limits the choice to the listed items, so a selected index
                // identifies one Item.
                DropDownStyle = ComboBoxStyle.DropDownList;
            }

            /// <summary>
            /// This hides ComboBox.Items, so the shown labels are rebuilt from the enum list. A
            /// null value gives an empty list, and a non-empty list selects its first entry, which
            /// raises SelectedIndexChanged if a handler is already attached.
            /// </summary>
            public new Item[] Items
            {
                get { return _items; }
                set
                {
                    _items = value ?? new Item[0];
                    base.Items.Clear();
                    foreach (Item i in _items)
                        base.Items.Add(Teksty[(int)i]);
                    if (_items.Length > 0)
                        SelectedIndex = 0;
                }
            }

            public Item CurrentItem
            {
                // When nothing is selected the filter falls back to symbol.
                get { return SelectedIndex >= 0 ? _items[SelectedIndex] : Item.symbol; }
            }

            public string CurrentColumnName
            {
                get { return Kolumny[(int)CurrentItem]; }
            }
        }
    }
}
