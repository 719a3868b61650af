/*
 * Wraps two stored procedures: pDokSprPlatS sends one row's values and reads back dokspr_plat_id_s
 * with a status code and message, and pDokSprPlatS_lst returns rows for a dokspr_plat_id_s and
 * dokspr_id as a DataTable. Both use the caller's connection and enlist in the transaction passed
 * in, so commit or rollback stays with the caller.
 */
using System;
using System.Data.SqlClient;
using ZenriBex;
using System.Data;

namespace SytaVo.SQL
{
    public class DokSprPlatS
    {
        public static void pDokSprPlatS(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokspr_plat_id_s, long dokspr_id, long platnosc_typ_id, DateTime? data, decimal skonto, decimal kwota, ref short blad, ref string info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pDokSprPlatS";
				cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_plat_id_s", dokspr_plat_id_s).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
				// Null becomes DBNull.Value, since a parameter whose Value is null counts as not
				// supplied rather than as SQL NULL.
				if(data != null) { cmd.Parameters.AddWithValue("@data", data); } else { cmd.Parameters.AddWithValue("@data", DBNull.Value); }
                cmd.Parameters.AddWithValue("@skonto", skonto);
                cmd.Parameters.AddWithValue("@kwota", kwota);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;
				// Output parameter values are filled only once the reader is closed, so this block
				// must finish before they are read.
				using (SqlDataReader dr = cmd.ExecuteReader())
				{
					dr.Read();
					dr.Close();
				}
                // A NULL output arrives as DBNull, and these unboxing casts then throw
                // InvalidCastException.
                dokspr_plat_id_s = (long)cmd.Parameters["@dokspr_plat_id_s"].Value;
				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}

        /// <summary>
        /// An empty result gives an empty table, not null.
        /// </summary>
        public static DataTable pDokSprPlatS_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_plat_id_s, long dokspr_id)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprPlatS_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_plat_id_s", dokspr_plat_id_s);
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.Fill(dt);
                }
            }
            return dt;
        }
    }
}
