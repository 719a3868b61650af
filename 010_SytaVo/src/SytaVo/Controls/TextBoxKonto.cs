using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL.Typy;

namespace SytaVo.Controls
{
    /// <summary>
    /// Entry of an account of the chart of accounts, typed as its parts separated by '-' (e.g.
    /// "201-1-05"). Each part is looked up among the accounts of DataSource (the rows of
    /// pFinKontoWyborX: konto_x, konto_x_nad, symbol, nazwa) under the account of the part before
    /// it; when a level is not loaded yet, DataNeeded asks the window to merge it into DataSource.
    /// </summary>
    public class TextBoxKonto : TextBox
    {
        public const int MaxParts = 10;
        public const char Separator = '-';

        public class TextBoxKontoItem
        {
            /// <summary>The id of the account of this part.</summary>
            public long KontoX { get; set; }
            public string Symbol { get; set; }
            /// <summary>The row of DataSource (a DataRowView) that the part was found in.</summary>
            public object Data { get; set; }
        }

        /// <summary>
        /// The parts found so far, one per level; null past the last one.
        /// </summary>
        public TextBoxKontoItem[] _parts = new TextBoxKontoItem[MaxParts];

        public event EventHandler DataNeeded;

        private object _dataSource;
        private bool _setting;

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                ResolveParts();
            }
        }

        /// <summary>
        /// The account as the procedures take it: the ids of its parts and its full symbol.
        /// </summary>
        public DFinKonto.Poz SQLFinKonto
        {
            get
            {
                DFinKonto.Poz p = new DFinKonto.Poz(0, Text);
                for (int i = 0; i < MaxParts; i++)
                    if (_parts[i] != null)
                    {
                        p[i] = _parts[i].KontoX;
                        p.Konto_id = _parts[i].KontoX;
                    }
                return p;
            }
        }

        /// <summary>
        /// Shows the account whose parts are given by their ids.
        /// </summary>
        public void SetPartByKontoX(DFinKonto.Poz poz)
        {
            DeletePartsFromIndex(0);
            List<string> symbole = new List<string>();
            for (int i = 0; i < MaxParts && poz[i] != 0; i++)
            {
                DataRowView row = FindRow(r => KontoX(r) == poz[i], i);
                _parts[i] = new TextBoxKontoItem { KontoX = poz[i], Symbol = row != null ? row["symbol"].ToString() : "", Data = row };
                symbole.Add(_parts[i].Symbol);
            }
            SetText(!string.IsNullOrEmpty(poz.Konto) ? poz.Konto : string.Join(Separator.ToString(), symbole));
        }

        /// <summary>
        /// Sets the part of the given level to the account of the given id; the parts after it are
        /// forgotten.
        /// </summary>
        public void SetPartByKontoX(long kontoX, int index)
        {
            DataRowView row = FindRow(r => KontoX(r) == kontoX, index);
            for (int j = index; j < MaxParts; j++)
                _parts[j] = null;
            AddPart(new TextBoxKontoItem { KontoX = kontoX, Symbol = row != null ? row["symbol"].ToString() : "", Data = row });
        }

        /// <summary>
        /// Appends a part after the last one set.
        /// </summary>
        public void AddPart(TextBoxKontoItem item)
        {
            _parts[CurentPartNumber] = item;
            List<string> symbole = new List<string>();
            for (int i = 0; i < CurentPartNumber; i++)
                symbole.Add(_parts[i].Symbol);
            SetText(string.Join(Separator.ToString(), symbole));
        }

        /// <summary>
        /// The number of parts set.
        /// </summary>
        public int CurentPartNumber
        {
            get
            {
                int i = 0;
                while (i < MaxParts && _parts[i] != null) i++;
                return i;
            }
        }

        /// <summary>
        /// The number of parts of the whole account: one more than those set while the account of
        /// the last part has accounts under it in DataSource.
        /// </summary>
        public int MaxPartsCount
        {
            get
            {
                int n = CurentPartNumber;
                if (n == 0 || n == MaxParts) return n;
                long nad = _parts[n - 1].KontoX;
                return Find(Table, r => ParentX(r) == nad) != null ? n + 1 : n;
            }
        }

        /// <summary>
        /// Forgets the parts from the given level on and cuts them off the text.
        /// </summary>
        public void DeletePartsFromIndex(int index)
        {
            for (int i = Math.Max(index, 0); i < MaxParts; i++)
                _parts[i] = null;
            string[] symbole = Text.Split(Separator);
            if (index < symbole.Length)
                SetText(index <= 0 ? "" : string.Join(Separator.ToString(), symbole, 0, index));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!_setting)
                ResolveParts();
        }

        private void SetText(string text)
        {
            _setting = true;
            Text = text;
            _setting = false;
        }

        /// <summary>
        /// Finds the parts of the typed text level by level, under the account of the level before.
        /// </summary>
        private void ResolveParts()
        {
            string[] symbole = string.IsNullOrEmpty(Text) ? new string[0] : Text.Split(Separator);
            long nad = 0;
            for (int i = 0; i < MaxParts; i++)
            {
                if (i >= symbole.Length || symbole[i].Length == 0)
                {
                    _parts[i] = null;
                    continue;
                }
                string symbol = symbole[i];
                long rodzic = nad;
                DataRowView row = FindRow(r => ParentX(r) == rodzic && r["symbol"].ToString() == symbol, i);
                _parts[i] = row == null ? null : new TextBoxKontoItem { KontoX = KontoX(row.Row), Symbol = symbol, Data = row };
                if (_parts[i] == null)
                {
                    for (int j = i + 1; j < MaxParts; j++)
                        _parts[j] = null;
                    break;
                }
                nad = _parts[i].KontoX;
            }
        }

        /// <summary>
        /// Looks for the row; when it is not there, asks once for the level to be loaded (the parts
        /// before it are already set, so the window loads the accounts under the last of them).
        /// </summary>
        private DataRowView FindRow(Predicate<DataRow> warunek, int level)
        {
            DataTable table = Table;
            if (table == null || !table.Columns.Contains("konto_x") || !table.Columns.Contains("symbol"))
                return null;
            DataRowView row = Find(table, warunek);
            if (row == null && DataNeeded != null)
            {
                for (int j = level; j < MaxParts; j++)
                    _parts[j] = null;
                DataNeeded(this, EventArgs.Empty);
                row = Find(Table, warunek);
            }
            return row;
        }

        private static DataRowView Find(DataTable table, Predicate<DataRow> warunek)
        {
            if (table != null)
                foreach (DataRowView v in table.DefaultView)
                    if (warunek(v.Row))
                        return v;
            return null;
        }

        private DataTable Table
        {
            get
            {
                if (_dataSource is DataTable)
                    return (DataTable)_dataSource;
                if (_dataSource is DataView)
                    return ((DataView)_dataSource).Table;
                if (_dataSource is BindingSource && ((BindingSource)_dataSource).DataSource is DataTable)
                    return (DataTable)((BindingSource)_dataSource).DataSource;
                return null;
            }
        }

        private static long KontoX(DataRow row)
        {
            return row.IsNull("konto_x") ? 0 : Convert.ToInt64(row["konto_x"]);
        }

        private static long ParentX(DataRow row)
        {
            return !row.Table.Columns.Contains("konto_x_nad") || row.IsNull("konto_x_nad") ? 0 : Convert.ToInt64(row["konto_x_nad"]);
        }
    }
}
