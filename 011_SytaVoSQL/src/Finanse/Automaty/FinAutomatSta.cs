/*
 * Wraps three stored procedures for FinAutomatSta records: save, delete and list. The class has no
 * instance state, so each static call stands alone on the caller's connection and transaction. The
 * save and delete calls return the procedure's id and status through ref arguments, which are read
 * from output parameters after the reader closes. The list call returns the rows as a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse.Automaty
{
    #region struct FinAutomatSta
    /// <summary>
    /// Has only static members, so nothing is stored on an instance.
    /// </summary>
    public class FinAutomatSta
    {
        #region pFinAutomatSta
        /// <summary>
        /// Wykonuje procedurę uaktualniającą składnik automatu typu FinAutomatSta
        /// </summary>
        public static void pFinAutomatSta(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			ref Int64 automat_sta_id,
			string symbol,
			string nazwa,
			decimal wartosc,
			string usr_ins,
			ref Int16 blad, ref string info)
		{
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatSta";
				cmd.Transaction = transakcja;
				// The caller's automat_sta_id goes in, and the procedure's value comes back into
				// the same ref argument. AddWithValue types the parameter as BigInt from the
				// Int64.
				cmd.Parameters.AddWithValue("@automat_sta_id", automat_sta_id).Direction = ParameterDirection.InputOutput;
				cmd.Parameters.AddWithValue("@symbol", symbol);
				cmd.Parameters.AddWithValue("@nazwa", nazwa);
				cmd.Parameters.AddWithValue("@wartosc", wartosc);
				cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				// Output values are set only after the reader is closed, so the reads below depend
				// on this block finishing first.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
				// An exception raised before this point leaves all three ref arguments as they
				// were. A NULL output makes the matching cast throw.
				automat_sta_id = (Int64)cmd.Parameters["@automat_sta_id"].Value;
				blad = (Int16)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}
        #endregion

        #region pFinAutomatSta_del
        /// <summary>
        /// Wykonuje procedurę usuwającą składnik automatu typu FinAutomatSta
        /// </summary>
        public static void pFinAutomatSta_del(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			Int64 automat_sta_id,
			string usr_nazwa,
			ref Int16 blad, ref string info)
		{
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatSta_del";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@automat_sta_id", automat_sta_id);
				cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
				// Deletion returns no id, only the status pair from the procedure.
				blad = (Int16)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}
        #endregion

        #region pFinAutomatSta_lst
        /// <summary>
        /// Zwraca tabelę struct FinAutomatSta
        /// </summary>
        public static DataTable pFinAutomatSta_lst(
			RalberiaSQLConnection connection,
			SqlTransaction transakcja,
			Int64 automat_sta_id)
		{
			DataTable tabela = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pFinAutomatSta_lst";
				cmd.Transaction = transakcja;
				// The only filter sent is the id, and the table's columns follow the procedure's
				// result.
				cmd.Parameters.AddWithValue("@automat_sta_id", automat_sta_id);
				using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
				{
					adapter.Fill(tabela);
				}
			}
			return tabela;
		}
        #endregion
    }
    #endregion
}
