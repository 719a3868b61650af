/*
 * Turns the typed text into a filter expression in ADO.NET DataColumn expression syntax for one
 * column. The expression is rebuilt on key release, on any Text assignment and on a column change,
 * and FilterChange is raised only when the result differs from the previous string. ComputeFilter
 * joins the filters of several such controls with AND, and SetDisplayRectangle lets a caller place
 * the box over a given area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using ZenriBex;

namespace SytaVo.Controls
{
    /// <summary>
    /// Kontrolka Filtrowania
    /// </summary>
    [DefaultEvent("FilterChange")]
    public class GridFiltrTextBox : TextBox, IGridFiltrControl
    {
        #region Właściwości
        /// <summary>
        /// Pobiera nazwę kolumny po której będzie filtrowane.
        /// </summary>
        [Description("Pobiera nazwę kolumny po której będzie filtrowane."), Category("CatWindowStyle"), DefaultValue((string)null)]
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
            }
        }
        string _dataColumn;

        /// <summary>
        /// Kolumny DataGridView której doryczy filtrowanie.
        /// </summary>
        [Description("Kolumny DataGridView której doryczy filtrowanie."), Category("CatWindowStyle"), Localizable(false), DefaultValue((string)null)]
        public DataGridViewColumn DataGridViewColumn
        {
            get { return _dataGridViewColumn; }
            set
            {
                // Assigning a grid column overwrites the column name with its DataPropertyName, or
                // with an empty string for null. This goes through the field, so the filter is
                // rebuilt only once, below.
                if (_dataGridViewColumn != value)
                {
                    _dataGridViewColumn = value;

                    if (_dataGridViewColumn != null)
                    {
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
        DataGridViewColumn _dataGridViewColumn;

        /// <summary>
        /// Określa czy filtr jest wykorzystywany
        /// </summary>
        [DefaultValue(true)]
        public  bool AktFiltr
        {
            get { return _aktFiltr; }
            set
            {
                _aktFiltr = value;
            }
        }
        private bool _aktFiltr = true;
        
        private FiltrTyp _typ = FiltrTyp.txt;
        /// <summary>
        /// Only TXTBegin changes how prepareFilter builds the expression; every other value takes
        /// the word-by-word path. Changing it does not rebuild the filter until the next key
        /// release, Text assignment or column change.
        /// </summary>
        [DefaultValue(FiltrTyp.txt)]
        public FiltrTyp Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }


        /// <summary>
        /// Wygenerowany filtr
        /// </summary>
        public string Filter
        {
            get { return _filter; }
        }

        /// <summary>
        /// Wartość wyświetlana w komponencie
        /// </summary>
        public string ControlText
        {
            get { return this.Text; }
        }

        /// <summary>
        /// Ustawia wartość wyświetlaną
        /// </summary>
        public void SetDisplayedValue(object value)
        {
            // A null value fails the string test too, so it throws like any other non-string.
            if (value is string)
            {
                this.Text = (string)value;
            }
            else
            {
                throw new InvalidCastException("Oczekiwano typu '" + typeof(string).Name + "'");
            }
        }

        string _wyswietlane = "";
        /// <summary>
        /// Właściwośc wyświetlanego tekstu w filtrze
        /// </summary>
        public string Wyswietlane
        {
            get { return _wyswietlane; }
        }
        #endregion

        #region Extended propeties
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                prepareFilter();
            }
        }
        #endregion

        #region Zdarzenia
        public event EventHandler FilterChange;
        #endregion

        #region Zdarzenia klasy nadrzędnej
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Runs after every key release, including arrow keys; those leave the expression
            // unchanged, so no FilterChange is raised.
            prepareFilter();
        }
        #endregion

        #region Methody
        private void prepareFilter()
        {
            string filter = "";
            if (!string.IsNullOrEmpty(this.Text))
            {
                if (_typ == FiltrTyp.TXTBegin)
                {
                    // TXTBegin is a prefix match. Quotes are doubled and [, * and % are bracketed so the
                    // typed value is matched literally. Example: "O'B" gives LIKE 'O''B%'.
                    filter += "CONVERT(" + getDataColumnText() + ", System.String) LIKE '" + this.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'";
                }
                else
                {
                    //podział filtra na spacje
                    foreach (string s in this.Text.Split(' '))
                    {
                        // Each space-separated word must appear somewhere in the column text. With
                        // column Nazwa and text "jan kow" the result is CONVERT([Nazwa],
                        // System.String) LIKE '%jan%' AND CONVERT([Nazwa], System.String) LIKE
                        // '%kow%'. Two spaces in a row give an empty word and a LIKE '%%' term.
                        if (!string.IsNullOrEmpty(filter))
                        {
                            filter += " AND ";
                        }
                        filter += "CONVERT(" + getDataColumnText() + ", System.String) LIKE '%" + s.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'";
                    }
                }
            }
            // Strips line breaks from the finished expression, such as those in pasted multi-line
            // text.
            filter = filter.Replace(Environment.NewLine, "");

            if (_filter != filter)
            {
                _filter = filter;
                OnFilterChange(_filter);
            }
            // Wyswietlane is refreshed even when the expression is unchanged.
            _wyswietlane = Text;
        }

        /// <summary>
        /// Test i ewentualne ujęcie nazwy w nawiasy
        /// </summary>
        /// <returns></returns>
        private string getDataColumnText()
        {
            // Bracketing keeps names with spaces valid: "Data wyst" becomes [Data wyst]. Names
            // that are empty, or already contain brackets or a plus sign, are passed as written,
            // so a caller may supply an expression such as [A]+[B].
            return (string.IsNullOrEmpty(_dataColumn) ||
                _dataColumn.Contains("[") || _dataColumn.Contains("]") || _dataColumn.Contains("+"))
                ? _dataColumn : "[" + _dataColumn + "]";

        }
        string _filter = "";
        /// <summary>
        /// Metoda łączy filtry i zwraca filtr końcowy
        /// </summary>
        /// <param name="filtr"></param>
        /// <returns></returns>
        public static string ComputeFilter(params IGridFiltrControl[] filtr)
        {
            // Every non-empty filter is prefixed with " AND ", then the first four characters are
            // removed. For example, "A" and "B" give " AND A AND B" and then " A AND B", with a
            // leading space left in place. With no filters, or only empty ones, the result is an
            // empty string.
            string Filter = "";
            //Składanie filtra
            foreach (IGridFiltrControl filt in filtr)
            {
                if (!string.IsNullOrEmpty(filt.Filter))
                {
                    Filter += " AND " + filt.Filter;
                }
            }
            //Kasowanie ' AND '
            if (!string.IsNullOrEmpty(Filter))
            {
                Filter = Filter.Remove(0, 4);
            }

            return Filter;
        }
        #endregion

        #region Eventy
        /// <summary>
        /// Zasygnalizowanie zmiany filtru
        /// </summary>
        protected virtual void OnFilterChange(string filter)
        {
            if (FilterChange != null)
            {
                FilterChange(this, new FilterChangeEventArgs(filter));
            }
        }

        public void SetDisplayRectangle(Rectangle rectangle)
        {
            Location = rectangle.Location;
            Size = rectangle.Size;
            // A width of 2 pixels or less hides the box instead of drawing a sliver.
            Visible = rectangle.Width > 2;
        }
        #endregion

        public enum FiltrTyp
        {
            data,
            txt,
            TXTBegin,
            wartoscDec2
        }

        public override string ToString()
        {
            // Prefixes the bracketed column name, for example "[Nazwa]: ", to the base text box
            // description.
            return getDataColumnText() + ": " + base.ToString();
        }
    }
}
