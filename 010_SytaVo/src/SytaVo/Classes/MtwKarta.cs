/*
 * Card record from the SQL layer, exposed through IiD with its card id. Parse wraps each base row
 * read from a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Classes
{
    public class MtwKarta : SytaVo.SQL.MtwKarta, IiD
    {
        public MtwKarta(long karta_id, string nazwa) : base(karta_id, nazwa)
        {}
        public MtwKarta(SytaVo.SQL.MtwKarta karta) : base(karta)
        { }
        public static List<MtwKarta> Parse(DataTable table)
        {
            List<MtwKarta> lst = new List<MtwKarta>();

            foreach (SytaVo.SQL.MtwKarta up in SytaVo.SQL.MtwKarta.Parse(table.CreateDataReader()))
            {
                lst.Add(new MtwKarta(up));
            }
            return lst;
        }

        #region IiD Members

        /// <summary>
        /// Reads and writes Karta_id, so setting ID changes the card id.
        /// </summary>
        public long ID { get { return Karta_id; } set { Karta_id = value; } }

        #endregion
    }
}
