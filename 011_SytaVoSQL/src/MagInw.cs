/*
 * Wraps the SQL Server stored procedures and one direct UPDATE that work on MagInw headers and
 * their MagInwPoz lines. Every method runs on the caller's connection and inside the caller's
 * transaction, and commits nothing itself. Write calls send scalar arguments and copy the @blad
 * and @info outputs, plus any returned key, back into ref arguments. Read calls fill a DataTable,
 * or a caller-supplied DataSet with two named tables. The same sequence recurs throughout: build
 * the parameters, execute, close the reader so the outputs are populated, then cast them. A header
 * key produced by pMagInw is what the line, close, delete and list calls take as maginw_id.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZenriBex;


namespace SytaVo.SQL
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing is shared between calls except the
    /// connection and transaction passed in.
    /// </summary>
    public class MagInw
    {
        /// <summary>
        /// Sends tryb and the header fields to pMagInw. maginw_id is sent and then replaced by what
        /// the procedure returns. blad and info are overwritten on every successful execution, and
        /// the caller must inspect them because this status is not turned into an exception.
        /// </summary>
        public static void pMagInw(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, ref long maginw_id, long maginw_id_get, DateTime data, DateTime data_spisu, long magazyn_id, bool czy_stan_edit, String osoba_zlec, String osoba_nad, String osoba_sklad, long towar_rodzaj_id, long dokmag_rodzaj_id_pw, long dokmag_rodzaj_id_rw, long dokmag_rodzaj_id_bo, bool czy_przepisz_ilosc, String opis, String usr_ins,
            ref short blad, ref String info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                // Raises the timeout to 300 seconds, five minutes, instead of the 30-second
                // SqlCommand default. The same limit is set for the close and undo calls.
                cmd.CommandTimeout = 300;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInw";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tryb", tryb);
                // The value passed in reaches the procedure as input. If @maginw_id comes back
                // NULL, the (long) cast further down throws.
                cmd.Parameters.AddWithValue("@maginw_id", maginw_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@maginw_id_get", maginw_id_get);
                cmd.Parameters.AddWithValue("@data", data);
                cmd.Parameters.AddWithValue("@data_spisu", data_spisu);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@czy_stan_edit", czy_stan_edit);
                cmd.Parameters.AddWithValue("@osoba_zlec", osoba_zlec);
                cmd.Parameters.AddWithValue("@osoba_nad", osoba_nad);
                cmd.Parameters.AddWithValue("@osoba_sklad", osoba_sklad);
                cmd.Parameters.AddWithValue("@towar_rodzaj_id", towar_rodzaj_id);
                cmd.Parameters.AddWithValue("@dokmag_rodzaj_id_pw", dokmag_rodzaj_id_pw);
                cmd.Parameters.AddWithValue("@dokmag_rodzaj_id_rw", dokmag_rodzaj_id_rw);
                cmd.Parameters.AddWithValue("@dokmag_rodzaj_id_bo", dokmag_rodzaj_id_bo);
                cmd.Parameters.AddWithValue("@czy_przepisz_ilosc", czy_przepisz_ilosc);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Reading and closing the reader before touching the outputs is required; until
                // the reader is closed, the output parameter values are not yet filled in.
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    r.Read();
                    r.Close();
                }

                // odczytanie wyników
                maginw_id = (long)cmd.Parameters["@maginw_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }

        }

        /// <summary>
        /// Sends one MagInwPoz line to pMagInwPoz, with its quantities, price and attribute values.
        /// maginw_poz_id goes both ways, but unlike the header call it is only overwritten when the
        /// procedure returns a non-null value.
        /// </summary>
        public static void pMagInwPoz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, ref long maginw_poz_id, long magazyn_id, long maginw_id, long towar_id, long partia_id, decimal ilosc_stan, decimal ilosc_spis, decimal cena, String opis, bool czy_spisano, string cecha, DateTime? cechad,
            ref short blad, ref String info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInwPoz";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@maginw_poz_id", maginw_poz_id).Direction = ParameterDirection.InputOutput;
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@partia_id", partia_id);
                cmd.Parameters.AddWithValue("@ilosc_stan", ilosc_stan);
                cmd.Parameters.AddWithValue("@ilosc_spis", ilosc_spis);
                cmd.Parameters.AddWithValue("@cena", cena);
                cmd.Parameters.AddWithValue("@opis", opis);
                cmd.Parameters.AddWithValue("@czy_spisano", czy_spisano);
                cmd.Parameters.AddWithValue("@cecha", cecha);
                // A null cechad is sent as DBNull.Value, so the procedure receives SQL NULL. When
                // cechad has a value, the boxed nullable arrives as a plain DateTime.
                if (cechad.HasValue)
                    cmd.Parameters.AddWithValue("@cechad", cechad);
                else
                    cmd.Parameters.AddWithValue("@cechad", DBNull.Value);

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    r.Read();
                    r.Close();
                }

                // odczytanie wyników
                if (cmd.Parameters["@maginw_poz_id"].Value is long)
                    maginw_poz_id = (long)cmd.Parameters["@maginw_poz_id"].Value;
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }

        }

        /// <summary>
        /// Runs pMagInw_close for one header with tryb and the acting user name. Like the other
        /// status-only calls, it reports its outcome only through blad and info.
        /// </summary>
        public static void pMagInw_close(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long maginw_id, String usr_ins,
            ref short blad, ref String info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                // Uses the same five-minute limit as pMagInw, since this runs under the caller's
                // transaction and a timeout would abort the command.
                cmd.CommandTimeout = 300;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInw_close";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);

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
        /// Runs pMagInw_close_undo with a numeric user id and a user name string. It has no key
        /// output; only blad and info come back.
        /// </summary>
        public static void pMagInw_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long maginw_id, long usr_id, String usr_undo,
            ref short blad, ref String info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandTimeout = 300;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInw_close_undo";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_undo", usr_undo);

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
        /// Runs pMagInw_del for a header, identified by maginw_id together with symbol, plus tryb
        /// and the deleting user's name. The result is reported only in blad and info.
        /// </summary>
        public static void pMagInw_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long maginw_id, String symbol, String usr_del,
            ref short blad, ref String info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInw_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@symbol", symbol);
                cmd.Parameters.AddWithValue("@usr_del", usr_del);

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
        /// Runs pMagInwPoz_del with the header and line keys together. Whether the pair must match
        /// is left to the procedure, and its verdict comes back in blad and info.
        /// </summary>
        public static void pMagInwPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long maginw_id, long maginw_poz_id,
            ref short blad, ref String info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInwPoz_del";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@tryb", tryb);
                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@maginw_poz_id", maginw_poz_id);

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
        /// Runs pMagInwPozSort for a header with the given typ value. The call declares no output
        /// parameters, so the caller gets no status back. A failure shows up only as an exception
        /// from ExecuteReader.
        /// </summary>
        public static void pMagInwPozSort(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long maginw_id, Int16 typ)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInwPozSort";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@typ", typ);

                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    r.Read();
                    r.Close();
                }

            }

        }

        /// <summary>
        /// The one method that sends SQL text rather than calling a procedure. It sets the
        /// czy_spisano flag on a single MagInwPoz row, outside any procedure-level checks.
        /// </summary>
        public static void updateCzySpisano(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long maginw_poz_id, bool czy_spisano)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                // CommandType is left at its Text default, so this string runs as a batch. The
                // values travel as parameters, not spliced into the text.
                cmd.CommandText = @"
UPDATE dbo.MagInwPoz SET
    czy_spisano=@czy_spisano
WHERE maginw_poz_id=@maginw_poz_id";

                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maginw_poz_id", maginw_poz_id);
                cmd.Parameters.AddWithValue("@czy_spisano", czy_spisano);

                // The affected-row count is discarded. A maginw_poz_id that matches no row changes
                // nothing and raises no error.
                cmd.ExecuteNonQuery();

            }

        }


        /// <summary>
        /// Fills a new DataTable from pMagInw_lst. The scalar filters are always sent, while the
        /// nullable date range and the three flags become SQL NULL when they have no value, leaving
        /// their meaning to the procedure.
        /// </summary>
        public static DataTable pMagInw_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long maginw_id, long magazyn_id, long wycena_id, DateTime? okres_od, DateTime? okres_do, long towar_id, long towar_rodzaj_id, String opis, bool? czy_dokmag_pw, bool? czy_dokmag_rw, bool? czy_dokmag_bo)
        {

            DataTable table = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInw_lst";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@magazyn_id", magazyn_id);
                cmd.Parameters.AddWithValue("@wycena_id", wycena_id);
                // Each nullable filter follows the same rule. With a value, the boxed underlying
                // DateTime or bool is sent. Without one, DBNull.Value is sent explicitly so the
                // parameter reaches the procedure as NULL.
                if (okres_od.HasValue)
                    cmd.Parameters.AddWithValue("@okres_od", okres_od);
                else
                    cmd.Parameters.AddWithValue("@okres_od", DBNull.Value);
                if (okres_do.HasValue)
                    cmd.Parameters.AddWithValue("@okres_do", okres_do);
                else
                    cmd.Parameters.AddWithValue("@okres_do", DBNull.Value);
                cmd.Parameters.AddWithValue("@towar_id", towar_id);
                cmd.Parameters.AddWithValue("@towar_rodzaj_id", towar_rodzaj_id);
                cmd.Parameters.AddWithValue("@opis", opis);
                if (czy_dokmag_pw.HasValue)
                    cmd.Parameters.AddWithValue("@czy_dokmag_pw", czy_dokmag_pw);
                else
                    cmd.Parameters.AddWithValue("@czy_dokmag_pw", DBNull.Value);
                if (czy_dokmag_rw.HasValue)
                    cmd.Parameters.AddWithValue("@czy_dokmag_rw", czy_dokmag_rw);
                else
                    cmd.Parameters.AddWithValue("@czy_dokmag_rw", DBNull.Value);
                if (czy_dokmag_bo.HasValue)
                    cmd.Parameters.AddWithValue("@czy_dokmag_bo", czy_dokmag_bo);
                else
                    cmd.Parameters.AddWithValue("@czy_dokmag_bo", DBNull.Value);


                using (SqlDataAdapter a = new SqlDataAdapter(cmd))
                {
                    a.Fill(table);
                }
            }

            return table;

        }

        /// <summary>
        /// Fills a new DataTable from pMagInw_lst_poz for one header or line. The three flag
        /// filters are optional and default to null, so a caller that omits them sends SQL NULL for
        /// each.
        /// </summary>
        public static DataTable pMagInw_lst_poz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long maginw_id, long maginw_poz_id, long wycena_id, bool czy_partia, bool? czy_dokmag_pw = null, bool? czy_dokmag_rw = null, bool? czy_dokmag_bo = null)
        {

            DataTable table = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInw_lst_poz";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@maginw_poz_id", maginw_poz_id);
                cmd.Parameters.AddWithValue("@wycena_id", wycena_id);
                cmd.Parameters.AddWithValue("@czy_partia", czy_partia);
                if (czy_dokmag_pw.HasValue)
                    cmd.Parameters.AddWithValue("@czy_dokmag_pw", czy_dokmag_pw);
                else
                    cmd.Parameters.AddWithValue("@czy_dokmag_pw", DBNull.Value);
                if (czy_dokmag_rw.HasValue)
                    cmd.Parameters.AddWithValue("@czy_dokmag_rw", czy_dokmag_rw);
                else
                    cmd.Parameters.AddWithValue("@czy_dokmag_rw", DBNull.Value);
                if (czy_dokmag_bo.HasValue)
                    cmd.Parameters.AddWithValue("@czy_dokmag_bo", czy_dokmag_bo);
                else
                    cmd.Parameters.AddWithValue("@czy_dokmag_bo", DBNull.Value);

                using (SqlDataAdapter a = new SqlDataAdapter(cmd))
                {
                    a.Fill(table);
                }
            }

            return table;

        }

        public static DataTable pMagInwPozTowar(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long maginw_id, bool czy_odswiez, long usr_id, ref short blad, ref String info)
        {

            DataTable table = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pMagInwPozTowar";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@czy_odswiez", czy_odswiez);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt); cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250); cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // Fill reads the result to the end and closes its reader, so the output parameters
                // are populated by the time the casts below run. A NULL output would still make
                // the cast throw.
                using (SqlDataAdapter a = new SqlDataAdapter(cmd))
                {
                    a.Fill(table);
                }

                // odczytanie wyników
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }

            return table;

        }

        /// <summary>
        /// Loads the rMagInwArkusz results into the caller's DataSet instead of returning a new
        /// object. The filter, flag and sort arguments are all sent unchanged.
        /// </summary>
        public static void rMagInwArkusz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long maginw_id, long wycena_id, bool czy_partia, bool czy_zerowe, bool czy_spis_druk, Int16 sort,
            DataSet ds)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rMagInwArkusz";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@wycena_id", wycena_id);
                cmd.Parameters.AddWithValue("@czy_partia", czy_partia);
                cmd.Parameters.AddWithValue("@czy_zerowe", czy_zerowe);
                cmd.Parameters.AddWithValue("@czy_spis_druk", czy_spis_druk);
                cmd.Parameters.AddWithValue("@sort", sort);

                using (SqlDataAdapter a = new SqlDataAdapter(cmd))
                {
                    // The adapter names result sets "Table", "Table1" and so on. These mappings
                    // put the first result set into a table named naglowek and the second into
                    // pozycje. Any further result set would keep its default name.
                    a.TableMappings.Add("Table", "naglowek");
                    a.TableMappings.Add("Table1", "pozycje");
                    // Fill adds rows to tables already present in ds under those names rather than
                    // replacing them, so a caller reusing a DataSet should clear it first.
                    a.Fill(ds);
                }
            }

        }

        /// <summary>
        /// Works like rMagInwArkusz but calls rMagInwRozl without the zero and print flags, filling
        /// the same two table names in the caller's DataSet.
        /// </summary>
        public static void rMagInwRozl(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long maginw_id, long wycena_id, bool czy_partia, Int16 sort,
            DataSet ds)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "rMagInwRozl";
                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@maginw_id", maginw_id);
                cmd.Parameters.AddWithValue("@wycena_id", wycena_id);
                cmd.Parameters.AddWithValue("@czy_partia", czy_partia);
                cmd.Parameters.AddWithValue("@sort", sort);

                using (SqlDataAdapter a = new SqlDataAdapter(cmd))
                {
                    // The mappings match the ones used for rMagInwArkusz, so code reading naglowek
                    // and pozycje works against either result.
                    a.TableMappings.Add("Table", "naglowek");
                    a.TableMappings.Add("Table1", "pozycje");
                    a.Fill(ds);
                }
            }

        }

    }
}
