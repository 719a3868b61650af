/*
 * Saves one record tied to a dokzao_poz_id through pDokZaoPozT inside the caller's transaction,
 * sending ilosc, data, opis and usr_nazwa. Its id travels InputOutput in dokzao_pozt_id and is
 * replaced by the procedure's value, and the status comes back in blad and info.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class DokZaoPozT
    {
        #region Procedures

        #region pDokZaoPozT
        public static void pDokZaoPozT(RalberiaSQLConnection connection, SqlTransaction transakcja,
                   ref Int64 dokzao_pozt_id,
                   Int64 dokzao_poz_id,
                   Decimal ilosc,
                   DateTime data,
                   String opis,
                   String usr_nazwa,
                   ref Int16 blad, ref String info)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokZaoPozT";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokzao_pozt_id", dokzao_pozt_id).Direction = System.Data.ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@dokzao_poz_id", dokzao_poz_id);
                cmd.Parameters.AddWithValue("@ilosc", ilosc);
                cmd.Parameters.AddWithValue("@data", data);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = System.Data.ParameterDirection.Output;
cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = System.Data.ParameterDirection.Output;
                // Output parameters are populated only after the reader is closed. The single Read
                // discards any row the procedure returns.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                // A NULL output arrives as DBNull and makes its cast throw InvalidCastException,
                // so the procedure has to set all three outputs.
                dokzao_pozt_id = (Int64)cmd.Parameters["@dokzao_pozt_id"].Value;
                blad=(Int16)cmd.Parameters["@blad"].Value;
                info=(String)cmd.Parameters["@info"].Value;
            }
        }
        #endregion
        #endregion
    }
}
