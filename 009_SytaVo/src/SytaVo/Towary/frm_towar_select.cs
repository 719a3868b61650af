/*
 * Picks goods for document lines from a grid that is loaded once when the window is shown. The
 * grid is narrowed in memory through the DataView's RowFilter whenever the search text or column
 * changes. Towary chooses the source list, Filtruj builds the filter expression, and Wybierz turns
 * the current row into a DokumentPoz appended to this window's copy of the caller's lines. The
 * search column is shared through frm_towar_select_small's static field, so both pickers open on
 * the column used last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using Towar = SytaVo.Classes.Towar;

namespace SytaVo.Towary
{
    /// <summary>
    /// Okno wyboru towaru do pozycji dokumentu: towary z pTowar_lst_lista (przy stanach
    /// magazynowych towary magazynu ze stanami, Towary), zawężane tekstem w wybranej kolumnie.
    /// Enter albo podwójne kliknięcie wybiera towar. Gdy wołający podał
    /// edytowaną pozycję (poz), wybór zastępuje ją (Pozycja) i zamyka okno; inaczej towar
    /// dochodzi do wybranych (SelectedTowary), a F2 zamyka okno z wynikiem OK.
    /// </summary>
    public class frm_towar_select : FormList
    {
        private readonly DokumentPoz _poz;
        private readonly bool _czy_cena_brutto;
        private readonly List<DokumentPoz> _wybrane;
        private readonly frm_towar_select_small.SymbolCombo cmb_column = new frm_towar_select_small.SymbolCombo { Dock = DockStyle.Left, Width = 90 };
        private readonly TextBox txt_filtr = new TextBox { Dock = DockStyle.Fill };
        private readonly DataGridView dtg_lista = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false
        };
        private DataTable _dt;

        public frm_towar_select(long doknag_id, Obiekt doktyp, long cennik_rodzaj_id, long magazyn_id, string magazyn, bool czy_cena_brutto,
            long waluta_id, string waluta_symbol, decimal waluta_kurs, long kontrahent_id, DateTime data_dok, IEnumerable<DokumentPoz> wybrane, DokumentPoz poz = null)
        {
            DokTyp = doktyp;
            Magazyn_id = magazyn_id;
            Magazyn = magazyn;
            _czy_cena_brutto = czy_cena_brutto;
            // ToList makes a new list, so picks never change the caller's collection; the caller
            // reads them back through SelectedTowary.
            _wybrane = wybrane != null ? wybrane.ToList() : new List<DokumentPoz>();
            _poz = poz;
            Text = "Wybór towaru" + (string.IsNullOrEmpty(waluta_symbol) ? "" : " (" + waluta_symbol + ")");
            Width = 720;
            Height = 420;
            KeyPreview = true;

            Panel pan_filtr = new Panel { Dock = DockStyle.Top, Height = 24 };
            pan_filtr.Controls.Add(txt_filtr);
            pan_filtr.Controls.Add(cmb_column);
            Controls.Add(dtg_lista);
            Controls.Add(pan_filtr);

            cmb_column.Items = (frm_towar_select_small.SymbolCombo.Item[])Enum.GetValues(typeof(frm_towar_select_small.SymbolCombo.Item));
            // If the stored name is null or does not parse, the first item stays selected, as the
            // Items setter left it.
            if (Enum.TryParse(frm_towar_select_small._lastActivControl, out frm_towar_select_small.SymbolCombo.Item ostatnia))
                cmb_column.SelectedIndex = Array.IndexOf(cmb_column.Items, ostatnia);
            // The handler is attached only after the items and the saved column are set. Those
            // initial selections therefore neither overwrite the shared name nor run Filtruj.
            cmb_column.SelectedIndexChanged += (s, e) => { frm_towar_select_small._lastActivControl = cmb_column.CurrentItem.ToString(); Filtruj(); };
            txt_filtr.TextChanged += (s, e) => Filtruj();
            dtg_lista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Wybierz(); };
        }

        public long Magazyn_id { get; private set; }
        public string Magazyn { get; private set; }
        public bool CzyPartie { get; set; }
        public bool CzyStanyMagazynowe { get; set; }
        public bool CzyKalkulatorCen { get; set; }
        public bool Czy_KontrolaStanow { get; set; }

        /// <summary>
        /// Towar wybrany w miejsce edytowanej pozycji; null, gdy nie podano pozycji albo nic nie wybrano.
        /// </summary>
        public DokumentPoz Pozycja { get; private set; }

        /// <summary>
        /// Pozycje dokumentu po wyborze: te podane przez wołającego i dobrane w tym oknie
        /// (także towar wybrany w miejsce pozycji).
        /// </summary>
        public IReadOnlyList<DokumentPoz> SelectedTowary { get { return _wybrane; } }

        public string FiltrSymbol
        {
            get { return txt_filtr.Text; }
            // Setting the text raises TextChanged and so runs Filtruj. The caret moves to the end
            // so that typing continues after a preset value.
            set { txt_filtr.Text = value; txt_filtr.SelectionStart = txt_filtr.TextLength; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Cursor = Cursors.WaitCursor;
                // Reading here rather than in the constructor lets CzyStanyMagazynowe and
                // Czy_KontrolaStanow, set after construction, still decide the list. If the read
                // fails, _dt stays null and Filtruj returns at once.
                _dt = Towary();
                dtg_lista.DataSource = _dt.DefaultView;
                Filtruj();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania towarów", ex);
            }
            txt_filtr.Select();
        }

        /// <summary>Przy stanach magazynowych towary magazynu (wszystkich, gdy go nie podano) ze stanami z pTowar_lst.</summary>
        private DataTable Towary()
        {
            // With every kind flag left null, the list is read for the current user.
            if (!CzyStanyMagazynowe)
                return SQL.Towar.pTowar_lst_lista(App.SQLConnection, null, 0, PS_Usr.UsrId, null, null, null, null, null);
            var magazyny = new DDane();
            // A Magazyn_id of 0 or less leaves the DDane empty.
            if (Magazyn_id > 0)
                magazyny.Add(Magazyn_id);
            return SQL.Towar.pTowar_lst(App.SQLConnection, null, 0, null, null, null, magazyny, null, null, 0, 0, false, null, false);
        }

        private void Filtruj()
        {
            if (_dt == null)
                return;
            string kolumna = cmb_column.CurrentColumnName;
            // The text is escaped for a DataView LIKE: quotes are doubled, then [, % and * are
            // wrapped in brackets, with [ handled first so the brackets added for % and * are not
            // escaped again. For example, 50% gives LIKE '%50[%]%'. Convert lets non-text columns
            // be matched as text, and an unknown column or empty text gives no text condition.
            string filtr = _dt.Columns.Contains(kolumna) && FiltrSymbol.Length > 0
                ? string.Format("Convert([{0}], 'System.String') LIKE '%{1}%'", kolumna, FiltrSymbol.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]"))
                : "";
            // Z kontrolą stanów tylko towary, których stan pokrywa ilość nowej pozycji (1, DokumentPoz).
            if (Czy_KontrolaStanow)
                filtr = "[stan] >= 1" + (filtr.Length > 0 ? " AND " + filtr : "");
            _dt.DefaultView.RowFilter = filtr;
        }

        private void Wybierz()
        {
            if (dtg_lista.CurrentRow == null || !(dtg_lista.CurrentRow.DataBoundItem is DataRowView wiersz))
                return;
            // An empty clone keeps the columns but no rows, so Towar.Parse reads only the chosen
            // row.
            DataTable jeden = _dt.Clone();
            jeden.ImportRow(wiersz.Row);
            Towar towar = Towar.Parse(jeden).FirstOrDefault();
            if (towar == null)
                return;
            DokumentPoz dp = new DokumentPoz(towar) { Czy_cena_brutto = _czy_cena_brutto };
            _wybrane.Add(dp);
            if (_poz != null)
            {
                Pozycja = dp;
                Zamknij();
                return;
            }
            // The count includes the caller's lines: with two passed in, the first pick shows
            // "wybrano 3".
            Text = "Wybór towaru: wybrano " + _wybrane.Count;
        }

        private void Zamknij()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The keys are taken here before the filter box or grid handles them, so Enter picks the
        /// current row instead of moving the grid, and the key is consumed even when no row is
        /// current. Escape closes without setting DialogResult.OK.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return: Wybierz(); return true;
                case Keys.F2: Zamknij(); return true;
                case Keys.Escape: Close(); return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
