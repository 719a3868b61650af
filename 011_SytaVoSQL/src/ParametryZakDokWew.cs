/*
 * Wraps two stored procedures keyed by grupa_id, both run inside the caller's transaction.
 * pParametryZakDokWew saves six type ids for a group, three zak_ and three spr_, and returns the
 * procedure's result through blad and info. pParametryZakDokWew_lst returns the stored rows for a
 * group as a raw DataTable, which is empty when there are none.
 */
using ZenriBex;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    public class ParametryZakDokWew
    {
        #region PSQL

        /// <summary>
        /// All six ids are sent as bigint values. There is no way here to send NULL for any of
        /// them.
        /// </summary>
        public static void pParametryZakDokWew(RalberiaSQLConnection connection, SqlTransaction transakcja
            , long grupa_id, long zak_typ_id, long zak_typ_ksi_id, long zak_typ_rej_id, long spr_typ_id, long spr_typ_ksi_id, long spr_typ_rej_id
            , ref short blad, ref string info)
        {
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "pParametryZakDokWew";
                comm.Transaction = transakcja;
                comm.Parameters.AddWithValue("@grupa_id", grupa_id);
                comm.Parameters.AddWithValue("@zak_typ_id", zak_typ_id);
                comm.Parameters.AddWithValue("@zak_typ_ksi_id", zak_typ_ksi_id);
                comm.Parameters.AddWithValue("@zak_typ_rej_id", zak_typ_rej_id);
                comm.Parameters.AddWithValue("@spr_typ_id", spr_typ_id);
                comm.Parameters.AddWithValue("@spr_typ_ksi_id", spr_typ_ksi_id);
                comm.Parameters.AddWithValue("@spr_typ_rej_id", spr_typ_rej_id);
                comm.Parameters.Add("@blad", SqlDbType.SmallInt);
                comm.Parameters["@blad"].Direction = ParameterDirection.Output;
                comm.Parameters.Add("@info", SqlDbType.VarChar, 250);
                comm.Parameters["@info"].Direction = ParameterDirection.Output;
                // Output parameters are filled in only after the reader is closed, which is why
                // Close comes before blad and info are read.
                using (SqlDataReader reader = comm.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // These casts throw if the procedure leaves @blad or @info NULL, because Value is
                // then DBNull.
                blad = (short)comm.Parameters["@blad"].Value;
                info = (string)comm.Parameters["@info"].Value;
            }
        }

        public static DataTable pParametryZakDokWew_lst(RalberiaSQLConnection connection, SqlTransaction transakcja
            , long grupa_id)
        {
            DataTable ret = new DataTable();
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "pParametryZakDokWew_lst";
                comm.Transaction = transakcja;
                comm.Parameters.AddWithValue("@grupa_id", grupa_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(comm))
                {
                    adapter.Fill(ret);
                }
            }
            return ret;
        }

        #endregion
    }
}
