/*
 * Describes a record with two ids, name texts, an account text and an active flag, and wraps the
 * pSlownik, pSlownik_del and pSlownik_lst stored procedures. The write and delete wrappers let the
 * procedure fill @blad and @info and return them through ref arguments; pSlownik also returns the
 * id the procedure leaves. pSlownik_lst fills a DataTable for one slownik_id. Parse maps any
 * reader whose column names match onto new Slownik objects, with defaults for absent or NULL
 * columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    /// <summary>
    /// Słownik
    /// </summary>
    public class Slownik
    {
        #region Pola (_slownik_id, _slownik_poz_id, _slownik, _nazwa, _konto, _czy_aktywny)

        /// <summary>
        /// Pola: slownik_id, slownik_poz_id (czyli id obiektu), slownik, nazwa, konto, czy_aktywny 
        /// </summary>
        private long _slownik_id;
        private long _slownik_poz_id;
        private string _slownik;
        private string _nazwa;
        private string _konto;
        private bool _czy_aktywny;

        #endregion

        /// <summary>
        /// * [long]
        /// </summary>
        public long Slownik_id
        {
            get { return _slownik_id; }
            set { _slownik_id = value; }
        }

        public long Slownik_poz_id
        {
            get { return _slownik_poz_id; }
            set { _slownik_poz_id = value; }
        }

        /// <summary>
        /// The trailing underscore keeps the property name apart from the class name Slownik, which
        /// C# does not allow for a member.
        /// </summary>
        public string Slownik_
        {
            get { return _slownik; }
            set { _slownik = value; }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        public string Konto
        {
            get { return _konto; }
            set { _konto = value; }
        }

        /// <summary>
        /// Czy aktywny
        /// </summary>
        public bool Czy_aktywny
        {
            get { return _czy_aktywny; }
            set { _czy_aktywny = value; }
        }

        /// <summary>
        /// Private and empty so Parse can build instances and then write the fields directly.
        /// </summary>
        private Slownik()
        {
        }

        public Slownik(Slownik slownik)
        {
            // Copies all six fields; strings are immutable, so the copy shares no changeable state
            // with the source. A null argument throws NullReferenceException here.
            _slownik_id = slownik._slownik_id;
            _slownik_poz_id = slownik._slownik_poz_id;
            _slownik = slownik._slownik;
            _nazwa = slownik._nazwa;
            _konto = slownik._konto;
            _czy_aktywny = slownik._czy_aktywny;;
        }

        /// <summary>
        /// Tworzy nowy obiekt Slownik
        /// </summary>
        /// <param name="slownik_id">Slownik ID</param>
        /// <param name="slownik">Slownik</param>
        /// <param name="nazwa">Nazwa</param>
        /// <param name="czy_aktywny">Czy aktywny</param>
        public Slownik(long slownik_id, long slownik_poz_id, string slownik, string nazwa, string konto, bool czy_aktywny)
        {
            _slownik_id = slownik_id;
            _slownik_poz_id = slownik_poz_id;
            _slownik = slownik;
            _nazwa = nazwa;
            _konto = konto;
            _czy_aktywny = czy_aktywny;
        }

        #region Metody (pSlownik + pSlownik_del + pSlownik_lst)

        public static void pSlownik(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
           ref long slownik_id, string nazwa, bool czy_sql, string sqlexe, long obiekt_id, ref short blad, ref string info)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pSlownik";
                Komenda.Transaction = transakcja;
                // AddWithValue on a long makes a bigint parameter, and InputOutput both sends it
                // and reads it back.
                Komenda.Parameters.AddWithValue("@slownik_id", slownik_id).Direction = ParameterDirection.InputOutput;
                Komenda.Parameters.AddWithValue("@nazwa", nazwa);
                Komenda.Parameters.AddWithValue("@czy_sql", czy_sql);
                // A null nazwa or sqlexe leaves the parameter value null, which SQL Server treats
                // as not supplied, so the call fails unless the procedure declares a default.
                Komenda.Parameters.AddWithValue("@sqlexe", sqlexe);
                Komenda.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                Komenda.Parameters.Add("@blad", SqlDbType.SmallInt);
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 250);
                Komenda.Parameters["@blad"].Direction = ParameterDirection.Output;
                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader Reader = Komenda.ExecuteReader())
                {
                    // Output parameters are filled only once the reader is closed, so Read and
                    // Close must come before the three reads below; earlier reads would not see
                    // the procedure's values.
                    Reader.Read();
                    Reader.Close();
                }
                slownik_id = (long)Komenda.Parameters["@slownik_id"].Value;
                // Each cast needs its output set: a NULL @slownik_id, @blad or @info arrives as
                // DBNull and throws InvalidCastException.
                blad = (short)Komenda.Parameters["@blad"].Value;
                info = (string)Komenda.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Sends tryb, slownik_id, nazwa, usr_id and usr_del as given. Here slownik_id is input
        /// only, and the outcome comes back only through blad and info.
        /// </summary>
        public static void pSlownik_del(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long slownik_id, string nazwa, long usr_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pSlownik_del";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.AddWithValue("@tryb", tryb);
                Komenda.Parameters.AddWithValue("@slownik_id", slownik_id);
                Komenda.Parameters.AddWithValue("@nazwa", nazwa);
                Komenda.Parameters.AddWithValue("@usr_id", usr_id);
                Komenda.Parameters.AddWithValue("@usr_del", usr_del);
                Komenda.Parameters.Add("@blad", SqlDbType.SmallInt);
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 250);
                Komenda.Parameters["@blad"].Direction = ParameterDirection.Output;
                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;
                // As in pSlownik, the reader is closed before the outputs are read.
                using (SqlDataReader Reader = Komenda.ExecuteReader())
                {
                    Reader.Read();
                    Reader.Close();
                }
                blad = (short)Komenda.Parameters["@blad"].Value;
                info = (string)Komenda.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the rows of pSlownik_lst for one slownik_id, or an empty table; it reads no blad
        /// or info.
        /// </summary>
        public static DataTable pSlownik_lst(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long slownik_id)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pSlownik_lst";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.AddWithValue("@slownik_id", slownik_id);

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(ret_tbl);
                }
            }

            return ret_tbl;
        }

        #endregion

        /// <summary>
        /// Parse
        /// </summary>
        /// <param name="reader">IDataReader</param>
        public static List<Slownik> Parse(IDataReader reader)
        {
            List<Slownik> list = new List<Slownik>();

            // -1 marks an absent column, and that field then falls back to 0, "" or false.
            int iSlownik_id = -1;
            int iSlownik_poz_id = -1;
            int iSlownik = -1;
            int iNazwa = -1;
            int iKonto = -1;
            int iCzy_aktywny = -1;


            // Column names are matched exactly against schema position 0, and the ordinal is taken
            // from position 1.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "slownik_id":
                        iSlownik_id = (int)row[1];
                        break;

                    case "slownik_poz_id":
                        iSlownik_poz_id = (int)row[1];
                        break;

                    case "slownik":
                        iSlownik = (int)row[1];
                        break;

                    case "nazwa":
                        iNazwa = (int)row[1];
                        break;

                    case "konto":
                        iKonto = (int)row[1];
                        break;

                    case "czy_aktywny":
                        iCzy_aktywny = (int)row[1];
                        break;
                } // switch (row[0].ToString())
            } // foreach (DataRow row in reader.GetSchemaTable().Rows)

            while (reader.Read())
            {
                // Example: a row with slownik_id 5, nazwa NULL and no konto column gives
                // _slownik_id 5, _nazwa "" and _konto "".
                Slownik dt = new Slownik();

                // The ids must come back as bigint, because unboxing an int to long throws;
                // czy_aktywny must be bit.
                dt._slownik_id = iSlownik_id < 0 || reader.IsDBNull(iSlownik_id) ? 0 : (long)reader[iSlownik_id];
                dt._slownik_poz_id = iSlownik_poz_id < 0 || reader.IsDBNull(iSlownik_poz_id) ? 0 : (long)reader[iSlownik_poz_id];
                dt._slownik = iSlownik < 0 || reader.IsDBNull(iSlownik) ? "" : (string)reader[iSlownik];
                dt._nazwa = iNazwa < 0 || reader.IsDBNull(iNazwa) ? "" : (string)reader[iNazwa];
                dt._konto = iKonto < 0 || reader.IsDBNull(iKonto) ? "" : (string)reader[iKonto];
                dt._czy_aktywny = iCzy_aktywny < 0 || reader.IsDBNull(iCzy_aktywny) ? false : (bool)reader[iCzy_aktywny];

                list.Add(dt);
            }

            return list;
        }
    }
}
