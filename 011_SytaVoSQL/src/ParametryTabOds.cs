/*
 * Calls two stored procedures on a connection and transaction supplied by the caller. pSysTabOds
 * sends data_od and procent with tabods_id as an in/out value, then returns the id the procedure
 * writes back plus its blad code and info text. pSysTabOds_lst loads the rows for a tabods_id into
 * a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZenriBex;

namespace SytaVo.SQL
{
    public class ParametryTabOds
    {
        public static void pSysTabOds(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long tabods_id, DateTime data_od, decimal procent, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pSysTabOds";
                cmd.Transaction = transakcja;

                // The cast to object picks the name-and-value overload of Add; the value goes in
                // and is replaced by what the procedure leaves in it, which is read only after the
                // reader closes.
                cmd.Parameters.Add("@tabods_id", (object)tabods_id);
                cmd.Parameters["@tabods_id"].Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@data_od", data_od);
                cmd.Parameters.AddWithValue("@procent", procent);

                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                using (IDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // The (long) unboxing needs a non-null bigint; a DBNull or another type throws
                // InvalidCastException.
                tabods_id = (long)cmd.Parameters["@tabods_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        public static DataTable pSysTabOds_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long tabods_id)
        {
            DataTable result = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pSysTabOds_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tabods_id", tabods_id);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(result);
                }
            }

            return result;
        }
    }
}
