/*
 * Wraps stored procedures that write and list records keyed by partia_id, and maps result rows
 * into WalutaPartia objects that carry an id, a date, a rate, a balance and a name. Every static
 * method builds a SqlCommand on the caller's connection and enlists it in the caller's
 * transaction, so the caller owns opening, committing and rolling back. The write procedure
 * reports its outcome through the @blad and @info output parameters. The list procedures return a
 * DataTable or DataSet filled by a SqlDataAdapter. Parse turns any IDataReader with matching
 * column names into a list of objects, with defaults for absent columns.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data;

using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Instance state is only read or filled by Parse; none of the static procedure wrappers touch
    /// an instance, so they can be called without creating one.
    /// </summary>
    public class WalutaPartia
    {
        /// <summary>
        /// Parse assigns these backing fields directly rather than through the setters, so logic
        /// added to a setter would not run for parsed objects.
        /// </summary>
        private long _partia_id;
        /// <summary>
        /// Holds DateTime.MinValue when Parse finds no usable data column, which is also the value
        /// of a freshly constructed object.
        /// </summary>
        private DateTime _data;
        private decimal _kurs;
        private decimal _stan;

        public long Partia_id
        {
            get { return _partia_id; }
            set { _partia_id = value; }
        }

        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public decimal Kurs
        {
            get { return _kurs; }
            set { _kurs = value; }
        }

        public decimal Stan
        {
            get { return _stan; }
            set { _stan = value; }
        }

        /// <summary>
        /// A parsed object gets "" here when the column is missing or NULL, but an object created
        /// with new keeps null, so callers cannot rely on a non-null value in both cases.
        /// </summary>
        public string Nazwa { get; set; }

        #region PROCEDURY

        /// <summary>
        /// Wywołanie procedury pWalutaPartia  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="partia_id"></param>
        /// <param name="czy_bank"></param>
        /// <param name="czy_kasa"></param>
        /// <param name="data"></param>
        /// <param name="bank_id"></param>
        /// <param name="kasa_id"></param>
        /// <param name="waluta_id"></param>
        /// <param name="kurs"></param>
        /// <param name="kurs_id"></param>
        /// <param name="ilosc"></param>
        /// <param name="ilosc_blk"></param>
        /// <param name="blad"></param>
        /// <param name="info"></param>
        public static void pWalutaPartia(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long partia_id, bool czy_bank, bool czy_kasa, DateTime data, 
            long bank_id, long kasa_id, long waluta_id, decimal kurs, long kurs_id, decimal ilosc, decimal ilosc_blk, ref Int16 blad, ref string info)
        {            
            // tworzymy polecenie
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                // @partia_id is sent as InputOutput, so the caller's current value goes in and
                // whatever the procedure leaves in it is copied back into the ref argument after
                // execution.
                cmd.CommandText = "pWalutaPartia";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@partia_id", partia_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@czy_bank", czy_bank);
                cmd.Parameters.AddWithValue("@czy_kasa", czy_kasa);
                // AddWithValue maps DateTime to SQL datetime, which cannot hold dates before 1753;
                // passing DateTime.MinValue makes the command fail when it executes.
                cmd.Parameters.AddWithValue("@data", data);
                cmd.Parameters.AddWithValue("@bank_id", bank_id);
                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                // AddWithValue infers decimal precision and scale from each value, e.g. 4.1234 is
                // sent with scale 4, and the procedure's declared parameter type then decides any
                // rounding.
                cmd.Parameters.AddWithValue("@kurs", kurs);
                cmd.Parameters.AddWithValue("@kurs_id", kurs_id);
                cmd.Parameters.AddWithValue("@ilosc", ilosc);
                cmd.Parameters.AddWithValue("@ilosc_blk", ilosc_blk);

                // dodajemy parametry powrotu
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                // @blad and @info are pure outputs: nothing is sent for them, and the procedure
                // must assign both for the casts after execution to succeed.
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                // Size 250 caps the returned text, so a longer message from the procedure comes
                // back cut to 250 characters.
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;
                
                // wykonujemy polecenie
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    // Read only steps onto a first row if one exists and returns false without
                    // error when the procedure returns no rows; any row content is ignored.
                    r.Read();

                    // Output parameter values are only populated once the reader is closed, so
                    // this close must come before the parameters are read below.
                    r.Close();
                }

                // odbieramy zmienne
                partia_id = (long)cmd.Parameters["@partia_id"].Value;

                // The casts unbox directly, so a NULL output arrives as DBNull.Value and throws
                // InvalidCastException; the same holds for @partia_id, which must come back as a
                // bigint.
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// Wywołanie procedury pWalutaPartia_lst  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="usr_id"></param>
        /// <param name="partia_id"></param>
        /// <param name="waluta_id"></param>
        /// <param name="czy_kasa"></param>
        /// <param name="czy_bank"></param>
        /// <param name="czy_rozliczone"></param>
        /// <param name="kasa_id"></param>
        /// <param name="bank_id"></param>
        /// <param name="p_data_od"></param>
        /// <param name="p_data_do"></param>
        /// <param name="r_data_od"></param>
        /// <param name="r_data_do"></param>
        /// <returns></returns>
        public static DataSet pWalutaPartia_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id, long partia_id, long waluta_id, bool czy_kasa, bool czy_bank, bool? czy_rozliczone = null, long kasa_id = 0, long bank_id = 0, DateTime? p_data_od = null, DateTime? p_data_do = null, DateTime? r_data_od = null, DateTime? r_data_do = null)
        {
            // jako wynik przyjmujemy DataSet
            DataSet res = new DataSet();

            // Returns a DataSet rather than a DataTable so that every result set the procedure
            // produces is kept.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pWalutaPartia_lst";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@partia_id", partia_id);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                cmd.Parameters.AddWithValue("@czy_kasa", czy_kasa);
                cmd.Parameters.AddWithValue("@czy_bank", czy_bank);

                // A nullable that has no value would box to null, and a parameter whose Value is
                // null is not sent at all, so DBNull.Value is passed explicitly to make the
                // procedure receive SQL NULL.
                if (czy_rozliczone.HasValue)
                    cmd.Parameters.AddWithValue("@czy_rozliczone", czy_rozliczone);
                else
                    cmd.Parameters.AddWithValue("@czy_rozliczone", DBNull.Value);

                // Unlike the flags and dates, these ids have no NULL path: when the caller omits
                // them, 0 is sent.
                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                cmd.Parameters.AddWithValue("@bank_id", bank_id);

                // Each of the four date bounds is checked on its own, e.g. passing only p_data_od
                // sends that date and NULL for the other three.
                if (p_data_od.HasValue)
                    cmd.Parameters.AddWithValue("@p_data_od", p_data_od);
                else
                    cmd.Parameters.AddWithValue("@p_data_od", DBNull.Value);

                if (p_data_do.HasValue)
                    cmd.Parameters.AddWithValue("@p_data_do", p_data_do);
                else
                    cmd.Parameters.AddWithValue("@p_data_do", DBNull.Value);

                if (r_data_od.HasValue)
                    cmd.Parameters.AddWithValue("@r_data_od", r_data_od);
                else
                    cmd.Parameters.AddWithValue("@r_data_od", DBNull.Value);

                if (r_data_do.HasValue)
                    cmd.Parameters.AddWithValue("@r_data_do", r_data_do);
                else
                    cmd.Parameters.AddWithValue("@r_data_do", DBNull.Value);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // Fill adds one table per result set, named Table, Table1 and so on in order,
                    // with column types taken from the reader.
                    da.Fill(res);
                }

                // The DataSet is returned even when the procedure yields no result sets, in which
                // case it simply has no tables.
                return res;
            }
        }

        /// <summary>
        /// Wywołanie procedury pWalutaPartiaDok_lst  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="obiekt_id"></param>
        /// <param name="dokument_id"></param>
        /// <returns></returns>
        public static DataTable pWalutaPartiaDok_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long obiekt_id, long dokument_id)
        {
            // jako wynik przyjmujemy DataTable
            DataTable res = new DataTable();
            
            // Fill into a single DataTable takes only the first result set; any further result
            // sets from the procedure are dropped.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pWalutaPartiaDok_lst";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                cmd.Parameters.AddWithValue("@dokument_id", dokument_id);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(res);
                }

                return res;
            }
        }

        /// <summary>
        /// Wywołanie procedury pWalutaPartiaGetBlk  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="dokban_id"></param>
        /// <param name="bank_id"></param>
        /// <param name="waluta_id"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static DataTable pWalutaPartiaGetBlk(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokban_id, long bank_id, long waluta_id, DateTime data)
        {
            // jako wynik przyjmujemy DataTable
            DataTable res = new DataTable();

            // Same pattern as the other list wrappers; data is sent as SQL datetime, so the 1753
            // lower bound applies here too.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pWalutaPartiaGetBlk";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@dokban_id", dokban_id);
                cmd.Parameters.AddWithValue("@bank_id", bank_id);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                cmd.Parameters.AddWithValue("@data", data);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(res);
                }

                return res;
            }
        }

        /// <summary>
        /// Wywołanie procedury rWalutaPartia  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="usr_id"></param>
        /// <param name="partia_id"></param>
        /// <param name="waluta_id"></param>
        /// <param name="czy_kasa"></param>
        /// <param name="czy_bank"></param>
        /// <param name="czy_rozliczone"></param>
        /// <param name="kasa_id"></param>
        /// <param name="bank_id"></param>
        /// <param name="p_data_od"></param>
        /// <param name="p_data_do"></param>
        /// <param name="r_data_od"></param>
        /// <param name="r_data_do"></param>
        /// <returns></returns>
        public static DataSet rWalutaPartia(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id, long partia_id, long waluta_id, bool czy_kasa, bool czy_bank, bool? czy_rozliczone, long kasa_id, long bank_id, DateTime? p_data_od, DateTime? p_data_do, DateTime? r_data_od, DateTime? r_data_do)
        {
            // jako wynik przyjmujemy DataSet
            DataSet res = new DataSet();

            // Takes the same parameters as pWalutaPartia_lst and maps them to SQL the same way,
            // but every argument is required because none has a default.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rWalutaPartia";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@partia_id", partia_id);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                cmd.Parameters.AddWithValue("@czy_kasa", czy_kasa);
                cmd.Parameters.AddWithValue("@czy_bank", czy_bank);

                if (czy_rozliczone.HasValue)
                    cmd.Parameters.AddWithValue("@czy_rozliczone", czy_rozliczone);
                else
                    cmd.Parameters.AddWithValue("@czy_rozliczone", DBNull.Value);

                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                cmd.Parameters.AddWithValue("@bank_id", bank_id);

                if (p_data_od.HasValue)
                    cmd.Parameters.AddWithValue("@p_data_od", p_data_od);
                else
                    cmd.Parameters.AddWithValue("@p_data_od", DBNull.Value);

                if (p_data_do.HasValue)
                    cmd.Parameters.AddWithValue("@p_data_do", p_data_do);
                else
                    cmd.Parameters.AddWithValue("@p_data_do", DBNull.Value);

                if (r_data_od.HasValue)
                    cmd.Parameters.AddWithValue("@r_data_od", r_data_od);
                else
                    cmd.Parameters.AddWithValue("@r_data_od", DBNull.Value);

                if (r_data_do.HasValue)
                    cmd.Parameters.AddWithValue("@r_data_do", r_data_do);
                else
                    cmd.Parameters.AddWithValue("@r_data_do", DBNull.Value);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(res);
                }

                return res;
            }
        }

        /// <summary>
        /// Wywołanie procedury rWalutaPartia_lst  
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transakcja"></param>
        /// <param name="usr_id"></param>
        /// <param name="partia_id"></param>
        /// <param name="waluta_id"></param>
        /// <param name="czy_kasa"></param>
        /// <param name="czy_bank"></param>
        /// <param name="czy_rozliczone"></param>
        /// <param name="kasa_id"></param>
        /// <param name="bank_id"></param>
        /// <param name="p_data_od"></param>
        /// <param name="p_data_do"></param>
        /// <param name="r_data_od"></param>
        /// <param name="r_data_do"></param>
        /// <returns></returns>
        public static DataSet rWalutaPartia_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id, long partia_id, long waluta_id, bool czy_kasa, bool czy_bank, bool? czy_rozliczone, long kasa_id, long bank_id, DateTime? p_data_od, DateTime? p_data_do, DateTime? r_data_od, DateTime? r_data_do)
        {
            // jako wynik przyjmujemy DataSet
            DataSet res = new DataSet();

            // Identical parameter handling to rWalutaPartia; only the procedure name differs, so a
            // change to the filter list must be repeated in all three DataSet wrappers.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // ustawiamy procedurę, którą chcemy uruchomić
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rWalutaPartia_lst";

                // przypisujemy transakcję
                cmd.Transaction = transakcja;

                // dodajemy parametry wywołania
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@partia_id", partia_id);
                cmd.Parameters.AddWithValue("@waluta_id", waluta_id);
                cmd.Parameters.AddWithValue("@czy_kasa", czy_kasa);
                cmd.Parameters.AddWithValue("@czy_bank", czy_bank);

                if (czy_rozliczone.HasValue)
                    cmd.Parameters.AddWithValue("@czy_rozliczone", czy_rozliczone);
                else
                    cmd.Parameters.AddWithValue("@czy_rozliczone", DBNull.Value);

                cmd.Parameters.AddWithValue("@kasa_id", kasa_id);
                cmd.Parameters.AddWithValue("@bank_id", bank_id);

                if (p_data_od.HasValue)
                    cmd.Parameters.AddWithValue("@p_data_od", p_data_od);
                else
                    cmd.Parameters.AddWithValue("@p_data_od", DBNull.Value);

                if (p_data_do.HasValue)
                    cmd.Parameters.AddWithValue("@p_data_do", p_data_do);
                else
                    cmd.Parameters.AddWithValue("@p_data_do", DBNull.Value);

                if (r_data_od.HasValue)
                    cmd.Parameters.AddWithValue("@r_data_od", r_data_od);
                else
                    cmd.Parameters.AddWithValue("@r_data_od", DBNull.Value);

                if (r_data_do.HasValue)
                    cmd.Parameters.AddWithValue("@r_data_do", r_data_do);
                else
                    cmd.Parameters.AddWithValue("@r_data_do", DBNull.Value);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(res);
                }

                return res;
            }
        }

        #endregion PROCEDURY

        /// <summary>
        /// Reads the reader forward to its end and leaves it open for the caller to dispose; column
        /// ordinals are resolved once from this reader's schema, so a list must not be built with
        /// ordinals taken from another reader.
        /// </summary>
        public static List<WalutaPartia> Parse(IDataReader reader)
        {
            // ustalamy indeksy kolumn
            int i_partia_id = -1;
            int i_data = -1;
            int i_kurs = -1;
            int i_stan = -1;
            int i_nazwa = -1;

            // w pętli po kolumnach - należy go wykonac dla każdego IDataREader
            // inaczej beda przesuniecia
            foreach (System.Data.DataRow rs in reader.GetSchemaTable().Rows)
            {
                // In the schema table, column 0 is ColumnName and column 1 is ColumnOrdinal; names
                // are compared exactly and case-sensitively, so a column called "Nazwa" stays
                // unmatched and its field gets the default.
                switch (rs[0].ToString())
                {
                    case "partia_id":
                        // If a result has two columns with the same name, the later ordinal
                        // overwrites the earlier one, so the last such column is read.
                        i_partia_id = (int)rs[1];
                        break;
                    case "data":
                        i_data = (int)rs[1];
                        break;
                    case "kurs":
                        i_kurs = (int)rs[1];
                        break;
                    case "stan":
                        i_stan = (int)rs[1];
                        break;
                    case "nazwa":
                        i_nazwa = (int)rs[1];
                        break;
                }
            }

            // obiekt do którego przypiszemy listę obiektów klasy
            List<WalutaPartia> lst = new List<WalutaPartia>();

            // wypełniamy listę obiektów klasy danymi z listy
            while (reader.Read())
            {
                // Example: with result columns partia_id (0), nazwa (1) and kurs (2), the indices
                // are 0, 1 and 2 while data and stan stay -1, so each object gets
                // DateTime.MinValue and 0 for those two.
                WalutaPartia _obj = new WalutaPartia();

                // odbieramy pola
                _obj._partia_id = i_partia_id >= 0 && !reader.IsDBNull(i_partia_id) ? (long)reader[i_partia_id] : 0;
                // Each field requires an index of at least zero and a non-NULL value, otherwise it
                // falls back to its default; the unboxing casts need exact CLR types, so partia_id
                // must be bigint and kurs and stan must be decimal, or InvalidCastException is
                // thrown.
                _obj._data = i_data >= 0 && !reader.IsDBNull(i_data) ? (DateTime)reader[i_data] : DateTime.MinValue;
                _obj._kurs = i_kurs >= 0 && !reader.IsDBNull(i_kurs) ? (Decimal)reader[i_kurs] : Decimal.Zero;
                _obj._stan = i_stan >= 0 && !reader.IsDBNull(i_stan) ? (Decimal)reader[i_stan] : Decimal.Zero;
                // NULL or missing names become an empty string rather than null.
                _obj.Nazwa = i_nazwa >= 0 && !reader.IsDBNull(i_nazwa) ? (String)reader[i_nazwa] : "";

                // przypisujemy obiekt do Listy
                lst.Add(_obj);
            }

            // Returns an empty list, not null, when the reader has no rows.
            return lst;
        }
    }
}
