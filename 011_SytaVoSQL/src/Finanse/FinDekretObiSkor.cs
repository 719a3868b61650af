/*
 * Wraps five stored procedures whose names start with pFinDekretObiSkor. Each one builds a command
 * on the caller's connection and sets the caller's transaction on it. The save and delete calls
 * report status through the @blad and @info outputs, and the save also returns the row id through
 * an InputOutput parameter. The three read calls return the first result set as a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using SytaVo.SQL.Typy;
using SytaVo.SQL;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// Has no state; it only groups static calls.
    /// </summary>
    public class FinDekretObiSkor
    {
        /// <summary>
        /// All ids are passed unchanged. finskorobi_id is sent in and then overwritten with the
        /// value the procedure leaves in the parameter.
        /// </summary>
        public static void pFinDekretObiSkor(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long finskorobi_id, 
            long obiekt_id, long dane_id,long plan_id,long skor_id,long skor_poz_id, string usr_ins, ref Int16 blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinDekretObiSkor";
                com.Transaction = transakcja;

                // AddWithValue infers bigint from the long, and the direction is set on the
                // returned parameter in the same statement.
                com.Parameters.AddWithValue("@finskorobi_id", finskorobi_id).Direction=ParameterDirection.InputOutput;
                com.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                com.Parameters.AddWithValue("@dane_id", dane_id);
                com.Parameters.AddWithValue("@plan_id", plan_id);
                com.Parameters.AddWithValue("@skor_id", skor_id);
                com.Parameters.AddWithValue("@skor_poz_id", skor_poz_id);
                com.Parameters.AddWithValue("@usr_ins", usr_ins);

                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;

                // The reader is read and closed first because output values are only available
                // after it is closed.
                using (SqlDataReader rsql = com.ExecuteReader())
                {
                    rsql.Read();
                    rsql.Close();
                }
                // Unboxing casts: the procedure must set bigint, smallint and varchar outputs,
                // because a DBNull value would throw.
                finskorobi_id = (long)com.Parameters["@finskorobi_id"].Value;
                blad = (Int16)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Unlike the save call, it passes no user name, only the id.
        /// </summary>
        public static void pFinDekretObiSkor_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long finskorobi_id , ref Int16 blad, ref string info)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinDekretObiSkor_del";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@finskorobi_id", finskorobi_id);
                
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
        /// Returns rows selected by an object id and a doknag_id.
        /// </summary>
        public static DataTable pFinDekretObiSkor_get(RalberiaSQLConnection connection, SqlTransaction transakcja, long obiekt_id,long doknag_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinDekretObiSkor_get";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                com.Parameters.AddWithValue("@doknag_id", doknag_id);

                // Only the first result set is loaded. With no rows, the table still gets its
                // columns.
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes three ids as filters to the listing procedure. What a given value, such as 0,
        /// selects is left to the procedure.
        /// </summary>
        public static DataTable pFinDekretObiSkor_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long finskorobi_id,
            long obiekt_id,long dane_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinDekretObiSkor_lst";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@finskorobi_id", finskorobi_id);
                com.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                com.Parameters.AddWithValue("@dane_id", dane_id);

                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Loads the rows for one skor_id into a new table.
        /// </summary>
        public static DataTable pFinDekretObiSkor_poz(RalberiaSQLConnection connection, SqlTransaction transakcja,long skor_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pFinDekretObiSkor_poz";
                com.Transaction = transakcja;

                com.Parameters.AddWithValue("@skor_id", skor_id);
                
                using (SqlDataAdapter da = new SqlDataAdapter(com))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
    }
}
