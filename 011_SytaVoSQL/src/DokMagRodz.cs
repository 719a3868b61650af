/*
 * Calls three SQL Server stored procedures for the DokMagRodz records over the caller's connection
 * and transaction. pDokMagRodz sends every field and reads back the key. pDokMagRodz_del sends a
 * key and two names. pDokMagRodz_lst returns the procedure's rows as a DataTable. None of the
 * methods opens, commits or closes anything, so the caller owns the connection state and the
 * transaction outcome. Status comes back only through the @blad and @info output parameters, which
 * are copied into the ref arguments once the call finishes.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZenriBex;


namespace SytaVo.SQL
{
    /// <summary>
    /// Has no state: each static method builds, runs and disposes its own SqlCommand, so calls can
    /// come in any order.
    /// </summary>
    public class DokMagRodz
    {
        public static void pDokMagRodz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long rodzaj_id, bool aktywny, string symbol, string nazwa, bool czy_bo, bool czy_korekta, bool czy_inwent, bool czy_komplet, bool czy_przychod, bool czy_zewnetrzny, bool czy_przesuniecie, long rodzaj_id_pod, string maska, string maska_kor, short numer_dl, string numer_zn, string konto, long wdrdok_id, long jpkmag_id, long sort,
            ref short blad, ref String info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokMagRodz";
                // Binds the command to the caller's transaction, so its work is committed or
                // rolled back together with the caller's other statements.
                cmd.Transaction = transakcja;

                // AddWithValue infers BigInt from the long, and that also types the value
                // returned. If the procedure leaves the parameter NULL, the (long) cast below
                // throws instead of returning a key.
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@aktywny", aktywny);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@czy_bo", czy_bo);
                cmd.Parameters.AddWithValue("@czy_korekta", czy_korekta);
                cmd.Parameters.AddWithValue("@czy_inwent", czy_inwent);
                cmd.Parameters.AddWithValue("@czy_komplet", czy_komplet);
                cmd.Parameters.AddWithValue("@czy_przychod", czy_przychod);
                cmd.Parameters.AddWithValue("@czy_zewnetrzny", czy_zewnetrzny);
                cmd.Parameters.AddWithValue("@czy_przesuniecie", czy_przesuniecie);
                cmd.Parameters.AddWithValue("@rodzaj_id_pod", rodzaj_id_pod);
                cmd.Parameters.AddWithValue("@maska", maska);
                cmd.Parameters.AddWithValue("@maska_kor", maska_kor);
                cmd.Parameters.AddWithValue("@numer_dl", numer_dl);
                cmd.Parameters.AddWithValue("@numer_zn", numer_zn);
                cmd.Parameters.AddWithValue("@konto", konto);
                cmd.Parameters.AddWithValue("@wdrdok_id", wdrdok_id);
                cmd.Parameters.AddWithValue("@jpkmag_id", jpkmag_id);
                cmd.Parameters.AddWithValue("@sort", sort);

                // Output-only parameters have no value to infer a type from, so the type is given
                // explicitly. The 250 size caps the @info text that comes back at that length.
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Output parameter values become readable only after the reader is closed. That is
                // why at most one row is read, discarded, and the reader closed before the outputs
                // are cast below.
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    r.Read();
                    r.Close();
                }

                // odczytanie wyników
                rodzaj_id = (long)cmd.Parameters["@rodzaj_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }

        }

        /// <summary>
        /// Runs pDokMagRodz_del with the key and two name strings. Any outcome the procedure
        /// reports arrives only through blad and info, and the caller must check them, because
        /// nothing is thrown for that status.
        /// </summary>
        public static void pDokMagRodz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id, String nazwa, String usr_nazwa,
            ref short blad, ref String info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokMagRodz_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@nazwa", nazwa);
                cmd.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    r.Read();
                    r.Close();
                }

                // odczytanie wyników
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }

        }

        /// <summary>
        /// Fills a new DataTable with the result set pDokMagRodz_lst returns for rodzaj_id. The
        /// columns come from the procedure, and an empty result gives an empty table rather than
        /// null.
        /// </summary>
        public static DataTable pDokMagRodz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id)
        {

            DataTable table = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokMagRodz_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);

                using (SqlDataAdapter a = new SqlDataAdapter(cmd))
                {
                    a.Fill(table);
                }
            }

            return table;

        }


    }
}
