/*
 * Three static wrappers call the pDokZaoEtap stored procedures on the caller's connection and
 * optional transaction; the class holds no state. pDokZaoEtap writes a record and hands etap_id
 * back to the caller, pDokZaoEtap_del sends an etap_id with the user's id and name, and
 * pDokZaoEtap_lst returns rows for an etap_id as a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class DokZaoEtap
    {
        public static void pDokZaoEtap(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref Int64 etap_id, String symbol, String nazwa, Int16 sort, Boolean czy_info, ref Int16 blad, ref String info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pDokZaoEtap";
                command.Transaction = transakcja;

                // InputOutput lets the procedure replace the id sent in; AddWithValue infers
                // bigint from the Int64 argument.
                command.Parameters.AddWithValue("@etap_id", etap_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@symbol", symbol);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@sort", sort);
                command.Parameters.AddWithValue("@czy_info", czy_info);
                
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                // Output parameters are filled only once the reader is closed, so the reads after
                // this block depend on it.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // The caller's etap_id is overwritten with the returned value; a NULL in any of
                // the three outputs makes its cast throw.
                etap_id = (Int64)command.Parameters["@etap_id"].Value;
                blad = (Int16)command.Parameters["@blad"].Value;
                info = (String)command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Passes nazwa, usr_id and usr_nazwa along with the id; the outcome comes back only
        /// through blad and info.
        /// </summary>
        public static void pDokZaoEtap_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            Int64 etap_id, String nazwa, Int64 usr_id, String usr_nazwa, ref Int16 blad, ref String info)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pDokZaoEtap_del";
                command.Transaction = transakcja;

                command.Parameters.AddWithValue("@etap_id", etap_id);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@usr_id", usr_id);
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                blad = (Int16)command.Parameters["@blad"].Value;
                info = (String)command.Parameters["@info"].Value;
            }
        }

        public static DataTable pDokZaoEtap_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            Int64 etap_id)
        {
            DataTable result = new DataTable();

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pDokZaoEtap_lst";
                command.Transaction = transakcja;

                command.Parameters.AddWithValue("@etap_id", etap_id);

                // Fill loads the first result set into the fresh table, which stays empty when no
                // rows match.
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(result);
                }
            }

            return result;
        }
    }
}
