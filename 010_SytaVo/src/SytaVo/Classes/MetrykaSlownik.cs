/*
 * Builds dictionary entries from query tables by pairing each SlownikPoz parsed from a table with
 * that table's row at the same position.
 */
using System.Collections.Generic;
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Classes
{
    /// <summary>
    /// An entry of a dictionary of the document's metrics: the dictionary's name and the entry
    /// (SlownikPoz). Its id is the entry's slownik_uid.
    /// </summary>
    public class MetrykaSlownik : IiD
    {
        public string Slownik { get; set; }
        public SlownikPoz SlownikPoz { get; set; }

        /// <summary>
        /// ID is read from SlownikPoz, so SlownikPoz must be set first, and setting ID has no
        /// effect.
        /// </summary>
        public long ID
        {
            get { return SlownikPoz.Slownik_uid; }
            set { }
        }

        /// <summary>
        /// The pairing assumes SlownikPoz.Parse returns one entry per row in row order. When the
        /// slownik column is missing, the name is "".
        /// </summary>
        public static List<MetrykaSlownik> Parse(DataTable table)
        {
            List<MetrykaSlownik> lista = new List<MetrykaSlownik>();
            List<SlownikPoz> pozycje = SlownikPoz.Parse(table.CreateDataReader());
            for (int i = 0; i < pozycje.Count; i++)
                lista.Add(new MetrykaSlownik
                {
                    Slownik = table.Columns.Contains("slownik") ? table.Rows[i]["slownik"].ToString() : "",
                    SlownikPoz = pozycje[i]
                });
            return lista;
        }

        public static List<MetrykaSlownik> Parse(DataSet ds)
        {
            List<MetrykaSlownik> lista = new List<MetrykaSlownik>();
            // The entries from all tables are concatenated in table order.
            foreach (DataTable t in ds.Tables)
                lista.AddRange(Parse(t));
            return lista;
        }
    }
}
