/*
 * Wraps the personnel Pracownik parsed from a table so the employee combo can handle it through
 * IiD.
 */
using System.Collections.Generic;
using System.Data;

namespace SytaVo.Classes
{
    /// <summary>
    /// An employee as the employee combo holds it.
    /// </summary>
    public class Pracownik : SytaVo.SQL.Personel.Pracownik, IiD
    {
        public Pracownik(SytaVo.SQL.Personel.Pracownik pracownik)
            : base(pracownik)
        {
        }

        /// <summary>
        /// ID reads and writes Pracownik_id.
        /// </summary>
        public long ID
        {
            get { return Pracownik_id; }
            set { Pracownik_id = value; }
        }

        public static List<Pracownik> Parse(DataTable table)
        {
            List<Pracownik> lista = new List<Pracownik>();
            // The rows are read through a DataReader by the base class's Parse, and each result is
            // wrapped.
            foreach (SytaVo.SQL.Personel.Pracownik p in SytaVo.SQL.Personel.Pracownik.Parse(table.CreateDataReader()))
                lista.Add(new Pracownik(p));
            return lista;
        }
    }
}
