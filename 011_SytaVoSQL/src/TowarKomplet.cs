/*
 * Maps rows of set components, and reads and writes them, through SQL Server stored procedures.
 * Each static method builds a command on the given connection, attaches the caller's transaction
 * where it takes one, and either reads status codes back through output parameters or fills a
 * DataTable or DataSet. Parse is separate from the procedure wrappers: it turns an open data
 * reader into a list of TowarKomplet objects, matching columns by name. The procedures that write
 * return their outcome in blad and info instead of throwing, so callers must check those values
 * themselves. SQL errors still surface as exceptions.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    #region class_TowarKomplet
    /// <summary>
    /// Mutable record with a public get/set pair for every field and no validation. Any value can
    /// be stored through the setters, null strings included.
    /// </summary>
    public class TowarKomplet
    {
        #region skladowe
        /// <summary>
        /// Parse fills each field from the result column with the same name minus the underscore. A
        /// column that is absent or NULL leaves 0, an empty string or false instead.
        /// </summary>
        private long _komplet_id;
        private long _towar_id;
        private long _skladnik_id;
        private string _symbol;
        private string _nazwa;
        private string _kodprod;
        private decimal _ilosc;
        /// <summary>
        /// The public constructor takes none of _jm_id, _vat_id, _cenan or _cenab, so only Parse or
        /// the property setters give them values.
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
        public long Komplet_id
        {
            get { return _komplet_id; }
            set { _komplet_id = value; }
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
        /// Used only by Parse, which creates a blank object and writes the private fields directly.
        /// Outside code has to use the public constructor.
        /// </summary>
        private TowarKomplet() { }
        /// <summary>
        /// Copies twelve values straight into the fields. Jm_id, Vat_id, Cenan and Cenab stay at 0
        /// until they are set through their properties.
        /// </summary>
        public TowarKomplet(long komplet_id, 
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
            _komplet_id = komplet_id;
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
        #region
        /// <summary>
        /// Runs stored procedure pTowarKomplet inside the caller's transaction. It sends the
        /// component data, then hands three values back through the ref arguments: the komplet_id
        /// returned by the procedure, the blad status code and the info text. The wrapper does not
        /// interpret blad, so the caller decides what a given code means.
        /// </summary>
        public static void pTowarKomplet(RalberiaSQLConnection connection, SqlTransaction transakcja,
          ref long komplet_id, long towar_id, long skladnik_id, string nazwa, string opis, decimal ilosc, bool czy_dokspr, bool czy_mnoznik,                                   
          ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKomplet";
                command.Transaction = transakcja;
                // InputOutput means the caller's komplet_id is sent in and then replaced by
                // whatever the procedure writes back into @komplet_id.
                command.Parameters.AddWithValue("@komplet_id", komplet_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@towar_id", towar_id);
                command.Parameters.AddWithValue("@skladnik_id", skladnik_id);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@opis", opis);
                command.Parameters.AddWithValue("@ilosc", ilosc);
                command.Parameters.AddWithValue("@czy_dokspr", czy_dokspr);
                command.Parameters.AddWithValue("@czy_mnoznik", czy_mnoznik);
                // These two outputs have no input value. The declared types, smallint and
                // varchar(250), tell the server the shape of the values it returns.
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                #endregion
                // The procedure runs through a reader that reads once and then closes. SqlClient
                // only fills output parameters after the reader is closed, so Close must come
                // before the Parameters are read below.
                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    sqlReader.Read();
                    sqlReader.Close();
                }
                // These are unboxing casts, so the outputs must come back as bigint, smallint and
                // a string. A NULL output arrives as DBNull and the cast throws
                // InvalidCastException.
                komplet_id = (long)command.Parameters["@komplet_id"].Value;
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Runs pTowarKompletCopy with tryb and two product ids, towar_id and towar_id_get. No id
        /// is returned, only the blad and info status pair, read the same way as in pTowarKomplet.
        /// </summary>
        public static void pTowarKompletCopy(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long towar_id, long towar_id_get, 
            ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKompletCopy";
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
        /// Runs pTowarKomplet_del for one komplet_id and also passes nazwa and usr_nazwa. The
        /// outcome is reported only through blad and info, which the caller has to check.
        /// </summary>
        public static void pTowarKomplet_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
          long komplet_id, string nazwa, string usr_nazwa,
          ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKomplet_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@komplet_id", komplet_id);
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
        /// Lists rows for a komplet_id and towar_id pair. It takes no transaction argument, so the
        /// command runs without one. SqlDataAdapter.Fill opens a closed connection and closes it
        /// again afterwards. The table holds the first result set, or is empty when the procedure
        /// returns no rows.
        /// </summary>
        public static DataTable pTowarKomplet_lst(RalberiaSQLConnection connection,
          long komplet_id, long towar_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKomplet_lst";
                command.Parameters.AddWithValue("@komplet_id", komplet_id);
                command.Parameters.AddWithValue("@towar_id", towar_id);
                #endregion
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                {
                    dataAdapter.Fill(dataTable);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Returns a DataSet so that every result set of pTowarKompletWycena_lst is kept, named
        /// Table, Table1 and so on in order. Nothing is written back to the ref outputs here.
        /// </summary>
        public static DataSet pTowarKompletWycena_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long typ_id, DDane dTowarGet, short rodzaj_ceny, bool czy_polprodukt, decimal narzut, decimal zysk_min)
        {
            DataSet dataSet = new DataSet();
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKompletWycena_lst";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@typ_id", typ_id);
                // A null or empty collection is left out entirely. SQL Server then treats an
                // omitted table-valued parameter as an empty table. TypeName must match the
                // server's user-defined table type exactly, or the call fails.
                if ((dTowarGet != null) && (dTowarGet.Count > 0))
                {
                    SqlParameter parameter = command.Parameters.AddWithValue("@dTowarGet", dTowarGet);
                    parameter.TypeName = "dbo.dDane";
                    parameter.SqlDbType = SqlDbType.Structured;
                }
                command.Parameters.AddWithValue("@rodzaj_ceny", rodzaj_ceny);
                command.Parameters.AddWithValue("@czy_polprodukt", czy_polprodukt);
                command.Parameters.AddWithValue("@narzut", narzut);
                command.Parameters.AddWithValue("@zysk_min", zysk_min);
                #endregion
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                {
                    dataAdapter.Fill(dataSet);
                }
            }
            return dataSet;
        }

        /// <summary>
        /// Runs pTowarKompletWycenaSetCena with typ_id, the rows in dTowar and usr_nazwa, then
        /// reads blad and info back in the same way as pTowarKomplet.
        /// </summary>
        public static void pTowarKompletWycenaSetCena(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long typ_id, DTowarCen dTowar, string usr_nazwa,
          ref short blad, ref string info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pTowarKompletWycenaSetCena";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@typ_id", typ_id);
                // The same rule as for @dTowarGet applies here: the rows are sent only when there
                // is at least one, and they are typed as dbo.dTowarCen.
                if ((dTowar != null) && (dTowar.Count > 0))
                {
                    SqlParameter parameter = command.Parameters.AddWithValue("@dTowar", dTowar);
                    parameter.TypeName = "dbo.dTowarCen";
                    parameter.SqlDbType = SqlDbType.Structured;
                }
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

        public static void rTowarKomplet(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dTowar, DataSet ds)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "rTowarKomplet";
                command.Transaction = transakcja;
                if ((dTowar != null) && (dTowar.Count > 0))
                {
                    SqlParameter parameter = command.Parameters.AddWithValue("@dTowar", dTowar);
                    parameter.TypeName = "dbo.dDane";
                    parameter.SqlDbType = SqlDbType.Structured;
                }
                using (SqlDataAdapter da = new SqlDataAdapter(command))
                {
                      // The first result set goes into a table named komplet. If the DataSet
                      // already has a table of that name, Fill adds rows to it. Any further result
                      // sets keep the adapter's default names Table1, Table2 and so on.
                      da.TableMappings.Add("Table", "komplet");
                      da.Fill(ds);
                }
            }
        }

        /// <summary>
        /// Works like rTowarKomplet but also sends the czy_cena_srednia flag. Its first result also
        /// lands in the komplet table of the caller's DataSet.
        /// </summary>
        public static void rTowarKompletWycena(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dTowar, bool czy_cena_srednia, DataSet ds)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "rTowarKompletWycena";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@czy_cena_srednia", czy_cena_srednia);
                if ((dTowar != null) && (dTowar.Count > 0))
                {
                    SqlParameter parameter = command.Parameters.AddWithValue("@dTowar", dTowar);
                    parameter.TypeName = "dbo.dDane";
                    parameter.SqlDbType = SqlDbType.Structured;
                }
                using (SqlDataAdapter da = new SqlDataAdapter(command))
                {
                    da.TableMappings.Add("Table", "komplet");
                    da.Fill(ds);
                }
            }
        }

        /// <summary>
        /// Takes exactly the same parameters as pTowarKompletWycena_lst and builds them the same
        /// way. Only the procedure name differs, rTowarKompletWycena2, and every result set is
        /// returned in a new DataSet.
        /// </summary>
        public static DataSet rTowarKompletWycena2(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long typ_id, DDane dTowarGet, short rodzaj_ceny, bool czy_polprodukt, decimal narzut, decimal zysk_min)
        {
            DataSet dataSet = new DataSet();
            using (SqlCommand command = connection.CreateCommand())
            {
                #region query
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "rTowarKompletWycena2";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@typ_id", typ_id);
                if ((dTowarGet != null) && (dTowarGet.Count > 0))
                {
                    SqlParameter parameter = command.Parameters.AddWithValue("@dTowarGet", dTowarGet);
                    parameter.TypeName = "dbo.dDane";
                    parameter.SqlDbType = SqlDbType.Structured;
                }
                command.Parameters.AddWithValue("@rodzaj_ceny", rodzaj_ceny);
                command.Parameters.AddWithValue("@czy_polprodukt", czy_polprodukt);
                command.Parameters.AddWithValue("@narzut", narzut);
                command.Parameters.AddWithValue("@zysk_min", zysk_min);
                #endregion
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                {
                    dataAdapter.Fill(dataSet);
                }
            }
            return dataSet;
        }
        #endregion

        /// <summary>
        /// Works in two passes. It first maps each known column name to its ordinal from the
        /// reader's schema, then reads every remaining row into a new object. An empty result gives
        /// an empty list. The reader is left open and positioned past the last row.
        /// </summary>
        public static List<TowarKomplet> Parse(IDataReader reader)
        {
            #region id_
            List<TowarKomplet> details = new List<TowarKomplet>();
            // The value -1 marks a column that is not in the result. It also guards every read in
            // the second pass.
            int komplet_id = -1;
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
            // Each schema row describes one result column: item 0 is ColumnName and item 1 is
            // ColumnOrdinal. For a result with columns komplet_id, nazwa and ilosc, these
            // variables become 0, 1 and 2, and all the others stay -1.
            foreach (DataRow dataRow in reader.GetSchemaTable().Rows)
            {
                #region GetOrdinal
                // Matching is exact and case-sensitive. Unknown column names are ignored, and if a
                // name appears twice, the ordinal of the later column wins.
                switch (dataRow[0].ToString())
                {
                    case "komplet_id": komplet_id = (int)dataRow[1]; break;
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
                TowarKomplet detail = new TowarKomplet();
                #region Odczyt
                // The >= 0 test runs first, so IsDBNull is never called with -1. These are
                // unboxing casts, so the column types must match exactly: a bigint for each id,
                // decimal for ilosc and the prices, bit for the flags and a character type for the
                // text. An int id column would throw InvalidCastException.
                detail._komplet_id = komplet_id >= 0 && !reader.IsDBNull(komplet_id) ? (long)reader[komplet_id] : (long)0;
                detail._towar_id = towar_id >= 0 && !reader.IsDBNull(towar_id) ? (long)reader[towar_id] : (long)0;
                detail._skladnik_id = skladnik_id >= 0 && !reader.IsDBNull(skladnik_id) ? (long)reader[skladnik_id] : (long)0;
                detail._symbol = symbol >= 0 && !reader.IsDBNull(symbol) ? (string)reader[symbol] : "";
                detail._nazwa = nazwa >= 0 && !reader.IsDBNull(nazwa) ? (string)reader[nazwa] : "";
                detail._kodprod = kodprod >= 0 && !reader.IsDBNull(kodprod) ? (string)reader[kodprod] : "";
                detail._ilosc = ilosc >= 0 && !reader.IsDBNull(ilosc) ? (decimal)reader[ilosc] : (decimal)0;
                detail._jm_id = jm_id >= 0 && !reader.IsDBNull(jm_id) ? (long)reader[jm_id] : (long)0;
                detail._jm = jm >= 0 && !reader.IsDBNull(jm) ? (string)reader[jm] : "";
                detail._vat_id = vat_id >= 0 && !reader.IsDBNull(vat_id) ? (long)reader[vat_id] : (long)0;
                // Cenab is assigned before cenan, but that order has no effect because each
                // assignment reads only its own ordinal.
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
