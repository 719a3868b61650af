/*
 * Compares two values as 64-bit integers when both are non-null and parse as Int64, and otherwise
 * falls back to the default object comparison. Either result is negated when the sort order is
 * Descending.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Kontrahenci
{
    public partial class frm_kontrahent_lista : FormList, SysRunInterface, ISysRunEdiFolder, miroTra.Classes.IObiektAtr
    {
        private class KontoComparrer : System.Collections.Generic.IComparer<object>
        {
            private SortOrder _sortOrder;

            public KontoComparrer(SortOrder sortOrder)
            {
                _sortOrder = sortOrder;
            }

            public int Compare(object x, object y)
            {
                Int64 x_val;
                Int64 y_val;
                // Numeric parsing puts "9" before "10", which text comparison would reverse. Mixed
                // or non-numeric pairs use the fallback, where null sorts before any value.
                if (x != null && y != null && Int64.TryParse(x.ToString(), out x_val) && Int64.TryParse(y.ToString(), out y_val))
                {
                    return System.Collections.Generic.Comparer<Int64>.Default.Compare(x_val, y_val) * (_sortOrder == SortOrder.Descending ? -1 : 1);
                }
                else
                {
                    return System.Collections.Generic.Comparer<object>.Default.Compare(x, y) * (_sortOrder == SortOrder.Descending ? -1 : 1);
                }
            }
        }
    }
}
