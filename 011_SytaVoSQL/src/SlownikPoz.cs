/*
 * Describes an item with slownik_uid, slownik_id, slownik_poz_id and nazwa, and wraps the
 * pSlownikPoz, pSlownikPoz_del and pSlownikPoz_lst stored procedures. The write and delete
 * wrappers let the procedure fill @blad and @info and pass them back through ref arguments, and
 * pSlownikPoz also replaces the caller's slownik_poz_id. One pSlownikPoz_lst overload takes two
 * ids inside the caller's transaction; the other runs any SQL text it is given, without a
 * transaction. Parse maps reader columns by name onto new instances, with defaults for missing or
 * NULL columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    /// <summary>
    /// Słownik pozycji
    /// </summary>
    public class SlownikPoz
    {
        #region Pola (_slownik_uid, _slownik_id, _slownik_poz_id, _nazwa)

        private long _slownik_uid;
        private long _slownik_id;
        private long _slownik_poz_id;
        private string _nazwa;

        #endregion

        /// <summary>
        /// !pole strategiczne! - iniekcja bazodanowa
        /// </summary>
        public long Slownik_uid
        {
            get { return _slownik_uid; }
            set { _slownik_uid = value; }
        }
        /// <summary>
        /// pole strategiczne! - iniekcja bazodanowa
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

        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        #region Metody (pSlownikPoz + pSlownikPoz_del + pSlownikPoz_lst + pSlownikPoz_lst(zapytanie))

        /// <summary>
        /// slownik_poz_id goes in and comes back as the procedure sets it. blad and info are output
        /// only, and their incoming values are unused.
        /// </summary>
        public static void pSlownikPoz(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
           ref long slownik_poz_id, long slownik_id, string nazwa, string konto, bool czy_aktywny, ref short blad, ref string info)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pSlownikPoz";
                Komenda.Transaction = transakcja;
                // A long becomes a bigint InputOutput parameter; a NULL coming back makes the
                // (long) cast below throw.
                Komenda.Parameters.AddWithValue("@slownik_poz_id", slownik_poz_id).Direction = ParameterDirection.InputOutput;
                Komenda.Parameters.AddWithValue("@slownik_id", slownik_id);
                Komenda.Parameters.AddWithValue("@nazwa", nazwa);
                Komenda.Parameters.AddWithValue("@konto", konto);
                // konto and czy_aktywny are sent to the procedure only; SlownikPoz has no fields
                // for them, and Parse does not read them.
                Komenda.Parameters.AddWithValue("@czy_aktywny", czy_aktywny);
                Komenda.Parameters.Add("@blad", SqlDbType.SmallInt);
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 250);
                Komenda.Parameters["@blad"].Direction = ParameterDirection.Output;
                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;
                // Output parameters hold the procedure's values only after the reader is closed,
                // so this block must come before the reads below.
                using (SqlDataReader Reader = Komenda.ExecuteReader())
                {
                    Reader.Read();
                    Reader.Close();
                }
                slownik_poz_id = (long)Komenda.Parameters["@slownik_poz_id"].Value;
                blad = (short)Komenda.Parameters["@blad"].Value;
                info = (string)Komenda.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// slownik_poz_id is input only here; tryb, nazwa, usr_id and usr_del go through unchanged,
        /// and the outcome comes back only in blad and info.
        /// </summary>
        public static void pSlownikPoz_del(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long slownik_poz_id, string nazwa, long usr_id, string usr_del, ref short blad, ref string info)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pSlownikPoz_del";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.AddWithValue("@tryb", tryb);
                Komenda.Parameters.AddWithValue("@slownik_poz_id", slownik_poz_id);
                Komenda.Parameters.AddWithValue("@nazwa", nazwa);
                Komenda.Parameters.AddWithValue("@usr_id", usr_id);
                Komenda.Parameters.AddWithValue("@usr_del", usr_del);
                Komenda.Parameters.Add("@blad", SqlDbType.SmallInt);
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 250);
                Komenda.Parameters["@blad"].Direction = ParameterDirection.Output;
                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;
                // The reader is closed first so that @blad and @info are filled; a NULL in either
                // makes its cast throw.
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
        /// Returns the rows pSlownikPoz_lst gives for the two ids, or an empty table when none
        /// match.
        /// </summary>
        public static DataTable pSlownikPoz_lst(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long slownik_poz_id, long slownik_id)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pSlownikPoz_lst";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.AddWithValue("@slownik_poz_id", slownik_poz_id);
                Komenda.Parameters.AddWithValue("@slownik_id", slownik_id);

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(ret_tbl);
                }
            }

            return ret_tbl;
        }

        /// <summary>
        /// analog procedury SQL dla pobierania listy obiektów typu Slownik_poz ale bez użycia obsługi transakcji
        /// </summary>
        /// <param name="connection">obekt połączenia z bazą danych (globalne połączenie projektu)</param>
        /// <param name="command">zapytanie użyte w procedurze</param>
        /// <returns>DataTable</returns>
        public static DataTable pSlownikPoz_lst(ZenriBex.RalberiaSQLConnection connection, string command)
        {
            // No Transaction is set, so this works only while the connection has no pending
            // transaction; otherwise SqlClient refuses the command.
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                DataTable tbl = new DataTable();
                // Text mode runs command exactly as written, with no parameters attached.
                Komenda.CommandType = CommandType.Text;
                Komenda.CommandText = command;
                Komenda.ExecuteNonQuery();
                using (SqlDataAdapter adapter = new SqlDataAdapter(Komenda))
                {
                    // tbl holds its own rows, so it stays usable after it is returned from inside
                    // the using block that disposes the command.
                    adapter.Fill(tbl);
                }
                return tbl;
            }
        }

        #endregion

        /// <summary>
        /// Parse
        /// </summary>
        /// <param name="reader">IDataReader</param>
        public static List<SlownikPoz> Parse(IDataReader reader)
        {
            List<SlownikPoz> list = new List<SlownikPoz>();

            // -1 marks a column the reader lacks; that field then gets 0 or "".
            int iSlownik_uid = -1;
            int iSlownik_id = -1;
            int iSlownik_poz_id = -1;
            int iNazwa = -1;

            // Names are matched exactly and case-sensitively to schema position 0, and ordinals
            // come from position 1.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "slownik_uid":
                        iSlownik_uid = (int)row[1];
                        break;

                    case "slownik_id":
                        iSlownik_id = (int)row[1];
                        break;

                    case "slownik_poz_id":
                        iSlownik_poz_id = (int)row[1];
                        break;

                    case "nazwa":
                        iNazwa = (int)row[1];
                        break;
                } // switch (row[0].ToString())
            } // foreach (DataRow row in reader.GetSchemaTable().Rows)

            // Example: a reader with only nazwa and slownik_id gives objects with _slownik_uid 0
            // and _slownik_poz_id 0, and a NULL nazwa gives "".
            while (reader.Read())
            {
                SlownikPoz dt = new SlownikPoz();

                // All three ids must arrive as bigint, because unboxing an int column to long
                // throws InvalidCastException.
                dt._slownik_uid = iSlownik_uid < 0 || reader.IsDBNull(iSlownik_uid) ? 0 : (long)reader[iSlownik_uid];
                dt._slownik_id = iSlownik_id < 0 || reader.IsDBNull(iSlownik_id) ? 0 : (long)reader[iSlownik_id];
                dt._slownik_poz_id = iSlownik_poz_id < 0 || reader.IsDBNull(iSlownik_poz_id) ? 0 : (long)reader[iSlownik_poz_id];
                dt._nazwa = iNazwa < 0 || reader.IsDBNull(iNazwa) ? "" : (string)reader[iNazwa];

                list.Add(dt);

            }

            return list;
        }
    }
}
