/*
 * Wraps two stored procedures keyed by podatnik_id and grupa_id. pParametryPod_lst returns a
 * DataTable. pParametryPod saves a whole set of rows passed as one table-valued parameter and
 * reports its outcome through blad and info.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    public class ParametryPod
    {
        /// <summary>
        /// Only the first result set of the procedure is loaded into the returned table.
        /// </summary>
        public static DataTable pParametryPod_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long podatnik_id, long grupa_id)
        {
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pParametryPod_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
                cmd.Parameters.AddWithValue("@grupa_id", grupa_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }

            return  dt;
        }

        public static void pParametryPod(RalberiaSQLConnection connection, SqlTransaction transakcja, 
            long rok, long grupa_id, DateTime data_od, DateTime data_do, long podatnik_id, dTabPod dane, 
            ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transakcja;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pParametryPod";

                cmd.Parameters.AddWithValue("@rok", rok);
                cmd.Parameters.AddWithValue("@grupa_id", grupa_id);
                cmd.Parameters.AddWithValue("@data_od", data_od);
                cmd.Parameters.AddWithValue("@data_do", data_do);
                cmd.Parameters.AddWithValue("@podatnik_id", podatnik_id);
                
                // TypeName must name the table type defined in the database, and setting
                // Structured overrides the type AddWithValue inferred. dane must be a value
                // SqlClient can send as a table-valued parameter, such as a DataTable or a
                // sequence of SqlDataRecord.
                SqlParameter param_dane = cmd.Parameters.AddWithValue("@dTabPod", dane);
                param_dane.TypeName = "dbo.dTabPod";
                param_dane.SqlDbType = SqlDbType.Structured;

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;


                // Closed before the outputs are read, because they are filled only once the reader
                // closes; a DBNull in either then fails the casts below.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    rdr.Close();
                }

                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
    }

}
