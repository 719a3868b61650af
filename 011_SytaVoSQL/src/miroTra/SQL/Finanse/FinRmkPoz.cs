/*
 * Calls the three FinRmkPoz stored procedures for entries tied to an rmk_id. pFinRmkPoz sends one
 * entry, pFinRmkPoz_del removes one by rmk_poz_id, and pFinRmkPoz_lst returns rows. Each call runs
 * a single SqlCommand on the caller's connection and transaction. Status is copied from the @blad
 * and @info outputs only after the reader has closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;
using ZenriBex;

namespace miroTra.SQL.Finanse
{
    public class FinRmkPoz
    {
        /// <summary>
        /// rmk_poz_id is input-output, so after the call the ref holds the procedure's value; the
        /// long cast needs it to be non-null. rmk_id, okres_id, kwota and usr_nazwa are sent as
        /// given.
        /// </summary>
        public static void pFinRmkPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rmk_poz_id, long rmk_id, long okres_id, decimal kwota, string usr_nazwa, ref Int16 blad, ref string info)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pFinRmkPoz";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@rmk_poz_id", rmk_poz_id).Direction = ParameterDirection.InputOutput;
                select.Parameters.AddWithValue("@rmk_id", rmk_id);
                select.Parameters.AddWithValue("@okres_id", okres_id);
                select.Parameters.AddWithValue("@kwota", kwota);
                select.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                // Closing the reader first is needed, because output parameters are filled only
                // once the result stream ends.
                using (SqlDataReader rekord = select.ExecuteReader())
                {
                    rekord.Read();
                    rekord.Close();
                }
                rmk_poz_id = (long)select.Parameters["@rmk_poz_id"].Value;
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;
            }
        }
        public static void pFinRmkPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long rmk_poz_id, string usr_nazwa, ref Int16 blad, ref string info)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pFinRmkPoz_del";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@rmk_poz_id", rmk_poz_id);
                select.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader rekord = select.ExecuteReader())
                {
                    rekord.Read();
                    rekord.Close();
                }
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Both rmk_id and rmk_poz_id are sent together, and the first result set of pFinRmkPoz_lst
        /// is returned.
        /// </summary>
        public static DataTable pFinRmkPoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long rmk_id, long rmk_poz_id)
        {
            DataTable table = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pFinRmkPoz_lst";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@rmk_id", rmk_id);
                select.Parameters.AddWithValue("@rmk_poz_id", rmk_poz_id);
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }
            }
            return table;
        }
    }
}
