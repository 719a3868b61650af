/*
 * Wraps three procedures for records keyed by dostawa_id. pDokZaoDost saves one record and returns
 * the value the procedure leaves in @dostawa_id, pDokZaoDost_del deletes one, and pDokZaoDost_lst
 * returns rows as a DataTable. Every call runs on the caller's connection and transaction and
 * keeps no state. The write methods report their outcome only through the blad and info ref
 * parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class DokZaoDost
    {
        #region Procedures

        #region pDokZaoDost
        /// <summary>
        /// nazwa, aktywny and sort are sent as given; AddWithValue maps Boolean to bit and Int16 to
        /// smallint. dostawa_id is replaced by the procedure's output value, which must not be NULL
        /// or the Int64 cast throws.
        /// </summary>
        public static void pDokZaoDost(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   ref Int64 dostawa_id,
                   String nazwa,
                   Boolean aktywny,
                   Int16 sort,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoDost";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dostawa_id", dostawa_id).Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@aktywny", aktywny);
                cmd.Parameters.AddWithValue("@sort", sort);
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                // Output values are filled in only after the reader closes, so they are read after
                // this block. Any returned row is discarded.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                dostawa_id = (Int64)cmd.Parameters["@dostawa_id"].Value;
                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion


        #region pDokZaoDost_del
        /// <summary>
        /// Besides dostawa_id, both nazwa and usr_nazwa are passed to pDokZaoDost_del. Only blad
        /// and info come back.
        /// </summary>
        public static void pDokZaoDost_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int64 dostawa_id,
                   String nazwa,
                   String usr_nazwa,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoDost_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dostawa_id", dostawa_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion


        #region pDokZaoDost_lst
        /// <summary>
        /// dostawa_id is always sent, so the procedure decides what a given value selects. An empty
        /// result is an empty DataTable, never null.
        /// </summary>
        public static DataTable pDokZaoDost_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int64 dostawa_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoDost_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dostawa_id", dostawa_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }
        #endregion
        #endregion
    }
}
