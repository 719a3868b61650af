/*
 * Maps rows of additional set components, and reads and writes them, through SQL Server stored
 * procedures, with the same layout as TowarKomplet but keyed by komplet_dod_id. Four procedure
 * wrappers each build a command on the given connection. Save, copy and delete run in the caller's
 * transaction and report their outcome through blad and info. The list method runs without a
 * transaction and returns a DataTable. Parse turns an open data reader into TowarKompletDod
 * objects by matching column names to ordinals first and then reading each row.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    #region class_TowarKompletDod
    /// <summary>
    /// Mutable record with a public get/set pair for every field and no validation. It has the same
    /// fields as TowarKomplet except for its key, komplet_dod_id.
    /// </summary>
    public class TowarKompletDod
    {
        #region skladowe
        /// <summary>
        /// Parse fills each field from the column of the same name minus the underscore. A column
        /// that is absent or NULL leaves 0, an empty string or false.
        /// </summary>
        private long _komplet_dod_id;
        private long _towar_id;
        private long _skladnik_id;
        private string _symbol;
        private string _nazwa;
        private string _kodprod;
        private decimal _ilosc;
        /// <summary>
        /// The public constructor takes none of _jm_id, _vat_id, _cenan or _cenab, so they change
        /// only through Parse or the setters.
        /// </summary>
        private long _jm_id;
        private string _jm;
        private long _vat_id;
        private decimal _cenan;
        private decimal _cenab;
        private bool _czy_towar;
        private bool _czy_dokspr;
        private bool _czy_mnoznik;
        private string _opis;
        #endregion

        #region wlasciwosci
        public long Komplet_dod_id
        {
            get { return _komplet_dod_id; }
            set { _komplet_dod_id = value; }
        }

        public long Towar_id
        {
            get { return _towar_id; }
            set { _towar_id = value; }
        }

        public long Skladnik_id
        {
            get { return _skladnik_id; }
            set { _skladnik_id = value; }
        }

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        public string Kodprod
        {
            get { return _kodprod; }
            set { _kodprod = value; }
        }

        public decimal Ilosc
        {
            get { return _ilosc; }
            set { _ilosc = value; }
        }

        public long Jm_id
        {
            get { return _jm_id; }
            set { _jm_id = value; }
        }

        public string Jm
        {
            get { return _jm; }
            set { _jm = value; }
        }

        public long Vat_id
        {
            get { return _vat_id; }
            set { _vat_id = value; }
        }

        public decimal Cenan
        {
            get { return _cenan; }
            set { _cenan = value; }
        }

        public decimal Cenab
        {
            get { return _cenab; }
            set { _cenab = value; }
        }

        public bool Czy_towar
        {
            get { return _czy_towar; }
            set { _czy_towar = value; }
        }

        public bool Czy_dokspr
        {
            get { return _czy_dokspr; }
            set { _czy_dokspr = value; }
        }

        public bool Czy_mnoznik
        {
            get { return _czy_mnoznik; }
            set { _czy_mnoznik = value; }
        }

        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }
        #endregion

        #region konstruktory
        /// <summary>
        /// Used only by Parse, which writes the private fields directly after creating the object.
        /// </summary>
        private TowarKompletDod() { }
        /// <summary>
        /// Copies twelve values into the fields. Jm_id, Vat_id, Cenan and Cenab stay at 0 until
        /// they are set through their properties.
        /// </summary>
        public TowarKompletDod(long komplet_dod_id, 
                            long towar_id, 
                            long skladnik_id, 
                            string symbol, 
                            string nazwa,
                            string kodprod,
                            decimal ilosc,
                            string jm,
                            bool czy_towar, 
                            bool czy_dokspr,
                            bool czy_mnoznik,
                            string opis)
        {
            _komplet_dod_id = komplet_dod_id;
            _towar_id = towar_id;
            _skladnik_id = skladnik_id;
            _symbol = symbol;
            _nazwa = nazwa;
            _kodprod = kodprod;
            _ilosc = ilosc;
            _jm = jm;
            _czy_towar = czy_towar;
            _czy_dokspr = czy_dokspr;
            _czy_mnoznik = czy_mnoznik;
            _opis = opis;
        }
        #endregion
        #region Procedury
        /// <summary>
        /// Runs pTowarKompletDod in the caller's transaction. It returns the procedure's
        /// komplet_dod_id together with the blad status code and the info text, and leaves checking
        /// blad to the caller.
        /// </summary>
        public static void pTowarKompletDod(RalberiaSQLConnection connection, SqlTransaction transakcja,
          ref long komplet_dod_id, long towar_id, long skladnik_id, string nazwa, string opis, decimal ilosc, bool czy_dokspr, bool czy_mnoznik,
          ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKompletDod";
                command.Transaction = transakcja;
                // The caller's komplet_dod_id is sent in and then overwritten by the value the
                // procedure writes back.
                command.Parameters.AddWithValue("@komplet_dod_id", komplet_dod_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@towar_id", towar_id);
                command.Parameters.AddWithValue("@skladnik_id", skladnik_id);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@opis", opis);
                command.Parameters.AddWithValue("@ilosc", ilosc);
                command.Parameters.AddWithValue("@czy_dokspr", czy_dokspr);
                command.Parameters.AddWithValue("@czy_mnoznik", czy_mnoznik);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                #endregion
                // SqlClient fills output parameters only once the reader is closed, so Read and
                // Close must finish before the outputs are read.
                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    sqlReader.Read();
                    sqlReader.Close();
                }
                // These are unboxing casts: a bigint, a smallint and a string are expected. A NULL
                // output comes back as DBNull and makes the cast throw InvalidCastException.
                komplet_dod_id = (long)command.Parameters["@komplet_dod_id"].Value;
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pTowarKompletDodCopy with tryb and two product ids. Only blad and info come back.
        /// </summary>
        public static void pTowarKompletDodCopy(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long towar_id, long towar_id_get, 
            ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKompletDodCopy";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@tryb", tryb);
                command.Parameters.AddWithValue("@towar_id", towar_id);
                command.Parameters.AddWithValue("@towar_id_get", towar_id_get);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                #endregion
                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    sqlReader.Read();
                    sqlReader.Close();
                }
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Deletes through pTowarKompletDod_del, also sending nazwa and usr_nazwa. The result is
        /// known only from blad and info.
        /// </summary>
        public static void pTowarKompletDod_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
          long komplet_dod_id, string nazwa, string usr_nazwa,
          ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKompletDod_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@komplet_dod_id", komplet_dod_id);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                #endregion
                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    sqlReader.Read();
                    sqlReader.Close();
                }
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Fills a DataTable from the first result set of pTowarKompletDod_lst. It takes no
        /// transaction, and Fill opens a closed connection for the call and closes it again.
        /// </summary>
        public static DataTable pTowarKompletDod_lst(RalberiaSQLConnection connection,
          long komplet_dod_id, long towar_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKompletDod_lst";
                command.Parameters.AddWithValue("@komplet_dod_id", komplet_dod_id);
                command.Parameters.AddWithValue("@towar_id", towar_id);
                #endregion
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                {
                    dataAdapter.Fill(dataTable);
                }
            }
            return dataTable;
        }
        #endregion

        /// <summary>
        /// Builds a name-to-ordinal map from the reader's schema, then creates one object per
        /// remaining row. It returns an empty list when there are no rows and leaves the reader
        /// open.
        /// </summary>
        public static List<TowarKompletDod> Parse(IDataReader reader)
        {
            #region id_
            List<TowarKompletDod> details = new List<TowarKompletDod>();
            int komplet_dod_id = -1;
            int towar_id = -1;
            int skladnik_id = -1;
            int symbol = -1;
            int nazwa = -1;
            int kodprod = -1;
            int ilosc = -1;
            int jm_id = -1;
            int jm = -1;
            int vat_id = -1;
            int cenan = -1;
            int cenab = -1;
            int czy_towar = -1;
            int czy_dokspr = -1;
            int czy_mnoznik = -1;
            int opis = -1;
            #endregion
            // Schema row item 0 is ColumnName and item 1 is ColumnOrdinal. Names are matched
            // exactly and case-sensitively. Unknown names are skipped, and a repeated name keeps
            // the later ordinal.
            foreach (DataRow dataRow in reader.GetSchemaTable().Rows)
            {
                #region GetOrdinal
                switch (dataRow[0].ToString())
                {
                    case "komplet_dod_id": komplet_dod_id = (int)dataRow[1]; break;
                    case "towar_id": towar_id = (int)dataRow[1]; break;
                    case "skladnik_id": skladnik_id = (int)dataRow[1]; break;
                    case "symbol": symbol = (int)dataRow[1]; break;
                    case "nazwa": nazwa = (int)dataRow[1]; break;
                    case "kodprod": kodprod = (int)dataRow[1]; break;
                    case "ilosc": ilosc = (int)dataRow[1]; break;
                    case "jm_id": jm_id = (int)dataRow[1]; break;
                    case "jm": jm = (int)dataRow[1]; break;
                    case "vat_id": vat_id = (int)dataRow[1]; break;
                    case "cenan": cenan = (int)dataRow[1]; break;
                    case "cenab": cenab = (int)dataRow[1]; break;
                    case "czy_towar": czy_towar = (int)dataRow[1]; break;
                    case "czy_dokspr": czy_dokspr = (int)dataRow[1]; break;
                    case "czy_mnoznik": czy_mnoznik = (int)dataRow[1]; break;
                    case "opis": opis = (int)dataRow[1]; break;
                }
                #endregion
            }
            while (reader.Read())
            {
                TowarKompletDod detail = new TowarKompletDod();
                #region Odczyt
                // The ordinal test comes before IsDBNull, so a missing column, still at -1, is
                // never passed to the reader. These are unboxing casts, so a non-bigint id or a
                // non-decimal quantity or price throws InvalidCastException.
                detail._komplet_dod_id = komplet_dod_id >= 0 && !reader.IsDBNull(komplet_dod_id) ? (long)reader[komplet_dod_id] : (long)0;
                detail._towar_id = towar_id >= 0 && !reader.IsDBNull(towar_id) ? (long)reader[towar_id] : (long)0;
                detail._skladnik_id = skladnik_id >= 0 && !reader.IsDBNull(skladnik_id) ? (long)reader[skladnik_id] : (long)0;
                detail._symbol = symbol >= 0 && !reader.IsDBNull(symbol) ? (string)reader[symbol] : "";
                detail._nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? (string)reader[nazwa] : "";
                detail._kodprod = kodprod >= 0 && !reader.IsDBNull(kodprod) ? (string)reader[kodprod] : "";
                detail._ilosc = ilosc >= 0 && !reader.IsDBNull(ilosc) ? (decimal)reader[ilosc] : (decimal)0;
                detail._jm_id = jm_id >= 0 && !reader.IsDBNull(jm_id) ? (long)reader[jm_id] : (long)0;
                detail._jm = jm >= 0 && !reader.IsDBNull(jm) ? (string)reader[jm] : "";
                detail._vat_id = vat_id >= 0 && !reader.IsDBNull(vat_id) ? (long)reader[vat_id] : (long)0;
                detail._cenab = cenab >= 0 && !reader.IsDBNull(cenab) ? (decimal)reader[cenab] : (decimal)0;
                detail._cenan = cenan >= 0 && !reader.IsDBNull(cenan) ? (decimal)reader[cenan] : (decimal)0;
                detail._czy_towar = czy_towar >= 0 && !reader.IsDBNull(czy_towar) ? (bool)reader[czy_towar] : false;
                detail._czy_dokspr = czy_dokspr >= 0 && !reader.IsDBNull(czy_dokspr) ? (bool)reader[czy_dokspr] : false;
                detail._czy_mnoznik = czy_mnoznik >= 0 && !reader.IsDBNull(czy_mnoznik) ? (bool)reader[czy_mnoznik] : false;
                detail._opis = opis >= 0 && !reader.IsDBNull(opis) ? (string)reader[opis] : "";
                #endregion
                details.Add(detail);
            }
            return details;
        }
    }
    #endregion
}
