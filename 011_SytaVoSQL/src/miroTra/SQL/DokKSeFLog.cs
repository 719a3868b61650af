/*
 * Writes one log entry through pDokKSeFLog inside the caller's transaction. It passes dokspr_id,
 * dokzak_id, the int kierunek, a dane string and the inserting user and time, and returns the
 * procedure's status in blad and info.
 */
using System;
using System.Data;
using ZenriBex;
using System.Data.SqlClient;

namespace miroTra.SQL
{
    public class DokKSeFLog
    {
        public static void pDokKSeFLog(RalberiaSQLConnection connection, SqlTransaction transakcja, 
                long dokspr_id, long dokzak_id, int kierunek, string dane,
                long usr_id, string usr_ins, DateTime data_ins,
                ref short blad, ref string info)
        { 
            //###11
            using(SqlCommand cmd = connection.CreateCommand ())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokKSeFLog";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id); 
                cmd.Parameters.AddWithValue("@dokzak_id", dokzak_id); 
                cmd.Parameters.AddWithValue("@kierunek", kierunek); 
                cmd.Parameters.AddWithValue("@dane", dane); 
                cmd.Parameters.AddWithValue("@usr_id", usr_id); 
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins); 
                // data_ins is supplied by the caller, not taken from the database clock.
                cmd.Parameters.AddWithValue("@data_ins", data_ins);
                
                cmd.Parameters.Add ("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add ("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

                // The reader must be closed before blad and info are read, because SqlClient
                // assigns output parameter values only then.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close ();
                }
                
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
    }
}
