/*
 * Compares two grid or data rows by the first column in the array, used when sorting the grid's
 * data source before grouping. DataRowView items are unwrapped to DataRow and read through the
 * column's DataPropertyName, while RalberiaGridRow items are read from that column's cell. Values
 * compare as culture-sensitive strings, so "10" sorts before "9", and Descending reverses the
 * sign. If either value is null the pair counts as equal, and an empty column array makes every
 * comparison return 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Windows.Forms;

namespace ZenriBex
{

	internal class RalberiaGridRowComparer :  IComparer
	{
        

        private ListSortDirection direction;
        private DataGridViewColumn[] columns;
        public RalberiaGridRowComparer(DataGridViewColumn[] columns, 
            ListSortDirection direction)
        {
            this.columns = columns;
            this.direction = direction;
        }

		#region IComparer Members

		public int Compare(object x, object y)
        {
            if (columns.Length < 1)
            {
                return 1;
            }

            object value1 = null;
            object value2 = null;

            if (x is DataRowView && y is DataRowView)
            {
                x = ((DataRowView)x).Row;
                y = ((DataRowView)y).Row;
            }

            if (x is DataRow && y is DataRow)
            {
                string pname = "";
                if (columns[0] != null)
                {
                    pname = columns[0].DataPropertyName;
                }
                if (!string.IsNullOrEmpty(pname))
                {
                    DataRow datarow = (DataRow)x;
                    // The table must contain the property, otherwise Columns[pname] is null and
                    // the lookup throws.
                    value1 = datarow.ItemArray[datarow.Table.Columns[pname].Ordinal];
                    datarow = (DataRow)y;
                    value2 = datarow.ItemArray[datarow.Table.Columns[pname].Ordinal];
                }
            }

            if (x is RalberiaGridRow)
            {
                value1 = ((RalberiaGridRow)x).Cells[columns[0].Index].Value;
            }
            if (y is RalberiaGridRow)
            {
                value2 = ((RalberiaGridRow)y).Cells[columns[0].Index].Value;
            }

            if (value1 != null && value2 != null)
            {
                return string.Compare(value1.ToString(), value2.ToString()) * (direction == ListSortDirection.Ascending ? 1 : -1);
            }
            return 0;
        }

		#endregion
	}
}
