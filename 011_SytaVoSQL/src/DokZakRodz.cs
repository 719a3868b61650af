/*
 * Wraps the stored procedures pDokZakRodz, pDokZakRodz_del and pDokZakRodz_lst in static calls
 * with no instance state. The save and delete calls follow one pattern: build a StoredProcedure
 * command from the given connection, enlist it in the caller's transaction, add the inputs and the
 * @blad and @info outputs, run it, close the reader and copy the outputs back through ref
 * parameters. Neither call commits, rolls back or reacts to @blad, so the caller decides what a
 * reported error means. The list call opens no transaction and returns whatever rows the procedure
 * selects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class DokZakRodz
    {
        /// <summary>
        /// Sends every argument to pDokZakRodz and passes back rodzaj_id, blad and info as the
        /// procedure leaves them. AddWithValue picks the SQL type from the CLR type: Int64 becomes
        /// bigint, Int16 smallint, Boolean bit and String nvarchar.
        /// </summary>
        public static void pDokZakRodz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref Int64 rodzaj_id, bool aktywny, String nazwa, String maska, Int16 numer_dl, String numer_zn, Int64 grupa_id, Boolean czy_korekta, Boolean czy_zaliczka, Boolean czy_fvrolnik, Boolean czy_intrastat, Int64 dokkas_rodz_id, Int64 dokmag_rodz_id, Int64 magazyn_id, Boolean czy_wydruk_dokkas, Boolean czy_wydruk_dokmag, String konto, Int64 typ_id, String idwew, Int16 sort, ref Int16 blad, ref String info)
        {
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakRodz";
                // SqlClient requires a command to carry the pending local transaction of its
                // connection, and enlisting it lets the caller roll this save back together with
                // other work.
                prg.Transaction = transakcja;

                // Sent in and read back, so after the call rodzaj_id holds the value the procedure
                // wrote to @rodzaj_id, not the one passed in.
                prg.Parameters.AddWithValue("@rodzaj_id", rodzaj_id).Direction = ParameterDirection.InputOutput;
                prg.Parameters.AddWithValue("@aktywny", aktywny);
                prg.Parameters.AddWithValue("@nazwa", nazwa);
                prg.Parameters.AddWithValue("@maska", maska);
                prg.Parameters.AddWithValue("@numer_dl", numer_dl);
                prg.Parameters.AddWithValue("@numer_zn", numer_zn);
                prg.Parameters.AddWithValue("@grupa_id", grupa_id);
                prg.Parameters.AddWithValue("@czy_korekta", czy_korekta);
                prg.Parameters.AddWithValue("@czy_zaliczka", czy_zaliczka);
                prg.Parameters.AddWithValue("@czy_fvrolnik", czy_fvrolnik);
                prg.Parameters.AddWithValue("@czy_intrastat", czy_intrastat);
                prg.Parameters.AddWithValue("@dokkas_rodz_id", dokkas_rodz_id);
                prg.Parameters.AddWithValue("@dokmag_rodz_id", dokmag_rodz_id);
                prg.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                prg.Parameters.AddWithValue("@czy_wydruk_dokkas", czy_wydruk_dokkas);
                prg.Parameters.AddWithValue("@czy_wydruk_dokmag", czy_wydruk_dokmag);
                prg.Parameters.AddWithValue("@konto", konto);
                prg.Parameters.AddWithValue("@typ_id", typ_id);
                prg.Parameters.AddWithValue("@idwew", idwew);
                prg.Parameters.AddWithValue("@sort", sort);

                // Both outputs are added without values and are filled only by the procedure.
                // @info is declared as varchar of 250 characters.
                prg.Parameters.Add("@blad", SqlDbType.SmallInt); prg.Parameters["@blad"].Direction = ParameterDirection.Output;
                prg.Parameters.Add("@info", SqlDbType.VarChar, 250); prg.Parameters["@info"].Direction = ParameterDirection.Output;

                // Any rows the procedure selects are ignored; at most the first is read. SqlClient
                // fills output parameter values only once the reader is closed, so the copies
                // below must come after this block.
                using (SqlDataReader reader = prg.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                // The casts unbox directly, so a NULL output arrives as DBNull and throws
                // InvalidCastException instead of giving 0 or null.
                rodzaj_id = (Int64)prg.Parameters["@rodzaj_id"].Value;
                blad = (Int16)prg.Parameters["@blad"].Value;
                info = (String)prg.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Sends the id, nazwa and usr_nazwa to pDokZakRodz_del in the caller's transaction and
        /// returns only blad and info. The reader is closed the same way so that both outputs are
        /// available.
        /// </summary>
        public static void pDokZakRodz_del(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 rodzaj_id, String nazwa, String usr_nazwa, ref Int16 blad, ref String info)
        {
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakRodz_del";
                prg.Transaction = transakcja;

                prg.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                prg.Parameters.AddWithValue("@nazwa", nazwa);
                prg.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                prg.Parameters.Add("@blad", SqlDbType.SmallInt); prg.Parameters["@blad"].Direction = ParameterDirection.Output;
                prg.Parameters.Add("@info", SqlDbType.VarChar, 250); prg.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader reader = prg.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (Int16)prg.Parameters["@blad"].Value;
                info = (String)prg.Parameters["@info"].Value;
            }
        }
        /// <summary>
        /// Fills a new DataTable from pDokZakRodz_lst with rodzaj_id as its only argument; which
        /// rows come back is decided by the procedure. The command gets no transaction.
        /// </summary>
        public static DataTable pDokZakRodz_lst(RalberiaSQLConnection connection, Int64 rodzaj_id)
        {
            DataTable result = new DataTable();
            using (SqlCommand prg = connection.CreateCommand())
            {
                prg.CommandType = CommandType.StoredProcedure;
                prg.CommandText = "pDokZakRodz_lst";
                prg.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                using (SqlDataAdapter adapter = new SqlDataAdapter(prg))
                {
                    adapter.Fill(result);
                }
            }
            return result;
        }
    }
}
