/*
 * A text box that turns its text into an ADO.NET filter expression on one data column and raises
 * FilterChange whenever that expression changes. The expression is rebuilt after every key
 * release, every Text assignment and every change of DataColumn or DataGridViewColumn. Typ picks
 * between a prefix match on the whole text and a contains-match on each space-separated word. The
 * panel positions the box through SetDisplayRectangle and reads Filter and ControlText.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ZenriBex.GridFiltr
{
    [DefaultEvent("FilterChange")]
    public class GridFiltrTextBox : TextBox, IGridFiltrControl, IDisposable
    {
        /// <summary>
        /// Current expression; it is empty when the text is empty.
        /// </summary>
        private string _filter = "";

        private string _dataColumn;

        [Category("CatWindowStyle")]
        [Description("Pobiera nazwę kolumny po której będzie filtrowane.")]
        [DefaultValue(null)]
        public string DataColumn
        {
            get { return _dataColumn; }
            set
            {
                // Assigning the same name skips recomputing.
                if (_dataColumn != value)
                {
                    _dataColumn = value;
                    prepareFilter();
                }
            }
        }
        private DataGridViewColumn _dataGridViewColumn;
        /// <summary>
        /// Grid gdzie ma nastąpić filtrowanie.
        /// </summary>
        [Category("CatWindowStyle")]
        [Description("Kolumny DataGridView której doryczy filtrowanie.")]
        [Localizable(false)]
        [DefaultValue(null)]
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
                        // Copies the name directly rather than through the DataColumn setter, so
                        // the expression is recomputed only once below.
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

        /// <summary>
        /// Stored only; no code here reads it.
        /// </summary>
        private bool _aktFiltr=true;
        [DefaultValue(true)]
        public bool AktFiltr
        {
            get { return _aktFiltr; }
            set { _aktFiltr = value; }
        }

        /// <summary>
        /// Read by prepareFilter; a change takes effect only at the next recompute.
        /// </summary>
        private FiltrTyp _typ = FiltrTyp.txt;
        [DefaultValue(FiltrTyp.txt)]
        public FiltrTyp Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }

        public string Filter
        {
            get { return _filter; }
        }

        public string ControlText
        {
            get { return Text; }
        }

        public void SetDisplayedValue(object value)
        {
            // Only strings are accepted; setting Text recomputes the expression right away.
            if (value is string)
                Text = (string)value;
            else
                throw new InvalidCastException("Oczekiwano typu '" + typeof(string).Name + "'");
        }

        public enum FiltrTyp
        {
            data, txt, TXTBegin, wartoscDec2
        }

        private string _wyswietlane = "";
        public string Wyswietlane
        {
            get { return _wyswietlane; }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Unlike a plain TextBox, assigning Text here also rebuilds the expression at
                // once.
                base.Text = value; prepareFilter();
            }
        }

        #region Events
        public event EventHandler FilterChange;

        #endregion

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Keeps Filter in step with typing; an unchanged result raises no event.
            prepareFilter();
        }

        private void prepareFilter()
        {
            string filtr = "";
            if (!String.IsNullOrEmpty(Text))
            {
                if (_typ == FiltrTyp.TXTBegin)
                {
                    // Prefix match: "ab" gives CONVERT([Col], System.String) LIKE 'ab%'. Quotes
                    // are doubled and [, * and % are bracketed so they match literally.
                    filtr += "CONVERT(" + getDataColumnText() + ", System.String) LIKE '" + Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'";
                }
                else
                {
                    // Text "ab cd" on column Name gives CONVERT([Name], System.String) LIKE '%ab%'
                    // AND CONVERT([Name], System.String) LIKE '%cd%', with the same escaping as
                    // the prefix branch.
                    foreach (string txt in Text.Split(' '))
                    {
                        if (!String.IsNullOrEmpty(filtr))
                        {
                            filtr += " AND ";
                        }
                        filtr += "CONVERT(" + getDataColumnText() + ", System.String) LIKE '%" + txt.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'";
                    }
                }
            }
            // Line breaks are stripped from the whole expression.
            filtr = filtr.Replace(Environment.NewLine, "");
            // The event fires only when the expression actually differs from the previous one.
            if (_filter != filtr)
            {
                _filter = filtr;
                OnFilterChange(_filter);
            }
            _wyswietlane = Text;
        }

        private string getDataColumnText()
        {
            // Names that already contain [, ] or + are used as written; otherwise "Name" becomes
            // "[Name]", and an empty name stays empty.
            if (String.IsNullOrEmpty(_dataColumn) || _dataColumn.Contains("[") || _dataColumn.Contains("]") || _dataColumn.Contains("+")) return _dataColumn;
            return "[" + _dataColumn + "]";
        }

        /// <summary>
        /// Metoda pomaga w skleceniu Filtra do jednego stringa
        /// </summary>
        /// <param name="filtr"></param>
        /// <returns></returns>
        public static string ComputeFilter(params IGridFiltrControl[] filtr)
        {
            string result = "";

            foreach (IGridFiltrControl f in filtr)
            {
                if (!string.IsNullOrEmpty(f.Filter))
                    result += " AND " + f.Filter;
            }

            // Cutting four characters from the leading " AND " leaves one space, so filters "a"
            // and "b" give " a AND b".
            if (!string.IsNullOrEmpty(result))
                result = result.Remove(0, 4);

            return result;
        }

        protected virtual void OnFilterChange(string filter)
        {
            if (FilterChange != null)
            {
                FilterChange(this, new FilterChangeEventArgs(filter));
            }
        }

        public void SetDisplayRectangle(System.Drawing.Rectangle rectangle)
        {
            Location = rectangle.Location;
            Size = rectangle.Size;
            // Widths of 2 or less hide the box; the panel adds 1 to the column width, so a column
            // scrolled out of view, with width 0, yields 1 and is hidden.
            Visible = rectangle.Width > 2;
        }

        public override string ToString()
        {
            // Prefixes the base TextBox description with the bracketed column text.
            return getDataColumnText() + ": " + base.ToString();
        }
    }
}
