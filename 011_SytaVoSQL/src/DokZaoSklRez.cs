/*
 * Holds two wrappers. pDokZaoSklRez saves a record for a towar_id and magazyn_id pair and returns
 * its id through the InputOutput dokzao_skl_rez_id along with blad and info. pDokZaoSklRez_lst
 * returns the rows for one magazyn_id as a DataTable. Both run on the caller's connection and
 * transaction, and neither keeps state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class DokZaoSklRez
    {
        #region Procedures

        #region pDokZaoSklRez
        public static void pDokZaoSklRez(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   ref Int64 dokzao_skl_rez_id,
                   Int64 towar_id,
                   Int64 magazyn_id,
                   String usr_ins,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoSklRez";
                cmd.Transaction = transakcja;
                // The caller's value is sent and then replaced by whatever the procedure writes
                // back, so one variable carries the id in and out.
                cmd.Parameters.AddWithValue("@dokzao_skl_rez_id", dokzao_skl_rez_id).Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                // The reader must be closed before output values can be read, which is why the
                // casts follow this block. A NULL in any output makes its cast throw.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                dokzao_skl_rez_id = (Int64)cmd.Parameters["@dokzao_skl_rez_id"].Value;
                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion


        #region pDokZaoSklRez_lst
        public static DataTable pDokZaoSklRez_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   Int64 magazyn_id)
        {
            DataTable dataTable = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoSklRez_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                // Fill loads the first result set into the new table. A closed connection is
                // opened for the call and closed again, but when a transaction is passed the
                // connection is already open.
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }
        #endregion
        #endregion
    }
}
