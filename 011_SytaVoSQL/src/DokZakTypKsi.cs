/*
 * Wraps the pDokZakTypKsi stored procedures in static calls. The list call fills a DataTable from
 * pDokZakTypKsi_lst without a transaction. The save and delete calls run inside the caller's
 * transaction, and each closes its reader before copying the @blad and @info outputs back through
 * ref parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class DokZakTypKsi
    {
        /// <summary>
        /// Fills a new DataTable from pDokZakTypKsi_lst, passing typ_ksi_id as its only argument.
        /// </summary>
        public static DataTable pDokZakTypKsi_lst(RalberiaSQLConnection connection, long typ_ksi_id)
        {
            DataTable result = new DataTable();
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTypKsi_lst";
                prg.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(prg))
                {
                    adapter.Fill(result);
                }
                return result;
            }
        }
        /// <summary>
        /// Sends the values to pDokZakTypKsi and passes back typ_ksi_id, blad and info as the
        /// procedure sets them. A NULL in any of those outputs makes its cast throw.
        /// </summary>
        public static void pDokZakTypKsi(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 typ_ksi_id, String nazwa, Boolean aktywny, Int16 sort, String konto, String usr_ins, ref Int16 blad, ref String info)
        {
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTypKsi";
                prg.Transaction = transakcja;

                // Sent in and read back, so the ref argument ends up with the value the procedure
                // wrote to @typ_ksi_id.
                prg.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id).Direction = ParameterDirection.InputOutput;
                prg.Parameters.AddWithValue("@nazwa", nazwa);
                prg.Parameters.AddWithValue("@aktywny", aktywny);
                prg.Parameters.AddWithValue("@sort", sort);
                prg.Parameters.AddWithValue("@konto", konto);
                // The user name goes in as @usr_ins here, while the delete call sends its user as
                // @usr_nazwa.
                prg.Parameters.AddWithValue("@usr_ins", usr_ins);

                prg.Parameters.Add("@blad", SqlDbType.SmallInt); prg.Parameters["@blad"].Direction = ParameterDirection.Output;
                prg.Parameters.Add("@info", SqlDbType.VarChar, 250); prg.Parameters["@info"].Direction = ParameterDirection.Output;

                // Closing the reader is what makes SqlClient fill the output values, so the reads
                // below must come after it.
                using (SqlDataReader reader = prg.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                typ_ksi_id = (Int64)prg.Parameters["@typ_ksi_id"].Value;
                blad = (Int16)prg.Parameters["@blad"].Value;
                info = (String)prg.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Runs pDokZakTypKsi_del in the caller's transaction and returns only blad and info; the
        /// method does not act on them.
        /// </summary>
        public static void pDokZakTypKsi_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 typ_ksi_id, String nazwa, String usr_nazwa, ref Int16 blad, ref String info)
        {
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakTypKsi_del";
                prg.Transaction = transakcja;

                prg.Parameters.AddWithValue("@typ_ksi_id", typ_ksi_id);
                prg.Parameters.AddWithValue("@nazwa", nazwa);
                prg.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                prg.Parameters.Add("@blad", SqlDbType.SmallInt); prg.Parameters["@blad"].Direction = ParameterDirection.Output;
                prg.Parameters.Add("@info", SqlDbType.VarChar, 250); prg.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = prg.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (Int16)prg.Parameters["@blad"].Value;
                info = (String)prg.Parameters["@info"].Value;
            }
        }
    }
}
