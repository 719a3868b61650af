/*
 * Calls the three FinRmk stored procedures. pFinRmk sends a record's fields, pFinRmk_del removes
 * one by rmk_id, and pFinRmk_lst returns rows for an rmk_id. Each call builds one SqlCommand on
 * the caller's connection and transaction. The write and delete calls return results only through
 * ref arguments: @blad and @info, plus rmk_id for the write. These are read after the reader has
 * closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;
using ZenriBex;

namespace miroTra.SQL.Finanse
{
    public class FinRmk
    {
        public static void pFinRmk(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rmk_id, string symbol, DateTime data_dok, decimal kwota, string opis, long findoktyp_id, long folder_id, long okres_id_od, long okres_id_do, string usr_ins, ref Int16 blad, ref string info)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pFinRmk";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@rmk_id", rmk_id).Direction = ParameterDirection.InputOutput;
                select.Parameters.AddWithValue("@symbol", symbol);
                select.Parameters.AddWithValue("@data_dok", data_dok);
                select.Parameters.AddWithValue("@kwota", kwota);
                select.Parameters.AddWithValue("@opis", opis);
                select.Parameters.AddWithValue("@findoktyp_id", findoktyp_id);
                select.Parameters.AddWithValue("@folder_id", folder_id);
                select.Parameters.AddWithValue("@okres_id_od", okres_id_od);
                select.Parameters.AddWithValue("@okres_id_do", okres_id_do);
                select.Parameters.AddWithValue("@usr_ins", usr_ins);
                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                // ADO.NET fills output parameters only after the result stream ends, which is why
                // the reader is closed before the three outputs are read.
                using (SqlDataReader rekord = select.ExecuteReader())
                {
                    rekord.Read();
                    rekord.Close();
                }
                rmk_id = (long)select.Parameters["@rmk_id"].Value;
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;
            }
        }
        public static void pFinRmk_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long rmk_id, string usr_nazwa, ref Int16 blad, ref string info)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pFinRmk_del";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@rmk_id", rmk_id);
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
        /// Returns the first result set pFinRmk_lst produces for rmk_id, inside transakcja when one
        /// is given.
        /// </summary>
        public static DataTable pFinRmk_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long rmk_id)
        {
            DataTable table = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pFinRmk_lst";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@rmk_id", rmk_id);
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }
            }
            return table;
        }
    }
}
