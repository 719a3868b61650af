/*
 * Turns rows of the tax office list into UrzadSkarbowy objects.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SytaVo.Classes
{
    /// <summary>
    /// A tax office as its picker lists it (rows of USkarbowy.pUSkarbowy_lst).
    /// </summary>
    public class UrzadSkarbowy : IiD
    {
        public long ID { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }

        public static List<UrzadSkarbowy> Parse(DataTable table)
        {
            List<UrzadSkarbowy> lista = new List<UrzadSkarbowy>();
            // uskarbowy_id is required and Convert.ToInt64 throws on DBNull. symbol and nazwa fall
            // back to "" when their columns are missing.
            foreach (DataRow r in table.Rows)
                lista.Add(new UrzadSkarbowy
                {
                    ID = Convert.ToInt64(r["uskarbowy_id"]),
                    Symbol = Pojazd.Tekst(r, "symbol"),
                    Nazwa = Pojazd.Tekst(r, "nazwa")
                });
            return lista;
        }
    }
}
