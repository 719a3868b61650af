using System;
using System.Collections.Generic;
using System.Data;
using SytaVo.SQL.Typy;

namespace SytaVo.Classes
{
    /// <summary>
    /// A batch of a product on a document line: the warehouse, batch, quantity and price that the
    /// line takes from it.
    /// </summary>
    public class Partia : DDokPozP.Poz, ICloneable
    {
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// One batch per row of the table (columns as in DDokPozP.Poz.Parse).
        /// </summary>
        public static List<Partia> Parse(DataTable table)
        {
            List<Partia> partie = new List<Partia>();
            foreach (DDokPozP.Poz poz in DDokPozP.Poz.Parse(table.CreateDataReader()))
                partie.Add(new Partia
                {
                    Partia_id = poz.Partia_id,
                    Towar_id = poz.Towar_id,
                    Towar = poz.Towar,
                    Magazyn_id = poz.Magazyn_id,
                    Magazyn = poz.Magazyn,
                    Ilosc = poz.Ilosc,
                    Cena = poz.Cena
                });
            return partie;
        }
    }
}
