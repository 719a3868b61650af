/*
 * Wraps three stored procedures on the caller's connection and transaction, with no state kept
 * between calls. pTowarJm writes one record and passes back the id the procedure settles on, plus
 * blad and info, through ref arguments. pTowarJm_lst returns rows chosen by towar_id and
 * towar_jm_id. pTowarJmPrzelicz returns rows for a towar_id and an ilosc.
 */
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    /// <summary>
    /// Jednostki miary towaru
    /// </summary>
    public class TowarJm
    {
        #region Metody (pTowarJm + pTowarJm_lst + pTowarJmPrzelicz)

        /// <summary>
        /// Proc: pTowarJm
        /// </summary>
        public static void pTowarJm(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
           ref long towar_jm_id, long towar_id, long jm_id, decimal mnoznik, short precyzja, bool czy_intrastat, ref short blad, ref string info)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pTowarJm";
                Komenda.Transaction = transakcja;
                // towar_jm_id is sent as bigint and overwritten with the procedure's value after
                // the call.
                Komenda.Parameters.AddWithValue("@towar_jm_id", towar_jm_id).Direction = ParameterDirection.InputOutput;
                Komenda.Parameters.AddWithValue("@towar_id", towar_id);
                Komenda.Parameters.AddWithValue("@jm_id", jm_id);
                // AddWithValue takes the decimal's precision and scale from the value itself, so
                // 2.50m goes with scale 2; the server then converts it to the procedure's declared
                // type.
                Komenda.Parameters.AddWithValue("@mnoznik", mnoznik);
                // precyzja goes as smallint and czy_intrastat as bit.
                Komenda.Parameters.AddWithValue("@precyzja", precyzja);
                Komenda.Parameters.AddWithValue("@czy_intrastat", czy_intrastat);
                Komenda.Parameters.Add("@blad", SqlDbType.SmallInt);
                Komenda.Parameters.Add("@info", SqlDbType.VarChar, 250);
                Komenda.Parameters["@blad"].Direction = ParameterDirection.Output;
                Komenda.Parameters["@info"].Direction = ParameterDirection.Output;
                // Output parameters are filled only once the reader is closed, so this block must
                // come before the reads below.
                using (SqlDataReader Reader = Komenda.ExecuteReader())
                {
                    Reader.Read();
                    Reader.Close();
                }
                // Each cast needs a non-NULL output; DBNull in @towar_jm_id, @blad or @info throws
                // InvalidCastException.
                towar_jm_id = (long)Komenda.Parameters["@towar_jm_id"].Value;
                blad = (short)Komenda.Parameters["@blad"].Value;
                info = (string)Komenda.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// pTowarJm_lst
        /// </summary>
        public static DataTable pTowarJm_lst(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long towar_id, long towar_jm_id)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pTowarJm_lst";
                Komenda.Transaction = transakcja;
                // Both ids are sent as given; the rows come back in a new table, which is empty
                // when nothing matches.
                Komenda.Parameters.AddWithValue("@towar_id", towar_id);
                Komenda.Parameters.AddWithValue("@towar_jm_id", towar_jm_id);

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(ret_tbl);
                }
            }

            return ret_tbl;
        }

        /// <summary>
        /// pTowarJmPrzelicz
        /// </summary>
        public static DataTable pTowarJmPrzelicz(ZenriBex.RalberiaSQLConnection connection, SqlTransaction transakcja,
            long towar_id, decimal ilosc)
        {
            DataTable ret_tbl = new DataTable();

            using (SqlCommand Komenda = connection.CreateCommand())
            {
                Komenda.CommandType = CommandType.StoredProcedure;
                Komenda.CommandText = "pTowarJmPrzelicz";
                Komenda.Transaction = transakcja;
                Komenda.Parameters.AddWithValue("@towar_id", towar_id);
                // ilosc goes as a decimal with the precision and scale of the value passed, and
                // the rows of the first result set fill ret_tbl.
                Komenda.Parameters.AddWithValue("@ilosc", ilosc);

                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(ret_tbl);
                }
            }

            return ret_tbl;
        }

        #endregion
    }
}
