/*
 * TowarKoszt wraps four stored procedures: saving and deleting a towar_koszt row, listing rows,
 * and fetching by definition and towar. Save and delete run through the connection's own
 * ExecuteReader method and return status in @blad and @info after the reader is closed. The two
 * queries fill a DataTable through SqlDataAdapter from the first result set and report failures
 * only as exceptions. Every call is enlisted in the transaction the caller passes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZenriBex;

namespace SytaVo.SQL
{
    public class TowarKoszt
    {
        /// <summary>
        /// towar_koszt_id is InputOutput: the caller's value is sent, and the procedure's final
        /// value replaces it. ilosc is bound as Decimal with the value's own precision and scale.
        /// </summary>
        public static void pTowarKoszt(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long towar_koszt_id, long towar_id, long towar_koszt_def_id, decimal ilosc, string usr_mod, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarKoszt";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@towar_koszt_id", towar_koszt_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@towar_koszt_def_id", towar_koszt_def_id);
                cmd.Parameters.AddWithValue("@ilosc", ilosc);
                cmd.Parameters.AddWithValue("@usr_mod", usr_mod);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Execution goes through connection.ExecuteReader(cmd) rather than
                // cmd.ExecuteReader. The outputs are read only after the returned reader has been
                // disposed, because their values are available only then.
                using (SqlDataReader dr = connection.ExecuteReader(cmd))
                {
                    dr.Read();
                    dr.Close();
                }

                // If the procedure returns NULL in any output, the matching cast throws
                // InvalidCastException.
                towar_koszt_id = (Int64)cmd.Parameters["@towar_koszt_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        public static void pTowarKoszt_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_koszt_id, string usr_mod, ref short blad, ref string info)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarKoszt_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@towar_koszt_id", towar_koszt_id);
                cmd.Parameters.AddWithValue("@usr_mod", usr_mod);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader dr = connection.ExecuteReader(cmd))
                {
                    dr.Read();
                    dr.Close();
                }

                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Both ids are passed to the procedure as given, and only its first result set is
        /// returned.
        /// </summary>
        public static DataTable pTowarKoszt_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_koszt_id, long towar_id)
        {
            DataTable dt = new DataTable();

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarKoszt_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@towar_koszt_id", towar_koszt_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);

                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// Looks up by definition id and towar id without any status outputs.
        /// </summary>
        public static DataTable pTowarKosztGet(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_koszt_def_id, long towar_id)
        {
            DataTable dt = new DataTable();

            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pTowarKosztGet";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@towar_koszt_def_id", towar_koszt_def_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);

                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }

            return dt;
        }
    }
}
