/*
 * Wraps two stored procedures in static helpers that use a connection and transaction supplied by
 * the caller. pDekVatStatus sends status_id, symbol and kolor, then hands back the procedure's
 * blad code and info text through ref parameters. pDekVatStatus_lst returns the rows for a
 * status_id as a DataTable. Neither method opens, commits or rolls back anything.
 */
using System.Data;
using System.Data.SqlClient;

using ZenriBex;

namespace SytaVo.SQL
{
    public class DekVATStatus
    {
        public static void pDekVatStatus(RalberiaSQLConnection connection, SqlTransaction transakcja, long status_id, string symbol, string kolor, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDekVatStatus";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@status_id", status_id);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@kolor", kolor);

                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;

                // Output parameter values only arrive once the reader is closed, so the reader is
                // read and closed before blad and info are taken.
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // These unboxing casts expect the procedure to set both outputs; a NULL arrives as
                // DBNull and throws InvalidCastException.
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        public static DataTable pDekVatStatus_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long status_id)
        {
            DataTable result = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDekVatStatus_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@status_id", status_id);

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(result);
                }
            }

            return result;
        }
    }
}
