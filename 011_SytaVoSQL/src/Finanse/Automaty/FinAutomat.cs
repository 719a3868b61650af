/*
 * Wraps the stored procedures behind the FinAutomat record set and maps result rows into
 * FinAutomat objects. The instance part only holds the values of one row. Each of the six static
 * wrappers creates a SqlCommand on the caller's connection, enlists it in the caller's transaction
 * and calls the procedure of the same name. All of them except pFinAutomat_lst return the
 * procedure's status through the @blad and @info output parameters. Parse reads a data reader in
 * two passes: first it finds column ordinals by name, then it builds one object per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using SytaVo.SQL.Typy;
using SytaVo.SQL;

namespace SytaVo.SQL.Finanse.Automaty
{
    /// <summary>
    /// Holds one row as plain fields with no validation. Parse fills these fields directly through
    /// the private constructor, so any field whose column is missing from the reader keeps the
    /// default Parse assigns.
    /// </summary>
    public class FinAutomat
    {
        private long _automat_id;
        private string _nazwa;
        private long _plan_id;
        private Boolean _czy_dowod;
        private Boolean _czy_pozycja;
        private Boolean _aktywny;
        /// <summary>
        /// Int16 matches the cast in Parse, which unboxes the sort column and so needs a smallint
        /// column.
        /// </summary>
        private Int16 _sort;
        private string _usr_ins;
        /// <summary>
        /// Parse sets DateTime.MinValue when the data_ins column is missing or NULL, so that value
        /// means "no date" for objects built from a reader.
        /// </summary>
        private DateTime _data_ins;

        #region SETtery/GETtery
        public long Automat_id
        {
            get { return _automat_id; }
            set { _automat_id = value; }
        }
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }
        public long Plan_id
        {
            get { return _plan_id; }
            set { _plan_id = value; }
        }
        public Boolean Czy_dowod
        {
            get { return _czy_dowod; }
            set { _czy_dowod = value; }
        }
        public Boolean Czy_pozycja
        {
            get { return _czy_pozycja; }
            set { _czy_pozycja = value; }
        }
        public Boolean Aktywny
        {
            get { return _aktywny; }
            set { _aktywny = value; }
        }
        public Int16 Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        public string Usr_ins
        {
            get { return _usr_ins; }
            set { _usr_ins = value; }
        }
        public DateTime Data_ins
        {
            get { return _data_ins; }
            set { _data_ins = value; }
        }
        #endregion

        /// <summary>
        /// Used only by Parse, which assigns every field right after construction.
        /// </summary>
        private FinAutomat() { }
        public FinAutomat(long automat_id, string nazwa, long plan_id, bool czy_dowod, bool czy_pozycja, bool aktywny, Int16 sort, string usr_ins, DateTime data_ins)
        {
            _automat_id = automat_id;
            _nazwa =nazwa;
            _plan_id = plan_id;
            _czy_dowod =  czy_dowod;
            _czy_pozycja = czy_pozycja;
            _aktywny = aktywny;
            _sort = sort;
            _usr_ins = usr_ins;
            _data_ins = data_ins;
        }

        public static void pFinAutomat(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long automat_id, string nazwa,    
            long plan_id, bool czy_dowod, bool czy_pozycja, bool aktywny, Int16 sort, 
            string usr_ins, ref Int16 blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinAutomat";
                com.Transaction = transakcja;

                // InputOutput sends the caller's id in and replaces it with the procedure's value.
                // AddWithValue infers bigint from the long.
                com.Parameters.AddWithValue("@automat_id", automat_id).Direction = ParameterDirection.InputOutput;
                com.Parameters.AddWithValue("@nazwa", nazwa);
                com.Parameters.AddWithValue("@plan_id", plan_id);
                com.Parameters.AddWithValue("@czy_dowod", czy_dowod);
                com.Parameters.AddWithValue("@czy_pozycja", czy_pozycja);
                com.Parameters.AddWithValue("@aktywny", aktywny);
                com.Parameters.AddWithValue("@sort", sort);
                

                com.Parameters.AddWithValue("@usr_ins", usr_ins);

                // Output-only parameters get an explicit type, and @info gets a size, because
                // there is no input value to infer them from. Text longer than 250 characters
                // comes back truncated to that length.
                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                // Output parameter values are only filled in once the reader is closed, so the
                // reader is read and closed before the parameters are read.
                using (SqlDataReader rsql = com.ExecuteReader())
                {
                    rsql.Read();
                    rsql.Close();
                }
                // These casts unbox and need exact types: bigint to long, smallint to Int16. They
                // assume the procedure set all three outputs, because a DBNull value cannot be
                // cast and would throw InvalidCastException.
                automat_id = (long)com.Parameters["@automat_id"].Value;
                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Calls pFinAutomat_del for one id, passing the user name, and returns only the status
        /// pair. No row data is read back.
        /// </summary>
        public static void pFinAutomat_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long automat_id, string usr_nazwa, ref Int16 blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinAutomat_del";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@automat_id", automat_id);
                com.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader rsql = com.ExecuteReader())
                {
                    rsql.Read();
                    rsql.Close();
                }

                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Calls pFinAutomatRun with the two document ids, the automat id and the user name, and
        /// returns the status pair.
        /// </summary>
        public static void pFinAutomatRun(RalberiaSQLConnection connection, SqlTransaction transakcja, long findok_id, long findokpoz_id, long automat_id,string usr_nazwa, ref Int16 blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 lets the call wait indefinitely instead of stopping after the
                // default 30 seconds.
                com.CommandTimeout = 0;  
                com.CommandText = "pFinAutomatRun";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@findok_id", findok_id);
                com.Parameters.AddWithValue("@findokpoz_id", findokpoz_id);
                com.Parameters.AddWithValue("@automat_id", automat_id);
                com.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader rsql = com.ExecuteReader())
                {
                    rsql.Read();
                    rsql.Close();
                }

                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Fill(DataTable) loads only the first result set. A procedure that returns no rows yields
        /// an empty table with its columns.
        /// </summary>
        public static DataTable pFinAutomat_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long automat_id)
        {
            DataTable dt = new DataTable();
            
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinAutomat_lst";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@automat_id", automat_id);

                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Fill(DataSet) puts each result set in its own table, named Table, Table1 and so on. The
        /// outputs are read after Fill because the adapter closes its reader when it finishes.
        /// </summary>
        public static DataSet pFinAutomatXMLExport(RalberiaSQLConnection connection, SqlTransaction transakcja, long automat_id, ref Int16 blad, ref string info)
        {
            DataSet ds = new DataSet();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinAutomatXMLExport";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@automat_id", automat_id);

                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(ds);
                }

                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
            return ds;
        }

        /// <summary>
        /// Sends two optional table-valued inputs along with the id and the user, then returns the
        /// status pair.
        /// </summary>
        public static void pFinAutomatXMLImport(RalberiaSQLConnection connection, SqlTransaction transakcja, long automat_id, string usr_ins, DFinAutomatPoz dFinAutomatPoz, DFinAutomatZmn dFinAutomatZmn, ref Int16 blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinAutomatXMLImport";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@automat_id", automat_id);
                com.Parameters.AddWithValue("@usr_ins", usr_ins);
                // A null or empty collection is left out of the call, so an empty structured value
                // is never sent.
                if (dFinAutomatPoz != null && dFinAutomatPoz.Count > 0)
                {
                    // TypeName must match the table type defined on the server. Setting SqlDbType
                    // to Structured after AddWithValue makes the value go as a table-valued
                    // parameter.
                    SqlParameter sqlp = com.Parameters.AddWithValue("@dFinAutomatPoz", dFinAutomatPoz);
                    sqlp.TypeName = "dbo.dFinAutomatPoz";
                    sqlp.SqlDbType = System.Data.SqlDbType.Structured;
                }
                if (dFinAutomatZmn != null && dFinAutomatZmn.Count > 0)
                {
                    SqlParameter sqlp = com.Parameters.AddWithValue("@dFinAutomatZmn", dFinAutomatZmn);
                    sqlp.TypeName = "dbo.dFinAutomatZmn";
                    sqlp.SqlDbType = System.Data.SqlDbType.Structured;
                }
                
    
                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader rsql = com.ExecuteReader())
                {
                    rsql.Read();
                    rsql.Close();
                }
                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// Columns are matched by name, not by position, so the reader may return them in any order
        /// or leave some out. For example, with columns (nazwa, automat_id), ananazwa is 0,
        /// aautomat_id is 1 and the other ordinals stay -1, so those fields get defaults.
        /// </summary>
        public static List<FinAutomat> Parse(IDataReader reader)
        {
            List<FinAutomat> list = new List<FinAutomat>();

            int aautomat_id = -1;
            int ananazwa = -1;
            int aaplan_id = -1;
            int aaczy_dowod = -1;
            int aaczy_pozycja = -1;
            int aaaktywny = -1;
            int aasort = -1;
            int aausr_ins = -1;
            int aadata_ins = -1;


            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                // In the schema table, column 0 holds ColumnName and column 1 holds ColumnOrdinal.
                // The string switch is case-sensitive, so "Nazwa" would not match, and unknown
                // columns are ignored.
                switch (row[0].ToString())
                {
                    case "automat_id": aautomat_id = (int)row[1]; break;
                    case "nazwa": ananazwa = (int)row[1]; break;
                    case "plan_id": aaplan_id = (int)row[1]; break;
                    case "czy_dowod": aaczy_dowod = (int)row[1]; break;
                    case "czy_pozycja": aaczy_pozycja = (int)row[1]; break;
                    case "aktywny": aaaktywny = (int)row[1]; break;
                    case "sort": aasort = (int)row[1]; break;
                    case "usr_ins": aausr_ins = (int)row[1]; break;
                    case "data_ins": aadata_ins = (int)row[1]; break;

                }
            }

            // Each row read becomes a new object. A reader with no rows gives an empty list.
            while (reader.Read())
            {
                FinAutomat p = new FinAutomat();

                // A missing column (ordinal -1) or a NULL value gives 0. Otherwise the value is
                // unboxed as long, so the column must be bigint.
                p._automat_id = aautomat_id >= 0 && !reader.IsDBNull(aautomat_id) ? (long)reader[aautomat_id] : 0L;
                // The whole conditional is cast to string, so a non-string column type would throw
                // instead of being converted.
                p._nazwa = (string)(ananazwa >= 0 && !reader.IsDBNull(ananazwa) ? reader[ananazwa] : "");
                p._plan_id = aaplan_id >= 0 && !reader.IsDBNull(aaplan_id) ? (long)reader[aaplan_id] : 0L;
                p._czy_dowod = (bool)(aaczy_dowod >= 0 && !reader.IsDBNull(aaczy_dowod) ? reader[aaczy_dowod] : false);
                p._czy_pozycja = (bool)(aaczy_pozycja >= 0 && !reader.IsDBNull(aaczy_pozycja) ? reader[aaczy_pozycja] : false);
                p._aktywny = (bool)(aaaktywny >= 0 && !reader.IsDBNull(aaaktywny) ? reader[aaaktywny] : false);
                p._sort = aasort >= 0 && !reader.IsDBNull(aasort) ? (Int16)reader[aasort] : (Int16)0;
                p._usr_ins = (string)(aausr_ins >= 0 && !reader.IsDBNull(aausr_ins) ? reader[aausr_ins] : "");
                // Also unboxes directly, so the column must come back as a .NET DateTime.
                p._data_ins = (DateTime)(aadata_ins >= 0 && !reader.IsDBNull(aadata_ins) ? reader[aadata_ins] : DateTime.MinValue);

                list.Add(p);
            }

            return list;
        }
    }
}
