/*
 * Holds one FinAutomatZmn row and wraps the stored procedures that save, delete and list such
 * rows. Every static method runs a stored procedure on the caller's connection inside the caller's
 * transaction. The save and delete calls read status and id from output parameters once the reader
 * has closed, and the list call fills a DataTable. Parse maps an already executed reader to
 * objects by column name, and uses 0, false or an empty string for anything missing or NULL.
 * Instances carry data only, and nothing is shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL.Finanse.Automaty
{
    #region struct FinAutomatZmn
    /// <summary>
    /// Holds the data for one row and provides static procedure wrappers. Parse is the only code
    /// here that uses the private constructor.
    /// </summary>
    public class FinAutomatZmn
    {
        #region private declarations
        long _automat_zmn_id;
        long _automat_id;
        bool _strona;
        long _funkcja_id;
        /// <summary>
        /// Ten numbered slots, konto0_id to konto9_id, are each mapped from their own column by
        /// Parse and set to 0 when that column is absent or NULL. The save call does not send them;
        /// it sends konto and the kontoX list instead.
        /// </summary>
        long _konto0_id;
        long _konto1_id;
        long _konto2_id;
        long _konto3_id;
        long _konto4_id;
        long _konto5_id;
        long _konto6_id;
        long _konto7_id;
        long _konto8_id;
        long _konto9_id;
        /// <summary>
        /// Parse sets string fields to an empty string, not null, when the column is missing or
        /// NULL.
        /// </summary>
        string _zmienna;
        string _funkcja;
        string _konto;
        #endregion

        #region public declarations
        public long Automat_zmn_id
        {
            get { return _automat_zmn_id; }
            set { _automat_zmn_id = value; }
        }
        public long Automat_id
        {
            get { return _automat_id; }
            set { _automat_id = value; }
        }
        public bool Strona
        {
            get { return _strona; }
            set { _strona = value; }
        }
        public long Funkcja_id
        {
            get { return _funkcja_id; }
            set { _funkcja_id = value; }
        }
        public long Konto0_id
        {
            get { return _konto0_id; }
            set { _konto0_id = value; }
        }
        public long Konto1_id
        {
            get { return _konto1_id; }
            set { _konto1_id = value; }
        }
        public long Konto2_id
        {
            get { return _konto2_id; }
            set { _konto2_id = value; }
        }
        public long Konto3_id
        {
            get { return _konto3_id; }
            set { _konto3_id = value; }
        }
        public long Konto4_id
        {
            get { return _konto4_id; }
            set { _konto4_id = value; }
        }
        public long Konto5_id
        {
            get { return _konto5_id; }
            set { _konto5_id = value; }
        }
        public long Konto6_id
        {
            get { return _konto6_id; }
            set { _konto6_id = value; }
        }
        public long Konto7_id
        {
            get { return _konto7_id; }
            set { _konto7_id = value; }
        }
        public long Konto8_id
        {
            get { return _konto8_id; }
            set { _konto8_id = value; }
        }
        public long Konto9_id
        {
            get { return _konto9_id; }
            set { _konto9_id = value; }
        }
        public string Zmienna
        {
            get { return _zmienna; }
            set { _zmienna = value; }
        }
        public string Funkcja
        {
            get { return _funkcja; }
            set { _funkcja = value; }
        }
        public string Konto
        {
            get { return _konto; }
            set { _konto = value; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Outside code cannot call this constructor. Parse uses it and then fills every field
        /// directly.
        /// </summary>
        private FinAutomatZmn()
        {
        }

        /// <summary>
        /// Copies each argument into its field unchecked. Thirteen of the parameters are long, so
        /// swapping two of them compiles without any warning.
        /// </summary>
        public FinAutomatZmn(long automat_zmn_id, long automat_id, bool strona, long funkcja_id, long konto0_id, long konto1_id, long konto2_id, long konto3_id, long konto4_id, long konto5_id, long konto6_id, long konto7_id, long konto8_id, long konto9_id, string zmienna, string funkcja, string konto)
        {
            _automat_zmn_id = automat_zmn_id;
            _automat_id = automat_id;
            _strona = strona;
            _funkcja_id = funkcja_id;
            _konto0_id = konto0_id;
            _konto1_id = konto1_id;
            _konto2_id = konto2_id;
            _konto3_id = konto3_id;
            _konto4_id = konto4_id;
            _konto5_id = konto5_id;
            _konto6_id = konto6_id;
            _konto7_id = konto7_id;
            _konto8_id = konto8_id;
            _konto9_id = konto9_id;
            _zmienna = zmienna;
            _funkcja = funkcja;
            _konto = konto;
        }
        #endregion

        #region pFinAutomatZmn
        /// <summary>
        /// Wykonuje procedurę uaktualniającą składnik automatu typu FinAutomatZmn
        /// </summary>
        public static void pFinAutomatZmn(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
            ref Int64 automat_zmn_id,
            Int64 automat_id,
            string zmienna,
            bool strona,
            Int64 funkcja_id,
            string konto, DFinKonto kontoX,
            bool czy_add_bo,
            bool czy_iteracja,
            bool czy_robocze,
			string usr_ins,
			ref Int16 blad, ref string info)
		{
            // The command is disposed at the end of the block, while the connection and
            // transaction remain owned by the caller.
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatZmn";
				cmd.Transaction = transakcja;
				// The caller's id goes in, and whatever the procedure writes back replaces it in
				// the ref argument after execution. AddWithValue infers BigInt from the Int64.
				cmd.Parameters.AddWithValue("@automat_zmn_id", automat_zmn_id).Direction = ParameterDirection.InputOutput;
				cmd.Parameters.AddWithValue("@automat_id", automat_id);
                cmd.Parameters.AddWithValue("@zmienna", zmienna);
                cmd.Parameters.AddWithValue("@strona", strona);
                cmd.Parameters.AddWithValue("@funkcja_id", funkcja_id);
                cmd.Parameters.AddWithValue("@konto", konto);
                // These three flags go as bit parameters, and any effect they have lies inside the
                // procedure.
                cmd.Parameters.AddWithValue("@czy_add_bo", czy_add_bo);
                cmd.Parameters.AddWithValue("@czy_iteracja", czy_iteracja);
                cmd.Parameters.AddWithValue("@czy_robocze", czy_robocze);
                // kontoX is sent as a dbo.dFinKonto table-valued parameter only when it holds
                // rows. Otherwise @kontoX is left off the call, while konto is sent as plain text
                // either way.
                if (kontoX != null && kontoX.Count > 0) { SqlParameter parametr = cmd.Parameters.AddWithValue("@kontoX", kontoX); parametr.TypeName = "dbo.dFinKonto"; parametr.SqlDbType = SqlDbType.Structured; }
				cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                // Both outputs need explicit types because no input value exists to infer them
                // from. @info is capped at 250 characters.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				// Output parameters are populated only after the reader closes, so the reads below
				// must follow this block. Any rows returned are discarded.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
				// These casts assume the procedure sets all three outputs, because a DBNull would
				// make the unboxing cast throw InvalidCastException.
				automat_zmn_id = (Int64)cmd.Parameters["@automat_zmn_id"].Value;
				blad = (Int16)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}
        #endregion

        #region pFinAutomatZmn_del
        /// <summary>
        /// Wykonuje procedurę usuwającą składnik automatu typu FinAutomatZmn
        /// </summary>
        public static void pFinAutomatZmn_del(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			Int64 automat_zmn_id,
			string usr_nazwa,
			ref Int16 blad, ref string info)
		{
            // Uses the same shape as the save call, but the id is input only and no id comes back.
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatZmn_del";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@automat_zmn_id", automat_zmn_id);
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
				// blad and info change only when execution succeeds, so a procedure error leaves
				// both ref arguments untouched.
				blad = (Int16)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}
        #endregion

        #region pFinAutomatZmn_lst
        /// <summary>
        /// Zwraca tabelę struct FinAutomatZmn
        /// </summary>
        public static DataTable pFinAutomatZmn_lst(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			Int64 automat_zmn_id,
			Int64 automat_id)
		{
			// The columns of the returned table are whatever the procedure selects.
			DataTable tabela = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatZmn_lst";
				cmd.Transaction = transakcja;
				// Both ids are always sent, and any filtering by them is done inside the
				// procedure.
				cmd.Parameters.AddWithValue("@automat_zmn_id", automat_zmn_id);
				cmd.Parameters.AddWithValue("@automat_id", automat_id);
				using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
				{
					adapter.Fill(tabela);
				}
			}
			return tabela;
		}
        #endregion

        #region Parse
        /// <summary>
        /// Maps a reader in two passes: it first maps column names to ordinals from the schema
        /// table, then builds one object per row. The reader stays open and owned by the caller,
        /// positioned after the last row.
        /// </summary>
        static public List<FinAutomatZmn> Parse(IDataReader reader)
        {
            List<FinAutomatZmn> list = new List<FinAutomatZmn>();
            // -1 means the column is absent, and it stays so unless the schema pass finds that
            // exact name.
            int automat_zmn_id = -1;
            int automat_id = -1;
            int strona = -1;
            int funkcja_id = -1;
            int konto0_id = -1;
            int konto1_id = -1;
            int konto2_id = -1;
            int konto3_id = -1;
            int konto4_id = -1;
            int konto5_id = -1;
            int konto6_id = -1;
            int konto7_id = -1;
            int konto8_id = -1;
            int konto9_id = -1;
            int zmienna = -1;
            int funkcja = -1;
            int konto = -1;

            // Schema column 0 holds the column name and column 1 its ordinal. Matching is
            // case-sensitive, and unknown columns are skipped. For example, columns konto,
            // konto3_id and strona give konto = 0, konto3_id = 1, strona = 2 and -1 for the rest.
            // A repeated name keeps its last ordinal.
            foreach (DataRow drow in reader.GetSchemaTable().Rows)
            {
                switch (drow[0].ToString())
                {
                    case "automat_zmn_id": automat_zmn_id = (int)drow[1]; break;
                    case "automat_id": automat_id = (int)drow[1]; break;
                    case "strona": strona = (int)drow[1]; break;
                    case "funkcja_id": funkcja_id = (int)drow[1]; break;
                    case "konto0_id": konto0_id = (int)drow[1]; break;
                    case "konto1_id": konto1_id = (int)drow[1]; break;
                    case "konto2_id": konto2_id = (int)drow[1]; break;
                    case "konto3_id": konto3_id = (int)drow[1]; break;
                    case "konto4_id": konto4_id = (int)drow[1]; break;
                    case "konto5_id": konto5_id = (int)drow[1]; break;
                    case "konto6_id": konto6_id = (int)drow[1]; break;
                    case "konto7_id": konto7_id = (int)drow[1]; break;
                    case "konto8_id": konto8_id = (int)drow[1]; break;
                    case "konto9_id": konto9_id = (int)drow[1]; break;
                    case "zmienna": zmienna = (int)drow[1]; break;
                    case "funkcja": funkcja = (int)drow[1]; break;
                    case "konto": konto = (int)drow[1]; break;
                    default: break;
                }
            }

            // Reads only the current result set. No rows gives an empty list, not null.
            while (reader.Read())
            {
                FinAutomatZmn struktura = new FinAutomatZmn();
                // A missing column and a NULL both give the default. A present value of another
                // type, such as int instead of bigint, makes the unboxing cast throw.
                struktura._automat_zmn_id = (automat_zmn_id >= 0 && !reader.IsDBNull(automat_zmn_id)) ? (Int64)reader[automat_zmn_id] : 0;
                struktura._automat_id = (automat_id >= 0 && !reader.IsDBNull(automat_id)) ? (Int64)reader[automat_id] : 0;
                struktura._strona = (strona >= 0 && !reader.IsDBNull(strona)) ? (bool)reader[strona] : false;
                struktura._funkcja_id = (funkcja_id >= 0 && !reader.IsDBNull(funkcja_id)) ? (Int64)reader[funkcja_id] : 0;
                // Each konto slot is read on its own, so a result carrying only konto0_id and
                // konto1_id leaves slots 2 to 9 at 0.
                struktura._konto0_id = (konto0_id >= 0 && !reader.IsDBNull(konto0_id)) ? (Int64)reader[konto0_id] : 0;
                struktura._konto1_id = (konto1_id >= 0 && !reader.IsDBNull(konto1_id)) ? (Int64)reader[konto1_id] : 0;
                struktura._konto2_id = (konto2_id >= 0 && !reader.IsDBNull(konto2_id)) ? (Int64)reader[konto2_id] : 0;
                struktura._konto3_id = (konto3_id >= 0 && !reader.IsDBNull(konto3_id)) ? (Int64)reader[konto3_id] : 0;
                struktura._konto4_id = (konto4_id >= 0 && !reader.IsDBNull(konto4_id)) ? (Int64)reader[konto4_id] : 0;
                struktura._konto5_id = (konto5_id >= 0 && !reader.IsDBNull(konto5_id)) ? (Int64)reader[konto5_id] : 0;
                struktura._konto6_id = (konto6_id >= 0 && !reader.IsDBNull(konto6_id)) ? (Int64)reader[konto6_id] : 0;
                struktura._konto7_id = (konto7_id >= 0 && !reader.IsDBNull(konto7_id)) ? (Int64)reader[konto7_id] : 0;
                struktura._konto8_id = (konto8_id >= 0 && !reader.IsDBNull(konto8_id)) ? (Int64)reader[konto8_id] : 0;
                struktura._konto9_id = (konto9_id >= 0 && !reader.IsDBNull(konto9_id)) ? (Int64)reader[konto9_id] : 0;
                struktura._zmienna = (zmienna >= 0 && !reader.IsDBNull(zmienna)) ? (string)reader[zmienna] : "";
                struktura._funkcja = (funkcja >= 0 && !reader.IsDBNull(funkcja)) ? (string)reader[funkcja] : "";
                struktura._konto = (konto >= 0 && !reader.IsDBNull(konto)) ? (string)reader[konto] : "";
                list.Add(struktura);
            }
            return list;

        }
        #endregion
    }
    #endregion
}
