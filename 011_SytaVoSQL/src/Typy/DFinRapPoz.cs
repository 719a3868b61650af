/*
 * Reads the rows of a data reader into a list of Poz report lines. Columns are matched by name, so
 * the order of columns in the reader does not matter.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// The lines of a financial report as pFinRapXMLExport returns them (its second table), read by
    /// the report list's export.
    /// </summary>
    public class DFinRapPoz
    {
        public class Poz
        {
            public long Finrap_poz_id { get; set; }
            public long Finrap_poz_id_nad { get; set; }
            public string Nazwa { get; set; }
            public short Czy_znak { get; set; }
            public decimal Wartosc_bo { get; set; }
            public decimal Wartosc { get; set; }
            public short Grupa_id { get; set; }
            public short Poziom { get; set; }
            public short Sort { get; set; }

            /// <summary>Columns are matched by name; a missing column or NULL gives the default.</summary>
            public static List<Poz> Parse(IDataReader reader)
            {
                // Maps each column name to its ordinal. Names compare case-sensitively, and if two
                // columns share a name, the later ordinal wins.
                Dictionary<string, int> kol = new Dictionary<string, int>();
                for (int i = 0; i < reader.FieldCount; i++)
                    kol[reader.GetName(i)] = i;
                // Returns null for a column the reader lacks and for a NULL value, so each ??
                // below supplies 0 or "" instead. For example, a reader with no sort column gives
                // Sort 0 on every line.
                Func<string, object> v = n => kol.ContainsKey(n) && !reader.IsDBNull(kol[n]) ? reader[kol[n]] : null;
                List<Poz> ret = new List<Poz>();
                // Reads to the end of the current result set; an empty result set gives an empty
                // list.
                while (reader.Read())
                    ret.Add(new Poz
                    {
                        Finrap_poz_id = Convert.ToInt64(v("finrap_poz_id") ?? 0L),
                        Finrap_poz_id_nad = Convert.ToInt64(v("finrap_poz_id_nad") ?? 0L),
                        Nazwa = Convert.ToString(v("nazwa") ?? ""),
                        Czy_znak = Convert.ToInt16(v("czy_znak") ?? 0),
                        Wartosc_bo = Convert.ToDecimal(v("wartosc_bo") ?? 0m),
                        Wartosc = Convert.ToDecimal(v("wartosc") ?? 0m),
                        Grupa_id = Convert.ToInt16(v("grupa_id") ?? 0),
                        Poziom = Convert.ToInt16(v("poziom") ?? 0),
                        Sort = Convert.ToInt16(v("sort") ?? 0)
                    });
                return ret;
            }
        }
    }
}
