/*
 * Reads and writes one user's row in dbo.ParametryUsr, keyed by usr_id. Get fills a new instance
 * from the first matching row, and Update saves only kalkulator_cen_kolor for the instance's
 * Usr_id inside the caller's transaction.
 */
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Obiekty przechowujący parametry użytkownika
    /// </summary>
    public class ParametryUsr
    {
        private long _usr_id;
        private string _kalkulator_cen_kolor;
        private bool _czy_pit_real;

        public long Usr_id
        {
            get { return this._usr_id; }
        }
        public string Kalkulator_cen_kolor
        {
            get { return this._kalkulator_cen_kolor; }
        }
        public bool Czy_pit_real
        {
            get { return this._czy_pit_real; }
        }
        /// <summary>
        /// Czy_testowy, Czy_podpis, Czy_admin and Czy_wysylka return true for every instance; no
        /// field or column backs them.
        /// </summary>
        public bool Czy_testowy
        {
            get { return true; }
        }
        public bool Czy_podpis
        {
            get { return true; }
        }
        public bool Czy_admin
        {
            get { return true; }
        }
        public bool Czy_wysylka
        {
            get { return true; }
        }

        /// <summary>
        /// Used by Get, which then sets the private fields directly.
        /// </summary>
        private ParametryUsr()
        {
        }

        public ParametryUsr(long usr_id, string kalkulator_cen_kolor)
        {
            this._usr_id = usr_id;
            this._kalkulator_cen_kolor = kalkulator_cen_kolor;
        }

        /// <summary>
        /// Zapis parametrów w tabeli ParametryUsr
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja, ParametryUsr parametr)
        {
            using (SqlCommand cmm = connection.CreateCommand())
            {
                // The WHERE clause limits the write to this user's row. If no row has that usr_id,
                // nothing changes and no error is raised.
                cmm.CommandText = @"
UPDATE dbo.ParametryUsr
SET 
    kalkulator_cen_kolor = @kalkulator_cen_kolor
WHERE usr_id = @usr_id";
                cmm.Transaction = transakcja;
                cmm.Parameters.AddWithValue("@kalkulator_cen_kolor", parametr.Kalkulator_cen_kolor);
                cmm.Parameters.AddWithValue("@usr_id", parametr.Usr_id);
                cmm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Pobranie parametrów z ParametryUsr
        /// </summary>
        public static ParametryUsr Get(RalberiaSQLConnection connection, long usr_id)
        {
            // If no row matches, this instance is returned as it is, with Usr_id 0 and a null
            // Kalkulator_cen_kolor.
            ParametryUsr p = new ParametryUsr();
            using (SqlCommand cmm = connection.CreateCommand())
            {
                cmm.CommandText = @"SELECT * FROM dbo.ParametryUsr WHERE usr_id = @usr_id";
                cmm.Parameters.AddWithValue("@usr_id", usr_id);
                using (SqlDataReader rdr = cmm.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        p._usr_id = (long)rdr["usr_id"];
                        // ToString turns a NULL column (DBNull) into an empty string instead of
                        // throwing.
                        p._kalkulator_cen_kolor = rdr["kalkulator_cen_kolor"].ToString();
                    }
                    rdr.Close();
                }
            }
            return p;
        }
    }
}
