/*
 * Turns rows of the vehicle picker's query into Pojazd objects.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SytaVo.Classes
{
    /// <summary>
    /// A vehicle as the vehicle picker lists it (rows of Sam.pSamPojazdWybor).
    /// </summary>
    public class Pojazd : IiD
    {
        public long ID { get; set; }
        public string Numer { get; set; }
        public string Marka { get; set; }
        public string Wlasnosc { get; set; }
        public string Komorka { get; set; }
        public string Dysponent { get; set; }

        public static List<Pojazd> Parse(DataTable table)
        {
            List<Pojazd> lista = new List<Pojazd>();
            // pojazd_id is required: a missing column or a DBNull value makes Convert.ToInt64
            // throw. The text columns are optional.
            foreach (DataRow r in table.Rows)
                lista.Add(new Pojazd
                {
                    ID = Convert.ToInt64(r["pojazd_id"]),
                    Numer = Tekst(r, "numer"),
                    Marka = Tekst(r, "marka"),
                    Wlasnosc = Tekst(r, "wlasnosc"),
                    Komorka = Tekst(r, "komorka"),
                    Dysponent = Tekst(r, "dysponent")
                });
            return lista;
        }

        /// <summary>
        /// Returns "" when the column is absent, and a DBNull value also becomes "" through
        /// ToString. UrzadSkarbowy reuses this helper.
        /// </summary>
        internal static string Tekst(DataRow r, string kolumna)
        {
            return r.Table.Columns.Contains(kolumna) ? r[kolumna].ToString() : "";
        }
    }
}
