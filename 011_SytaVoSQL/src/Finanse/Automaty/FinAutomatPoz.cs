/*
 * Holds one FinAutomatPoz row and wraps the stored procedures that save, delete and list such
 * rows. Each static method builds a stored-procedure command on the caller's connection and places
 * it in the caller's transaction. The save and delete calls copy the procedure's output parameters
 * back into ref arguments. The list and variable calls fill a DataTable instead. Parse is
 * independent of these calls: it turns an already executed data reader into a list of objects by
 * matching column names, and uses defaults for missing or NULL columns. Instances carry data only,
 * and the static methods share no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL.Finanse.Automaty
{
    #region struct FinAutomatPoz
    /// <summary>
    /// Holds the data for one row and provides static helpers. Instances come from the public
    /// constructor or from Parse, and Parse is the only code that calls the private constructor.
    /// </summary>
    public class FinAutomatPoz
    {
        #region private declarations
        /// <summary>
        /// Parse sets each id field to 0 when its column is absent or NULL, and expects the column
        /// to arrive as bigint.
        /// </summary>
        long _automat_poz_id;
        long _automat_id;
        long _konto_wn_id;
        long _konto_ma_id;
        /// <summary>
        /// Parse reads this from a bit column. It is separate from the Int16 blad that the save and
        /// delete procedures return.
        /// </summary>
        bool _blad;
        /// <summary>
        /// Parse sets string fields to an empty string, not null, when the column is missing or
        /// NULL.
        /// </summary>
        string _konto_wn;
        string _konto_ma;
        string _opis;
        string _wyrazenie;
        /// <summary>
        /// Parse unboxes this as decimal and uses 0M when the column is absent or NULL, so the
        /// column must arrive as System.Decimal.
        /// </summary>
        decimal _wartosc;
        bool _czy_reszta;
        string _zmienna;
        string _blad_info;
        #endregion

        #region public declarations
        public long Automat_poz_id
        {
            get { return _automat_poz_id; }
            set { _automat_poz_id = value; }
        }
        public long Automat_id
        {
            get { return _automat_id; }
            set { _automat_id = value; }
        }
        public long Konto_wn_id
        {
            get { return _konto_wn_id; }
            set { _konto_wn_id = value; }
        }
        public long Konto_ma_id
        {
            get { return _konto_ma_id; }
            set { _konto_ma_id = value; }
        }
        public bool Blad
        {
            get { return _blad; }
            set { _blad = value; }
        }
        public string Konto_wn
        {
            get { return _konto_wn; }
            set { _konto_wn = value; }
        }
        public string Konto_ma
        {
            get { return _konto_ma; }
            set { _konto_ma = value; }
        }
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }
        public string Wyrazenie
        {
            get { return _wyrazenie; }
            set { _wyrazenie = value; }
        }
        public decimal Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }
        public bool Czy_reszta
        {
            get { return _czy_reszta; }
            set { _czy_reszta = value; }
        }
        public string Zmienna
        {
            get { return _zmienna; }
            set { _zmienna = value; }
        }
        public string Blad_info
        {
            get { return _blad_info; }
            set { _blad_info = value; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Outside code cannot call this constructor. Parse uses it and then assigns every field
        /// directly.
        /// </summary>
        private FinAutomatPoz()
        {
        }

        /// <summary>
        /// Copies every argument into its field with no checks, so null strings stay null here,
        /// unlike in Parse.
        /// </summary>
        public FinAutomatPoz(long automat_poz_id, long automat_id, long konto_wn_id, long konto_ma_id, bool blad, string konto_wn, string konto_ma, string opis, string wyrazenie, decimal wartosc, bool czy_reszta, string zmienna, string blad_info)
        {
            _automat_poz_id = automat_poz_id;
            _automat_id = automat_id;
            _konto_wn_id = konto_wn_id;
            _konto_ma_id = konto_ma_id;
            _blad = blad;
            _konto_wn = konto_wn;
            _konto_ma = konto_ma;
            _opis = opis;
            _wyrazenie = wyrazenie;
            _wartosc = wartosc;
            _czy_reszta = czy_reszta;
            _zmienna = zmienna;
            _blad_info = blad_info;
        }
        #endregion

        #region pFinAutomatPoz
        /// <summary>
        /// Wykonuje procedurę uaktualniającą składnik automatu typu FinAutomatPoz
        /// </summary>
        public static void pFinAutomatPoz(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
            ref Int64 automat_poz_id,
            Int64 automat_id,
            string konto_wn,
            DFinKonto dFinKontoWN,
            string konto_ma,
            DFinKonto dFinKontoMA,
            string opis,
            string wyrazenie,
            decimal wartosc,
            string zmienna,
            bool czy_iteracja,
            bool czy_dwustr,
            bool czy_reszta,
            string usr_ins,
            ref Int16 blad, ref string info)
		{
            // The command is disposed at the end of the block, while the connection and the
            // transaction stay with the caller.
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatPoz";
				// The transaction passed in must belong to this connection, because ADO.NET
				// rejects a command whose transaction is on another connection.
				cmd.Transaction = transakcja;
				// AddWithValue infers BigInt from the Int64. InputOutput sends the caller's id in
				// and lets the procedure overwrite it, and that value is copied back into the ref
				// argument after execution.
				cmd.Parameters.AddWithValue("@automat_poz_id", automat_poz_id).Direction = ParameterDirection.InputOutput;
				cmd.Parameters.AddWithValue("@automat_id", automat_id);
                cmd.Parameters.AddWithValue("@konto_wn", konto_wn);
                // The table-valued parameter is added only when dFinKontoWN holds at least one
                // row. For null or an empty set, @dFinKontoWN is left off the call entirely.
                // TypeName must name a table type that exists on the server.
                if (dFinKontoWN != null && dFinKontoWN.Count > 0) { SqlParameter parametr = cmd.Parameters.AddWithValue("@dFinKontoWN", dFinKontoWN); parametr.TypeName = "dbo.dFinKonto"; parametr.SqlDbType = SqlDbType.Structured; }
                cmd.Parameters.AddWithValue("@konto_ma", konto_ma);
                // Follows the same rule as the WN list: @dFinKontoMA is sent only when dFinKontoMA
                // holds rows.
                if (dFinKontoMA != null && dFinKontoMA.Count > 0) { SqlParameter parametr = cmd.Parameters.AddWithValue("@dFinKontoMA", dFinKontoMA); parametr.TypeName = "dbo.dFinKonto"; parametr.SqlDbType = SqlDbType.Structured; }
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@wyrazenie", wyrazenie);
                cmd.Parameters.AddWithValue("@wartosc", wartosc);
                cmd.Parameters.AddWithValue("@zmienna", zmienna);
                cmd.Parameters.AddWithValue("@czy_iteracja", czy_iteracja);
                cmd.Parameters.AddWithValue("@czy_dwustr", czy_dwustr);
                cmd.Parameters.AddWithValue("@czy_reszta", czy_reszta);
				cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                // The two status outputs are declared with explicit types because there is no
                // input value to infer a type from. @info holds at most 250 characters, so longer
                // text comes back cut to that size.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				// Output parameter values are filled only after the reader is closed, so the three
				// reads below must stay after this block. Any rows the procedure returns are
				// ignored.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
				// These casts assume the procedure sets every output: a NULL comes back as DBNull,
				// and the unboxing casts then throw InvalidCastException.
				automat_poz_id = (Int64)cmd.Parameters["@automat_poz_id"].Value;
				blad = (Int16)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}
        #endregion

        #region pFinAutomatPoz_del
        /// <summary>
        /// Wykonuje procedurę usuwającą składnik automatu typu FinAutomatPoz
        /// </summary>
        public static void pFinAutomatPoz_del(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			Int64 automat_poz_id,
			string usr_nazwa,
			ref Int16 blad, ref string info)
		{
            // Uses the same pattern as the save call, except that the id is input only and only
            // the status pair comes back.
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatPoz_del";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@automat_poz_id", automat_poz_id);
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
				// blad and info are assigned only after execution succeeds, so if the procedure
				// raises an error, the exception leaves both ref arguments as they were.
				blad = (Int16)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}
        #endregion

        #region pFinAutomatPoz_lst
        /// <summary>
        /// Zwraca tabelę struct FinAutomatPoz
        /// </summary>
        public static DataTable pFinAutomatPoz_lst(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			Int64 automat_poz_id,
			Int64 automat_id)
		{
			// The table's columns come from whatever the procedure returns, not from
			// FinAutomatPoz.
			DataTable tabela = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatPoz_lst";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@automat_poz_id", automat_poz_id);
				// Both ids are sent on every call, and any filtering by them happens inside the
				// procedure.
				cmd.Parameters.AddWithValue("@automat_id", automat_id);
				using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
				{
					adapter.Fill(tabela);
				}
			}
			return tabela;
		}
        #endregion

        #region pFinAutomatPozGetZmn
        /// <summary>
        /// Returns the procedure's rows for one automat as a DataTable. czy_wyrazenie is passed
        /// through as a bit parameter.
        /// </summary>
        public static DataTable pFinAutomatPozGetZmn(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
            Int64 automat_id,
            bool czy_wyrazenie)
		{
            DataTable tabela = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pFinAutomatPozGetZmn";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@automat_id", automat_id);
                cmd.Parameters.AddWithValue("@czy_wyrazenie", czy_wyrazenie);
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
        /// Maps an already executed reader to objects in two passes: first it maps column names to
        /// ordinals using the schema table, then it reads each row through those ordinals. The
        /// caller keeps ownership of the reader, which is left open after its last row.
        /// </summary>
        static public List<FinAutomatPoz> Parse(IDataReader reader)
        {
            List<FinAutomatPoz> list = new List<FinAutomatPoz>();
            // -1 marks a column that is not in the result, and it stays -1 unless the schema pass
            // finds that exact name.
            int automat_poz_id = -1;
            int automat_id = -1;
            int konto_wn_id = -1;
            int konto_ma_id = -1;
            int blad = -1;
            int konto_wn = -1;
            int konto_ma = -1;
            int opis = -1;
            int wyrazenie = -1;
            int wartosc = -1;
            int czy_reszta = -1;
            int zmienna = -1;
            int blad_info = -1;

            // In the schema table, column 0 is the column name and column 1 is its ordinal. Names
            // are matched case-sensitively, and unknown columns are skipped. For example, a result
            // with columns opis and automat_id gives opis = 0, automat_id = 1 and -1 for the rest.
            // If a name appears twice, the later ordinal wins.
            foreach (DataRow drow in reader.GetSchemaTable().Rows)
            {
                switch (drow[0].ToString())
                {
                    case "automat_poz_id": automat_poz_id = (int)drow[1]; break;
                    case "automat_id": automat_id = (int)drow[1]; break;
                    case "konto_wn_id": konto_wn_id = (int)drow[1]; break;
                    case "konto_ma_id": konto_ma_id = (int)drow[1]; break;
                    case "blad": blad = (int)drow[1]; break;
                    case "konto_wn": konto_wn = (int)drow[1]; break;
                    case "konto_ma": konto_ma = (int)drow[1]; break;
                    case "opis": opis = (int)drow[1]; break;
                    case "wyrazenie": wyrazenie = (int)drow[1]; break;
                    case "wartosc": wartosc = (int)drow[1]; break;
                    case "czy_reszta": czy_reszta = (int)drow[1]; break;
                    case "zmienna": zmienna = (int)drow[1]; break;
                    case "blad_info": blad_info = (int)drow[1]; break;
                    default: break;
                }
            }

            // Reads only the current result set. An empty result gives an empty list, never null.
            while (reader.Read())
            {
                FinAutomatPoz struktura = new FinAutomatPoz();
                // Each field checks presence first and then NULL, so a missing column and a NULL
                // both give the default (0, false, 0M or an empty string). A present value of
                // another type, such as int instead of bigint, makes the unboxing cast throw.
                struktura._automat_poz_id = (automat_poz_id >= 0 && !reader.IsDBNull(automat_poz_id)) ? (Int64)reader[automat_poz_id] : 0;
                struktura._automat_id = (automat_id >= 0 && !reader.IsDBNull(automat_id)) ? (Int64)reader[automat_id] : 0;
                struktura._konto_wn_id = (konto_wn_id >= 0 && !reader.IsDBNull(konto_wn_id)) ? (Int64)reader[konto_wn_id] : 0;
                struktura._konto_ma_id = (konto_ma_id >= 0 && !reader.IsDBNull(konto_ma_id)) ? (Int64)reader[konto_ma_id] : 0;
                struktura._blad = (blad >= 0 && !reader.IsDBNull(blad)) ? (bool)reader[blad] : false;
                struktura._konto_wn = (konto_wn >= 0 && !reader.IsDBNull(konto_wn)) ? (string)reader[konto_wn] : "";
                struktura._konto_ma = (konto_ma >= 0 && !reader.IsDBNull(konto_ma)) ? (string)reader[konto_ma] : "";
                struktura._opis = (opis >= 0 && !reader.IsDBNull(opis)) ? (string)reader[opis] : "";
                struktura._wyrazenie = (wyrazenie >= 0 && !reader.IsDBNull(wyrazenie)) ? (string)reader[wyrazenie] : "";
                struktura._wartosc = (wartosc >= 0 && !reader.IsDBNull(wartosc)) ? (decimal)reader[wartosc] : 0M;
                struktura._czy_reszta = (czy_reszta >= 0 && !reader.IsDBNull(czy_reszta)) ? (bool)reader[czy_reszta] : false;
                struktura._zmienna = (zmienna >= 0 && !reader.IsDBNull(zmienna)) ? (string)reader[zmienna] : "";
                struktura._blad_info = (blad_info >= 0 && !reader.IsDBNull(blad_info)) ? (string)reader[blad_info] : "";
                list.Add(struktura);
            }
            return list;

        }
        #endregion
    }
    #endregion
}
