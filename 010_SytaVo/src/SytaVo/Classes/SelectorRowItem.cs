/*
 * Wraps DataRows as list items, taking the id from column 0 and the text from column 1.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SytaVo.Classes
{
    #region SelectorRowItem
    public class SelectorRowItem : IiD
    {
        public DataRow Row { get; private set; }

        public String Text { get { return Row[1].ToString(); } }

        public SelectorRowItem(DataRow row)
        {
            Row = row;
        }

        public static List<SelectorRowItem> Parse(DataTable dt)
        {
            List<SelectorRowItem> list = new List<SelectorRowItem>();
            foreach (DataRow row in dt.Rows) list.Add(new SelectorRowItem(row));

            return list;
        }


        public long ID
        {
            get { return Convert.ToInt64(Row[0]); }
            // Assignments are ignored; the id always comes from column 0, and a DBNull there makes
            // the getter throw InvalidCastException.
            set { }
        }
    }
    #endregion SelectorRowItem
}
