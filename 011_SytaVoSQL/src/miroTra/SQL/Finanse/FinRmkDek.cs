/*
 * Wraps three stored procedures for rows identified by rmk_dek_id under a parent rmk_id:
 * pFinRmkDek saves one row and returns its id, pFinRmkDek_del deletes one, and pFinRmkDek_lst
 * lists them. Each call builds its own command enlisted in the caller's transaction. The two
 * writers read status from the blad and info outputs after closing the reader, and the list method
 * returns the first result set as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace miroTra.SQL.Finanse
{
    public class FinRmkDek
    {
        /// <summary>
        /// Sends sort, konto_wn, konto_ma, udzial and opis exactly as given. rmk_dek_id goes in and
        /// comes back as the procedure writes it, so the caller passes its current id and receives
        /// the resulting one.
        /// </summary>
        public static void pFinRmkDek (RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rmk_dek_id, long rmk_id, short sort, 
                string konto_wn, string konto_ma, decimal udzial, string opis,
                ref short blad, ref string info)
        {
            //###13
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pFinRmkDek";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@rmk_dek_id", rmk_dek_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@rmk_id", rmk_id);
                cmd.Parameters.AddWithValue("@sort", sort);
                cmd.Parameters.AddWithValue("@konto_wn", konto_wn);
                cmd.Parameters.AddWithValue("@konto_ma", konto_ma);
                cmd.Parameters.AddWithValue("@udzial", udzial);
                cmd.Parameters.AddWithValue("@opis", opis);

                cmd.Parameters.Add("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

                // Output parameters are filled only after the reader closes, so the assignments
                // below depend on this block ending first.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }

                rmk_dek_id = (long)cmd.Parameters["@rmk_dek_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Deletes by rmk_dek_id and passes usr_nazwa as the acting user; only blad and info report
        /// the outcome.
        /// </summary>
        public static void pFinRmkDek_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long rmk_dek_id, string usr_nazwa, ref short blad, ref string info)
        {
            //###12
            using (SqlCommand cmd = connection.CreateCommand ())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pFinRmkDek_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@rmk_dek_id", rmk_dek_id); 
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa); 

                cmd.Parameters.Add ("@blad", System.Data.SqlDbType.SmallInt).Direction = ParameterDirection.Output;
                cmd.Parameters.Add ("@info", System.Data.SqlDbType.VarChar, 250).Direction = ParameterDirection.Output;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close ();
                }

                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        
        /// <summary>
        /// Passes both rmk_id and rmk_dek_id to the procedure, which decides how to filter with
        /// them. Fill loads only the first result set.
        /// </summary>
        public static DataTable pFinRmkDek_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, 
                long rmk_id, long rmk_dek_id)
        {
            DataTable dbtable = new DataTable();
            
            //###12
            using(SqlCommand cmd = connection.CreateCommand ())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pFinRmkDek_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@rmk_id", rmk_id);
                cmd.Parameters.AddWithValue("@rmk_dek_id", rmk_dek_id);
                
                using (SqlDataAdapter dbadapter = new SqlDataAdapter(cmd))
                {
                    dbadapter.Fill(dbtable);
                }
            }

            return dbtable;
        }
    }
}
