/*
 * Payment type from the SQL layer, exposed through IiD. Parse wraps each base row read from a
 * DataTable.
 */
using System.Collections.Generic;
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Classes
{
    public class Platnosc : PlatnoscTyp, IiD
    {
        public Platnosc(PlatnoscTyp sam) : base(sam)
        {}

        public static List<Platnosc> Parse(DataTable table)
        {
            List<Platnosc> lst = new List<Platnosc>();

            foreach (PlatnoscTyp up in PlatnoscTyp.Parse(table.CreateDataReader()))
            {
                lst.Add(new Platnosc(up));
            }
            return lst;
        }


        /// <summary>
        /// Maps to Platnosc_typ_id in both directions, so setting ID changes the payment type id.
        /// </summary>
        public long ID
        {
            get
            {
                return Platnosc_typ_id;
            }
            set
            {
                Platnosc_typ_id = value;
            }
        }
    }
}
